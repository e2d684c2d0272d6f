#pragma warning disable 1591

namespace ALVOFEN.Main.InitService {
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.34234")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="InitServiceSoap", Namespace="http://tempuri.org/")]
    public partial class InitService : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        private System.Threading.SendOrPostCallback LoginOutOperationCompleted;
        
        /// <remarks/>
        public event LoginOutCompletedEventHandler LoginOutCompleted;
        
        /// <remarks/>
        [SoapDocumentMethodAttribute("http://tempuri.org/UserLogin", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        public SuccessResultOfUsers UserLogin(string loginname, string password, string ip) {
            object[] results = this.Invoke("UserLogin", new object[] {
                        loginname,
                        password,
                        ip});
            return ((SuccessResultOfUsers)(results[0]));
        }
        
        /// <remarks/>
        [SoapDocumentMethodAttribute("http://tempuri.org/GetShop", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        public SuccessResultOfShop GetShop(UserToken token) {
            object[] results = this.Invoke("GetShop", new object[] {
                        token});
            return ((SuccessResultOfShop)(results[0]));
        }
        
        /// <remarks/>
        [SoapDocumentMethodAttribute("http://tempuri.org/GetShopStore", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        public SuccessResultOfShopStore GetShopStore(UserToken token, string shopid) {
            object[] results = this.Invoke("GetShopStore", new object[] {
                        token,
                        shopid});
            return ((SuccessResultOfShopStore)(results[0]));
        }
        
        /// <remarks/>
        [SoapDocumentMethodAttribute("http://tempuri.org/GetCompanyShop", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        public SuccessResultOfCompanyShop GetCompanyShop(UserToken token, int storeid) {
            object[] results = this.Invoke("GetCompanyShop", new object[] {
                        token,
                        storeid});
            return ((SuccessResultOfCompanyShop)(results[0]));
        }
        
        /// <remarks/>
        [SoapDocumentMethodAttribute("http://tempuri.org/GetPluginsList", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        public SuccessResultOfListOfPlugins GetPluginsList(UserToken token, string softid) {
            object[] results = this.Invoke("GetPluginsList", new object[] {
                        token,
                        softid});
            return ((SuccessResultOfListOfPlugins)(results[0]));
        }
        
        /// <remarks/>
        [SoapDocumentMethodAttribute("http://tempuri.org/GetMenuList", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        public SuccessResultOfListOfDDTMenus GetMenuList(UserToken token) {
            object[] results = this.Invoke("GetMenuList", new object[] {
                        token});
            return ((SuccessResultOfListOfDDTMenus)(results[0]));
        }
        
        /// <remarks/>
        [SoapDocumentMethodAttribute("http://tempuri.org/LoginOut", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        public SuccessResultOfBoolean LoginOut(UserToken token) {
            object[] results = this.Invoke("LoginOut", new object[] {
                        token});
            return ((SuccessResultOfBoolean)(results[0]));
        }
        
        /// <remarks/>
        public void LoginOutAsync(UserToken token) {
            this.LoginOutAsync(token, null);
        }
        
        /// <remarks/>
        public void LoginOutAsync(UserToken token, object userState) {
            if ((this.LoginOutOperationCompleted == null)) {
                this.LoginOutOperationCompleted = new System.Threading.SendOrPostCallback(this.OnLoginOutOperationCompleted);
            }
            this.InvokeAsync("LoginOut", new object[] {
                        token}, this.LoginOutOperationCompleted, userState);
        }
        
        private void OnLoginOutOperationCompleted(object arg) {
            if ((this.LoginOutCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.LoginOutCompleted(this, new LoginOutCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [SoapDocumentMethodAttribute("http://tempuri.org/GetSocketList", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        public SuccessResultOfListOfMSMQ GetSocketList(UserToken token, string userid, int pageindex, int pagesize) {
            object[] results = this.Invoke("GetSocketList", new object[] {
                        token,
                        userid,
                        pageindex,
                        pagesize});
            return ((SuccessResultOfListOfMSMQ)(results[0]));
        }
        
        /// <remarks/>
        [SoapDocumentMethodAttribute("http://tempuri.org/DeleteSocket", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        public SuccessResultOfBoolean DeleteSocket(UserToken token, string shopid, int flowid) {
            object[] results = this.Invoke("DeleteSocket", new object[] {
                        token,
                        shopid,
                        flowid});
            return ((SuccessResultOfBoolean)(results[0]));
        }
        
        /// <remarks/>
        [SoapDocumentMethodAttribute("http://tempuri.org/DeleteSocketBatch", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        public SuccessResultOfBoolean DeleteSocketBatch(UserToken token, string userid, int[] flowids) {
            object[] results = this.Invoke("DeleteSocketBatch", new object[] {
                        token,
                        userid,
                        flowids});
            return ((SuccessResultOfBoolean)(results[0]));
        }
        
        /// <remarks/>
        [SoapDocumentMethodAttribute("http://tempuri.org/GetSoftUpdateListByInc", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        public SuccessResultOfListOfSoftUpdate GetSoftUpdateListByInc(UserToken token, string softid, [XmlElementAttribute(IsNullable=true)] System.Nullable<System.DateTime> date) {
            object[] results = this.Invoke("GetSoftUpdateListByInc", new object[] {
                        token,
                        softid,
                        date});
            return ((SuccessResultOfListOfSoftUpdate)(results[0]));
        }
        
        /// <remarks/>
        [SoapDocumentMethodAttribute("http://tempuri.org/SaveUserSuggestion", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        public SuccessResultOfInt32 SaveUserSuggestion(UserToken token, Suggestion suggestion) {
            object[] results = this.Invoke("SaveUserSuggestion", new object[] {
                        token,
                        suggestion});
            return ((SuccessResultOfInt32)(results[0]));
        }
    }
    
    /// <remarks/>
    public delegate void LoginOutCompletedEventHandler(object sender, LoginOutCompletedEventArgs e);
    
    /// <remarks/>
    public partial class LoginOutCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal LoginOutCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public SuccessResultOfBoolean Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((SuccessResultOfBoolean)(this.results[0]));
            }
        }
    }
}

#pragma warning restore 1591
