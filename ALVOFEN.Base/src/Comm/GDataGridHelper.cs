/*
 * Builds DataGridView columns and cell styles and handles check-box column clicks for the app's
 * grids. GetColumn turns a ColumnType into a ready-made column, and GetStyle turns a CellType into
 * an alignment plus a GAppInfo format string. SetDataGridStyle applies one fixed look to a
 * DataGridViewEx. The event helpers take a grid and cell event arguments. HeaderCell swaps a
 * check-box column's header for a DataGridViewCheckboxHeaderCell whose click sets every row.
 * CellClick toggles one cell and keeps that header in step, CellValue tints checked rows, and
 * ResetStatus unticks such headers. No state is kept here; it all lives in the grid and its header
 * cells.
 */
using System;
using System.Windows.Forms;
using ALVOFEN.WinControl.DataGrid;
using ALVOFEN.Utility;
using System.Drawing;
using ALVOFEN.WinControl;

namespace ALVOFEN.Base.Comm
{
    /// <summary>
    /// 表格公共处理类
    /// </summary>
    public class GDataGridHelper
    {
        #region 列类型
        /// <summary>
        /// 创建列实例
        /// </summary>
        /// <returns></returns>
        public static DataGridViewColumn GetColumn(Comm.ColumnType type, string name)
        {
            DataGridViewColumn col = null;
            // Only IsSelect produces a column. Index and every other type leave col null, and the
            // method returns null, so callers must check the result.
            switch (type)
            {
                case Comm.ColumnType.IsSelect:
                    // The explicit true/false values are what CellClick, CellValue and HeaderCell
                    // compare against with Equals. A bound value of a different type, for example
                    // 1 instead of true, never counts as checked.
                    col = new DataGridViewCheckBoxColumn()
                    {
                        HeaderText = "选择",
                        Width = 30,
                        AutoSizeMode = DataGridViewAutoSizeColumnMode.None,
                        FalseValue = false,
                        TrueValue = true
                    };
                    break;
                case ColumnType.Index:
                    break;
                default:
                    break;
            }

            if (col != null)
            {
                // An empty name falls back to the enum name. For example,
                // GetColumn(ColumnType.IsSelect) gives Name and DataPropertyName "IsSelect", so a
                // bound data source needs a field of that name.
                if (name.TryStr() == string.Empty)
                {
                    col.Name = type.ToString();
                    col.DataPropertyName = col.Name;
                }
                else
                {
                    col.Name = name.TryStr();
                    col.DataPropertyName = name.TryStr();
                }

                // A read-only check box is not toggled by normal cell editing. The tick is flipped
                // in CellClick instead.
                col.ReadOnly = true;
                col.Resizable = DataGridViewTriState.True;
            }

            return col;
        }
        public static DataGridViewColumn GetColumn(Comm.ColumnType type)
        {
            return GetColumn(type, string.Empty);
        }


        #endregion

