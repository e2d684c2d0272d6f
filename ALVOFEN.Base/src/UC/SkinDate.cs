/*
 * A date-entry control that pairs a skinned text box, which the user sees and types into, with a
 * DateTimePickerEx that stores the value and shows the drop-down calendar. Changes to the picker
 * flow to the text through dtValue_ValueChanged. Typed text flows back to the picker when the text
 * box loses focus or when the calendar icon is clicked. Both directions choose GAppInfo.FormatDate
 * or GAppInfo.FormatDateTime from DisplayType. The handlers are wired in the constructor, after
 * InitializeComponent has created both child controls.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using ALVOFEN.Base.Comm;
using ALVOFEN.Base.Properties;
using ALVOFEN.Utility;
using ALVOFEN.WinControl;

namespace ALVOFEN.Base.UC
{
    /// <summary>
    /// The text box shows the formatted value. The zero-width picker holds the real value and
    /// supplies the drop-down calendar.
    /// </summary>
    public class SkinDate : UserControl
    {
        /// <summary>
        /// Picks which GAppInfo format the text uses. DisplayType defaults to Date because Date is
        /// the enum's zero value.
        /// </summary>
        public enum DisplayTimeType
        {
            /// <summary>
            /// 日期
            /// </summary>
            Date,
            /// <summary>
            /// 日期时间
            /// </summary>
            DateTime,
        }
        /// <summary>
        /// Windows message code for a key pressed with Alt held. txtValue_IconClick sends it to the
        /// picker.
        /// </summary>
        private const int WM_SYSKEYDOWN = 0x0104;
        private IContainer components;
        private DateTimePickerEx dtValue;
        private SkinWaterTextEx txtValue;
        /// <summary>
        /// Starts true. Only the IsDisplayBorderImage setter copies it into txtValue, so until the
        /// property is set, the text box keeps its designer settings.
        /// </summary>
        private bool _IsDisplayBorderImage = true;
        /// <summary>
        /// Changing this does not reformat the current text. The new format takes effect at the
        /// next picker value change or focus loss.
        /// </summary>
        [Description("显示文本")]
        [Category("自定义")]
        public SkinDate.DisplayTimeType DisplayType
        {
            get;
            set;
        }
        [Category("自定义"), Description("实际时间")]
        public DateTime Value
        {
            get
            {
                return this.dtValue.Value;
            }
            set
            {
                // The text refreshes through dtValue_ValueChanged, which the picker fires only
                // when the value actually differs.
                this.dtValue.Value = value;
                base.Invalidate();
            }
        }
        [Category("自定义"), Description("日期 开始（00:00:00）")]
        public DateTime ValueToBegin
        {
            get
            {
                // Computed by the picker, not by this control.
                return this.DateTimeControl.ValueToBegin;
            }
        }
        [Category("自定义"), Description("日期 结束（23:59:59）")]
        public DateTime ValueToEnd
        {
            get
            {
                return this.DateTimeControl.ValueToEnd;
            }
        }
        /// <summary>
        /// Resizes only the inner text box. The user control itself keeps the 130-pixel width set
        /// in InitializeComponent.
        /// </summary>
        [Description("控件长度"), Category("自定义")]
        public int DisplayTextWidth
        {
            get
            {
                return this.txtValue.Width;
            }
            set
            {
                this.txtValue.Width = value;
            }
        }
        [Category("Skin"), Description("控制能否更改编辑控件中的文本。")]
        public bool ReadOnly
        {
            get
            {
                return this.txtValue.ReadOnly;
            }
            set
            {
                this.txtValue.SkinTxt.ReadOnly = value;
                // The background stays white whether or not the text is read-only.
                this.txtValue.SkinTxt.BackColor = System.Drawing.Color.White;
                // A read-only field also stops the icon acting as a calendar button.
                this.txtValue.IconIsButton = !this.txtValue.SkinTxt.ReadOnly;
                base.Invalidate();
            }
        }
        [Description("是否显示背景边框。"), Category("Skin")]
        public bool IsDisplayBorderImage
        {
            get
            {
                return this._IsDisplayBorderImage;
            }
            set
            {
                this._IsDisplayBorderImage = value;
                // Assigns to the text box only when its flag differs from the new value.
                if (this.txtValue.IsDisplayBorderImage != this._IsDisplayBorderImage)
                {
                    this.txtValue.IsDisplayBorderImage = this._IsDisplayBorderImage;
                }
                if (this._IsDisplayBorderImage)
                {
                    // The calendar icon appears only with the border image. Without it there is no
                    // icon to click.
                    this.txtValue.Icon = Resources.Calendar;
                }
                else
                {
                    this.txtValue.Icon = null;
                }
                base.Invalidate();
            }
        }
        /// <summary>
        /// Lets derived classes reach the picker. ValueToBegin, ValueToEnd and the ValueChanged
        /// event all go through it.
        /// </summary>
        protected DateTimePickerEx DateTimeControl
        {
            get
            {
                return this.dtValue;
            }
        }
        /// <summary>
        /// Forwards to the picker. The constructor's own handler was attached first, so the text is
        /// already reformatted when outside subscribers run.
        /// </summary>
        public event EventHandler ValueChanged
        {
            add
            {
                this.DateTimeControl.ValueChanged += value;
            }
            remove
            {
                this.DateTimeControl.ValueChanged -= value;
            }
        }
        public SkinDate()
        {
            // Must run first, because the handler wiring below dereferences txtValue and dtValue.
            this.InitializeComponent();
            // User painting with double buffering and a full repaint on resize. UpdateStyles
            // applies these flags to the existing window.
            base.SetStyle(ControlStyles.UserPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.SupportsTransparentBackColor | ControlStyles.AllPaintingInWmPaint | ControlStyles.CacheText, true);
            base.UpdateStyles();
            this.txtValue.SkinTxt.LostFocus += new System.EventHandler(this.SkinTxt_LostFocus);
            this.txtValue.IconClick += new System.EventHandler(this.txtValue_IconClick);
            this.dtValue.ValueChanged += new System.EventHandler(this.dtValue_ValueChanged);
        }
        /// <summary>
        /// Parses typed text back into the picker when the text box loses focus.
        /// </summary>
        protected void SkinTxt_LostFocus(object sender, EventArgs e)
        {
            // The format stays empty only if DisplayType holds a value outside the enum.
            // DateTime.ToString with an empty format then uses the general "G" pattern.
            string format = string.Empty;
            if (this.DisplayType == SkinDate.DisplayTimeType.Date)
            {
                format = GAppInfo.FormatDate;
            }
            else if (this.DisplayType == SkinDate.DisplayTimeType.DateTime)
            {
                format = GAppInfo.FormatDateTime;
            }
            System.DateTime dt = this.txtValue.Text.TryDateTime(this.dtValue.Value);
            // Years before 1900 become 1 Jan 1900, e.g. 0001-01-01 gives 1900-01-01. This also
            // keeps the value above the picker's default minimum of 1753.
            if (dt.Year < 1900)
            {
                dt = new System.DateTime(1900, 1, 1);
            }
            // Dates past MaxDate are clamped to it, because assigning a DateTimePicker a value
            // above MaxDate throws ArgumentOutOfRangeException.
            if (dt > this.dtValue.MaxDate)
            {
                dt = this.dtValue.MaxDate;
            }
            // When the date differs, this raises ValueChanged, which formats the text and notifies
            // outside subscribers before the line below runs.
            this.dtValue.Value = dt;
            // Rewritten even when the value is unchanged, because ValueChanged does not fire then
            // and the text must still match the stored value.
            this.txtValue.Text = this.dtValue.Value.ToString(format);
        }
        /// <summary>
        /// Does nothing for a read-only field, so clicks on the icon are then ignored.
        /// </summary>
        private void txtValue_IconClick(object sender, EventArgs e)
        {
            if (!this.txtValue.SkinTxt.ReadOnly)
            {
                // Commits the typed text first so the calendar opens on that date.
                this.SkinTxt_LostFocus(this, e);
                // Alt+Down sent to the picker opens its drop-down calendar even though the picker
                // has zero width.
                ALVOFEN.WinControl.Win32.SendMessage(dtValue.Handle, WM_SYSKEYDOWN, (int)Keys.Down, 0);
            }
        }
        /// <summary>
        /// Runs on every picker change, whether from the Value setter, the calendar or
        /// SkinTxt_LostFocus. Any typed text is replaced by the formatted stored value.
        /// </summary>
        private void dtValue_ValueChanged(object sender, EventArgs e)
        {
            string format = string.Empty;
            if (this.DisplayType == SkinDate.DisplayTimeType.Date)
            {
                format = GAppInfo.FormatDate;
            }
            else if (this.DisplayType == SkinDate.DisplayTimeType.DateTime)
            {
                format = GAppInfo.FormatDateTime;
            }
            this.txtValue.Text = this.dtValue.Value.ToString(format);
        }

        protected override void Dispose(bool disposing)
        {
            // The picker was created with the components container, so disposing the container
            // disposes the picker. Base disposal handles the child controls.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The picker sits at (10, 10) with zero width, hidden behind the text box. The text box
        /// fills the 130×40 control, and its right padding of 30 leaves room for the 25×25 icon.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(SkinDate));
            this.dtValue = new DateTimePickerEx(this.components);
            this.txtValue = new SkinWaterTextEx();
            this.SuspendLayout();
            // 
            // dtValue
            // 
            this.dtValue.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.dtValue.Format = DateTimePickerFormat.Custom;
            this.dtValue.Location = new System.Drawing.Point(10, 10);
            this.dtValue.Name = "dtValue";
            this.dtValue.Size = new System.Drawing.Size(0, 21);
            this.dtValue.TabIndex = 4;
            // 
            // txtValue
            // 
            this.txtValue.AllowCharacter = true;
            this.txtValue.AllowChina = true;
            this.txtValue.AllowNumber = true;
            this.txtValue.AllowSpecial = true;
            this.txtValue.AllowSpecialString = "";
            this.txtValue.BackColor = System.Drawing.Color.Transparent;
            this.txtValue.Font = new System.Drawing.Font("宋体", 9F);
            this.txtValue.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
            this.txtValue.Icon = (System.Drawing.Image)resources.GetObject("txtValue.Icon");
            this.txtValue.IconIsButton = true;
            this.txtValue.IconSize = new System.Drawing.Size(25, 25);
            this.txtValue.IsPasswordChat = '\0';
            this.txtValue.IsSystemPasswordChar = false;
            this.txtValue.Lines = new string[0];
            this.txtValue.Location = new System.Drawing.Point(0, 0);
            this.txtValue.Margin = new Padding(0);
            this.txtValue.MaxLen = 1000;
            this.txtValue.MaxLength = 32767;
            this.txtValue.MouseBack = null;
            this.txtValue.Multiline = false;
            this.txtValue.Name = "txtValue";
            this.txtValue.NormlBack = null;
            this.txtValue.Padding = new Padding(10, 12, 30, 5);
            this.txtValue.ReadOnly = false;
            this.txtValue.ReadOnlyColor = System.Drawing.SystemColors.Control;
            this.txtValue.ScrollBars = ScrollBars.None;
            this.txtValue.Size = new System.Drawing.Size(130, 40);
            this.txtValue.TabIndex = 5;
            this.txtValue.TextAlign = HorizontalAlignment.Left;
            this.txtValue.ValueType = TextBoxEx.TextType.Text;
            this.txtValue.WaterColor = System.Drawing.Color.FromArgb(127, 127, 127);
            this.txtValue.WaterText = "";
            this.txtValue.WordWrap = true;
            // 
            // SkinDate
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.txtValue);
            this.Controls.Add(this.dtValue);
            this.Name = "SkinDate";
            this.Size = new System.Drawing.Size(130, 40);
            this.ResumeLayout(false);
        }
    }
}
