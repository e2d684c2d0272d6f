/*
 * Builds a receipt as a list of PrintString lines from a PaperSetting layout and PaperContent
 * values. GetHeader and GetFooter expand template lines through ReplaceContent and drop lines that
 * come out empty. GetDetail lays out item rows in fixed-width name, quantity and price columns.
 * GetImage adds an optional picture, and GetEmptyRows adds trailing rows. Format takes any such
 * list and returns a new list with margins and line splitting at TotalLen applied to text, and
 * with fonts set from FontSize.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Drawing;
using System.IO;
using ALVOFEN.Utility;

namespace ALVOFEN.Device
{
    public class PaperPrint
    {
        /// <summary>
        /// Both are read on every call, so changes to the setting or content objects after
        /// construction show up in later output.
        /// </summary>
        protected PaperSetting _pageSet;
        protected PaperContent _content;
        /// <summary>
        /// 打印相关设置
        /// </summary>
        public PaperSetting PageSet
        {
            get
            {
                return _pageSet;
            }
        }

        public PaperPrint()
        {
            _pageSet = new PaperSetting();
            _content = new PaperContent();
        }
        public PaperPrint(PaperSetting pageSet, PaperContent content)
        {
            _pageSet = pageSet;
            _content = content;
        }
        /// <summary>
        /// 获取打印头部字符串
        /// </summary>
        public List<PrintString> GetHeader()
        {
            // Order is Head1, Head2, then Title1 to Title4. Only Head1 can be marked NeedBigger,
            // via Head1Size.
            var listStr = new List<PrintString>();
            var strValue = ReplaceContent(_pageSet.Head1);
            if (!strValue.IsNullorEmpty())
            {
                listStr.Add(new PrintString(strValue, _pageSet.TotalLen) { NeedBigger = _pageSet.Head1Size });
            }
            var strValue2 = ReplaceContent(_pageSet.Head2);
            if (!strValue2.IsNullorEmpty())
            {
                listStr.Add(new PrintString(strValue2, _pageSet.TotalLen));
            }

            var strValue3 = ReplaceContent(_pageSet.Title1);
            if (!strValue3.IsNullorEmpty())
            {
                listStr.Add(new PrintString(strValue3, _pageSet.TotalLen));
            }
            var strValue4 = ReplaceContent(_pageSet.Title2);
            if (!strValue4.IsNullorEmpty())
            {
                listStr.Add(new PrintString(strValue4, _pageSet.TotalLen));
            }
            var strValue5 = ReplaceContent(_pageSet.Title3);
            if (!strValue5.IsNullorEmpty())
            {
                listStr.Add(new PrintString(strValue5, _pageSet.TotalLen));
            }
            var strValue6 = ReplaceContent(_pageSet.Title4);
            if (!strValue6.IsNullorEmpty())
            {
                listStr.Add(new PrintString(strValue6, _pageSet.TotalLen));
            }
            return listStr;
        }
        /// <summary>
        /// 获取打印的详细字符串
        /// </summary>
        public List<PrintString> GetDetail(List<DetailItem> listItem)
        {
            List<PrintString> listStr = new List<PrintString>();
            if (listItem.Count == 0)
                return listStr;
            var strItemName = string.Empty;
            var strQty = string.Empty;
            var strPrice = string.Empty;
            foreach (var detail in listItem)
            {
                // The barcode gets its own line above the item row, and only when barcode display
                // is enabled.
                if (!string.IsNullOrEmpty(detail.ItemBarcode) && _pageSet.ItemBarcodeDisplay)
                {
                    listStr.Add(new PrintString(detail.ItemBarcode));
                }

                strItemName = detail.ItemName.LeftB(_pageSet.ItemNameLen, " ");
                // Length is measured in bytes under Encoding.Default, not in characters. When the
                // name is too long, it prints in full on its own line and the name column becomes
                // blank.
                if (_pageSet.ItemNameFullDisplay && Encoding.Default.GetByteCount(detail.ItemName) > _pageSet.ItemNameLen)
                {
                    listStr.Add(new PrintString(detail.ItemName));
                    strItemName = string.Empty.LeftB(_pageSet.ItemNameLen, " ");
                }
                // The quantity is right-aligned when shorter than its field. For example, 2 with
                // "0.0" gives "2.0", and with ItemQtyLen 5 this becomes "  2.0".
                strQty = (detail.Qty).ToString(_pageSet.FormatQty).LeftB(_pageSet.ItemQtyLen, " ");
                if (strQty.Length < _pageSet.ItemQtyLen)
                {
                    strQty = " ".PadLeft(_pageSet.ItemQtyLen - strQty.Length) + strQty;
                }
                // Same right-alignment for price. For example, 12.5 with "0.00" gives "12.50",
                // padded to "   12.50" for ItemPriceLen 8.
                strPrice = detail.Price.ToString(_pageSet.FormatPrice).LeftB(_pageSet.ItemPriceLen, " ");
                if (strPrice.Length < _pageSet.ItemPriceLen)
                {
                    strPrice = " ".PadLeft(_pageSet.ItemPriceLen - strPrice.Length) + strPrice;
                }
                listStr.Add(new PrintString(strItemName + strQty + strPrice, _pageSet.TotalLen));
                // The remark prints on its own line after the item row, only when enabled and
                // non-empty.
                if (_pageSet.ItemRemarkDisplay)
                {
                    if (!string.IsNullOrEmpty(detail.ItemReark))
                    {
                        listStr.Add(new PrintString(detail.ItemReark));
                    }
                }
            }
            return listStr;
        }
        /// <summary>
        /// 获取底部字符串
        /// </summary>
        public List<PrintString> GetFooter(List<PrintString> listCenter)
        {
            // Order is Total1, Total2, the caller's listCenter entries unchanged, then Foot1 to
            // Foot4.
            var listStr = new List<PrintString>();
            string strValue1 = ReplaceContent(_pageSet.Total1);
            if (!strValue1.IsNullorEmpty())
            {
                listStr.Add(new PrintString(strValue1, _pageSet.TotalLen));
            }
            string strValue2 = ReplaceContent(_pageSet.Total2);
            if (!strValue2.IsNullorEmpty())
            {
                listStr.Add(new PrintString(strValue2, _pageSet.TotalLen));
            }
            if (listCenter.Count > 0)
            {
                listStr.AddRange(listCenter);
            }

            string strValue3 = ReplaceContent(_pageSet.Foot1);
            if (!strValue3.IsNullorEmpty())
            {
                listStr.Add(new PrintString(strValue3, _pageSet.TotalLen));
            }
            string strValue4 = ReplaceContent(_pageSet.Foot2);
            if (!strValue4.IsNullorEmpty())
            {
                listStr.Add(new PrintString(strValue4, _pageSet.TotalLen));
            }
            string strValue5 = ReplaceContent(_pageSet.Foot3);
            if (!strValue5.IsNullorEmpty())
            {
                listStr.Add(new PrintString(strValue5, _pageSet.TotalLen));
            }
            string strValue6 = ReplaceContent(_pageSet.Foot4);
            if (!strValue6.IsNullorEmpty())
            {
                listStr.Add(new PrintString(strValue6, _pageSet.TotalLen));
            }
            return listStr;
        }
        /// <summary>
        /// 获取打印图片
        /// </summary>
        public List<PrintString> GetImage()
        {
            List<PrintString> listStr = new List<PrintString>();
            // Nothing is added unless the path is set and the file exists.
            if (!string.IsNullOrEmpty(_pageSet.ImagePath) && File.Exists(_pageSet.ImagePath))
            {
                Image img = null;
                try
                {
                    img = ImageUtil.GetImageFromFile(_pageSet.ImagePath);
                }
                catch (Exception ex)
                {
                    // A load failure is only logged, and the method then returns an empty list.
                    Log.WriteLog("获取图片失败:" + ex.Message);
                }
                if (img != null)
                {
                    // The entry has empty text, so the printer draws only the image, offset by
                    // ImagePathX and ImagePathY.
                    listStr.Add(new PrintString(string.Empty, img, new Point(_pageSet.ImagePathX, _pageSet.ImagePathY)));
                }
            }
            return listStr;
        }
        /// <summary>
        /// 生成下角额外空白行
        /// </summary>
        public List<PrintString> GetEmptyRows(bool IsDot)
        {
            var listStr = new List<PrintString>();
            // For example, with EmptyRows 4 and IsDot true, three "\r\n" rows are added, then "."
            // as the fourth. Zero or fewer rows gives an empty list.
            for (int i = 0; i < _pageSet.EmptyRows; i++)
            {
                if (IsDot && (_pageSet.EmptyRows - 1) == i)
                {
                    listStr.Add(new PrintString("."));
                    break;
                }
                listStr.Add(new PrintString("\r\n"));
            }
            return listStr;
        }
        /// <summary>
        /// 替换打印字符串
        /// </summary>
        protected string ReplaceContent(string strValue)
        {
            // Each token is replaced by its value, or by empty text when the value is null. With
            // the default PaperContent every token is removed.
            if (strValue.IsNullorEmpty())
            {
                return string.Empty;
            }
            if (_content.SheetNo == null)
            {
                strValue = strValue.Replace("@FN@", string.Empty);
            }
            else
            {
                strValue = strValue.Replace("@FN@", _content.SheetNo);
            }
            if (_content.OperName == null)
            {
                strValue = strValue.Replace("@GU@", string.Empty);
            }
            else
            {
                strValue = strValue.Replace("@GU@", _content.OperName);
            }

            if (_content.SumQty == null)
            {
                strValue = strValue.Replace("@SQ@", string.Empty);
            }
            else
            {
                // Totals use FormatQty and FormatAmt. For example, SumAmt 12.5 with "0.00"
                // replaces @SA@ with "12.50".
                strValue = strValue.Replace("@SQ@", _content.SumQty.Value.ToString(_pageSet.FormatQty));
            }
            if (_content.SumAmt == null)
            {
                strValue = strValue.Replace("@SA@", string.Empty);
            }
            else
            {
                strValue = strValue.Replace("@SA@", _content.SumAmt.Value.ToString(_pageSet.FormatAmt));
            }
            if (_content.OperDate == null)
            {
                strValue = strValue.Replace("@D@", string.Empty);
            }
            else
            {
                strValue = strValue.Replace("@D@", _content.OperDate.Value.ToString(_pageSet.FormatDate));
            }

            // @D@ and @T@ both come from OperDate, formatted with FormatDate and FormatTime
            // respectively.
            if (_content.OperDate == null)
            {
                strValue = strValue.Replace("@T@", string.Empty);
            }
            else
            {
                strValue = strValue.Replace("@T@", _content.OperDate.Value.ToString(_pageSet.FormatTime));
            }
            return strValue;
        }
        /// <summary>
        /// 根据页面配置格式化打印字符串
        /// </summary>
        public List<PrintString> Format(List<PrintString> list)
        {
            List<PrintString> templist = new List<PrintString>();
            string strLeftBlank = string.Empty;
            string strRightBlank = string.Empty;
            // Margin blanks are used only when Margin is positive and two margins fit within
            // TotalLen. Otherwise text is left unpadded.
            if (_pageSet.Margin <= 0 || _pageSet.TotalLen < _pageSet.Margin * 2)
            {
                strLeftBlank = string.Empty;
                strRightBlank = string.Empty;
            }
            else
            {
                // Both blanks are Margin spaces long. For example, Margin 2 adds two spaces on
                // each side of every text line.
                strLeftBlank = " ".PadLeft(_pageSet.Margin);
                strRightBlank = " ".PadRight(_pageSet.Margin);
            }
            foreach (var item in list)
            {
                if (item.DispplayImage == null)
                {
                    var liststr = new List<string>();
                    // Each piece returned for TotalLen becomes its own output line, keeping
                    // NeedBigger and ForeColor. Other PrintString properties are not copied.
                    liststr = item.Text.LeftList(_pageSet.TotalLen, " ");

                    foreach (var lstr in liststr)
                    {
                        templist.Add(new PrintString(strLeftBlank + lstr + strRightBlank) { NeedBigger = item.NeedBigger, ForeColor = item.ForeColor });
                    }
                }
                else
                {
                    // Image entries are passed through as the same instance, not split or padded.
                    templist.Add(item);
                }
            }
            foreach (PrintString pstr in templist)
            {
                //存储时设置字体大小，若为0则不设置此参数
                if (_pageSet.FontSize > 0)
                {
                    pstr.Font = new Font(pstr.Font.FontFamily, _pageSet.FontSize);
                    if (pstr.NeedBigger)
                    {
                        pstr.Font = new Font(pstr.Font.FontFamily, (float)(_pageSet.FontSize * 1.3));
                    }
                }
            }
            return templist;
        }
    }
    /// <summary>
    /// 适应最大长度的文本对齐方式
    /// </summary>
    public enum TextAlignEx
    {
        /// <summary>
        /// 靠左
        /// </summary>
        Left,
        /// <summary>
        /// 居中
        /// </summary>
        Center,
        /// <summary>
        /// 靠右
        /// </summary>
        Right
    }

    public class PaperContent
    {
        /// <summary>
        /// 凭证号
        /// </summary>
        public string SheetNo { get; set; }
        /// <summary>
        /// 总数量
        /// </summary>
        public decimal? SumQty { get; set; }
        /// <summary>
        /// 总金额
        /// </summary>
        public decimal? SumAmt { get; set; }
        /// <summary>
        /// 操作员
        /// </summary>
        public string OperName { get; set; }
        /// <summary>
        /// 操作日期
        /// </summary>
        public DateTime? OperDate { get; set; }

        /// <summary>
        /// All values start null, so ReplaceContent removes every token until they are set.
        /// </summary>
        public PaperContent()
        {
            SheetNo = null;
            SumQty = null;
            SumAmt = null;
            OperName = null;
            OperDate = null;
        }
    }
}
