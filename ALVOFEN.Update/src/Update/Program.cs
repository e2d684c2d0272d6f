/*
 * Entry point of the updater: it initialises AppInfo, reads the update settings from the local XML
 * file into an UpdateFile, and opens FrmUpdate with them. The program ends without showing any
 * window if SetDefault returns false or if the XML file is missing.
 */
using System;
using System.IO;
using System.Windows.Forms;
using ALVOFEN.Utility;

namespace ALVOFEN.Update
{
    static class Program
    {
        /// <summary>
        /// 应用程序的主入口点。
        /// </summary>
        [STAThread]
        static void Main()
        {
            // A false result ends the program before any settings file is touched.
            if (!AppInfo.SetDefault())
            {
                return;
            }
            var updateFile = AppInfo.UpdateXmlFile;
            if (!File.Exists(updateFile))
            {
                // The message names the full path that was checked, so the user can see where the
                // file was expected.
                MessageBox.Show(string.Format("本地欠缺文件[{0}]！", updateFile), AppInfo.AppTilte);
                return;
            }
            UpdateFile file = new UpdateFile();
            // Each setting is a separate XPath lookup on the same file under
            // /ApplicationSettings/UpdateFile.
            file.AppID = XmlUtil.GetValue(updateFile, "/ApplicationSettings/UpdateFile/AppID").TryStr();
            file.MD5 = XmlUtil.GetValue(updateFile, "/ApplicationSettings/UpdateFile/MD5").TryStr();
            file.ZipName = XmlUtil.GetValue(updateFile, "/ApplicationSettings/UpdateFile/ZipName").TryStr();
            file.WebUrl = XmlUtil.GetValue(updateFile, "/ApplicationSettings/UpdateFile/WebUrl").TryStr();
            file.DicTemp = XmlUtil.GetValue(updateFile, "/ApplicationSettings/UpdateFile/DicTemp").TryStr();
            file.AppProName = XmlUtil.GetValue(updateFile, "/ApplicationSettings/UpdateFile/AppProName").TryStr();
            file.AppProDic = XmlUtil.GetValue(updateFile, "/ApplicationSettings/UpdateFile/AppProDic").TryStr();
            // These rendering settings must be applied before the first window is created, which
            // happens in Application.Run below.
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            // Run blocks until the update form closes, and then Main returns.
            Application.Run(new FrmUpdate(file));
        }
    }
}
