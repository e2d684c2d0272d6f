using ALVOFEN.DBUtility ;

namespace ALVOFEN.Main
{
    /// <summary>
    /// 可把需要配置SQL语句写这里，
    /// 系统调用这里的内容会根据配置文件的值变化做响应
    /// </summary>
    public enum SqlStr
    {
        /// <summary>
        /// 缺省值为空串
        /// </summary>
        None =0,

        #region 资料

        /// <summary>
        /// 客户信息
        /// </summary>
        SupInfo =11,
        /// <summary>
        /// 档案信息
        /// </summary>
        ItemInfo =12,
        /// <summary>
        /// 档案基本信息
        /// </summary>
        ItemBaseInfo =13,
        /// <summary>
        /// 客户信息
        /// </summary>
        CustInfo =14,
        #endregion

        #region 单据
        /// <summary>
        /// 获取单据号
        /// </summary>
        GetSheetNo =21,
        /// <summary>
        /// 获取默认仓库
        /// </summary>
        DefaultStock=22,
        /// <summary>
        /// 得到对应商品号 
        /// </summary>
        MatchItem=23,
        /// <summary>
        /// 获取店铺信息
        /// </summary>
        MatchShop=24,
        /// <summary>
        /// 订单信息
        /// </summary>
        OrderInfo=31,
        /// <summary>
        /// 订单明细
        /// </summary>
        OrderDetail=32,
        /// <summary>
        /// 生成盘点单
        /// </summary>
        CreatePMSheetMaster=33,
        /// <summary>
        /// 生成盘点单明细
        /// </summary>
        CreatePMSheetDetail=34,
        /// <summary>
        /// 生成盘点单扩展明细
        /// </summary>
        CreatePMSheetDetailEx=35,

        /// <summary>
        /// 销售单信息
        /// </summary>
        SaleInfo=41,
        /// <summary>
        /// 销售单明细
        /// </summary>
        SaleDetail=42,
        /// <summary>
        /// 生成入库单
        /// </summary>
        CreateWMSheetMaster=43,
        /// <summary>
        /// 生成入库单明细
        /// </summary>
        CreateWMSheetDetail=44,
        /// <summary>
        /// 生成入库单扩展明细
        /// </summary>
        CreateWMSheetDetailEx=45,
        #endregion
    }
}
