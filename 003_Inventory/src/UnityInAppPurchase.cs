/*
 * Implements InAppPurchaseBase with no store behind it. RequestBilling and ConsumePurchase build a
 * JSON purchase record from a random order ID and today's Unix time, and GetAvailableProducts
 * builds a products array from the static table. Results go to MainSystem's GameObject through
 * Unity's SendMessage by method name, so some component there must define OnPurchaseFinished,
 * OnConsumeFinished, OnRestoreNone and OnAvailableProducts. GetInAppPurchaseInfo parses a record
 * of that shape back into an InAppPurchaseInfo.
 */
using UnityEngine;
using System.Collections.Generic;
using System;
using LitJson;

public class UnityInAppPurchase : InAppPurchaseBase
{
    private static System.Random dummyRandom = new System.Random();
	/// <summary>
	/// Holds the last generated response and is overwritten on every call.
	/// </summary>
	private static string temporaryDummyResponse = null;
	/// <summary>
	/// Only IDs that are keys here are reported by GetAvailableProducts; each value holds ID,
	/// title, description and price, in that order.
	/// </summary>
	private static Dictionary<string, ProductDetail> dummyDetails = new Dictionary<string, ProductDetail> {
		//Editor
		{ "Editor0", new ProductDetail("Editor0", "100VC", "100vc", "100")},
		{ "Editor1", new ProductDetail("Editor1", "600VC", "600vc", "500")},
		{ "Editor2", new ProductDetail("Editor2", "1200VC", "1200vc", "1000")},
		{ "Editor3", new ProductDetail("Editor3", "3600VC", "3600vc", "3000")},
		{ "Editor4", new ProductDetail("Editor4", "6200VC", "6200vc", "5000")},
		{ "Editor6", new ProductDetail("Editor5", "10600VC", "10600vc", "8400")},
		
		//Windows
		{ "Windows0", new ProductDetail("Windows0", "100VC", "100vc", "100")},
		{ "Windows1", new ProductDetail("Windows1", "600VC", "600vc", "500")},
		{ "Windows2", new ProductDetail("Windows2", "1200VC", "1200vc", "1000")},
		{ "Windows3", new ProductDetail("Windows3", "3600VC", "3600vc", "3000")},
		{ "Windows4", new ProductDetail("Windows4", "6200VC", "6200vc", "5000")},
		{ "Windows6", new ProductDetail("Windows5", "10600VC", "10600vc", "8400")}
	};
	
	public UnityInAppPurchase()
	{
		Debug.Log("uni");
		AvailableProducts = new Dictionary<string, ProductDetail>();
	}
	
	/// <summary>
	/// Returns the same fixed string for any purchase ID.
	/// </summary>
	public override string GetPurchaseSignature(string purchaseID) 
	{
		return "dummysignature";
	}

	private string generateDummyResponse(string productId)
	{
		// The braces are passed as arguments {0} and {1}, because a literal brace in a
		// string.Format template would be read as the start of a placeholder.
		const string json = "{0}" + 
							"\"orderId\" : \"{2}\",\"packageName\" : \"com.example.mirrorzdev\",\"productId\" : \"{3}\",\"purchaseTime\" : \"{4}\",\"purchaseState\" : \"{5}\"," + 
							"\"developerPayload\" : \"{6}\",\"purchaseToken\" : \"{7}\"" +
							"{1}";
		
		string dummyOrderId = dummyRandom.NextU(uint.MaxValue).ToString();
		// DateTime.Today is midnight, so every record made on the same day has the same
		// purchaseTime. The payload is empty, and the state is the integer value of
		// PurchaseState.Purchased.
		long purchaseTime = UnixTime.ToUnixTime(DateTime.Today);
		string dummyJson = string.Format(json, 
			"{", "}",
			dummyOrderId, productId, purchaseTime, (int)PurchaseState.Purchased, string.Empty, "DummyPurchaseToken");

		temporaryDummyResponse = dummyJson;
		return temporaryDummyResponse;
	}
	
	public override void RequestBilling(string productId, int requestCode)
	{
		Debug.Log("RequestBilling");
		
		// With no MainSystem there is no receiver, so the method returns and no callback is sent.
		if (null == MainSystem.Instance) {
			return;
		}
		// SendMessage invokes the receiver synchronously, so OnPurchaseFinished runs before
		// RequestBilling returns.
		MainSystem.Instance.gameObject.SendMessage("OnPurchaseFinished", generateDummyResponse(productId));
	}

	public override void ConsumePurchase(string productId)
	{
		Debug.Log("ConsumePurchase");

		if (null == MainSystem.Instance) {
			return;
		}
		// Builds a new record for the product, with a new random order ID, instead of reusing the
		// purchase's record.
		MainSystem.Instance.gameObject.SendMessage("OnConsumeFinished", generateDummyResponse(productId));
	}

    public override void CheckForPendingPurchase()
    {
        // Always reports that no purchase is pending by sending "true".
        MainSystem.Instance.gameObject.SendMessage("OnRestoreNone", "true");
    }

    public override void GetAvailableProducts(List<string> productIds)
    {
        Debug.Log("GetAvailableProducts");
                
        if (null == MainSystem.Instance) {
            return;
        }
        
        string jsonProducts = null;
		foreach (var productId in productIds) {
			ProductDetail detail;
			// IDs that are not in the table are skipped silently.
			if (!dummyDetails.TryGetValue(productId, out detail)) 
				continue;

			const string json = "{0}" +
			                    "\"ProductId\": \"{2}\",\"Title\": \"{3}\",\"Description\": \"{4}\",\"Price\": \"{5}\"" + 
			                    "{1}";
			string jsonDetail = string.Format(json, 
				"{", "}", 
				detail.ProductId, detail.Title, detail.Description, detail.Price);
	
			// Details are joined with commas; for example, Editor0 and then Editor1 give
			// "{...},{...}".
			if (jsonProducts == null) {
				jsonProducts = jsonDetail;
			} else {
				jsonProducts = string.Format("{0},{1}", jsonProducts, jsonDetail);
			}
		}

		const string jsonArray = "{0}\"products\": [{2}]{1}";
		// If no ID matched, jsonProducts is still null and string.Format renders it as empty,
		// which gives {"products": []}.
		string jsonInfo = string.Format(jsonArray, 
			"{", "}", 
			jsonProducts);

        MainSystem.Instance.gameObject.SendMessage("OnAvailableProducts", jsonInfo);
    }

    public override InAppPurchaseInfo GetInAppPurchaseInfo(string info)
    {
        Debug.Log("GetInAppPurchaseInfo");
        Debug.Log(info);
        InAppPurchaseInfo purchaseInfo = null;

        
        JsonData json =  JsonMapper.ToObject(info);
        
        JsonData purchaseJson;
        // Returns null when orderId is absent, while productId and developerPayload are optional.
        // The payload maps to RequestCode, so records built above yield an empty RequestCode.
        if (json.TryGetValue("orderId", out purchaseJson)) {
            purchaseInfo = new InAppPurchaseInfo();
            purchaseInfo.OrderId = (string)purchaseJson;

            if (json.TryGetValue("productId", out purchaseJson)) {
                purchaseInfo.ProductId = (string)purchaseJson;
            }

            if (json.TryGetValue("developerPayload", out purchaseJson)) {
                purchaseInfo.RequestCode = (string)purchaseJson;
            }

            purchaseInfo.OriginalJson = info;
        }

        return purchaseInfo;
    }
}
