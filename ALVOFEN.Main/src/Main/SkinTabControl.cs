using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace ALVOFEN.Main.Main
{
    /// <summary>
    /// QQ主界面中部页签：每页一组图片（普通/选中/有新内容），SetImageStatus 标记某页有新内容
    /// </summary>
    public class SkinTabControl : ALVOFEN.WinControl.SkinTabControl
    {
        private List<ImageSub> _listImage;

        public List<ImageSub> ListImage
        {
            get { return _listImage; }
            set { _listImage = value; Invalidate(); }
        }

        public void SetImageStatus(int index, bool isSpecial)
        {
            // An index at or past the end of the image list is ignored.
            if (_listImage == null || index >= _listImage.Count) return;
            _listImage[index].IsSpecial = isSpecial;
            Invalidate();
        }

        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            // Opening a page clears its mark.
            SetImageStatus(SelectedIndex, false);
            // The mark is cleared before base raises SelectedIndexChanged, so handlers already see
            // it off.
            base.OnSelectedIndexChanged(e);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            // Only indexes that have both a tab and an image entry are drawn.
            for (int i = 0; _listImage != null && i < Math.Min(TabCount, _listImage.Count); i++)
            {
                ImageSub sub = _listImage[i];
                // The selected image wins over the new-content mark.
                Image img = i == SelectedIndex ? sub.SelectImage : (sub.IsSpecial ? sub.SpecialImage : sub.NormalImage);
                if (img != null) e.Graphics.DrawImage(img, GetTabRect(i));
            }
        }

        public class ImageSub
        {
            public bool IsSpecial { get; set; }
            public Image NormalImage { get; set; }
            public Image SelectImage { get; set; }
            public Image SpecialImage { get; set; }
        }
    }
}
