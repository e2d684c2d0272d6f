/*
 * Declares the XML-serializable types that the partial DistributeService class exchanges, plus the
 * args and delegates that report its asynchronous calls. Each SuccessResultOf type derives from
 * SuccessResult, so code can test Success, ErrorCode and Message before touching the typed Data a
 * subclass adds. Each EventArgs constructor takes the call's values as an object array; where a
 * class has a Result property, it first rethrows any stored error or cancellation and then casts
 * element 0. Handlers receive those args through the matching delegate type. Warning 1591, missing
 * XML comments on visible members, is switched off for the file and restored after it.
 */
#pragma warning disable 1591

// What the generated DistributeService pieces name but no piece holds: the proxy's IsLocalFileSystemWebService,
// the token, the result wrappers of its five methods, and the delegates and EventArgs of its declared events.
// Events whose method is not in the proxy get EventArgs without a Result (their result type is unknown).
namespace ALVOFEN.Main.Print.DistributeService {
    using System.Xml.Serialization;
    
    
    public partial class DistributeService {
        
        /// <summary>
        /// Reports whether url names a service on this machine: only a non-empty absolute URL whose
        /// host is localhost, compared without case, and whose port is 1024 or higher counts. For
        /// example, host localhost with port 8080 gives true; host localhost with no port gets the
        /// http default 80 from Uri, so false; the loopback IP address with port 8080 fails because
        /// the host is compared as text against localhost only.
        /// </summary>
        private bool IsLocalFileSystemWebService(string url) {
            // Null and empty both return false before reaching the Uri constructor, which would
            // throw on either.
            if (((url == null) 
                        || (url == string.Empty))) {
                return false;
            }
            // Any other string has to parse as an absolute URI; a relative or malformed one makes
            // the constructor throw UriFormatException, which this method does not catch, so the
            // caller gets the exception rather than false.
            System.Uri wsUri = new System.Uri(url);
            // Both tests must pass. Port is the scheme default when the URL gives none (80 for
            // http, 443 for https), so with those schemes only an explicit port of 1024 or more
            // can pass the first test.
            if (((wsUri.Port >= 1024) 
                        && (string.Compare(wsUri.Host, "localHost", System.StringComparison.OrdinalIgnoreCase) == 0))) {
                return true;
            }
            // Every URL that is not both localhost and at or above port 1024 ends here.
            return false;
        }
    }
    
