/*
 * Appends timestamped lines to daily text logs under AppInfo.LogDir, with general messages and
 * exceptions kept in separate files. Each call builds the day's file path, makes sure the folder
 * exists, then opens the file in append mode. It writes one GB2312-encoded line prefixed with the
 * HH:mm:ss time and closes the file again, so no stream stays open between calls. Any failure
 * along the way is caught and dropped, so logging never throws back to the caller.
 */
using System;
using System.IO;
using System.Text;

namespace ALVOFEN.Update
{
    /// <summary>
    /// 日志类
    /// </summary>
    public class LogMange
    {
        #region 文本日志记录
        /// <summary>
        /// 调用此函数后会生成log文件格式的txt日志
        /// </summary>
        public static void Write(string strMsg)
        {
            // The name comes from today's date in yyyyMMdd form, so every call on the same day
            // appends to the same file and a new file starts each day.
            var strFile = Path.Combine(AppInfo.LogDir, DateTime.Today.ToString("yyyyMMdd") + ".txt");
            FileStream fs = null;
            StreamWriter sw = null;
            try
            {
                // FileMode.Append creates a missing file but not a missing folder, so the folder
                // is created first.
                if (!Directory.Exists(AppInfo.LogDir))
                {
                    Directory.CreateDirectory(AppInfo.LogDir);
                }
                fs = new FileStream(strFile, FileMode.Append, FileAccess.Write);
                sw = new StreamWriter(fs, Encoding.GetEncoding("gb2312"));
                sw.WriteLine(DateTime.Now.ToString("HH:mm:ss") + " " + strMsg);
            }
            catch { }
            finally
            {
                // The writer is closed before the stream so its buffered text is flushed into the
                // file first.
                if (sw != null) sw.Close();
                if (fs != null) fs.Close();
            }
        }

        /// <summary>
        /// 调用此函数后会生成log文件格式的txt异常日志
        /// </summary>
        public static void WriteException(string strMsg)
        {
            // The path has the same shape as in Write, but the name is wrapped in "Exception(...)"
            // so exceptions get their own daily file.
            var strFile = Path.Combine(AppInfo.LogDir, "Exception(" + DateTime.Today.ToString("yyyyMMdd") + ").txt");
            FileStream fs = null;
            StreamWriter sw = null;
            try
            {
                if (!Directory.Exists(AppInfo.LogDir))
                {
                    Directory.CreateDirectory(AppInfo.LogDir);
                }
                fs = new FileStream(strFile, FileMode.Append, FileAccess.Write);
                sw = new StreamWriter(fs, Encoding.GetEncoding("gb2312"));
                sw.WriteLine(DateTime.Now.ToString("HH:mm:ss") + " " + strMsg);
            }
            catch { }
            finally
            {
                if (sw != null) sw.Close();
                if (fs != null) fs.Close();
            }
        }
        #endregion
    }
}
