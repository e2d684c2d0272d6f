/*
 * Starts the desktop client as a single instance: a named mutex and a loopback TCP listener both
 * mark the first process, and a later process only signals it and exits. The first process loads
 * paths from AppConfig.xml, makes sure ParamConfig.xml exists, opens the SQLite settings database,
 * shows the login dialog and then runs the chosen main window until it closes. On shutdown it logs
 * out of the socket and web services and then exits or restarts. A restart is carried across
 * processes by a Restart flag in the application ini file, which RestartRelase reads at the next
 * start.
 */
using System;
using System.Windows.Forms;
using ALVOFEN.Main.Entity;
using ALVOFEN.Base.Comm;
using System.IO;
using ALVOFEN.Utility;
using System.Text;
using System.Data;
using System.Diagnostics;
using ALVOFEN.Main.Properties;
using ALVOFEN.Main.Bll;
using System.Threading;
using System.Net;
using System.Net.Sockets;
using ALVOFEN.Main.Common;
using ALVOFEN.Main.WebService;
using ALVOFEN.Base.SqliteDal;
using ALVOFEN.Main.Prow.Login;
namespace ALVOFEN.Main
{
    static class Program
    {
        /// <summary>
        /// Owned by the first process from creation until Release, which is the only place it is
        /// given back.
        /// </summary>
        static Mutex _mux;
        /// <summary>
        /// Makes Release call ReleaseMutex at most once, because Release can run more than once on
        /// the way out, for example from RestartRelase and then again from ResetStart.
        /// </summary>
        static bool _isRelease;
        /// <summary>
        /// Bound only in the process that wins the single-instance check; it is null in a duplicate
        /// process.
        /// </summary>
        static TcpListener _instancePort;
        /// <summary>
        /// Named auto-reset event shared by every instance. Later starts and shutdowns set it to
        /// signal whatever code waits on it.
        /// </summary>
        public static EventWaitHandle ProgramStarted;
        /// <summary>
        /// 应用程序的主入口点。
        /// </summary>
        [STAThread]
        static void Main()
        {
            bool createdNew = false;
            bool createdNewEvent = false;
            // The initialOwner argument of true gives ownership only when this call creates the
            // mutex. A second process gets createdNew false and does not own it.
            _mux = new Mutex(true, "ALVOFEN.Main", out createdNew);
            _isRelease = false;
            ProgramStarted = new EventWaitHandle(false, EventResetMode.AutoReset, "YHMainStartEvent", out createdNewEvent);
            // If the event already existed, another instance is running, so setting it signals
            // that instance.
            if (!createdNewEvent)
            {
                ProgramStarted.Set();
            }
            // Mono keeps named mutexes and events inside one process, so a loopback port also
            // marks the running instance; a later start connects to it to wake the first.
            createdNew = createdNew && StartInstancePort();
            // This is true only when the mutex was newly created and the port 9526 listener
            // started. If either fails, the process takes the duplicate path.
            if (createdNew)
            {
                // This must run first, because RestartRelase, ResetParamConfig and the SQLite path
                // all read GAppInfo fields that it fills in.
                if (!ResetAppInfo())
                {
                    Release();
                    return;
                }

                // Clears a Restart flag that a previous process left in the ini file, so it does
                // not bounce a later duplicate start.
                RestartRelase(false);

                Application.EnableVisualStyles();
                Application.SetCompatibleTextRenderingDefault(false);
                Application.ThreadException += new ThreadExceptionEventHandler(Application_ThreadException);
                if (!ResetParamConfig())
                {
                    Release();
                    return;
                }

                // The settings database sits next to the executable and is registered under the
                // ReadSqliteDb connection name.
                SqliteProvider.Singleton.Connect.SetSqliteConn(Path.Combine(GAppInfo.AppDir, "setting.db"), "ReadSqliteDb");
                SqliteProvider.Singleton.Connect.InitCommTable();

                GSkinProvider.Singleton.BackImageName = GParamHelper.GetCommParmByEnum(EnumCommParam.BackSkin);
                GSkinProvider.Singleton.BackColor = ImageHelper.GetBackColor(GSkinProvider.Singleton.BackImageName);
                FrmLoginEx frm = new FrmLoginEx();
                frm.ShowDialog();
                // Closing or cancelling the login dialog without finishing it ends the process
                // here, before any storage or main window is started.
                if (!frm.IsFinish)
                {
                    Release();
                    return;
                }

                frm.Dispose();
                frm = null;

                //启用缓存存储存储
                if (Environment.OSVersion.Platform == PlatformID.Win32NT) GStorage.Start();

                //初始化参数配置
                GParamHelper.InitUserParm(typeof(EnumParamFlag));

                // A stored value of 0 selects the QQ-style window. Any other value, including the
                // fallback of 1 passed to TryInt, selects the Flat360 window.
                int n = StringEx.TryInt(GParamHelper.GetUserParmByEnum(EnumParamFlag.CommMainWindowMode), 1);
                if (n == 0)
                {
                    GWinform.Singleton.SetMainForm(new FrmMainQQ());
                    GAppInfo.MainWindowMode = EnumMainWindowMode.QQ;
                }
                else
                {
                    GWinform.Singleton.SetMainForm(new FrmMain360());
                    GAppInfo.MainWindowMode = EnumMainWindowMode.Flat360;
                }


                // This blocks until the main form closes. Every line after it is shutdown work.
                Application.Run(GWinform.Singleton.GetMainForm());

                SocketProvider.Singleton.Logout();

                // The logout call is asynchronous and its result is not waited for.
                WSProvider.Singleton.InitServer.LoginOutAsync();

                if (Environment.OSVersion.Platform == PlatformID.Win32NT) GStorage.Stop();

                // ResetStart writes Restart=1 before relaunching. The new process clears that flag
                // through RestartRelase(false) if it starts as the first instance, or retries if
                // the old process still holds the lock.
                if (GAppInfo.IsRestartApp)
                    ResetStart();
                else
                    Release();
            }
            else
            {
                // The executable path is passed with forward slashes turned into backslashes.
                WindowUtil.HandleRunningInstance(System.Reflection.Assembly.GetExecutingAssembly().Location.Replace("/", "\\"));
                // In a duplicate process, a pending Restart flag means an earlier process asked to
                // relaunch but was still alive. This call retries the restart instead of just
                // exiting.
                RestartRelase(true);
            }
        }

