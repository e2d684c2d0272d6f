/*
 * A generic upload pipeline with three steps. It stages rows from a SQL Server query into a local
 * SQLite temp table, runs a subclass-supplied diff statement into an upload table, then sends
 * unuploaded rows to the web in batches and marks them. Subclasses supply every SQL text, the
 * row-to-entity mapping, the parameters and the send itself through protected virtual hooks. Init
 * creates both SQLite tables; Dowork runs the steps in order and stops at the first failure.
 * NeedStop is polled between rows and batches, and all status goes through ReportState.
 */
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Data.SQLite;
using System.Data.SqlClient;
using System.Threading;
using ALVOFEN.Base.Comm;
using ALVOFEN.Base.Trans;
using ALVOFEN.DBUtility;

namespace ALVOFEN.Base.Trans
{
    public class UploadTransBase<T> : ITrans
    {
        /// <summary>
        /// Both connection strings are looked up in the XML parameter file on each access. The
        /// first feeds the SQL Server reader in GetLocalData; the second is passed to every SQLite
        /// call.
        /// </summary>
        public string ShopRptConnnectionStr { get { return GetConnectionString(string.Format("/ApplicationSettings/ConnectionStrings/add[@name='JxcReadSqlDb']"), "connectionString"); } }
        public string ShopRptSqlitConnnectionStr { get { return GetConnectionString(string.Format("/ApplicationSettings/ConnectionStrings/add[@name='ShopReadSqliteDb']"), "connectionString"); } }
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
                // A missing node or attribute throws here. The exception propagates after the
                // finally block closes the reader.
                return objNode.Attributes[attributes].Value;
            }
            catch { throw; }
            finally
            {
                if (objReader != null)
                    objReader.Close();
            }
        }

        /// <summary>
        /// Subclasses override these table names. They are used for the existence checks in Init
        /// and in every status message.
        /// </summary>
        protected virtual string TempTableName { get { return string.Empty; } }
        protected virtual string UploadTableName { get { return string.Empty; } }
        /// <summary>
        /// Milliseconds to pause after each uploaded batch; the default is 100.
        /// </summary>
        public int SleepTime
        {
            get { return _SleepTime; }
            set { _SleepTime = value; }
        }

        public bool NeedStop { get; set; }
        public ReportMsgDelegate ReportState { get; set; }

        /// <summary>
        /// The temp table is created first. A failure there returns false without attempting the
        /// upload table.
        /// </summary>
        public virtual bool Init()
        {
            if (!TryCreateTempTable())
                return false;

            if (!TryCreateUploadTable())
                return false;

            return true;
        }

        public virtual void Dowork()
        {
            // When a subclass returns false from NeedTrans, the whole run is skipped, including
            // the start and end messages.
            if (!NeedTrans) return;

            TryReportState(MessageState.General, string.Format("开始处理[{0}]............", this.UploadTableName));

            //获取本地临时数据
            if (GetLocalData()
                //执行差异处理步骤
                && GetDiffAndInsert())
                //执行上传步骤
                UpLoad();

            TryReportState(MessageState.General, string.Format("结束处理[{0}]............", this.UploadTableName));
        }

        public virtual bool TryCreateTempTable()
        {
            try
            {
                // The create statement runs only when the table is missing, so repeated Init calls
                // leave existing tables as they are. Errors are reported and turned into false
                // rather than thrown.
                if (!SqliteHelper.TabExists(this.ShopRptSqlitConnnectionStr, this.TempTableName))
                {
                    SqliteHelper.ExecuteSql(this.ShopRptSqlitConnnectionStr, this.GetCreateTempTableSqlite());
                    TryReportState(MessageState.General, string.Format("SQLITE创建[{0}]成功", this.TempTableName));
                }

                return true;
            }
            catch (Exception ex)
            {
                TryReportState(MessageState.Expection, string.Format("SQLITE创建[{0}]失败:{1}", this.TempTableName, ex.Message));
                return false;
            }
        }

        public virtual bool TryCreateUploadTable()
        {
            try
            {
                if (!SqliteHelper.TabExists(this.ShopRptSqlitConnnectionStr, this.UploadTableName))
                {
                    SqliteHelper.ExecuteSql(this.ShopRptSqlitConnnectionStr, this.GetCreateUploadTableSqlite());
                    TryReportState(MessageState.General, string.Format("SQLITE创建[{0}]成功", this.UploadTableName));
                }

                return true;
            }
            catch (Exception ex)
            {
                TryReportState(MessageState.Expection, string.Format("SQLITE创建[{0}]失败:{1}", this.UploadTableName, ex.Message));
                return false;
            }
        }

        /// <summary>
        /// Clears the temp table, then the upload table. Each step catches and reports its own
        /// error, so a failure in the first does not stop the second.
        /// </summary>
        public virtual void Clear()
        {
            TryReportState(MessageState.General, string.Format("开始清理本地数据[{0}]............", this.UploadTableName));

            ClearTempData();
            ClearUploadData();

            TryReportState(MessageState.General, string.Format("结束清理本地数据[{0}]............", this.UploadTableName));
        }

        public virtual bool NeedTrans { get { return true; } }

        #region 需要实现的分步方法

        /// <summary>
        /// Hooks for each step. The base versions return null, default or true, so what each step
        /// actually executes comes entirely from subclass overrides.
        /// </summary>
        protected virtual string GetCreateTempTableSqlite()
        {
            return null;
        }

        protected virtual string GetCreateUploadTableSqlite()
        {
            return null;
        }

        protected virtual string GetInsertOrReplaceDiffsSqlite()
        {
            return null;
        }

        protected virtual string GetInsertTempSqlite()
        {
            return null;
        }

        protected virtual String GetSelectLocalDatasSql()
        {
            return null;
        }

        protected virtual string GetSelectUnUploadSqlite()
        {
            return null;
        }

        protected virtual string GetChangeUploadStateSqlite()
        {
            return null;
        }

        protected virtual string GetClearTempSqlite()
        {
            return null;
        }

        protected virtual string GetClearUpdateSqlite()
        {
            return null;
        }

        protected virtual SQLiteParameter[] GetParams(T entity)
        {
            return null;
        }

        protected virtual T GetEntity(DbDataReader dr)
        {
            return default(T);
        }

        /// <summary>
        /// Returning false stops the upload loop before the batch is marked as uploaded.
        /// </summary>
        protected virtual bool SentToWeb(List<T> entityList)
        {
            return true;
        }
        #endregion

        #region 需要每次都执行的方法
        private bool ClearTempData()
        {
            bool result = false;
            try
            {
                TryReportState(MessageState.General, string.Format("清除[{0}]数据", this.TempTableName));
                SqliteHelper.ExecuteSql(this.ShopRptSqlitConnnectionStr, this.GetClearTempSqlite());
                result = true;
            }
            catch (Exception er)
            {
                TryReportState(MessageState.Expection, "获取进销存数据异常:" + er.Message);
                result = false;
            }
            return result;
        }

        private bool ClearUploadData()
        {
            bool result = false;
            try
            {
                TryReportState(MessageState.General, string.Format("清除[{0}]数据", this.UploadTableName));
                SqliteHelper.ExecuteSql(this.ShopRptSqlitConnnectionStr, this.GetClearUpdateSqlite());
                result = true;
            }
            catch (Exception er)
            {
                TryReportState(MessageState.Expection, "获取进销存数据异常:" + er.Message);
                result = false;
            }
            return result;
        }

        /// <summary>
        /// 将要操作的数据存到本地sqlite数据库
        /// </summary>
        /// <returns></returns>
        private bool GetLocalData()
        {
            bool result = false;

            try
            {
                // The temp table is emptied first, so it holds only rows from this run.
                SqliteHelper.ExecuteSql(this.ShopRptSqlitConnnectionStr, this.GetClearTempSqlite());
                TryReportState(MessageState.General, string.Format("清除[{0}]数据", TempTableName));

                using (SqlDataReader objDataReader = DbHelper.ExecuteReader(ShopRptConnnectionStr, this.GetSelectLocalDatasSql()))
                {
                    List<CommandInfo> sqlArray = new List<CommandInfo>();
                    int RowNum = 0;
                    int TimeCount = 0;

                    // A stop request ends reading early. Rows already buffered are still written
                    // below, and the method still returns true.
                    while (objDataReader.Read() && !NeedStop)
                    {
                        T entity = GetEntity(objDataReader);

                        // GetInsertTempSqlite is called once per row; only the parameters built
                        // from each entity differ.
                        sqlArray.Add(new CommandInfo
                        {
                            CommandText = this.GetInsertTempSqlite(),
                            Parameters = this.GetParams(entity)
                        });

                        RowNum++;

                        // Rows are written in SQLite transactions of _maxRowNum rows. With 2500
                        // source rows and the default of 1000, this writes 1000, then 1000, then
                        // the last 500 after the loop, reporting batches 1, 2 and 3. RowNum counts
                        // rows in the current batch and TimeCount counts finished batches.
                        if (sqlArray.Count >= _maxRowNum)
                        {
                            SqliteHelper.ExecuteSqlTran(this.ShopRptSqlitConnnectionStr, sqlArray);
                            TryReportState(MessageState.General, string.Format("获取进销存数据[第{0}次{1}行]", TimeCount + 1, RowNum));
                            sqlArray.Clear();
                            RowNum = 0;
                            TimeCount++;
                        }
                    }
                    // Writes the leftover partial batch. With an exact multiple of the batch size
                    // nothing is left, and no extra message appears.
                    if (sqlArray.Count > 0)
                    {
                        TryReportState(MessageState.General, string.Format("获取进销存数据[第{0}次{1}行]", TimeCount + 1, RowNum));
                        SqliteHelper.ExecuteSqlTran(this.ShopRptSqlitConnnectionStr, sqlArray);
                    }
                }
                TryReportState(MessageState.General, string.Format("完成进销存数据录入"));
                result = true;
            }
            catch (Exception er)
            {
                TryReportState(MessageState.Expection, "获取进销存数据异常:" + er.Message);
                result = false;
            }

            return result;
        }

        /// <summary>
        /// 增量差异处理
        /// </summary>
        /// <returns></returns>
        private bool GetDiffAndInsert()
        {
            bool result = false;

            try
            {
                // A stop requested during staging skips the diff here, and through Dowork also
                // skips the upload.
                if (NeedStop) return false;
                TryReportState(MessageState.General, string.Format("执行差异化处理"));
                // One subclass-supplied statement performs the entire diff step against the SQLite
                // file.
                SqliteHelper.ExecuteSql(this.ShopRptSqlitConnnectionStr, this.GetInsertOrReplaceDiffsSqlite());
                TryReportState(MessageState.General, string.Format("完成差异化处理"));
                result = true;
            }
            catch (Exception er)
            {
                TryReportState(MessageState.Expection, "执行差异化处理异常:" + er.Message);
                result = false;
            }

            return result;
        }

        private bool UpLoad()
        {
            bool result = false;
            try
            {
                TryReportState(MessageState.General, string.Format("执行上传步骤..."));
                // The temp table is emptied again after the diff, before any sending starts.
                SqliteHelper.ExecuteSql(this.ShopRptSqlitConnnectionStr, this.GetClearTempSqlite());
                if (NeedStop) return false;

                int CountRow = 0;
                bool HasNext = true;

                // Each pass reads the currently unuploaded rows, sends them, then runs the
                // state-change statement, so the next read returns the following set.
                while (HasNext && !NeedStop)
                {
                    List<T> entityList = GetNeedUploadList();

                    // Another pass is made only when a full batch comes back. With a batch size of
                    // 1000, 1000 rows means there may be more, while 300 means this is the last
                    // pass. An empty read ends the loop without sending.
                    HasNext = entityList.Count >= _maxRowNum;
                    if (entityList.Count > 0)
                    {
                        CountRow += entityList.Count;
                        // On a failed send the batch stays unmarked and the method returns false
                        // at once. The finally message is still reported.
                        if (!SentToWeb(entityList))
                        {
                            TryReportState(MessageState.Expection, string.Format("上传异常:[{0}]", entityList.Count));
                            return false;
                        }

                        // This statement takes no parameters, so which rows it marks is decided
                        // entirely by the subclass SQL.
                        SqliteHelper.ExecuteSql(ShopRptSqlitConnnectionStr, this.GetChangeUploadStateSqlite());
                        TryReportState(MessageState.General, string.Format("已上传[{0}]", entityList.Count));

                        // Pauses SleepTime milliseconds before the next read.
                        Thread.Sleep(SleepTime);
                    }
                }

                // CountRow totals the rows sent across all batches. When nothing was sent, a
                // "nothing pending" message replaces the total.
                if (CountRow == 0)
                    TryReportState(MessageState.General, string.Format("暂时没有需要上传的数据"));
                else
                    TryReportState(MessageState.General, string.Format("共计上传[{0}]", CountRow));

                result = true;
            }
            catch (Exception er)
            {
                TryReportState(MessageState.Expection, "上传异常:" + er.Message);
                result = false;
            }
            finally
            {
                // This message is reported on success, on exceptions and on early returns alike.
                TryReportState(MessageState.General, string.Format("完成上传步骤..."));
            }

            return result;
        }

        /// <summary>
        /// Maps every row the unuploaded query returns through GetEntity, with no size limit of its
        /// own. Exceptions propagate to UpLoad's catch.
        /// </summary>
        private List<T> GetNeedUploadList()
        {
            List<T> result = new List<T>();

            using (SQLiteDataReader objDataReader = SqliteHelper.ExecuteReader(ShopRptSqlitConnnectionStr, this.GetSelectUnUploadSqlite()))
            {
                while (objDataReader.Read())
                {
                    result.Add(this.GetEntity(objDataReader));
                }
            }

            return result;
        }
        #endregion

        public void TryReportState(MessageState state, string strmsg)
        {
            // Does nothing when no callback is set.
            if (this.ReportState != null) this.ReportState(state, strmsg);
        }
        public bool IsYHXml()
        {
            // True when GetUserParm returns Product_YH.xml for JxcVersion; the same file name is
            // passed to it as the second argument.
            return GParamHelper.GetUserParm("JxcVersion", "Product_YH.xml") == "Product_YH.xml";
        }
        public string GetOtherSqlText(string sqltype, bool isShowException)
        {
            // With the Product_YH.xml configuration there is no lookup, and an empty string is
            // returned.
            if (!IsYHXml())
            {
                var Sql = GProductManage.GetSqlText(sqltype);
                // Null or empty SQL text throws only when isShowException is true. Otherwise the
                // text is returned as received.
                if (string.IsNullOrEmpty(Sql))
                {
                    if (isShowException)
                        throw new Exception(string.Format("接口文件不存在SQL[{0}]!", sqltype));
                }
                return Sql;
            }
            return string.Empty;
        }

        /// <summary>
        /// The batch size used for both the staging transactions and the upload continuation check.
        /// Subclasses can change it.
        /// </summary>
        protected int _maxRowNum = 1000;
        private int _SleepTime = 100;
    }
}
