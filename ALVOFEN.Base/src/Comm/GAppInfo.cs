/*
 * Holds the program's settings as static properties backed by private static fields, so every part
 * of the process reads and writes one shared copy. Nothing here computes or validates a value:
 * each getter returns its field and each setter replaces it. Values are therefore whatever startup
 * code last assigned, or the initializers below until then. Most path fields start as empty
 * strings, while several (printer, paper, skin, language, ini path, icon, title image) start as
 * null, so readers should test both. IsInit is only a flag that callers set and read.
 * GChatform.GetUrl builds chat page paths from AppDir, so AppDir has to be assigned before chat
 * pages are located.
 */
using System.Drawing;

namespace ALVOFEN.Base.Comm
{
    /// <summary>
    /// 程序信息
    /// </summary>
    public class GAppInfo
    {
        #region

        /// <summary>
        /// 是否初始化完成
        /// </summary>
        private static bool _isInit = false;

        /// <summary>
        /// 是否初始化完成
        /// </summary>
        public static bool IsInit
        {
            get { return _isInit; }
            set { _isInit = value; }
        }
        #endregion

        #region 系统配置属性

        /// <summary>
        /// Starts empty and is never filled in here, so an unassigned ID reads as an empty string
        /// rather than null.
        /// </summary>
        private static string _appID = string.Empty;

        /// <summary>
        /// 程序编号
        /// </summary>
        public static string AppID
        {
            get { return _appID; }
            set { _appID = value; }
        }

        /// <summary>
        /// This default name is what GFormHelper.ShowYesNo uses as the message-box title until
        /// startup code replaces it.
        /// </summary>
        private static string _appName = "示例软件";

        /// <summary>
        /// 程序名称
        /// </summary>
        public static string AppName
        {
            get { return _appName; }
            set { _appName = value; }
        }

        /// <summary>
        /// GChatform.GetUrl appends a path that begins with a backslash. If this is still empty,
        /// the result starts with "\Resource", which Windows resolves from the root of the current
        /// drive.
        /// </summary>
        private static string _appDir = string.Empty;

        /// <summary>
        /// 程序工作目录App
        /// </summary>
        public static string AppDir
        {
            get { return _appDir; }
            set { _appDir = value; }
        }

        /// <summary>
        /// Only stored here; no hash is computed or checked by this class.
        /// </summary>
        private static string _MD5 = string.Empty;

        /// <summary>
        /// 程序MD5
        /// </summary>
        public static string MD5
        {
            get { return _MD5; }
            set { _MD5 = value; }
        }

        private static string _AppExe = string.Empty;

        /// <summary>
        /// 程序文件App.exe
        /// </summary>
        public static string AppExe
        {
            get { return _AppExe; }
            set { _AppExe = value; }
        }

        private static string _SoftID = string.Empty;

        /// <summary>
        /// 软件编号
        /// </summary>
        public static string SoftID
        {
            get { return _SoftID; }
            set { _SoftID = value; }
        }

        private static string _VersionID = string.Empty;

        /// <summary>
        /// 版本号
        /// </summary>
        public static string VersionID
        {
            get { return _VersionID; }
            set { _VersionID = value; }
        }

        /// <summary>
        /// Kept as a plain in-memory string with no protection beyond being private.
        /// </summary>
        private static string _VersionToken = string.Empty;

        /// <summary>
        /// 版本服务器密钥
        /// </summary>
        public static string VersionToken
        {
            get { return _VersionToken; }
            set { _VersionToken = value; }
        }

        /// <summary>
        /// This is a bare relative file name. If it is handed unchanged to file APIs, it resolves
        /// against the process's current directory, not against AppDir.
        /// </summary>
        private static string _ParamConfigFilePath = "ParamConfig.xml";

        /// <summary>
        /// 参数配置文件
        /// </summary>
        public static string ParamConfigFilePath
        {
            get { return _ParamConfigFilePath; }
            set { _ParamConfigFilePath = value; }
        }

        private static string _ProductDir = string.Empty;

        /// <summary>
        /// 产品目录名
        /// </summary>
        public static string ProductDir
        {
            get { return _ProductDir; }
            set { _ProductDir = value; }
        }

        private static string _logDir = string.Empty;

        /// <summary>
        /// 日志目录
        /// </summary>
        public static string LogDir
        {
            get { return _logDir; }
            set { _logDir = value; }
        }

        private static string _UpdateDir = string.Empty;

        /// <summary>
        /// 升级目录(升级时存放新程序文件，升级后删除)
        /// </summary>
        public static string UpdateDir
        {
            get { return _UpdateDir; }
            set { _UpdateDir = value; }
        }

        private static string _TempDir = string.Empty;

        /// <summary>
        /// 临时文件目录
        /// </summary>
        public static string TempDir
        {
            get { return _TempDir; }
            set { _TempDir = value; }
        }

        private static string _UserDir = string.Empty;

        /// <summary>
        /// 用户文件目录
        /// </summary>
        public static string UserDir
        {
            get { return _UserDir; }
            set { _UserDir = value; }
        }

        /// <summary>
        /// "N2" is the standard .NET numeric format: group separators and two decimals, so 1234.5
        /// becomes "1,234.50" under an English culture. The separators follow the current culture.
        /// The quantity and price formats below share this default.
        /// </summary>
        private static string _FormatAmt = "N2";

