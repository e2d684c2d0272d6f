/*
 * Appends one timestamped line per call to a file under AppInfo.LogDir whose name carries the
 * current date. Write uses the plain dated file and WriteException the Exception(...) file, while
 * WriteTest writes to that exception file only while IsWriteTest is true.
 */
using System;
using System.IO;
using System.Text;

namespace ALVOFEN.Main.Common
{
    /// <summary>
    /// 日志类(写到AppInfo.LogDir,每天一个文件,GB2312)
    /// </summary>
    public class LogMange
    {
        /// <summary>
        /// 是否记录测试结果(Program按ParamConfig.xml的/ApplicationSettings/Debug/Test设置)
        /// </summary>
        public static bool IsWriteTest { get; set; }

        /// <summary>
        /// 信息
        /// </summary>
        public static void Write(string strMsg)
        {
            WriteFile(DateTime.Today.ToString("yyyyMMdd") + ".txt", strMsg);
        }

        /// <summary>
        /// 异常记录
        /// </summary>
        public static void WriteException(string strMsg)
        {
            WriteFile("Exception(" + DateTime.Today.ToString("yyyyMMdd") + ").txt", strMsg);
        }

        /// <summary>
        /// 记录测试结果(写入异常文件)
        /// </summary>
        public static void WriteTest(string strMsg)
        {
            if (IsWriteTest)
            {
                WriteException(strMsg);
            }
        }

        /// <summary>
        /// Logging never throws to the caller: a missing directory is created, Append mode creates
        /// or extends the file, and any failure is swallowed, so a lost line goes unnoticed.
        /// </summary>
        private static void WriteFile(string name, string strMsg)
        {
            FileStream stream = null;
            StreamWriter writer = null;
            try
            {
                if (!Directory.Exists(AppInfo.LogDir))
                {
                    Directory.CreateDirectory(AppInfo.LogDir);
                }
                stream = new FileStream(Path.Combine(AppInfo.LogDir, name), FileMode.Append, FileAccess.Write);
                writer = new StreamWriter(stream, Encoding.GetEncoding("gb2312"));
                // Only the time goes into the line, because the file name already holds the date.
                writer.WriteLine(DateTime.Now.ToString("HH:mm:ss") + " " + strMsg);
            }
            catch
            {

            }
            finally
            {
                // The writer is closed before the stream so its buffered text is flushed into the
                // file first.
                if (writer != null)
                {
                    writer.Close();
                }
                if (stream != null)
                {
                    stream.Close();
                }
            }
        }
    }
}
