/*
 * Builds and caches bordered, vertically centred cell styles for .xls workbooks, one for each
 * style kind in each workbook. The cache is keyed weakly by workbook, so an entry goes away once
 * its workbook is garbage-collected. Asking again for the same kind on the same workbook returns
 * the stored style instead of creating another.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;

namespace ALVOFEN.Utility
{
    public enum EnumNpoiStyle
    {
        Header,
        Default,
        Date,
        Decimal
    }

    /// <summary>
    /// Excel单元格样式,每个工作簿每种样式只建一次(xls样式数有上限)
    /// </summary>
    public class NpoiUtil
    {
        private static ConditionalWeakTable<HSSFWorkbook, Dictionary<EnumNpoiStyle, ICellStyle>> _styles = new ConditionalWeakTable<HSSFWorkbook, Dictionary<EnumNpoiStyle, ICellStyle>>();

        public static ICellStyle GetStyle(HSSFWorkbook book, EnumNpoiStyle style)
        {
            // GetOrCreateValue gives each new workbook an empty dictionary the first time it is
            // seen.
            Dictionary<EnumNpoiStyle, ICellStyle> dic = _styles.GetOrCreateValue(book);
            ICellStyle cellStyle;
            if (dic.TryGetValue(style, out cellStyle)) return cellStyle;
            cellStyle = book.CreateCellStyle();
            cellStyle.BorderTop = cellStyle.BorderBottom = cellStyle.BorderLeft = cellStyle.BorderRight = BorderStyle.Thin;
            cellStyle.VerticalAlignment = VerticalAlignment.Center;
            // Default gets only the borders and centring. Date and Decimal add a number format,
            // and Header adds a bold font with centred text.
            switch (style)
            {
                case EnumNpoiStyle.Header:
                    IFont font = book.CreateFont();
                    font.Boldweight = (short)FontBoldWeight.Bold;
                    cellStyle.SetFont(font);
                    cellStyle.Alignment = HorizontalAlignment.Center;
                    break;
                case EnumNpoiStyle.Date:
                    cellStyle.DataFormat = book.CreateDataFormat().GetFormat("yyyy-mm-dd hh:mm:ss");
                    break;
                case EnumNpoiStyle.Decimal:
                    cellStyle.DataFormat = book.CreateDataFormat().GetFormat("0.00");
                    cellStyle.Alignment = HorizontalAlignment.Right;
                    break;
            }
            dic[style] = cellStyle;
            return cellStyle;
        }
    }
}
