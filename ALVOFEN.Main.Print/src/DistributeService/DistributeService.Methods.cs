#pragma warning disable 1591

namespace ALVOFEN.Main.Print.DistributeService {
    using System;
    using System.Web.Services;
    using System.Diagnostics;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    using System.ComponentModel;
    
    
    /// <remarks/>
    public partial class DistributeService : System.Web.Services.Protocols.SoapHttpClientProtocol {

        /// <remarks/>
        public event CreateSupplierCategoryCompletedEventHandler CreateSupplierCategoryCompleted;

        /// <remarks/>
        public event DeleteSupplierCategoryCompletedEventHandler DeleteSupplierCategoryCompleted;

        /// <remarks/>
        public event UpdateSupplierCategoryCompletedEventHandler UpdateSupplierCategoryCompleted;

        /// <remarks/>
        public event GetSupplierCategorylistCompletedEventHandler GetSupplierCategorylistCompleted;

        /// <remarks/>
        public event GetSupplierCompletedEventHandler GetSupplierCompleted;

        /// <remarks/>
        public event CreateSupplierByOnlineCompletedEventHandler CreateSupplierByOnlineCompleted;

        /// <remarks/>
        public event DeleteSupplierCompletedEventHandler DeleteSupplierCompleted;

        /// <remarks/>
        public event UpdateSupplierCompletedEventHandler UpdateSupplierCompleted;

        /// <remarks/>
        public event GetSupplierlistCompletedEventHandler GetSupplierlistCompleted;

        /// <remarks/>
        public event BingJxcSupplierCompletedEventHandler BingJxcSupplierCompleted;

        /// <remarks/>
        public event GetOnlineSupplierListCompletedEventHandler GetOnlineSupplierListCompleted;

        /// <remarks/>
        public event GetOnlineSupplierCompletedEventHandler GetOnlineSupplierCompleted;

        /// <remarks/>
        public event GetCustCategoryCompletedEventHandler GetCustCategoryCompleted;

        /// <remarks/>
        public event CreateCustCategoryCompletedEventHandler CreateCustCategoryCompleted;

        /// <remarks/>
        public event DeleteCustCategoryCompletedEventHandler DeleteCustCategoryCompleted;

        /// <remarks/>
        public event UpdateCustCategoryCompletedEventHandler UpdateCustCategoryCompleted;

        /// <remarks/>
        public event GetCustCategorylistCompletedEventHandler GetCustCategorylistCompleted;

        /// <remarks/>
        public event GetCustCompletedEventHandler GetCustCompleted;

        /// <remarks/>
        public event CreateCustByOnlineCompletedEventHandler CreateCustByOnlineCompleted;

        /// <remarks/>
        public event DeleteCustCompletedEventHandler DeleteCustCompleted;

        /// <remarks/>
        public event UpdateCustCompletedEventHandler UpdateCustCompleted;

        /// <remarks/>
        public event GetCustlistCompletedEventHandler GetCustlistCompleted;

        /// <remarks/>
        public event BingJxcCustCompletedEventHandler BingJxcCustCompleted;

        /// <remarks/>
        public event GetOnlineCustListCompletedEventHandler GetOnlineCustListCompleted;

        /// <remarks/>
        public event GetOnlineCustCompletedEventHandler GetOnlineCustCompleted;

        /// <remarks/>
        public event CreateStoreAddressCompletedEventHandler CreateStoreAddressCompleted;

        /// <remarks/>
        public event DeleteStoreAddressCompletedEventHandler DeleteStoreAddressCompleted;

        /// <remarks/>
        public event EditStoreAddressCompletedEventHandler EditStoreAddressCompleted;

        /// <remarks/>
        public event GetStoreAddressListCompletedEventHandler GetStoreAddressListCompleted;

        /// <remarks/>
        public event GetStoreAddressRecentCompletedEventHandler GetStoreAddressRecentCompleted;

        /// <remarks/>
        public event ChatLoginCompletedEventHandler ChatLoginCompleted;

        /// <remarks/>
        public event SendChatMessageCompletedEventHandler SendChatMessageCompleted;

        /// <remarks/>
        public event GetChatMessageInfoCompletedEventHandler GetChatMessageInfoCompleted;

        /// <remarks/>
        public event GetChatListByIncCompletedEventHandler GetChatListByIncCompleted;

        /// <remarks/>
        public event GetChatListCompletedEventHandler GetChatListCompleted;

        /// <remarks/>
        public event GetALLRFQCompletedEventHandler GetALLRFQCompleted;

        /// <remarks/>
        public event GetALLRFQBySupplierCompletedEventHandler GetALLRFQBySupplierCompleted;

        /// <remarks/>
        public event GetReplyByRFQIdCompletedEventHandler GetReplyByRFQIdCompleted;

        /// <remarks/>
        public event GetRFQDetailDALByReceiptIdCompletedEventHandler GetRFQDetailDALByReceiptIdCompleted;

        /// <remarks/>
        public event GetRFQDetailDALByReceiptIdNoPageCompletedEventHandler GetRFQDetailDALByReceiptIdNoPageCompleted;

