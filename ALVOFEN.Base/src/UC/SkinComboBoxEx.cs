/*
 * A combo box preset with a size, font, padding and plain background image. It adds a
 * DropDownStyle that turns on list autocomplete and a SetEntity helper that binds a data source
 * from any thread. DropDownStyle reads and writes the inner ComboBox directly.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ALVOFEN.Base.Properties;
using ALVOFEN.WinControl;

namespace ALVOFEN.Base.UC
{
    /// <summary>
    /// 自定义ComboBox控件
    /// </summary>
    public class SkinComboBoxEx : SkinComboBox
    {
        /// <summary>
        ///     鼠标覆盖背景图像。
        /// </summary>
        [DesignOnly(false)]
        public Bitmap MouseBack { get; set; }

        /// <summary>
        ///     正常背景图像。
        /// </summary>
        [DesignOnly(false)]
        public Bitmap NormlBack { get; set; }

        /// <summary>
        ///     重写ComboBox的DropDownStyle，设置自动显示
        /// </summary>
        [RefreshProperties(RefreshProperties.Repaint)]
        public new System.Windows.Forms.ComboBoxStyle DropDownStyle
        {
            get
            {
                return ComboBox.DropDownStyle;
            }
            set
            {
                // Only the editable DropDown style gets suggest-append autocomplete from the list
                // items; choosing another style leaves the autocomplete settings as they were.
                ComboBox.DropDownStyle = value;
                if (ComboBox.DropDownStyle == ComboBoxStyle.DropDown)
                {
                    ComboBox.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
                    ComboBox.AutoCompleteSource = AutoCompleteSource.ListItems;
                }
            }
        }

        /// <summary>
        /// 自定义ComboBox构造函数
        /// </summary>
        public SkinComboBoxEx()
        {
            this.Size = new Size(270, 40);
            Font = new Font("宋体", 10);
            ForeColor = Color.FromArgb(51, 51, 51);
            Margin = new Padding(0);
            Padding = new Padding(8, 8, 8, 10);
            // Both base background images get the same normal image, so hovering does not change
            // the look.
            base.MouseBack = base.NormlBack = Resources.text_normal;
        }

        protected delegate void SetEntityHander(object list, string displayMember, string valueMember, bool defaultSeleted);

        public void SetEntity(object list, string displayMember, string valueMember, bool defaultSeleted)
        {
            if (base.InvokeRequired)
            {
                // Off the UI thread the call re-enters itself through Invoke with the same
                // arguments, so the binding below always runs on the UI thread.
                this.Invoke(new SetEntityHander(SetEntity), new object[] { list, displayMember, valueMember, defaultSeleted });
            }
            else
            {
                // The member names are set before DataSource so the list is bound with them
                // already in place.
                DisplayMember = displayMember;
                ValueMember = valueMember;
                DataSource = list;
                if (defaultSeleted)
                {
                    // An empty source leaves no selection instead of setting index 0.
                    if (Items.Count > 0)
                    {
                        SelectedIndex = 0;
                    }
                }
            }
        }
    }
}