        #region 单元格类型
        /// <summary>
        /// 创建单元格样式
        /// </summary>
        /// <param name="celltype"></param>
        /// <returns></returns>
        public static DataGridViewCellStyle GetStyle(Comm.CellType celltype)
        {
            return GetStyle(celltype, false);
        }
        /// <summary>
        /// 创建单元格样式
        /// </summary>
        /// <param name="celltype"></param>
        /// <param name="isEidt"></param>
        /// <returns></returns>
        public static DataGridViewCellStyle GetStyle(Comm.CellType celltype, bool isEidt)
        {
            DataGridViewCellStyle style = new DataGridViewCellStyle();
            // Numeric types are right-aligned and date types centred. Text, and any type without
            // its own case, is left-aligned with no format. The GAppInfo format strings take
            // effect only when the cell value is a type that the format applies to.
            switch (celltype)
            {
                case CellType.Amt:
                    style.Alignment = DataGridViewContentAlignment.MiddleRight;
                    style.Format = GAppInfo.FormatAmt;
                    break;
                case CellType.Price:
                    style.Alignment = DataGridViewContentAlignment.MiddleRight;
                    style.Format = GAppInfo.FormatPrice;
                    break;
                case CellType.Qty:
                    style.Alignment = DataGridViewContentAlignment.MiddleRight;
                    style.Format = GAppInfo.FormatQty;
                    break;
                case CellType.DateTime:
                    style.Alignment = DataGridViewContentAlignment.MiddleCenter;
                    style.Format = GAppInfo.FormatDateTime;
                    break;
                case CellType.Date:
                    style.Alignment = DataGridViewContentAlignment.MiddleCenter;
                    style.Format = GAppInfo.FormatDate;
                    break;
                case CellType.Text:
                    style.Alignment = DataGridViewContentAlignment.MiddleLeft;
                    break;
                case CellType.TextCenter:
                    style.Alignment = DataGridViewContentAlignment.MiddleCenter;
                    break;
                case CellType.Int:
                    style.Alignment = DataGridViewContentAlignment.MiddleRight;
                    break;
                default:
                    style.Alignment = DataGridViewContentAlignment.MiddleLeft;
                    break;
            }

            // Editable cells get a light pinkish background so they stand out from read-only ones.
            if (isEidt)
                style.BackColor = Color.FromArgb(240, 230, 230);

            return style;
        }
        #endregion

        #region 事件处理
        /// <summary>
        /// 单元格单击时候的处理
        /// </summary>
        /// <param name="dgList"></param>
        /// <param name="e"></param>
        public static void CellClick(DataGridView dgList, DataGridViewCellEventArgs e)
        {
            // A negative index means the click landed on a column header or row header. These
            // clicks are ignored, and header ticks are handled by the event wired in HeaderCell.
            if (e.ColumnIndex < 0 || e.RowIndex < 0)
                return;

            DataGridViewColumn colState = dgList.Columns[e.ColumnIndex];
            DataGridViewCell cell = dgList[e.ColumnIndex, e.RowIndex];
            if (colState is DataGridViewCheckBoxColumn)
            {
                DataGridViewCheckBoxColumn checkBoxColumn = colState as DataGridViewCheckBoxColumn;
                // A null cell is treated as unticked before the toggle, so the Equals call below
                // never runs on null.
                if (cell.Value == null)
                    cell.Value = checkBoxColumn.FalseValue;

                // A cell equal to TrueValue becomes FalseValue. Any other value, including one
                // that is neither true nor false, becomes TrueValue.
                if (cell.Value.Equals(checkBoxColumn.TrueValue))
                    cell.Value = checkBoxColumn.FalseValue;
                else
                    cell.Value = checkBoxColumn.TrueValue;

                // The header is ticked only when every row holds TrueValue and there is at least
                // one row. For example, 3 ticked out of 3 ticks it, while 2 of 3, or an empty grid
                // (0 == 0 but not > 0), unticks it.
                int count = 0;
                foreach (DataGridViewRow row in dgList.Rows)
                {
                    if (row.Cells[e.ColumnIndex].Value != null)
                    {
                        if (row.Cells[e.ColumnIndex].Value.Equals(checkBoxColumn.TrueValue))
                            count++;
                    }
                }
                if (count == dgList.RowCount && count > 0)
                {
                    // Only a header that HeaderCell has replaced is updated. A plain header cell
                    // is left alone.
                    if (checkBoxColumn.HeaderCell is DataGridViewCheckboxHeaderCell)
                        (checkBoxColumn.HeaderCell as DataGridViewCheckboxHeaderCell).Checked = true;
                }
                else
                {
                    if (checkBoxColumn.HeaderCell is DataGridViewCheckboxHeaderCell)
                        (checkBoxColumn.HeaderCell as DataGridViewCheckboxHeaderCell).Checked = false;
                }
            }
        }
        /// <summary>
        /// 表头上双击时的处理
        /// </summary>
        /// <param name="dgList"></param>
        /// <param name="dc"></param>
        public static void HeaderCell(DataGridView dgList, DataGridViewCheckBoxColumn dc)
        {
            // A null column does nothing. Otherwise the column gets a new
            // DataGridViewCheckboxHeaderCell with its text cleared. Clicking it writes TrueValue
            // or FalseValue into that column in every row, according to the header's new
            // CheckedState. Calling this again on the same column replaces the header and its
            // handler.
            DataGridViewCheckboxHeaderCell myHeader;
            DataGridViewCheckboxHeaderEvenHander myEvent = null;
            if (dc != null)
            {
                myHeader = new DataGridViewCheckboxHeaderCell();
                dc.HeaderCell = myHeader;
                dc.HeaderCell.Value = string.Empty;

                if (myEvent == null)
                    myEvent = delegate(object sender1, DataGridViewCheckboxHeaderEvenArgs e1)
                    {
                        // Cells are looked up by dc.Name, so the column must already belong to
                        // dgList when the header is clicked.
                        foreach (DataGridViewRow r in dgList.Rows)
                        {
                            if (e1.CheckedState)
                                r.Cells[dc.Name].Value = dc.TrueValue;
                            else
                                r.Cells[dc.Name].Value = dc.FalseValue;
                        }
                    };

                myHeader.OnCheckBoxClicked += myEvent;
            }
        }

