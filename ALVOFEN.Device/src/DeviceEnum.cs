namespace ALVOFEN.Device
{
    /// <summary>
    /// 接口类型
    /// </summary>
    public enum DevPortType
    {
        /// <summary>
        /// NONE is -1, so the real values start at 0.
        /// </summary>
        NONE = -1,
        COM,
        LPT,
        USB
    }
    /// <summary>
    /// 排版方式
    /// </summary>
    public enum DevPrinterType
    {
        /// <summary>
        /// NONE is -1, so the real printer types start at 0.
        /// </summary>
        NONE = -1,
        /// <summary>
        /// 热敏打印机
        /// </summary>
        Themal,
        /// <summary>
        /// 针式打印机
        /// </summary>
        Needle
    }
}
