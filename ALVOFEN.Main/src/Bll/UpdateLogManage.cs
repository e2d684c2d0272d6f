/*
 * Syncs software update log entries from a web service into a local SQLite table, and decides
 * whether the update log window should open on its own. Init first pulls new entries. It then
 * compares the newest stored VersionID with a per-store parameter holding the last version marked
 * as read. The window opens only when the two differ and the show-status parameter is "1". Update
 * writes the newest VersionID into that parameter. GetUpdateLogList syncs and then returns all
 * stored entries for GAppInfo.SoftID, newest first.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ALVOFEN.Main.Common;
using ALVOFEN.Utility;
using ALVOFEN.Base.SqliteDal;
using ALVOFEN.Main.Entity;
using System.ComponentModel;
using ALVOFEN.Main.InitService;
using ALVOFEN.Main.WebService;
using ALVOFEN.Main.Sqlite;
using ALVOFEN.Base.Comm;

namespace ALVOFEN.Main.Bll
{
    public class UpdateLogManage
    {
        /// <summary>
        /// Created once when the type is initialized.
        /// </summary>
        protected static UpdateLogManage _Singleton = new UpdateLogManage();
        public static UpdateLogManage Singleton
        {
            get
            {
                return _Singleton;
            }
        }
        /// <summary>
        /// 是否自动启动升级版界面
        /// </summary>
        [Description("是否自动启动升级版界面")]
        public bool IsNeedOpenUpdateWindow { get; set; }

        /// <summary>
        /// 初始化
        /// </summary>
        [Description("初始化")]
        public void Init()
        {
            // Any exception is swallowed, leaving IsNeedOpenUpdateWindow at its previous value,
            // which is false if it was never set.
            try
            {
                // The sync result is ignored, so the decision below still uses whatever entries
                // are already stored locally.
                InitUpdateLogMode();
                bool result = false;
                var model = RepositoryProvider.Singleton.SoftUpdateLogDal.GetMaxDateModel();
                if (model != null)
                {
                    // GetParam returns an empty string when the service call fails, so a failed
                    // read counts as a different version. Example: stored parameter "A", newest
                    // VersionID "B" and show status "1" give true. If the status read also fails
                    // it returns empty, not "1", which gives false.
                    string CurrentLogVersionID = GetParam(ParamEnum.Param.CommonMainShowUpdateLogVersion);
                    if (CurrentLogVersionID != model.VersionID)
                    {
                        string CurrentShowStatus = GetParam(ParamEnum.Param.CommonMainShowUpdateLog);
                        if (CurrentShowStatus == "1")
                        {
                            result = true;
                        }
                        else
                        {
                            result = false;
                        }
                    }
                    else
                    {
                        result = false;
                    }
                }
                else
                {
                    result = false;
                }
                IsNeedOpenUpdateWindow = result;
            }
            catch { }
        }
        /// <summary>
        /// 已读完最新版本升级信息
        /// </summary>
        [Description("已读完最新版本升级信息")]
        public void Update()
        {
            // Does nothing when the local table has no entries, and the result of SetParm is
            // ignored.
            var model = RepositoryProvider.Singleton.SoftUpdateLogDal.GetMaxDateModel();
            if (model != null)
            {
                this.SetParm( ParamEnum.Param.CommonMainShowUpdateLogVersion, model.VersionID);                
            }
        }

        /// <summary>
        /// 初始化本地数据(缓存)
        /// </summary>
        [Description("初始化本地数据(缓存)")]
        public bool InitUpdateLogMode(bool isneedcreatetable = true)
        {
            // Init and GetUpdateLogList both use the default, so the table is created on every
            // sync.
            if (isneedcreatetable)
                RepositoryProvider.Singleton.SoftUpdateLogDal.CreateTable();
            // The newest stored date is passed to the service as inDate to ask for entries by
            // increment; it is null when the table is empty.
            DateTime? inDate = RepositoryProvider.Singleton.SoftUpdateLogDal.GetMaxDate();
            SuccessReult<List<SoftUpdate>> Result = WSProvider.Singleton.InitServer.GetSoftUpdateListByInc(GAppInfo.SoftID, inDate);
            if (!Result.IsSuccess)
                return false;
            // Applied oldest first.
            List<SoftUpdate> list = Result.Entity.OrderBy(a=>a.UpdateDate).ToList();
            foreach (var item in list)
            {
                // An entry whose SoftID and VersionID already exist locally is updated from the
                // service entity; any other entry is inserted after conversion.
                if (RepositoryProvider.Singleton.SoftUpdateLogDal.GetModel(item.SoftID, item.VersionID) != null)
                {
                    RepositoryProvider.Singleton.SoftUpdateLogDal.UpdateModel(item);
                }
                else
                {
                    RepositoryProvider.Singleton.SoftUpdateLogDal.Create(ConvertToUpdateLog(item));
                }
            }
            return true;
        }

        
      

        /// <summary>
        /// 获取有效的日志信息
        /// </summary>
        [Description("获取有效的日志信息")]
        public SuccessReult<List<SoftUpdate>> GetUpdateLogList()
        {
            // A failed sync returns a failure result even when local entries exist.
            if (!InitUpdateLogMode())
            {
                return new SuccessReult<List<SoftUpdate>> { IsSuccess=false, Message = "获取点店通升级日志失败！" };            
            }
            // Stored entries are converted back to the service type and sorted newest first.
            List<SoftUpdate> updatelist = ConvertToUpdateLogMode(RepositoryProvider.Singleton.SoftUpdateLogDal.GetList(GAppInfo.SoftID));
            return new SuccessReult<List<SoftUpdate>> { IsSuccess=true, Entity = updatelist.OrderByDescending(a => a.UpdateDate).ToList() };         
        }


        /// <summary>
        /// 服务器端实体转为本地SQLite实体
        /// </summary>
        [Description("服务器端实体转为本地SQLite实体")]
        private SoftUpdateLog ConvertToUpdateLog(SoftUpdate m)
        {
            // A null input gives a null result.
            if (m == null)
            {
                return null;
            }
            return new SoftUpdateLog
            {
                SoftID = m.SoftID,
                ID = m.ID,
                VersionID = m.VersionID,
                UpdateDate = m.UpdateDate,
                AddFunDescription = m.AddFunDescription,
                ImproveFunDescription = m.ImproveFunDescription,
                BugRepairDescription = m.BugRepairDescription,
            };
        }

        /// <summary>
        /// 本地SQLite实体集合转为服务器端实体集合
        /// </summary>
        [Description("本地SQLite实体集合转为服务器端实体集合")]
        private List<SoftUpdate> ConvertToUpdateLogMode(List<SoftUpdateLog> list)
        {
            List<SoftUpdate> tempList = new List<SoftUpdate>();
            foreach (var item in list)
            {
                tempList.Add( ConvertToUpdateLogMode(item));
            }
            return tempList;
        }

        /// <summary>
        /// 本地SQLite实体转为服务器端实体
        /// </summary>
        [Description("本地SQLite实体转为服务器端实体")]
        private SoftUpdate ConvertToUpdateLogMode(SoftUpdateLog m)
        {
            if (m == null)
            {
                return null;
            }
            return new SoftUpdate
            {
                SoftID = m.SoftID,
                ID = m.ID,
                VersionID = m.VersionID,
                UpdateDate = m.UpdateDate,
                AddFunDescription = m.AddFunDescription,
                ImproveFunDescription = m.ImproveFunDescription,
                BugRepairDescription = m.BugRepairDescription,
            };
        }

        /// <summary>
        /// 获取更据参数信息
        /// </summary>
        private string GetParam( ParamEnum.Param Param)
        {
            // The value is keyed by the current store's StoreID and the enum member's name.
            SuccessReult<string> reult = WSProvider.Singleton.ParamServer.GetValue(AppInfo.CurStore.StoreID,Param.ToString());
            if (!reult.IsSuccess)
            {
                return string.Empty;
            }
            return reult.Entity;
        }
        private bool SetParm( ParamEnum.Param paramenum, string value)
        {
            // Only the success flag is returned; the Entity value of the result is not read.
            SuccessReult<bool> reult = WSProvider.Singleton.ParamServer.SetValue(AppInfo.CurStore.StoreID, paramenum.ToString(), value);
            if (!reult.IsSuccess)
            {
                return false;
            }
            return true;
        }


    }
   
}
