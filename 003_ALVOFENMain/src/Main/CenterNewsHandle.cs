using System.Windows.Forms;
using ALVOFEN.Base.Interface;
using ALVOFEN.Base.Entity;
using ALVOFEN.Main.Bll;
using ALVOFEN.Main.Common;
using System.Collections.Generic;

namespace ALVOFEN.Main.Main
{
    /// <summary>
    /// 主窗体中间新闻处理
    /// </summary>
    public class CenterNewsHandle
    {
        private FrmMainQQ _Main;
        private UCMessageListNew _ucMessageTest;
        private object _lockMainMsgobj = new object();
        public CenterNewsHandle(FrmMainQQ main)
        {
            _Main = main;
        }
        public void Init()
        {
            // The panel exists before the events are hooked, so refreshes never find it null.
            _ucMessageTest = CreateNewsPanel();

            RecentMessageProvider.Singleton.InitMessageEvent += delegate()
              {
                  RefreshCenterNews();
              };
            RecentMessageProvider.Singleton.RefreshMessageEvent += delegate(RecentMessageProvider.RefreshMessageType refreshMessageType)
            {
                RefreshCenterNews();
            };

        }

        /// <summary>
        /// Called from either provider event. Every call starts a new run ID.
        /// </summary>
        private void RefreshCenterNews()
        {
            _ucMessageTest.RunningID += 1;
            int tempRunningId = _ucMessageTest.RunningID;
            List<RecentMessage> listnews = RecentMessageProvider.Singleton.GetList();
            // A newer refresh began while the list was loading, so this older result is dropped.
            if (tempRunningId != _ucMessageTest.RunningID)
            {
                return;
            }
            _Main.BeginInvokeMethod(delegate
            {
                lock (_lockMainMsgobj)
                {
                    _ucMessageTest.lockobject = true;
                    _ucMessageTest.Init(listnews, tempRunningId);
                    // The panel is added to the tab only once. Later refreshes reuse it.
                    if (!_Main.TabPageNews.Controls.Contains(_ucMessageTest))
                    {
                        _Main.TabPageNews.Controls.Add(_ucMessageTest);
                    }
                }
            });
        }



        private UCMessageListNew CreateNewsPanel()
        {
            UCMessageListNew ucMessageTest = new UCMessageListNew();
            ucMessageTest.Dock = System.Windows.Forms.DockStyle.Fill;
            ucMessageTest.Location = new System.Drawing.Point(0, 0);
            ucMessageTest.Name = "ucMessageList";
            ucMessageTest.Padding = new System.Windows.Forms.Padding(0);
            ucMessageTest.Margin = new System.Windows.Forms.Padding(0);

            // Dock Fill resizes it to the tab, so this size is only the starting one.
            ucMessageTest.Size = new System.Drawing.Size(272, 410);
            ucMessageTest.TabIndex = 1;
            ucMessageTest.MessageClickEvent += delegate(RecentMessage msg)
            {
                NewsBoxProvider.Singleton.RemoveMessage(msg, true);
            };
            return ucMessageTest;
        }
    }
}
