/*
 * Bridges in-app billing to Java methods on the current Unity Android activity. Billing requests,
 * consumption, signature lookup and product queries are sent on as named Java calls. Pending
 * purchases come back as one JSON string and are parsed into InAppAndroidPurchase records. Each
 * record is wrapped in an InAppPurchaseInfo and handed to ProvisionAction, so SetupProvisionAction
 * must run before CheckForPendingPurchase finds any purchase.
 */
using LitJson;
using System.Collections.Generic;
using UnityEngine;

public class AndroidInAppPurchase : InAppPurchaseBase
{
    /// <summary>
    /// Shared by all instances; only the class handle is cached, and the activity is fetched again
    /// on every access.
    /// </summary>
    private static AndroidJavaClass pluginUnityPlayerClass;

    private AndroidJavaObject Billing
    {
        get
        {
            if (pluginUnityPlayerClass == null)
            {
                pluginUnityPlayerClass = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
            }
            return pluginUnityPlayerClass.GetStatic<AndroidJavaObject>("currentActivity");
        }
    }

    private string GetPurchases()
    {
        return Billing.Call<string>("getPurchases");
    }

    public override string GetPurchaseSignature(string purchaseID)
    {
        return Billing.Call<string>("getPurchaseSignature", purchaseID);
    }

    public override void RequestBilling(string productId, int requestCode)
    {
        Billing.Call("requestBilling", productId, requestCode);
    }

    public override void ConsumePurchase(string productId)
    {
        Billing.Call("consumePurchase", productId);
    }

    public override void CheckForPendingPurchase()
    {
        var response = GetPurchases();

        if (string.IsNullOrEmpty(response) == false)
        {
            JsonData purchaseData;
            var json = JsonMapper.ToObject(response);

            if (json.TryGetValue("INAPP_PURCHASE_DATA_LIST", out purchaseData))
            {
                // The key's value must be a JSON array for this to return a list rather than null.
                var inAppPurchaseInfoList = purchaseData.Create(default(List<InAppAndroidPurchase>));

                // index walks purchaseData in step with the parsed list, so each record keeps its
                // own raw JSON text as OriginalJson.
                var index = 0;
                foreach (var inAppPurchaseInfo in inAppPurchaseInfoList)
                {
                    // The developer payload goes into the RequestCode slot, and the receipt is
                    // left empty.
                    var info = new InAppPurchaseInfo(inAppPurchaseInfo.orderId, inAppPurchaseInfo.productId,
                                                        inAppPurchaseInfo.developerPayload,
                                                        purchaseData[index].ToJson(),
                                                        string.Empty);

                    ProvisionAction(info);
                    index++;
                }
            }
            else
            {
                // Sent when the JSON lacks the purchase list and also when the Java side returns
                // null or empty text; an empty array sends nothing.
                MainSystem.Instance.gameObject.SendMessage("OnRestoreNone", "true");
            }
        }
        else
        {
            MainSystem.Instance.gameObject.SendMessage("OnRestoreNone", "true");
        }
    }

    public override void GetAvailableProducts(List<string> productIds)
    {
        // Ids go out as one comma-joined string, e.g. ["a","b"] becomes "a,b"; no result is
        // returned here.
        var products = string.Join(",", productIds.ToArray());

        Billing.Call("getAvailableProducts", products);
    }

    public override InAppPurchaseInfo GetInAppPurchaseInfo(string info)
    {
        // Returns null when the JSON has no orderId; a missing productId or developerPayload
        // leaves that property null, and the whole input is kept as OriginalJson.
        InAppPurchaseInfo inAppPurchaseInfo = null;
        JsonData resultValue;
        var result = JsonMapper.ToObject(info);
        if (result.TryGetValue("orderId", out resultValue))
        {
            inAppPurchaseInfo = new InAppPurchaseInfo();
            inAppPurchaseInfo.OrderId = (string)resultValue;

            if (result.TryGetValue("productId", out resultValue))
            {
                inAppPurchaseInfo.ProductId = (string)resultValue;
            }

            if (result.TryGetValue("developerPayload", out resultValue))
            {
                inAppPurchaseInfo.RequestCode = (string)resultValue;
            }
            inAppPurchaseInfo.OriginalJson = info;
        }
        return inAppPurchaseInfo;
    }
}
