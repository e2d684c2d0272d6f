namespace ALVOFEN.Base.Trans
{
    /// <summary>
    /// 数据传输接口
    /// </summary>
    public interface ITrans
    {
        #region 传输方向状态委托

        /// <summary>
        /// 传输方向状态委托
        /// </summary>
        ReportMsgDelegate ReportState { get; set; }

        #endregion

        #region 是否需要停止

        /// <summary>
        /// 是否需要停止
        /// </summary>
        bool NeedStop { get; set; }

        #endregion

        #region 初始化传输方向状态

        /// <summary>
        /// 初始化传输方向状态
        /// </summary>
        /// <returns></returns>
        bool Init();

        #endregion

        #region 执行

        /// <summary>
        /// 执行
        /// </summary>
        void Dowork();

        #endregion

        #region 传输方向状态结束后清理

        /// <summary>
        /// 传输方向状态结束后清理
        /// </summary>
        void Clear();

        #endregion
    }
}
