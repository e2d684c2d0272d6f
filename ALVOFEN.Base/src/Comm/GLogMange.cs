/*
 * Appends time-stamped lines to per-day text files under GAppInfo.LogDir: general messages,
 * exception messages, and test messages that reach the exception file only when a config flag is
 * on. Each write opens, appends and closes the file, and swallows errors raised while creating the
 * folder or writing.
 */
namespace ALVOFEN.Base.Comm
{
    using System;
    using System.IO;
    using System.Text;
    using System.Windows.Forms;
    using ALVOFEN.Utility;

    class  GLogMange
    {
        /// <summary>
        /// Read from the config file on every access: true only when the
        /// /ApplicationSettings/Debug/Test node equals "1"; any read error counts as false.
        /// </summary>
        public static bool IsWriteTest
        {
            get
            {
                try
                {
                    return (XmlUtil.GetValue(GAppInfo.ParamConfigFilePath, "/ApplicationSettings/Debug/Test") == "1");
                }
                catch
                {
                    return false;
                }
            }
        }

        /// <summary>
        /// 信息
        /// </summary>
        /// <param name="strMsg"></param>
        public static void Write(string strMsg)
        {
            // One file per day, named by the date's year, month and day digits run together.
            // FileMode.Append creates the file if missing and otherwise adds to its end.
            string path = Path.Combine(GAppInfo.LogDir, DateTime.Today.ToString("yyyyMMdd") + ".txt");
            FileStream stream = null;
            StreamWriter writer = null;
            try
            {
                if (!Directory.Exists(GAppInfo.LogDir))
                {
                    Directory.CreateDirectory(GAppInfo.LogDir);
                }
                stream = new FileStream(path, FileMode.Append, FileAccess.Write);
                // Text is written in the gb2312 encoding, each line prefixed with the 24-hour
                // time.
                writer = new StreamWriter(stream, Encoding.GetEncoding("gb2312"));
                writer.WriteLine(DateTime.Now.ToString("HH:mm:ss") + " " + strMsg);
            }
            catch
            {

            }
            finally
            {
                // Closing the writer first flushes the buffered line; the stream is then closed as
                // well.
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

        /// <summary>
        /// 异常记录
        /// </summary>
        /// <param name="strMsg"></param>
        public static void WriteException(string strMsg)
        {
            // Same as Write, but into a separate Exception(date).txt file for the day.
            string path = Path.Combine(GAppInfo.LogDir, "Exception(" + DateTime.Today.ToString("yyyyMMdd") + ").txt");
            FileStream stream = null;
            StreamWriter writer = null;
            try
            {
                if (!Directory.Exists(GAppInfo.LogDir))
                {
                    Directory.CreateDirectory(GAppInfo.LogDir);
                }
                stream = new FileStream(path, FileMode.Append, FileAccess.Write);
                writer = new StreamWriter(stream, Encoding.GetEncoding("gb2312"));
                writer.WriteLine(DateTime.Now.ToString("HH:mm:ss") + " " + strMsg);
            }
            catch
            {

            }
            finally
            {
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

        /// <summary>
        /// 记录测试结果
        /// </summary>
        /// <param name="strMsg"></param>
        public static void WriteTest(string strMsg)
        {
            // Test output shares the exception log and is dropped silently when the flag is off.
            if (GLogMange.IsWriteTest)
            {
                GLogMange.WriteException(strMsg);
            }
        }
    }
}