        #region 方法

        /// <summary>
        /// Reads AppConfig.xml from the executable's folder and fills both Common.AppInfo and
        /// GAppInfo with paths and identity values. It also creates the user, temp and log folders.
        /// It returns false, after showing a message, only when AppConfig.xml is missing.
        /// </summary>
        private static bool ResetAppInfo()
        {
            string s = Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().Location);
            if (!File.Exists(Path.Combine(s, "AppConfig.xml")))
            {
                GMsgBox.Show("本地文件AppConfig.xml不存在！");
                return false;
            }

            //Common.AppInfo
            Common.AppInfo.AppDir = s;
            Common.AppInfo.AppConfig = Path.Combine(s, "AppConfig.xml");
            // Path.Combine returns the configured value unchanged if that value is rooted, so
            // LogDir can be absolute or relative to the application folder.
            Common.AppInfo.LogDir = Path.Combine(Common.AppInfo.AppDir, XmlUtil.GetValue(Common.AppInfo.AppConfig, "/ApplicationSettings/AppInfo/LogDir"));
            Common.AppInfo.BaiduMapFile = Path.Combine(s, "Resource", "Map", "baidumap.htm");
            Common.AppInfo.ParamConfigFilePath = Path.Combine(Common.AppInfo.AppDir, "ParamConfig.xml");
            Common.AppInfo.IP = ComputerUtil.GetIP();


            //GAppInfo
            GAppInfo.AppID = Path.Combine(Common.AppInfo.AppDir, XmlUtil.GetValue(Common.AppInfo.AppConfig, "/ApplicationSettings/AppInfo/AppID"));
            GAppInfo.AppName = XmlUtil.GetValue(Common.AppInfo.AppConfig, "/ApplicationSettings/AppInfo/AppName");
            GAppInfo.AppDir = s;
            GAppInfo.MD5 = string.Empty;
            GAppInfo.AppExe = "ALVOFEN.Main.exe";
            GAppInfo.SoftID = XmlUtil.GetValue(Common.AppInfo.AppConfig, "/ApplicationSettings/AppInfo/SoftID");
            // The version is read from the file version resource of ALVOFEN.Main.exe in the
            // application folder.
            GAppInfo.VersionID = FileVersionInfo.GetVersionInfo(Path.Combine(Common.AppInfo.AppDir, GAppInfo.AppExe)).ProductVersion;
            GAppInfo.VersionToken = "123456";


            GAppInfo.ParamConfigFilePath = Path.Combine(Common.AppInfo.AppDir, "ParamConfig.xml");
            GAppInfo.LogDir = Path.Combine(Common.AppInfo.AppDir, XmlUtil.GetValue(Common.AppInfo.AppConfig, "/ApplicationSettings/AppInfo/LogDir"));
            GAppInfo.UpdateDir = Path.Combine(Common.AppInfo.AppDir, XmlUtil.GetValue(Common.AppInfo.AppConfig, "/ApplicationSettings/AppInfo/UpdateDir"));