        /// <summary>
        /// 格式金额
        /// </summary>
        public static string FormatAmt
        {
            get { return _FormatAmt; }
            set { _FormatAmt = value; }
        }

        private static string _FormatQty = "N2";

        /// <summary>
        /// 格式数量
        /// </summary>
        public static string FormatQty
        {
            get { return _FormatQty; }
            set { _FormatQty = value; }
        }

        private static string _FormatPrice = "N2";

        /// <summary>
        /// 格式价格
        /// </summary>
        public static string FormatPrice
        {
            get { return _FormatPrice; }
            set { _FormatPrice = value; }
        }

        /// <summary>
        /// A four-digit year, then a two-digit month and day joined by hyphens. Capital MM means
        /// month; lowercase mm would mean minutes.
        /// </summary>
        private static string _FormatDate = "yyyy-MM-dd";

        /// <summary>
        /// 格式日期
        /// </summary>
        public static string FormatDate
        {
            get { return _FormatDate; }
            set { _FormatDate = value; }
        }

        /// <summary>
        /// HH gives a 24-hour clock with leading zeros; hh would give a 12-hour clock without an
        /// AM/PM marker.
        /// </summary>
        private static string _FormatDateTime = "yyyy-MM-dd HH:mm:ss";

        /// <summary>
        /// 格式日期时间
        /// </summary>
        public static string FormatDateTime
        {
            get { return _FormatDateTime; }
            set { _FormatDateTime = value; }
        }

        private static string _FormatTime = "HH:mm:ss";

        /// <summary>
        /// 格式时间
        /// </summary>
        public static string FormatTime
        {
            get { return _FormatTime; }
            set { _FormatTime = value; }
        }

        /// <summary>
        /// Has no initializer, so it is null until assigned; code that sets a form icon from it
        /// must allow for null.
        /// </summary>
        private static Icon _Icon;

        /// <summary>
        /// 图标
        /// </summary>
        public static Icon Icon
        {
            get { return _Icon; }
            set { _Icon = value; }
        }

        /// <summary>
        /// This field and the paper, skin and language paths that follow have no initializer, so
        /// they default to null rather than empty. string.IsNullOrEmpty covers both states.
        /// </summary>
        private static string _PrinterPath;

        /// <summary>
        /// 打印机配置
        /// </summary>
        public static string PrinterPath
        {
            get { return _PrinterPath; }
            set { _PrinterPath = value; }
        }

        private static string _PaperSetPath;

        /// <summary>
        /// 纸张设置
        /// </summary>
        public static string PaperSetPath
        {
            get { return _PaperSetPath; }
            set { _PaperSetPath = value; }
        }

        private static string _SkinDir;

        /// <summary>
        /// 皮肤文件目录
        /// </summary>
        public static string SkinDir
        {
            get { return _SkinDir; }
            set { _SkinDir = value; }
        }

        private static string _LanguageDir;

        /// <summary>
        /// 语言文件目录
        /// </summary>
        public static string LanguageDir
        {
            get { return _LanguageDir; }
            set { _LanguageDir = value; }
        }

        /// <summary>
        /// A plain int with no unit stated in this class; its meaning depends entirely on the code
        /// that reads it.
        /// </summary>
        private static int _StorageTime = 120000;

        /// <summary>
        /// 存储时间
        /// </summary>
        public static int StorageTime
        {
            get { return _StorageTime; }
            set { _StorageTime = value; }
        }

        /// <summary>
        /// Explicitly null, unlike the empty-string defaults of most other path fields.
        /// </summary>
        private static string _IniPath = null;

        /// <summary>
        /// 配置文件路径
        /// </summary>
        public static string IniPath
        {
            get { return _IniPath; }
            set { _IniPath = value; }
        }

        private static int _TipTime = 4;

        /// <summary>
        /// 提示时间
        /// </summary>
        public static int TipTime
        {
            get { return _TipTime; }
            set { _TipTime = value; }
        }

        /// <summary>
        /// Default window mode until configuration assigns another enum value.
        /// </summary>
        private static EnumMainWindowMode _MainWindowMode = EnumMainWindowMode.QQ;

        /// <summary>
        /// 主窗体模式
        /// </summary>
        public static EnumMainWindowMode MainWindowMode
        {
            get { return _MainWindowMode; }
            set { _MainWindowMode = value; }
        }

        /// <summary>
        /// Only a flag: setting it restarts nothing here, so some other code has to check it.
        /// </summary>
        private static bool _IsRestartApp = false;

        /// <summary>
        ///是否重启应用程序
        /// </summary>
        public static bool IsRestartApp
        {
            get { return _IsRestartApp; }
            set { _IsRestartApp = value; }
        }

        /// <summary>
        /// Null by default; the property keeps the spelling of its name as declared.
        /// </summary>
        private static Image _TilteDisplayImage = null;

        /// <summary>
        /// 标题展示
        /// </summary>
        public static Image TilteDisplayImage
        {
            get { return _TilteDisplayImage; }
            set { _TilteDisplayImage = value; }
        }
        #endregion
    }
}
