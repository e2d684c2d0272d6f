namespace ALVOFEN.Main.InitService {
    using System.Diagnostics;
    using System.Web.Services;
    using System.ComponentModel;
    using System.Web.Services.Protocols;
    using System;
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.Serializable]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(SuccessResultOfShop))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(SuccessResultOfListOfSoftUpdate))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(SuccessResultOfInt32))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(SuccessResultOfListOfDDTMenus))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(SuccessResultOfListOfMSMQ))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(SuccessResultOfListOfPlugins))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(SuccessResultOfCompanyShop))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(SuccessResultOfShopStore))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(SuccessResultOfBoolean))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(SuccessResultOfUsers))]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public class SuccessResult {
        
        private int errorCodeField;

        private bool successField;

        private string messageField;

        /// <remarks/>
        public int ErrorCode {
            get {
                return this.errorCodeField;
            }
            set {
                this.errorCodeField = value;
            }
        }

        /// <remarks/>
        public bool Success {
            get {
                return this.successField;
            }
            set {
                this.successField = value;
            }
        }

        /// <remarks/>
        public string Message {
            get {
                return this.messageField;
            }
            set {
                this.messageField = value;
            }
        }
    }

    /// <remarks/>
    [System.Serializable]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public class SuccessResultOfUsers : SuccessResult {
        
        private Users dataField;

        /// <remarks/>
        public Users Data {
            get {
                return this.dataField;
            }
            set {
                this.dataField = value;
            }
        }
    }

    /// <remarks/>
    [System.Serializable]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public class Users {
        
        private string userIDField;
        
        private string loginNameField;
        
        private string passwordField;
        
        private string nickNameField;
        
        private int userTypeField;
        
        private string realNameField;
        
        private string sexField;
        
        private string idnoField;
        
        private System.Nullable<System.DateTime> birthdayField;
        
        private string phoneNoField;
        
        private string mobileNoField;
        
        private string emailField;
        
        private string addressField;
        
        private string regAddressField;
        
        private int isAuthenticField;
        
        private int isActiveField;
        
        private string statusField;
        
        private System.Nullable<System.DateTime> regDateField;
        
        private System.Nullable<System.DateTime> lastModifyDateField;
        
        private System.Nullable<System.DateTime> lastLoginDateField;
        
        private string remarkField;
        
        private string imgPathField;
        
        private string tokenField;
        
        private string personalContentField;
        
        private string occupationField;
        
        private string hobbyAndTraitField;
        
        private string personalExplainField;
        
        private string shopWeiXinIDField;
        
        private string invitationCodeField;

        /// <remarks/>
        public string UserID {
            get {
                return this.userIDField;
            }
            set {
                this.userIDField = value;
            }
        }

        /// <remarks/>
        public string LoginName {
            get {
                return this.loginNameField;
            }
            set {
                this.loginNameField = value;
            }
        }

        /// <remarks/>
        public string Password {
            get {
                return this.passwordField;
            }
            set {
                this.passwordField = value;
            }
        }

        /// <remarks/>
        public string NickName {
            get {
                return this.nickNameField;
            }
            set {
                this.nickNameField = value;
            }
        }

        /// <remarks/>
        public int UserType {
            get {
                return this.userTypeField;
            }
            set {
                this.userTypeField = value;
            }
        }

        /// <remarks/>
        public string RealName {
            get {
                return this.realNameField;
            }
            set {
                this.realNameField = value;
            }
        }

        /// <remarks/>
        public string Sex {
            get {
                return this.sexField;
            }
            set {
                this.sexField = value;
            }
        }

        /// <remarks/>
        public string Idno {
            get {
                return this.idnoField;
            }
            set {
                this.idnoField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<System.DateTime> Birthday {
            get {
                return this.birthdayField;
            }
            set {
                this.birthdayField = value;
            }
        }

        /// <remarks/>
        public string PhoneNo {
            get {
                return this.phoneNoField;
            }
            set {
                this.phoneNoField = value;
            }
        }

        /// <remarks/>
        public string MobileNo {
            get {
                return this.mobileNoField;
            }
            set {
                this.mobileNoField = value;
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
        public string Address {
            get {
                return this.addressField;
            }
            set {
                this.addressField = value;
            }
        }

        /// <remarks/>
        public string RegAddress {
            get {
                return this.regAddressField;
            }
            set {
                this.regAddressField = value;
            }
        }

        /// <remarks/>
        public int IsAuthentic {
            get {
                return this.isAuthenticField;
            }
            set {
                this.isAuthenticField = value;
            }
        }

        /// <remarks/>
        public int IsActive {
            get {
                return this.isActiveField;
            }
            set {
                this.isActiveField = value;
            }
        }

        /// <remarks/>
        public string Status {
            get {
                return this.statusField;
            }
            set {
                this.statusField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<System.DateTime> RegDate {
            get {
                return this.regDateField;
            }
            set {
                this.regDateField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<System.DateTime> LastModifyDate {
            get {
                return this.lastModifyDateField;
            }
            set {
                this.lastModifyDateField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<System.DateTime> LastLoginDate {
            get {
                return this.lastLoginDateField;
            }
            set {
                this.lastLoginDateField = value;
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
        public string ImgPath {
            get {
                return this.imgPathField;
            }
            set {
                this.imgPathField = value;
            }
        }

        /// <remarks/>
        public string Token {
            get {
                return this.tokenField;
            }
            set {
                this.tokenField = value;
            }
        }

        /// <remarks/>
        public string PersonalContent {
            get {
                return this.personalContentField;
            }
            set {
                this.personalContentField = value;
            }
        }

        /// <remarks/>
        public string Occupation {
            get {
                return this.occupationField;
            }
            set {
                this.occupationField = value;
            }
        }

        /// <remarks/>
        public string HobbyAndTrait {
            get {
                return this.hobbyAndTraitField;
            }
            set {
                this.hobbyAndTraitField = value;
            }
        }

        /// <remarks/>
        public string PersonalExplain {
            get {
                return this.personalExplainField;
            }
            set {
                this.personalExplainField = value;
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
        public string InvitationCode {
            get {
                return this.invitationCodeField;
            }
            set {
                this.invitationCodeField = value;
            }
        }
    }

    /// <remarks/>
    [System.Serializable]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(MSMQ))]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public class _MSMQ {
        
        private int flowIDField;
        
        private string senderField;
        
        private string senderIDField;
        
        private string receiverField;
        
        private string receiverIDField;
        
        private int msgTypeField;
        
        private string titleField;
        
        private string jasonField;
        
        private string groupIDField;
        
        private System.DateTime createDateField;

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
        public string Sender {
            get {
                return this.senderField;
            }
            set {
                this.senderField = value;
            }
        }

        /// <remarks/>
        public string SenderID {
            get {
                return this.senderIDField;
            }
            set {
                this.senderIDField = value;
            }
        }

        /// <remarks/>
        public string Receiver {
            get {
                return this.receiverField;
            }
            set {
                this.receiverField = value;
            }
        }

        /// <remarks/>
        public string ReceiverID {
            get {
                return this.receiverIDField;
            }
            set {
                this.receiverIDField = value;
            }
        }

        /// <remarks/>
        public int MsgType {
            get {
                return this.msgTypeField;
            }
            set {
                this.msgTypeField = value;
            }
        }

        /// <remarks/>
        public string Title {
            get {
                return this.titleField;
            }
            set {
                this.titleField = value;
            }
        }

        /// <remarks/>
        public string Jason {
            get {
                return this.jasonField;
            }
            set {
                this.jasonField = value;
            }
        }

        /// <remarks/>
        public string GroupID {
            get {
                return this.groupIDField;
            }
            set {
                this.groupIDField = value;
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
    [System.Serializable]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public class Shop : _Shop {
    }

    /// <remarks/>
    [System.Serializable]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public class SuccessResultOfListOfSoftUpdate : SuccessResult {
        
        private SoftUpdate[] dataField;

        /// <remarks/>
        public SoftUpdate[] Data {
            get {
                return this.dataField;
            }
            set {
                this.dataField = value;
            }
        }
    }

    /// <remarks/>
    [System.Serializable]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public class SuccessResultOfInt32 : SuccessResult {
        
        private int dataField;

        /// <remarks/>
        public int Data {
            get {
                return this.dataField;
            }
            set {
                this.dataField = value;
            }
        }
    }

    /// <remarks/>
    [System.Serializable]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public class SuccessResultOfListOfDDTMenus : SuccessResult {
        
        private DDTMenus[] dataField;

        /// <remarks/>
        public DDTMenus[] Data {
            get {
                return this.dataField;
            }
            set {
                this.dataField = value;
            }
        }
    }

    /// <remarks/>
    [System.Serializable]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public class Suggestion {
        
        private int idField;
        
        private int mesTypeField;
        
        private int companyIDField;
        
        private string userIDField;
        
        private string companyNameField;
        
        private string userNameField;
        
        private string contactInfoField;
        
        private string remarkField;
        
        private System.DateTime createDateField;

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
        public int MesType {
            get {
                return this.mesTypeField;
            }
            set {
                this.mesTypeField = value;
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
        public string UserID {
            get {
                return this.userIDField;
            }
            set {
                this.userIDField = value;
            }
        }

        /// <remarks/>
        public string CompanyName {
            get {
                return this.companyNameField;
            }
            set {
                this.companyNameField = value;
            }
        }

        /// <remarks/>
        public string UserName {
            get {
                return this.userNameField;
            }
            set {
                this.userNameField = value;
            }
        }

        /// <remarks/>
        public string ContactInfo {
            get {
                return this.contactInfoField;
            }
            set {
                this.contactInfoField = value;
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
    [System.Serializable]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public class UserToken {
        
        private string userIDField;
        
        private string tokenField;
        
        private System.DateTime createDateField;
        
        private string ipField;
        
        private string tokenTypeField;
        
        private long expiresField;

        /// <remarks/>
        public string UserID {
            get {
                return this.userIDField;
            }
            set {
                this.userIDField = value;
            }
        }

        /// <remarks/>
        public string Token {
            get {
                return this.tokenField;
            }
            set {
                this.tokenField = value;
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
        public string IP {
            get {
                return this.ipField;
            }
            set {
                this.ipField = value;
            }
        }

        /// <remarks/>
        public string TokenType {
            get {
                return this.tokenTypeField;
            }
            set {
                this.tokenTypeField = value;
            }
        }

        /// <remarks/>
        public long Expires {
            get {
                return this.expiresField;
            }
            set {
                this.expiresField = value;
            }
        }
    }

    /// <remarks/>
    [System.Serializable]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public class SoftUpdate {
        
        private int idField;

        private string softIDField;

        private string versionIDField;

        private System.DateTime updateDateField;

        private string addFunDescriptionField;

        private string improveFunDescriptionField;

        private string bugRepairDescriptionField;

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
        public string SoftID {
            get {
                return this.softIDField;
            }
            set {
                this.softIDField = value;
            }
        }

        /// <remarks/>
        public string VersionID {
            get {
                return this.versionIDField;
            }
            set {
                this.versionIDField = value;
            }
        }

        /// <remarks/>
        public System.DateTime UpdateDate {
            get {
                return this.updateDateField;
            }
            set {
                this.updateDateField = value;
            }
        }

        /// <remarks/>
        public string AddFunDescription {
            get {
                return this.addFunDescriptionField;
            }
            set {
                this.addFunDescriptionField = value;
            }
        }

        /// <remarks/>
        public string ImproveFunDescription {
            get {
                return this.improveFunDescriptionField;
            }
            set {
                this.improveFunDescriptionField = value;
            }
        }

        /// <remarks/>
        public string BugRepairDescription {
            get {
                return this.bugRepairDescriptionField;
            }
            set {
                this.bugRepairDescriptionField = value;
            }
        }
    }

    /// <remarks/>
    [System.Serializable]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public class DDTMenus {
        
        private string menuIDField;
        
        private string prarentMenuIDField;
        
        private string pluginsIDField;
        
        private string menuNameField;
        
        private int menuLevelField;
        
        private System.DateTime createTimeField;
        
        private string remakField;

        private int isEnabledField;

        /// <remarks/>
        public string MenuID {
            get {
                return this.menuIDField;
            }
            set {
                this.menuIDField = value;
            }
        }

        /// <remarks/>
        public string PrarentMenuID {
            get {
                return this.prarentMenuIDField;
            }
            set {
                this.prarentMenuIDField = value;
            }
        }

        /// <remarks/>
        public string PluginsID {
            get {
                return this.pluginsIDField;
            }
            set {
                this.pluginsIDField = value;
            }
        }

        /// <remarks/>
        public string MenuName {
            get {
                return this.menuNameField;
            }
            set {
                this.menuNameField = value;
            }
        }

        /// <remarks/>
        public int MenuLevel {
            get {
                return this.menuLevelField;
            }
            set {
                this.menuLevelField = value;
            }
        }

        /// <remarks/>
        public System.DateTime CreateTime {
            get {
                return this.createTimeField;
            }
            set {
                this.createTimeField = value;
            }
        }

        /// <remarks/>
        public string Remak {
            get {
                return this.remakField;
            }
            set {
                this.remakField = value;
            }
        }

        /// <remarks/>
        public int IsEnabled {
            get {
                return this.isEnabledField;
            }
            set {
                this.isEnabledField = value;
            }
        }
    }

    /// <remarks/>
    [System.Serializable]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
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
    [System.Serializable]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public class Plugins {
        
        private string pluginsIDField;
        
        private string pluginsNameField;
        
        private string dllNameField;
        
        private string downUrlField;
        
        private int fileSizeField;
        
        private string fileMD5Field;
        
        private string versonIDField;
        
        private string remarkField;
        
        private int pluginsTypeField;

        private string softIDField;

        /// <remarks/>
        public string PluginsID {
            get {
                return this.pluginsIDField;
            }
            set {
                this.pluginsIDField = value;
            }
        }

        /// <remarks/>
        public string PluginsName {
            get {
                return this.pluginsNameField;
            }
            set {
                this.pluginsNameField = value;
            }
        }

        /// <remarks/>
        public string DllName {
            get {
                return this.dllNameField;
            }
            set {
                this.dllNameField = value;
            }
        }

        /// <remarks/>
        public string DownUrl {
            get {
                return this.downUrlField;
            }
            set {
                this.downUrlField = value;
            }
        }

        /// <remarks/>
        public int FileSize {
            get {
                return this.fileSizeField;
            }
            set {
                this.fileSizeField = value;
            }
        }

        /// <remarks/>
        public string FileMD5 {
            get {
                return this.fileMD5Field;
            }
            set {
                this.fileMD5Field = value;
            }
        }

        /// <remarks/>
        public string VersonID {
            get {
                return this.versonIDField;
            }
            set {
                this.versonIDField = value;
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
        public int PluginsType {
            get {
                return this.pluginsTypeField;
            }
            set {
                this.pluginsTypeField = value;
            }
        }

        /// <remarks/>
        public string SoftID {
            get {
                return this.softIDField;
            }
            set {
                this.softIDField = value;
            }
        }
    }

    /// <remarks/>
    [System.Serializable]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public class CompanyShop {
        
        private int companyIDField;
        
        private string shopIDField;
        
        private int storeIDField;
        
        private string storeNameField;
        
        private int companyTypeField;
        
        private System.DateTime createDateField;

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
        public string ShopID {
            get {
                return this.shopIDField;
            }
            set {
                this.shopIDField = value;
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
        public int CompanyType {
            get {
                return this.companyTypeField;
            }
            set {
                this.companyTypeField = value;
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
    [System.Serializable]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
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
    [System.Serializable]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Shop))]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public class _Shop {
        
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
        public string ShopNo {
            get {
                return this.shopNoField;
            }
            set {
                this.shopNoField = value;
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
        public int ShopType {
            get {
                return this.shopTypeField;
            }
            set {
                this.shopTypeField = value;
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
        public string ArtificialPerson {
            get {
                return this.artificialPersonField;
            }
            set {
                this.artificialPersonField = value;
            }
        }

        /// <remarks/>
        public string WorkRange {
            get {
                return this.workRangeField;
            }
            set {
                this.workRangeField = value;
            }
        }

        /// <remarks/>
        public string RegCapital {
            get {
                return this.regCapitalField;
            }
            set {
                this.regCapitalField = value;
            }
        }

        /// <remarks/>
        public string RegAddress {
            get {
                return this.regAddressField;
            }
            set {
                this.regAddressField = value;
            }
        }

        /// <remarks/>
        public string Linkman {
            get {
                return this.linkmanField;
            }
            set {
                this.linkmanField = value;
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
        public string ZipNo {
            get {
                return this.zipNoField;
            }
            set {
                this.zipNoField = value;
            }
        }

        /// <remarks/>
        public string PhoneNo {
            get {
                return this.phoneNoField;
            }
            set {
                this.phoneNoField = value;
            }
        }

        /// <remarks/>
        public string MobileNo {
            get {
                return this.mobileNoField;
            }
            set {
                this.mobileNoField = value;
            }
        }

        /// <remarks/>
        public string FaxNo {
            get {
                return this.faxNoField;
            }
            set {
                this.faxNoField = value;
            }
        }

        /// <remarks/>
        public string AccBank {
            get {
                return this.accBankField;
            }
            set {
                this.accBankField = value;
            }
        }

        /// <remarks/>
        public string AccNo {
            get {
                return this.accNoField;
            }
            set {
                this.accNoField = value;
            }
        }

        /// <remarks/>
        public string LicenseNo {
            get {
                return this.licenseNoField;
            }
            set {
                this.licenseNoField = value;
            }
        }

        /// <remarks/>
        public System.DateTime LicenseStart {
            get {
                return this.licenseStartField;
            }
            set {
                this.licenseStartField = value;
            }
        }

        /// <remarks/>
        public System.DateTime LicenseEnd {
            get {
                return this.licenseEndField;
            }
            set {
                this.licenseEndField = value;
            }
        }

        /// <remarks/>
        public string TaxCertNo {
            get {
                return this.taxCertNoField;
            }
            set {
                this.taxCertNoField = value;
            }
        }

        /// <remarks/>
        public System.DateTime TaxCertStart {
            get {
                return this.taxCertStartField;
            }
            set {
                this.taxCertStartField = value;
            }
        }

        /// <remarks/>
        public System.DateTime TaxCertMax {
            get {
                return this.taxCertMaxField;
            }
            set {
                this.taxCertMaxField = value;
            }
        }

        /// <remarks/>
        public string HealthCertNo {
            get {
                return this.healthCertNoField;
            }
            set {
                this.healthCertNoField = value;
            }
        }

        /// <remarks/>
        public System.DateTime HealthCertStart {
            get {
                return this.healthCertStartField;
            }
            set {
                this.healthCertStartField = value;
            }
        }

        /// <remarks/>
        public System.DateTime HealthCertEnd {
            get {
                return this.healthCertEndField;
            }
            set {
                this.healthCertEndField = value;
            }
        }

        /// <remarks/>
        public string QSNo {
            get {
                return this.qSNoField;
            }
            set {
                this.qSNoField = value;
            }
        }

        /// <remarks/>
        public System.DateTime QSStart {
            get {
                return this.qSStartField;
            }
            set {
                this.qSStartField = value;
            }
        }

        /// <remarks/>
        public System.DateTime QSEnd {
            get {
                return this.qSEndField;
            }
            set {
                this.qSEndField = value;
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
        public int IsAuthentic {
            get {
                return this.isAuthenticField;
            }
            set {
                this.isAuthenticField = value;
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
        public string ExternalData {
            get {
                return this.externalDataField;
            }
            set {
                this.externalDataField = value;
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
    [System.Serializable]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public class SuccessResultOfShop : SuccessResult {
        
        private Shop dataField;

        /// <remarks/>
        public Shop Data {
            get {
                return this.dataField;
            }
            set {
                this.dataField = value;
            }
        }
    }

    /// <remarks/>
    [System.Serializable]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public class MSMQ : _MSMQ {
    }

    /// <remarks/>
    [System.Serializable]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public class SuccessResultOfListOfMSMQ : SuccessResult {
        
        private MSMQ[] dataField;

        /// <remarks/>
        public MSMQ[] Data {
            get {
                return this.dataField;
            }
            set {
                this.dataField = value;
            }
        }
    }

    /// <remarks/>
    [System.Serializable]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public class SuccessResultOfListOfPlugins : SuccessResult {
        
        private Plugins[] dataField;

        /// <remarks/>
        public Plugins[] Data {
            get {
                return this.dataField;
            }
            set {
                this.dataField = value;
            }
        }
    }

    /// <remarks/>
    [System.Serializable]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public class SuccessResultOfCompanyShop : SuccessResult {
        
        private CompanyShop dataField;

        /// <remarks/>
        public CompanyShop Data {
            get {
                return this.dataField;
            }
            set {
                this.dataField = value;
            }
        }
    }

    /// <remarks/>
    [System.Serializable]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public class SuccessResultOfShopStore : SuccessResult {
        
        private ShopStore dataField;

        /// <remarks/>
        public ShopStore Data {
            get {
                return this.dataField;
            }
            set {
                this.dataField = value;
            }
        }
    }

    /// <remarks/>
    [System.Serializable]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34234")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public class SuccessResultOfBoolean : SuccessResult {
        
        private bool dataField;

        /// <remarks/>
        public bool Data {
            get {
                return this.dataField;
            }
            set {
                this.dataField = value;
            }
        }
    }
}
