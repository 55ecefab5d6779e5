/*
 * Declares enumerations for shipping labels, orders, inventory changes, products, printers, import
 * sources, alignment and version tiers. Most members carry a DescriptionAttribute from
 * System.ComponentModel, whose string can be read by reflection. Those strings are mostly
 * underscore-separated keys; the import-source enum holds site names instead. Members without
 * explicit values are numbered from zero in declaration order, so each member's integer depends on
 * its position.
 */
namespace ZALTALIO.DataAccess
{
    using ZALTALIO.Common;
    using System.ComponentModel;

    public enum ShippingLabelOverflowAction
    {
        [Description("ShippingLabel_ShippingLabelOverflowAction_Visible")]
        Visible,
        [Description("ShippingLabel_ShippingLabelOverflowAction_Overlap")]
        Overlap,
        [Description("ShippingLabel_ShippingLabelOverflowAction_Hidden")]
        Hidden
    }

    /// <summary>
    /// Implicitly numbered 0 to 5, so inserting a member before Trashed renumbers every later
    /// member.
    /// </summary>
    public enum OrderStatusCode
    {
        [Description("Order_Status_AwaitingPayment")]
        AwaitingPayment,
        [Description("Order_Status_AwaitingShipment")]
        AwaitingShipment,
        [Description("Order_Status_Holding")]
        Holding,
        [Description("Order_Status_Shipped")]
        Shipped,
        [Description("Order_Status_Refunded")]
        Refunded,
        [Description("Order_Status_Trashed")]
        Trashed
    }

    /// <summary>
    /// Numbered on its own from 0: AwaitingShipment is 0 here but 1 in OrderStatusCode, so casting
    /// between the two by integer does not keep the name.
    /// </summary>
    public enum OrderListMarkAsCode
    {
        AwaitingShipment,
        Holding,
        Shipped
    }

    public enum InventoryChangedActionType
    {
        [Description("InventoryChangedActionType_OrderDeduction")]
        OrderDeduction,
        [Description("InventoryChangedActionType_OrderReserved")]
        OrderReserved,
        [Description("InventoryChangedActionType_ManualChanged")]
        ManualChanged
    }

    public enum CombineOrdersResultCode
    {
        [Description("CombineOrdersResultCode_InvalidAddresses")]
        InvalidAddresses,
        [Description("CombineOrdersResultCode_InvalidBuyerIDs")]
        InvalidBuyerIDs,
        [Description("CombineOrdersResultCode_InvalidSaleAccounts")]
        InvalidSaleAccounts,
        [Description("CombineOrdersResultCode_Succeeded")]
        Succeeded
    }

    public enum ProductStatusType
    {
        [Description("ProductStatusType_Active")]
        Active,
        [Description("ProductStatusType_Inactive")]
        Inactive,
        [Description("ProductStatusType_ShortTermOutOfStock")]
        ShortTermOutOfStock,
        [Description("ProductStatusType_LongTermOutOfStock")]
        LongTermOutOfStock
    }

    public enum PrinterTypeCode
    {
        [Description("Printer_Normal")]
        NormalPrinter,
        [Description("Printer_Label")]
        LabelPrinter
    }

    /// <summary>
    /// Explicit values start at 1, so default(OrderHoldingTypeCode), which is 0, matches no named
    /// member.
    /// </summary>
    public enum OrderHoldingTypeCode
    {
        [Description("Order_HoldingType_StockNotAvailable")]
        StockNotAvailable = 1,
        [Description("Order_HoldingType_SKUNotAvailable")]
        SKUNotAvailable = 2,
        [Description("Order_HoldingType_HoldingByOtherOrderItem")]
        HoldingByOtherOrderItem = 3,
        [Description("Order_HoldingType_NegativeProfit")]
        NegativeProfit = 4,
        [Description("Order_HoldingType_Refunding")]
        Refunding = 5,
        [Description("Order_HoldingType_PaidAmountNotCorrect")]
        PaidAmountNotCorrect = 6,
        [Description("Order_HoldingType_OtherReason")]
        OtherReason = 7
    }

    public enum OrderUpdateResultType
    {
        [Description("Order_UpdateResult_SKUNotAvailable")]
        SKUNotAvailable,
        [Description("Order_UpdateResult_OutOfStock")]
        OutOfStock,
        [Description("Order_UpdateResult_Succeeded")]
        Succeeded
    }

    /// <summary>
    /// Same names and numbers (0 to 2) as OrderUpdateResultType, but with no Description
    /// attributes.
    /// </summary>
    public enum UpdateInventoryResultType
    {
        SKUNotAvailable,
        OutOfStock,
        Succeeded
    }

    /// <summary>
    /// The first three members are 0, 1 and 2. SyncFailed is pinned at 999, so a member added
    /// before it would take 3, and one added after it would take 1000.
    /// </summary>
    public enum OrderSyncStatusTypeCode
    {
        NoNeedToSync,
        AwaitingSyncCompleteSale,
        SyncCompleteSaleCompleted,
        SyncFailed = 999
    }

    public enum SyncLogTypeCode
    {
        DownloadOrderSucceed = 0,
        SyncOrderStatusSucceed = 1
    }

    /// <summary>
    /// The Description strings here are site names, not the underscore-separated keys used by the
    /// other enums.
    /// </summary>
    public enum ImportOrderFileSourceType
    {
        [Description("eBay.com")]
        eBay,
        [Description("Aliexpress.com(Beta)")]
        Aliexpress,
        [Description("Amazon.com(Beta)")]
        AmazonUS
    }


    public enum ZALTALIOHorizontalAlignment
    {
        [Description("Global_Left")]
        Left,
        [Description("Global_Center")]
        Center,
        [Description("Global_Right")]
        Right
    }

    /// <summary>
    /// No descriptions are given; Basic is 0 and so is the default value.
    /// </summary>
    public enum VersionTypeCode
    {
        Basic,
        Profession,
        Enterprise
    }
}