        /// <remarks/>
        public event GetRFQDeatailForParityCompletedEventHandler GetRFQDeatailForParityCompleted;

        /// <remarks/>
        public event GetPurchaseOrderByRFQIdCompletedEventHandler GetPurchaseOrderByRFQIdCompleted;

        /// <remarks/>
        public event GetReplyByStoreIdCompletedEventHandler GetReplyByStoreIdCompleted;

        /// <remarks/>
        public event GetRFQByReceiptIdCompletedEventHandler GetRFQByReceiptIdCompleted;

        /// <remarks/>
        public event GetRFQReplyCompletedEventHandler GetRFQReplyCompleted;

        /// <remarks/>
        public event DeleteRFQBySupplierCompletedEventHandler DeleteRFQBySupplierCompleted;

        /// <remarks/>
        public event ReplyRFQCompletedEventHandler ReplyRFQCompleted;

        /// <remarks/>
        public event CreateRFQSheetCompletedEventHandler CreateRFQSheetCompleted;

        /// <remarks/>
        public event SendRFQCompletedEventHandler SendRFQCompleted;

        /// <remarks/>
        public event CancelRFQSheetCompletedEventHandler CancelRFQSheetCompleted;

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetShopItemList", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public SuccessResultOfListOfMyShopSupplyItems GetShopItemList(UserToken token, int storeid, int status, int categoryid, int mycategoryid, string storename, string itemname, int pagesize, int pageindex, out int rowcount) {
            // The string names this proxy method, which is found by reflection to read its SOAP
            // attribute, so it must change together with the method name. Values go out in this
            // order, each as an element named after its parameter, so order and names must match
            // the service contract. The call blocks until the reply arrives and throws on a SOAP
            // fault.
            object[] results = this.Invoke("GetShopItemList", new object[] {
                        token,
                        storeid,
                        status,
                        categoryid,
                        mycategoryid,
                        storename,
                        itemname,
                        pagesize,
                        pageindex});
            // Out values follow the return value in the results array: index 0 is the return and
            // index 1 is rowcount. Casting a missing value to int throws.
            rowcount = ((int)(results[1]));
            return ((SuccessResultOfListOfMyShopSupplyItems)(results[0]));
        }
        
        /// <remarks/>
        public void GetShopItemListAsync(UserToken token, int storeid, int status, int categoryid, int mycategoryid, string storename, string itemname, int pagesize, int pageindex) {
            // Passes a null userState and forwards to the overload below.
            this.GetShopItemListAsync(token, storeid, status, categoryid, mycategoryid, storename, itemname, pagesize, pageindex, null);
        }
        
