/*
 * Points the ShopReadSqliteDb connection string at a new SQLite file, stores one message dated now
 * and one dated 40 days ago, then drives the report. It sets the private StartDate and EndDate
 * pickers to today, calls the private Query method and expects only today's message back.
 */
using System;
using System.Collections;
using System.IO;
using System.Reflection;
using ALVOFEN.Base.Comm;
using ALVOFEN.Base.SqliteDal;
using ALVOFEN.Base.UC;
using ALVOFEN.Main.Entity;
using ALVOFEN.Main.User;
using Xunit;

namespace User.Tests
{
    public class RptSysInfoTests
    {
        [Fact]
        public void The_report_lists_the_stored_messages_of_the_chosen_dates()
        {
            string db = Path.Combine(Path.GetTempPath(), "user-tests-" + Guid.NewGuid().ToString("N") + ".db");
            // The config path is the same on every run; the file is rewritten each time with the
            // new database path.
            GAppInfo.ParamConfigFilePath = Path.Combine(Path.GetTempPath(), "user-tests-sqlite-ParamConfig.xml");
            File.WriteAllText(GAppInfo.ParamConfigFilePath, "<ApplicationSettings><ConnectionStrings><add name=\"ShopReadSqliteDb\" connectionString=\"Data Source=" + db + "\" /></ConnectionStrings></ApplicationSettings>");
            MessageInfoDal dal = SqliteProvider.Singleton.MessageInfoDal;
            dal.CreateTable();
            dal.Create(new MessageInfo { FlowID = 1, Sender = "系统", MsgType = 4, Title = "订单已确认", CreateDate = DateTime.Now, UniqueID = "m1" });
            dal.Create(new MessageInfo { FlowID = 2, Sender = "系统", MsgType = 3, Title = "上月的订单", CreateDate = DateTime.Now.AddDays(-40), UniqueID = "m2" });

            RptSysInfo rpt = new RptSysInfo();
            // Both pickers are private fields, so they are set by reflection; both dates are
            // today.
            foreach (string name in new[] { "StartDate", "EndDate" })
                ((SkinDate)typeof(RptSysInfo).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(rpt)).Value = DateTime.Today;
            // Query is private and is called with a single null argument; its result is read as an
            // IList.
            IList rows = (IList)typeof(RptSysInfo).GetMethod("Query", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(rpt, new object[] { null });

            // The 40-day-old message falls outside the chosen range.
            Assert.Equal(1, rows.Count);
            Assert.Equal("订单已确认", ((MessageInfo)rows[0]).Title);
        }
    }
}
