namespace ALVOFEN.Base.Comm
{
    /// <summary>
    /// 主窗体展现模式
    /// </summary>
    public enum EnumMainWindowMode
    {
        /// <summary>
        /// QQ is 0, so it is the default mode.
        /// </summary>
        QQ, General, Flat360
    }
}
