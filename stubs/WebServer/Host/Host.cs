// Web-server stand-in host (the product's web server can't be had). Debian's xsp4 (4.2) does not start under
// Mono 6.8 (the TLS types it names are gone from Mono.Security), so this small HttpListener loop hands each
// request to ASP.NET (System.Web.Hosting) for the site one folder up: the .asmx services, Upload.ashx and the
// handlers in web.config. Built into stubs/WebServer/bin/; start: mono stubs/WebServer/bin/ALVOFEN.WebServer.exe [prefix, default http://127.0.0.1:8090/]
using System;
using System.IO;
using System.Net;
using System.Threading;
using System.Web;
using System.Web.Hosting;

public static class Program
{
    public static void Main(string[] args)
    {
        // ASP.NET loads this host from the site's bin/, where the build puts it. A changed site file unloads
        // the ASP.NET domain: the site is then set up again.
        while (true)
        {
            try { ((Listener)ApplicationHost.CreateApplicationHost(typeof(Listener), "/", Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "..")))).Run(args.Length > 0 ? args[0] : "http://127.0.0.1:8090/"); }
            catch (AppDomainUnloadedException) { }
        }
    }
}

public class Listener : MarshalByRefObject
{
    public void Run(string prefix)
    {
        HttpListener l = new HttpListener();
        l.Prefixes.Add(prefix);
        l.Start();
        Console.WriteLine("ALVOFEN web-server stand-in on " + prefix + " serving " + HttpRuntime.AppDomainAppPath);
        while (true)
        {
            HttpListenerContext c = l.GetContext();
            ThreadPool.QueueUserWorkItem(o => HttpRuntime.ProcessRequest(new Request(c)));
        }
    }
}

/// <summary>One HttpListener request as ASP.NET sees it.</summary>
public class Request : SimpleWorkerRequest
{
    readonly HttpListenerContext c;

    public Request(HttpListenerContext c) : base(c.Request.Url.AbsolutePath.TrimStart('/'), c.Request.Url.Query.TrimStart('?'), TextWriter.Null) { this.c = c; }

    // The whole path is the file path: SimpleWorkerRequest would cut System/GetVersionInfo into /System + path info.
    public override string GetUriPath() { return c.Request.Url.AbsolutePath; }
    public override string GetFilePath() { return c.Request.Url.AbsolutePath; }
    public override string GetPathInfo() { return string.Empty; }
    public override string GetFilePathTranslated() { return Path.Combine(HttpRuntime.AppDomainAppPath, c.Request.Url.AbsolutePath.TrimStart('/')); }
    public override string GetHttpVerbName() { return c.Request.HttpMethod; }
    public override string GetServerName() { return c.Request.Url.Host; }
    public override int GetLocalPort() { return c.Request.LocalEndPoint.Port; }
    public override string GetRemoteAddress() { return c.Request.RemoteEndPoint.Address.ToString(); }
    public override string GetKnownRequestHeader(int index) { return c.Request.Headers[GetKnownRequestHeaderName(index)]; }
    public override string GetUnknownRequestHeader(string name) { return c.Request.Headers[name]; }
    public override byte[] GetPreloadedEntityBody() { return null; }
    public override bool IsEntireEntityBodyIsPreloaded() { return false; }
    public override int ReadEntityBody(byte[] buffer, int size) { return c.Request.InputStream.Read(buffer, 0, size); }
    public override void SendStatus(int statusCode, string statusDescription) { c.Response.StatusCode = statusCode; }
    public override void SendKnownResponseHeader(int index, string value) { SendUnknownResponseHeader(GetKnownResponseHeaderName(index), value); }

    public override void SendUnknownResponseHeader(string name, string value)
    {
        if (name == "Content-Type") c.Response.ContentType = value;
        else if (name != "Content-Length" && name != "Transfer-Encoding" && name != "Connection" && name != "Keep-Alive") c.Response.AddHeader(name, value);
    }

    public override void SendResponseFromMemory(byte[] data, int length) { c.Response.OutputStream.Write(data, 0, length); }

    public override void SendResponseFromFile(string filename, long offset, long length)
    {
        using (FileStream f = File.OpenRead(filename))
        {
            f.Seek(offset, SeekOrigin.Begin);
            byte[] b = new byte[length < 0 ? f.Length - offset : length];
            SendResponseFromMemory(b, f.Read(b, 0, b.Length));
        }
    }

    public override void FlushResponse(bool finalFlush) { c.Response.OutputStream.Flush(); }
    public override void EndOfRequest() { c.Response.Close(); }
}
