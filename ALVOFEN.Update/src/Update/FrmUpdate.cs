/*
 * Runs a one-shot application update in a progress window. The timer's first tick starts
 * UpdateData on a background thread. That thread stops the target processes, downloads the package
 * zip, unpacks it into a temporary folder, copies that folder over the application folder and
 * deletes the temporary files. Each step reports through ShowTips, and the run ends through
 * UpdateEnd; both re-invoke themselves on the UI thread. _IsRunning is true from the thread start
 * until UpdateEnd, and while it is set, closing the window asks for confirmation. Success or
 * failure, the application is started again at the end.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Net;
using System.Threading;
using System.Windows.Forms;
using System.IO;
using ALVOFEN.Utility;
using ALVOFEN.WinControl;

namespace ALVOFEN.Update
{
    public class FrmUpdate : FrmBase
    {
        /// <summary>
        /// Holds the download URL, zip path, temporary folder, application folder and process name
        /// for this run. It is set once by the constructor.
        /// </summary>
        private UpdateFile _updateInfo;
        private int _timeCount;
        private bool _IsRunning;
        public FrmUpdate(UpdateFile updateInfo)
        {
            InitializeComponent();
            _updateInfo = updateInfo;
        }

        private void FrmUpdate_Load(object sender, EventArgs e)
        {
            lbName.Text = AppInfo.AppTilte + " V" + AppInfo.VersionID;
            timerId.Start();
        }

        /// <summary>
        /// _timeCount makes the worker start only on the first tick, even though the timer is both
        /// enabled by the designer and started again in the load handler. The timer is then
        /// stopped.
        /// </summary>
        private void timerId_Tick(object sender, EventArgs e)
        {
            _timeCount++;
            if (_timeCount == 1)
            {
                _IsRunning = true;
                Thread thd = new Thread(UpdateData);
                // A background thread does not keep the process alive after the window closes.
                thd.IsBackground = true;
                thd.Start();
                timerId.Stop();
            }
        }
        //控制关闭
        private void FrmUpdate_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Answering Yes lets the close go ahead; nothing here signals the worker thread.
            if (_IsRunning)
            {
                if (MessageBox.Show("正准备取消更新，您是否放弃更新？", AppInfo.AppTilte, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    timerId.Stop();
                }
                else
                {
                    e.Cancel = true;
                }
            }
        }
        #region 执行升级
        /// <summary>
        /// 显示提示信息
        /// </summary>
        /// <param name="strTips"></param>
        /// <param name="proValue"></param>
        protected delegate void ShowTipsHandler(string strTips,decimal proValue);
        protected void ShowTips(string strTips, decimal proValue)
        {
            try
            {
                // Called from the worker thread, so the call is marshalled onto the UI thread and
                // re-enters this method there. Any exception, including one from Invoke on a
                // disposed form, is swallowed, so progress reporting never stops the update.
                if (InvokeRequired)
                {
                    Invoke(new ShowTipsHandler(ShowTips), new object[] { strTips,proValue });
                }
                else
                {
                    if (!pbUpdate.Visible)
                    {
                        pbUpdate.Visible = true;
                    }
                    lbTips.Text = strTips;
                    // The values passed in run from 0.4 to 1 as the steps in UpdateData advance.
                    pbUpdate.Value = proValue;
                }
            }
            catch
            {
            }
        }
        protected delegate void UpdateEndHandler(bool ret);
        protected void UpdateEnd(bool ret)
        {
            try
            {
                if (InvokeRequired)
                {
                    Invoke(new UpdateEndHandler(UpdateEnd), new object[] { ret });
                    return;
                }
            }
            catch
            {
            }
            // Clearing _IsRunning lets the window close later without the confirmation prompt.
            _IsRunning = false;
            picBack.IsRunning = false;
            if (!ret)//出异常了
            {
                this.picBack.BackgroundImage = Properties.Resources.UpdateErr;
                DeleteTempFile();//出异常了先删除掉异常文件
            }
            else
            {
                // The cancel button becomes a confirm button; its click still just closes the
                // form.
                btnClose.Text = "确定(&O)";
                this.picBack.BackgroundImage = Properties.Resources.UpdateSuccess;
            }
            // The application is started again whether or not the update succeeded.
            ProcessUtil.StartProcess(_updateInfo.AppProDic, _updateInfo.AppProName);
        }
        private void DownloadFile()
        {
            WebClient client = null;
            BinaryReader reader = null;
            FileStream fileStream = null;
            BinaryWriter writer = null;
            try
            {
                client = new WebClient();
                reader = new BinaryReader(client.OpenRead(_updateInfo.WebUrl));
                // The zip is written to ZipName, replacing any existing file of that name.
                fileStream = new FileStream(_updateInfo.ZipName, System.IO.FileMode.Create, FileAccess.Write);
                writer = new BinaryWriter(fileStream);
                if (reader.BaseStream.CanRead)
                {
                    int size = 0;
                    // BinaryReader.ReadBytes returns fewer bytes than requested only at the end of
                    // the stream, so a short chunk ends the loop. For a 2,500-byte file the chunks
                    // are 1000, 1000 and 500: the tip shows 1KB and then 2KB, and the last 500
                    // bytes are written before the break. For exactly 2,000 bytes, the third read
                    // returns an empty array.
                    while (true)
                    {
                        byte[] byReader = new byte[1000];
                        byReader = reader.ReadBytes(byReader.Length);
                        size += byReader.Length;
                        writer.Write(byReader);
                        if (byReader.Length < 1000) break;
                        ShowTips(string.Format("正在下载服务器文件中[{0}KB]...", (size/1000).ToString()), 0.5m);
                        Application.DoEvents();
                    }
                }
            }
            catch (Exception ex)
            {
                // Each step method logs and shows its error through ShowError, then rethrows.
                // UpdateData turns the exception into UpdateEnd(false).
                ShowError("下载异常，错误信息: \r\n\r\n" + ex.Message);
                throw ex;
            }
            finally
            {
                if(writer != null)writer.Close();
                if (fileStream != null) fileStream.Close();
                if (reader != null) reader.Close();
                if (fileStream != null)fileStream.Close();
                if (client != null)client.Dispose();
            }
        }
        private void DecompressionTempFile()
        {
            try
            {
                // Unpacks into DicTemp, so the application folder is touched only in the next
                // step, after extraction has succeeded.
                new ZipHelper().UnZip(_updateInfo.ZipName, _updateInfo.DicTemp);
            }
            catch (Exception ex)
            {
                ShowError("解压异常，错误信息: \r\n\r\n" + ex.Message);
                throw ex;
            }
        }
        private void UpdateFile()
        {
            try
            {
                //拷备到应用程序
                DicCopy(_updateInfo.DicTemp, _updateInfo.AppProDic);
            }
            catch (Exception ex)
            {
                ShowError("更新本地文件异常，错误信息: \r\n\r\n" + ex.Message);
                throw ex;
            }
        }

        /// <summary>
        /// Recursively copies every file and subfolder of CopyDir into DestDir, merging with what
        /// is already there: files with the same name are replaced and other files are left alone.
        /// A missing destination is created. A missing source is created empty, so nothing is
        /// copied.
        /// </summary>
        private void DicCopy(string CopyDir, string DestDir)
        {
            if (!Directory.Exists(CopyDir))
            {
                Directory.CreateDirectory(CopyDir);
            }
            if (!Directory.Exists(DestDir))
            {
                Directory.CreateDirectory(DestDir);
            }
            DirectoryInfo dinfo = new DirectoryInfo(CopyDir);
            //文件
            foreach (FileInfo file in dinfo.GetFiles())
            {
                // Deleting first is needed because File.Copy without the overwrite flag throws
                // when the target exists.
                if (File.Exists(Path.Combine(DestDir, file.Name)))
                {
                    File.Delete(Path.Combine(DestDir, file.Name));
                }
                File.Copy(file.FullName, Path.Combine(DestDir, file.Name));
            }
            //文件夹
            foreach (DirectoryInfo sub in dinfo.GetDirectories())
            {
                // Example: CopyDir\lib\a.dll ends up as DestDir\lib\a.dll.
                DicCopy(sub.FullName, Path.Combine(DestDir, sub.Name));
            }
        }
        /// <summary>
        /// Removes the downloaded zip, the whole temporary folder and the update XML file, skipping
        /// any that are already gone.
        /// </summary>
        private void DeleteTempFile()
        {
            try
            {
                if (File.Exists(_updateInfo.ZipName))
                {
                    File.Delete(_updateInfo.ZipName);
                }
                if (Directory.Exists(_updateInfo.DicTemp))
                {
                    Directory.Delete(_updateInfo.DicTemp, true);
                }
                if (File.Exists(AppInfo.UpdateXmlFile))
                {
                    File.Delete(AppInfo.UpdateXmlFile);
                }
            }
            catch (Exception ex)
            {
                ShowError("删除临时文件异常，错误信息: \r\n\r\n" + ex.Message);
                throw ex;
            }
        }
        protected void UpdateData()
        {
            ShowTips("正在下载升级文件，请耐心等待...",0.4m);
            // The target program is stopped before any file is written, because a running program
            // can hold its files open and make the copy fail.
            ProcessUtil.KillAllProcessByName(_updateInfo.AppProName);
            ShowTips("正在下载升级文件，请耐心等待...", 0.5m);
            // Each step runs only if the previous one succeeded. The first failure ends the run
            // with UpdateEnd(false) and skips the remaining steps; UpdateEnd then removes the
            // temporary files itself.
            try
            {
                DownloadFile();
            }
            catch
            {
                UpdateEnd(false);
                return;
            }
            ShowTips("正在解压文件，请耐心等待...", 0.6m);
            try
            {
                DecompressionTempFile();
            }
            catch
            {
                UpdateEnd(false);
                return;
            }            
            ShowTips("正在更新文件，请耐心等待...", 0.8m);
            try
            {
                UpdateFile();
            }
            catch
            {
                UpdateEnd(false);
                return;
            }
            ShowTips("正在删除临时文件，请耐心等待...", 0.9m);
            try
            {
                DeleteTempFile();
            }
            catch
            {
                UpdateEnd(false);
                return;
            }
            // Reached only when all four steps have succeeded.
            ShowTips("更新完毕，请重启程序！", 1m);
            UpdateEnd(true);
        }
        
        /// <summary>
        /// Writes to the log before the blocking message box, so the error is recorded even if the
        /// box is never answered.
        /// </summary>
        protected void ShowError(string text)
        {
            LogMange.WriteException(text);
            MessageBox.Show(text, AppInfo.AppTilte);
        }
        #endregion
        #region 按钮样式
        private void btnStatusMin_Click(object sender, EventArgs e)
        {
            WindowState = FormWindowState.Minimized;
        }
        private void btnStatusClose_Click(object sender, System.EventArgs e)
        {
            Close();
        }
        #endregion
        /// <summary>
        /// Uses the same closing path as the title-bar close button, so FormClosing asks for
        /// confirmation while the update is running.
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        #region Windows Form Designer generated code

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label lbName;
        private System.Windows.Forms.Label lbTips;
        private ALVOFEN.WinControl.ButtonPic btnStatusClose;
        private ALVOFEN.WinControl.ButtonPic btnStatusMin;
        private System.Windows.Forms.Timer timerId;
        private ALVOFEN.WinControl.ButtonEx btnClose;
        private ALVOFEN.WinControl.ProgressBarEx pbUpdate;
        private ALVOFEN.WinControl.GifPictureBox picBack;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmUpdate));
            this.lbName = new System.Windows.Forms.Label();
            this.lbTips = new System.Windows.Forms.Label();
            this.btnStatusClose = new ALVOFEN.WinControl.ButtonPic();
            this.btnStatusMin = new ALVOFEN.WinControl.ButtonPic();
            this.timerId = new System.Windows.Forms.Timer(this.components);
            this.btnClose = new ALVOFEN.WinControl.ButtonEx();
            this.pbUpdate = new ALVOFEN.WinControl.ProgressBarEx(this.components);
            this.picBack = new ALVOFEN.WinControl.GifPictureBox(this.components);
            this.plTitle.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnStatusClose)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnStatusMin)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picBack)).BeginInit();
            this.SuspendLayout();
            // 
            // plTitle
            // 
            this.plTitle.Controls.Add(this.btnStatusMin);
            this.plTitle.Controls.Add(this.btnStatusClose);
            this.plTitle.Controls.Add(this.lbName);
            this.plTitle.Size = new System.Drawing.Size(453, 33);
            // 
            // lbName
            // 
            this.lbName.AutoSize = true;
            this.lbName.BackColor = System.Drawing.Color.Transparent;
            this.lbName.ForeColor = System.Drawing.Color.White;
            this.lbName.Location = new System.Drawing.Point(12, 11);
            this.lbName.Name = "lbName";
            this.lbName.Size = new System.Drawing.Size(77, 12);
            this.lbName.TabIndex = 0;
            this.lbName.Text = "星云升级程序";
            // 
            // lbTips
            // 
            this.lbTips.AutoSize = true;
            this.lbTips.Location = new System.Drawing.Point(28, 48);
            this.lbTips.Name = "lbTips";
            this.lbTips.Size = new System.Drawing.Size(167, 12);
            this.lbTips.TabIndex = 4;
            this.lbTips.Text = "正在下载升级，请耐心等待...";
            // 
            // btnStatusClose
            // 
            this.btnStatusClose.BackColor = System.Drawing.Color.Transparent;
            this.btnStatusClose.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnStatusClose.DisPlayImage = global::ALVOFEN.Update.Properties.Resources.btnStatusClose;
            this.btnStatusClose.Location = new System.Drawing.Point(413, -1);
            this.btnStatusClose.Name = "btnStatusClose";
            this.btnStatusClose.Size = new System.Drawing.Size(39, 20);
            this.btnStatusClose.TabIndex = 1;
            this.btnStatusClose.TabStop = false;
            this.btnStatusClose.Click += new System.EventHandler(this.btnStatusClose_Click);
            // 
            // btnStatusMin
            // 
            this.btnStatusMin.BackColor = System.Drawing.Color.Transparent;
            this.btnStatusMin.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnStatusMin.DisPlayImage = global::ALVOFEN.Update.Properties.Resources.btnStatusMin;
            this.btnStatusMin.Location = new System.Drawing.Point(386, -1);
            this.btnStatusMin.Name = "btnStatusMin";
            this.btnStatusMin.Size = new System.Drawing.Size(28, 20);
            this.btnStatusMin.TabIndex = 2;
            this.btnStatusMin.TabStop = false;
            this.btnStatusMin.Click += new System.EventHandler(this.btnStatusMin_Click);
            // 
            // timerId
            // 
            this.timerId.Enabled = true;
            this.timerId.Tick += new System.EventHandler(this.timerId_Tick);
            // 
            // btnClose
            // 
            this.btnClose.BackColor = System.Drawing.Color.Silver;
            this.btnClose.ForeColor = System.Drawing.Color.Black;
            this.btnClose.GlowColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(132)))), ((int)(((byte)(168)))));
            this.btnClose.InnerBorderColor = System.Drawing.Color.Gray;
            this.btnClose.Location = new System.Drawing.Point(322, 216);
            this.btnClose.Name = "btnClose";
            this.btnClose.OuterBorderColor = System.Drawing.Color.Transparent;
            this.btnClose.ShineColor = System.Drawing.Color.Transparent;
            this.btnClose.Size = new System.Drawing.Size(100, 30);
            this.btnClose.TabIndex = 100;
            this.btnClose.TabStop = false;
            this.btnClose.Text = "取消(&C)";
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // pbUpdate
            // 
            this.pbUpdate.BackColor = System.Drawing.Color.White;
            this.pbUpdate.BackImage = ((System.Drawing.Image)(resources.GetObject("pbUpdate.BackImage")));
            this.pbUpdate.LightImage = ((System.Drawing.Image)(resources.GetObject("pbUpdate.LightImage")));
            this.pbUpdate.Location = new System.Drawing.Point(31, 70);
            this.pbUpdate.Name = "pbUpdate";
            this.pbUpdate.ProImage = ((System.Drawing.Image)(resources.GetObject("pbUpdate.ProImage")));
            this.pbUpdate.RectStretch = new System.Drawing.Rectangle(2, 1, 95, 10);
            this.pbUpdate.Size = new System.Drawing.Size(391, 11);
            this.pbUpdate.TabIndex = 101;
            this.pbUpdate.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            // 
            // picBack
            // 
            this.picBack.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("picBack.BackgroundImage")));
            this.picBack.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.picBack.CutNumber = 6;
            this.picBack.GifImage = global::ALVOFEN.Update.Properties.Resources.UpdateLoading;
            this.picBack.IsRunning = true;
            this.picBack.Location = new System.Drawing.Point(31, 101);
            this.picBack.Name = "picBack";
            this.picBack.Size = new System.Drawing.Size(391, 96);
            this.picBack.TabIndex = 102;
            this.picBack.TabStop = false;
            // 
            // FrmUpdate
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(246)))), ((int)(((byte)(246)))), ((int)(((byte)(246)))));
            this.ClientSize = new System.Drawing.Size(453, 269);
            this.Controls.Add(this.picBack);
            this.Controls.Add(this.pbUpdate);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.lbTips);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FrmUpdate";
            this.Text = "星云升级程序";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmUpdate_FormClosing);
            this.Load += new System.EventHandler(this.FrmUpdate_Load);
            this.Controls.SetChildIndex(this.lbTips, 0);
            this.Controls.SetChildIndex(this.btnClose, 0);
            this.Controls.SetChildIndex(this.plTitle, 0);
            this.Controls.SetChildIndex(this.pbUpdate, 0);
            this.Controls.SetChildIndex(this.picBack, 0);
            this.plTitle.ResumeLayout(false);
            this.plTitle.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnStatusClose)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnStatusMin)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picBack)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
