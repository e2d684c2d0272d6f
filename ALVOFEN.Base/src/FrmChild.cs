/*
 * A base dialog form with a drawn title bar, built on FrmBase, that picks up global app settings
 * once GAppInfo reports it is initialized. The constructor applies the app icon and the top-most
 * flag. OnLoad applies the shadow setting, the language and skin hooks, the title text and, for
 * some start positions, centering. OnPaint draws the title image and text over the base frame.
 * Helpers that touch the UI run their work through InvokeMethod, and the two loading-layer
 * refreshes share _lockRefreshobject so that only one runs at a time.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Threading;
using ALVOFEN.Base.Comm;
using ALVOFEN.Base.Interface;
using ALVOFEN.Utility;
using ALVOFEN.WinControl;
using ALVOFEN.WinControl.BaseForm;
using ALVOFEN.Base.Properties;

namespace ALVOFEN.Base
{
    /// <summary>
    /// 带标头窗体皮肤
    /// </summary>
    public class FrmChild : FrmBase, ILanguage, ISkin
    {
        #region 属性相关
        /// <summary>
        /// 是否完成
        /// </summary>
        protected bool _IsFinish = false;
        /// <summary>
        /// 是否完成
        /// </summary>
        [Category("自定义"), Description("是否完成")]
        public bool IsFinish
        {
            get
            {
                return this._IsFinish;
            }
            set
            {
                _IsFinish = value;
            }
        }

        #endregion 属性相关

        #region 属性

        public string LanguageID { get; set; }

        /// <summary>
        /// 皮肤编号
        /// </summary>
        protected string _SkinID;
        /// <summary>
        /// 皮肤编号
        /// </summary>
        public string SkinID
        {
            get { return _SkinID; }
            set { _SkinID = value; }
        }

        #region 标题栏
        /// <summary>
        /// 标题
        /// </summary>
        protected string _TilteDisplayName = string.Empty;
        /// <summary>
        /// 标题
        /// </summary>
        [Category("自定义"), Description("标题")]
        protected string TilteDisplayName
        {
            get { return _TilteDisplayName; }
            // The setter calls Invalidate so OnPaint redraws the title with the new name at once.
            set { _TilteDisplayName = value; this.Invalidate(); }
        }

        /// <summary>
        /// 标题图标
        /// </summary>
        protected bool _IsTilteDisplayImage = true;
        /// <summary>
        /// 标题图标
        /// </summary>
        [Category("自定义"), Description("是否展示标题图片")]
        protected bool IsTilteDisplayImage
        {
            get { return _IsTilteDisplayImage; }
            // Invalidates so the next OnPaint adds or drops the title image and shifts the title
            // text to match.
            set { _IsTilteDisplayImage = value; this.Invalidate(); }
        }

        /// <summary>
        /// 是否显示
        /// </summary>
        protected bool _IsShowTitle = true;
        /// <summary>
        /// 是否显示
        /// </summary>
        [Category("自定义"), Description("标题显示")]
        public bool IsShowTitle
        {
            get { return _IsShowTitle; }
            // The setter does not invalidate, so the change shows only when the form is next
            // repainted.
            set { _IsShowTitle = value; }
        }

        /// <summary>
        /// 标题颜色
        /// </summary>
        protected Color _TitleColor = Color.White;
        /// <summary>
        /// 标题颜色
        /// </summary>
        [Category("自定义"), Description("标题颜色")]
        public Color TitleColor
        {
            get { return _TitleColor; }
            set { _TitleColor = value; }
        }
        #endregion 标题栏

        /// <summary>
        /// KeyDown ESC按键退出
        /// </summary>
        protected bool _IsKeyDownClose = true;
        /// <summary>
        /// KeyDown ESC按键退出
        /// </summary>
        [Category("自定义"), Description("KeyDown ESC按键退出")]
        public bool IsKeyDownClose
        {
            get { return _IsKeyDownClose; }
            set { _IsKeyDownClose = value; }
        }

        /// <summary>
        /// 返回对象
        /// </summary>
        [Category("自定义"), Description("返回对象")]
        public virtual object RetOject { get; set; }

        /// <summary>
        /// 用于遮罩层处理
        /// </summary>
        protected string _LayerGunID = string.Empty;
        /// <summary>
        /// 用于遮罩层处理
        /// </summary>
        [Category("自定义"), Description("用于遮罩层处理")]
        public string LayerGunID
        {
            get { return _LayerGunID; }
            set { _LayerGunID = value; }
        }

        /// <summary>
        /// 用于遮罩层处理
        /// </summary>
        protected Control _LayerParent;
        /// <summary>
        /// 用于遮罩层处理
        /// </summary>
        [Category("自定义"), Description("用于遮罩层处理")]
        public Control LayerParent
        {
            get { return _LayerParent; }
            set { _LayerParent = value; }
        }

        /// <summary>
        /// 锁定对象（在刷新遮罩层时使用）
        /// </summary>
        protected object _lockRefreshobject = new object();

        #endregion 属性

        #region 方法
        /// <summary>
        /// 构造函数
        /// </summary>
        public FrmChild()
        {
            InitializeComponent();

            // Global settings are read only once GAppInfo reports initialization; otherwise the
            // values set in InitializeComponent stay in place.
            if (GAppInfo.IsInit)
            {
                if (GAppInfo.Icon != null)
                    this.Icon = GAppInfo.Icon;

                // TopMost is true only when the parameter is exactly "1"; any other value,
                // including null, leaves the form not top-most.
                this.TopMost = GParamHelper.GetCommParmByEnum(EnumCommParam.TopMost) == "1";
            }
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            // If the shadow parameter is "1", Shadow keeps whatever value it already had; it is
            // never switched on here.
            if (GAppInfo.IsInit)
            {
                //开始窗体是否启动阴影
                if (GParamHelper.GetCommParmByEnum(EnumCommParam.StartWindowShadow) != "1")
                {
                    if (Shadow)
                    {
                        Shadow = false;
                    }
                }

                // The language and skin hooks are virtual, so derived forms apply their own
                // settings, and they run only when the matching directory is set.
                if (GAppInfo.LanguageDir != null)
                    SetLanguageControl();

                if (GAppInfo.SkinDir != null)
                    SetSkinControl();

                // InitializeComponent gives Text a non-empty value, so the app name is used only
                // when a derived form has set Text to empty afterwards.
                if (Text == string.Empty)
                    TilteDisplayName = GAppInfo.AppName;
                else
                    TilteDisplayName = Text;

                // Only these two start positions are centered here; CenterParent, the default set
                // in InitializeComponent, is left to the framework. Example: an owner at (100,100)
                // sized 800x600 and a form sized 400x300 give (300,250).
                if (StartPosition == FormStartPosition.WindowsDefaultBounds ||
                    StartPosition == FormStartPosition.Manual)
                {
                    if (Owner != null)
                    {
                        if (Owner != null)
                            this.Location = new Point(Owner.Location.X + (Owner.Width - Width) / 2, Owner.Location.Y + (Owner.Height - Height) / 2);
                        else
                            this.Location = new Point((Screen.PrimaryScreen.WorkingArea.Width - this.Width) / 2,
                                                              (Screen.PrimaryScreen.WorkingArea.Height - this.Height) / 2);
                    }
                    else
                    {
                        // Centers on the primary screen's working area; a 1920x1040 area and a
                        // 400x300 form give (760,370).
                        this.Location = new Point((Screen.PrimaryScreen.WorkingArea.Width - this.Width) / 2,
                                                     (Screen.PrimaryScreen.WorkingArea.Height - this.Height) / 2);
                    }
                }
            }
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            // KeyPreview is set in InitializeComponent, so the form sees the key before the
            // focused child. KeyData also carries modifier keys, so Shift+Esc does not close the
            // form.
            if (IsKeyDownClose && e.KeyData == Keys.Escape)
            {
                this.Close();
            }
        }

        protected override void OnClosed(EventArgs e)
        {
            // The image is disposed on close and the property set to null so nothing paints with
            // the disposed image.
            if (this.BackgroundImage != null)
            {
                this.BackgroundImage.Dispose();
                this.BackgroundImage = null;
            }
            base.OnClosed(e);
        }

        /// <summary>
        /// 重写窗口函数，屏蔽背景擦除消息
        /// </summary>
        /// <param name="m"></param>
        protected override void WndProc(ref System.Windows.Forms.Message m)
        {
            // 0x0014 is the Windows erase-background message; returning without calling the base
            // means the background is not cleared before painting.
            if (m.Msg == 0x0014)
                return;

            base.WndProc(ref m);
        }


        protected override void OnPaint(PaintEventArgs e)
        {
            // The base frame is painted first so the title image and text are drawn on top of it.
            base.OnPaint(e);

            if (IsShowTitle)
            {
                int nImageWide = 0;

                if (IsTilteDisplayImage)
                {
                    if (GAppInfo.TilteDisplayImage != null)
                    {
                        // The text is offset by the image width plus padding: a 16-pixel image
                        // drawn at x 5 gives nImageWide 21, so the text starts at x 26, y 10.
                        nImageWide = 5 + GAppInfo.TilteDisplayImage.Width;
                        e.Graphics.DrawImage(GAppInfo.TilteDisplayImage, new Point(5, 5));
                    }
                }

                if (!string.IsNullOrEmpty(TilteDisplayName))
                    e.Graphics.DrawString(TilteDisplayName, CaptionFont, new SolidBrush(TitleColor), 5 + nImageWide, 10);
            }
        }

        #endregion 方法

        #region IL多语言接口

        /// <summary>
        /// An empty hook for derived forms; OnLoad calls it only when GAppInfo.LanguageDir is set.
        /// </summary>
        public virtual void SetLanguageControl()
        { }

        public void SetLanguageID()
        { }
        #endregion IL多语言接口

        #region ISkin皮肤接口
        public virtual void SetSkinControl()
        {
            // The color is read from the skin singleton on the UI thread, so the method can be
            // called from any thread.
            InvokeMethod(() =>
            {
                this.BackColor = GSkinProvider.Singleton.BackColor;
            });
        }
        #endregion ISkin皮肤接口

        #region 提示信息

        /// <summary>
        /// 刷新消息提示
        /// </summary>
        /// <param name="isShow">是否显示</param>
        /// <param name="father">父类窗口</param>
        /// <param name="rect">显示区域</param>
        public virtual void RefreshLoading(bool isShow, Control father, Rectangle rect)
        {
            // The lock is taken inside the delegate, so it guards the layer call on the UI thread;
            // it is shared with the overload below, so the two never run at once.
            InvokeMethod(() =>
            {
                lock (_lockRefreshobject)
                {
                    LoadingLayerHelper.RefreshLoading(isShow, father, rect);
                }
            });
        }

        /// <summary>
        /// 刷新消息提示
        /// </summary>
        /// <param name="isShow">是否显示</param>
        /// <param name="father">父类窗口</param>  
        public virtual void RefreshLoading(bool isShow, Control father)
        {
            // This overload uses GLoadingLayerHelperEx and takes no display rectangle.
            InvokeMethod(() =>
            {
                lock (_lockRefreshobject)
                {
                    GLoadingLayerHelperEx.RefreshLayer(isShow, father);
                }
            });
        }
        #endregion 提示信息

        #region 方法

        /// <summary>
        /// 在界面线程上同步执行委托
        /// </summary>
        /// <param name="invokeMethod"></param>
        public void InvokeMethod(ThreadStart invokeMethod)
        {
            // Every UI-touching helper in this form routes its work through here.
            GControlHelper.InvokeMethod(this, invokeMethod);
        }
        #region 消息提示
        /// <summary>
        /// 展示错误消息
        /// </summary>
        /// <param name="strErr"></param>
        public void ShowErr(string strErr)
        {
            // The form is passed as the owner of the message box.
            GMsgBox.ShowErr(this, strErr);
        }

        /// <summary>
        /// 消息提示
        /// </summary>
        /// <param name="strMsg"></param>
        public new void ShowMessage(string strMsg)
        {
            // Declared with new, so it runs only when called through a FrmChild-typed reference; a
            // call through a FrmBase reference reaches the base member.
            GControlHelper.ShowToolTip(this, strMsg);
        }

        /// <summary>
        /// 消息提示
        /// </summary>
        /// <param name="strMsg"></param>
        /// <returns></returns>
        public bool ShowYesNo(string strMsg)
        {
            return GMsgBox.ShowYesNo(this, strMsg);
        }

        /// <summary>
        /// 消息提示
        /// </summary>
        /// <param name="strMsg"></param>
        /// <returns></returns>
        public DialogResult ShowYesNoCancel(string strMsg)
        {
            return GMsgBox.ShowYesNoCancel(this, strMsg);
        }
        #endregion 消息提示

        #endregion 方法

        #region 界面代码
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// 消息提示格式
        /// </summary>
        private System.Windows.Forms.ToolTip toolShow;

        /// <summary>
        /// components owns the toolShow tooltip, so disposing the container also disposes the
        /// tooltip.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// 初始化控件
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmChild));
            this.toolShow = new System.Windows.Forms.ToolTip(this.components);
            this.SuspendLayout();
            // 
            // toolShow
            // 
            this.toolShow.IsBalloon = true;
            // 
            // FrmChild
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.DimGray;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.BackPalace = global::ALVOFEN.Base.Properties.Resources.Back;
            this.BackRectangle = new System.Drawing.Rectangle(10, 70, 10, 35);
            this.BackToColor = false;
            this.CanResize = false;
            this.CaptionFont = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.CaptionHeight = 30;
            this.ClientSize = new System.Drawing.Size(400, 300);
            this.CloseBoxSize = new System.Drawing.Size(26, 30);
            this.CloseDownBack = ((System.Drawing.Image)(resources.GetObject("$this.CloseDownBack")));
            this.CloseMouseBack = ((System.Drawing.Image)(resources.GetObject("$this.CloseMouseBack")));
            this.CloseNormlBack = ((System.Drawing.Image)(resources.GetObject("$this.CloseNormlBack")));
            this.ControlBoxOffset = new System.Drawing.Point(0, -1);
            this.EffectCaption = false;
            this.EffectWidth = 15;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaxDownBack = ((System.Drawing.Image)(resources.GetObject("$this.MaxDownBack")));
            this.MaximizeBox = false;
            this.MaxMouseBack = ((System.Drawing.Image)(resources.GetObject("$this.MaxMouseBack")));
            this.MaxNormlBack = ((System.Drawing.Image)(resources.GetObject("$this.MaxNormlBack")));
            this.MaxSize = new System.Drawing.Size(24, 30);
            this.MiniDownBack = ((System.Drawing.Image)(resources.GetObject("$this.MiniDownBack")));
            this.MinimizeBox = false;
            this.MiniMouseBack = ((System.Drawing.Image)(resources.GetObject("$this.MiniMouseBack")));
            this.MiniNormlBack = ((System.Drawing.Image)(resources.GetObject("$this.MiniNormlBack")));
            this.MiniSize = new System.Drawing.Size(24, 30);
            this.Name = "FrmChild";
            this.RestoreDownBack = ((System.Drawing.Image)(resources.GetObject("$this.RestoreDownBack")));
            this.RestoreMouseBack = ((System.Drawing.Image)(resources.GetObject("$this.RestoreMouseBack")));
            this.RestoreNormlBack = ((System.Drawing.Image)(resources.GetObject("$this.RestoreNormlBack")));
            this.RoundStyle = ALVOFEN.WinControl.RoundStyle.None;
            this.ShowBorder = false;
            this.ShowDrawIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.SysBottomSize = new System.Drawing.Size(30, 30);
            this.SysBottomToolTip = "设置";
            this.Text = "点店通";
            this.ResumeLayout(false);
        }
        #endregion 界面代码
    }
}
