/*
 * Shows a toolbar of four buttons whose index picks the action that Funcations passes, with the
 * template path and the head and detail data, to ReportPrint.Print; a fifth button, added only
 * when template bytes are given, writes them over the template file.
 */
using System.IO;
using System.Windows.Forms;
using ALVOFEN.Base;

namespace ALVOFEN.Main.Print.RdlDesign
{
    /// <summary>
    /// 打印设计界面：对模板执行预览、打印、导出，或恢复候选模板
    /// </summary>
    public class PrintFrm : FrmChild
    {
        private readonly string _file;
        private readonly object _headData;
        private readonly object _detailData;

        /// <param name="templateType">模板类型 0:单据;1:报表</param>
        public PrintFrm(string file, object headData, object detailData, byte[] resetTemplate, string templateType)
        {
            _file = file;
            _headData = headData;
            _detailData = detailData;
            // Only "1" gives the report title; any other value, null included, gives the bill
            // title.
            Text = templateType == "1" ? "报表打印设计" : "单据打印设计";
            FlowLayoutPanel bar = new FlowLayoutPanel { Dock = DockStyle.Top, Height = 36 };
            string[] names = { "预览", "打印", "导出Excel", "导出PDF" };
            for (int i = 0; i < names.Length; i++)
            {
                // Each handler needs its own copy, because capturing i directly would leave every
                // button passing 4 once the loop ends.
                int no = i;
                Button btn = new Button { Text = names[i], AutoSize = true };
                btn.Click += (sender, e) => Funcations(no);
                bar.Controls.Add(btn);
            }
            if (resetTemplate != null)
            {
                Button btnReset = new Button { Text = "恢复默认模板", AutoSize = true };
                btnReset.Click += (sender, e) => { File.WriteAllBytes(_file, resetTemplate); ShowMessage("已恢复默认模板！"); };
                bar.Controls.Add(btnReset);
            }
            Controls.Add(bar);
        }

        /// <summary>
        /// 预览:0 打印:1 导出excel:2 导出pdf:3
        /// </summary>
        public void Funcations(int functionNo)
        {
            // While this form is hidden, Tag must hold a Form to serve as the owner.
            new ReportPrint().Print(_headData, _detailData, _file, functionNo, Visible ? this : (Form)Tag);
        }
    }
}
