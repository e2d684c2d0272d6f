namespace ALVOFEN.Base.Interface
{
    /// <summary>
    /// 皮肤接口
    /// </summary>
    public interface ISkin
    {
        /// <summary>
        /// Skin key; EnumCommParam.SkinID defaults to "Default".
        /// </summary>
        string SkinID { get; set; }

        /// <summary>
        /// 设置窗体控件皮肤
        /// </summary>
        void SetSkinControl();
    }
}