            GAppInfo.TempDir = Path.Combine(Common.AppInfo.AppDir, "Temp");
            GAppInfo.UserDir = Path.Combine(Common.AppInfo.AppDir, "UserData");

            GAppInfo.PaperSetPath = Path.Combine(GAppInfo.UserDir, "PaperSet.dt");
            GAppInfo.PrinterPath = Path.Combine(GAppInfo.UserDir, "PrinterSet.dt");
            GAppInfo.SkinDir = Path.Combine(s, "Resource", "Skins");
            GAppInfo.LanguageDir = Path.Combine(s, "Resource", "Language");
            // The ini file named after AppID holds the Restart flag used by ResetStart and
            // RestartRelase(false).
            GAppInfo.IniPath = Path.Combine(Common.AppInfo.AppDir, GAppInfo.AppID + ".ini");
            GAppInfo.ProductDir = Path.Combine(s, "Resource", "Interface");
            GAppInfo.IsInit = true;//已经初始化

            GAppInfo.Icon = Resources.main;
            GAppInfo.TilteDisplayImage = Resources.title_ico;

            if (!Directory.Exists(GAppInfo.UserDir))
            {
                Directory.CreateDirectory(GAppInfo.UserDir);
            }

            if (!Directory.Exists(GAppInfo.TempDir))
            {
                Directory.CreateDirectory(GAppInfo.TempDir);
            }

            if (!Directory.Exists(GAppInfo.LogDir))
            {
                Directory.CreateDirectory(GAppInfo.LogDir);
            }

            // This read runs before ResetParamConfig, so on a first run ParamConfig.xml may not
            // exist yet. Any exception from the read leaves test logging off.
            try
            {
                LogMange.IsWriteTest = XmlUtil.GetValue(Path.Combine(Common.AppInfo.AppDir, "ParamConfig.xml"), "/ApplicationSettings/Debug/Test") == "1";
            }
            catch
            {
                LogMange.IsWriteTest = false;
            }

            return true;
        }

