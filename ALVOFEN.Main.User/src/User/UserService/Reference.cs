#pragma warning disable 1591

namespace ALVOFEN.Main.User.UserService {
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.34234")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="UserServiceSoap", Namespace="http://tempuri.org/")]
    public partial class UserService : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        private System.Threading.SendOrPostCallback UserLoginOutOperationCompleted;
        
        /// <remarks/>
        public UserService() {
            this.Url = global::ALVOFEN.Main.User.Properties.Settings.Default.YH_Main_User_UserService_UserService;
        }
        
        /// <remarks/>
        public event UserLoginOutCompletedEventHandler UserLoginOutCompleted;
        
        /// <remarks/>
        [SoapDocumentMethodAttribute("http://tempuri.org/UserLogin", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        public Users UserLogin(string loginname, string password, string ip, bool returntoken, EnumUserTokenType tokentype) {
            object[] results = this.Invoke("UserLogin", new object[] {
                        loginname,
                        password,
                        ip,
                        returntoken,
                        tokentype});
            return ((Users)(results[0]));
        }
        
        /// <remarks/>
        [SoapDocumentMethodAttribute("http://tempuri.org/UserLoginOut", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        public bool UserLoginOut(UserToken token, EnumUserTokenType tokentype) {
            object[] results = this.Invoke("UserLoginOut", new object[] {
                        token,
                        tokentype});
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public void UserLoginOutAsync(UserToken token, EnumUserTokenType tokentype) {
            this.UserLoginOutAsync(token, tokentype, null);
        }
        
        /// <remarks/>
        public void UserLoginOutAsync(UserToken token, EnumUserTokenType tokentype, object userState) {
            if ((this.UserLoginOutOperationCompleted == null)) {
                this.UserLoginOutOperationCompleted = new System.Threading.SendOrPostCallback(this.OnUserLoginOutOperationCompleted);
            }
            this.InvokeAsync("UserLoginOut", new object[] {
                        token,
                        tokentype}, this.UserLoginOutOperationCompleted, userState);
        }
        
        private void OnUserLoginOutOperationCompleted(object arg) {
            if ((this.UserLoginOutCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.UserLoginOutCompleted(this, new UserLoginOutCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [SoapDocumentMethodAttribute("http://tempuri.org/GetBaseInfo", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        public SuccessResultOfUsers GetBaseInfo(UserToken token, string userid) {
            object[] results = this.Invoke("GetBaseInfo", new object[] {
                        token,
                        userid});
            return ((SuccessResultOfUsers)(results[0]));
        }
        
        /// <remarks/>
        [SoapDocumentMethodAttribute("http://tempuri.org/UpdateRemark", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        public SuccessResultOfInt32 UpdateRemark(UserToken token, string personalcontent) {
            object[] results = this.Invoke("UpdateRemark", new object[] {
                        token,
                        personalcontent});
            return ((SuccessResultOfInt32)(results[0]));
        }
        
        /// <remarks/>
        [SoapDocumentMethodAttribute("http://tempuri.org/UpdateImgPath", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        public SuccessResultOfInt32 UpdateImgPath(UserToken token, string imgpath) {
            object[] results = this.Invoke("UpdateImgPath", new object[] {
                        token,
                        imgpath});
            return ((SuccessResultOfInt32)(results[0]));
        }
        
        /// <remarks/>
        [SoapDocumentMethodAttribute("http://tempuri.org/ChangePwd", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        public SuccessResultOfString ChangePwd(string userid, string oldpwd, string newpwd) {
            object[] results = this.Invoke("ChangePwd", new object[] {
                        userid,
                        oldpwd,
                        newpwd});
            return ((SuccessResultOfString)(results[0]));
        }
        
        /// <remarks/>
        [SoapDocumentMethodAttribute("http://tempuri.org/Register", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        public SuccessResultOfString Register(Users user) {
            object[] results = this.Invoke("Register", new object[] {
                        user});
            return ((SuccessResultOfString)(results[0]));
        }
        
        /// <remarks/>
        [SoapDocumentMethodAttribute("http://tempuri.org/IsCodeVerification", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        public SuccessResultOfBoolean IsCodeVerification(string code) {
            object[] results = this.Invoke("IsCodeVerification", new object[] {
                        code});
            return ((SuccessResultOfBoolean)(results[0]));
        }
        
        /// <remarks/>
        [SoapDocumentMethodAttribute("http://tempuri.org/CreateShop", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        public SuccessResultOfInt32 CreateShop(UserToken token, Shop shop, ShopStore store, StoreArea area) {
            object[] results = this.Invoke("CreateShop", new object[] {
                        token,
                        shop,
                        store,
                        area});
            return ((SuccessResultOfInt32)(results[0]));
        }
    }
    
    /// <remarks/>
    [XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class UserToken {
        public string UserID { get; set; }
        public string Token { get; set; }
        public string IP { get; set; }
    }
    
    /// <remarks/>
    [XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class Users {
        public string UserID { get; set; }
        public string LoginName { get; set; }
        public string Password { get; set; }
        public string Sex { get; set; }
        public string MobileNo { get; set; }
        public string Email { get; set; }
        public string ImgPath { get; set; }
        public string Token { get; set; }
    }
    
    /// <remarks/>
    [XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class Shop {
        public string ShopID { get; set; }
        public string ShopNo { get; set; }
        public string ShopName { get; set; }
        public string Linkman { get; set; }
        public string Address { get; set; }
        public string ZipNo { get; set; }
        public string PhoneNo { get; set; }
        public string MobileNo { get; set; }
        public string FaxNo { get; set; }
        public string Email { get; set; }
    }
    
    /// <remarks/>
    [XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class ShopStore {
        public int StoreID { get; set; }
        public string ShopID { get; set; }
        public double lat { get; set; }
        public double lon { get; set; }
        public System.DateTime OpenTime { get; set; }
        public System.DateTime CloseTime { get; set; }
        public decimal DeliveryAmount { get; set; }
        public decimal DeliveryCosts { get; set; }
        public string DeliverAddress { get; set; }
        public int DeliverTime { get; set; }
        public string Mobile { get; set; }
        public string Address { get; set; }
        public int StoreType { get; set; }
    }
    
    /// <remarks/>
    [XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class StoreArea {
        public int Companyid { get; set; }
        public int StoreType { get; set; }
        public int ProvinceID { get; set; }
        public int CityID { get; set; }
        public int AreaID { get; set; }
        public int CentreID { get; set; }
        public string DetailAddress { get; set; }
        public string CompleteAddress { get; set; }
        public string ZipCode { get; set; }
        public decimal lat { get; set; }
        public decimal lon { get; set; }
        public System.DateTime CreateDate { get; set; }
        public string Remark { get; set; }
    }
    
    /// <remarks/>
    [XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class SuccessResult {
        public int ErrorCode { get; set; }
        public bool Success { get; set; }
        public string Message { get; set; }
    }
    
    /// <remarks/>
    [XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class SuccessResultOfString : SuccessResult {
        public string Data { get; set; }
    }
    
    /// <remarks/>
    [XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class SuccessResultOfBoolean : SuccessResult {
        public bool Data { get; set; }
    }
    
    /// <remarks/>
    [XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class SuccessResultOfInt32 : SuccessResult {
        public int Data { get; set; }
    }
    
    /// <remarks/>
    [XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class SuccessResultOfUsers : SuccessResult {
        public Users Data { get; set; }
    }
    
    /// <remarks/>
    public delegate void UserLoginOutCompletedEventHandler(object sender, UserLoginOutCompletedEventArgs e);
    
    /// <remarks/>
    public partial class UserLoginOutCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal UserLoginOutCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public bool Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((bool)(this.results[0]));
            }
        }
    }
}

#pragma warning restore 1591
