#pragma warning disable 1591

namespace ALVOFEN.Main.Print.DistributeService {
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.8670")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="DistributeServiceSoap", Namespace="http://tempuri.org/")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(SuccessResult))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(_Shop))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(_ShopStore))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(_StoreItemCategory))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(_ShopSupplyItems))]
    public partial class DistributeService : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        private System.Threading.SendOrPostCallback GetShopItemListOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetShopItemCategoryListExOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetIsNotExistsItemOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetPrintTemplateOperationCompleted;
        
        private System.Threading.SendOrPostCallback SavePrintTemlateOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetSupplyItemListOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetSupplyItemListByOrderOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetHadSupplyItemListOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetShopItemCategoryListOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetShopItemInfoByBarcodeOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetShopItemExByBarcodeOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetSupplyPicturesOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetShopStoreInfoByStoreidOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetShopInfoByStoreidOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetStoreListOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetEnumListOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetStoreAreaOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetDistributeMasterOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetDistributeDetailListOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetPOListOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetSupplyDOListOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetDOListOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetCustPOListOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetSheetBySourceSheetOperationCompleted;
        
        private System.Threading.SendOrPostCallback CreatePOOperationCompleted;
        
        private System.Threading.SendOrPostCallback SendPOOperationCompleted;
        
        private System.Threading.SendOrPostCallback ConfirmPOOperationCompleted;
        
        private System.Threading.SendOrPostCallback CancelPOByCustOperationCompleted;
        
        private System.Threading.SendOrPostCallback CancelPOBySupplyOperationCompleted;
        
        private System.Threading.SendOrPostCallback CreateDOBySourceSheetOperationCompleted;
        
        private System.Threading.SendOrPostCallback CreateDOOperationCompleted;
        
        private System.Threading.SendOrPostCallback SendDOOperationCompleted;
        
        private System.Threading.SendOrPostCallback ConfirmDOOperationCompleted;
        
        private System.Threading.SendOrPostCallback CancelDOByCustOperationCompleted;
        
        private System.Threading.SendOrPostCallback CancelDOBySupplyOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetPODetailRptOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetDODetailRptOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetRecentSheetListOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetLogListOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetSupplierCategoryOperationCompleted;
        
        private System.Threading.SendOrPostCallback CreateSupplierCategoryOperationCompleted;
        
        private System.Threading.SendOrPostCallback DeleteSupplierCategoryOperationCompleted;
        
        private System.Threading.SendOrPostCallback UpdateSupplierCategoryOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetSupplierCategorylistOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetSupplierOperationCompleted;
        
        private System.Threading.SendOrPostCallback CreateSupplierByOnlineOperationCompleted;
        
        private System.Threading.SendOrPostCallback DeleteSupplierOperationCompleted;
        
        private System.Threading.SendOrPostCallback UpdateSupplierOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetSupplierlistOperationCompleted;
        
        private System.Threading.SendOrPostCallback BingJxcSupplierOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetOnlineSupplierListOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetOnlineSupplierOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetCustCategoryOperationCompleted;
        
        private System.Threading.SendOrPostCallback CreateCustCategoryOperationCompleted;
        
        private System.Threading.SendOrPostCallback DeleteCustCategoryOperationCompleted;
        
        private System.Threading.SendOrPostCallback UpdateCustCategoryOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetCustCategorylistOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetCustOperationCompleted;
        
        private System.Threading.SendOrPostCallback CreateCustByOnlineOperationCompleted;
        
        private System.Threading.SendOrPostCallback DeleteCustOperationCompleted;
        
        private System.Threading.SendOrPostCallback UpdateCustOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetCustlistOperationCompleted;
        
        private System.Threading.SendOrPostCallback BingJxcCustOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetOnlineCustListOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetOnlineCustOperationCompleted;
        
        private System.Threading.SendOrPostCallback CreateStoreAddressOperationCompleted;
        
        private System.Threading.SendOrPostCallback DeleteStoreAddressOperationCompleted;
        
        private System.Threading.SendOrPostCallback EditStoreAddressOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetStoreAddressListOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetStoreAddressRecentOperationCompleted;
        
        private System.Threading.SendOrPostCallback ChatLoginOperationCompleted;
        
        private System.Threading.SendOrPostCallback SendChatMessageOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetChatMessageInfoOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetChatListByIncOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetChatListOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetALLRFQOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetALLRFQBySupplierOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetReplyByRFQIdOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetRFQDetailDALByReceiptIdOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetRFQDetailDALByReceiptIdNoPageOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetRFQDeatailForParityOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetPurchaseOrderByRFQIdOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetReplyByStoreIdOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetRFQByReceiptIdOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetRFQReplyOperationCompleted;
        
        private System.Threading.SendOrPostCallback DeleteRFQBySupplierOperationCompleted;
        
        private System.Threading.SendOrPostCallback ReplyRFQOperationCompleted;
        
        private System.Threading.SendOrPostCallback CreateRFQSheetOperationCompleted;
        
        private System.Threading.SendOrPostCallback SendRFQOperationCompleted;
        
        private System.Threading.SendOrPostCallback CancelRFQSheetOperationCompleted;
        
        private bool useDefaultCredentialsSetExplicitly;
        
        /// <remarks/>
        public DistributeService() {
            this.Url = global::ALVOFEN.Main.Print.Properties.Settings.Default.YH_Main_Print_DistributeService_DistributeService;
            if ((this.IsLocalFileSystemWebService(this.Url) == true)) {
                this.UseDefaultCredentials = true;
                this.useDefaultCredentialsSetExplicitly = false;
            }
            else {
                this.useDefaultCredentialsSetExplicitly = true;
            }
        }

