namespace ALVOFEN.Message.Business
{
    /// <summary>
    /// 消息队列类型
    /// </summary>
    public enum EnumMSMQType
    {
        /// <summary>
        /// 所有
        /// </summary>
        所有 = -1,
        /// <summary>
        /// 申请成为供应商的客户
        /// </summary>
        申请成为供应商的客户 = 0,
        /// <summary>
        /// 会员下单通知商家消息
        /// </summary>
        会员下单通知商家消息 = 3,
        /// <summary>
        /// 商家确认消息通知会员
        /// </summary>
        商家确认消息通知会员 = 4,
        /// <summary>
        /// 会员收货确定通知商家
        /// </summary>
        会员收货确定通知商家 = 5,
        /// <summary>
        /// 客户下单通知供应商
        /// </summary>
        客户下单通知供应商 = 6,
        /// <summary>
        /// 供应商发货通知客户
        /// </summary>
        供应商发货通知客户 = 7,
        /// <summary>
        /// 微信到点店通
        /// </summary>
        微信到点店通 = 8,
        /// <summary>
        /// 测试消息
        /// </summary>
        测试消息 = 99999,
    }
}
