/*
 * Gives one shared access point to the program's data access objects: a static instance built when
 * the class is first used, holding one instance of each DAL for its lifetime. Callers reach the
 * SQLite-backed classes, the SqlDal classes and DbConnect through its properties, for example
 * RepositoryProvider.Singleton.MessageInfoDal.Create(entity). All callers therefore share the same
 * DAL objects.
 */
using System.Data.SQLite;

namespace ALVOFEN.Main.Dal
{
    /// <summary>
    /// 数据操作类
    /// </summary>
    public class RepositoryProvider
    {
        /// <summary>
        /// 实体化
        /// </summary>
        protected static RepositoryProvider _Singleton=new RepositoryProvider();


        /// <summary>
        /// 实体对象:RepositoryProvider
        /// </summary>
        public static RepositoryProvider Singleton
        {
            // Returns the same instance on each call; nothing here replaces it after type
            // initialisation.
            get
            {
                return _Singleton;
            }
        }





        /// <summary>
        /// 参数配置表
        /// </summary>
        protected ALVOFEN.Main.SqliteDal.ParamInfoDal _paramInfoDal = new ALVOFEN.Main.SqliteDal.ParamInfoDal();


        /// <summary>
        /// 参数配置表
        /// </summary>
        public ALVOFEN.Main.SqliteDal.ParamInfoDal ParamInfoDal
        {
            get
            {
                return _paramInfoDal;
            }
        }





        /// <summary>
        /// 文件数据
        /// </summary>
        protected FileDataDal _FileDataDal = new FileDataDal();


        /// <summary>
        /// 文件数据
        /// </summary>
        public FileDataDal FileDataDal
        {
            get
            {
                return _FileDataDal;
            }
        }



        /// <summary>
        /// 单据使用信息
        /// </summary>
        protected SheetUseInfoDal _SheetUseInfoDal = new SheetUseInfoDal();

        /// <summary>
        /// 单据使用信息
        /// </summary>
        public SheetUseInfoDal SheetUseInfoDal
        {
            get
            {
                return _SheetUseInfoDal;
            }
        }





        /// <summary>
        /// 表格列配置
        /// </summary>
        protected ALVOFEN.Main.SqliteDal.ColumnInfoDal _ColumnInfoDal = new ALVOFEN.Main.SqliteDal.ColumnInfoDal();

        /// <summary>
        /// 表格列配置
        /// </summary>
        public ALVOFEN.Main.SqliteDal.ColumnInfoDal ColumnInfoDal
        {
            get
            {
                return _ColumnInfoDal;
            }
        }


        /// <summary>
        /// 消息记录
        /// </summary>
        protected MessageInfoDal _MessageInfoDal = new MessageInfoDal();

        /// <summary>
        /// 消息记录
        /// </summary>
        public MessageInfoDal MessageInfoDal
        {
            get
            {
                return _MessageInfoDal;
            }
        }

        /// <summary>
        /// 打印机
        /// </summary>
        protected PrinterInfoDal _PrinterInfoDal = new PrinterInfoDal();

        /// <summary>
        /// 打印机
        /// </summary>
        public PrinterInfoDal PrinterInfoDal
        {
            get
            {
                return _PrinterInfoDal;
            }
        }



        /// <summary>
        /// 打印
        /// </summary>
        protected PrintTimeDal _PrintTimeDal = new PrintTimeDal();

        /// <summary>
        /// 打印
        /// </summary>
        public PrintTimeDal PrintTimeDal
        {
            get
            {
                return _PrintTimeDal;
            }
        }



        /// <summary>
        /// 代码
        /// </summary>
        protected ALVOFEN.Main.SqlDal.ItemDal _ItemDal = new ALVOFEN.Main.SqlDal.ItemDal();

        /// <summary>
        /// 代码
        /// </summary>
        public ALVOFEN.Main.SqlDal.ItemDal ItemDal
        {
            get
            {
                return _ItemDal;
            }
        }


        /// <summary>
        /// 客户
        /// </summary>
        protected ALVOFEN.Main.SqlDal.CustDal _CustDal = new ALVOFEN.Main.SqlDal.CustDal();

        /// <summary>
        /// 客户
        /// </summary>
        public ALVOFEN.Main.SqlDal.CustDal CustDal
        {
            get
            {
                return _CustDal;
            }
        }


        /// <summary>
        /// 往来单位
        /// </summary>
        protected ALVOFEN.Main.SqlDal.SupplierDal _SupplierDal = new ALVOFEN.Main.SqlDal.SupplierDal();

        /// <summary>
        /// 往来单位
        /// </summary>
        public ALVOFEN.Main.SqlDal.SupplierDal SupplierDal
        {
            get
            {
                return _SupplierDal;
            }
        }


        /// <summary>
        /// 单据
        /// </summary>
        protected ALVOFEN.Main.SqlDal.SheetDal _SheetDal = new ALVOFEN.Main.SqlDal.SheetDal();

        /// <summary>
        /// 单据
        /// </summary>
        public ALVOFEN.Main.SqlDal.SheetDal SheetDal
        {
            get
            {
                return _SheetDal;
            }
        }


        /// <summary>
        /// 微信聊天内容
        /// </summary>
        protected WeiXinChatContentDal _WeiXinChatContentDal = new WeiXinChatContentDal();

        /// <summary>
        /// 微信聊天内容
        /// </summary>
        public WeiXinChatContentDal WeiXinChatContentDal
        {
            get
            {
                return _WeiXinChatContentDal;
            }
        }


        /// <summary>
        /// 数据库连接
        /// </summary>
        protected DbConnect _connect = new DbConnect();


        /// <summary>
        /// 数据库连接
        /// </summary>
        public DbConnect Connect
        {
            get
            {
                return _connect;
            }
        }

    }
}