        #region 全部行的处理
        /// <summary>
        /// 选择行时的处理
        /// </summary>
        /// <param name="dgList"></param>
        /// <param name="e"></param>
        public static void CellValue(DataGridView dgList, DataGridViewCellEventArgs e)
        {
            // Recolours the row of a changed check-box cell. Clicks outside data cells, and cells
            // in other column types, are ignored.
            if (e.ColumnIndex < 0)
                return;
            if (e.RowIndex < 0)
                return;

            DataGridViewColumn colState = dgList.Columns[e.ColumnIndex];
            DataGridViewCell cell = dgList[e.ColumnIndex, e.RowIndex];
            if (colState is DataGridViewCheckBoxColumn)
            {
                DataGridViewCheckBoxColumn checkBoxColumn = colState as DataGridViewCheckBoxColumn;
                // Null and FalseValue reset the row to Color.Empty, so it inherits the grid's row
                // style. Any other value, not only TrueValue, tints the row pale green.
                if (cell.Value == null)
                {
                    dgList.Rows[e.RowIndex].DefaultCellStyle.BackColor = Color.Empty;
                    return;
                }

                if (cell.Value.Equals(checkBoxColumn.FalseValue))
                {
                    dgList.Rows[e.RowIndex].DefaultCellStyle.BackColor = Color.Empty;
                    return;
                }


                dgList.Rows[e.RowIndex].DefaultCellStyle.BackColor = Color.FromArgb(200, 246, 240);
            }
        }

        /// <summary>
        /// 重置状态
        /// </summary>
        /// <param name="dgList"></param>
        public static void ResetStatus(DataGridView dgList)
        {
            // Only the tick on the custom headers is cleared. The row cell values and the row
            // colours stay as they are.
            foreach (DataGridViewColumn colState in dgList.Columns)
            {
                if (colState.HeaderCell is DataGridViewCheckboxHeaderCell)
                {
                    DataGridViewCheckboxHeaderCell myHeader = colState.HeaderCell as DataGridViewCheckboxHeaderCell;
                    myHeader.Checked = false;
                }
            }
        }
        #endregion

        #endregion

        #region 设置表格风格
        /// <summary>
        /// 设置表格风格
        /// </summary>
        /// <param name="dgList"></param>
        /// <param name="style"></param>
        public static void SetDataGridStyle(DataGridViewEx dgList, DataGridViewStyle style)
        {
            // A null grid is ignored. Only the Standard style is handled, so any other value
            // leaves the grid unchanged.
            if (dgList == null)
                return;

            if (style == DataGridViewStyle.Standard)
            {
                SetDataGridStyleForStandard(dgList);
            }
        }


