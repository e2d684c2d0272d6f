/*
 * Registration form: each of the five text boxes re-marks itself valid or invalid on every key
 * release, and the Next button re-checks all fields in a fixed order, stopping at the first
 * failure with a tooltip. Once every check passes, the trimmed values are read on the UI thread
 * and a thread-pool task verifies the code with the user web service, then registers the account.
 * On success it fills RegeditUser and raises FinishEvent on the UI thread. A loading indicator
 * covers the background work and is hidden in a finally block.
 */
using System;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using ALVOFEN.Utility;
using ALVOFEN.WinControl;

namespace ALVOFEN.Main.User
{
    public partial class RegUser : ALVOFEN.Base.UserControlBase
    {
        #region 属性字段

        /// <summary>
        /// Set only after a successful registration, with UserID taken from the service result and
        /// the login name also stored as the mobile number; until then it stays null.
        /// </summary>
        public Common.UserInfo RegeditUser { get; protected set; }

        /// <summary>
        /// A public delegate field rather than an event; Finish invokes it on the UI thread with
        /// this control as sender.
        /// </summary>
        public EventHandler FinishEvent;

        #endregion

        #region 自定义事件

        /// <summary>
        /// Used with Invoke so that Finish and ShwoTips can be called from the worker thread and
        /// still run on the UI thread.
        /// </summary>
        private delegate void FinishHandler();
        private delegate void ShwoTipsHandler(Control child, string tips);
        #endregion

        #region 构造函数

        public RegUser()
        {
            // Must run before InitEvent, because InitEvent attaches handlers to the text boxes
            // created here.
            InitializeComponent();

            InitEvent();

            InitData();
        }
        #endregion

        #region 初始化

        /// <summary>
        /// 初始化数据
        /// </summary>
        private void InitData()
        {
            try
            {
                // The image from the application directory replaces the designer's image only when
                // the file exists; a failed load is logged, not thrown, so construction still
                // completes.
                if (System.IO.File.Exists(Common.AppInfo.AppDir + "\\Resource\\Weixin\\Public.jpg"))
                {
                    this.picWeiXin.Image = ImageUtil.GetImageFromFile(Common.AppInfo.AppDir + "\\Resource\\Weixin\\Public.jpg");
                }
            }
            catch (Exception exp)
            {
                Common.LogMange.WriteException("本地二维码图片获取失败:" + exp.Message);
            }
        }

        /// <summary>
        /// 事件初始化
        /// </summary>
        private void InitEvent()
        {
            // All five boxes share one handler, which picks its rule by comparing sender.
            this.LoginName.KeyUp += new KeyEventHandler(Text_KeyUp);
            this.Pwd.KeyUp += new KeyEventHandler(Text_KeyUp);
            this.Pwd2.KeyUp += new KeyEventHandler(Text_KeyUp);
            this.Email.KeyUp += new KeyEventHandler(Text_KeyUp);
            this.Code.KeyUp += new KeyEventHandler(Text_KeyUp);
        }

        /// <summary>
        /// 键盘弹起事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Text_KeyUp(object sender, KeyEventArgs e)
        {
            ALVOFEN.Base.UC.SkinWaterTextEx txt = sender as ALVOFEN.Base.UC.SkinWaterTextEx;
            int by = 0;
            if (txt != null)
            {
                // Spaces are stripped on each key release. The minimum of 6 is counted in bytes of
                // the system code page, so a character that takes two bytes there counts twice.
                // btnNext_Click compares character Length instead, so the live mark and the click
                // check can differ for such text.
                txt.Text = txt.Text.Replace(" ", string.Empty);
                by = Encoding.Default.GetByteCount(txt.Text);
            }
            // This if is separate from the else-if chain below, but sender is a single box, so at
            // most one branch runs.
            if (sender == this.LoginName)
            {
                if (by < 6)
                {
                    this.LoginName.SetError();
                }
                else
                {
                    this.LoginName.SetSuccess();
                }
            }
            if (sender == this.Pwd)
            {
                if (by < 6)
                {
                    this.Pwd.SetError();
                }
                else
                {
                    // With the confirm box empty, only length decides; otherwise Pwd must also
                    // equal the trimmed Pwd2. Editing Pwd does not re-mark Pwd2.
                    if (this.Pwd2.Text.Trim() != "")
                    {
                        if (this.Pwd.Text.Trim() != this.Pwd2.Text.Trim())
                        {
                            this.Pwd.SetError();
                        }
                        else
                        {
                            this.Pwd.SetSuccess();
                        }
                    }
                    else
                    {
                        this.Pwd.SetSuccess();
                    }
                }
            }
            else if (sender == this.Pwd2)
            {
                if (by < 6)
                {
                    this.Pwd2.SetError();
                }
                else
                {
                    // Mirrors the Pwd rule but always compares, so an empty Pwd never matches a
                    // Pwd2 of 6 or more bytes.
                    if (this.Pwd.Text.Trim() == this.Pwd2.Text.Trim())
                    {
                        this.Pwd2.SetSuccess();
                    }
                    else
                    {
                        Pwd2.SetError();
                    }
                }
            }
            else if (sender == this.Email)
            {
                // Text under 6 bytes fails before the regex check runs.
                if (by < 6)
                {
                    this.Email.SetError();
                }
                else if (RegexUtil.IsEmail(this.Email.Text.Trim()))
                {
                    this.Email.SetSuccess();
                }
                else
                {
                    this.Email.SetError();
                }
            }
            else if (sender == this.Code)
            {
                // Any non-blank text passes here; whether the code is correct is only known after
                // the service call in btnNext_Click.
                if (this.Code.Text.Trim() != string.Empty)
                {
                    this.Code.SetSuccess();
                }
                else
                {
                    this.Code.SetError();
                }
            }
        }

