using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using ALVOFEN.Base.Comm;
using ALVOFEN.Base.Entity;
using ALVOFEN.Utility;

namespace ALVOFEN.Main.Bll
{
    [Description("消息盒子处理类：未读的新消息，显示在右下角的消息盒子和托盘图标中")]
    public class NewsBoxProvider
    {
        protected static NewsBoxProvider _Singleton = new NewsBoxProvider();
        public static NewsBoxProvider Singleton
        {
            get { return _Singleton; }
        }

        public delegate void InitMessageHandler(List<RecentMessage> list);
        public delegate void RefreshMessageHandler();
        public delegate void RemoveMessageHandler(RecentMessage msg);

        [Description("显示消息盒子事件")]
        public InitMessageHandler InitMessageEvent;
        [Description("消息刷新事件（托盘图标）")]
        public RefreshMessageHandler RefreshMessageEvent;
        [Description("消息移除事件")]
        public RemoveMessageHandler RemoveMessageEvent;

        private List<RecentMessage> _listNews = new List<RecentMessage>();
        private object _lockObj = new object();

        [Description("启动：清空未读消息")]
        public void Restart()
        {
            Stop();
            if (RefreshMessageEvent != null) RefreshMessageEvent();
        }

        [Description("停止")]
        public void Stop()
        {
            lock (_lockObj) _listNews = new List<RecentMessage>();
        }

        [Description("新消息到达：加入未读列表，按设置弹出消息盒子")]
        public void AddMessage(RecentMessage msg)
        {
            List<RecentMessage> list;
            lock (_lockObj)
            {
                // One entry per Jason and MsgType pair: an older message of the same pair is
                // dropped, so the newest one sits at index 0.
                _listNews.RemoveAll(m => m.Jason == msg.Jason && m.MsgType == msg.MsgType);
                _listNews.Insert(0, msg);
                // Handlers get a copy taken under the lock, so they never see the live list
                // change. The events fire only after the lock is released.
                list = new List<RecentMessage>(_listNews);
            }
            if (RefreshMessageEvent != null) RefreshMessageEvent();
            // The box pops up only when MessageBoxDisplay is "1". The tray refresh above runs
            // either way.
            if (InitMessageEvent != null && GParamHelper.GetCommParmByEnum(EnumCommParam.MessageBoxDisplay) == "1") InitMessageEvent(list);
        }

        [Description("移除全部消息")]
        public void RemoveMessage(bool isNotify)
        {
            List<RecentMessage> list;
            lock (_lockObj)
            {
                // Swaps in a fresh list under the lock, then sends a notice for each old message
                // outside it.
                list = _listNews;
                _listNews = new List<RecentMessage>();
            }
            list.ForEach(m => Removed(m, isNotify));
            if (RefreshMessageEvent != null) RefreshMessageEvent();
        }

        [Description("移除一条消息")]
        public void RemoveMessage(RecentMessage msg, bool isNotify)
        {
            lock (_lockObj) _listNews.Remove(msg);
            Removed(msg, isNotify);
            if (RefreshMessageEvent != null) RefreshMessageEvent();
        }

        private void Removed(RecentMessage msg, bool isNotify)
        {
            if (isNotify && RemoveMessageEvent != null) RemoveMessageEvent(msg);
        }

        [Description("最新一条消息的图片，没有消息时为null")]
        public Bitmap GetLasterImage()
        {
            lock (_lockObj)
            {
                if (_listNews.Count == 0) return null;
                // Falls back from DisplayImage to the decoded ImageData, then to the default
                // resource. The cast yields null for an image that is not a Bitmap.
                return (_listNews[0].DisplayImage ?? ImageUtil.ConvertBytesToImg(_listNews[0].ImageData) ?? Properties.Resources.message_welcome_default) as Bitmap;
            }
        }
    }
}
