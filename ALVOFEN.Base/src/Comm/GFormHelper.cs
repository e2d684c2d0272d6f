/*
 * Shows FrmChild forms as embedded pseudo-modal dialogs inside a parent control, rather than as
 * separate windows. ShowDialog asks LoadingLayerHelper for a layer over the father's whole area,
 * keyed by a fresh id. It then strips the child of top-level window traits, adds it to the
 * father's Controls at the given location, and stores the id and father on the child.
 * child_FormClosed later uses those two stored values to remove the child and the matching layer.
 * The remaining overloads compute a centered location first, optionally shrinking the child, and
 * ShowYesNo builds a message box and shows it the same way.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Drawing;
using System.Windows.Forms;
using ALVOFEN.WinControl;

namespace ALVOFEN.Base.Comm
{
    /// <summary>
    /// 窗体辅助类
    /// </summary>
    public class GFormHelper
    {
        #region 属性

        /// <summary>
        /// Fixed at 20 by 20 pixels and exposed without a setter, so ShowDialogEx's default padding
        /// cannot be changed at run time.
        /// </summary>
        private static Size _PaddingSize = new Size(20, 20);

        /// <summary>
        /// 边距带笑傲
        /// </summary>
        [Description("边距带笑傲")]
        public static Size PaddingSize
        {
            get { return GFormHelper._PaddingSize; }
        }
        #endregion

        #region 方法

        /// <summary>
        /// 显示对话框效果
        /// </summary>
        public static void ShowDialog(Control father, FrmChild child, Point location)
        {
            if (father == null)
            {
                return;
            }
            if (child == null)
            {
                return;
            }
            // Locking on the father serializes concurrent ShowDialog calls made against the same
            // parent control object.
            lock (father)
            {
                try
                {
                    // A fresh key for each dialog keeps several layers on one father apart.
                    // Storing it on the child lets the close handler clear exactly this dialog's
                    // layer.
                    string gunid = "RefreshLayer" + Guid.NewGuid().ToString();

                    // The first rectangle covers the father's full area. The second is the child's
                    // client-size rectangle at the target location. The close handler later passes
                    // false with the same key.
                    LoadingLayerHelper.RefreshLayer(true, father, new Rectangle(0, 0, father.Width, father.Height), new Rectangle(location.X, location.Y, child.ClientSize.Width, child.ClientSize.Height), gunid);

                    child.LayerGunID = gunid;

                    child.LayerParent = father;

                    #region 窗体本身设置


                    // Removing the handler before adding it leaves exactly one subscription when
                    // the same child is shown again. Removing a handler that was never attached
                    // does nothing.
                    child.FormClosed -= new FormClosedEventHandler(child_FormClosed);

                    child.FormClosed += new FormClosedEventHandler(child_FormClosed);
                    // A visible child that draws a shadow has its shadow window hidden before the
                    // Shadow flag is turned off.
                    if (child.Visible)
                    {
                        if (child.Shadow)
                        {
                            child.ShowShadowWindow(false);
                        }

                        child.Shadow = false;
                    }
                    else
                    {
                        if (child.Shadow)
                        {
                            child.Shadow = false;
                        }
                    }
                    if (child.CanResize)
                    {
                        child.CanResize = false;
                    }
                    if (child.MaximizeBox)
                    {
                        child.MaximizeBox = false;
                    }
                    if (child.MinimizeBox)
                    {
                        child.MinimizeBox = false;
                    }
                    if (child.ShowInTaskbar)
                    {
                        child.ShowInTaskbar = false;
                    }
                    // Windows Forms refuses to add a top-level form to another control's Controls
                    // collection, so TopLevel must be false before the Add below.
                    if (child.TopLevel)
                    {
                        child.TopLevel = false;
                    }
                    // Setting Size to ClientSize removes the border and caption difference, so the
                    // outer size matches the client size used for the layer rectangle and for
                    // centering.
                    if (child.ClientSize != child.Size)
                    {
                        child.Size = child.ClientSize;
                    }
                    child.Dock = DockStyle.None;
                    child.Anchor = AnchorStyles.None;
                    #endregion

                    #region 显示在父窗体
                    if (!father.Controls.Contains(child))
                    {
                        father.Controls.Add(child);
                    }
                    if (!child.Visible)
                    {
                        child.Show();
                    }
                    // The location is assigned after Show and after the child is added, so it is
                    // taken relative to the father.
                    child.Location = location;
                    #endregion
                    child.Anchor = AnchorStyles.None;
                    child.BringToFront();

                    // Walks up the ParentForm chain to the first top-level form and stores it as
                    // MoveParentForm. Setting IsMoveParentForm means the search runs only once per
                    // child. The loop stops at the first top-level form or when the chain ends in
                    // null.
                    if (!child.IsMoveParentForm)
                    {
                        if (child.ParentForm != null)
                        {
                            bool istopform = false;
                            Form fatherform = child.ParentForm;
                            do
                            {
                                if (fatherform == null)
                                {
                                    break;
                                }
                                if (fatherform.TopLevel)
                                {
                                    istopform = true;
                                    break;
                                }
                                else
                                {
                                    fatherform = fatherform.ParentForm;
                                }
                            } while (!istopform);
                            if (istopform && fatherform != null)
                            {
                                child.IsMoveParentForm = true;
                                child.MoveParentForm = fatherform;
                            }
                        }
                    }
                }
                catch (Exception exp)
                {
                    // The exception is logged with its message only and not rethrown, so the
                    // caller gets no sign that the dialog failed to appear.
                    ALVOFEN.Main.Common.LogMange.WriteException("窗体ShowDialog效果异常:" + exp.Message);
                }
            }
        }

        /// <summary>
        /// 显示对话框效果
        /// </summary>
        public static void ShowDialog(Control father, FrmChild child)
        {
            if (father == null)
            {
                return;
            }
            if (child == null)
            {
                return;
            }
            // Integer centering: a father of 800x600 with a child client size of 400x300 gives the
            // point (200,150). A child larger than the father gives negative coordinates.
            ShowDialog(father, child, new Point((father.Width - child.ClientSize.Width) / 2, (father.Height - child.ClientSize.Height) / 2));
        }


        /// <summary>
        /// 显示对话框效果
        /// </summary>
        public static void ShowDialogEx(Control father, FrmChild child, bool ispaddingsize)
        {
            // true applies the fixed 20x20 PaddingSize; false passes null, which skips shrinking
            // entirely.
            Size? paddingsize = PaddingSize;
            if (!ispaddingsize)
            {
                paddingsize = null;
            }
            ShowDialogEx(father, child, paddingsize);
        }

        /// <summary>
        /// 显示对话框效果
        /// </summary>
        public static void ShowDialogEx(Control father, FrmChild child, Size? paddingsize)
        {
            if (father == null)
            {
                return;
            }
            if (child == null)
            {
                return;
            }
            if (paddingsize.HasValue)
            {
                // The shrink happens only when the child is wider and also taller than the
                // father's size minus the padding. The result is based on the father's size
                // minus the padding.
                if (child.Size.Width > father.Size.Width - paddingsize.Value.Width)
                {
                    if (child.Size.Height > father.Size.Height - paddingsize.Value.Height)
                    {
                        // With a father of 800x600 and padding of 20x20, a 900x700 child becomes
                        // 780x580. A 900x500 child is left alone because its height already fits.
                        child.Size = new Size(father.Size.Width - paddingsize.Value.Width, father.Size.Height - paddingsize.Value.Height);
                    }
                }
            }
            
            // Centering reads ClientSize after any resize above, so the shrunken size is the one
            // centered.
            ShowDialog(father, child, new Point((father.Width - child.ClientSize.Width) / 2, (father.Height - child.ClientSize.Height) / 2));
        }


        #endregion

        private static void child_FormClosed(object sender, FormClosedEventArgs e)
        {
            try
            {
                FrmChild child = sender as FrmChild;
                if (child == null)
                {
                    return;
                }
                // A child with no Parent has already been taken out of its container, so there is
                // nothing left to undo.
                if (child.Parent == null)
                {
                    return;
                }
                if (child.LayerParent != null)
                {
                    child.LayerParent.Controls.Remove(child);
                    // The child is removed from the father stored by ShowDialog, and the layer is
                    // refreshed with false and the stored key, using empty rectangles.
                    LoadingLayerHelper.RefreshLayer(false, child.LayerParent, Rectangle.Empty, Rectangle.Empty, child.LayerGunID);
                }
            }
            catch (Exception exp)
            {
                ALVOFEN.Main.Common.LogMange.WriteException("关闭窗体异常:" + exp.Message);
            }
        }
        #region 静态方法

        /// <summary>
        /// 显示是否窗体
        /// </summary>
        public static FrmChild ShowYesNo(Control father, string strMsg)
        {
            // The title comes from GAppInfo.AppName. Because ShowDialog embeds the form with Show
            // rather than a modal loop, this method returns the form before the user answers.
            FrmMsgBox frmMsgBox = new FrmMsgBox(GAppInfo.AppName, strMsg, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            GFormHelper.ShowDialog(father, frmMsgBox);
            return frmMsgBox;
        }
        #endregion
    }
}
