/*
 * Holds one Android purchase record and the LitJson converters that build it and ProductDetail
 * from parsed JSON. Each Create overload is chosen by the type of its dummy argument (callers pass
 * default(T)), whose value is never read. The object versions copy only the keys that are present
 * and leave the rest at their defaults. The list versions call the object version on each array
 * element. A null or wrongly shaped JsonData yields null rather than an exception.
 */
using System;
using System.Collections.Generic;
using LitJson;

/// <summary>
/// The lowercase property names mirror the JSON keys that Create looks up.
/// </summary>
public class InAppAndroidPurchase
{
    public string orderId { get; set; }

    public string packageName { get; set; }

    public string productId { get; set; }

    public long purchaseTime { get; set; }

    public int purchaseState { get; set; }

    public string developerPayload { get; set; }

    public string purchaseToken { get; set; }

    public InAppAndroidPurchase() { }
    public InAppAndroidPurchase(string orderId,
                                string packageName,
                                string productId,
                                long purchaseTime,
                                int purchaseState,
                                string developerPayload,
                                string purchaseToken)
    {
        this.orderId = orderId;
        this.packageName = packageName;
        this.productId = productId;
        this.purchaseTime = purchaseTime;
        this.purchaseState = purchaseState;
        this.developerPayload = developerPayload;
        this.purchaseToken = purchaseToken;
    }
}

public static class JsonExtensions
{
    public static InAppAndroidPurchase Create(this JsonData jsonData, InAppAndroidPurchase dummy)
    {
        // Returns null unless jsonData is a JSON object.
        if (jsonData == null || jsonData.IsObject == false)
        {
            return null;
        }

        var inAppAndroidPurchase = new InAppAndroidPurchase();

        JsonData value;
        if (jsonData.TryGetValue("orderId", out value))
        {
            inAppAndroidPurchase.orderId = (string)value;
        }

        if (jsonData.TryGetValue("packageName", out value))
        {
            inAppAndroidPurchase.packageName = (string)value;
        }

        if (jsonData.TryGetValue("productId", out value))
        {
            inAppAndroidPurchase.productId = (string)value;
        }

        if (jsonData.TryGetValue("purchaseTime", out value))
        {
            try
            {
                // Only this cast is guarded: if the stored number is not an int, purchaseTime
                // keeps its default of 0.
                inAppAndroidPurchase.purchaseTime = (int)value;
            }
            catch (InvalidCastException)
            {
                // int型の変換に失敗した場合は無視
            }
        }

        if (jsonData.TryGetValue("purchaseState", out value))
        {
            inAppAndroidPurchase.purchaseState = (int)value;
        }

        if (jsonData.TryGetValue("developerPayload", out value))
        {
            inAppAndroidPurchase.developerPayload = (string)value;
        }

        if (jsonData.TryGetValue("purchaseToken", out value))
        {
            inAppAndroidPurchase.purchaseToken = (string)value;
        }

        return inAppAndroidPurchase;
    }

    public static List<InAppAndroidPurchase> Create(this JsonData jsonData, List<InAppAndroidPurchase> dummy)
    {
        // Returns null unless jsonData is an array. An element that is not an object is added as a
        // null entry, so the list has exactly Count items; e.g. [{...},5] gives two items, the
        // second one null.
        if (jsonData == null || jsonData.IsArray == false)
        {
            return null;
        }

        var inAppAndroidPurchaseList = new List<InAppAndroidPurchase>();

        var size = jsonData.Count;
        for (var i = 0; i < size; i++)
        {
            inAppAndroidPurchaseList.Add(jsonData[i].Create(default(InAppAndroidPurchase)));
        }

        return inAppAndroidPurchaseList;
    }

    public static ProductDetail Create(this JsonData jsonData, ProductDetail dummy)
    {
        if (jsonData == null || jsonData.IsObject == false)
        {
            return null;
        }

        var productDetail = new ProductDetail();

        JsonData value;
        // These keys are capitalised, unlike the purchase record's keys, and Price is read as
        // text.
        if (jsonData.TryGetValue("ProductId", out value))
        {
            productDetail.ProductId = (string)value;
        }

        if (jsonData.TryGetValue("Title", out value))
        {
            productDetail.Title = (string)value;
        }

        if (jsonData.TryGetValue("Description", out value))
        {
            productDetail.Description = (string)value;
        }

        if (jsonData.TryGetValue("Price", out value))
        {
            productDetail.Price = (string)value;
        }

        return productDetail;
    }

    public static List<ProductDetail> Create(this JsonData jsonData, List<ProductDetail> dummy)
    {
        // Same shape as the purchase list version: null for a non-array, one entry per element,
        // and null for each non-object element.
        if (jsonData == null || jsonData.IsArray == false)
        {
            return null;
        }

        var productDetailList = new List<ProductDetail>();

        int size = jsonData.Count;
        for (int i = 0; i < size; i++)
        {
            productDetailList.Add(jsonData[i].Create(default(ProductDetail)));
        }

        return productDetailList;
    }
}
