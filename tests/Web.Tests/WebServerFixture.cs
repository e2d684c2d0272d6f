/*
 * The constructor starts ALVOFEN.WebServer.exe under mono from the repository's stubs folder and
 * passes it the base URL and the data folder (through ALVOFEN_STUB_DATA). It then polls
 * UserService.asmx until it answers 200 before writing the config and setting AppInfo. Dispose
 * kills the process and deletes the data folder.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using ALVOFEN.Main.Common;

namespace Web.Tests
{
    /// <summary>
    /// Starts its own web-server stand-in (stubs/WebServer) with a fresh data folder, on a free port of its own so that a
    /// stand-in already running on 8090 (or another test run's) is left alone, and points ParamConfig.xml (WebProvider) at it.
    /// </summary>
    public class WebServerFixture : IDisposable
    {
        /// <summary>
        /// Static, so it is computed once per test process and every fixture instance shares this
        /// port.
        /// </summary>
        public static readonly string Base = "http://127.0.0.1:" + FreePort() + "/";
        public string DataDir { get; private set; }
        Process server;

        public WebServerFixture()
        {
            // The repository root is taken to be the parent of the test assembly's folder;
            // CodeBase is a URI, so LocalPath turns it into a path.
            string repo = Path.GetFullPath(Path.Combine(Path.GetDirectoryName(new Uri(typeof(WebServerFixture).Assembly.CodeBase).LocalPath), ".."));
            DataDir = Path.Combine(Path.GetTempPath(), "web-tests-" + Guid.NewGuid().ToString("N"));
            var start = new ProcessStartInfo("mono", Path.Combine(repo, "stubs", "WebServer", "bin", "ALVOFEN.WebServer.exe") + " " + Base) { UseShellExecute = false };
            start.EnvironmentVariables["ALVOFEN_STUB_DATA"] = DataDir;
            server = Process.Start(start);
            // The first request compiles the site.
            for (int i = 0; i < 90 && !server.HasExited && !Answers(); i++) Thread.Sleep(1000);
            AppInfo.ParamConfigFilePath = Path.Combine(Path.GetTempPath(), "web-tests-ParamConfig.xml");
            File.WriteAllText(AppInfo.ParamConfigFilePath, "<ApplicationSettings><WebUrl><add name=\"ApiMain\" value=\"" + Base + "\" /><add name=\"WindowsJXC\" value=\"" + Base + "\" /><add name=\"file\" value=\"" + Base + "Upload.ashx\" /></WebUrl></ApplicationSettings>");
            AppInfo.IP = "127.0.0.1";
            AppInfo.CurUser = new UserInfo();
        }

        static int FreePort()
        {
            // Port 0 makes the OS pick a free port; the listener is stopped right away so the
            // server can bind it.
            var l = new TcpListener(IPAddress.Loopback, 0);
            l.Start();
            int port = ((IPEndPoint)l.LocalEndpoint).Port;
            l.Stop();
            return port;
        }

        static bool Answers()
        {
            try
            {
                var r = (HttpWebRequest)WebRequest.Create(Base + "UserService.asmx");
                r.Timeout = 20000;
                // Only a 200 counts as ready; refusals, the 20 s timeout and error statuses all
                // throw and become false.
                using (var resp = (HttpWebResponse)r.GetResponse()) return resp.StatusCode == HttpStatusCode.OK;
            }
            catch { return false; }
        }

        public void Dispose()
        {
            // Kill only if still running, then wait up to 5 s so the data folder is no longer in
            // use when it is deleted.
            if (!server.HasExited) server.Kill();
            server.WaitForExit(5000);
            if (Directory.Exists(DataDir)) Directory.Delete(DataDir, true);
        }
    }
}
