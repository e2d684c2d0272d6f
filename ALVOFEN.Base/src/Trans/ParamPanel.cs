/*
 * Defines a base settings control for upload components. Its Init runs when the control loads, and
 * subclasses override Save. TransInfoGroup ties a plugin's ID and name to its settings panel and
 * the transfer jobs it maintains.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using ALVOFEN.Base.Comm;

namespace ALVOFEN.Base.Trans
{
    /// <summary>
    /// 上传数据组件参数设置基类，自定义参数设置窗体继承该窗体，实现Init初始化、Save保存方法。
    /// </summary>
    public class ParamPanel : UserControlBase
    {
        private PictureBox picImage;

        #region 自定义属性
        public string DisplayTest { get; set; }
        #endregion

        #region 自动义事件

        public virtual bool Init()
        {
            return true;
        }

        public virtual bool Save()
        {
            return true;
        }
        #endregion

        private void InitializeComponent()
        {
            this.picImage = new PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.picImage)).BeginInit();
            this.SuspendLayout();
            // 
            // picImage
            // 
            this.picImage.BackgroundImage = global::ALVOFEN.Base.Properties.Resources.default_item;
            this.picImage.BackgroundImageLayout = ImageLayout.Stretch;
            this.picImage.Location = new Point(13, 14);
            this.picImage.Margin = new Padding(0);
            this.picImage.Name = "picImage";
            this.picImage.Size = new Size(78, 72);
            this.picImage.TabIndex = 0;
            this.picImage.TabStop = false;
            // 
            // ParamPanel
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.BackColor = Color.WhiteSmoke;
            this.Controls.Add(this.picImage);
            this.Margin = new Padding(0);
            this.Name = "ParamPanel";
            this.Size = new Size(700, 200);
            ((System.ComponentModel.ISupportInitialize)(this.picImage)).EndInit();
            this.ResumeLayout(false);
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            this.BackColor = Color.FromArgb(245, 245, 245);
            // Init runs after base load handling and after the background color is set, so
            // overrides see a loaded control.
            Init();
        }
    }

    public class TransInfoGroup : ICloneable
    {
        #region 自定义属性

        /// <summary>
        /// 该参数窗体所维护的接口
        /// </summary>
        public System.Collections.Generic.List<ITrans> TransList { get; set; }
        public String PluginID { get; set; }
        public String PluginName { get; set; }
        public ParamPanel ParamPanel { get; set; }
        #endregion

        #region ICloneable  Members

        public Object Clone()
        {
            // This is a shallow copy: the clone shares the same TransList and ParamPanel instances
            // with the original. Editing the list through one is visible through the other.
            return this.MemberwiseClone();
        }
        #endregion
    }
}
