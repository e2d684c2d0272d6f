/*
 * Plain property bags for sheets: a header, its lines, a trading partner record and a query
 * filter, with no logic of their own. JxcSheetDetailEx extends the line type with ItemID and
 * SkuId, so it fits anywhere a JxcSheetDetail is accepted. Non-nullable DateTime fields fall back
 * to DateTime.MinValue when never set.
 */
using System;

namespace ALVOFEN.Main.Entity
{
    /// <summary>
    /// 进销存单据主表
    /// </summary>
    public class JxcSheetMaster
    {
        public string SheetNo { get; set; }
        public DateTime SheetDate { get; set; }
        /// <summary>
        /// Storeid and DStoreid are typed object, so they can hold a number, a string or null;
        /// readers must check the runtime type before converting.
        /// </summary>
        public object Storeid { get; set; }
        public object DStoreid { get; set; }
        public string StoreName { get; set; }
        public string TransNo { get; set; }
        public string SupcustNo { get; set; }
        public string VoucherNo { get; set; }
        public decimal SheetAmt { get; set; }
        public DateTime AccDate { get; set; }
        public string Remark1 { get; set; }
        public string Remark2 { get; set; }
        public string Remark3 { get; set; }
        public DateTime Operdate { get; set; }
    }

    /// <summary>
    /// 进销存单据明细
    /// </summary>
    public class JxcSheetDetail
    {
        public string SheetNo { get; set; }
        public int LineNo { get; set; }
        public string ItemNo { get; set; }
        public decimal Infactor { get; set; }
        public decimal RealQty { get; set; }
        public decimal RealPrice { get; set; }
        /// <summary>
        /// Stored on its own; nothing in this class keeps RealAmt equal to RealQty times RealPrice,
        /// so whoever fills a line sets all three.
        /// </summary>
        public decimal RealAmt { get; set; }
        public string BatchNo { get; set; }
        /// <summary>
        /// Nullable, unlike SheetDate and AccDate in the header, so a line without these dates can
        /// say so with null.
        /// </summary>
        public DateTime? ProduceDate { get; set; }
        public DateTime? ValidDate { get; set; }
        public decimal SalePrice { get; set; }
        public decimal InPrice { get; set; }
        public decimal CostPrice { get; set; }
        public decimal BasePrice { get; set; }
        public decimal InTax { get; set; }
        public decimal OutTax { get; set; }
        public string SkuBarcode { get; set; }
        public string UnitNo { get; set; }
        public string TransNo { get; set; }
        public string Remark1 { get; set; }
        public string Remark2 { get; set; }
        public string Remark3 { get; set; }
    }

    /// <summary>
    /// 进销存单据明细(按商品ID与SKU)
    /// </summary>
    public class JxcSheetDetailEx : JxcSheetDetail
    {
        public string ItemID { get; set; }
        public string SkuId { get; set; }
    }

    /// <summary>
    /// 往来单位
    /// </summary>
    public class JxcSupplier
    {
        public string SupcustID { get; set; }
        public string SupcustType { get; set; }
        public string SupcustNo { get; set; }
        public string SupcustName { get; set; }
        public string Address { get; set; }
    }

    /// <summary>
    /// 单据/往来单位查询条件
    /// </summary>
    public class QueryEntity
    {
        public string SheetNo { get; set; }
        public string StoreNo { get; set; }
        public string Remark { get; set; }
        /// <summary>
        /// BeginDate and EndDate are non-nullable, so an unset filter carries DateTime.MinValue for
        /// both and cannot be told from one set to that value on purpose.
        /// </summary>
        public DateTime BeginDate { get; set; }
        public DateTime EndDate { get; set; }
        public string SupcustNo { get; set; }
        public string SupcustName { get; set; }
        public string Address { get; set; }
    }
}
