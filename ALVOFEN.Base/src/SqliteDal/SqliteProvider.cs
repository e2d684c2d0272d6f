/*
 * Gives the rest of the program one shared access point to the SQLite data-access objects. A
 * single static instance is created when the type is first used. Each data-access object is built
 * once in a field initializer and handed out by a read-only property, so every caller going
 * through Singleton works with the same instances. Constructing the provider only builds these
 * objects; it opens no connection and creates no table.
 */
using ALVOFEN.Utility;
using ALVOFEN.Base.SqliteDal;
using ALVOFEN.DBUtility;

namespace ALVOFEN.Base.SqliteDal
{
    public class SqliteProvider
    {
        #region 单例
        /// <summary>
        /// Created by the static field initializer; the getter returns it with no locking or lazy
        /// check.
        /// </summary>
        protected static SqliteProvider _Singleton = new SqliteProvider();
        public static SqliteProvider Singleton
        {
            get { return _Singleton; }
        }
        #endregion

        #region 公共属性

        /// <summary>
        /// Each field is set once at construction and exposed only through a getter, and nothing in
        /// this class reassigns them.
        /// </summary>
        protected DbConnect _connect = new DbConnect();
        public DbConnect Connect
        {
            get { return _connect; }
        }

        protected ParamInfoDal _ParamInfoDal = new ParamInfoDal();
        public ParamInfoDal ParamInfoDal
        {
            get { return _ParamInfoDal; }
        }

        protected UserParamInfoDal _UserParamInfoDal = new UserParamInfoDal();
        public UserParamInfoDal UserParamInfoDal
        {
            get { return _UserParamInfoDal; }
        }

        protected FileDataDal _FileDataDal = new FileDataDal();
        public FileDataDal FileDataDal
        {
            get { return _FileDataDal; }
        }

        protected PrinterInfoDal _PrinterInfoDal = new PrinterInfoDal();
        public PrinterInfoDal PrinterInfoDal
        {
            get { return _PrinterInfoDal; }
        }

        protected TransLogDal _TransLogDal = new TransLogDal();
        public TransLogDal TransLogDal
        {
            get { return _TransLogDal; }
        }

        protected RecentMessageDal _RecentMessageDal = new RecentMessageDal();
        public RecentMessageDal RecentMessageDal
        {
            get { return _RecentMessageDal; }
        }

        protected MessageInfoDal _MessageInfoDal = new MessageInfoDal();
        public MessageInfoDal MessageInfoDal
        {
            get { return _MessageInfoDal; }
        }

        protected EnumsDataDal _EnumsDataDal = new EnumsDataDal();
        public EnumsDataDal EnumsDataDal
        {
            get { return _EnumsDataDal; }
        }

        protected PrinterInfoSettingDal _PrinterInfoSettingDal = new PrinterInfoSettingDal();
        public PrinterInfoSettingDal PrinterInfoSettingDal { get { return _PrinterInfoSettingDal; } }
        #endregion
    }
}
