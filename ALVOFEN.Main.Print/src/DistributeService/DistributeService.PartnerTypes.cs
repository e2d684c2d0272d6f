namespace ALVOFEN.Main.Print.DistributeService {
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.8670")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public class RCMessageInfo {
        
        private int idField;
        
        private string fromUserIdField;
        
        private string toUserIdField;
        
        private string objectNameField;
        
        private int msgTypeField;
        
        private string contentField;
        
        private string pushContentField;
        
        private string pushDataField;
        
        private int readStatusField;
        
        private int countField;
        
        private System.DateTime createDateField;
        
        /// <remarks/>
        public int id {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }
        
        /// <remarks/>
        public string fromUserId {
            get {
                return this.fromUserIdField;
            }
            set {
                this.fromUserIdField = value;
            }
        }
        
        /// <remarks/>
        public string toUserId {
            get {
                return this.toUserIdField;
            }
            set {
                this.toUserIdField = value;
            }
        }
        
        /// <remarks/>
        public string objectName {
            get {
                return this.objectNameField;
            }
            set {
                this.objectNameField = value;
            }
        }
        
        /// <remarks/>
        public int msgType {
            get {
                return this.msgTypeField;
            }
            set {
                this.msgTypeField = value;
            }
        }
        
        /// <remarks/>
        public string content {
            get {
                return this.contentField;
            }
            set {
                this.contentField = value;
            }
        }
        
        /// <remarks/>
        public string pushContent {
            get {
                return this.pushContentField;
            }
            set {
                this.pushContentField = value;
            }
        }
        
        /// <remarks/>
        public string pushData {
            get {
                return this.pushDataField;
            }
            set {
                this.pushDataField = value;
            }
        }
        
        /// <remarks/>
        public int readStatus {
            get {
                return this.readStatusField;
            }
            set {
                this.readStatusField = value;
            }
        }
        
        /// <remarks/>
        public int count {
            get {
                return this.countField;
            }
            set {
                this.countField = value;
            }
        }
        
        /// <remarks/>
        public System.DateTime createDate {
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
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public class RCUser {
        
        private int flowIDField;
        
        private string userIdField;
        
        private string yhUserIDField;
        
        private string userNameField;
        
        private string portraitUriField;
        
        private int blockField;
        
        private int blockminuteField;
        
        private string tokenField;
        
        private System.DateTime updatedateField;
        
        private int isFansField;
        
        private string shopWeiXinIDField;
        
        private string shopWeiXinNameField;
        
        private System.Nullable<System.DateTime> lastReplyTimeField;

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
        public string userId {
            get {
                return this.userIdField;
            }
            set {
                this.userIdField = value;
            }
        }
        
        /// <remarks/>
        public string YhUserID {
            get {
                return this.yhUserIDField;
            }
            set {
                this.yhUserIDField = value;
            }
        }
        
        /// <remarks/>
        public string userName {
            get {
                return this.userNameField;
            }
            set {
                this.userNameField = value;
            }
        }
        
        /// <remarks/>
        public string portraitUri {
            get {
                return this.portraitUriField;
            }
            set {
                this.portraitUriField = value;
            }
        }
        
        /// <remarks/>
        public int block {
            get {
                return this.blockField;
            }
            set {
                this.blockField = value;
            }
        }
        
        /// <remarks/>
        public int blockminute {
            get {
                return this.blockminuteField;
            }
            set {
                this.blockminuteField = value;
            }
        }
        
        /// <remarks/>
        public string token {
            get {
                return this.tokenField;
            }
            set {
                this.tokenField = value;
            }
        }
        
        /// <remarks/>
        public System.DateTime updatedate {
            get {
                return this.updatedateField;
            }
            set {
                this.updatedateField = value;
            }
        }
        
        /// <remarks/>
        public int IsFans {
            get {
                return this.isFansField;
            }
            set {
                this.isFansField = value;
            }
        }
        
        /// <remarks/>
        public string ShopWeiXinID {
            get {
                return this.shopWeiXinIDField;
            }
            set {
                this.shopWeiXinIDField = value;
            }
        }
        
        /// <remarks/>
        public string ShopWeiXinName {
            get {
                return this.shopWeiXinNameField;
            }
            set {
                this.shopWeiXinNameField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<System.DateTime> LastReplyTime {
            get {
                return this.lastReplyTimeField;
            }
            set {
                this.lastReplyTimeField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.8670")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public class StoreAddress {
        
        private int flowIDField;
        
        private int storeIDField;
        
        private string storeNameField;
        
        private int keyTypeField;
        
        private string keywordsField;
        
        private string linPhoneField;
        
        private string linkManField;
        
        private string provinceField;
        
        private string cityField;

        private string areaField;

        private string detailAddressField;
        
        private System.DateTime createDateField;
        
        private string remarkField;
        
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
        public int KeyType {
            get {
                return this.keyTypeField;
            }
            set {
                this.keyTypeField = value;
            }
        }
        
        /// <remarks/>
        public string Keywords {
            get {
                return this.keywordsField;
            }
            set {
                this.keywordsField = value;
            }
        }
        
        /// <remarks/>
        public string LinPhone {
            get {
                return this.linPhoneField;
            }
            set {
                this.linPhoneField = value;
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
        public string Province {
            get {
                return this.provinceField;
            }
            set {
                this.provinceField = value;
            }
        }
        
        /// <remarks/>
        public string City {
            get {
                return this.cityField;
            }
            set {
                this.cityField = value;
            }
        }
        
        /// <remarks/>
        public string Area {
            get {
                return this.areaField;
            }
            set {
                this.areaField = value;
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
    public class OnlineCust {
        
        private ShopStore storeField;
        
        private ALVOFEN.Main.Print.DistributeService.Cust custField;
        
        private int statusField;
        
        private System.DateTime lastLoginDateTimeField;
        
        /// <remarks/>
        public ShopStore Store {
            get {
                return this.storeField;
            }
            set {
                this.storeField = value;
            }
        }
        
        /// <remarks/>
        public ALVOFEN.Main.Print.DistributeService.Cust Cust {
            get {
                return this.custField;
            }
            set {
                this.custField = value;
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
        public System.DateTime LastLoginDateTime {
            get {
                return this.lastLoginDateTimeField;
            }
            set {
                this.lastLoginDateTimeField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.8670")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ShopStore))]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public class _ShopStore {
        
        private int storeIDField;
        
        private string storeNameField;
        
        private string shopIDField;
        
        private string shopNameField;
        
        private double latField;
        
        private double lonField;
        
        private string picPathField;
        
        private System.DateTime openTimeField;
        
        private System.DateTime closeTimeField;
        
        private System.DateTime createDateField;
        
        private decimal deliveryAmountField;
        
        private decimal deliveryCostsField;
        
        private string deliverAddressField;
        
        private int deliverTimeField;
        
        private string mobileField;
        
        private string remarkField;
        
        private string addressField;
        
        private int storeTypeField;
        
        private string storeUrlField;
        
        private int ishowField;
        
        private int storeManagementTypeField;
        
        private string storeRecommendNoField;
        
        private string storeRecommendNameField;
        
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
        public string ShopID {
            get {
                return this.shopIDField;
            }
            set {
                this.shopIDField = value;
            }
        }
        
        /// <remarks/>
        public string ShopName {
            get {
                return this.shopNameField;
            }
            set {
                this.shopNameField = value;
            }
        }
        
        /// <remarks/>
        public double lat {
            get {
                return this.latField;
            }
            set {
                this.latField = value;
            }
        }
        
        /// <remarks/>
        public double lon {
            get {
                return this.lonField;
            }
            set {
                this.lonField = value;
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
        public System.DateTime OpenTime {
            get {
                return this.openTimeField;
            }
            set {
                this.openTimeField = value;
            }
        }
        
        /// <remarks/>
        public System.DateTime CloseTime {
            get {
                return this.closeTimeField;
            }
            set {
                this.closeTimeField = value;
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
        public decimal DeliveryAmount {
            get {
                return this.deliveryAmountField;
            }
            set {
                this.deliveryAmountField = value;
            }
        }
        
        /// <remarks/>
        public decimal DeliveryCosts {
            get {
                return this.deliveryCostsField;
            }
            set {
                this.deliveryCostsField = value;
            }
        }
        
        /// <remarks/>
        public string DeliverAddress {
            get {
                return this.deliverAddressField;
            }
            set {
                this.deliverAddressField = value;
            }
        }
        
        /// <remarks/>
        public int DeliverTime {
            get {
                return this.deliverTimeField;
            }
            set {
                this.deliverTimeField = value;
            }
        }
        
        /// <remarks/>
        public string Mobile {
            get {
                return this.mobileField;
            }
            set {
                this.mobileField = value;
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
        public string Address {
            get {
                return this.addressField;
            }
            set {
                this.addressField = value;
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
        public string StoreUrl {
            get {
                return this.storeUrlField;
            }
            set {
                this.storeUrlField = value;
            }
        }
        
        /// <remarks/>
        public int Ishow {
            get {
                return this.ishowField;
            }
            set {
                this.ishowField = value;
            }
        }
        
        /// <remarks/>
        public int StoreManagementType {
            get {
                return this.storeManagementTypeField;
            }
            set {
                this.storeManagementTypeField = value;
            }
        }
        
        /// <remarks/>
        public string StoreRecommendNo {
            get {
                return this.storeRecommendNoField;
            }
            set {
                this.storeRecommendNoField = value;
            }
        }
        
        /// <remarks/>
        public string StoreRecommendName {
            get {
                return this.storeRecommendNameField;
            }
            set {
                this.storeRecommendNameField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.8670")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public class ShopStore : _ShopStore {
        
        private int countField;
        
        private bool isOnlineField;

        private int companyIDField;

        private int isEnabledStockField;

        /// <remarks/>
        public int Count {
            get {
                return this.countField;
            }
            set {
                this.countField = value;
            }
        }
        
        /// <remarks/>
        public bool IsOnline {
            get {
                return this.isOnlineField;
            }
            set {
                this.isOnlineField = value;
            }
        }

        /// <remarks/>
        public int CompanyID {
            get {
                return this.companyIDField;
            }
            set {
                this.companyIDField = value;
            }
        }
        
        /// <remarks/>
        public int IsEnabledStock {
            get {
                return this.isEnabledStockField;
            }
            set {
                this.isEnabledStockField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.8670")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public class Cust {
        
        private int custIDField;
        
        private string custNoField;
        
        private string custNameField;
        
        private int custTypeField;
        
        private int categoryIDField;
        
        private string categoryNameField;
        
        private int storeIDField;
        
        private int priceCategoryIDField;
        
        private string addressField;
        
        private string telnoField;
        
        private string faxnoField;
        
        private string cManField;
        
        private string cManPhoneField;
        
        private string zipNOField;
        
        private string accbankField;
        
        private string accnoField;
        
        private int statusField;
        
        private string wWWField;
        
        private string emailField;
        
        private int masterBrandField;
        
        private int masterCategoryField;
        
        private System.DateTime createDateField;
        
        private string picPathField;
        
        private System.DateTime modifyDateField;
        
        private int belongStoreIDField;
        
        private string jxcCustIDField;
        
        private string jxcCustNameField;
        
        private int isDelField;
        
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
        public string CustNo {
            get {
                return this.custNoField;
            }
            set {
                this.custNoField = value;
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
        public int CustType {
            get {
                return this.custTypeField;
            }
            set {
                this.custTypeField = value;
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
        public int StoreID {
            get {
                return this.storeIDField;
            }
            set {
                this.storeIDField = value;
            }
        }
        
        /// <remarks/>
        public int PriceCategoryID {
            get {
                return this.priceCategoryIDField;
            }
            set {
                this.priceCategoryIDField = value;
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
        public string Telno {
            get {
                return this.telnoField;
            }
            set {
                this.telnoField = value;
            }
        }
        
        /// <remarks/>
        public string Faxno {
            get {
                return this.faxnoField;
            }
            set {
                this.faxnoField = value;
            }
        }
        
        /// <remarks/>
        public string CMan {
            get {
                return this.cManField;
            }
            set {
                this.cManField = value;
            }
        }
        
        /// <remarks/>
        public string CManPhone {
            get {
                return this.cManPhoneField;
            }
            set {
                this.cManPhoneField = value;
            }
        }
        
        /// <remarks/>
        public string ZipNO {
            get {
                return this.zipNOField;
            }
            set {
                this.zipNOField = value;
            }
        }
        
        /// <remarks/>
        public string Accbank {
            get {
                return this.accbankField;
            }
            set {
                this.accbankField = value;
            }
        }
        
        /// <remarks/>
        public string Accno {
            get {
                return this.accnoField;
            }
            set {
                this.accnoField = value;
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
        public string WWW {
            get {
                return this.wWWField;
            }
            set {
                this.wWWField = value;
            }
        }
        
        /// <remarks/>
        public string Email {
            get {
                return this.emailField;
            }
            set {
                this.emailField = value;
            }
        }
        
        /// <remarks/>
        public int MasterBrand {
            get {
                return this.masterBrandField;
            }
            set {
                this.masterBrandField = value;
            }
        }
        
        /// <remarks/>
        public int MasterCategory {
            get {
                return this.masterCategoryField;
            }
            set {
                this.masterCategoryField = value;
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
        public string PicPath {
            get {
                return this.picPathField;
            }
            set {
                this.picPathField = value;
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
        public int BelongStoreID {
            get {
                return this.belongStoreIDField;
            }
            set {
                this.belongStoreIDField = value;
            }
        }
        
        /// <remarks/>
        public string JxcCustID {
            get {
                return this.jxcCustIDField;
            }
            set {
                this.jxcCustIDField = value;
            }
        }
        
        /// <remarks/>
        public string JxcCustName {
            get {
                return this.jxcCustNameField;
            }
            set {
                this.jxcCustNameField = value;
            }
        }
        
        /// <remarks/>
        public int IsDel {
            get {
                return this.isDelField;
            }
            set {
                this.isDelField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.8670")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public class CustCategory {
        
        private int categoryIDField;
        
        private string categoryNameField;
        
        private int storeIDField;
        
        private int parentIDField;
        
        private int levelField;
        
        private int orderIDField;
        
        private int isDelField;
        
        private string createUserIDField;
        
        private System.DateTime createDateField;
        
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
        public int StoreID {
            get {
                return this.storeIDField;
            }
            set {
                this.storeIDField = value;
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
        
        /// <remarks/>
        public int Level {
            get {
                return this.levelField;
            }
            set {
                this.levelField = value;
            }
        }
        
        /// <remarks/>
        public int OrderID {
            get {
                return this.orderIDField;
            }
            set {
                this.orderIDField = value;
            }
        }
        
        /// <remarks/>
        public int IsDel {
            get {
                return this.isDelField;
            }
            set {
                this.isDelField = value;
            }
        }
        
        /// <remarks/>
        public string CreateUserID {
            get {
                return this.createUserIDField;
            }
            set {
                this.createUserIDField = value;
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
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.8670")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public class OnlineSupplier {
        
        private ShopStore storeField;
        
        private ALVOFEN.Main.Print.DistributeService.Supplier supplierField;
        
        private int statusField;
        
        private System.DateTime lastLoginDateTimeField;
        
        /// <remarks/>
        public ShopStore Store {
            get {
                return this.storeField;
            }
            set {
                this.storeField = value;
            }
        }
        
        /// <remarks/>
        public ALVOFEN.Main.Print.DistributeService.Supplier Supplier {
            get {
                return this.supplierField;
            }
            set {
                this.supplierField = value;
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
        public System.DateTime LastLoginDateTime {
            get {
                return this.lastLoginDateTimeField;
            }
            set {
                this.lastLoginDateTimeField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.8670")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public class Supplier {
        
        private int supplierIDField;
        
        private string supplierNoField;
        
        private string supplierNameField;
        
        private int supplierTypeField;
        
        private int categoryIDField;
        
        private string categoryNameField;
        
        private int storeIDField;
        
        private int priceCategoryIDField;
        
        private string addressField;
        
        private string telnoField;
        
        private string faxnoField;
        
        private string cManField;
        
        private string cManPhoneField;
        
        private string zipNOField;
        
        private string accbankField;
        
        private string accnoField;
        
        private int statusField;
        
        private string wWWField;
        
        private string emailField;
        
        private int masterBrandField;
        
        private int masterCategoryField;
        
        private string picPathField;
        
        private System.DateTime createDateField;
        
        private System.DateTime modifyDateField;
        
        private int belongStoreIDField;

        private string jxcSupplierIDField;

        private string jxcSupplierNameField;
        
        private int isDelField;
        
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
        public string SupplierNo {
            get {
                return this.supplierNoField;
            }
            set {
                this.supplierNoField = value;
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
        public int SupplierType {
            get {
                return this.supplierTypeField;
            }
            set {
                this.supplierTypeField = value;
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
        public int StoreID {
            get {
                return this.storeIDField;
            }
            set {
                this.storeIDField = value;
            }
        }
        
        /// <remarks/>
        public int PriceCategoryID {
            get {
                return this.priceCategoryIDField;
            }
            set {
                this.priceCategoryIDField = value;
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
        public string Telno {
            get {
                return this.telnoField;
            }
            set {
                this.telnoField = value;
            }
        }
        
        /// <remarks/>
        public string Faxno {
            get {
                return this.faxnoField;
            }
            set {
                this.faxnoField = value;
            }
        }
        
        /// <remarks/>
        public string CMan {
            get {
                return this.cManField;
            }
            set {
                this.cManField = value;
            }
        }
        
        /// <remarks/>
        public string CManPhone {
            get {
                return this.cManPhoneField;
            }
            set {
                this.cManPhoneField = value;
            }
        }
        
        /// <remarks/>
        public string ZipNO {
            get {
                return this.zipNOField;
            }
            set {
                this.zipNOField = value;
            }
        }
        
        /// <remarks/>
        public string Accbank {
            get {
                return this.accbankField;
            }
            set {
                this.accbankField = value;
            }
        }
        
        /// <remarks/>
        public string Accno {
            get {
                return this.accnoField;
            }
            set {
                this.accnoField = value;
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
        public string WWW {
            get {
                return this.wWWField;
            }
            set {
                this.wWWField = value;
            }
        }
        
        /// <remarks/>
        public string Email {
            get {
                return this.emailField;
            }
            set {
                this.emailField = value;
            }
        }
        
        /// <remarks/>
        public int MasterBrand {
            get {
                return this.masterBrandField;
            }
            set {
                this.masterBrandField = value;
            }
        }
        
        /// <remarks/>
        public int MasterCategory {
            get {
                return this.masterCategoryField;
            }
            set {
                this.masterCategoryField = value;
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
        public int BelongStoreID {
            get {
                return this.belongStoreIDField;
            }
            set {
                this.belongStoreIDField = value;
            }
        }
        
        /// <remarks/>
        public string JxcSupplierID {
            get {
                return this.jxcSupplierIDField;
            }
            set {
                this.jxcSupplierIDField = value;
            }
        }
        
        /// <remarks/>
        public string JxcSupplierName {
            get {
                return this.jxcSupplierNameField;
            }
            set {
                this.jxcSupplierNameField = value;
            }
        }
        
        /// <remarks/>
        public int IsDel {
            get {
                return this.isDelField;
            }
            set {
                this.isDelField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.8670")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public class SupplierCategory {
        
        private int categoryIDField;
        
        private string categoryNameField;
        
        private int storeIDField;
        
        private int parentIDField;
        
        private int levelField;
        
        private int orderIDField;
        
        private int isDelField;
        
        private string createUserIDField;
        
        private System.DateTime createDateField;
        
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
        public int StoreID {
            get {
                return this.storeIDField;
            }
            set {
                this.storeIDField = value;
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
        
        /// <remarks/>
        public int Level {
            get {
                return this.levelField;
            }
            set {
                this.levelField = value;
            }
        }
        
        /// <remarks/>
        public int OrderID {
            get {
                return this.orderIDField;
            }
            set {
                this.orderIDField = value;
            }
        }
        
        /// <remarks/>
        public int IsDel {
            get {
                return this.isDelField;
            }
            set {
                this.isDelField = value;
            }
        }
        
        /// <remarks/>
        public string CreateUserID {
            get {
                return this.createUserIDField;
            }
            set {
                this.createUserIDField = value;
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
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.8670")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public class OrderOperLog {
        
        private long flowIDField;
        
        private string sheetNoField;
        
        private string contentField;
        
        private int sourceStoreIDField;
        
        private string sourceStoreNameField;
        
        private int targetStoreIDField;
        
        private string targetStoreNameField;
        
        private string createUserIDField;
        
        private int logTypeField;
        
        private System.DateTime createDateField;
        
        private string remarkField;
        
        /// <remarks/>
        public long FlowID {
            get {
                return this.flowIDField;
            }
            set {
                this.flowIDField = value;
            }
        }
        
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
        public string Content {
            get {
                return this.contentField;
            }
            set {
                this.contentField = value;
            }
        }
        
        /// <remarks/>
        public int SourceStoreID {
            get {
                return this.sourceStoreIDField;
            }
            set {
                this.sourceStoreIDField = value;
            }
        }
        
        /// <remarks/>
        public string SourceStoreName {
            get {
                return this.sourceStoreNameField;
            }
            set {
                this.sourceStoreNameField = value;
            }
        }
        
        /// <remarks/>
        public int TargetStoreID {
            get {
                return this.targetStoreIDField;
            }
            set {
                this.targetStoreIDField = value;
            }
        }
        
        /// <remarks/>
        public string TargetStoreName {
            get {
                return this.targetStoreNameField;
            }
            set {
                this.targetStoreNameField = value;
            }
        }
        
        /// <remarks/>
        public string CreateUserID {
            get {
                return this.createUserIDField;
            }
            set {
                this.createUserIDField = value;
            }
        }
        
        /// <remarks/>
        public int LogType {
            get {
                return this.logTypeField;
            }
            set {
                this.logTypeField = value;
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
    public class DistributeDetail {
        
        private int flowIDField;
        
        private string sheetNoField;
        
        private int lineIDField;
        
        private string itemIDField;
        
        private string itemNameField;
        
        private string skuidField;
        
        private string skuPropertiesField;
        
        private string barcodeField;
        
        private string batchnoField;
        
        private string unitField;
        
        private decimal priceField;
        
        private decimal sourcePriceField;
        
        private decimal quantityField;
        
        private decimal amountField;
        
        private decimal confirmqtyField;
        
        private decimal procqtyField;
        
        private int categoryIDField;
        
        private string categoryNameField;
        
        private System.DateTime producedateField;
        
        private System.DateTime validdateField;

        private string picPathField;
        
        private System.DateTime createDateField;

        private System.DateTime modifyDateField;
        
        private string remarkField;
        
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
        public string SheetNo {
            get {
                return this.sheetNoField;
            }
            set {
                this.sheetNoField = value;
            }
        }
        
        /// <remarks/>
        public int LineID {
            get {
                return this.lineIDField;
            }
            set {
                this.lineIDField = value;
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
        public string ItemName {
            get {
                return this.itemNameField;
            }
            set {
                this.itemNameField = value;
            }
        }
        
        /// <remarks/>
        public string Skuid {
            get {
                return this.skuidField;
            }
            set {
                this.skuidField = value;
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
        public string Barcode {
            get {
                return this.barcodeField;
            }
            set {
                this.barcodeField = value;
            }
        }
        
        /// <remarks/>
        public string Batchno {
            get {
                return this.batchnoField;
            }
            set {
                this.batchnoField = value;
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
        public decimal Price {
            get {
                return this.priceField;
            }
            set {
                this.priceField = value;
            }
        }
        
        /// <remarks/>
        public decimal SourcePrice {
            get {
                return this.sourcePriceField;
            }
            set {
                this.sourcePriceField = value;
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
        public decimal Amount {
            get {
                return this.amountField;
            }
            set {
                this.amountField = value;
            }
        }
        
        /// <remarks/>
        public decimal Confirmqty {
            get {
                return this.confirmqtyField;
            }
            set {
                this.confirmqtyField = value;
            }
        }
        
        /// <remarks/>
        public decimal Procqty {
            get {
                return this.procqtyField;
            }
            set {
                this.procqtyField = value;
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
        public System.DateTime Producedate {
            get {
                return this.producedateField;
            }
            set {
                this.producedateField = value;
            }
        }
        
        /// <remarks/>
        public System.DateTime Validdate {
            get {
                return this.validdateField;
            }
            set {
                this.validdateField = value;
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
    }
}
