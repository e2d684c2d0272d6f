namespace ALVOFEN.Base.Comm
{
    /// <summary>
    /// 列类型
    /// </summary>
    public enum ColumnType
    {
        /// <summary>
        /// None is 0, the default for an unset column.
        /// </summary>
        None,
        IsSelect,
        Index
    }
}
