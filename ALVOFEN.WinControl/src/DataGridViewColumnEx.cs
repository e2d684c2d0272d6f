using System.Drawing;
using System.Windows.Forms;

namespace ALVOFEN.WinControl
{
    /// <summary>
    /// 图片列: ImageType tells the size of image its cells load (an EnumImageSize value of the caller).
    /// </summary>
    public class DataGridViewImageColumnEx : DataGridViewImageColumn
    {
        public int ImageType { get; set; }

        public DataGridViewImageColumnEx()
        {
            CellTemplate = new DataGridViewImageCellEx();
        }

        public override object Clone()
        {
            DataGridViewImageColumnEx c = (DataGridViewImageColumnEx)base.Clone();
            c.ImageType = ImageType;
            return c;
        }
    }

    /// <summary>
    /// 图片单元格: shows DisplayImage when set, the bound value otherwise.
    /// </summary>
    public class DataGridViewImageCellEx : DataGridViewImageCell
    {
        private Image _displayImage;

        public Image DisplayImage
        {
            get { return _displayImage; }
            set
            {
                _displayImage = value;
                if (DataGridView != null && RowIndex >= 0)
                    DataGridView.InvalidateCell(this);
            }
        }

        protected override object GetFormattedValue(object value, int rowIndex, ref DataGridViewCellStyle cellStyle,
            System.ComponentModel.TypeConverter valueTypeConverter, System.ComponentModel.TypeConverter formattedValueTypeConverter,
            DataGridViewDataErrorContexts context)
        {
            return _displayImage ?? base.GetFormattedValue(value, rowIndex, ref cellStyle, valueTypeConverter, formattedValueTypeConverter, context);
        }
    }

    /// <summary>
    /// 链接列 (left out of prints and exports)
    /// </summary>
    public class DataGridViewLinkColumnEx : DataGridViewLinkColumn
    {
    }

    /// <summary>
    /// 文本列 bound to the field of its name.
    /// </summary>
    public class DataGridViewTextBoxColumnEx : DataGridViewTextBoxColumn
    {
        public DataGridViewTextBoxColumnEx(string name)
        {
            Name = DataPropertyName = name;
        }

        /// <summary>
        /// DataGridViewColumn.Clone creates the copy through this constructor.
        /// </summary>
        public DataGridViewTextBoxColumnEx()
        {
        }
    }
}
