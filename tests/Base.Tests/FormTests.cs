using System.Collections.Generic;
using System.Windows.Forms;
using ALVOFEN.Base;
using ALVOFEN.Base.Comm;
using ALVOFEN.Base.Entity;
using Xunit;

namespace Base.Tests
{
    [Collection("store")]
    public class FormTests
    {
        public FormTests(Store store) { GAppInfo.IsInit = true; }

        public class FrmTestManage : FrmManage
        {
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
            GWinform.Singleton.ListForm[typeof(FrmTestManage).ToString()] = frm;
            frm.Show();
            frm.SelectAndClickItem("A2");
            Assert.Equal(2, frm.ListMenu.Count);

            frm.Close();

            Assert.False(GWinform.Singleton.ListForm.ContainsKey(typeof(FrmTestManage).ToString()));
        }

        [Fact]
        public void MsgBox_FirstButtonAnswersOk_AsGMsgBoxReadsYes()
        {
            var box = new FrmMsgBox("点店通", "关闭此窗口所有会话还是仅关闭当前会话?", MessageBoxButtons.YesNo, MessageBoxIcon.Question) { FirstButtonText = "关闭所有" };
            box.Shown += (s, e) => box.AcceptButton.PerformClick();
            Assert.Equal(DialogResult.OK, box.ShowDialog());
        }
    }
}
