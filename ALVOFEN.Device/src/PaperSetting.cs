namespace ALVOFEN.Device
{
    public class PaperSetting
    {
        /// <summary>
        /// 是否打印顺序号
        /// </summary>
        public bool ShowPrintIndex { get; set; }
        /// <summary>
        /// 打印份数
        /// </summary>
        public int PrintCount { get; set; }
        /// <summary>
        /// 单行显示字符个数
        /// </summary>
        public int TotalLen { get; set; }
        /// <summary>
        /// 左边界
        /// </summary>
        public int Margin { get; set; }
        /// <summary>
        /// 商品名称长度
        /// </summary>
        public int ItemNameLen { get; set; }
        /// <summary>
        /// 商品数量长度
        /// </summary>
        public int ItemQtyLen { get; set; }
        /// <summary>
        /// 商品价格长度
        /// </summary>
        public int ItemPriceLen { get; set; }
        /// <summary>
        /// 是否打印条码
        /// </summary>
        public bool ItemBarcodeDisplay { get; set; }
        /// <summary>
        /// 是否全行打印商品名称
        /// </summary>
        public bool ItemNameFullDisplay { get; set; }
        /// <summary>
        /// 是否打印备注
        /// </summary>
        public bool ItemRemarkDisplay { get; set; }
        /// <summary>
        /// 结尾空行数
        /// </summary>
        public int EmptyRows { get; set; }
        /// <summary>
        /// 抬头行1
        /// </summary>
        public string Head1 { get; set; }
        /// <summary>
        /// 抬头行2
        /// </summary>
        public string Head2 { get; set; }
        /// <summary>
        /// 表头行1
        /// </summary>
        public string Title1 { get; set; }
        /// <summary>
        /// 表头行2
        /// </summary>
        public string Title2 { get; set; }
        /// <summary>
        /// 表头行3
        /// </summary>
        public string Title3 { get; set; }
        /// <summary>
        /// 表头行4
        /// </summary>
        public string Title4 { get; set; }
        /// <summary>
        /// 数量格式
        /// </summary>
        public string FormatQty { get; set; }
        /// <summary>
        /// 价格格式
        /// </summary>
        public string FormatPrice { get; set; }
        /// <summary>
        /// 金额格式
        /// </summary>
        public string FormatAmt { get; set; }
        /// <summary>
        /// 日期格式
        /// </summary>
        public string FormatDate { get; set; }
        /// <summary>
        /// 时间格式
        /// </summary>
        public string FormatTime { get; set; }
        /// <summary>
        /// 小计行1
        /// </summary>
        public string Total1 { get; set; }
        /// <summary>
        /// 小计行2
        /// </summary>
        public string Total2 { get; set; }
        /// <summary>
        /// 结尾行1
        /// </summary>
        public string Foot1 { get; set; }
        /// <summary>
        /// 结尾行2
        /// </summary>
        public string Foot2 { get; set; }
        /// <summary>
        /// 结尾行3
        /// </summary>
        public string Foot3 { get; set; }
        /// <summary>
        /// 结尾行4
        /// </summary>
        public string Foot4 { get; set; }
        /// <summary>
        /// 字体大小
        /// </summary>
        public int FontSize { get; set; }
        /// <summary>
        /// 抬头行1放大
        /// </summary>
        public bool Head1Size { get; set; }
        /// <summary>
        /// 图片路径
        /// </summary>
        public string ImagePath { get; set; }
        /// <summary>
        /// 图片x坐标
        /// </summary>
        public int ImagePathX { get; set; }
        /// <summary>
        /// 图片y坐标
        /// </summary>
        public int ImagePathY { get; set; }

        public PaperSetting()
        {
            // These defaults give a working 30-column receipt. Margin is not set here, so it stays
            // 0 and no side padding is added.
            ShowPrintIndex = false;
            PrintCount = 1;
            // The item columns must add up to this width. The defaults give 17 + 5 + 8 = 30, so an
            // item row exactly fills one line.
            TotalLen = 30;
            EmptyRows = 4;
            // Name width is counted in system-code-page bytes, so a double-byte character takes
            // two of these 17 columns.
            ItemNameLen = 17;
            ItemQtyLen = 5;
            ItemPriceLen = 8;
            ItemNameFullDisplay = false;
            ItemBarcodeDisplay = false;
            Head1 = "           示例商店";
            Head2 = string.Empty;
            // @FN@ is replaced by the sheet number, or removed when there is none.
            Title1 = "单号:@FN@";
            // @D@ and @T@ both come from the one operation date, formatted with FormatDate and
            // FormatTime respectively.
            Title2 = "时间:@D@ @T@";
            Title3 = "名称              数量   单价";
            Title4 = "--------------------------------";
            ItemRemarkDisplay = false;
            // FormatQty also formats the @SQ@ total, so changing it changes both the item rows and
            // the totals line.
            FormatQty = "0.0";
            FormatPrice = "0.00";
            FormatAmt = "0.00";
            FormatDate = "yyyy-MM-dd";
            FormatTime = "HH:mm:ss";
            Total1 = "--------------------------------";
            // @SQ@ and @SA@ are removed entirely when the totals are null, which leaves the labels
            // with nothing after them.
            Total2 = "数量:@SQ@      总计:@SA@";
            Foot1 = "           谢谢惠顾";
            Foot2 = string.Empty;
            Foot3 = string.Empty;
            Foot4 = string.Empty;
            // Format treats 0 as "do not change the font". With Head1Size on, this becomes 9 × 1.3
            // = 11.7 for Head1.
            FontSize = 9;
            Head1Size = false;
            // An empty or missing path makes GetImage return no rows, so no logo is printed.
            ImagePath = string.Empty;
            ImagePathX = 0;
            ImagePathY = 0;
        }
    }
}
