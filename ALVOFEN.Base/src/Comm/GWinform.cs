/*
 * Keeps the application's main window and a cache of child forms keyed by full type name. It opens
 * forms by loading a DLL from the application folder and creating the form by reflection. When a
 * main form is set, the public open and get calls pass through GControlHelper.InvokeMethod with
 * that form before running the matching InThread method. When the FormCombine parameter is "1",
 * FrmManage forms are wrapped in MenuForm entries and hosted in one FrmFather window instead of
 * being shown alone; Combine turns that mode on and moves every live managed form into it.
 * SetMainForm must be called before positioning, messaging or hotkeys can work.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using ALVOFEN.Base.Interface;
using System.Drawing;
using ALVOFEN.Base.Properties;

namespace ALVOFEN.Base.Comm
{
    public class GWinform
    {
        protected static GWinform _Singleton = null;

        public static GWinform Singleton
        {
            get
            {
                if (_Singleton == null)
                {
                    _Singleton = new GWinform();
                }
                return _Singleton;
            }
        }
        /// <summary>
        /// 上级窗体
        /// </summary>
        protected IMain Main
        {
            get;
            set;
        }
        /// <summary>
        /// 上级窗体
        /// </summary>
        protected FrmFather FatherForm
        {
            get;
            set;
        }
        /// <summary>
        /// Maps a form's full type name to the last instance created for it. Entries can hold
        /// disposed forms: OpenWinform replaces those, and GetOpenWinform treats them as absent.
        /// </summary>
        public Dictionary<string, FrmChild> ListForm = new Dictionary<string, FrmChild>();
        /// <summary>
        /// Guards writes to ListForm; some reads of ListForm happen outside it.
        /// </summary>
        private object _lockobj = new object();
        #region 窗体位置
        /// <summary>
        /// Places a child beside the main window with a 2-pixel gap. It goes to the left when that
        /// stays past X 0, otherwise to the right when it fits the primary work-area width,
        /// otherwise it stays where it is. If the main window's top is at or above Y 0, the child
        /// is centred on the primary work area instead. Example: main at X=500 and child 300 wide
        /// gives X=500-300-2=198.
        /// </summary>
        public void RetLocation(Form frmChild)
        {
            if (Main != null && frmChild != null)
            {
                Form form = Main as Form;
                if (form.Location.Y > 0)
                {
                    if (form.Location.X - frmChild.Width - 2 > 0)
                    {
                        frmChild.Location = new System.Drawing.Point(form.Location.X - frmChild.Width - 2, form.Location.Y);
                    }
                    else if (form.Location.X + form.Width + 2 + frmChild.Width < System.Windows.Forms.Screen.PrimaryScreen.WorkingArea.Width)
                    {
                        frmChild.Location = new System.Drawing.Point(form.Location.X + form.Width + 2, form.Location.Y);
                    }
                }
                else
                {
                    frmChild.Location = new System.Drawing.Point((System.Windows.Forms.Screen.PrimaryScreen.WorkingArea.Width - frmChild.Width) / 2, (System.Windows.Forms.Screen.PrimaryScreen.WorkingArea.Height - frmChild.Height) / 2);
                }
            }
        }
        #endregion
        #region  主窗体方法
        /// <summary>
        /// 发送消息主窗体
        /// </summary>
        /// <param name="typename"></param>
        /// <param name="obj"></param>
        /// <returns></returns>
        public object SendToMainMsg(string typename, object obj)
        {
            // Returns null when no main window is set; otherwise returns whatever the main
            // window's ReceiveaMsg gives back.
            if (Main != null)
            {
                return Main.ReceiveaMsg(typename, obj);
            }
            return null;
        }
        /// <summary>
        /// 设置主窗体
        /// </summary>
        /// <param name="main"></param>
        public void SetMainForm(IMain main)
        {
            this.Main = main;
        }
        /// <summary>
        /// 获取主窗体
        /// </summary>
        /// <returns></returns>
        public Form GetMainForm()
        {
            if (Main != null)
            {
                return Main as Form;
            }
            return null;
        }
        #endregion
        #region 对话框式打开窗体
        public FrmChild OpenFormDialog(Type form, string dllName)
        {
            // Type.ToString gives the full type name, the same string the string overload uses to
            // create the form.
            return OpenFormDialog(form.ToString(), dllName);
        }
        public FrmChild OpenFormDialog(string form, string dllName)
        {
            Form mainform = GetMainForm();
            if (mainform != null)
            {
                FrmChild child = null;
                // The delegate runs OpenFormDialogInThread through InvokeMethod on the main form
                // and assigns child, which is then returned.
                GControlHelper.InvokeMethod(mainform, delegate
                {
                    child = OpenFormDialogInThread(form, dllName);
                });
                return child;
            }
            // Without a main form, the dialog is opened directly on the calling thread.
            return OpenFormDialogInThread(form, dllName);
        }
        private FrmChild OpenFormDialogInThread(string form, string dllName)
        {
            // dllName is resolved against GAppInfo.AppDir. A missing file shows a message and
            // yields null.
            string filename = System.IO.Path.Combine(GAppInfo.AppDir, dllName);
            if (!File.Exists(filename))
            {
                GMsgBox.Show(string.Format(Resources.Str_Base_FileNotFind, System.IO.Path.Combine(GAppInfo.AppDir, dllName)));
                return null;
            }
            Assembly ass = Assembly.LoadFrom(System.IO.Path.Combine(GAppInfo.AppDir, dllName));
            // form must be a full type name in that assembly. A missing type, or one not derived
            // from FrmChild, gives null and a message.
            FrmChild child = ass.CreateInstance(form.ToString()) as FrmChild;
            if (child == null)
            {
                MessageBox.Show(Resources.Str_Base_ReflectNotFind);
                return null;
            }
            // ShowDialog blocks until the dialog closes, so the returned form is already closed.
            // Dialog forms are never added to ListForm.
            child.ShowDialog();
            return child;
        }
        #endregion
        #region 非对话框式打开窗体
        public FrmChild OpenWinform(Type form, string dllName)
        {
            return OpenWinform(form.ToString(), dllName);
        }


        public FrmChild OpenWinform(string form, string dllName)
        {
            Form mainform = GetMainForm();
            if (mainform != null)
            {
                FrmChild child = null;
                GControlHelper.InvokeMethod(mainform, delegate
                {
                    child = OpenWinformInThread(form, dllName);
                });
                return child;
            }
            return OpenWinformInThread(form, dllName);
        }
        private FrmChild OpenWinformInThread(string form, string dllName)
        {
            var fullfilename = System.IO.Path.Combine(GAppInfo.AppDir, dllName);
            if (!File.Exists(fullfilename))
            {
                GMsgBox.Show(string.Format(Resources.Str_Base_FileNotFind, fullfilename));
                return null;
            }
            FrmChild child = null;
            // First open of this type: create it, cache it, then show it.
            if (!ListForm.ContainsKey(form.ToString()))
            {
                Assembly ass = Assembly.LoadFrom(fullfilename);
                child = ass.CreateInstance(form.ToString()) as FrmChild;
                if (child == null)
                {
                    MessageBox.Show(Resources.Str_Base_ReflectNotFind);
                    return null;
                }
                lock (_lockobj)
                {
                    // Checked again under the lock. If another entry got there first, the cached
                    // one is kept, but this new instance is still shown and returned.
                    if (!ListForm.ContainsKey(form.ToString()))
                        ListForm.Add(form.ToString(), child);
                }
                OpenFormInFather(child);
            }
            else
            {
                child = ListForm[form.ToString()];
                // A cached form that was closed and disposed can't be shown again, so a fresh
                // instance is created and stored in its slot.
                if (child.IsDisposed)
                {
                    Assembly ass = Assembly.LoadFrom(System.IO.Path.Combine(GAppInfo.AppDir, dllName));
                    child = ass.CreateInstance(form.ToString()) as FrmChild;
                    if (child == null)
                    {
                        MessageBox.Show(Resources.Str_Base_ReflectNotFind);
                        return null;
                    }
                    lock (_lockobj)
                    {
                        try
                        {
                            // Errors from disposing or clearing the old entry are ignored; the
                            // slot is then given the new instance.
                            ListForm[form.ToString()].Dispose();
                            ListForm[form.ToString()] = null;
                        }
                        catch
                        {
                        }
                        ListForm[form.ToString()] = child;
                    }
                    OpenFormInFather(child);
                }
                else
                {
                    // Hidden but still alive: it is shown again, inside FrmFather when forms are
                    // combined.
                    if (!child.Visible)
                    {
                        OpenFormInFather(child);

                    }
                    else
                    {
                        // A minimized form is restored first so that activating it actually brings
                        // it into view.
                        if (child.WindowState == FormWindowState.Minimized)
                        {
                            child.WindowState = FormWindowState.Normal;
                        }
                        ActivateFormInFather(child);
                    }
                }
            }
            return child;
        }
        #endregion
        #region 获取已经打开窗体
        public FrmChild GetOpenWinform(Type form, string dllName)
        {
            return GetOpenWinform(form.ToString(), dllName);
        }
        public FrmChild GetOpenWinform(string form, string dllName)
        {
            Form mainform = GetMainForm();
            if (mainform != null)
            {
                FrmChild child = null;
                GControlHelper.InvokeMethod(mainform, delegate
                {
                    child = GetOpenWinformInThread(form, dllName);
                });
                return child;
            }
            return GetOpenWinformInThread(form, dllName);
        }
        /// <summary>
        /// Returns the cached form only while it is still alive, activating it first (inside
        /// FrmFather when combined). It never creates a form, so dllName is unused here.
        /// </summary>
        private FrmChild GetOpenWinformInThread(string form, string dllName)
        {
            FrmChild child;
            lock (_lockobj)
            {
                if (!ListForm.ContainsKey(form.ToString()))
                {
                    child = null;
                    return child;
                }
                if (ListForm[form.ToString()].IsDisposed)
                {
                    child = null;
                    return child;
                }
                ActivateFormInFather(ListForm[form.ToString()]);
                child = ListForm[form.ToString()];
            }
            return child;
        }
        #endregion 
        #region 刷新皮肤
        /// <summary>
        /// 刷新主窗体皮肤
        /// </summary>
        public void RefreshFatherFormSkin()
        {
            // Skips the refresh when no combined window exists or it has been disposed.
            if (FatherForm == null) { return; }
            if (FatherForm.IsDisposed) { return; }
            FatherForm.SetSkinControl();
        }
        #endregion
        #region 控制集合窗体
        /// <summary>
        /// 集合窗体模式下打开窗体
        /// </summary>
        /// <param name="form"></param>
        /// <returns></returns>
        protected bool OpenFormInFather(Form form)
        {
            // Only FrmManage forms can be hosted. Every other form, or any form when the mode is
            // off, is shown directly and the method returns false.
            if (GParamHelper.GetCommParmByEnum(EnumCommParam.FormCombine) == "1" && form is FrmManage)
            {
                MenuForm frmSon = new MenuForm();
                frmSon.Form = form;
                // FormID is the full type name, the same string used as the ListForm key.
                frmSon.FormID = form.GetType().ToString();
                frmSon.Image = (form as FrmManage).DisplayImage;
                // A missing or disposed FrmFather is replaced by a new one started with this
                // entry; a live one has the entry added.
                if (FatherForm == null || FatherForm.IsDisposed)
                {
                    FatherForm = new FrmFather(frmSon);
                }
                else
                {
                    FatherForm.Add(frmSon);
                }
                if (!FatherForm.Visible)
                {
                    FatherForm.Show();
                }
                FatherForm.BringToFront();
                return true;
            }
            else
            {
                form.Show();
            }
            return false;
        }
        /// <summary>
        /// Mirrors OpenFormInFather, but activates the entry inside FrmFather instead of bringing
        /// the window forward. It returns true in both branches.
        /// </summary>
        protected bool ActivateFormInFather(Form form)
        {
            if (GParamHelper.GetCommParmByEnum(EnumCommParam.FormCombine) == "1" && form is FrmManage)
            {
                MenuForm frmSon = new MenuForm();
                frmSon.Form = form;
                frmSon.FormID = form.GetType().ToString();
                frmSon.Image = (form as FrmManage).DisplayImage;
                if (FatherForm == null || FatherForm.IsDisposed)
                {
                    FatherForm = new FrmFather(frmSon);
                }
                else
                {
                    FatherForm.Add(frmSon);
                }
                if (!FatherForm.Visible)
                {
                    FatherForm.Show();
                }
                FatherForm.ActivateChild(frmSon);
                return true;
            }
            else
            {
                form.Activate();
                return true;
            }
        }
        /// <summary>
        /// 合并窗体
        /// </summary>
        public void Combine()
        {
            // Stores FormCombine as "1" so later opens also go into FrmFather.
            GParamHelper.UpdateCommParmByEnum(EnumCommParam.FormCombine, "1");
            var listsor = new List<MenuForm>();
            foreach (var item in ListForm)
            {
                var form = item.Value;
                // Disposed forms are skipped here but stay in ListForm.
                if (form.IsDisposed)continue;
                if (form is FrmManage)
                {
                    MenuForm frmSon = new MenuForm();
                    frmSon.Form = form;
                    frmSon.FormID = form.GetType().ToString();
                    frmSon.Image = (form as FrmManage).DisplayImage;
                    listsor.Add(frmSon);
                }
            }
            // With no live managed forms, no FrmFather is created or shown, though the mode stays
            // on.
            if (listsor.Count > 0)
            {
                if (FatherForm == null || FatherForm.IsDisposed)
                {
                    FatherForm = new FrmFather(listsor);
                }
                else
                {
                    // A live FrmFather receives the whole list through Init instead of having
                    // entries added one at a time.
                    FatherForm.Init(listsor);
                }
                if (!FatherForm.Visible)
                {
                    FatherForm.Show();
                }
                FatherForm.BringToFront();
            }
        }
        #endregion
        #region 通过反射创建窗体实例
        /// <summary>
        /// Drops the cache entry for a type name without disposing or closing the form.
        /// </summary>
        public void Remove(string formname)
        {
            lock (_lockobj)
            {
                if (ListForm.ContainsKey(formname))
                {
                    ListForm.Remove(formname);
                }
            }
        }
        /// <summary>
        /// 通过反射创建窗体实例
        /// </summary>
        /// <param name="form">窗体全路径</param>
        /// <param name="dllName">Dll名称</param>
        public FrmChild CreateInstanceForm(string form, string dllName)
        {
            // Creates a form the same way as the open methods, but neither caches nor shows it;
            // the caller decides how to display it.
            string filename = System.IO.Path.Combine(GAppInfo.AppDir, dllName);
            if (!System.IO.File.Exists(filename))
            {
                GMsgBox.Show(string.Format(Resources.Str_Base_FileNotFind, filename));
                return null;
            }
            Assembly ass = Assembly.LoadFrom(filename);
            FrmChild child = ass.CreateInstance(form.ToString()) as FrmChild;
            if (child == null)
            {
                MessageBox.Show(Resources.Str_Base_ReflectNotFind);
                return null;
            }
            else
            {
                return child;
            }
        }
        #endregion
    }
}
