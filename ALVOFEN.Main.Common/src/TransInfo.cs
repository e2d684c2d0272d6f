namespace ALVOFEN.Main.Common
{
    /// <summary>
    /// 传输信息
    /// </summary>
    public enum TransType
    {
        /// <summary>
        /// 上传基础信息
        /// </summary>
        UploadBase,
        /// <summary>
        /// 上传普通信息
        /// </summary>
        UploadOther,    
        /// <summary>
        /// 上传业务信息
        /// </summary>
        UploadReport,
        /// <summary>
        /// 下载业务信息
        /// </summary>
        DownloadBase
    }

    /// <summary>
    /// 上传类型
    /// </summary>
    public enum UploadTransType
    {
        /// <summary>
        /// 基础信息
        /// </summary>
        Base,               
        /// <summary>
        /// 其他信息
        /// </summary>
        Other,              
        /// <summary>
        /// 业务信息
        /// </summary>
        Report,             
    }
}
