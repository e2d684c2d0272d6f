/*
 * Assorted process, network and housekeeping helpers. Process lookup always skips the current
 * process. On Windows it matches by process name; elsewhere it reads each process's command line
 * under /proc, so it also finds programs run under mono. WindowUtil uses that lookup to find
 * another running instance and bring it forward. The other classes stand alone: zip extraction
 * with overwrite, HTTP download and requests through WebClient, and part-by-part version
 * comparison. They also cover Unix time, local IPv4 lookup, an email pattern, a shared stopwatch
 * and a daily append-only text log.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Text.RegularExpressions;

namespace ALVOFEN.Utility
{
    public class ProcessUtil
    {
        /// <summary>
        /// 以程序所在目录为工作目录启动程序
        /// </summary>
        public static Process StartProcess(string dir, string exeName)
        {
            // With UseShellExecute false the file is started directly as an executable. Setting
            // the working directory makes the program resolve relative paths against its own
            // folder.
            return Process.Start(new ProcessStartInfo(Path.Combine(dir, exeName)) { WorkingDirectory = dir, UseShellExecute = false });
        }

        /// <summary>
        /// 结束运行该程序(如ALVOFEN.Main.exe)的所有进程,当前进程除外
        /// </summary>
        public static void KillAllProcessByName(string name)
        {
            foreach (Process p in GetProcessesByExe(name))
            {
                p.Kill();
                // Waits up to five seconds for each process to end before moving on to the next.
                p.WaitForExit(5000);
            }
        }

        /// <summary>
        /// 运行该程序的其他进程。Mono下进程名都是mono-sgen,故在Linux上按/proc/&lt;pid&gt;/cmdline中的程序文件名找
        /// </summary>
        internal static List<Process> GetProcessesByExe(string exeName)
        {
            // Any directory part is dropped, so a path like C:\App\ALVOFEN.Main.exe becomes
            // ALVOFEN.Main.exe.
            string exe = exeName.Substring(exeName.LastIndexOfAny(new[] { '\\', '/' }) + 1);
            int current = Process.GetCurrentProcess().Id;
            if (Environment.OSVersion.Platform == PlatformID.Win32NT)
                return Process.GetProcessesByName(Path.GetFileNameWithoutExtension(exe)).Where(p => p.Id != current).ToList();
            return Process.GetProcesses().Where(p => p.Id != current && CmdlineHas(p.Id, exe)).ToList();
        }

        private static bool CmdlineHas(int pid, string exe)
        {
            try
            {
                // The program itself, or mono running it (not e.g. an xvfb-run or shell that only names it)
                string[] args = File.ReadAllText("/proc/" + pid + "/cmdline").Split('\0');
                // args[0] is the program that was started, and only its file name is compared.
                string first = Path.GetFileName(args[0]);
                // Under mono, any later argument naming the program also counts, as in "mono
                // /opt/app/ALVOFEN.Main.exe".
                return first == exe || first.StartsWith("mono") && args.Any(a => Path.GetFileName(a) == exe);
            }
            catch (IOException)
            {
                // A process whose /proc entry cannot be read, for example because it has just
                // exited, counts as not matching.
                return false;
            }
        }
    }

    public class WindowUtil
    {
        /// <summary>
        /// 找到已运行的同名实例,Windows下把它的窗口带到前台
        /// </summary>
        public static Process HandleRunningInstance(string path)
        {
            Process running = ProcessUtil.GetProcessesByExe(path).FirstOrDefault();
            // On other platforms the process is only returned; its window is not touched.
            if (running != null && Environment.OSVersion.Platform == PlatformID.Win32NT)
            {
                Win32.ShowWindowAsync(running.MainWindowHandle, 1);
                Win32.SetForegroundWindow(running.MainWindowHandle);
            }
            return running;
        }
    }

    public class ZipHelper
    {
        /// <summary>
        /// 解压到目录,覆盖已有文件
        /// </summary>
        public void UnZip(string zipFile, string targetDir)
        {
            using (ZipArchive zip = ZipFile.OpenRead(zipFile))
            {
                foreach (ZipArchiveEntry entry in zip.Entries)
                {
                    // Backslashes in entry names are turned into slashes before the name is
                    // combined with the target directory.
                    string path = Path.Combine(targetDir, entry.FullName.Replace('\\', '/'));
                    // Parent folders are created first. Directory entries have an empty Name, so
                    // they are only created, not extracted.
                    Directory.CreateDirectory(Path.GetDirectoryName(path));
                    if (entry.Name.Length > 0) entry.ExtractToFile(path, true);
                }
            }
        }
    }

    public class HttpFileDownload
    {
        /// <summary>
        /// 下载文件,成功返回true
        /// </summary>
        public static bool DownloadFile(string url, string path)
        {
            try
            {
                using (WebClient client = new WebClient())
                {
                    client.DownloadFile(url, path);
                }
                return true;
            }
            catch
            {
                // Any failure, such as a network error or a path that cannot be written, gives
                // false and the exception is dropped.
                return false;
            }
        }
    }

    public class UrlUtil
    {
        /// <summary>
        /// GET请求,返回响应文本
        /// </summary>
        public static string HttpDataToUrl(string url)
        {
            using (WebClient client = new WebClient { Encoding = Encoding.UTF8 })
            {
                // The response is decoded as UTF-8. Errors are passed on to the caller.
                return client.DownloadString(url);
            }
        }

        /// <summary>
        /// HEAD请求判断网络文件是否存在
        /// </summary>
        public static bool FileExist(string url)
        {
            try
            {
                HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url);
                request.Method = "HEAD";
                using (HttpWebResponse response = (HttpWebResponse)request.GetResponse())
                {
                    // Only status 200 counts as existing. Error statuses throw inside GetResponse
                    // and end up as false.
                    return response.StatusCode == HttpStatusCode.OK;
                }
            }
            catch
            {
                return false;
            }
        }

        public static void OpenByBrowser(string url)
        {
            Process.Start(url);
        }
    }

    public class VersionUtil
    {
        /// <summary>
        /// 按段比较版本号:newVersion较新返回1,相同0,较旧-1
        /// </summary>
        public static int CheckVserion(string oldVersion, string newVersion)
        {
            // Null versions count as empty, and missing or non-numeric parts count as 0. So "1.2"
            // equals "1.2.0", and "1.10" is newer than "1.9".
            string[] a = (oldVersion ?? string.Empty).Split('.'), b = (newVersion ?? string.Empty).Split('.');
            for (int i = 0; i < Math.Max(a.Length, b.Length); i++)
            {
                int x = i < a.Length ? a[i].TryInt() : 0, y = i < b.Length ? b[i].TryInt() : 0;
                if (x != y) return y > x ? 1 : -1;
            }
            return 0;
        }
    }

    public class SignatureUtil
    {
        /// <summary>
        /// Unix时间戳(秒)
        /// </summary>
        public static int ConvertDateTimeInt(DateTime time)
        {
            // DateTimeOffset follows the DateTime's Kind: Local and Unspecified values are read as
            // local time, and Utc values as UTC.
            return (int)new DateTimeOffset(time).ToUnixTimeSeconds();
        }
    }

    public class ComputerUtil
    {
        /// <summary>
        /// 本机第一个IPv4地址
        /// </summary>
        public static string GetIP()
        {
            try
            {
                // Takes the first InterNetwork address that DNS returns for the host name. If
                // there is none, or a socket error occurs, the loopback address is returned.
                IPAddress ip = Dns.GetHostAddresses(Dns.GetHostName()).FirstOrDefault(a => a.AddressFamily == AddressFamily.InterNetwork);
                return ip == null ? "127.0.0.1" : ip.ToString();
            }
            catch (SocketException)
            {
                return "127.0.0.1";
            }
        }
    }

    public class RegexUtil
    {
        public static bool IsEmail(string str)
        {
            return Regex.IsMatch(str ?? string.Empty, @"^[\w.+-]+@[\w-]+(\.[\w-]+)+$");
        }
    }

    /// <summary>
    /// 计时(毫秒)
    /// </summary>
    public class StopwatchEx
    {
        /// <summary>
        /// A single static stopwatch. Each Start restarts it from zero, and Stop returns the
        /// milliseconds since the latest Start.
        /// </summary>
        private static Stopwatch _watch = new Stopwatch();

        public static void Start()
        {
            _watch.Restart();
        }

        public static long Stop()
        {
            _watch.Stop();
            return _watch.ElapsedMilliseconds;
        }
    }

    /// <summary>
    /// 文本日志:程序目录Log\yyyyMMdd.txt
    /// </summary>
    public class Log
    {
        public static void WriteLog(string msg)
        {
            try
            {
                string dir = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Log");
                Directory.CreateDirectory(dir);
                // Writes one file per day, with each line prefixed by the time. Any failure while
                // logging is swallowed, so WriteLog never throws to its caller.
                File.AppendAllText(Path.Combine(dir, DateTime.Today.ToString("yyyyMMdd") + ".txt"), DateTime.Now.ToString("HH:mm:ss") + " " + msg + Environment.NewLine);
            }
            catch { }
        }
    }
}
