/*
 * Exposes one static instance, created on first use of the type, that holds a single shared SQL
 * Server DbConnect.
 */
namespace ALVOFEN.Base.SqlDal
{
    public class SqlProvider
    {
        protected static SqlProvider _Singleton = new SqlProvider();

        public static SqlProvider Singleton { get { return _Singleton; } }

        protected DbConnect _connect = new DbConnect();
        public DbConnect Connect { get { return _connect; } }
    }
}