        public new string Url {
            get {
                return base.Url;
            }
            set {
                if ((((this.IsLocalFileSystemWebService(base.Url) == true) 
                            && (this.useDefaultCredentialsSetExplicitly == false)) 
                            && (this.IsLocalFileSystemWebService(value) == false))) {
                    base.UseDefaultCredentials = false;
                }
                base.Url = value;
            }
        }
        
        public new bool UseDefaultCredentials {
            get {
                return base.UseDefaultCredentials;
            }
            set {
                base.UseDefaultCredentials = value;
                this.useDefaultCredentialsSetExplicitly = true;
            }
        }
        
        /// <remarks/>
        public event GetShopItemListCompletedEventHandler GetShopItemListCompleted;
        
        /// <remarks/>
        public event GetShopItemCategoryListExCompletedEventHandler GetShopItemCategoryListExCompleted;
        
        /// <remarks/>
        public event GetIsNotExistsItemCompletedEventHandler GetIsNotExistsItemCompleted;
        
        /// <remarks/>
        public event GetPrintTemplateCompletedEventHandler GetPrintTemplateCompleted;
        
        /// <remarks/>
        public event SavePrintTemlateCompletedEventHandler SavePrintTemlateCompleted;
        
        /// <remarks/>
        public event GetSupplyItemListCompletedEventHandler GetSupplyItemListCompleted;
        
        /// <remarks/>
        public event GetSupplyItemListByOrderCompletedEventHandler GetSupplyItemListByOrderCompleted;
        
        /// <remarks/>
        public event GetHadSupplyItemListCompletedEventHandler GetHadSupplyItemListCompleted;
        
        /// <remarks/>
        public event GetShopItemCategoryListCompletedEventHandler GetShopItemCategoryListCompleted;
        
        /// <remarks/>
        public event GetShopItemInfoByBarcodeCompletedEventHandler GetShopItemInfoByBarcodeCompleted;
        
        /// <remarks/>
        public event GetShopItemExByBarcodeCompletedEventHandler GetShopItemExByBarcodeCompleted;
        
        /// <remarks/>
        public event GetSupplyPicturesCompletedEventHandler GetSupplyPicturesCompleted;
        
        /// <remarks/>
        public event GetShopStoreInfoByStoreidCompletedEventHandler GetShopStoreInfoByStoreidCompleted;
        
        /// <remarks/>
        public event GetShopInfoByStoreidCompletedEventHandler GetShopInfoByStoreidCompleted;
        
        /// <remarks/>
        public event GetStoreListCompletedEventHandler GetStoreListCompleted;
        
        /// <remarks/>
        public event GetEnumListCompletedEventHandler GetEnumListCompleted;
        
        /// <remarks/>
        public event GetStoreAreaCompletedEventHandler GetStoreAreaCompleted;
        
        /// <remarks/>
        public event GetDistributeMasterCompletedEventHandler GetDistributeMasterCompleted;
        
        /// <remarks/>
        public event GetDistributeDetailListCompletedEventHandler GetDistributeDetailListCompleted;
        
        /// <remarks/>
        public event GetPOListCompletedEventHandler GetPOListCompleted;
        
        /// <remarks/>
        public event GetSupplyDOListCompletedEventHandler GetSupplyDOListCompleted;
        
        /// <remarks/>
        public event GetDOListCompletedEventHandler GetDOListCompleted;
        
        /// <remarks/>
        public event GetCustPOListCompletedEventHandler GetCustPOListCompleted;
        
        /// <remarks/>
        public event GetSheetBySourceSheetCompletedEventHandler GetSheetBySourceSheetCompleted;
        
        /// <remarks/>
        public event CreatePOCompletedEventHandler CreatePOCompleted;
        
        /// <remarks/>
        public event SendPOCompletedEventHandler SendPOCompleted;
        
        /// <remarks/>
        public event ConfirmPOCompletedEventHandler ConfirmPOCompleted;
        
        /// <remarks/>
        public event CancelPOByCustCompletedEventHandler CancelPOByCustCompleted;
        
        /// <remarks/>
        public event CancelPOBySupplyCompletedEventHandler CancelPOBySupplyCompleted;
        
        /// <remarks/>
        public event CreateDOBySourceSheetCompletedEventHandler CreateDOBySourceSheetCompleted;
        
        /// <remarks/>
        public event CreateDOCompletedEventHandler CreateDOCompleted;
        
        /// <remarks/>
        public event SendDOCompletedEventHandler SendDOCompleted;
        
        /// <remarks/>
        public event ConfirmDOCompletedEventHandler ConfirmDOCompleted;
        
        /// <remarks/>
        public event CancelDOByCustCompletedEventHandler CancelDOByCustCompleted;
        
        /// <remarks/>
        public event CancelDOBySupplyCompletedEventHandler CancelDOBySupplyCompleted;
        
        /// <remarks/>
        public event GetPODetailRptCompletedEventHandler GetPODetailRptCompleted;
        
        /// <remarks/>
        public event GetDODetailRptCompletedEventHandler GetDODetailRptCompleted;
        
        /// <remarks/>
        public event GetRecentSheetListCompletedEventHandler GetRecentSheetListCompleted;
        
        /// <remarks/>
        public event GetLogListCompletedEventHandler GetLogListCompleted;
        
        /// <remarks/>
        public event GetSupplierCategoryCompletedEventHandler GetSupplierCategoryCompleted;

    }
}
