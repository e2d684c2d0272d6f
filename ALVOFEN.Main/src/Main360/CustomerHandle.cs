/*
 * Adds a customer-service button and a hidden panel to the main form, shows the panel when the
 * mouse enters the button, and hides it once a background loop finds the cursor outside both. Init
 * must run first: it creates the button, then the panel, then queues the loop, which reads both
 * fields. The loop runs on a thread-pool thread, wakes every 500 ms and runs each check on the
 * form through GControlHelper.InvokeMethod. It ends when Dispose sets its flag or the form is
 * disposed.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using ALVOFEN.Base.Comm;
using ALVOFEN.Base.UC;

namespace ALVOFEN.Main.Main360
{
    /// <summary>
    /// 客服逻辑控制
    /// </summary>
    public class CustomerHandle
    {
        /// <summary>
        /// Host form, giving the coordinate space and the width that all positions are computed
        /// from.
        /// </summary>
        private FrmMain360 _Main;
        private MCustomer _MCustomer;
        private SkinButtonEx _BtnCustomer;
        /// <summary>
        /// Set on the first MouseEnter and never reset, so until then only the panel area keeps the
        /// panel open.
        /// </summary>
        private bool _isenter = false;//左侧按钮第一次进入
        /// <summary>
        /// Read by the polling thread, which returns on its next pass once this is true.
        /// </summary>
        private bool _isdispose;//释放

        public CustomerHandle(FrmMain360 main)
        {
            this._Main = main;
        }

        /// <summary>
        /// 释放资源
        /// </summary>
        [Description("释放资源")]
        public void Dispose()
        {
            // Only stops the polling loop, within one sleep interval; the controls stay on the
            // form.
            _isdispose = true;
        }

        /// <summary>
        /// 初始化控件
        /// </summary>
        [Description("初始化")]
        public void Init()
        {
            // Both controls must exist before the work item is queued, because every pass
            // dereferences both fields.
            CreateBtnCustomer();
            CreateMCustomer();
            //检测客服离开主窗口事件
            ThreadPool.QueueUserWorkItem(SynTaskReceiver);
        }

        /// <summary>
        /// 线程接收任务
        /// </summary>
        private void SynTaskReceiver(object obj)
        {
            while (true)
            {
                if (_isdispose)//释放资源
                {
                    return;
                }
                if (this._Main.IsDisposed)
                {
                    return;
                }
                // The flags are checked before the sleep, so one more pass can still run after
                // Dispose.
                Thread.Sleep(500);
                GControlHelper.InvokeMethod(this._Main, () =>
                {
                    Point p1 = new Point(0, 0);
                    // A hidden panel has nothing to close, so the pass ends without reading the
                    // mouse.
                    if (this._MCustomer.Visible)
                    {
                        // Converts the screen cursor into client coordinates, the same space as
                        // the controls' Location values.
                        p1 = this._Main.PointToClient(Control.MousePosition);
                    }
                    else
                    {
                        return;
                    }

                    //左侧按钮区域
                    Rectangle rect1 = new Rectangle(0, 0, 0, 0);
                    if (this._isenter)
                    {
                        rect1 = new Rectangle(this._BtnCustomer.Location.X, this._BtnCustomer.Location.Y, this._BtnCustomer.Width, this._BtnCustomer.Height);
                    }

                    //客服区域
                    Rectangle rect2 = new Rectangle(this._MCustomer.Location.X, this._MCustomer.Location.Y, this._MCustomer.Width, this._MCustomer.Height);

                    // An all-zero rectangle contains no point, so before the first entry only the
                    // panel counts.
                    if (rect1.Contains(p1)
                        || rect2.Contains(p1))
                    {
                        return;
                    }
                    MCustomerHide();
                });
            }
        }

        /// <summary>
        /// 创建左侧客服按钮
        /// </summary>
        private void CreateBtnCustomer()
        {
            _BtnCustomer = new SkinButtonEx();
            _BtnCustomer.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            _BtnCustomer.BackColor = Color.FromArgb(240, 240, 240);
            _BtnCustomer.BackgroundImageLayout = ImageLayout.None;
            _BtnCustomer.BackRectangle = new Rectangle(10, 10, 10, 10);
            _BtnCustomer.BaseColor = Color.FromArgb(230, 230, 230);
            _BtnCustomer.ControlState = ALVOFEN.WinControl.ControlState.Normal;
            _BtnCustomer.Create = false;
            _BtnCustomer.DownBack = global::ALVOFEN.Main.Properties.Resources.main_customer;
            _BtnCustomer.DrawType = ALVOFEN.WinControl.DrawStyle.Path;
            _BtnCustomer.ForeColor = Color.White;
            _BtnCustomer.ImageWidth = 12;
            _BtnCustomer.Location = new Point(996, 70);
            _BtnCustomer.MouseBack = global::ALVOFEN.Main.Properties.Resources.main_customer;
            _BtnCustomer.Name = "btnCustomer";
            _BtnCustomer.NormlBack = global::ALVOFEN.Main.Properties.Resources.main_customer;
            _BtnCustomer.Palace = false;
            _BtnCustomer.Radius = 4;
            _BtnCustomer.RoundStyle = ALVOFEN.WinControl.RoundStyle.Left;
            _BtnCustomer.Size = new Size(32, 40);
            _BtnCustomer.TabIndex = 4;
            _BtnCustomer.ToolTipText = "在线客服";
            _BtnCustomer.UseVisualStyleBackColor = false;
            // Opening happens here, but closing is left to the polling loop, so moving between
            // button and panel does not flicker.
            _BtnCustomer.MouseEnter += (sender1, e1) =>
            {
                this._isenter = true;//左侧按钮第一次进入
                MCustomerShow();
            };
            this._Main.Controls.Add(_BtnCustomer);
            _BtnCustomer.BringToFront();
        }

        /// <summary>
        /// 创建客服窗口
        /// </summary>
        private void CreateMCustomer()
        {
            _MCustomer = new MCustomer();
            _MCustomer.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            // Starting position only; MCustomerShow recomputes it from the form width.
            _MCustomer.Location = new Point(886, 70);
            _MCustomer.Visible = false;
            this._Main.Controls.Add(_MCustomer);
        }

        /// <summary>
        /// 隐藏客服窗口
        /// </summary>
        private void MCustomerHide()
        {
            // With a form 1024 wide the button goes to x 996; its 32-pixel width ends at 1028, so
            // 28 pixels stay visible.
            this._BtnCustomer.Location = new Point(this._Main.Width - 28, 70);
            this._MCustomer.Visible = false;
        }

        /// <summary>
        /// 显示客服窗口
        /// </summary>
        private void MCustomerShow()
        {
            // With width 1024 the button goes to 847 and the panel to 874, so the button's right 5
            // pixels sit under the panel.
            this._BtnCustomer.Location = new Point(this._Main.Width - 177, 70);
            this._MCustomer.Location = new Point(this._Main.Width - 150, 70);
            this._MCustomer.Visible = true;
            // Puts the panel above the button where they overlap.
            this._MCustomer.BringToFront();

        }
    }
}
