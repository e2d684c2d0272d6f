/*
 * A base download job that implements ITrans with empty Init, Dowork and Clear for subclasses to
 * override. It always reports NeedTrans as true and forwards status messages to an optional
 * callback. A protected property reads a SQL connection string from the application's XML
 * parameter file.
 */
using System;
using ALVOFEN.Base.Comm;
using ALVOFEN.Base.Trans;

namespace ALVOFEN.Base.Trans
{
    public class DownloadTransBase : ITrans
    {
        /// <summary>
        /// The parameter file is opened and parsed again on every read of this property. No value
        /// is kept between reads.
        /// </summary>
        protected string ShopRptConnnectionStr { get { return GetConnectionString(string.Format("/ApplicationSettings/ConnectionStrings/add[@name='JxcReadSqlDb']"), "connectionString"); } }

        //返回指定节点中连接字符串
        private string GetConnectionString(string xpath, string attributes = "connectionString")
        {
            System.Xml.XmlReader objReader = null;
            try
            {
                objReader = new System.Xml.XmlTextReader(GAppInfo.ParamConfigFilePath);

                System.Xml.XmlDocument objDoc = new System.Xml.XmlDocument();
                //加载节
                objDoc.Load(objReader);
                System.Xml.XmlNode objNode = objDoc.SelectSingleNode(xpath);

                // If the XPath matches no node or the attribute is absent, this line throws. The
                // exception reaches the caller after the finally block closes the reader.
                return objNode.Attributes[attributes].Value;

            }
            catch { throw; }

            finally { if (objReader != null) objReader.Close(); }
        }

        public Boolean NeedStop { get; set; }

        public virtual bool NeedTrans { get { return true; } }

        public ReportMsgDelegate ReportState { get; set; }

        public virtual bool Init()
        {
            return true;
        }

        public virtual void Dowork()
        { }

        public virtual void Clear()
        {
        }

        /// <summary>
        /// Does nothing when no ReportState callback is assigned, so jobs can report without
        /// checking for one.
        /// </summary>
        public void TryReportState(MessageState state, string strmsg)
        {
            if (ReportState != null)
                ReportState(state, strmsg);
        }
    }
}
