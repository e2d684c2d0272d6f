/*
 * xUnit tests that drive WinForms screens of the base library inside the test process: a FrmManage
 * subclass with two fixed menus, FrmMsgBox and GMsgBox dialogs answered by clicking their buttons,
 * a FrmSheet subclass whose detail load waits on an event, and SettingLocalConn saving bad input.
 * Modal dialogs block the test thread in ShowDialog, so the buttons are clicked from the Shown
 * event or from a timer that ticks on the dialog's message loop. Forms that load in the background
 * are waited on by pumping Application.DoEvents.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using ALVOFEN.Base;
using ALVOFEN.Base.Comm;
using ALVOFEN.Base.Entity;
using ALVOFEN.Base.UC;
using Xunit;

namespace Base.Tests
{
    [Collection("store")]
    public class FormTests
    {
        /// <summary>
        /// Taking the Store fixture makes xUnit build it before these tests, so the settings and
        /// databases point at its temp folder; GAppInfo.IsInit is set before each test.
        /// </summary>
        public FormTests(Store store) { GAppInfo.IsInit = true; }

        public class FrmTestManage : FrmManage
        {
            /// <summary>
            /// Gives two menu entries, A1 and A2, each with a Label as its page, so the form is
            /// built without any real pages.
            /// </summary>
            protected override List<MenuEntity> GetMenuControl()
            {
                return new List<MenuEntity> { new MenuEntity { ID = "A1", Name = "销售", Child = new Label { Text = "销售页" } },
                    new MenuEntity { ID = "A2", Name = "库存", Child = new Label { Text = "库存页" } } };
            }
        }

        [Fact]
        public void FrmManage_OpensOneTabPerMenu_AndLeavesRegistryOnClose()
        {
            var frm = new FrmTestManage();
            // Registers the form under its type name in GWinform's ListForm, so the last assertion
            // can show that closing the form removes the entry.
            GWinform.Singleton.ListForm[typeof(FrmTestManage).ToString()] = frm;
            frm.Show();
            // After clicking the second menu, ListMenu is expected to still hold exactly the two
            // entries, 2.
            frm.SelectAndClickItem("A2");
            Assert.Equal(2, frm.ListMenu.Count);

            frm.Close();

            Assert.False(GWinform.Singleton.ListForm.ContainsKey(typeof(FrmTestManage).ToString()));
        }

        [Fact]
        public void MsgBox_FirstButtonAnswersOk_AsGMsgBoxReadsYes()
        {
            var box = new FrmMsgBox("点店通", "关闭此窗口所有会话还是仅关闭当前会话?", MessageBoxButtons.YesNo, MessageBoxIcon.Question) { FirstButtonText = "关闭所有" };
            // ShowDialog does not return until the form closes, so the accept button is clicked
            // once the form is shown; the test expects OK from the first button even though the
            // buttons are YesNo.
            box.Shown += (s, e) => box.AcceptButton.PerformClick();
            Assert.Equal(DialogResult.OK, box.ShowDialog());
        }

        [Fact]
        public void MsgBox_YesNoCancel_OffersCancel()
        {
            // The timer ticks on the UI thread, so it keeps firing while ShowYesNoCancel blocks
            // inside its modal dialog.
            var timer = new System.Windows.Forms.Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                var box = Application.OpenForms.OfType<FrmMsgBox>().FirstOrDefault();
                // Before the dialog is open the tick does nothing and waits for the next one, 50
                // ms later.
                if (box == null) return;
                // Stopping first keeps a later tick from clicking again.
                timer.Stop();
                // The test expects the last SkinButtonEx on the box to be the one that answers
                // Cancel.
                box.Controls.OfType<SkinButtonEx>().Last().PerformClick();
            };
            timer.Start();
            Assert.Equal(DialogResult.Cancel, GMsgBox.ShowYesNoCancel("保存修改?"));
        }

        public class FrmTestSheet : FrmSheet
        {
            /// <summary>
            /// GetDetail waits on this event, so the loading layer can be read while the load is
            /// still running.
            /// </summary>
            public readonly ManualResetEvent Go = new ManualResetEvent(false);
            protected override void InitColumn() { dgList.Columns.Add(new DataGridViewTextBoxColumn { Name = "ItemName", DataPropertyName = "ItemName" }); }
            /// <summary>
            /// Blocks until the test sets Go, then gives one anonymous row; the grid has only an
            /// ItemName column, so that is the only value checked.
            /// </summary>
            protected override object GetDetail() { Go.WaitOne(); return new[] { new { ItemNo = "6901", ItemName = "可乐", Qty = 2 } }; }
        }

        [Fact]
        public void FrmSheet_ShowsDetailRowsUnderLoadingLayer_ThenRemovesIt()
        {
            var frm = new FrmTestSheet();
            frm.Show();
            var grid = (DataGridView)frm.Controls.Find("dgList", true)[0];
            // Read before Go is set, while the layer is still on the form; if it were never added
            // this is null and the later Top check fails.
            var layer = frm.Controls["RefreshLoadingControl"];
            frm.Go.Set();
            // Pumps messages for up to 10 seconds until the grid has rows and the layer is gone,
            // letting the UI thread take in the loaded rows.
            for (var end = DateTime.Now.AddSeconds(10); (grid.Rows.Count == 0 || frm.Controls["RefreshLoadingControl"] != null) && DateTime.Now < end; ) Application.DoEvents();

            // The layer is expected to have been placed at the top of the grid's parent.
            Assert.Equal(grid.Parent.Top, layer?.Top);
            Assert.Null(frm.Controls["RefreshLoadingControl"]);
            Assert.Equal("可乐", grid.Rows[0].Cells["ItemName"].Value);
            frm.Close();
        }

        /// <summary>
        /// Closes the newest FrmTips and reads its non-public instance field message by reflection;
        /// if FrmTips has no such field, GetField gives null and the call throws.
        /// </summary>
        private static string Tip()
        {
            var tip = Application.OpenForms.OfType<FrmTips>().Last();
            tip.Close();
            return (string)typeof(FrmTips).GetField("message", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(tip);
        }

        [Fact]
        public void SettingLocalConn_EmptyDbOrUnreachableServer_TipsAndSavesNothing()
        {
            var conn = new SettingLocalConn();
            var host = new Form();
            host.Controls.Add(conn);
            host.Show();
            conn.Init();
            Func<string, Control> find = name => conn.Controls.Find(name, true)[0];
            // Joins the three user parameters into one string, so a single comparison shows
            // whether either Save call wrote any of them.
            Func<string> saved = () => string.Join("|", new[] { "SupplyServerPort", "SupplyServerDB", "JxcInterface" }.Select(k => GParamHelper.GetUserParm(k)));
            string before = saved();
            ((CheckBox)find("chkInterface")).Checked = true;
            find("Port").Text = "1";
            find("DBName").Text = "";

            Assert.False(conn.Save());
            // With an empty database name, Save is expected to stop at the name check and show
            // this tip.
            Assert.Equal("数据库不能为空！", Tip());

            find("DBName").Text = "yhpos";
            // With a name filled in, the test expects the connection to the server on port 1 to
            // fail and Save to return false.
            Assert.False(conn.Save());
            Assert.StartsWith("连接失败", Tip());
            // Neither failing Save may have changed any of the three parameters.
            Assert.Equal(before, saved());
            host.Close();
        }
    }
}
