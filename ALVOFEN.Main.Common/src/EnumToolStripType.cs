/*
 * Names toolbar and menu commands, each Description holding the visible caption. In Windows Forms,
 * '&' before a letter marks the access key, reached with Alt plus that letter. NONE is 0, so it is
 * the default value, and its caption is empty. The later members cover supply-chain items, orders,
 * sales slips, suppliers and customers.
 */
using System.ComponentModel;

namespace ALVOFEN.Main.Common
{
    /// <summary>
    /// 菜单
    /// </summary>
    public enum EnumToolStripType
    {
        [Description("")]
        NONE,
        [Description("刷新(&Q)")]
        QUERY,
        [Description("删除(&D)")]
        Delete,
        [Description("选择(&S)")]
        SELECT,
        [Description("编辑(&E)")]
        Edit,
        /// <summary>
        /// Access letters repeat across members. A is used here and for ADD, N for NOTSELECT, New
        /// and AddMyItem, and Z for Browse and several supplier and customer views.
        /// </summary>
        [Description("全选(&A)")]
        AllSELECT,
        [Description("反选(&N)")]
        NOTSELECT,
        [Description("添加(&A)")]
        ADD,
        [Description("新增(&N)")]
        New,
        [Description("保存(&S)")]
        Save,
        [Description("审核")]
        Approve,
        [Description("自动匹配(&M)")]
        AUTOMATCH,
        [Description("设置(&E)")]
        Setting,
        [Description("打印(&P)")]
        Print,
        [Description("导出Excel(&B)")]
        Excel,
        [Description("查看(&Z)")]
        Browse,
      #region 供货链相关设置
        [Description("批量申请(&Y)")]
        BatchCreateItem,         
        [Description("批量修改/发布(&P)")]
        BatchPulishItem, 
        [Description("添加到我的商品(&N)")]
        AddMyItem, 
        /// <summary>
        /// VipOrderCancel and VipOrderConform carry access keys C and O, while OrderCancel and
        /// OrderConform further down reuse the same wording without keys.
        /// </summary>
        [Description("订单取消(&C)")]
        VipOrderCancel,        
        [Description("订单确认(&O)")]
        VipOrderConform,
        [Description("删除供应商(&D)")]
         DeleteSupplier,
        [Description("查看供应商(&Z)")]
         BrowseSupplier,
        [Description("删除客户(&D)")]
         DeleteCust,
        [Description("查看客户(&Z)")]
         BrowseCust,     
        [Description("通过(&Z)")]
        ApproveCust,
        [Description("忽略(&U)")]
        IgnoreCust,
        /// <summary>
        /// From here on most captions have no access key. Some captions repeat, such as 收货 for both
        /// SaleDelivery and SaleReceive, so a caption does not map back to a unique member.
        /// </summary>
        [Description("创建订单")]
        OrderCreate,
        [Description("发送订单")]
        OrderSend,
        [Description("订单取消")]
        OrderCancel,
        [Description("订单确认")]
        OrderConform,
        [Description("上传订单")]
        OrderUpload,
        [Description("下载订单")]
        OrderDownload,
        [Description("已收订单")]
        OrderReceive,
        [Description("生成销售单")]
        SaleCreate,
        [Description("收货")]
        SaleDelivery,
        [Description("上传销售单")]
        SaleUpload,
        [Description("下载销售单")]
        SaleDownload,
        [Description("我的销售单")]
        SaleOwn,
            [Description("我的收货单")]
        SaleCustOwn,
        [Description("发货")]
        SaleSend,
        [Description("收货")]
        SaleReceive,
        [Description("销售单取消")]
        SaleCancel,
        [Description("在线商品")]
        SupplyItem,
        [Description("选择商品")]
        SelectItem,
        [Description("下架(&T)")]
        DownItem,
        #endregion
    }
}
