/*
 * Checks that an upload transfer builds its two SQLite staging tables on Init from the overrides
 * StockUpload supplies. It also checks what Dowork reports through ReportState when the SQL Server
 * read source cannot be reached: an exception message, and no message containing 差异化. The server
 * settings must be set before Init, and the callback collects every message for the assertions.
 */
using System.Collections.Generic;
using ALVOFEN.Base.SqlDal;
using ALVOFEN.Base.Trans;
using ALVOFEN.DBUtility;
using Xunit;

namespace Base.Tests
{
    /// <summary>
    /// Belongs to the store collection, so it shares that collection's Store fixture and does not
    /// run in parallel with the other tests in it.
    /// </summary>
    [Collection("store")]
    public class TransTests
    {
        /// <summary>
        /// Takes the Store fixture only so that it exists before the test runs; the instance is not
        /// kept.
        /// </summary>
        public TransTests(Store store) { }

        public class StockUpload : UploadTransBase<object>
        {
            protected override string TempTableName => "t_temp_stock";
            protected override string UploadTableName => "t_upload_stock";
            protected override string GetCreateTempTableSqlite() => "create table t_temp_stock(item_no varchar(20), stock_qty numeric)";
            protected override string GetCreateUploadTableSqlite() => "create table t_upload_stock(item_no varchar(20), stock_qty numeric, upload_flag int)";
            protected override string GetClearTempSqlite() => "delete from t_temp_stock";
            protected override string GetSelectLocalDatasSql() => "select item_no, stock_qty from t_im_branch_stock";
        }

        [Fact]
        public void UploadTrans_CreatesStagingTables_AndReportsUnreachableSqlServer()
        {
            // Points the read connection at port 1 so that Dowork's fetch fails.
            SqlProvider.Singleton.Connect.SetJxcReadSqlDb("JxcReadSqlDb", "127.0.0.1", "1", "yhpos", "sa", "");
            var msgs = new List<string>();
            // Each report is joined as state:message, so the assertions can match on prefixes such
            // as Expection:.
            var trans = new StockUpload { ReportState = (state, msg) => msgs.Add(state + ":" + msg) };

            Assert.True(trans.Init());
            Assert.True(SqliteHelper.TabExists(trans.ShopRptSqlitConnnectionStr, "t_temp_stock"));
            Assert.True(SqliteHelper.TabExists(trans.ShopRptSqlitConnnectionStr, "t_upload_stock"));

            trans.Dowork();
            Assert.Contains(msgs, m => m.StartsWith("Expection:获取进销存数据异常:"));
            Assert.DoesNotContain(msgs, m => m.Contains("差异化"));
        }
    }
}
