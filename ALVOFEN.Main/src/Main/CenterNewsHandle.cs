/*
 * Shows the recent-message list in the main form's news tab and rebuilds it whenever the
 * recent-message provider reports its initial load or a refresh. Init builds the list control once
 * and subscribes to both events. Each refresh fetches the list, gives up if a newer refresh has
 * started, and then posts the control update through the main form. Clicking a message removes it
 * from the news box provider.
 */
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
        private UCMessageListNew _ucMessageList;
        private object _lockMainMsgobj = new object();
        public CenterNewsHandle(FrmMainQQ main)
        {
            _Main = main;
        }
        public void Init()
        {
            _ucMessageList = CreateNewsPanel();

            RecentMessageProvider.Singleton.InitMessageEvent += delegate()
              {
                  RefreshCenterNews();
              };
            RecentMessageProvider.Singleton.RefreshMessageEvent += delegate(RecentMessageProvider.RefreshMessageType refreshMessageType)
            {
                RefreshCenterNews();
            };

        }

        private void RefreshCenterNews()
        {
            // Each refresh claims a new RunningID. If another refresh bumps the counter during
            // GetList, the stale result is dropped: for example, this call took 5 and the counter
            // is now 6. The id is also handed to Init.
            _ucMessageList.RunningID += 1;
            int tempRunningId = _ucMessageList.RunningID;
            List<RecentMessage> listnews = RecentMessageProvider.Singleton.GetList();
            if (tempRunningId != _ucMessageList.RunningID)
            {
                return;
            }
            // The control update is posted through the main form rather than run on the thread
            // that raised the event. The lock serializes updates that reach this block.
            _Main.BeginInvokeMethod(delegate
            {
                lock (_lockMainMsgobj)
                {
                    _ucMessageList.lockobject = true;
                    _ucMessageList.Init(listnews, tempRunningId);
                    // The control is added to the tab page only on the first refresh; later
                    // refreshes just reload its contents.
                    if (!_Main.TabPageNews.Controls.Contains(_ucMessageList))
                    {
                        _Main.TabPageNews.Controls.Add(_ucMessageList);
                    }
                }
            });
        }



        private UCMessageListNew CreateNewsPanel()
        {
            UCMessageListNew ucMessageList = new UCMessageListNew();
            ucMessageList.Dock = System.Windows.Forms.DockStyle.Fill;
            ucMessageList.Location = new System.Drawing.Point(0, 0);
            ucMessageList.Name = "ucMessageList";
            ucMessageList.Padding = new System.Windows.Forms.Padding(0);
            ucMessageList.Margin = new System.Windows.Forms.Padding(0);

            ucMessageList.Size = new System.Drawing.Size(272, 410);
            ucMessageList.TabIndex = 1;
            // Clicking a message removes it from the news box provider, passing true as the second
            // argument.
            ucMessageList.MessageClickEvent += delegate(RecentMessage msg)
            {
                NewsBoxProvider.Singleton.RemoveMessage(msg, true);
            };
            return ucMessageList;
        }
    }
}
