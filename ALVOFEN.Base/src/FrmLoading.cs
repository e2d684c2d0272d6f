/*
 * Runs caller-supplied work on a thread-pool thread while showing an animated wait form, then
 * closes the form. The caller assigns RunningBackgroup before showing the form. The delegate
 * receives the form, so it can read IsStop and set PorgressTips. If the delegate throws, the error
 * is logged and ShowMessage reports it.
 */
using System;
using System.Windows.Forms;
using ALVOFEN.Base.Comm;
using System.Threading;
using ALVOFEN.Base.Properties;

namespace ALVOFEN.Base
{
    /// <summary>
    /// 进度条窗体类
    /// </summary>
    public partial class FrmLoading : FrmChild
    {
        public delegate void DelegateData(FrmLoading form);
        /// <summary>
        /// When this is left null, nothing runs, but the form still closes.
        /// </summary>
        public DelegateData RunningBackgroup;

        private bool _isStop;

        public string PorgressTips
        {
            get { return this.lbTips.Text; }
            set 
            { 
                // The setter is called from the worker thread, so the label is updated through
                // InvokeMethod instead of directly.
                InvokeMethod(() =>
                {
                    this.lbTips.Text = value;

                    this.lbTips.Refresh();
                }); 
            }
        }

        public bool IsStop
        {
            get { return _isStop; }
            set { _isStop = value; }
        }

        public FrmLoading(string titleName)
        {
            InitializeComponent(); 

            this.Text = titleName;
            lbTips.Text = string.Empty; 
        }

        public FrmLoading(string titleName, string tips) 
        {
            InitializeComponent();

            this.Text = titleName;
            lbTips.Text = tips; 
        }


        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            // The work is started in OnLoad, so the form's handle already exists when the worker
            // later calls InvokeMethod.
            ThreadPool.QueueUserWorkItem(ProgressThread);
        }

        private void ProgressThread(object status)
        {
            // If IsStop is already set, the worker returns at once, running neither the delegate
            // nor the close.
            if (IsStop)
                return;

             //等待界面显示
            Application.DoEvents();
            
            try
            {
                if(RunningBackgroup != null)
                    RunningBackgroup(this);
            }
            catch(Exception e)
            {
                ALVOFEN.Main.Common.LogMange.WriteException("批处理异常: " + e.Message);

                ShowMessage(Resources.Str_FrmProgress_BatchFail);

                InvokeMethod(new ThreadStart(() => { this.Close(); }));    
            }

            InvokeMethod(new ThreadStart(() => 
            {
                this.Close();
            }));
        }

        protected override void OnClosed(EventArgs e)
        {
            // picBack is released when the form closes.
            this.picBack.Dispose();

            base.OnClosed(e);
        }
    }
}