        /// <summary>
        /// 设置标准样式
        /// </summary>
        /// <param name="dgList"></param>
        private static void SetDataGridStyleForStandard(DataGridViewEx dgList)
        {
            // Column headers are centred 9-point text on light grey, with a pale blue selection
            // colour.
            DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle()
            {
                Alignment = DataGridViewContentAlignment.MiddleCenter,
                BackColor = Color.FromArgb(242, 242, 242),
                Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134))),
                ForeColor = System.Drawing.SystemColors.WindowText,
                SelectionBackColor = Color.FromArgb(228, 246, 255),
                SelectionForeColor = System.Drawing.SystemColors.HighlightText,
                WrapMode = System.Windows.Forms.DataGridViewTriState.True
            };
            dgList.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            // The header height is fixed at 30. DisableResizing stops the grid from changing it to
            // fit the text.
            dgList.ColumnHeadersHeight = 30;
            dgList.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            dgList.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dgList.HeadLineColor = Color.FromArgb(231, 231, 231);
            dgList.HeadBackColor = Color.FromArgb(242, 242, 242);

            DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle()
            {
                Alignment = DataGridViewContentAlignment.MiddleLeft,
                BackColor = Color.White,
                Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134))),
                ForeColor = Color.Gray,
                SelectionBackColor = Color.FromArgb(228, 246, 255),
                SelectionForeColor = System.Drawing.SystemColors.ControlText,
                WrapMode = System.Windows.Forms.DataGridViewTriState.True
            };
            // Row headers keep a fixed width and have no border.
            dgList.RowHeadersDefaultCellStyle = dataGridViewCellStyle2;
            dgList.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            dgList.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;

            DataGridViewCellStyle dataGridViewCellStyle3 = new DataGridViewCellStyle()
            {
                Alignment = DataGridViewContentAlignment.MiddleLeft,
                BackColor = Color.White,
                Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134))),
                ForeColor = Color.Gray,
                SelectionBackColor = Color.FromArgb(228, 246, 255),
                SelectionForeColor = System.Drawing.SystemColors.ControlText,
                WrapMode = DataGridViewTriState.True
            };
            // Cells show grey text on white, with only horizontal lines between rows.
            dgList.DefaultCellStyle = dataGridViewCellStyle3;
            dgList.CellBorderStyle = DataGridViewCellBorderStyle.SingleHorizontal;

            DataGridViewCellStyle dataGridViewCellStyle4 = new DataGridViewCellStyle()
            {
                Alignment = DataGridViewContentAlignment.NotSet,
                BackColor = Color.White,
                Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134))),
                ForeColor = Color.Gray,
                SelectionBackColor = Color.FromArgb(228, 246, 255),
                SelectionForeColor = System.Drawing.SystemColors.ControlText,
                WrapMode = DataGridViewTriState.True
            };
            dgList.RowsDefaultCellStyle = dataGridViewCellStyle4;
            // RowTemplate.Height applies to rows created after this call. Rows already in the grid
            // keep their current height.
            dgList.RowTemplate.Height = 50;
            // With header visual styles turned off, the grid draws headers from the custom
            // ColumnHeadersDefaultCellStyle above rather than the system theme.
            dgList.EnableHeadersVisualStyles = false;
            dgList.GridColor = Color.FromArgb(231, 231, 231);
            dgList.ListMult = null;
            dgList.Margin = new System.Windows.Forms.Padding(0);
            dgList.MultiSelect = false;
            // This overwrites whatever name the grid had before with "dgList".
            dgList.Name = "dgList";
            dgList.PageIndex = 0;
            dgList.PageSize = 0;
            dgList.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dgList.StandardTab = true;
            dgList.GridColor = Color.FromArgb(231, 231, 231);
            dgList.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            // Columns stretch to share the grid's width, and rows cannot be added, deleted or
            // resized by the user. Only one full row can be selected at a time.
            dgList.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            dgList.AllowUserToAddRows = false;
            dgList.AllowUserToDeleteRows = false;
            dgList.AllowUserToResizeRows = false;
            dgList.BackgroundColor = Color.White;
            dgList.BorderStyle = System.Windows.Forms.BorderStyle.None;
        }
        #endregion
    }
}
