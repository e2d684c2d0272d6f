/*
 * Keeps an in-memory pool of recent messages in sync with local SQLite storage. InitMessage loads
 * the pool from SQLite. AddMessage, RemoveMessage and ClearMessage change entries and set
 * IsNeedSaveSqlite on them. A background thread started by Start writes the flagged entries every
 * _Interval milliseconds through RecentMessageDal.CreateList, and Stop writes any that are still
 * flagged. Every read or write of _listRecentHistory happens under _lockUnReadObj, and the change
 * events are raised after that lock is released.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ALVOFEN.Base.Entity;
using ALVOFEN.Base.SqliteDal;
using ALVOFEN.Utility;
using System.Threading;
using ALVOFEN.Main.Common;
using ALVOFEN.Main;
using System.ComponentModel;
using ALVOFEN.Main.Properties;
using ALVOFEN.Main.Entity;

namespace ALVOFEN.Main.Bll
{
    /// <summary>
    ///  最近消息处理类
    /// </summary>
    [Description("最近消息处理类")]
    public class RecentMessageProvider
    {
        #region public members     
        /// <summary>
        /// The instance is created on the first read of this property and reused after that.
        /// </summary>
        public static RecentMessageProvider Singleton
        {
            get
            {
                if (_Singleton == null)
                {
                    _Singleton = new RecentMessageProvider();
                }
                return _Singleton;
            }
        }

        /// <summary>
        /// 获取管理线程是否正在运行中
        /// </summary>
        [Description("获取管理线程是否正在运行中")]
        public bool IsRunning
        {
            get
            {
                return _IsRunning;
            }
        }

        #region 事件
        /// <summary>
        /// 初始化数据委托
        /// </summary>
        public delegate void InitMessageHandler();

        /// <summary>
        /// 消息刷新委托
        /// </summary>
        public delegate void RefreshMessageHandler(RefreshMessageType refreshtype);

        /// <summary>
        /// 初始化数据事件
        /// </summary>
        [Description("初始化数据事件")]
        public InitMessageHandler InitMessageEvent;

        /// <summary>
        /// 消息刷新事件
        /// </summary>
        [Description("消息刷新事件")]
        public RefreshMessageHandler RefreshMessageEvent;
        /// <summary>
        /// 消息刷新类型
        /// </summary>
        [Description("消息刷新类型")]
        public enum RefreshMessageType
        {
            /// <summary>
            /// 新增消息
            /// </summary>
            Add = 0,
            /// <summary>
            /// 移除消息
            /// </summary>
            Remove = 1,
            /// <summary>
            /// 刷新消息
            /// </summary>
            Refresh = 2,
        }

        /// <summary>
        /// 后台保存线程
        /// </summary>
        [Description("后台保存线程")]
        private Thread _BackTread;     
        #endregion

        #endregion

        #region private member

        /// <summary>
        /// 消息池（启动时载入最近100条）,用于最近消息 按时间倒序排序
        /// </summary>
        [Description("消息池（启动时载入最近100条）,用于最近消息 按时间倒序排序")]
        private List<RecentMessage> _listRecentHistory = new List<RecentMessage>();

        /// <summary>
        /// 消息池锁
        /// </summary>
        [Description("消息池锁")]
        private object _lockUnReadObj = new object();

        /// <summary>
        /// 数据保存时间间隔
        /// </summary>
        private int _Interval = 30000;

        /// <summary>
        /// 是否正在运行中
        /// </summary>
        private bool _IsRunning;
        /// <summary>
        /// 是否需要停止
        /// </summary>
        private bool _NeedStop;
        /// <summary>
        /// 是否需要停止线程
        /// </summary>
        [Description("是否需要停止线程")]
        protected bool NeedStop
        {
            set
            {
                _NeedStop = value;
            }
        }
        #endregion

        #region 消息服务

        /// <summary>
        /// Backing field for Singleton; it stays null until Singleton is first read.
        /// </summary>
        protected static RecentMessageProvider _Singleton;
        /// <summary>
        /// 启动消息服务
        /// </summary>
        [Description("启动消息服务")]
        public void Restart()
        {
            // Stop writes flagged entries before InitMessage replaces _listRecentHistory with a
            // freshly loaded list; in the other order, unsaved changes in the old list would be
            // discarded with it.
            Stop();
            InitMessage();
            Start();
        }
        /// <summary>
        /// 启动消息线程
        /// </summary>
        [Description("启动消息线程")]
        private void Start()
        {
            // _IsRunning is set before the thread exists, so a Stop called right after Start still
            // waits on it.
            _IsRunning = true;
            NeedStop = false;
            // As a background thread it does not keep the process alive on exit.
            _BackTread = new Thread(new ThreadStart(Run));
            _BackTread.Name = "RecentMessageThread";
            _BackTread.IsBackground = true;
            _BackTread.Start();
        }
        /// <summary>
        /// 停止消息线程
        /// </summary>
        [Description("停止消息线程")]
        public void Stop()
        {
            // Run reads this flag only at the top of its loop, after a sleep of up to _Interval,
            // so the flag alone does not end the thread quickly.
            NeedStop = true;
            // Waits at most 5 × 100 ms = 500 ms while a save pass is in progress; Run clears
            // _IsRunning before it sleeps, so an idle thread ends this wait at once.
            for (int i = 0; IsRunning && i < 5; i++)
            {
                Thread.Sleep(100);
            }
            if (_BackTread != null)
            {
                try
                {
                    // Abort ends the thread even while it sleeps; any exception from the call is
                    // swallowed.
                    _BackTread.Abort();
                }
                catch { }
            }
            List<RecentMessage> needsavelist = new List<RecentMessage>();
            lock (_lockUnReadObj)
            {
                // Unlike Run, this keeps the flags set until the write succeeds, so a failed write
                // here leaves the entries flagged.
                needsavelist = _listRecentHistory.FindAll(m => m.IsNeedSaveSqlite == true); 
            }
            if (needsavelist.Count > 0)
            {
                ALVOFEN.Utility.StopwatchEx.Start();
                try
                {
                    SqliteProvider.Singleton.RecentMessageDal.CreateList(needsavelist);
                    needsavelist.ForEach(m => { m.IsNeedSaveSqlite = false; });
                }
                catch (Exception ex)
                {
                    LogMange.WriteException("批量写入RecentMessage信息,详细信息如下：\r\n" + ex.Message);
                }
                // The timing and count line is logged whether or not the write failed.
                LogMange.WriteException("批量RecentMessage更新至本地sqlite: time:" + StopwatchEx.Stop() + "    count:" + needsavelist.Count);
            }
        }
        /// <summary>
        /// 运行中的消息线程(保存至本地)
        /// </summary>
        [Description("运行中的消息线程(保存至本地)")]
        private void Run()
        {
            while (!_NeedStop)
            {
                _IsRunning = true;
                List<RecentMessage> needsavelist = new List<RecentMessage>();
                lock (_lockUnReadObj)
                {
                    // Collecting the flagged entries and clearing their flags in one locked step
                    // means a change made during the write sets the flag again and is saved on the
                    // next pass.
                    needsavelist = _listRecentHistory.FindAll(m => m.IsNeedSaveSqlite == true);
                    needsavelist.ForEach(m => { m.IsNeedSaveSqlite = false; });
                }
                if (needsavelist.Count > 0)
                {
                    ALVOFEN.Utility.StopwatchEx.Start();
                    try
                    {
                        SqliteProvider.Singleton.RecentMessageDal.CreateList(needsavelist);
                    }
                    catch (Exception ex)
                    {
                        lock (_lockUnReadObj)
                        {
                            // On failure the flags are restored so the next pass retries the same
                            // entries.
                            needsavelist.ForEach(m => { m.IsNeedSaveSqlite = true; });
                        }
                        LogMange.WriteException("批量写入RecentMessage信息,详细信息如下：\r\n" + ex.Message);
                    }
                    LogMange.WriteException("批量RecentMessage更新至本地sqlite: time:" + StopwatchEx.Stop() + "    count:" + needsavelist.Count);
                }
                _IsRunning = false;
                // With _Interval = 30000 the thread sleeps for 30 seconds between passes.
                System.Threading.Thread.Sleep(_Interval);
            }
        }

        /// <summary>
        /// 初始化消息
        /// </summary>
        [Description("初始化消息")]
        public void InitMessage()
        {
                // Loads at most 100 stored messages.
                List<RecentMessage> listRecdntMessageData = SqliteProvider.Singleton.RecentMessageDal.GetRecentList(100);
                // The placeholder system message is appended only when fewer than 100 rows came
                // back. For example, 37 rows give 38 entries. Its IsNeedSaveSqlite is false, so it
                // is never written.
                if (listRecdntMessageData.Count < 100)
                {
                    listRecdntMessageData.Add(new RecentMessage
                    {
                        CreateDate = new DateTime(1900, 1, 1),
                        DateFormat = new DateTime(1900, 1, 1).ToString("yyyyMMdd"),
                        MsgType = 0,
                        Remark = "欢迎使用点店通",
                        ImageData = ImageUtil.ConvertImgToBytes(Resources.message_welcome_default),
                        Title = "系统消息",
                        IsNeedSaveSqlite = false,
                        Status = 0,
                    });
                }
                foreach (RecentMessage m in listRecdntMessageData)
                {
                    // Entries that were just loaded match storage, so none of them start flagged.
                    m.IsNeedSaveSqlite = false;
                    try
                    {
                        // DisplayImage falls back to the default resource both when conversion
                        // returns null and when it throws.
                        m.DisplayImage = ImageUtil.ConvertBytesToImg(m.ImageData);
                        if (m.DisplayImage == null)
                        {
                            m.DisplayImage = Resources.message_welcome_default;
                        }
                    }
                    catch
                    {
                        m.DisplayImage = Resources.message_welcome_default;
                    }
                }
                // Sorts newest first; the placeholder's year-1900 CreateDate puts it last.
                listRecdntMessageData = listRecdntMessageData.OrderByDescending(a => a.CreateDate).ToList();
                lock (_lockUnReadObj)
                {
                    // The field gets a new list reference, so lists already returned by GetList
                    // are unaffected.
                    _listRecentHistory = listRecdntMessageData;
                }
                if (InitMessageEvent != null)
                {
                    InitMessageEvent();
                }
        }

        /// <summary>
        /// 新增消息
        /// </summary>
        [Description("新增消息")]
        public void AddMessage(RecentMessage msg)
        {
            lock (_lockUnReadObj)
            {
                // A message is identified by its Jason and MsgType together.
                RecentMessage existed = _listRecentHistory.Find(m => m.Jason == msg.Jason && m.MsgType == msg.MsgType);
                if (existed == null)
                {
                    // An unknown message joins the pool only when its Status is 1, and it keeps
                    // whatever IsNeedSaveSqlite value the caller gave it.
                    if (msg.Status == 1)
                    {
                        _listRecentHistory.Add(msg);
                    }
                }
                else
                {
                    // Updates the existing entry in place and flags it. Status is copied as given,
                    // so an add with Status 0 marks the entry as cleared.
                    existed.CreateDate = msg.CreateDate;
                    existed.MsgType = msg.MsgType;
                    existed.Title = msg.Title;
                    existed.Remark = msg.Remark;
                    existed.NotReadCount = msg.NotReadCount;
                    existed.ImageData = msg.ImageData;
                    existed.Status = msg.Status;
                    existed.IsNeedSaveSqlite = true;
                }
                // Re-sorting builds a new list and assigns it to the field.
                _listRecentHistory = _listRecentHistory.OrderByDescending(a => a.CreateDate).ToList();
            }
            if (RefreshMessageEvent != null)
            {
                // Raised even when nothing changed, for example for an unknown message whose
                // Status is not 1.
                RefreshMessageEvent(RefreshMessageType.Add);
            }
        }
        /// <summary>
        /// 移除消息
        /// </summary>
        [Description("移除消息")]
        public void RemoveMessage(RecentMessage msg)
        {
            lock (_lockUnReadObj)
            {
                RecentMessage existed = _listRecentHistory.Find(m => m.Jason == msg.Jason && m.MsgType == msg.MsgType);
                // Only an entry with Status 1 is changed to 0 and flagged. Unknown or
                // already-cleared entries are left alone, but the Remove event below still fires.
                if (existed != null && existed.Status == 1)
                {
                    existed.Status = 0;
                    existed.IsNeedSaveSqlite = true;
                }
            }
            if (RefreshMessageEvent != null)
            {
                RefreshMessageEvent(RefreshMessageType.Remove);
            }
        }

        /// <summary>
        /// 清除消息
        /// </summary>
        [Description("清除消息")]
        public void ClearMessage()
        {
            lock (_lockUnReadObj)
            {
                //批量清楚状态，优化已读消息重复更新数据库
                foreach (RecentMessage msg in _listRecentHistory)
                {
                    // Entries already at Status 0 are skipped, so they are not flagged and written
                    // again.
                    if (msg.Status == 1)
                    {
                        msg.Status = 0;
                        msg.IsNeedSaveSqlite = true;
                    }
                }
            }
            if (RefreshMessageEvent != null)
            {
                RefreshMessageEvent(RefreshMessageType.Remove);
            }
        }

        /// <summary>
        /// 获取消息池中的消息总数（不论是否已读）
        /// </summary>
        [Description("获取消息池中的消息总数（不论是否已读）")]
        public int GetCount()
        {
            int curCount;
            lock (_lockUnReadObj)
            {
                // The count includes the placeholder entry when InitMessage added it.
                curCount = _listRecentHistory.Count;
            }
            return curCount;
        }

        /// <summary>
        /// 获取消息池的副本（含已读消息）
        /// </summary>
        [Description("获取消息池的副本（含已读消息）")]
        public List<RecentMessage> GetList()
        {
            // Returns a copy of the field's current list, taken under the lock.
            lock (_lockUnReadObj)
            {
                // The elements are the same RecentMessage instances as in the pool, so changes
                // made through them affect the pool and bypass the lock.
                return new List<RecentMessage>(_listRecentHistory);
            }
        }
        #endregion
    }
}
