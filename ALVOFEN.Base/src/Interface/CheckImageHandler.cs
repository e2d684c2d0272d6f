namespace ALVOFEN.Base.Interface
{
    /// <summary>
    /// 转编图片处理
    /// </summary>
    /// <param name="imgfile">转编前文件</param>
    /// <returns>转编后文件名</returns>
    public delegate string CheckImageHandler(string imgfile);
}
