using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ALVOFEN.WinControl
{
    /// <summary>
    /// 表格: column headers on HeadBackColor with HeadLineColor lines, and row headers numbered across pages
    /// (PageIndex * PageSize + row + 1). It shows the columns it is given; none are generated from the data source.
    /// </summary>
    public class DataGridViewEx : DataGridView
    {
        [Category("Skin")] public Color HeadBackColor { get; set; } = Color.FromArgb(242, 242, 242);
        [Category("Skin")] public Color HeadLineColor { get; set; } = Color.FromArgb(201, 201, 201);
        [Category("Page")] public int PageIndex { get; set; }
        [Category("Page")] public int PageSize { get; set; }

        /// <summary>
        /// 多选的行数据
        /// </summary>
        [Browsable(false)]
        public IList ListMult { get; set; }

        public DataGridViewEx(IContainer container)
        {
            container.Add(this);
            AutoGenerateColumns = false;
        }

        /// <summary>
        /// Binds ds to the columns already defined, on the UI thread.
        /// </summary>
        public void DataSourceEx(object ds)
        {
            if (InvokeRequired)
            {
                Invoke(new Action<object>(DataSourceEx), ds);
                return;
            }
            DataSource = ds;
        }

        protected override void OnCellPainting(DataGridViewCellPaintingEventArgs e)
        {
            base.OnCellPainting(e);
            if (e.Handled || e.RowIndex != -1)
                return;
            using (SolidBrush b = new SolidBrush(HeadBackColor))
                e.Graphics.FillRectangle(b, e.CellBounds);
            e.Paint(e.CellBounds, DataGridViewPaintParts.All & ~DataGridViewPaintParts.Background & ~DataGridViewPaintParts.Border);
            using (Pen p = new Pen(HeadLineColor))
            {
                e.Graphics.DrawLine(p, e.CellBounds.Right - 1, e.CellBounds.Top, e.CellBounds.Right - 1, e.CellBounds.Bottom - 1);
                e.Graphics.DrawLine(p, e.CellBounds.Left, e.CellBounds.Bottom - 1, e.CellBounds.Right - 1, e.CellBounds.Bottom - 1);
            }
            e.Handled = true;
        }

        protected override void OnRowPostPaint(DataGridViewRowPostPaintEventArgs e)
        {
            base.OnRowPostPaint(e);
            if (!RowHeadersVisible)
                return;
            Rectangle r = new Rectangle(e.RowBounds.Left, e.RowBounds.Top, RowHeadersWidth, e.RowBounds.Height);
            TextRenderer.DrawText(e.Graphics, (PageIndex * PageSize + e.RowIndex + 1).ToString(), RowHeadersDefaultCellStyle.Font ?? Font, r,
                RowHeadersDefaultCellStyle.ForeColor, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
        }
    }
}
