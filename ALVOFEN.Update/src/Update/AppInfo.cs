/*
 * Holds the updater's run-time settings in static properties, and describes one entry of an update
 * package. Until SetDefault runs, the static properties are null. SetDefault roots every path in
 * the updater's own startup directory and sets the window title. It reads the version from
 * AppConfig.xml when that file exists, and otherwise uses the assembly's product version. Any
 * exception is shown in a message box and returned as false, so the caller can stop instead of
 * running with unset paths. Each UpdateFile instance carries the data for one package, such as its
 * download URL, checksum, temporary folder and target directory.
 */
using System;
using System.IO;
using System.Windows.Forms;
using ALVOFEN.Utility;

namespace ALVOFEN.Update
{
    /// <summary>
    /// 升级程序的运行信息(目录取升级程序自身所在目录)
    /// </summary>
    public class AppInfo
    {
        /// <summary>
        /// 主程序写入的升级说明文件 Update.xml
        /// </summary>
        public static string UpdateXmlFile { get; set; }
        public static string LogDir { get; set; }
        public static string AppTilte { get; set; }
        /// <summary>
        /// 升级程序版本:AppConfig.xml的/ApplicationSettings/AppInfo/Version(主程序据此检查升级程序自身的更新)
        /// </summary>
        public static string VersionID { get; set; }

        public static bool SetDefault()
        {
            try
            {
                string dir = Application.StartupPath;
                UpdateXmlFile = Path.Combine(dir, "Update.xml");
                LogDir = Path.Combine(dir, "Log");
                AppTilte = "星云升级程序";
                string config = Path.Combine(dir, "AppConfig.xml");
                VersionID = File.Exists(config) ? XmlUtil.GetValue(config, "/ApplicationSettings/AppInfo/Version") : Application.ProductVersion;
                return true;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "星云升级程序");
                return false;
            }
        }
    }

    /// <summary>
    /// Update.xml中/ApplicationSettings/UpdateFile下的各项
    /// </summary>
    public class UpdateFile
    {
        public string AppID { get; set; }
        public string MD5 { get; set; }
        /// <summary>
        /// 下载的zip文件
        /// </summary>
        public string ZipName { get; set; }
        public string WebUrl { get; set; }
        /// <summary>
        /// 解压的临时目录
        /// </summary>
        public string DicTemp { get; set; }
        /// <summary>
        /// 主程序文件名,如ALVOFEN.Main.exe
        /// </summary>
        public string AppProName { get; set; }
        /// <summary>
        /// 主程序目录
        /// </summary>
        public string AppProDic { get; set; }
    }
}
