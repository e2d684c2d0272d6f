using System;
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;

namespace ALVOFEN.WinControl.DataGrid
{
    public delegate void DataGridViewCheckboxHeaderEvenHander(object sender, DataGridViewCheckboxHeaderEvenArgs e);

    public class DataGridViewCheckboxHeaderEvenArgs : EventArgs
    {
        public bool CheckedState { get; set; }
    }

    /// <summary>
    /// 复选框列头: a check box in the middle of the header; clicking it flips Checked and raises OnCheckBoxClicked.
    /// </summary>
    public class DataGridViewCheckboxHeaderCell : DataGridViewColumnHeaderCell
    {
        private bool _checked;
        private Rectangle _box;

        public event DataGridViewCheckboxHeaderEvenHander OnCheckBoxClicked;

        public bool Checked
        {
            get { return _checked; }
            set
            {
                _checked = value;
                if (DataGridView != null)
                    DataGridView.InvalidateCell(this);
            }
        }

        protected override void Paint(Graphics graphics, Rectangle clipBounds, Rectangle cellBounds, int rowIndex, DataGridViewElementStates dataGridViewElementState,
            object value, object formattedValue, string errorText, DataGridViewCellStyle cellStyle, DataGridViewAdvancedBorderStyle advancedBorderStyle, DataGridViewPaintParts paintParts)
        {
            base.Paint(graphics, clipBounds, cellBounds, rowIndex, dataGridViewElementState, value, formattedValue, errorText, cellStyle, advancedBorderStyle, paintParts);
            _box = new Rectangle((cellBounds.Width - 13) / 2, (cellBounds.Height - 13) / 2, 13, 13);
            CheckBoxRenderer.DrawCheckBox(graphics, new Point(cellBounds.X + _box.X, cellBounds.Y + _box.Y),
                _checked ? CheckBoxState.CheckedNormal : CheckBoxState.UncheckedNormal);
        }

        protected override void OnMouseClick(DataGridViewCellMouseEventArgs e)
        {
            if (_box.Contains(e.Location))
            {
                Checked = !_checked;
                if (OnCheckBoxClicked != null)
                    OnCheckBoxClicked(this, new DataGridViewCheckboxHeaderEvenArgs { CheckedState = _checked });
            }
            base.OnMouseClick(e);
        }
    }
}
