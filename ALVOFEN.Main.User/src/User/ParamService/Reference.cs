#pragma warning disable 1591

namespace ALVOFEN.Main.User.ParamService {
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.34234")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="ParamServiceSoap", Namespace="http://tempuri.org/")]
    public partial class ParamService : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <remarks/>
        public ParamService() {
            this.Url = global::ALVOFEN.Main.User.Properties.Settings.Default.YH_Main_User_ParamService_ParamService;
        }
        
        /// <remarks/>
        [SoapDocumentMethodAttribute("http://tempuri.org/GetValue", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        public SuccessResultOfString GetValue(UserToken token, int storeid, string paramno) {
            object[] results = this.Invoke("GetValue", new object[] {
                        token,
                        storeid,
                        paramno});
            return ((SuccessResultOfString)(results[0]));
        }
        
        /// <remarks/>
        [SoapDocumentMethodAttribute("http://tempuri.org/SetValue", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        public SuccessResultOfBoolean SetValue(UserToken token, int storeid, string paramno, string currentvalue) {
            object[] results = this.Invoke("SetValue", new object[] {
                        token,
                        storeid,
                        paramno,
                        currentvalue});
            return ((SuccessResultOfBoolean)(results[0]));
        }
        
        /// <remarks/>
        [SoapDocumentMethodAttribute("http://tempuri.org/GetTopArea", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        public SuccessResultOfListOfArea GetTopArea(UserToken token, int parent) {
            object[] results = this.Invoke("GetTopArea", new object[] {
                        token,
                        parent});
            return ((SuccessResultOfListOfArea)(results[0]));
        }
        
        /// <remarks/>
        [SoapDocumentMethodAttribute("http://tempuri.org/GetEnumList", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
        public SuccessResultOfListOfEnumEntity GetEnumList(UserToken token, string enumname) {
            object[] results = this.Invoke("GetEnumList", new object[] {
                        token,
                        enumname});
            return ((SuccessResultOfListOfEnumEntity)(results[0]));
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
    public partial class Area {
        public int AreaID { get; set; }
        public string AreaName { get; set; }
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
    public partial class SuccessResultOfListOfArea : SuccessResult {
        public Area[] Data { get; set; }
    }
    
    // EnumEntity is ALVOFEN.Utility's (same ID/Name shape): callers import both namespaces, so a second one would be ambiguous.
    /// <remarks/>
    [XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class SuccessResultOfListOfEnumEntity : SuccessResult {
        public ALVOFEN.Utility.EnumEntity[] Data { get; set; }
    }
}

#pragma warning restore 1591
