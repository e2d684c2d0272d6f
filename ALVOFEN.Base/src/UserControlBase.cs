/*
 * Base user control that gives derived controls skin and language hooks, a loading overlay and
 * message helpers. OnLoad calls SetLanguageID and then the virtual SetSkinControl, both of which
 * do nothing here, so derived controls supply their behaviour by overriding. RefreshLoading hands
 * the show/hide request to GLoadingLayerHelperEx through InvokeMethod, with a lock shared by all
 * overlay calls of one instance. The message helpers pass this control as the owner to GMsgBox or
 * GControlHelper.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using ALVOFEN.Base.Interface;
using System.Threading;
using System.Drawing;
using ALVOFEN.Base.Comm;

namespace ALVOFEN.Base
{
    public class UserControlBase : UserControl, Interface.ILanguage, ISkin
    {
        /// <summary>
        /// 是否开启缓存界面
        /// </summary>
        private bool _isDoubleBuffer = false;
        /// <summary>
        /// Setting the flag stores it and invalidates the control so it is repainted.
        /// </summary>
        [Category("界面"), Description("缓存界面")]
        public bool IsDoubleBuffer
        {
            get { return _isDoubleBuffer; }
            set
            {
                _isDoubleBuffer = value;
                this.Invalidate();
            }
        }

        public UserControlBase()
        {
            InitializeComponent();

            if (this.IsDoubleBuffer)
            {
                this.SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
                this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
                this.SetStyle(ControlStyles.UserPaint, true);
                this.SetStyle(ControlStyles.ResizeRedraw, true);
                this.SetStyle(ControlStyles.SupportsTransparentBackColor, false);
                this.SetStyle(ControlStyles.DoubleBuffer, true);
                this.UpdateStyles();
            }
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // UserControlBase
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "UserControlBase";
            this.ResumeLayout(false);

        }

        /// <summary>
        /// One lock object per control instance, held around every overlay show/hide of that
        /// control so those calls do not interleave.
        /// </summary>
        protected object _lockRefreshobject = new object();

        #region 公有函数
        #region 加载
        /// <summary>
        /// The language IDs are assigned before the skin is applied, and both happen only after the
        /// base load logic has run.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            SetLanguageID();
            SetSkinControl();
        }
        #endregion

        #region change skin

        protected string _SkinID;
        public string SkinID
        {
            get { return _SkinID; }
            set
            {
                _SkinID = value;
            }
        }

        /// <summary>
        /// 根据皮肤文件更新皮肤
        /// </summary>
        public virtual void SetSkinControl()
        {
        }

        #endregion

        #region Language

        private string _languageID;
        public string LanguageID
        {
            get { return _languageID; }
            set
            {
                _languageID = value;
            }
        }

        /// <summary>
        /// 根据语言文件显示文本
        /// </summary>
        public virtual void SetLanguageControl()
        {
        }

        /// <summary>
        /// 对所有控件赋值ID
        /// </summary>
        public void SetLanguageID()
        {
        }

        #endregion

        /// <summary>
        /// 异步显示或隐藏遮挡画面
        /// </summary>
        /// <param name="isShow">是否显示</param>
        /// <param name="father">父容器(遮挡画面覆盖控件)</param>
        /// <param name="rect">画面边界</param>
        protected virtual void RefreshLoading(bool isShow, Control father, Rectangle rect)
        {

            // The overlay call goes through InvokeMethod, so callers on other threads can request
            // it; only isShow and father reach the layer helper.
            this.InvokeMethod(delegate
            {
                lock (_lockRefreshobject)
                {
                    GLoadingLayerHelperEx.RefreshLayer(isShow, father);
                }
            });
        }

        /// <summary>
        /// 异步显示或隐藏遮挡画面
        /// </summary>
        /// <param name="isShow">是否显示</param>
        /// <param name="father">父容器(遮挡画面覆盖控件)</param>
        protected virtual void RefreshLoading(bool isShow, Control father)
        {
            // The rectangle covers father's full size from (0,0), so father must be non-null here
            // because its Width and Height are read.
            RefreshLoading(isShow, father, new System.Drawing.Rectangle(0, 0, father.Width, father.Height));
        }

        #region 辅助函数
        public void InvokeMethod(ThreadStart invokeMethod)
        {
            GControlHelper.InvokeMethod(this, invokeMethod);
        }

        public void ShowErr(string strErr)
        {
            GMsgBox.ShowErr(this, strErr);
        }

        public void ShowMessage(string strMsg)
        {
            // Unlike ShowErr, a plain message appears as a tooltip on this control rather than as
            // a dialog.
            GControlHelper.ShowToolTip(this, strMsg);
        }

        public bool ShowYesNo(string strMsg)
        {
            return GMsgBox.ShowYesNo(this, strMsg);
        }

        public DialogResult ShowYesNoCancel(string strMsg)
        {
            return GMsgBox.ShowYesNoCancel(this, strMsg);
        }
        #endregion
        #endregion

    }
}
