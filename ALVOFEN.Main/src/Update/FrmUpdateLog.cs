/*
 * Shows a window listing software update log entries and a checkbox that decides whether the
 * window should appear after the next update. On load, Init runs on a thread-pool thread. It
 * fetches the log list, reads the stored show flag for the current store, calls
 * UpdateLogManage.Update and converts the entries to bind data. It then marshals back through
 * InvokeMethod to set the checkbox and fill the control. Toggling the checkbox calls Save, which
 * writes the same parameter on another pool thread, so both paths share one stored value.
 */
namespace ALVOFEN.Main.Update
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.Drawing.Drawing2D;
    using System.Threading;
    using System.Windows.Forms;
    using ALVOFEN.Base;
    using ALVOFEN.Base.Comm;
    using ALVOFEN.Main.Bll;
    using ALVOFEN.Main.Common;
    using ALVOFEN.Main.InitService;
    using ALVOFEN.Main.WebService;
    using ALVOFEN.Utility;
    using ALVOFEN.WinControl;
    /// <summary>
    /// 升级日志窗体
    /// </summary>
    public class FrmUpdateLog : FrmChild
    {
        /// <summary>
        /// Container that owns chkCue; Dispose releases it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Panel plBottom;
        private UCUpdateLog ucUpdateLog;
        /// <summary>
        /// 是否显示
        /// </summary>
        private CheckBoxEx chkCue;

        public FrmUpdateLog()
        {
            InitializeComponent();
            // Must follow InitializeComponent because the handler attaches to the chkCue instance
            // created there.
            InitEvent();
        }
        #region 初始化
        /// <summary>
        /// 初始化事件
        /// </summary>
        private void InitEvent()
        {
            // Fires on programmatic changes too, so Init setting Checked to a new value
            // immediately writes that value back through Save.
            chkCue.CheckedChanged += (sender1, e1) =>
            {
                Save();
            };
        }
        #endregion

        #region
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            Init();
        }
        private void Init()
        {
            // Service calls run off the UI thread; only the work inside InvokeMethod touches
            // control values, after all fetching and conversion are done.
            ThreadPool.QueueUserWorkItem(d =>
            {
                List<SoftUpdate> list;
                SuccessReult<List<SoftUpdate>> result;
                try
                {
                    list = new List<SoftUpdate>();
                    ucUpdateLog.IsLoading = true;
                    result = UpdateLogManage.Singleton.GetUpdateLogList();
                    // Reads the flag under the current store id, the same key SetParm later
                    // writes.
                    string selected = GetParam(AppInfo.CurStore.StoreID, ParamEnum.Param.CommonMainShowUpdateLog);
                    UpdateLogManage.Singleton.Update();
                    ucUpdateLog.IsLoading = false;
                    if (!result.IsSuccess)
                    {
                        ShowMessage(result.Message);
                    }
                    // Whatever Entity holds is converted even after a failed fetch, once its
                    // message has been shown.
                    list = result.Entity;

                    List<UCUpdateLog.BingData> listItem = ConvertToUpdateLogBingData(list);
                    InvokeMethod(() =>
                    {
                        // Stored "1" leaves the box unchecked; any other value, including the
                        // empty string GetParam returns on failure, checks it.
                        chkCue.Checked = (selected == "1") ? false : true;
                        if (listItem.Count > 0)
                        {
                            // Only the first entry gets the new marker; an empty list marks none.
                            listItem[0].IsShowNew = true;
                        }
                        ucUpdateLog.Init(listItem);
                    });
                }
                catch (Exception ex)
                {
                    // Any exception from fetching, reading the flag or converting ends here, so
                    // the log control is never filled.
                    LogMange.WriteException("获取设置项异常: " + ex.Message);
                    ShowMessage("获取设置项失败！");
                }
            });
        }

        #endregion
        /// <summary>
        /// 保存
        /// </summary>
        private bool Save()
        {
            // Mapping is the inverse of Init: checked stores "0", unchecked stores "1". It is read
            // on the UI thread before queuing, so the worker uses this captured value.
            string selected = chkCue.Checked ? "0" : "1";
            System.Threading.ThreadPool.QueueUserWorkItem(d =>
            {
                try
                {
                    SetParm(ParamEnum.Param.CommonMainShowUpdateLog, selected);
                }
                catch (System.Exception ex)
                {
                    LogMange.WriteException("设置异常: " + ex.Message);
                    ShowMessage("设置失败！");
                }
            });
            // Returns as soon as the write is queued; a failed save is reported only through
            // SetParm's or the catch block's message.
            return true;
        }

        #region
        /// <summary>
        /// 服务器端实体集合转为升级日志控件绑定数据源
        /// </summary>
        [Description("服务器端实体集合转为升级日志控件绑定数据源")]
        private List<UCUpdateLog.BingData> ConvertToUpdateLogBingData(List<SoftUpdate> list)
        {
            List<UCUpdateLog.BingData> resultList = new List<UCUpdateLog.BingData>();
            // A null list throws here, which Init's catch turns into its failure message.
            foreach (var item in list)
            {
                resultList.Add(ConvertToUpdateLogBingData(item));
            }
            return resultList;
        }
        /// <summary>
        /// 服务器端实体转为升级日志控件绑定数据源
        /// </summary>
        [Description("服务器端实体转为升级日志控件绑定数据源")]
        private UCUpdateLog.BingData ConvertToUpdateLogBingData(SoftUpdate m)
        {
            // A null entry becomes a null item in the result, keeping the list length and order
            // unchanged.
            if (m == null)
            {
                return null;
            }
            return new UCUpdateLog.BingData()
            {
                VersionText = m.VersionID,
                UpdateTimeText = m.UpdateDate.ToString(GAppInfo.FormatDate),
                FunctionAddText = m.AddFunDescription,
                FunctionUpdateText = m.ImproveFunDescription,
                BugModifyText = m.BugRepairDescription
            };
        }
        #endregion

        #region Param

        /// <summary>
        /// 取参数
        /// </summary>
        private string GetParam(int storeid, ParamEnum.Param Param)
        {
            // The parameter key is the enum member's name, from ToString.
            SuccessReult<string> result = WSProvider.Singleton.ParamServer.GetValue(storeid, Param.ToString());
            if (!result.IsSuccess)
            {
                ShowMessage("参数获取失败:" + result.Message);
                // Callers get an empty string rather than null, so the comparison in Init still
                // works.
                return string.Empty;
            }
            return result.Entity;
        }

        /// <summary>
        /// 保存参数
        /// </summary>
        private bool SetParm(ParamEnum.Param paramenum, string value)
        {
            // Stores under the current store id, so the flag applies per store.
            SuccessReult<bool> res = WSProvider.Singleton.ParamServer.SetValue(AppInfo.CurStore.StoreID, paramenum.ToString(), value);
            if (!res.IsSuccess)
            {
                ShowMessage("参数保存失败:" + res.Message);
                return false;
            }
            return true;
        }

        #endregion
        #region
        /// <summary>
        /// 释放资源
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Only the managed components are released on an explicit dispose; the base form
            // handles the rest.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion
        #region 组件设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmUpdateLog));
            this.plBottom = new System.Windows.Forms.Panel();
            this.ucUpdateLog = new ALVOFEN.Main.Update.UCUpdateLog();
            this.chkCue = new ALVOFEN.WinControl.CheckBoxEx(this.components);
            this.plBottom.SuspendLayout();
            this.SuspendLayout();
            // 
            // plBottom
            // 
            this.plBottom.BackColor = System.Drawing.Color.White;
            this.plBottom.Controls.Add(this.ucUpdateLog);
            this.plBottom.Controls.Add(this.chkCue);
            this.plBottom.Location = new System.Drawing.Point(0, 185);
            this.plBottom.Name = "plBottom";
            this.plBottom.Size = new System.Drawing.Size(900, 415);
            this.plBottom.TabIndex = 0;
            // 
            // ucUpdateLog
            // 
            this.ucUpdateLog.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.ucUpdateLog.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.ucUpdateLog.ForeColor = System.Drawing.Color.Black;
            this.ucUpdateLog.IsDoubleBuffer = false;
            this.ucUpdateLog.IsLoading = false;
            this.ucUpdateLog.ItemMouseon = null;
            this.ucUpdateLog.ItemSelected = null;
            this.ucUpdateLog.LanguageID = null;
            this.ucUpdateLog.Location = new System.Drawing.Point(20, 20);
            this.ucUpdateLog.Name = "ucUpdateLog";
            this.ucUpdateLog.Size = new System.Drawing.Size(875, 353);
            this.ucUpdateLog.SkinID = null;
            this.ucUpdateLog.TabIndex = 1;
            // 
            // chkCue
            // 
            this.chkCue.AutoSize = true;
            this.chkCue.BackColor = System.Drawing.Color.Transparent;
            this.chkCue.ControlState = ALVOFEN.WinControl.ControlState.Normal;
            this.chkCue.DownBack = null;
            this.chkCue.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.chkCue.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(68)))), ((int)(((byte)(68)))), ((int)(((byte)(68)))));
            this.chkCue.LightEffect = false;
            this.chkCue.Location = new System.Drawing.Point(734, 386);
            this.chkCue.MouseBack = null;
            this.chkCue.Name = "chkCue";
            this.chkCue.NormlBack = null;
            this.chkCue.SelectedDownBack = null;
            this.chkCue.SelectedMouseBack = null;
            this.chkCue.SelectedNormlBack = null;
            this.chkCue.Size = new System.Drawing.Size(156, 16);
            this.chkCue.TabIndex = 4;
            this.chkCue.Text = "下次升级不再显示本窗体";
            this.chkCue.UseVisualStyleBackColor = false;
            // 
            // FrmUpdateLog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.BackRectangle = new System.Drawing.Rectangle(10, 8, 10, 10);
            this.ClientSize = new System.Drawing.Size(900, 600);
            this.Controls.Add(this.plBottom);
            this.Name = "FrmUpdateLog";
            this.ShowInTaskbar = true;
            this.Text = "升级日志";
            this.plBottom.ResumeLayout(false);
            this.plBottom.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
