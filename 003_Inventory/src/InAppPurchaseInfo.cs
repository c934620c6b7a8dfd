/// <summary>
/// Purchase record handed to ProvisionAction. The Android code fills RequestCode from the developer
/// payload and OriginalJson with that purchase's raw JSON; pending purchases get an empty
/// OriginalReceipt.
/// </summary>
public class InAppPurchaseInfo
{
    public string OrderId { get; set; }

    public string ProductId { get; set; }

    public string RequestCode { get; set; }

    public string OriginalJson { get; set; }

    public string OriginalReceipt { get; set; }

    public InAppPurchaseInfo() {}
    public InAppPurchaseInfo(string orderId, string productId, string requestCode, string originalJson, string originalReceipt)
    {
        OrderId = orderId;
        ProductId = productId;
        RequestCode = requestCode;
        OriginalJson = originalJson;
        OriginalReceipt = originalReceipt;
    }
}
