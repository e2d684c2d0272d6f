/*
 * Drives ReportPrint against small report definition files, written to the temp folder, with two
 * parameters and one data set named Detail. PrintCheck is reached by reflection to test how
 * head-object properties are matched to report parameters and how a definition in another
 * namespace is refused. The other tests call Print and PrtDesign for real and answer the windows
 * they open from a WinForms timer. The timer reads the viewer's report as text, fills in the save
 * dialog's file name, closes message boxes and presses PrintFrm's preview button.
 */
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
        /// <summary>
        /// Remark has no matching report parameter, which the preview test relies on.
        /// </summary>
        public class Head { public string SheetNo { get; set; } public decimal Amount { get; set; } public string Remark { get; set; } }
        public class Row { public string ItemName { get; set; } public int Qty { get; set; } }

        /// <summary>A report definition with two parameters and one data set, in the given namespace.</summary>
        internal static string Rdlc(string ns = "http://schemas.microsoft.com/sqlserver/reporting/2005/01/reportdefinition")
        {
            // A new file on each call, so each test gets its own definition.
            string path = Path.Combine(Path.GetTempPath(), "print-" + Guid.NewGuid().ToString("N") + ".rdlc");
            // The default namespace is the one PrintCheck accepts; the refusal test passes a
            // different one.
            File.WriteAllText(path, "<Report xmlns=\"" + ns + "\"><ReportParameters><ReportParameter Name=\"SheetNo\" /><ReportParameter Name=\"Amount\" /></ReportParameters>" +
                "<DataSets><DataSet Name=\"Detail\" /></DataSets></Report>");
            return path;
        }

        private static object PrintCheck(ReportPrint rp, object head, string path)
        {
            // PrintCheck is private, so it is invoked by reflection with an empty detail list. The
            // result is read through dynamic as Isuccess and Msg.
            dynamic ret = typeof(ReportPrint).GetMethod("PrintCheck", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(rp, new object[] { head, new List<Row>(), path });
            return ret;
        }

        [Fact]
        public void Parameters_are_matched_by_property_name_and_missing_ones_named()
        {
            ReportPrint rp = new ReportPrint();
            // Head has both SheetNo and Amount, so the check succeeds even though Remark is extra.
            dynamic ok = PrintCheck(rp, new Head { SheetNo = "PO001", Amount = 12.5m }, Rdlc());
            Assert.True(ok.Isuccess, (string)ok.Msg);

            // An anonymous object without Amount fails, and the message names the missing
            // parameter.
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
            // Reading Handle forces the parent's window handle to be created, although the form is
            // never shown.
            IntPtr handle = parent.Handle;
            // This is the WinForms Timer, whose ticks run on the UI thread, so it still fires
            // while Print is blocked in the viewer's message loop.
            Timer timer = new Timer { Interval = 200 };
            timer.Tick += (s, e) =>
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                {
                    ReportViewer rv = f.Controls.OfType<ReportViewer>().FirstOrDefault();
                    if (rv == null) continue;
                    // Stopped before reading, so a later tick does not read or close again.
                    timer.Stop();
                    shown = rv.LocalReport.ToText("Preview");
                    f.Close();
                }
            };
            timer.Start();
            // Function 0 previews; Print returns only after the tick has closed the viewer.
            new ReportPrint().Print(new Head { SheetNo = "PO001", Amount = 12.5m }, new List<Row> { new Row { ItemName = "可乐", Qty = 3 } }, Rdlc(), 0, parent);
            Assert.NotNull(shown);
            Assert.Contains("SheetNo = PO001", shown);
            Assert.Contains("Amount = 12.5", shown);
            // Remark is a Head property but not a report parameter, so it never reaches the
            // viewer.
            Assert.DoesNotContain("Remark", shown);
            Assert.Contains("[Detail]", shown);
            Assert.Contains("ItemName=可乐\tQty=3", shown);
        }

        private static IEnumerable<Control> All(Control c)
        {
            // Yields every nested control depth-first, each parent before its children.
            foreach (Control x in c.Controls) { yield return x; foreach (Control y in All(x)) yield return y; }
        }

        /// <summary>Answers a save dialog with the given file name; false when the form is no save dialog.</summary>
        private static bool SaveAs(Form f, string file)
        {
            // The first editable (DropDown) combo box is taken as the file name field.
            Button save = All(f).OfType<Button>().FirstOrDefault(b => b.Text == "Save");
            if (save == null) return false;
            All(f).OfType<ComboBox>().First(b => b.DropDownStyle == ComboBoxStyle.DropDown).Text = file;
            save.PerformClick();
            return true;
        }

        /// <summary>Both exports run through ReportPrint's own Export: the save dialog gets a file name, the "open now?" question is declined.</summary>
        [Theory]
        [InlineData(2, "xls")]
        [InlineData(3, "pdf")]
        public void Export_writes_what_was_handed_to_the_chosen_file(int functionNo, string ext)
        {
            // A unique file per run, ending in the export's extension.
            string file = Path.Combine(Path.GetTempPath(), "export-" + Guid.NewGuid().ToString("N") + "." + ext);
            bool asked = false;
            Form parent = new Form();
            IntPtr handle = parent.Handle;
            Timer timer = new Timer { Interval = 200 };
            timer.Tick += (s, e) =>
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f != parent).ToList())
                    if (!SaveAs(f, file) && f.GetType().Name == "MessageBoxForm") { asked = true; f.Close(); }
            };
            timer.Start();
            new ReportPrint().Print(new Head { SheetNo = "PO002", Amount = 8m }, new List<Row> { new Row { ItemName = "雪碧", Qty = 2 } }, Rdlc(), functionNo, parent);
            // Keeps the message loop, and with it the timer, running until the question has been
            // answered or 20 seconds pass; only then is the file read.
            for (DateTime end = DateTime.Now.AddSeconds(20); !asked && DateTime.Now < end; ) Application.DoEvents();
            timer.Stop();
            Assert.True(asked);
            // Read as UTF-8 so that the Chinese item name compares.
            string text = File.ReadAllText(file, Encoding.UTF8);
            Assert.Contains("SheetNo = PO002", text);
            Assert.Contains("ItemName=雪碧\tQty=2", text);
        }

        [Fact]
        public void Print_shows_the_viewer_and_prints_what_was_handed_to_the_chosen_file()
        {
            string file = Path.Combine(Path.GetTempPath(), "printed-" + Guid.NewGuid().ToString("N") + ".txt");
            Form parent = new Form();
            IntPtr handle = parent.Handle;
            Timer timer = new Timer { Interval = 200 };
            timer.Tick += (s, e) =>
            {
                // Every open form is tried; forms without a Save button are left alone.
                foreach (Form f in Application.OpenForms.Cast<Form>().ToList()) SaveAs(f, file);
            };
            timer.Start();
            new ReportPrint().Print(new Head { SheetNo = "PO003", Amount = 5m }, new List<Row> { new Row { ItemName = "橙汁", Qty = 1 } }, Rdlc(), 1, parent);
            // Pumps messages until the printed file exists, for at most 20 seconds.
            for (DateTime end = DateTime.Now.AddSeconds(20); !File.Exists(file) && DateTime.Now < end; ) Application.DoEvents();
            timer.Stop();
            // Exactly one open form holds a ReportViewer; it must still be visible after printing
            // and is then closed here.
            Form viewer = Application.OpenForms.Cast<Form>().Single(f => f.Controls.OfType<ReportViewer>().Any());
            Assert.True(viewer.Visible);
            viewer.Close();
            string text = File.ReadAllText(file, Encoding.UTF8);
            // Printed output is marked Format: Print in the file, and it carries the same
            // parameters and rows.
            Assert.Contains("Format: Print", text);
            Assert.Contains("SheetNo = PO003", text);
            Assert.Contains("ItemName=橙汁\tQty=1", text);
        }

        /// <summary>PrtDesign opens PrintFrm on its template: its preview button shows that template in the viewer.</summary>
        [Fact]
        public void PrtDesign_opens_PrintFrm_on_the_template_it_was_given()
        {
            string rdlc = Rdlc(), shown = null;
            bool clicked = false;
            Form parent = new Form();
            IntPtr handle = parent.Handle;
            Timer timer = new Timer { Interval = 200 };
            timer.Tick += (s, e) =>
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                {
                    ReportViewer rv = f.Controls.OfType<ReportViewer>().FirstOrDefault();
                    // A viewer has its text captured and is closed, message boxes are dismissed,
                    // and PrintFrm gets its preview button pressed once.
                    if (rv != null) { shown = rv.LocalReport.ToText("Preview"); f.Close(); }
                    else if (f.GetType().Name == "MessageBoxForm") f.Close();
                    else if (f is PrintFrm && !clicked)
                    {
                        clicked = true;
                        // BeginInvoke posts the click, so the preview opens after this tick
                        // handler returns; clicked limits it to one press.
                        f.BeginInvoke(new MethodInvoker(() => { All(f).OfType<Button>().First(b => b.Text == "预览").PerformClick(); f.Close(); }));
                    }
                }
            };
            timer.Start();
            // Returns once PrintFrm is closed, after its preview has shown the template.
            new ReportPrint().PrtDesign(rdlc, new Head { SheetNo = "PO004", Amount = 1m }, new List<Row>(), parent, 0, null, "0");
            timer.Stop();
            Assert.NotNull(shown);
            // The viewer's text names the definition file, showing that PrintFrm previewed the
            // template it was handed.
            Assert.Contains("Report: " + Path.GetFileName(rdlc), shown);
            Assert.Contains("SheetNo = PO004", shown);
        }
    }
}
