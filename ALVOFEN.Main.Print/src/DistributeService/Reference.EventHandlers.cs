namespace ALVOFEN.Main.Print.DistributeService {
    using System.Web.Services;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.8670")]
    public delegate void GetPrintTemplateCompletedEventHandler(object sender, GetPrintTemplateCompletedEventArgs e);

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.8670")]
    public delegate void GetPurchaseOrderByRFQIdCompletedEventHandler(object sender, GetPurchaseOrderByRFQIdCompletedEventArgs e);

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.8670")]
    public delegate void GetRFQByReceiptIdCompletedEventHandler(object sender, GetRFQByReceiptIdCompletedEventArgs e);

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.8670")]
    public delegate void GetRFQDeatailForParityCompletedEventHandler(object sender, GetRFQDeatailForParityCompletedEventArgs e);

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.8670")]
    public delegate void GetRFQDetailDALByReceiptIdCompletedEventHandler(object sender, GetRFQDetailDALByReceiptIdCompletedEventArgs e);

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.8670")]
    public delegate void GetRFQDetailDALByReceiptIdNoPageCompletedEventHandler(object sender, GetRFQDetailDALByReceiptIdNoPageCompletedEventArgs e);

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.8670")]
    public delegate void GetRFQReplyCompletedEventHandler(object sender, GetRFQReplyCompletedEventArgs e);

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.8670")]
    public delegate void GetRecentSheetListCompletedEventHandler(object sender, GetRecentSheetListCompletedEventArgs e);

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.8670")]
    public delegate void GetReplyByRFQIdCompletedEventHandler(object sender, GetReplyByRFQIdCompletedEventArgs e);

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.8670")]
    public delegate void GetReplyByStoreIdCompletedEventHandler(object sender, GetReplyByStoreIdCompletedEventArgs e);

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.8670")]
    public delegate void GetSheetBySourceSheetCompletedEventHandler(object sender, GetSheetBySourceSheetCompletedEventArgs e);

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.8670")]
    public delegate void GetShopInfoByStoreidCompletedEventHandler(object sender, GetShopInfoByStoreidCompletedEventArgs e);

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.8670")]
    public delegate void GetShopItemCategoryListCompletedEventHandler(object sender, GetShopItemCategoryListCompletedEventArgs e);

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.8670")]
    public delegate void GetShopItemCategoryListExCompletedEventHandler(object sender, GetShopItemCategoryListExCompletedEventArgs e);

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.8670")]
    public delegate void GetShopItemExByBarcodeCompletedEventHandler(object sender, GetShopItemExByBarcodeCompletedEventArgs e);

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.8670")]
    public delegate void GetShopItemInfoByBarcodeCompletedEventHandler(object sender, GetShopItemInfoByBarcodeCompletedEventArgs e);

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.8670")]
    public delegate void GetShopItemListCompletedEventHandler(object sender, GetShopItemListCompletedEventArgs e);

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.8670")]
    public delegate void GetShopStoreInfoByStoreidCompletedEventHandler(object sender, GetShopStoreInfoByStoreidCompletedEventArgs e);

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.8670")]
    public delegate void GetStoreAddressListCompletedEventHandler(object sender, GetStoreAddressListCompletedEventArgs e);

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.8670")]
    public delegate void GetStoreAddressRecentCompletedEventHandler(object sender, GetStoreAddressRecentCompletedEventArgs e);

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.8670")]
    public delegate void GetStoreAreaCompletedEventHandler(object sender, GetStoreAreaCompletedEventArgs e);

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.8670")]
    public delegate void GetStoreListCompletedEventHandler(object sender, GetStoreListCompletedEventArgs e);

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.8670")]
    public delegate void GetSupplierCategoryCompletedEventHandler(object sender, GetSupplierCategoryCompletedEventArgs e);

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.8670")]
    public delegate void GetSupplierCategorylistCompletedEventHandler(object sender, GetSupplierCategorylistCompletedEventArgs e);

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.8670")]
    public delegate void GetSupplierCompletedEventHandler(object sender, GetSupplierCompletedEventArgs e);

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.8670")]
    public delegate void GetSupplierlistCompletedEventHandler(object sender, GetSupplierlistCompletedEventArgs e);

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.8670")]
    public delegate void GetSupplyDOListCompletedEventHandler(object sender, GetSupplyDOListCompletedEventArgs e);

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.8670")]
    public delegate void GetSupplyItemListByOrderCompletedEventHandler(object sender, GetSupplyItemListByOrderCompletedEventArgs e);

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.8670")]
    public delegate void GetSupplyItemListCompletedEventHandler(object sender, GetSupplyItemListCompletedEventArgs e);

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.8670")]
    public delegate void GetSupplyPicturesCompletedEventHandler(object sender, GetSupplyPicturesCompletedEventArgs e);

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.8670")]
    public delegate void ReplyRFQCompletedEventHandler(object sender, ReplyRFQCompletedEventArgs e);

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.8670")]
    public delegate void SavePrintTemlateCompletedEventHandler(object sender, SavePrintTemlateCompletedEventArgs e);

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.8670")]
    public delegate void SendChatMessageCompletedEventHandler(object sender, SendChatMessageCompletedEventArgs e);

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.8670")]
    public delegate void SendDOCompletedEventHandler(object sender, SendDOCompletedEventArgs e);
}
