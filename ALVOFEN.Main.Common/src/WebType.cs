namespace ALVOFEN.Main.Common
{
    /// <summary>
    /// 服务发布成web服务的地址类型
    /// </summary>
    public enum WebType
    {
        /// <summary>
        ///  api客户端控件
        /// </summary>
        API,
        /// <summary>
        /// webservice地址
        /// </summary>
        WEBSERVICE = 12,
        /// <summary>
        /// WCF地址
        /// </summary>
        WCF = 21,
        /// <summary>
        /// web地址
        /// </summary>
        WEB = 31,
        /// <summary>
        /// 报表地址
        /// </summary>
        Report = 41,
        /// <summary>
        /// 文件地址
        /// </summary>
        File = 51,
        /// <summary>
        /// 实时通讯
        /// </summary>
        Socket = 61,
        /// <summary>
        /// 实时通讯的服务端点
        /// </summary>
        SocketPort = 62,
        /// <summary>
        /// 微信地址,如菜单发布
        /// </summary>
        WeiXin = 71,

        /// <summary>
        /// QQ官方服务器
        /// </summary>
        QQLink = 81,

        /// <summary>
        /// 正式版本部署
        /// </summary>
        FormalVersion = 91,

        /// <summary>
        /// 主接口地址(版本检查)
        /// </summary>
        ApiMain,
        /// <summary>
        /// 实时通讯地址
        /// </summary>
        SocketUrl,
        /// <summary>
        /// 客服地址
        /// </summary>
        SERVICE,
        /// <summary>
        /// webservice(.asmx)所在地址
        /// </summary>
        WindowsJXC,
    }

    /// <summary>
    /// WEB地址的值
    /// </summary>
    public enum WEB
    {
        /// <summary>
        /// 空
        /// </summary>
        NONE,
        /// <summary>
        /// 用户注册
        /// </summary>
        UserRegister,
        /// <summary>
        /// 找回密码
        /// </summary>
        UserFindPwd,
        /// <summary>
        /// 修改密码
        /// </summary>
        UserChangePwd,
        /// <summary>
        /// 加入企业
        /// </summary>
        CompanyJoin,
        /// <summary>
        /// 报表登录
        /// </summary>
        ReportLogin,
        /// <summary>
        /// 上传文件
        /// </summary>
        UploadFile,
        /// <summary>
        /// 下载文件
        /// </summary>
        DownlodFile,
        /// <summary>
        /// 下载Excel模板
        /// </summary>
        DownloadItemExcel,
        /// <summary>
        /// 微信绑定
        /// </summary>
        WeiXinBing,
        /// <summary>
        /// 微信菜单应用
        /// </summary>
        WeiXinMenu,
        /// <summary>
        /// 微信回复应用
        /// </summary>
        WeiXinReply,
        /// <summary>
        /// 微信素材应用
        /// </summary>
        WeiXinMaterial,
        /// <summary>
        /// MIMERIX
        /// </summary>
        MIMERIX,
        /// <summary>
        /// 找回密码页面
        /// </summary>
        Web_Find,
        /// <summary>
        /// 文件上传地址
        /// </summary>
        file,
    }



    /// <summary>
    /// 服务名称的值
    /// </summary>
    public enum WEBSERVICE
    {
        /// <summary>
        /// NONE is zero, so an unset WEBSERVICE value reads as NONE.
        /// </summary>
        NONE,
        /// <summary>
        /// 用户服务WCF服务
        /// </summary>
        UserService,
        /// <summary>
        /// 企业服务WCF服务
        /// </summary>
        CompanyService,
        /// <summary>
        /// 订单服务WCF服务
        /// </summary>
        OrderService,
        /// <summary>
        /// 门店服务WCF服务
        /// </summary>
        ShopService,
        /// <summary>
        /// 商品服务WCF服务
        /// </summary>
        ItemService,
        /// <summary>
        /// 系统服务WCF服务
        /// </summary>
        SystemService,
        /// <summary>
        /// 软件版本更新
        /// </summary>
        SoftVersion,
        /// <summary>
        /// 微信服务处理
        /// </summary>
        WeiXinService
    }
}