        /// <summary>
        /// Returns false, after logging and showing a message, only when the default file cannot be
        /// written. In that case Main releases the instance and quits.
        /// </summary>
        private static bool ResetParamConfig()
        {
            // An existing file is never overwritten. Only a missing one gets the default skeleton
            // with the stand-in addresses and empty connection strings.
            if (!File.Exists(GAppInfo.ParamConfigFilePath))
            {
                StringBuilder xmlCode = new StringBuilder();
                xmlCode.Append(@"<?xml version=""1.0"" encoding=""utf-8"" ?>");
                xmlCode.Append(@"<ApplicationSettings>");
                // Addresses of the local stand-in servers (web 8090, push 9527).
                xmlCode.Append(@"<WebUrl>");
                xmlCode.Append(@"<add name=""ApiMain"" value=""http://127.0.0.1:8090/"" /><add name=""WindowsJXC"" value=""http://127.0.0.1:8090/"" />");
                xmlCode.Append(@"<add name=""SocketUrl"" value=""127.0.0.1"" /><add name=""SocketPort"" value=""9527"" /><add name=""SERVICE"" value=""http://127.0.0.1:8090/Files/service.htm"" />");
                xmlCode.Append(@"<add name=""Web_Find"" value=""http://127.0.0.1:8090/Files/findpwd.htm"" /><add name=""file"" value=""http://127.0.0.1:8090/Upload.ashx"" />");
                xmlCode.Append(@"</WebUrl>");
                xmlCode.Append(@"<ConnectionStrings>");
                xmlCode.Append(@"<add name=""ReadDb"" connectionString="""" />");
                xmlCode.Append(@"<add name=""ReadSqliteDb"" connectionString="""" />");
                xmlCode.Append(@"<add name=""ShopReadSqliteDb"" connectionString="""" />");
                xmlCode.Append(@"<add name=""JxcReadSqlDb"" connectionString="""" /><add name=""JxcProductFile"" connectionString="""" />");
                xmlCode.Append(@"</ConnectionStrings> ");
                xmlCode.Append(@"</ApplicationSettings>");
                xmlCode.Append(@"");
                FileStream fs = null;
                StreamWriter sw = null;
                try
                {
                    fs = new FileStream(GAppInfo.ParamConfigFilePath, FileMode.Create, FileAccess.Write);
                    // The text is written as gb2312 through the writer, then flushed and closed in
                    // the finally block, writer first and then the underlying stream.
                    sw = new StreamWriter(fs, Encoding.GetEncoding("gb2312"));
                    sw.WriteLine(xmlCode.ToString());
                }
                catch (Exception ex)
                {
                    LogMange.WriteException(string.Format("创建参数配置文件失败，详细信息[{0}]！", ex.Message));
                    GMsgBox.Show(Resources.Str_GParamConfigManage_Fail);
                    return false;
                }
                finally
                {
                    if (sw != null) sw.Close();
                    if (fs != null) fs.Close();
                }
            }

            return true;
        }

        /// <summary>
        /// Binding loopback port 9526 succeeds only for the first instance. The background thread
        /// then turns every incoming connection into a ProgramStarted signal, just like a later
        /// process setting the named event.
        /// </summary>
        private static bool StartInstancePort()
        {
            try
            {
                _instancePort = new TcpListener(IPAddress.Loopback, 9526);
                _instancePort.Start();
                // The loop ends when Release stops the listener and AcceptTcpClient throws; that
                // exception is swallowed. Because the thread is a background thread, it cannot
                // keep the process alive.
                new Thread(() => { try { while (true) { _instancePort.AcceptTcpClient().Close(); ProgramStarted.Set(); } } catch { } }) { IsBackground = true }.Start();
                return true;
            }
            catch (SocketException)
            {
                // The port is already taken, so one connection attempt wakes the running instance.
                // A refused or failed connect is ignored, and the method still reports a
                // duplicate.
                try { new TcpClient().Connect(IPAddress.Loopback, 9526); } catch (SocketException) { }
                return false;
            }
        }

        private static void ResetWshShell()
        {
        }

        /// <summary>
        /// ReleaseMutex throws when the calling thread does not own the mutex, as happens in a
        /// duplicate process; the catch logs that and shutdown continues. Stopping the listener,
        /// signalling the event and exiting run on every call.
        /// </summary>
        private static void Release()
        {
            if (_mux != null && !_isRelease)
            {
                try
                {
                    _mux.ReleaseMutex();
                }
                catch (Exception ex)
                {
                    LogMange.WriteException("退出程序资源:" + ex.Message);
                }
            }
            _isRelease = true;
            if (_instancePort != null) _instancePort.Stop();
            if (ProgramStarted != null) ProgramStarted.Set();
            Application.Exit();
        }

        /// <summary>
        /// The order matters. Release first frees the mutex and port so the relaunched process can
        /// win the instance check, and the Restart flag is written before Application.Restart
        /// starts it.
        /// </summary>
        public static void ResetStart()
        {
            Release();
            INIUtil.IniWriteValue("Application", "Restart", "1", GAppInfo.IniPath);
            Application.Restart();
        }

        /// <summary>
        /// Only the exception and one level of inner exception are logged, each with its stack
        /// trace. Because the handler is attached, the UI thread carries on after the exception.
        /// </summary>
        private static void Application_ThreadException(object sender, ThreadExceptionEventArgs e)
        {
            LogMange.WriteException("异常信息1:\r\n" + e.Exception.Message + "\r\n堆栈信息：\r\n" + e.Exception.StackTrace + "\r\n");
            if (e.Exception.InnerException != null)
            {
                LogMange.WriteException("异常信息2:\r\n" + e.Exception.InnerException.Message + "\r\n堆栈信息：\r\n" + e.Exception.InnerException.StackTrace + "\r\n");
            }
        }

        /// <summary>
        /// With true, the method handles a duplicate start. A Restart flag of 1 is reset to 0, the
        /// method waits 500 ms for the old process to exit, and then relaunches. Otherwise it just
        /// releases. With false, the method runs in the first instance and only clears the flag.
        /// </summary>
        private static void RestartRelase(bool isRelase)
        {
            if (isRelase)
            {
                string s = Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().Location);
                // GAppInfo is not initialised in a duplicate instance, so the ini path is built
                // here. It matches GAppInfo.IniPath only when AppID in AppConfig.xml is
                // ALVOFEN.Main.
                string configFile = Path.Combine(s, "ALVOFEN.Main.ini");
                if (INIUtil.IniReadValue("Application", "Restart", configFile) == "1")
                {
                    INIUtil.IniWriteValue("Application", "Restart", "0", configFile);
                    // The pause gives the process that requested the restart time to exit before
                    // the relaunch tries the instance check again.
                    Thread.Sleep(500);
                    Release();
                    Application.Restart();
                }
                else
                {
                    Release();
                }
            }
            else
            {
                // GAppInfo.IniPath is valid here because ResetAppInfo has already run in the first
                // instance.
                if (INIUtil.IniReadValue("Application", "Restart", GAppInfo.IniPath) == "1")
                {
                    INIUtil.IniWriteValue("Application", "Restart", "0", GAppInfo.IniPath);
                }
            }
        }
        #endregion
    }
}