    /// <remarks/>
    [XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class UserToken {
        /// <summary>
        /// XmlSerializer writes each public read/write property as an element named after it, in
        /// the namespace set by the type's XmlType attribute, so renaming UserID, Token or IP
        /// changes the XML shape the other side receives.
        /// </summary>
        public string UserID { get; set; }
        public string Token { get; set; }
        /// <summary>
        /// A plain string with no format check; whatever text is assigned is serialized as is.
        /// </summary>
        public string IP { get; set; }
    }
    
    /// <remarks/>
    [XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class SuccessResult {
        /// <summary>
        /// An int, so an ErrorCode element absent from a reply deserializes to 0; the value alone
        /// cannot tell a 0 that was sent from one that defaulted.
        /// </summary>
        public int ErrorCode { get; set; }
        /// <summary>
        /// Defaults to false, so a reply without this element reads as a failure; check it before
        /// reading Data in any subclass.
        /// </summary>
        public bool Success { get; set; }
        /// <summary>
        /// Left null when the reply has no Message element.
        /// </summary>
        public string Message { get; set; }
    }
    
    /// <remarks/>
    [XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class SuccessResultOfListOfMyShopSupplyItems : SuccessResult {
        /// <summary>
        /// Array Data stays null, not empty, when the reply has no Data element, while an empty
        /// element gives a zero-length array; test for null before counting or iterating.
        /// </summary>
        public MyShopSupplyItems[] Data { get; set; }
    }
    
    /// <remarks/>
    [XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class SuccessResultOfListOfStoreItemCategory : SuccessResult {
        /// <summary>
        /// Adds only Data to SuccessResult, so the same Success, ErrorCode and Message checks
        /// apply; GetShopItemCategoryListExCompletedEventArgs.Result returns this type.
        /// </summary>
        public StoreItemCategory[] Data { get; set; }
    }
    
    /// <remarks/>
    [XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class SuccessResultOfListOfString : SuccessResult {
        /// <summary>
        /// Returned through GetIsNotExistsItemCompletedEventArgs.Result; each element is a plain
        /// string with no further structure declared here.
        /// </summary>
        public string[] Data { get; set; }
    }
    
    /// <remarks/>
    [XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class SuccessResultOfPrintTemplate : SuccessResult {
        /// <summary>
        /// A single object rather than an array, so an absent element leaves Data null;
        /// GetPrintTemplateCompletedEventArgs.Result hands back this wrapper.
        /// </summary>
        public PrintTemplate Data { get; set; }
    }
    
    /// <remarks/>
    [XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class SuccessResultOfBoolean : SuccessResult {
        /// <summary>
        /// A bool, so a missing Data element reads false, the same as an explicit false; read
        /// Success as well before trusting a false. SavePrintTemlateCompletedEventArgs.Result
        /// returns this type.
        /// </summary>
        public bool Data { get; set; }
    }
    
    /// <remarks/>
    public partial class GetShopItemCategoryListExCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        /// <summary>
        /// Holds the array exactly as passed to the constructor; Result reads only element 0, and
        /// nothing else in the class exposes the rest.
        /// </summary>
        private object[] results;
        
        /// <summary>
        /// Internal, so only code in this assembly can build these args; exception, cancelled and
        /// userState go to the base class, which backs Error, Cancelled and UserState.
        /// </summary>
        internal GetShopItemCategoryListExCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public SuccessResultOfListOfStoreItemCategory Result {
            // Order matters: RaiseExceptionIfNecessary runs before the cast, so a failed call
            // surfaces as a TargetInvocationException wrapping Error and a cancelled one as
            // InvalidOperationException, rather than the getter casting whatever the array holds.
            get {
                this.RaiseExceptionIfNecessary();
                // A null array throws NullReferenceException, an empty one
                // IndexOutOfRangeException, an element of another type InvalidCastException; a
                // null element comes back as a null Result.
                return ((SuccessResultOfListOfStoreItemCategory)(this.results[0]));
            }
        }
    }
    
    /// <remarks/>
    public partial class GetIsNotExistsItemCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        /// <summary>
        /// Same single-slot storage as the other typed args; only element 0 is ever read.
        /// </summary>
        private object[] results;
        
        /// <summary>
        /// Whatever object arrives as userState is what UserState later returns, so one handler can
        /// tell concurrent GetIsNotExistsItem calls apart by that object.
        /// </summary>
        internal GetIsNotExistsItemCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public SuccessResultOfListOfString Result {
            // Reading Result after a failed or cancelled call rethrows; check e.Error and
            // e.Cancelled first when a handler must not throw.
            get {
                this.RaiseExceptionIfNecessary();
                // Casts element 0 to SuccessResultOfListOfString; its Data array can itself be
                // null, so a handler needs two null checks before it reaches the strings.
                return ((SuccessResultOfListOfString)(this.results[0]));
            }
        }
    }
    
    /// <remarks/>
    public partial class GetPrintTemplateCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        /// <summary>
        /// Keeps the array reference it was given; replacing or clearing that array elsewhere
        /// changes what Result sees.
        /// </summary>
        private object[] results;
        
        /// <summary>
        /// Passes exception, cancelled and userState straight to AsyncCompletedEventArgs; this
        /// class adds nothing to them.
        /// </summary>
        internal GetPrintTemplateCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public SuccessResultOfPrintTemplate Result {
            // Nothing is cached: each read of Result repeats the error check and the cast, and on
            // error throws again each time.
            get {
                this.RaiseExceptionIfNecessary();
                // Data here is one PrintTemplate, so after this cast a handler still checks
                // Result.Success and Result.Data for null.
                return ((SuccessResultOfPrintTemplate)(this.results[0]));
            }
        }
    }
    
    /// <remarks/>
    public partial class SavePrintTemlateCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        /// <summary>
        /// The completed call's values, held for the Result getter below.
        /// </summary>
        private object[] results;
        
        /// <summary>
        /// Internal like the other constructors; the three state arguments go to the base class
        /// unchanged.
        /// </summary>
        internal SavePrintTemlateCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public SuccessResultOfBoolean Result {
            // The only typed access to the outcome; a handler reads both Success and Data from the
            // wrapper, since a missing Data also reads false.
            get {
                this.RaiseExceptionIfNecessary();
                // The cast succeeds only if element 0 is a SuccessResultOfBoolean or null;
                // anything else throws InvalidCastException.
                return ((SuccessResultOfBoolean)(this.results[0]));
            }
        }
    }
    
    public partial class BingJxcCustCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs { internal BingJxcCustCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { } }
    public partial class BingJxcSupplierCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs { internal BingJxcSupplierCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { } }
    public partial class CancelDOByCustCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs { internal CancelDOByCustCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { } }
    public partial class CancelDOBySupplyCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs { internal CancelDOBySupplyCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { } }
    public partial class CancelPOByCustCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs { internal CancelPOByCustCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { } }
    public partial class CancelPOBySupplyCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs { internal CancelPOBySupplyCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { } }
    public partial class ChatLoginCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs { internal ChatLoginCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { } }
    public partial class ConfirmDOCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs { internal ConfirmDOCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { } }
    public partial class ConfirmPOCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs { internal ConfirmPOCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { } }
    public partial class CreateCustByOnlineCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs { internal CreateCustByOnlineCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { } }
    public partial class CreateCustCategoryCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs { internal CreateCustCategoryCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { } }
    public partial class CreateDOCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs { internal CreateDOCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { } }
    public partial class CreateDOBySourceSheetCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs { internal CreateDOBySourceSheetCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { } }
    public partial class CreatePOCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs { internal CreatePOCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { } }
    public partial class CreateRFQSheetCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs { internal CreateRFQSheetCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { } }
    public partial class CreateStoreAddressCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs { internal CreateStoreAddressCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { } }
    public partial class CreateSupplierByOnlineCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs { internal CreateSupplierByOnlineCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { } }
    public partial class CreateSupplierCategoryCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs { internal CreateSupplierCategoryCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { } }
    public partial class DeleteCustCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs { internal DeleteCustCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { } }
    public partial class DeleteCustCategoryCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs { internal DeleteCustCategoryCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { } }
    public partial class DeleteRFQBySupplierCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs { internal DeleteRFQBySupplierCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { } }
    public partial class DeleteStoreAddressCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs { internal DeleteStoreAddressCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { } }
    public partial class DeleteSupplierCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs { internal DeleteSupplierCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { } }
    public partial class DeleteSupplierCategoryCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs { internal DeleteSupplierCategoryCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { } }
    public partial class EditStoreAddressCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs { internal EditStoreAddressCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { } }
    public partial class GetALLRFQCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs { internal GetALLRFQCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { } }
    public partial class GetALLRFQBySupplierCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs { internal GetALLRFQBySupplierCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { } }
    public partial class GetChatListCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs { internal GetChatListCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { } }
    public partial class GetChatListByIncCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs { internal GetChatListByIncCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { } }
    public partial class GetChatMessageInfoCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs { internal GetChatMessageInfoCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { } }
    public partial class GetCustCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs { internal GetCustCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { } }
    public partial class GetCustCategoryCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs { internal GetCustCategoryCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { } }
    public partial class GetCustCategorylistCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs { internal GetCustCategorylistCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { } }
    public partial class GetCustPOListCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs { internal GetCustPOListCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { } }
    public partial class GetCustlistCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs { internal GetCustlistCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { } }
    public partial class GetDODetailRptCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs { internal GetDODetailRptCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { } }
    public partial class GetDOListCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs { internal GetDOListCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { } }
    public partial class GetDistributeDetailListCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs { internal GetDistributeDetailListCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { } }
    public partial class GetDistributeMasterCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs { internal GetDistributeMasterCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { } }
    public partial class GetEnumListCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs { internal GetEnumListCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { } }
    public partial class GetHadSupplyItemListCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs { internal GetHadSupplyItemListCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { } }
    public partial class GetLogListCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs { internal GetLogListCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { } }
    public partial class GetOnlineCustCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs { internal GetOnlineCustCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { } }
    public partial class GetOnlineCustListCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs { internal GetOnlineCustListCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { } }
    public partial class GetOnlineSupplierCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs { internal GetOnlineSupplierCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { } }
    public partial class GetOnlineSupplierListCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs { internal GetOnlineSupplierListCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { } }
    public partial class GetPODetailRptCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs { internal GetPODetailRptCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { } }
    public partial class GetPOListCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs { internal GetPOListCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { } }
    public partial class GetPurchaseOrderByRFQIdCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs { internal GetPurchaseOrderByRFQIdCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { } }
    public partial class GetRFQByReceiptIdCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs { internal GetRFQByReceiptIdCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { } }
    public partial class GetRFQDeatailForParityCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs { internal GetRFQDeatailForParityCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { } }
    public partial class GetRFQDetailDALByReceiptIdCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs { internal GetRFQDetailDALByReceiptIdCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { } }
    public partial class GetRFQDetailDALByReceiptIdNoPageCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs { internal GetRFQDetailDALByReceiptIdNoPageCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { } }
    public partial class GetRFQReplyCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs { internal GetRFQReplyCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { } }
    public partial class GetRecentSheetListCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs { internal GetRecentSheetListCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { } }
    public partial class GetReplyByRFQIdCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs { internal GetReplyByRFQIdCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { } }
    public partial class GetReplyByStoreIdCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs { internal GetReplyByStoreIdCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { } }
    public partial class GetSheetBySourceSheetCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs { internal GetSheetBySourceSheetCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { } }
    public partial class GetShopInfoByStoreidCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs { internal GetShopInfoByStoreidCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { } }
    public partial class GetShopItemCategoryListCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs { internal GetShopItemCategoryListCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { } }
    public partial class GetShopItemExByBarcodeCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs { internal GetShopItemExByBarcodeCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { } }
    public partial class GetShopItemInfoByBarcodeCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs { internal GetShopItemInfoByBarcodeCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { } }
    public partial class GetShopStoreInfoByStoreidCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs { internal GetShopStoreInfoByStoreidCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { } }
    public partial class GetStoreAddressListCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs { internal GetStoreAddressListCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { } }
    public partial class GetStoreAddressRecentCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs { internal GetStoreAddressRecentCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { } }
    public partial class GetStoreAreaCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs { internal GetStoreAreaCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { } }
    public partial class GetStoreListCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs { internal GetStoreListCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { } }
    public partial class GetSupplierCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs { internal GetSupplierCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { } }
    public partial class GetSupplierCategoryCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs { internal GetSupplierCategoryCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { } }
    public partial class GetSupplierCategorylistCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs { internal GetSupplierCategorylistCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { } }
    public partial class GetSupplierlistCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs { internal GetSupplierlistCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { } }
    public partial class GetSupplyDOListCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs { internal GetSupplyDOListCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { } }
    public partial class GetSupplyItemListCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs { internal GetSupplyItemListCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { } }
    public partial class GetSupplyItemListByOrderCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs { internal GetSupplyItemListByOrderCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { } }
    public partial class GetSupplyPicturesCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs { internal GetSupplyPicturesCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { } }
    public partial class ReplyRFQCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs { internal ReplyRFQCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { } }
    public partial class SendChatMessageCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs { internal SendChatMessageCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { } }
    public partial class SendDOCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs { internal SendDOCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { } }
    public partial class SendPOCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs { internal SendPOCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { } }
    public partial class SendRFQCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs { internal SendRFQCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { } }
    public partial class UpdateCustCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs { internal UpdateCustCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { } }
    public partial class UpdateCustCategoryCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs { internal UpdateCustCategoryCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { } }
    public partial class UpdateSupplierCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs { internal UpdateSupplierCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { } }
    public partial class UpdateSupplierCategoryCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs { internal UpdateSupplierCategoryCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { } }
    
    /// <summary>
    /// Handler signature for the BingJxcCust completion; its args drop the results array, so a
    /// handler can read only Error, Cancelled and UserState.
    /// </summary>
    public delegate void BingJxcCustCompletedEventHandler(object sender, BingJxcCustCompletedEventArgs e);
    /// <summary>
    /// Matches BingJxcSupplierCompletedEventArgs; with no result, a completion counts as good only
    /// when Error is null and Cancelled is false.
    /// </summary>
    public delegate void BingJxcSupplierCompletedEventHandler(object sender, BingJxcSupplierCompletedEventArgs e);
    /// <summary>
    /// CancelDOByCust handlers get no reply value, so Error is the only sign that the call failed.
    /// </summary>
    public delegate void CancelDOByCustCompletedEventHandler(object sender, CancelDOByCustCompletedEventArgs e);
    /// <summary>
    /// Delegates are multicast, so several CancelDOBySupply handlers can subscribe and run in
    /// subscription order; one that throws stops those after it.
    /// </summary>
    public delegate void CancelDOBySupplyCompletedEventHandler(object sender, CancelDOBySupplyCompletedEventArgs e);
    /// <summary>
    /// The sender argument is the object that raised the event, typed as object, so a handler casts
    /// it before use.
    /// </summary>
    public delegate void CancelPOByCustCompletedEventHandler(object sender, CancelPOByCustCompletedEventArgs e);
    /// <summary>
    /// As with the other result-less args, reading e.UserState returns the state object given to
    /// the args constructor, unchanged.
    /// </summary>
    public delegate void CancelPOBySupplyCompletedEventHandler(object sender, CancelPOBySupplyCompletedEventArgs e);
    public delegate void CancelRFQSheetCompletedEventHandler(object sender, CancelRFQSheetCompletedEventArgs e);
    /// <summary>
    /// ChatLogin handlers see only Error, Cancelled and UserState; any reply content is not kept by
    /// these args.
    /// </summary>
    public delegate void ChatLoginCompletedEventHandler(object sender, ChatLoginCompletedEventArgs e);
    /// <summary>
    /// Check e.Cancelled alongside e.Error; a cancelled ConfirmDO completion can arrive with Error
    /// null.
    /// </summary>
    public delegate void ConfirmDOCompletedEventHandler(object sender, ConfirmDOCompletedEventArgs e);
    /// <summary>
    /// The ConfirmPO args constructor ignores its results array, so a handler cannot read what the
    /// call returned.
    /// </summary>
    public delegate void ConfirmPOCompletedEventHandler(object sender, ConfirmPOCompletedEventArgs e);
    /// <summary>
    /// CreateCustByOnline handlers learn success only by the absence of Error and Cancelled.
    /// </summary>
    public delegate void CreateCustByOnlineCompletedEventHandler(object sender, CreateCustByOnlineCompletedEventArgs e);
    /// <summary>
    /// These args inherit RaiseExceptionIfNecessary but expose no getter that calls it, so nothing
    /// throws unless the handler reads Error itself.
    /// </summary>
    public delegate void CreateCustCategoryCompletedEventHandler(object sender, CreateCustCategoryCompletedEventArgs e);
    /// <summary>
    /// CreateDO completion handlers receive args whose only data are Error, Cancelled and
    /// UserState.
    /// </summary>
    public delegate void CreateDOCompletedEventHandler(object sender, CreateDOCompletedEventArgs e);
    /// <summary>
    /// Same shape as CreateDO; the args for CreateDOBySourceSheet likewise carry no results.
    /// </summary>
    public delegate void CreateDOBySourceSheetCompletedEventHandler(object sender, CreateDOBySourceSheetCompletedEventArgs e);
    /// <summary>
    /// A CreatePO handler can tell which call finished only through UserState, since no reply data
    /// come with the args.
    /// </summary>
    public delegate void CreatePOCompletedEventHandler(object sender, CreatePOCompletedEventArgs e);
    /// <summary>
    /// CreateRFQSheet completions report failure through Error; no typed reply is exposed.
    /// </summary>
    public delegate void CreateRFQSheetCompletedEventHandler(object sender, CreateRFQSheetCompletedEventArgs e);
    /// <summary>
    /// The CreateStoreAddress args constructor is internal, so outside this assembly a handler can
    /// only receive these args, never build them.
    /// </summary>
    public delegate void CreateStoreAddressCompletedEventHandler(object sender, CreateStoreAddressCompletedEventArgs e);
    /// <summary>
    /// Like CreateCustByOnline, the supplier variant reports only error and cancellation state.
    /// </summary>
    public delegate void CreateSupplierByOnlineCompletedEventHandler(object sender, CreateSupplierByOnlineCompletedEventArgs e);
    /// <summary>
    /// CreateSupplierCategory handlers get no result object; any value the call returned stays out
    /// of reach.
    /// </summary>
    public delegate void CreateSupplierCategoryCompletedEventHandler(object sender, CreateSupplierCategoryCompletedEventArgs e);
    /// <summary>
    /// DeleteCust handlers should check Error before treating the delete as done, as no reply
    /// confirms it.
    /// </summary>
    public delegate void DeleteCustCompletedEventHandler(object sender, DeleteCustCompletedEventArgs e);
    /// <summary>
    /// DeleteCustCategory completion: sender plus result-less args.
    /// </summary>
    public delegate void DeleteCustCategoryCompletedEventHandler(object sender, DeleteCustCategoryCompletedEventArgs e);
    /// <summary>
    /// DeleteRFQBySupplier args keep no results; UserState is the only caller data that comes back.
    /// </summary>
    public delegate void DeleteRFQBySupplierCompletedEventHandler(object sender, DeleteRFQBySupplierCompletedEventArgs e);
    /// <summary>
    /// DeleteStoreAddress handlers read Error for failure and Cancelled for a cancelled call;
    /// nothing else is set.
    /// </summary>
    public delegate void DeleteStoreAddressCompletedEventHandler(object sender, DeleteStoreAddressCompletedEventArgs e);
    /// <summary>
    /// DeleteSupplier args discard the results passed to their constructor.
    /// </summary>
    public delegate void DeleteSupplierCompletedEventHandler(object sender, DeleteSupplierCompletedEventArgs e);
    /// <summary>
    /// DeleteSupplierCategory handlers follow the same Error and Cancelled checks as the other
    /// delete handlers.
    /// </summary>
    public delegate void DeleteSupplierCategoryCompletedEventHandler(object sender, DeleteSupplierCategoryCompletedEventArgs e);
    /// <summary>
    /// EditStoreAddress completions carry no reply; failure shows only in Error.
    /// </summary>
    public delegate void EditStoreAddressCompletedEventHandler(object sender, EditStoreAddressCompletedEventArgs e);
    /// <summary>
    /// GetALLRFQ handlers cannot read the list the call returns, because these args expose no
    /// Result.
    /// </summary>
    public delegate void GetALLRFQCompletedEventHandler(object sender, GetALLRFQCompletedEventArgs e);
    /// <summary>
    /// The supplier-filtered GetALLRFQ variant has the same result-less args.
    /// </summary>
    public delegate void GetALLRFQBySupplierCompletedEventHandler(object sender, GetALLRFQBySupplierCompletedEventArgs e);
    /// <summary>
    /// GetChatList handlers get status only; any list in the reply is dropped by the args
    /// constructor.
    /// </summary>
    public delegate void GetChatListCompletedEventHandler(object sender, GetChatListCompletedEventArgs e);
    /// <summary>
    /// GetChatListByInc args likewise hold no data beyond Error, Cancelled and UserState.
    /// </summary>
    public delegate void GetChatListByIncCompletedEventHandler(object sender, GetChatListByIncCompletedEventArgs e);
    /// <summary>
    /// GetChatMessageInfo handlers receive no message content through these args.
    /// </summary>
    public delegate void GetChatMessageInfoCompletedEventHandler(object sender, GetChatMessageInfoCompletedEventArgs e);
    /// <summary>
    /// GetCust args keep no results; the record returned by the call is not exposed.
    /// </summary>
    public delegate void GetCustCompletedEventHandler(object sender, GetCustCompletedEventArgs e);
    public delegate void GetCustCategoryCompletedEventHandler(object sender, GetCustCategoryCompletedEventArgs e);
    public delegate void GetCustCategorylistCompletedEventHandler(object sender, GetCustCategorylistCompletedEventArgs e);
    /// <summary>
    /// GetCustPOList completions offer no list to the handler, only completion status.
    /// </summary>
    public delegate void GetCustPOListCompletedEventHandler(object sender, GetCustPOListCompletedEventArgs e);
    public delegate void GetCustlistCompletedEventHandler(object sender, GetCustlistCompletedEventArgs e);
    public delegate void GetDODetailRptCompletedEventHandler(object sender, GetDODetailRptCompletedEventArgs e);
    /// <summary>
    /// GetDOList handlers see Error, Cancelled and UserState; the results array is not stored.
    /// </summary>
    public delegate void GetDOListCompletedEventHandler(object sender, GetDOListCompletedEventArgs e);
    public delegate void GetDistributeDetailListCompletedEventHandler(object sender, GetDistributeDetailListCompletedEventArgs e);
    /// <summary>
    /// GetDistributeMaster args expose no master record; check Error to learn whether the call
    /// failed.
    /// </summary>
    public delegate void GetDistributeMasterCompletedEventHandler(object sender, GetDistributeMasterCompletedEventArgs e);
    public delegate void GetEnumListCompletedEventHandler(object sender, GetEnumListCompletedEventArgs e);
    public delegate void GetHadSupplyItemListCompletedEventHandler(object sender, GetHadSupplyItemListCompletedEventArgs e);
    /// <summary>
    /// Unlike the other handler delegates in this file, this one's args expose Result, a
    /// SuccessResultOfListOfString; reading it throws if the call failed or was cancelled.
    /// </summary>
    public delegate void GetIsNotExistsItemCompletedEventHandler(object sender, GetIsNotExistsItemCompletedEventArgs e);
    /// <summary>
    /// GetLogList handlers get status only, with no log entries.
    /// </summary>
    public delegate void GetLogListCompletedEventHandler(object sender, GetLogListCompletedEventArgs e);
    public delegate void GetOnlineCustCompletedEventHandler(object sender, GetOnlineCustCompletedEventArgs e);
    public delegate void GetOnlineCustListCompletedEventHandler(object sender, GetOnlineCustListCompletedEventArgs e);
    public delegate void GetOnlineSupplierCompletedEventHandler(object sender, GetOnlineSupplierCompletedEventArgs e);
    /// <summary>
    /// GetOnlineSupplierList args carry no list; Error and Cancelled are all the handler can check.
    /// </summary>
    public delegate void GetOnlineSupplierListCompletedEventHandler(object sender, GetOnlineSupplierListCompletedEventArgs e);
    public delegate void GetPODetailRptCompletedEventHandler(object sender, GetPODetailRptCompletedEventArgs e);
    /// <summary>
    /// GetPOList completions pass the sender and args with no results.
    /// </summary>
    public delegate void GetPOListCompletedEventHandler(object sender, GetPOListCompletedEventArgs e);
    /// <summary>
    /// SendPO handlers learn the outcome only from Error and Cancelled.
    /// </summary>
    public delegate void SendPOCompletedEventHandler(object sender, SendPOCompletedEventArgs e);
    /// <summary>
    /// SendRFQ args drop any returned value; UserState identifies the call.
    /// </summary>
    public delegate void SendRFQCompletedEventHandler(object sender, SendRFQCompletedEventArgs e);
    /// <summary>
    /// UpdateCust handlers should treat a null Error with Cancelled false as the only sign of
    /// success.
    /// </summary>
    public delegate void UpdateCustCompletedEventHandler(object sender, UpdateCustCompletedEventArgs e);
    public delegate void UpdateCustCategoryCompletedEventHandler(object sender, UpdateCustCategoryCompletedEventArgs e);
    /// <summary>
    /// UpdateSupplier args keep no results, the same as UpdateCust.
    /// </summary>
    public delegate void UpdateSupplierCompletedEventHandler(object sender, UpdateSupplierCompletedEventArgs e);
    /// <summary>
    /// The last handler delegate here: UpdateSupplierCategory completions carry only Error,
    /// Cancelled and UserState.
    /// </summary>
    public delegate void UpdateSupplierCategoryCompletedEventHandler(object sender, UpdateSupplierCategoryCompletedEventArgs e);
}

#pragma warning restore 1591
