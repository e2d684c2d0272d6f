namespace ALVOFEN.Main.Print.DistributeService {
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System;
    using System.Web.Services.Protocols;
    using System.ComponentModel;
    using System.Web.Services;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.8670")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class DistributeMaster {
        
        private string sheetNoField;
        
        private int storeIDField;
        
        private int dStoreIDField;
        
        private int supplierIDField;
        
        private string supplierNameField;
        
        private int custIDField;
        
        private string custNameField;
        
        private int sheettypeField;
        
        private int statusField;
        
        private int orderStatusField;
        
        private string sourceSheetField;
        
        private decimal sheetAmtField;
        
        private string addressField;
        
        private string linkManField;
        
        private string linkPhoneField;
        
        private System.DateTime accdateField;
        
        private System.DateTime paydateField;
        
        private decimal payamtField;
        
        private int paytypeField;
        
        private string approveIDField;
        
        private int approveflagField;
        
        private string useridField;
        
        private System.DateTime createDateField;
        
        private System.DateTime modifyDateField;
        
        private string remarkField;
        
        private string jxcCustSheetNoField;
        
        private string jxcSupplierSheetNoField;
        
        /// <remarks/>
        public string SheetNo {
            get {
                return this.sheetNoField;
            }
            set {
                this.sheetNoField = value;
            }
        }
        
        /// <remarks/>
        public int StoreID {
            get {
                return this.storeIDField;
            }
            set {
                this.storeIDField = value;
            }
        }
        
        /// <remarks/>
        public int DStoreID {
            get {
                return this.dStoreIDField;
            }
            set {
                this.dStoreIDField = value;
            }
        }
        
        /// <remarks/>
        public int SupplierID {
            get {
                return this.supplierIDField;
            }
            set {
                this.supplierIDField = value;
            }
        }
        
        /// <remarks/>
        public string SupplierName {
            get {
                return this.supplierNameField;
            }
            set {
                this.supplierNameField = value;
            }
        }
        
        /// <remarks/>
        public int CustID {
            get {
                return this.custIDField;
            }
            set {
                this.custIDField = value;
            }
        }
        
        /// <remarks/>
        public string CustName {
            get {
                return this.custNameField;
            }
            set {
                this.custNameField = value;
            }
        }
        
        /// <remarks/>
        public int Sheettype {
            get {
                return this.sheettypeField;
            }
            set {
                this.sheettypeField = value;
            }
        }
        
        /// <remarks/>
        public int Status {
            get {
                return this.statusField;
            }
            set {
                this.statusField = value;
            }
        }
        
        /// <remarks/>
        public int OrderStatus {
            get {
                return this.orderStatusField;
            }
            set {
                this.orderStatusField = value;
            }
        }
        
        /// <remarks/>
        public string SourceSheet {
            get {
                return this.sourceSheetField;
            }
            set {
                this.sourceSheetField = value;
            }
        }
        
        /// <remarks/>
        public decimal SheetAmt {
            get {
                return this.sheetAmtField;
            }
            set {
                this.sheetAmtField = value;
            }
        }
        
        /// <remarks/>
        public string Address {
            get {
                return this.addressField;
            }
            set {
                this.addressField = value;
            }
        }
        
        /// <remarks/>
        public string LinkMan {
            get {
                return this.linkManField;
            }
            set {
                this.linkManField = value;
            }
        }
        
        /// <remarks/>
        public string LinkPhone {
            get {
                return this.linkPhoneField;
            }
            set {
                this.linkPhoneField = value;
            }
        }
        
        /// <remarks/>
        public System.DateTime Accdate {
            get {
                return this.accdateField;
            }
            set {
                this.accdateField = value;
            }
        }
        
        /// <remarks/>
        public System.DateTime Paydate {
            get {
                return this.paydateField;
            }
            set {
                this.paydateField = value;
            }
        }
        
        /// <remarks/>
        public decimal Payamt {
            get {
                return this.payamtField;
            }
            set {
                this.payamtField = value;
            }
        }
        
        /// <remarks/>
        public int Paytype {
            get {
                return this.paytypeField;
            }
            set {
                this.paytypeField = value;
            }
        }
        
        /// <remarks/>
        public string ApproveID {
            get {
                return this.approveIDField;
            }
            set {
                this.approveIDField = value;
            }
        }
        
        /// <remarks/>
        public int Approveflag {
            get {
                return this.approveflagField;
            }
            set {
                this.approveflagField = value;
            }
        }
        
        /// <remarks/>
        public string Userid {
            get {
                return this.useridField;
            }
            set {
                this.useridField = value;
            }
        }
        
        /// <remarks/>
        public System.DateTime CreateDate {
            get {
                return this.createDateField;
            }
            set {
                this.createDateField = value;
            }
        }
        
        /// <remarks/>
        public System.DateTime ModifyDate {
            get {
                return this.modifyDateField;
            }
            set {
                this.modifyDateField = value;
            }
        }
        
        /// <remarks/>
        public string Remark {
            get {
                return this.remarkField;
            }
            set {
                this.remarkField = value;
            }
        }
        
        /// <remarks/>
        public string JxcCustSheetNo {
            get {
                return this.jxcCustSheetNoField;
            }
            set {
                this.jxcCustSheetNoField = value;
            }
        }
        
        /// <remarks/>
        public string JxcSupplierSheetNo {
            get {
                return this.jxcSupplierSheetNoField;
            }
            set {
                this.jxcSupplierSheetNoField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.8670")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class StoreArea {
        
        private int idField;
        
        private int companyidField;
        
        private int storeIDField;
        
        private string storeNameField;
        
        private int storeTypeField;
        
        private int provinceIDField;
        
        private int cityIDField;
        
        private int areaIDField;
        
        private int centreIDField;
        
        private string detailAddressField;
        
        private string completeAddressField;
        
        private string zipCodeField;
        
        private decimal latField;
        
        private decimal lonField;
        
        private System.DateTime createDateField;
        
        private string remarkField;
        
        /// <remarks/>
        public int ID {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }
        
        /// <remarks/>
        public int Companyid {
            get {
                return this.companyidField;
            }
            set {
                this.companyidField = value;
            }
        }
        
        /// <remarks/>
        public int StoreID {
            get {
                return this.storeIDField;
            }
            set {
                this.storeIDField = value;
            }
        }
        
        /// <remarks/>
        public string StoreName {
            get {
                return this.storeNameField;
            }
            set {
                this.storeNameField = value;
            }
        }
        
        /// <remarks/>
        public int StoreType {
            get {
                return this.storeTypeField;
            }
            set {
                this.storeTypeField = value;
            }
        }
        
        /// <remarks/>
        public int ProvinceID {
            get {
                return this.provinceIDField;
            }
            set {
                this.provinceIDField = value;
            }
        }
        
        /// <remarks/>
        public int CityID {
            get {
                return this.cityIDField;
            }
            set {
                this.cityIDField = value;
            }
        }
        
        /// <remarks/>
        public int AreaID {
            get {
                return this.areaIDField;
            }
            set {
                this.areaIDField = value;
            }
        }
        
        /// <remarks/>
        public int CentreID {
            get {
                return this.centreIDField;
            }
            set {
                this.centreIDField = value;
            }
        }
        
        /// <remarks/>
        public string DetailAddress {
            get {
                return this.detailAddressField;
            }
            set {
                this.detailAddressField = value;
            }
        }
        
        /// <remarks/>
        public string CompleteAddress {
            get {
                return this.completeAddressField;
            }
            set {
                this.completeAddressField = value;
            }
        }
        
        /// <remarks/>
        public string ZipCode {
            get {
                return this.zipCodeField;
            }
            set {
                this.zipCodeField = value;
            }
        }
        
        /// <remarks/>
        public decimal lat {
            get {
                return this.latField;
            }
            set {
                this.latField = value;
            }
        }
        
        /// <remarks/>
        public decimal lon {
            get {
                return this.lonField;
            }
            set {
                this.lonField = value;
            }
        }
        
        /// <remarks/>
        public System.DateTime CreateDate {
            get {
                return this.createDateField;
            }
            set {
                this.createDateField = value;
            }
        }
        
        /// <remarks/>
        public string Remark {
            get {
                return this.remarkField;
            }
            set {
                this.remarkField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.8670")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class EnumEntity {
        
        private int idField;
        
        private string nameField;
        
        private bool isSelectedField;
        
        private int parentIDField;
        
        /// <remarks/>
        public int ID {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }
        
        /// <remarks/>
        public string Name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }
        
        /// <remarks/>
        public bool IsSelected {
            get {
                return this.isSelectedField;
            }
            set {
                this.isSelectedField = value;
            }
        }
        
        /// <remarks/>
        public int ParentID {
            get {
                return this.parentIDField;
            }
            set {
                this.parentIDField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.8670")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class PrintTemplate {
        
        private int idField;
        
        private string tNameField;
        
        private string tTypeField;
        
        private byte[] tContentField;
        
        private string operatorField;
        
        private System.DateTime uploadDateField;
        
        private string storeIdField;
        
        /// <remarks/>
        public int ID {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }
        
        /// <remarks/>
        public string TName {
            get {
                return this.tNameField;
            }
            set {
                this.tNameField = value;
            }
        }
        
        /// <remarks/>
        public string TType {
            get {
                return this.tTypeField;
            }
            set {
                this.tTypeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")]
        public byte[] TContent {
            get {
                return this.tContentField;
            }
            set {
                this.tContentField = value;
            }
        }
        
        /// <remarks/>
        public string Operator {
            get {
                return this.operatorField;
            }
            set {
                this.operatorField = value;
            }
        }
        
        /// <remarks/>
        public System.DateTime UploadDate {
            get {
                return this.uploadDateField;
            }
            set {
                this.uploadDateField = value;
            }
        }
        
        /// <remarks/>
        public string StoreId {
            get {
                return this.storeIdField;
            }
            set {
                this.storeIdField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.8670")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ShopSupplyItems))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(MyShopSupplyItems))]
    public partial class _ShopSupplyItems {
        
        private int flowIDField;
        
        private string shopIDField;
        
        private string itemIDField;
        
        private string skuIDField;
        
        private string itemNameField;
        
        private string unitField;
        
        private string barcodeField;
        
        private int categoryIDField;
        
        private string categoryNameField;
        
        private string putTargetField;
        
        private decimal quantityField;
        
        private decimal minOrderQtyField;
        
        private decimal priceField;
        
        private string priceNoteField;
        
        private System.DateTime startDateField;
        
        private System.DateTime endDateField;
        
        private int statusField;
        
        private int areaIDField;
        
        private System.DateTime lastModifyDateField;
        
        private string remarkField;
        
        private string skuPropertiesField;
        
        private string spellField;
        
        private string isPromoteField;
        
        private string picPathField;
        
        private int storeIDField;
        
        private string storeNameField;
        
        private decimal wholePriceField;
        
        private decimal memberPriceField;
        
        private decimal costField;
        
        private int sortIDField;
        
        private bool isShowItemPriceField;
        
        private int salesField;
        
        private decimal weightField;
        
        private decimal cubageField;
        
        /// <remarks/>
        public int FlowID {
            get {
                return this.flowIDField;
            }
            set {
                this.flowIDField = value;
            }
        }
        
        /// <remarks/>
        public string ShopID {
            get {
                return this.shopIDField;
            }
            set {
                this.shopIDField = value;
            }
        }
        
        /// <remarks/>
        public string ItemID {
            get {
                return this.itemIDField;
            }
            set {
                this.itemIDField = value;
            }
        }
        
        /// <remarks/>
        public string SkuID {
            get {
                return this.skuIDField;
            }
            set {
                this.skuIDField = value;
            }
        }
        
        /// <remarks/>
        public string ItemName {
            get {
                return this.itemNameField;
            }
            set {
                this.itemNameField = value;
            }
        }
        
        /// <remarks/>
        public string Unit {
            get {
                return this.unitField;
            }
            set {
                this.unitField = value;
            }
        }
        
        /// <remarks/>
        public string Barcode {
            get {
                return this.barcodeField;
            }
            set {
                this.barcodeField = value;
            }
        }
        
        /// <remarks/>
        public int CategoryID {
            get {
                return this.categoryIDField;
            }
            set {
                this.categoryIDField = value;
            }
        }
        
        /// <remarks/>
        public string CategoryName {
            get {
                return this.categoryNameField;
            }
            set {
                this.categoryNameField = value;
            }
        }
        
        /// <remarks/>
        public string PutTarget {
            get {
                return this.putTargetField;
            }
            set {
                this.putTargetField = value;
            }
        }
        
        /// <remarks/>
        public decimal Quantity {
            get {
                return this.quantityField;
            }
            set {
                this.quantityField = value;
            }
        }
        
        /// <remarks/>
        public decimal MinOrderQty {
            get {
                return this.minOrderQtyField;
            }
            set {
                this.minOrderQtyField = value;
            }
        }
        
        /// <remarks/>
        public decimal Price {
            get {
                return this.priceField;
            }
            set {
                this.priceField = value;
            }
        }
        
        /// <remarks/>
        public string PriceNote {
            get {
                return this.priceNoteField;
            }
            set {
                this.priceNoteField = value;
            }
        }
        
        /// <remarks/>
        public System.DateTime StartDate {
            get {
                return this.startDateField;
            }
            set {
                this.startDateField = value;
            }
        }
        
        /// <remarks/>
        public System.DateTime EndDate {
            get {
                return this.endDateField;
            }
            set {
                this.endDateField = value;
            }
        }
        
        /// <remarks/>
        public int Status {
            get {
                return this.statusField;
            }
            set {
                this.statusField = value;
            }
        }
        
        /// <remarks/>
        public int AreaID {
            get {
                return this.areaIDField;
            }
            set {
                this.areaIDField = value;
            }
        }
        
        /// <remarks/>
        public System.DateTime LastModifyDate {
            get {
                return this.lastModifyDateField;
            }
            set {
                this.lastModifyDateField = value;
            }
        }
        
        /// <remarks/>
        public string Remark {
            get {
                return this.remarkField;
            }
            set {
                this.remarkField = value;
            }
        }
        
        /// <remarks/>
        public string SkuProperties {
            get {
                return this.skuPropertiesField;
            }
            set {
                this.skuPropertiesField = value;
            }
        }
        
        /// <remarks/>
        public string Spell {
            get {
                return this.spellField;
            }
            set {
                this.spellField = value;
            }
        }
        
        /// <remarks/>
        public string IsPromote {
            get {
                return this.isPromoteField;
            }
            set {
                this.isPromoteField = value;
            }
        }
        
        /// <remarks/>
        public string PicPath {
            get {
                return this.picPathField;
            }
            set {
                this.picPathField = value;
            }
        }
        
        /// <remarks/>
        public int StoreID {
            get {
                return this.storeIDField;
            }
            set {
                this.storeIDField = value;
            }
        }
        
        /// <remarks/>
        public string StoreName {
            get {
                return this.storeNameField;
            }
            set {
                this.storeNameField = value;
            }
        }
        
        /// <remarks/>
        public decimal WholePrice {
            get {
                return this.wholePriceField;
            }
            set {
                this.wholePriceField = value;
            }
        }
        
        /// <remarks/>
        public decimal MemberPrice {
            get {
                return this.memberPriceField;
            }
            set {
                this.memberPriceField = value;
            }
        }
        
        /// <remarks/>
        public decimal Cost {
            get {
                return this.costField;
            }
            set {
                this.costField = value;
            }
        }
        
        /// <remarks/>
        public int SortID {
            get {
                return this.sortIDField;
            }
            set {
                this.sortIDField = value;
            }
        }
        
        /// <remarks/>
        public bool IsShowItemPrice {
            get {
                return this.isShowItemPriceField;
            }
            set {
                this.isShowItemPriceField = value;
            }
        }
        
        /// <remarks/>
        public int Sales {
            get {
                return this.salesField;
            }
            set {
                this.salesField = value;
            }
        }
        
        /// <remarks/>
        public decimal Weight {
            get {
                return this.weightField;
            }
            set {
                this.weightField = value;
            }
        }
        
        /// <remarks/>
        public decimal Cubage {
            get {
                return this.cubageField;
            }
            set {
                this.cubageField = value;
            }
        }
    }
}
