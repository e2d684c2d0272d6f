using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using ALVOFEN.Main.Print.RdlDesign;
using Microsoft.Reporting.WinForms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Print.Tests
{
    public class ReportPrintTests
    {
        public class Head { public string SheetNo { get; set; } public decimal Amount { get; set; } public string Remark { get; set; } }
        public class Row { public string ItemName { get; set; } public int Qty { get; set; } }

        /// <summary>A report definition with two parameters and one data set, in the given namespace.</summary>
        internal static string Rdlc(string ns = "http://schemas.microsoft.com/sqlserver/reporting/2005/01/reportdefinition")
        {
            string path = Path.Combine(Path.GetTempPath(), "print-" + Guid.NewGuid().ToString("N") + ".rdlc");
            File.WriteAllText(path, "<Report xmlns=\"" + ns + "\"><ReportParameters><ReportParameter Name=\"SheetNo\" /><ReportParameter Name=\"Amount\" /></ReportParameters>" +
                "<DataSets><DataSet Name=\"Detail\" /></DataSets></Report>");
            return path;
        }

        private static object PrintCheck(ReportPrint rp, object head, string path)
        {
            dynamic ret = typeof(ReportPrint).GetMethod("PrintCheck", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(rp, new object[] { head, new List<Row>(), path });
            return ret;
        }

        [Fact]
        public void Parameters_are_matched_by_property_name_and_missing_ones_named()
        {
            ReportPrint rp = new ReportPrint();
            dynamic ok = PrintCheck(rp, new Head { SheetNo = "PO001", Amount = 12.5m }, Rdlc());
            Assert.True(ok.Isuccess, (string)ok.Msg);

            dynamic missing = PrintCheck(new ReportPrint(), new { SheetNo = "PO001" }, Rdlc());
            Assert.False(missing.Isuccess);
            Assert.Contains("缺少参数: Amount", (string)missing.Msg);
        }

        [Fact]
        public void A_report_definition_in_another_namespace_is_refused()
        {
            dynamic ret = PrintCheck(new ReportPrint(), new Head(), Rdlc("http://schemas.microsoft.com/sqlserver/reporting/2008/01/reportdefinition"));
            Assert.False(ret.Isuccess);
            Assert.Contains("格式有误", (string)ret.Msg);
        }

        /// <summary>The short use: ReportPrint previews a definition with a head object and detail rows; the viewer shows what it was handed.</summary>
        [Fact]
        public void Preview_hands_parameters_and_rows_to_the_viewer()
        {
            string shown = null;
            Form parent = new Form();
            IntPtr handle = parent.Handle;
            Timer timer = new Timer { Interval = 200 };
            timer.Tick += (s, e) =>
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                {
                    ReportViewer rv = f.Controls.OfType<ReportViewer>().FirstOrDefault();
                    if (rv == null) continue;
                    timer.Stop();
                    shown = rv.LocalReport.ToText("Preview");
                    f.Close();
                }
            };
            timer.Start();
            new ReportPrint().Print(new Head { SheetNo = "PO001", Amount = 12.5m }, new List<Row> { new Row { ItemName = "可乐", Qty = 3 } }, Rdlc(), 0, parent);
            Assert.NotNull(shown);
            Assert.Contains("SheetNo = PO001", shown);
            Assert.Contains("Amount = 12.5", shown);
            Assert.DoesNotContain("Remark", shown);
            Assert.Contains("[Detail]", shown);
            Assert.Contains("ItemName=可乐\tQty=3", shown);
        }

        private static IEnumerable<Control> All(Control c)
        {
            foreach (Control x in c.Controls) { yield return x; foreach (Control y in All(x)) yield return y; }
        }

        /// <summary>Both exports run through ReportPrint's own Export: the save dialog gets a file name, the "open now?" question is declined.</summary>
        [Theory]
        [InlineData(2, "xls")]
        [InlineData(3, "pdf")]
        public void Export_writes_what_was_handed_to_the_chosen_file(int functionNo, string ext)
        {
            string file = Path.Combine(Path.GetTempPath(), "export-" + Guid.NewGuid().ToString("N") + "." + ext);
            bool asked = false;
            Form parent = new Form();
            IntPtr handle = parent.Handle;
            Timer timer = new Timer { Interval = 200 };
            timer.Tick += (s, e) =>
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f != parent).ToList())
                {
                    Button save = All(f).OfType<Button>().FirstOrDefault(b => b.Text == "Save");
                    if (save != null)
                    {
                        All(f).OfType<ComboBox>().First(b => b.DropDownStyle == ComboBoxStyle.DropDown).Text = file;
                        save.PerformClick();
                    }
                    else if (f.GetType().Name == "MessageBoxForm") { asked = true; f.Close(); }
                }
            };
            timer.Start();
            new ReportPrint().Print(new Head { SheetNo = "PO002", Amount = 8m }, new List<Row> { new Row { ItemName = "雪碧", Qty = 2 } }, Rdlc(), functionNo, parent);
            for (DateTime end = DateTime.Now.AddSeconds(20); !asked && DateTime.Now < end; ) Application.DoEvents();
            timer.Stop();
            Assert.True(asked);
            string text = File.ReadAllText(file, Encoding.UTF8);
            Assert.Contains("SheetNo = PO002", text);
            Assert.Contains("ItemName=雪碧\tQty=2", text);
        }
    }
}
