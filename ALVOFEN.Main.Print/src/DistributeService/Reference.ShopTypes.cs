namespace ALVOFEN.Main.Print.DistributeService {
    using System.Diagnostics;
    using System.Web.Services;
    using System.ComponentModel;
    using System.Web.Services.Protocols;
    using System;
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.8670")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Shop))]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public partial class _Shop {
        
        private string shopIDField;
        
        private string shopNoField;
        
        private int areaIDField;
        
        private int shopTypeField;
        
        private string shopNameField;
        
        private string artificialPersonField;
        
        private string workRangeField;
        
        private string regCapitalField;
        
        private string regAddressField;
        
        private string linkmanField;
        
        private string addressField;
        
        private string zipNoField;
        
        private string phoneNoField;
        
        private string mobileNoField;
        
        private string faxNoField;
        
        private string accBankField;
        
        private string accNoField;
        
        private string licenseNoField;
        
        private System.DateTime licenseStartField;
        
        private System.DateTime licenseEndField;
        
        private string taxCertNoField;
        
        private System.DateTime taxCertStartField;
        
        private System.DateTime taxCertMaxField;
        
        private string healthCertNoField;
        
        private System.DateTime healthCertStartField;
        
        private System.DateTime healthCertEndField;
        
        private string qSNoField;
        
        private System.DateTime qSStartField;
        
        private System.DateTime qSEndField;
        
        private int statusField;
        
        private int isAuthenticField;
        
        private System.DateTime lastModifyDateField;
        
        private string remarkField;
        
        private string externalDataField;
        
        private string emailField;
        
        private string picPathField;
        
        public string ShopID {
            get {
                return this.shopIDField;
            }
            set {
                this.shopIDField = value;
            }
        }
        
        public string ShopNo {
            get {
                return this.shopNoField;
            }
            set {
                this.shopNoField = value;
            }
        }
        
        public int AreaID {
            get {
                return this.areaIDField;
            }
            set {
                this.areaIDField = value;
            }
        }
        
        public int ShopType {
            get {
                return this.shopTypeField;
            }
            set {
                this.shopTypeField = value;
            }
        }
        
        public string ShopName {
            get {
                return this.shopNameField;
            }
            set {
                this.shopNameField = value;
            }
        }
        
        public string ArtificialPerson {
            get {
                return this.artificialPersonField;
            }
            set {
                this.artificialPersonField = value;
            }
        }
        
        public string WorkRange {
            get {
                return this.workRangeField;
            }
            set {
                this.workRangeField = value;
            }
        }
        
        public string RegCapital {
            get {
                return this.regCapitalField;
            }
            set {
                this.regCapitalField = value;
            }
        }
        
        public string RegAddress {
            get {
                return this.regAddressField;
            }
            set {
                this.regAddressField = value;
            }
        }
        
        public string Linkman {
            get {
                return this.linkmanField;
            }
            set {
                this.linkmanField = value;
            }
        }
        
        public string Address {
            get {
                return this.addressField;
            }
            set {
                this.addressField = value;
            }
        }
        
        public string ZipNo {
            get {
                return this.zipNoField;
            }
            set {
                this.zipNoField = value;
            }
        }
        
        public string PhoneNo {
            get {
                return this.phoneNoField;
            }
            set {
                this.phoneNoField = value;
            }
        }
        
        public string MobileNo {
            get {
                return this.mobileNoField;
            }
            set {
                this.mobileNoField = value;
            }
        }
        
        public string FaxNo {
            get {
                return this.faxNoField;
            }
            set {
                this.faxNoField = value;
            }
        }
        
        public string AccBank {
            get {
                return this.accBankField;
            }
            set {
                this.accBankField = value;
            }
        }
        
        public string AccNo {
            get {
                return this.accNoField;
            }
            set {
                this.accNoField = value;
            }
        }
        
        public string LicenseNo {
            get {
                return this.licenseNoField;
            }
            set {
                this.licenseNoField = value;
            }
        }
        
        public System.DateTime LicenseStart {
            get {
                return this.licenseStartField;
            }
            set {
                this.licenseStartField = value;
            }
        }
        
        public System.DateTime LicenseEnd {
            get {
                return this.licenseEndField;
            }
            set {
                this.licenseEndField = value;
            }
        }
        
        public string TaxCertNo {
            get {
                return this.taxCertNoField;
            }
            set {
                this.taxCertNoField = value;
            }
        }
        
        public System.DateTime TaxCertStart {
            get {
                return this.taxCertStartField;
            }
            set {
                this.taxCertStartField = value;
            }
        }
        
        public System.DateTime TaxCertMax {
            get {
                return this.taxCertMaxField;
            }
            set {
                this.taxCertMaxField = value;
            }
        }
        
        public string HealthCertNo {
            get {
                return this.healthCertNoField;
            }
            set {
                this.healthCertNoField = value;
            }
        }
        
        public System.DateTime HealthCertStart {
            get {
                return this.healthCertStartField;
            }
            set {
                this.healthCertStartField = value;
            }
        }
        
        public System.DateTime HealthCertEnd {
            get {
                return this.healthCertEndField;
            }
            set {
                this.healthCertEndField = value;
            }
        }
        
        public string QSNo {
            get {
                return this.qSNoField;
            }
            set {
                this.qSNoField = value;
            }
        }
        
        public System.DateTime QSStart {
            get {
                return this.qSStartField;
            }
            set {
                this.qSStartField = value;
            }
        }
        
        public System.DateTime QSEnd {
            get {
                return this.qSEndField;
            }
            set {
                this.qSEndField = value;
            }
        }
        
        public int Status {
            get {
                return this.statusField;
            }
            set {
                this.statusField = value;
            }
        }
        
        public int IsAuthentic {
            get {
                return this.isAuthenticField;
            }
            set {
                this.isAuthenticField = value;
            }
        }
        
        public System.DateTime LastModifyDate {
            get {
                return this.lastModifyDateField;
            }
            set {
                this.lastModifyDateField = value;
            }
        }
        
        public string Remark {
            get {
                return this.remarkField;
            }
            set {
                this.remarkField = value;
            }
        }
        
        public string ExternalData {
            get {
                return this.externalDataField;
            }
            set {
                this.externalDataField = value;
            }
        }
        
        public string Email {
            get {
                return this.emailField;
            }
            set {
                this.emailField = value;
            }
        }
        
        public string PicPath {
            get {
                return this.picPathField;
            }
            set {
                this.picPathField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.8670")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public partial class Shop : _Shop {
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.8670")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public partial class Pictures {
        
        private int pictureIDField;
        
        private string keywordField;
        
        private int typeField;
        
        private string picPathField;
        
        private System.DateTime createDateField;
        
        public int PictureID {
            get {
                return this.pictureIDField;
            }
            set {
                this.pictureIDField = value;
            }
        }
        
        public string Keyword {
            get {
                return this.keywordField;
            }
            set {
                this.keywordField = value;
            }
        }
        
        public int Type {
            get {
                return this.typeField;
            }
            set {
                this.typeField = value;
            }
        }
        
        public string PicPath {
            get {
                return this.picPathField;
            }
            set {
                this.picPathField = value;
            }
        }
        
        public System.DateTime CreateDate {
            get {
                return this.createDateField;
            }
            set {
                this.createDateField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.8670")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(StoreItemCategory))]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public partial class _StoreItemCategory {
        
        private int categoryIDField;
        
        private int storeIDField;
        
        private int prentIDField;
        
        private string categoryNameField;
        
        private int levelField;
        
        private int orderIDField;
        
        private int itemCountField;
        
        private int isDelField;
        
        private string createUserIDField;
        
        private System.DateTime createDateField;
        
        private string clsLinkedAddressField;
        
        private string clsDescrible1Field;
        
        private string clsDescrible2Field;
        
        private string clsImagePathField;
        
        private string parentListIDField;
        
        private string parentListNameField;
        
        private int comItemCategoryIDField;
        
        private string comItemCategoryNameField;
        
        public int CategoryID {
            get {
                return this.categoryIDField;
            }
            set {
                this.categoryIDField = value;
            }
        }
        
        public int StoreID {
            get {
                return this.storeIDField;
            }
            set {
                this.storeIDField = value;
            }
        }
        
        public int PrentID {
            get {
                return this.prentIDField;
            }
            set {
                this.prentIDField = value;
            }
        }
        
        public string CategoryName {
            get {
                return this.categoryNameField;
            }
            set {
                this.categoryNameField = value;
            }
        }
        
        public int Level {
            get {
                return this.levelField;
            }
            set {
                this.levelField = value;
            }
        }
        
        public int OrderID {
            get {
                return this.orderIDField;
            }
            set {
                this.orderIDField = value;
            }
        }
        
        public int ItemCount {
            get {
                return this.itemCountField;
            }
            set {
                this.itemCountField = value;
            }
        }
        
        public int IsDel {
            get {
                return this.isDelField;
            }
            set {
                this.isDelField = value;
            }
        }
        
        public string CreateUserID {
            get {
                return this.createUserIDField;
            }
            set {
                this.createUserIDField = value;
            }
        }
        
        public System.DateTime CreateDate {
            get {
                return this.createDateField;
            }
            set {
                this.createDateField = value;
            }
        }
        
        public string ClsLinkedAddress {
            get {
                return this.clsLinkedAddressField;
            }
            set {
                this.clsLinkedAddressField = value;
            }
        }
        
        public string ClsDescrible1 {
            get {
                return this.clsDescrible1Field;
            }
            set {
                this.clsDescrible1Field = value;
            }
        }
        
        public string ClsDescrible2 {
            get {
                return this.clsDescrible2Field;
            }
            set {
                this.clsDescrible2Field = value;
            }
        }
        
        public string ClsImagePath {
            get {
                return this.clsImagePathField;
            }
            set {
                this.clsImagePathField = value;
            }
        }
        
        public string ParentListID {
            get {
                return this.parentListIDField;
            }
            set {
                this.parentListIDField = value;
            }
        }
        
        public string ParentListName {
            get {
                return this.parentListNameField;
            }
            set {
                this.parentListNameField = value;
            }
        }
        
        public int ComItemCategoryID {
            get {
                return this.comItemCategoryIDField;
            }
            set {
                this.comItemCategoryIDField = value;
            }
        }
        
        public string ComItemCategoryName {
            get {
                return this.comItemCategoryNameField;
            }
            set {
                this.comItemCategoryNameField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.8670")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public partial class StoreItemCategory : _StoreItemCategory {
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.8670")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public partial class ShopSupplyItems : _ShopSupplyItems {
        
        private string shopNameField;
        
        private string shopNoField;
        
        private double latField;
        
        private double lonField;
        
        private decimal deliveryAmountField;
        
        private decimal deliveryCostsField;
        
        private string deliverAddressField;
        
        private int deliverTimeField;
        
        private System.DateTime opentimeField;
        
        private System.DateTime closetimeField;
        
        private string mobileField;
        
        private int myCategoryIDField;
        
        private decimal minPriceField;
        
        private string noPriceDesField;
        
        private string itemSPECField;
        
        public string ShopName {
            get {
                return this.shopNameField;
            }
            set {
                this.shopNameField = value;
            }
        }
        
        public string ShopNo {
            get {
                return this.shopNoField;
            }
            set {
                this.shopNoField = value;
            }
        }
        
        public double lat {
            get {
                return this.latField;
            }
            set {
                this.latField = value;
            }
        }
        
        public double lon {
            get {
                return this.lonField;
            }
            set {
                this.lonField = value;
            }
        }
        
        public decimal DeliveryAmount {
            get {
                return this.deliveryAmountField;
            }
            set {
                this.deliveryAmountField = value;
            }
        }
        
        public decimal DeliveryCosts {
            get {
                return this.deliveryCostsField;
            }
            set {
                this.deliveryCostsField = value;
            }
        }
        
        public string DeliverAddress {
            get {
                return this.deliverAddressField;
            }
            set {
                this.deliverAddressField = value;
            }
        }
        
        public int DeliverTime {
            get {
                return this.deliverTimeField;
            }
            set {
                this.deliverTimeField = value;
            }
        }
        
        public System.DateTime Opentime {
            get {
                return this.opentimeField;
            }
            set {
                this.opentimeField = value;
            }
        }
        
        public System.DateTime Closetime {
            get {
                return this.closetimeField;
            }
            set {
                this.closetimeField = value;
            }
        }
        
        public string Mobile {
            get {
                return this.mobileField;
            }
            set {
                this.mobileField = value;
            }
        }
        
        public int MyCategoryID {
            get {
                return this.myCategoryIDField;
            }
            set {
                this.myCategoryIDField = value;
            }
        }
        
        public decimal MinPrice {
            get {
                return this.minPriceField;
            }
            set {
                this.minPriceField = value;
            }
        }
        
        public string NoPriceDes {
            get {
                return this.noPriceDesField;
            }
            set {
                this.noPriceDesField = value;
            }
        }
        
        public string ItemSPEC {
            get {
                return this.itemSPECField;
            }
            set {
                this.itemSPECField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.8670")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public partial class MyShopSupplyItems : _ShopSupplyItems {
        
        private int myFlowIDField;
        
        private string jxcItemIDField;
        
        private string jxcSkuIDField;
        
        private string jxcItemNameField;
        
        private string jxcSkuPropertiesField;
        
        private string jxcBarcodeField;
        
        private decimal jxcSalePriceField;
        
        private decimal jxcInPriceField;
        
        private decimal jxcBasePriceField;
        
        private string jxcProductAreaField;
        
        private string jxcUnitField;
        
        private string jxcSpecField;
        
        private decimal jxcInfactorField;
        
        private decimal jxcInTaxField;
        
        private decimal jxcOutTaxField;
        
        private int myCategoryIDField;
        
        private int myCategoryNameField;
        
        private string myCategoryParentListNameField;
        
        private string myCategoryNameExField;
        
        private string proValueAreaField;
        
        private string proValueSpecField;
        
        private string proValueHotSaleField;
        
        public int MyFlowID {
            get {
                return this.myFlowIDField;
            }
            set {
                this.myFlowIDField = value;
            }
        }
        
        public string JxcItemID {
            get {
                return this.jxcItemIDField;
            }
            set {
                this.jxcItemIDField = value;
            }
        }
        
        public string JxcSkuID {
            get {
                return this.jxcSkuIDField;
            }
            set {
                this.jxcSkuIDField = value;
            }
        }
        
        public string JxcItemName {
            get {
                return this.jxcItemNameField;
            }
            set {
                this.jxcItemNameField = value;
            }
        }
        
        public string JxcSkuProperties {
            get {
                return this.jxcSkuPropertiesField;
            }
            set {
                this.jxcSkuPropertiesField = value;
            }
        }
        
        public string JxcBarcode {
            get {
                return this.jxcBarcodeField;
            }
            set {
                this.jxcBarcodeField = value;
            }
        }
        
        public decimal JxcSalePrice {
            get {
                return this.jxcSalePriceField;
            }
            set {
                this.jxcSalePriceField = value;
            }
        }
        
        public decimal JxcInPrice {
            get {
                return this.jxcInPriceField;
            }
            set {
                this.jxcInPriceField = value;
            }
        }
        
        public decimal JxcBasePrice {
            get {
                return this.jxcBasePriceField;
            }
            set {
                this.jxcBasePriceField = value;
            }
        }
        
        public string JxcProductArea {
            get {
                return this.jxcProductAreaField;
            }
            set {
                this.jxcProductAreaField = value;
            }
        }
        
        public string JxcUnit {
            get {
                return this.jxcUnitField;
            }
            set {
                this.jxcUnitField = value;
            }
        }
        
        public string JxcSpec {
            get {
                return this.jxcSpecField;
            }
            set {
                this.jxcSpecField = value;
            }
        }
        
        public decimal JxcInfactor {
            get {
                return this.jxcInfactorField;
            }
            set {
                this.jxcInfactorField = value;
            }
        }
        
        public decimal JxcInTax {
            get {
                return this.jxcInTaxField;
            }
            set {
                this.jxcInTaxField = value;
            }
        }
        
        public decimal JxcOutTax {
            get {
                return this.jxcOutTaxField;
            }
            set {
                this.jxcOutTaxField = value;
            }
        }
        
        public int MyCategoryID {
            get {
                return this.myCategoryIDField;
            }
            set {
                this.myCategoryIDField = value;
            }
        }
        
        public int MyCategoryName {
            get {
                return this.myCategoryNameField;
            }
            set {
                this.myCategoryNameField = value;
            }
        }
        
        public string MyCategoryParentListName {
            get {
                return this.myCategoryParentListNameField;
            }
            set {
                this.myCategoryParentListNameField = value;
            }
        }
        
        public string MyCategoryNameEx {
            get {
                return this.myCategoryNameExField;
            }
            set {
                this.myCategoryNameExField = value;
            }
        }
        
        public string ProValueArea {
            get {
                return this.proValueAreaField;
            }
            set {
                this.proValueAreaField = value;
            }
        }
        
        public string ProValueSpec {
            get {
                return this.proValueSpecField;
            }
            set {
                this.proValueSpecField = value;
            }
        }
        
        public string ProValueHotSale {
            get {
                return this.proValueHotSaleField;
            }
            set {
                this.proValueHotSaleField = value;
            }
        }
    }
}
