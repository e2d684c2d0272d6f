// Web-server stand-in (the product's web server can't be had): the plain HTTP parts: the version check
// (System/GetVersionInfo), the file upload (Upload.ashx) and the downloads (Files/<name>).
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Security;
using System.Text.RegularExpressions;
using System.Web;

public abstract class Handler : IHttpHandler
{
    public bool IsReusable { get { return true; } }
    public abstract void ProcessRequest(HttpContext c);
    protected static string Base(HttpContext c) { return c.Request.Url.GetLeftPart(UriPartial.Authority) + c.Request.ApplicationPath.TrimEnd('/') + "/"; }
}

/// <summary>GET System/GetVersionInfo?SoftID&Signature&Timestamp&Rand: Signature = MD5(lower("{token},{Timestamp},{Rand}")) with the SoftID's token.</summary>
public class VersionHandler : Handler
{
    public override void ProcessRequest(HttpContext c)
    {
        var q = c.Request.QueryString;
        SoftVersion v = Store.Load<SoftVersion>("versions").Find(m => m.SoftID == q["SoftID"]);
        c.Response.ContentType = "text/xml";
        if (v == null)
            c.Response.Write("<root><error>0</error><msg>软件不存在</msg></root>");
        else if (Store.MD5(string.Format("{0},{1},{2}", v.Token, q["Timestamp"], q["Rand"]).ToLower()) != (q["Signature"] ?? "").ToLower())
            c.Response.Write("<root><error>-1</error><msg>签名错误</msg></root>");
        else
            c.Response.Write(string.Format("<root><error>1</error><url>{0}</url><VersionID>{1}</VersionID></root>", SecurityElement.Escape(Base(c) + "Files/" + v.FileName), SecurityElement.Escape(v.VersionID)));
    }
}

/// <summary>POST Upload.ashx (WebClient.UploadFile): stores the file and answers its URL.</summary>
public class UploadHandler : Handler
{
    public override void ProcessRequest(HttpContext c)
    {
        HttpPostedFile f = c.Request.Files[0];
        string name = Guid.NewGuid().ToString("N") + Path.GetExtension(f.FileName);
        Directory.CreateDirectory(Path.Combine(Store.DataDir, "Files"));
        f.SaveAs(Path.Combine(Store.DataDir, "Files", name));
        c.Response.Write(Base(c) + "Files/" + name);
    }
}

/// <summary>
/// GET Files/<name>: an uploaded file from the data folder, else one shipped in Files/. A picture at a size is asked for
/// by a suffix on a stored name (GImageHelper.GetPath): "<name>.80-80.jpg" answers it scaled to 80x80,
/// "<name>Normal.jpg" and "<name>Middle.jpg" answer it as stored.
/// </summary>
public class FilesHandler : Handler
{
    static readonly Regex Sized = new Regex(@"^(.+?)(?:\.(\d+)-(\d+)|Normal|Middle)\.jpg$");

    static string Find(string name)
    {
        string f = Path.Combine(Store.DataDir, "Files", name);
        if (!File.Exists(f)) f = Path.Combine(HttpRuntime.AppDomainAppPath, "Files", name);
        return File.Exists(f) ? f : null;
    }

    public override void ProcessRequest(HttpContext c)
    {
        string name = Path.GetFileName(c.Request.Path);
        string f = Find(name);
        Match m = Sized.Match(name);
        if (f == null && m.Success && (f = Find(m.Groups[1].Value)) != null && m.Groups[2].Success)
        {
            c.Response.ContentType = "image/jpeg";
            using (Image source = Image.FromFile(f))
            using (Bitmap scaled = new Bitmap(source, int.Parse(m.Groups[2].Value), int.Parse(m.Groups[3].Value)))
                scaled.Save(c.Response.OutputStream, ImageFormat.Jpeg);
            return;
        }
        if (f == null) { c.Response.StatusCode = 404; return; }
        c.Response.ContentType = MimeMapping.GetMimeMapping(name);
        c.Response.WriteFile(f);
    }
}
