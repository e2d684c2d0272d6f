// Renderer stand-in for Microsoft.Reporting.WinForms (ReportViewer), which no registry serves for Mono.
// It draws no report: it writes plainly what the caller handed it (report definition path, parameters,
// data rows) as text, shown in the viewer and returned by Render for any format. Only the members
// that 006's ReportPrint calls are here.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace Microsoft.Reporting.WinForms
{
    public class ReportParameter
    {
        public ReportParameter(string name, string value) { Name = name; Value = value; }
        public string Name { get; set; }
        public string Value { get; set; }
    }

    public class ReportDataSource
    {
        public ReportDataSource(string name, object value) { Name = name; Value = value; }
        public string Name { get; set; }
        public object Value { get; set; }
    }

    public class Warning { }

    public class RenderingCompleteEventArgs : EventArgs { }

    public class LocalReport
    {
        private readonly List<ReportParameter> _parameters = new List<ReportParameter>();
        public string ReportPath { get; set; }
        public List<ReportDataSource> DataSources { get; } = new List<ReportDataSource>();

        public void SetParameters(IEnumerable<ReportParameter> parameters) { _parameters.AddRange(parameters); }

        public byte[] Render(string format, string deviceInfo, out string mimeType, out string encoding, out string fileNameExtension, out string[] streams, out Warning[] warnings)
        {
            mimeType = "text/plain"; encoding = "utf-8"; fileNameExtension = "txt"; streams = new string[0]; warnings = new Warning[0];
            return Encoding.UTF8.GetBytes(ToText(format));
        }

        /// <summary>The plain text of what was handed: report path, parameters, then each data source's rows.</summary>
        public string ToText(string format)
        {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine("Report: " + Path.GetFileName(ReportPath) + "  Format: " + format);
            foreach (ReportParameter p in _parameters) sb.AppendLine(p.Name + " = " + p.Value);
            foreach (ReportDataSource ds in DataSources)
            {
                sb.AppendLine("[" + ds.Name + "]");
                IEnumerable rows = ds.Value is DataTable ? ((DataTable)ds.Value).Rows : ds.Value as IEnumerable;
                foreach (object row in rows ?? new object[0]) sb.AppendLine(RowText(row));
            }
            return sb.ToString();
        }

        private static string RowText(object row)
        {
            List<string> cells = new List<string>();
            if (row is DataRow)
                foreach (DataColumn c in ((DataRow)row).Table.Columns) cells.Add(c.ColumnName + "=" + ((DataRow)row)[c]);
            else
                foreach (var p in row.GetType().GetProperties()) cells.Add(p.Name + "=" + p.GetValue(row, null));
            return string.Join("\t", cells.ToArray());
        }
    }

    public class ReportViewer : UserControl
    {
        private readonly TextBox _text = new TextBox { Multiline = true, ReadOnly = true, Dock = DockStyle.Fill, ScrollBars = ScrollBars.Both, WordWrap = false };

        public ReportViewer() { Controls.Add(_text); }

        public LocalReport LocalReport { get; } = new LocalReport();

        public event EventHandler<RenderingCompleteEventArgs> RenderingComplete;

        /// <summary>Shows the text, and raises RenderingComplete once the caller's current message has been handled (as the real viewer renders in the background).</summary>
        public void RefreshReport()
        {
            _text.Text = LocalReport.ToText("Preview");
            if (!IsHandleCreated) CreateHandle();
            BeginInvoke(new MethodInvoker(() => { if (RenderingComplete != null) RenderingComplete(this, new RenderingCompleteEventArgs()); }));
        }

        /// <summary>Printing to a file: the printed text goes to the file the user picks.</summary>
        public DialogResult PrintDialog()
        {
            using (SaveFileDialog dialog = new SaveFileDialog { Filter = "打印输出(*.txt)|*.txt" })
            {
                DialogResult result = dialog.ShowDialog();
                if (result == DialogResult.OK) File.WriteAllText(dialog.FileName, LocalReport.ToText("Print"), Encoding.UTF8);
                return result;
            }
        }
    }
}
