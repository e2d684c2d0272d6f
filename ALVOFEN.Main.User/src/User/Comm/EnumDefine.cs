/*
 * Enumerates system message types; values are explicit and non-contiguous, so they are fixed
 * codes.
 */
namespace ALVOFEN.Main.User.Comm
{
    /// <summary>
    /// 系统消息类型
    /// </summary>
    public enum SystemMsgType : int
    {
        好友添加 = 0,
        微信下单 = 3,
        订单确认 = 4,
        会员收货 = 5,
        客户下单 = 6,
        供应商发货 = 7,
        微信聊天 = 8,
        微信支付 = 13,
    }
}
