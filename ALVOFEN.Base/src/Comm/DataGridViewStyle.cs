namespace ALVOFEN.Base.Comm
{
    /// <summary>
    /// 表格样式
    /// </summary>
    public enum DataGridViewStyle
    {
        /// <summary>
        /// 标准表格
        /// </summary>
        Standard
    }
}
