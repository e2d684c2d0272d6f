/*
 * Describes an image selection form: its selection mode, the list of chosen files, and a hook that
 * converts an image file into a new file name.
 */
using System.Collections.Generic;

namespace ALVOFEN.Base.Interface
{
    /// <summary>
    /// None is value zero, so it is this enum's default.
    /// </summary>
    public enum ImageFormDisplayType
    {
        None,
        SingleSeleted, MutiltSeleted
    }
    public interface IImageForm
    {
        /// <summary>
        /// 显示模式
        /// </summary>
        ImageFormDisplayType SelectMode { get; set; }

        List<string> SelectedList { get; set; }

        /// <summary>
        /// 图片转编处理
        /// </summary>
        CheckImageHandler CheckImageEvent { get; set; }
    }
}