        /// <summary>
        /// 提示信息
        /// </summary>
        /// <param name="child"></param>
        /// <param name="tips"></param>
        private void ShwoTips(Control child, string tips)
        {
            // Called from the thread-pool task in btnNext_Click, so it re-enters itself through
            // Invoke, which blocks the worker until the tooltip is shown.
            if (this.InvokeRequired)
            {
                this.Invoke(new ShwoTipsHandler(ShwoTips), child, tips);
            }
            else
            {
                // Shown for 3000 ms, half the control's height above its top-left corner; for a
                // 40-pixel box the offset is -20.
                this.toolShow.Show(tips + " ", child, new Point(0, -child.Height / 2), 3000);

                // Other controls, such as btnNext for a registration error, only get the tooltip
                // and focus.
                if (child is ALVOFEN.Base.UC.SkinWaterTextEx)
                {
                    ((ALVOFEN.Base.UC.SkinWaterTextEx)child).SetError();
                }
                child.Focus();
            }
        }
        #endregion

        #region 按钮事件
        /// <summary>
        /// 注册用户
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnNext_Click(object sender, EventArgs e)
        {
            // Checks run top to bottom, and each failure returns, so only the first problem is
            // reported.
            if (this.LoginName.Text.Trim() == string.Empty)
            {
                ShwoTips(this.LoginName, "请输入登录名称!");
                return;
            }
            if (this.LoginName.Text.Trim().Length < 6)
            {
                ShwoTips(this.LoginName, "登录名称长度至少为6位!");
                return;
            }
            if (this.Pwd.Text.Trim() == string.Empty)
            {
                ShwoTips(this.Pwd, "请输入密码!");
                return;
            }
            if (this.Pwd.Text.Trim().Length < 6)
            {
                ShwoTips(this.Pwd, "登录密码长度至少为6位!");
                return;
            }
            if (this.Pwd.Text.Trim() != this.Pwd2.Text.Trim())
            {
                ShwoTips(this.Pwd2, "二次确认密码不一致，请重新输入！");
                return;
            }
            if (this.Email.Text.Trim() == string.Empty)
            {
                ShwoTips(this.Email, "请输入邮箱！");
                return;
            }
            if (this.Email.Text.Trim().Length < 6)
            {
                ShwoTips(this.Email, "邮箱长度至少为6位!");
                return;
            }
            if (!RegexUtil.IsEmail(this.Email.Text.Trim()))
            {
                ShwoTips(this.Email, "请输入正确格式的邮箱！");
                return;
            }
            if (this.Code.Text.Trim() == string.Empty)
            {
                ShwoTips(this.Code, "请输入验证码！");
                return;
            }
            // Values are captured here, before queueing, so the worker uses this snapshot. Code
            // reads Text, while the other three read SkinTxt.Text.
            var code = this.Code.Text.Trim();
            var loginName = this.LoginName.SkinTxt.Text.Trim();
            var pwd = this.Pwd.SkinTxt.Text.Trim();
            var email = this.Email.SkinTxt.Text.Trim();
            // Runs on the thread pool so the form stays responsive during the two service calls.
            System.Threading.ThreadPool.QueueUserWorkItem((d) =>
            {
                try
                {
                    //展示等待图片
                    this.RefreshLoading(true, this);

                    // IsSuccess false means the call itself failed, and the service message is
                    // shown; Entity false means the code was wrong. Either return skips
                    // registration, but the finally block still runs.
                    var verifyResult = WebService.WSProvider.Singleton.UserServer.IsCodeVerification(code);
                    if (!verifyResult.IsSuccess)
                    {
                        ShwoTips(this.Code, verifyResult.Message);
                        return;
                    }
                    if (!verifyResult.Entity)
                    {
                        ShwoTips(this.Code, "验证码输入有误！");
                        return;
                    }

                    // The login name is passed twice, matching how RegeditUser stores it as both
                    // login name and mobile number.
                    var result = WebService.WSProvider.Singleton.UserServer.Register(loginName, pwd, loginName, email);
                    #region 数据验证
                    if (!result.IsSuccess)
                    {
                        ShwoTips(this.btnNext, result.Message);
                        return;
                    }
                    #endregion

                    RegeditUser = new ALVOFEN.Main.Common.UserInfo()
                    {
                        UserID = result.Entity,
                        LoginName = loginName,
                        MobileNo = loginName,
                        Password = pwd,
                        Email = email
                    };
                    //注册成功回调
                    Finish();
                }
                finally
                {
                    // Runs on every path, including the early returns, so the loading indicator
                    // never stays on.
                    this.RefreshLoading(false, this);
                }

            });
        }

        /// <summary>
        /// 注册完成回调
        /// </summary>
        private void Finish()
        {
            // Invoke is synchronous, so FinishEvent handlers finish before the worker reaches its
            // finally and hides the loading indicator.
            if (this.InvokeRequired)
            {
                this.Invoke(new FinishHandler(Finish));
            }
            else
            {
                if (FinishEvent != null)
                {
                    FinishEvent(this, new EventArgs());
                }
            }
        }
        #endregion
    }

}