        /// <remarks/>
        public void GetShopItemListAsync(UserToken token, int storeid, int status, int categoryid, int mycategoryid, string storename, string itemname, int pagesize, int pageindex, object userState) {
            // The callback delegate is created on first use and reused for every later call.
            if ((this.GetShopItemListOperationCompleted == null)) {
                this.GetShopItemListOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetShopItemListOperationCompleted);
            }
            // Returns at once. The result arrives through GetShopItemListCompleted on the
            // synchronization context captured here, which in a UI app is the UI thread.
            // Concurrent calls need distinct userState values.
            this.InvokeAsync("GetShopItemList", new object[] {
                        token,
                        storeid,
                        status,
                        categoryid,
                        mycategoryid,
                        storename,
                        itemname,
                        pagesize,
                        pageindex}, this.GetShopItemListOperationCompleted, userState);
        }
        
        private void OnGetShopItemListOperationCompleted(object arg) {
            // With no subscriber the result, including any error, is dropped.
            if ((this.GetShopItemListCompleted != null)) {
                // A failure arrives in Error rather than being thrown here, so handlers must check
                // Error and Cancelled before reading the result.
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetShopItemListCompleted(this, new GetShopItemListCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetShopItemCategoryListEx", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public SuccessResultOfListOfStoreItemCategory GetShopItemCategoryListEx(UserToken token, bool isusecompanytype, int storeid, int parentid, bool allchildnodes) {
            // Two bools and three ints travel by position; swapping storeid and parentid at a call
            // site still compiles, so match arguments by name.
            object[] results = this.Invoke("GetShopItemCategoryListEx", new object[] {
                        token,
                        isusecompanytype,
                        storeid,
                        parentid,
                        allchildnodes});
            // Only the return value comes back; this method has no out parameters.
            return ((SuccessResultOfListOfStoreItemCategory)(results[0]));
        }
        
        /// <remarks/>
        public void GetShopItemCategoryListExAsync(UserToken token, bool isusecompanytype, int storeid, int parentid, bool allchildnodes) {
            this.GetShopItemCategoryListExAsync(token, isusecompanytype, storeid, parentid, allchildnodes, null);
        }
        
        /// <remarks/>
        public void GetShopItemCategoryListExAsync(UserToken token, bool isusecompanytype, int storeid, int parentid, bool allchildnodes, object userState) {
            // Same lazy, one-time creation of the callback as for the other async methods.
            if ((this.GetShopItemCategoryListExOperationCompleted == null)) {
                this.GetShopItemCategoryListExOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetShopItemCategoryListExOperationCompleted);
            }
            this.InvokeAsync("GetShopItemCategoryListEx", new object[] {
                        token,
                        isusecompanytype,
                        storeid,
                        parentid,
                        allchildnodes}, this.GetShopItemCategoryListExOperationCompleted, userState);
        }
        
        /// <summary>
        /// Runs on the captured context and forwards Results, Error, Cancelled and UserState
        /// unchanged.
        /// </summary>
        private void OnGetShopItemCategoryListExOperationCompleted(object arg) {
            if ((this.GetShopItemCategoryListExCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetShopItemCategoryListExCompleted(this, new GetShopItemCategoryListExCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetIsNotExistsItem", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public SuccessResultOfListOfString GetIsNotExistsItem(UserToken token, int stroeid, string[] barcodeList) {
            // stroeid is sent under that exact element name, so the spelling must stay as the
            // service expects.
            object[] results = this.Invoke("GetIsNotExistsItem", new object[] {
                        token,
                        stroeid,
                        barcodeList});
            return ((SuccessResultOfListOfString)(results[0]));
        }
        
        /// <remarks/>
        public void GetIsNotExistsItemAsync(UserToken token, int stroeid, string[] barcodeList) {
            this.GetIsNotExistsItemAsync(token, stroeid, barcodeList, null);
        }
        
        /// <remarks/>
        public void GetIsNotExistsItemAsync(UserToken token, int stroeid, string[] barcodeList, object userState) {
            // Each operation keeps its own callback field, so completions of different methods
            // never cross.
            if ((this.GetIsNotExistsItemOperationCompleted == null)) {
                this.GetIsNotExistsItemOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetIsNotExistsItemOperationCompleted);
            }
            this.InvokeAsync("GetIsNotExistsItem", new object[] {
                        token,
                        stroeid,
                        barcodeList}, this.GetIsNotExistsItemOperationCompleted, userState);
        }
        
        private void OnGetIsNotExistsItemOperationCompleted(object arg) {
            if ((this.GetIsNotExistsItemCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetIsNotExistsItemCompleted(this, new GetIsNotExistsItemCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetPrintTemplate", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public SuccessResultOfPrintTemplate GetPrintTemplate(UserToken token, int stroeid, string tType, System.DateTime fileDate) {
            // fileDate is written as xsd:dateTime; its Kind decides whether a UTC marker, an
            // offset or neither is written.
            object[] results = this.Invoke("GetPrintTemplate", new object[] {
                        token,
                        stroeid,
                        tType,
                        fileDate});
            return ((SuccessResultOfPrintTemplate)(results[0]));
        }
        
        /// <remarks/>
        public void GetPrintTemplateAsync(UserToken token, int stroeid, string tType, System.DateTime fileDate) {
            this.GetPrintTemplateAsync(token, stroeid, tType, fileDate, null);
        }
        
        /// <remarks/>
        public void GetPrintTemplateAsync(UserToken token, int stroeid, string tType, System.DateTime fileDate, object userState) {
            // userState comes back on the completion event and is the only way to match a result
            // to its call.
            if ((this.GetPrintTemplateOperationCompleted == null)) {
                this.GetPrintTemplateOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetPrintTemplateOperationCompleted);
            }
            this.InvokeAsync("GetPrintTemplate", new object[] {
                        token,
                        stroeid,
                        tType,
                        fileDate}, this.GetPrintTemplateOperationCompleted, userState);
        }
        
        private void OnGetPrintTemplateOperationCompleted(object arg) {
            if ((this.GetPrintTemplateCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetPrintTemplateCompleted(this, new GetPrintTemplateCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/SavePrintTemlate", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public SuccessResultOfBoolean SavePrintTemlate(UserToken token, PrintTemplate pTemp) {
            // The method name and the SOAP action keep the service's spelling; correcting either
            // one here breaks the call.
            object[] results = this.Invoke("SavePrintTemlate", new object[] {
                        token,
                        pTemp});
            return ((SuccessResultOfBoolean)(results[0]));
        }
        
        /// <remarks/>
        public void SavePrintTemlateAsync(UserToken token, PrintTemplate pTemp) {
            this.SavePrintTemlateAsync(token, pTemp, null);
        }
        
        /// <remarks/>
        public void SavePrintTemlateAsync(UserToken token, PrintTemplate pTemp, object userState) {
            if ((this.SavePrintTemlateOperationCompleted == null)) {
                this.SavePrintTemlateOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSavePrintTemlateOperationCompleted);
            }
            // Returns before the save finishes, so success is known only from
            // SavePrintTemlateCompleted.
            this.InvokeAsync("SavePrintTemlate", new object[] {
                        token,
                        pTemp}, this.SavePrintTemlateOperationCompleted, userState);
        }
        
        private void OnSavePrintTemlateOperationCompleted(object arg) {
            // Nothing is raised when there are no handlers, so a failed save can pass unnoticed.
            if ((this.SavePrintTemlateCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SavePrintTemlateCompleted(this, new SavePrintTemlateCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
    }
}

#pragma warning restore 1591
