/*
 * Builds and caches lists of pixel-sized fonts, each paired with a measured text height, for three
 * font families, all through one eagerly created shared instance. Each list property calls
 * InitFontList on the first read that finds its list empty and keeps the result for later reads.
 * InitFontList creates one font for each pixel size from 9 through 99 and measures the string "99"
 * on the Graphics of a 1x1 bitmap. An empty result leaves the cache empty, so the next read tries
 * again.
 */
using System.Collections.Generic;
using System.Linq;
using System.ComponentModel;
using System.Drawing;

namespace ALVOFEN.Base
{
    /// <summary>
    /// 字体管理
    /// </summary>
    public class GFontManage
    {
        #region 字段
        /// <summary>
        /// 工具单例
        /// </summary>
        protected static GFontManage _Singleton = new GFontManage();
        #endregion

        #region 属性

        /// <summary>
        /// 工具单例
        /// </summary>
        public static GFontManage Singleton
        {
            get
            {
                return _Singleton;
            }
        }

        private List<FontItem> _listArialfont = new List<FontItem>();

        /// <summary>
        /// 微软雅黑字体列表
        /// </summary>
        [Description("微软雅黑字体列表")]
        public List<FontItem> ListArialfont
        {
            get
            {
                // Count acts as the cache test: if InitFontList returned an empty list, the build
                // is repeated on every read.
                if (_listArialfont.Count == 0)
                {
                    _listArialfont = this.InitFontList("微软雅黑");
                }
                return _listArialfont;
            }
        }

        private List<FontItem> _listBlackfont = new List<FontItem>();

        /// <summary>
        /// 黑体字体列表
        /// </summary>
        [Description("黑体字体列表")]
        public List<FontItem> ListBlackfont
        {
            get
            {
                if (_listBlackfont.Count == 0)
                {
                    _listBlackfont = this.InitFontList("黑体");
                }
                return _listBlackfont;
            }
        }

        private List<FontItem> _listSongfont = new List<FontItem>();

        /// <summary>
        /// 宋体字体列表
        /// </summary>
        [Description("宋体字体列表")]
        public List<FontItem> ListSongfont
        {
            get
            {
                if (_listSongfont.Count == 0)
                {
                    _listSongfont = this.InitFontList("宋体");
                }
                return _listSongfont;
            }
        }
        #endregion

        #region 方法

        /// <summary>
        /// 获取字体列表
        /// </summary>
        [Description("获取字体列表")]
        public List<FontItem> InitFontList(string familyName)
        {
            List<FontItem> list = new List<FontItem>();
            try
            {
                Bitmap bt1 = new Bitmap(1, 1);
                Graphics graph = Graphics.FromImage(bt1);
                // Sizes 9 through 99 inclusive, which gives 91 fonts per family when nothing
                // fails.
                for (int i = 9; i < 100; i++)
                {
                    // GraphicsUnit.Pixel makes i a size in pixels rather than points; the final
                    // byte argument is passed through as the font's character set.
                    Font font = new Font(familyName, i, FontStyle.Regular, GraphicsUnit.Pixel, ((byte)(134)));
                    // Height is measured on a 1x1 bitmap's Graphics, so it reflects that surface's
                    // resolution rather than any particular screen control.
                    SizeF size = graph.MeasureString("99", font);
                    list.Add(new FontItem() { Height = size.Height, Font = font });
                }
                graph.Dispose();
                bt1 = null;
                // The fonts were added in ascending size, so this sort keeps the same order and
                // returns a new list.
                list = list.OrderBy(a => a.Font.Size).ToList();
            }
            catch
            {

            }
            // If an exception is thrown partway through, the empty catch swallows it and the fonts
            // built so far are returned unsorted.
            return list;
        }

        /// <summary>
        /// 字体
        /// </summary>
        [Description("字体")]
        public class FontItem
        {
            /// <summary>
            /// 字体高度
            /// </summary>
            [Description("字体高度")]
            public double Height { set; get; }

            /// <summary>
            /// 字体
            /// </summary>
            [Description("字体")]
            public Font Font { set; get; }
        }
        #endregion
    }
}
