/*
 * Prints chosen columns of a DataGridView as a bordered table under a centred title, either
 * directly or through a maximized preview. Print_DataGridView stores the title, grid, columns and
 * first row number in fields that PrintPage reads for every page. _rowIndex is the cursor carried
 * from page to page. It is reset at BeginPrint, so printing from the preview after viewing it
 * starts again at the first row. Each page repeats the title and the header row, adds rows until
 * the next one would pass the bottom margin, and asks for another page while rows remain.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.Linq;
using System.Windows.Forms;

namespace ALVOFEN.Utility
{
    /// <summary>
    /// 打印DataGridView中指定的列(标题、列头、行,自动分页)
    /// </summary>
    public class PrintDataGridUtil
    {
        private string _title;
        private DataGridView _dgv;
        private List<DataGridViewColumn> _columns;
        private int _rowIndex;
        private int _startNo;

        /// <param name="isShowNo">打印行号(按pageIndex,pageSize续号)</param>
        /// <param name="isPreview">先预览再打印</param>
        /// <param name="isTopMost">预览窗口置顶</param>
        public void Print_DataGridView(string title, DataGridView dgv, List<string> columns, int pageIndex, int pageSize, bool isShowNo, bool isPreview, bool isTopMost)
        {
            _title = title;
            _dgv = dgv;
            // Columns print in their on-screen display order, not in the order they were given.
            _columns = columns.Select(c => dgv.Columns[c]).OrderBy(c => c.DisplayIndex).ToList();
            // _startNo also acts as the flag for the number column: it is 0 when numbering is off.
            // With pageIndex 2 and pageSize 20, the first row is numbered 41.
            _startNo = isShowNo ? pageIndex * pageSize + 1 : 0;
            PrintDocument doc = new PrintDocument { DocumentName = title };
            doc.BeginPrint += (s, e) => _rowIndex = 0;
            doc.PrintPage += PrintPage;
            if (!isPreview)
            {
                doc.Print();
                return;
            }
            using (PrintPreviewDialog dialog = new PrintPreviewDialog { Document = doc, TopMost = isTopMost, WindowState = FormWindowState.Maximized })
            {
                dialog.ShowDialog();
            }
        }

        private void PrintPage(object sender, PrintPageEventArgs e)
        {
            Graphics g = e.Graphics;
            Rectangle area = e.MarginBounds;
            using (Font titleFont = new Font(_dgv.Font.FontFamily, 14, FontStyle.Bold))
            using (Font headFont = new Font(_dgv.Font, FontStyle.Bold))
            {
                float y = area.Top;
                SizeF size = g.MeasureString(_title, titleFont);
                g.DrawString(_title, titleFont, Brushes.Black, area.Left + (area.Width - size.Width) / 2, y);
                y += size.Height + 10;
                // Columns keep their grid widths, plus 40 for the number column. If the total
                // exceeds the printable width, every column shrinks by the same factor: for
                // example, 800 into 600 gives 0.75.
                float total = _columns.Sum(c => c.Width) + (_startNo > 0 ? 40 : 0);
                float scale = total > area.Width ? area.Width / total : 1;
                float rowHeight = _dgv.Font.GetHeight(g) + 8;
                List<string> head = _columns.Select(c => c.HeaderText).ToList();
                if (_startNo > 0) head.Insert(0, "序号");
                DrawRow(g, head, headFont, area.Left, y, rowHeight, scale);
                y += rowHeight;
                // Rows that do not fit are left for the next PrintPage call, which starts from
                // _rowIndex.
                while (_rowIndex < _dgv.Rows.Count && y + rowHeight <= area.Bottom)
                {
                    DataGridViewRow row = _dgv.Rows[_rowIndex];
                    List<string> cells = _columns.Select(c => row.Cells[c.Index].FormattedValue.TryStr()).ToList();
                    // Numbers follow the grid row index, so rows on later printed pages keep
                    // counting from where the last page stopped.
                    if (_startNo > 0) cells.Insert(0, (_startNo + _rowIndex).ToString());
                    DrawRow(g, cells, _dgv.Font, area.Left, y, rowHeight, scale);
                    y += rowHeight;
                    _rowIndex++;
                }
            }
            e.HasMorePages = _rowIndex < _dgv.Rows.Count;
        }

        private void DrawRow(Graphics g, List<string> texts, Font font, float x, float y, float height, float scale)
        {
            int offset = _startNo > 0 ? 1 : 0;
            for (int i = 0; i < texts.Count; i++)
            {
                // When numbering is on, the first cell takes the fixed width of 40. The other
                // cells map to _columns, shifted by that offset.
                float width = (i < offset ? 40 : _columns[i - offset].Width) * scale;
                RectangleF rect = new RectangleF(x, y, width, height);
                g.DrawRectangle(Pens.Black, rect.X, rect.Y, rect.Width, rect.Height);
                g.DrawString(texts[i], font, Brushes.Black, rect, new StringFormat { LineAlignment = StringAlignment.Center, Trimming = StringTrimming.EllipsisCharacter });
                x += width;
            }
        }
    }
}
