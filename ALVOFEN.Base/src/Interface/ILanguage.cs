namespace ALVOFEN.Base.Interface
{
    /// <summary>
    /// 语言接口
    /// </summary>
    public interface ILanguage
    {
        /// <summary>
        /// A culture name, defaulting to zh-CN through EnumCommParam.LanguageID.
        /// </summary>
        string LanguageID { get; set; }
        /// <summary>
        /// 设置窗体控件语言项
        /// </summary>
        void SetLanguageControl();

        /// <summary>
        /// 设置窗体语言项
        /// </summary>
        void SetLanguageID();

    }
}
