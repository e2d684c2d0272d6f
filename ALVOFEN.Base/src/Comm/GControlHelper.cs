/*
 * Runs work on a WinForms control's UI thread and handles a few small UI tasks. InvokeMethod and
 * BeginInvokeMethod send a delegate to a control's thread, synchronously or asynchronously. They
 * skip the call when the control has no handle or is disposed, and they log any exception instead
 * of rethrowing it. The ShowToolTip overloads show a message next to a control and switch to the
 * control's thread first when needed. LoadCheckEvent presets a 30-day range on two SkinDate
 * controls and hooks both change events so that the start date never lies past the end date.
 */
using System;
using System.Windows.Forms;
using System.Threading;
using ALVOFEN.Base.UC;

namespace ALVOFEN.Base.Comm
{
    /// <summary>
    /// 控件的帮助类
    /// </summary>
    public class GControlHelper
    {
        /// <summary>
        /// 调用一个方法
        /// </summary>
        /// <param name="father"></param>
        /// <param name="invokeMethod"></param>
        public static void InvokeMethod(Control father, ThreadStart invokeMethod)
        {
            try
            {
                // Control.Invoke throws when the control has no window handle, and a disposed
                // control cannot take calls, so both are checked first. When either check fails,
                // the delegate is dropped without any log entry.
                if (father.IsHandleCreated && !father.IsDisposed)
                {
                    // Invoke blocks the caller until the delegate has finished on the UI thread,
                    // so exceptions raised inside the delegate come back here and are logged
                    // below.
                    father.Invoke(invokeMethod);
                }
            }
            catch (Exception ex)
            {
                ALVOFEN.Main.Common.LogMange.WriteException("InvokeMethod 异常: " + ex.Message + "\r\nStackTrace:" + ex.StackTrace);
            }
        }

        /// <summary>
        /// 异步的方法调用
        /// </summary>
        /// <param name="father"></param>
        /// <param name="invokeMethod"></param>

        public static void BeginInvokeMethod(Control father, ThreadStart invokeMethod)
        {
            try
            {
                if (father.IsHandleCreated && !father.IsDisposed)
                {
                    // BeginInvoke only queues the delegate and returns at once. An exception
                    // thrown later inside the delegate is raised on the UI thread, outside this
                    // try block.
                    father.BeginInvoke(invokeMethod);
                }
            }
            catch (Exception ex)
            {
                ALVOFEN.Main.Common.LogMange.WriteException("BeginInvokeMethod 异常: " + ex.Message + "\r\nStackTrace:" + ex.StackTrace);
            }
        }
        /// <summary>
        /// 显示 提示框
        /// </summary>
        public static void ShowToolTip(Control father,ToolTip child, string strmsg)
        {
            if (father == null || child == null)
            {
                return;
            }
            if (father.InvokeRequired)
            {
                father.Invoke((MethodInvoker)delegate()
                {
                    // The tip starts at the control's left edge and sits half the control's height
                    // above its top. For example, a 40-pixel-high control puts it 20 pixels up. It
                    // hides after 3000 ms, and a trailing space is added to the text.
                    child.Show(strmsg + " ", father, new System.Drawing.Point(0, -father.Height / 2), 3000);
                });
            }
            else
            {
                child.Show(strmsg + " ", father, new System.Drawing.Point(0, -father.Height / 2), 3000);
            }
        }

        /// <summary>
        /// 显示文字提示
        /// </summary>
        /// <param name="father"></param>
        /// <param name="strmsg"></param>
        public static void ShowToolTip(Control father, string strmsg)
        {
            if (father == null)
            {
                return;
            }
            // Unlike InvokeMethod, any failure while creating or showing the tips form is
            // swallowed here without logging.
            try
            {
                if (father.InvokeRequired)
                {
                    // Both branches do the same work. This branch only makes sure FrmTips is
                    // created and shown with father as owner on the thread that owns father.
                    father.Invoke((MethodInvoker)delegate()
                        {
                            FrmTips frmTips = new FrmTips(strmsg, father);
                            frmTips.Show(father);
                            frmTips.BringToFront();
                        });
                }
                else
                {
                    FrmTips frmTips = new FrmTips(strmsg, father);
                    frmTips.Show(father);
                    frmTips.BringToFront();
                }
            }
            catch { }
        }

        public static void LoadCheckEvent(SkinDate StartDate, SkinDate EndDate)
        {
            // The default range runs from 30 days ago to now.
            StartDate.Value = DateTime.Now.AddDays(-30.0);
            EndDate.Value = DateTime.Now;
            // Each call adds one more handler to each control, so calling this twice on the same
            // pair runs every check twice.
            StartDate.ValueChanged += delegate(object sender, EventArgs e)
            {
                // When the start is moved past the end, the start is pulled back to the end's
                // ValueToBegin. The end is left unchanged.
                if (StartDate.ValueToBegin > EndDate.ValueToEnd)
                {
                    StartDate.Value = EndDate.ValueToBegin;

                }
            };

            EndDate.ValueChanged += delegate(object sender, EventArgs e)
            {
                // When the end is moved before the start, the end is pushed forward to the start's
                // ValueToEnd. The start is left unchanged.
                if (StartDate.ValueToBegin > EndDate.ValueToEnd)
                {
                    EndDate.Value = StartDate.ValueToEnd;
                }
            };
        }
    }
}
