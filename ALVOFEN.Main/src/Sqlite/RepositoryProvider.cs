/*
 * Provides a local data-access base class derived from the shared one, and a process-wide
 * singleton that holds one SoftUpdateLogDal created along with it.
 */
namespace ALVOFEN.Main.Sqlite
{
    /// <summary>
    /// 本地数据访问基类：用户自己的数据库 ShopReadSqliteDb（登录时设置）
    /// </summary>
    public class RepositoryBase : ALVOFEN.Base.SqliteDal.RepositoryBase
    {
    }

    public class RepositoryProvider
    {
        protected static RepositoryProvider _Singleton = new RepositoryProvider();
        public static RepositoryProvider Singleton
        {
            get { return _Singleton; }
        }

        protected SoftUpdateLogDal _SoftUpdateLogDal = new SoftUpdateLogDal();
        public SoftUpdateLogDal SoftUpdateLogDal
        {
            get { return _SoftUpdateLogDal; }
        }
    }
}
