// Stands in for the Android activity (com.unity3d.player.UnityPlayer.currentActivity) as the store billing plug-in answers through it: unpaid, every purchase cancelled, unless a test's own call sets Paid.
using System.Collections.Generic;
using UnityEngine;

public class UnityPlayer
{
	public static readonly UnityPlayer currentActivity = new UnityPlayer();
	/// <summary>False, the default, cancels every purchase; only a test sets it.</summary>
	public static bool Paid;
	/// <summary>Purchases made and not yet consumed: product id → purchase JSON.</summary>
	readonly Dictionary<string, string> owned = new Dictionary<string, string>();
	int orders;

	// The plug-in answers the game object that holds the store listener.
	static void Answer(string method, string value) { GameObject.Find("MainSystem")?.SendMessage(method, value, SendMessageOptions.DontRequireReceiver); }

	public void requestBilling(string productId, int requestCode)
	{
		if (!Paid || owned.ContainsKey(productId)) { Answer("OnPurchaseCancelled", productId); return; }
		owned[productId] = "{\"orderId\":\"order." + ++orders + "\",\"productId\":\"" + productId + "\",\"developerPayload\":\"" + requestCode + "\"}";
		Answer("OnPurchaseFinished", owned[productId]);
	}

	public void consumePurchase(string productId)
	{
		if (owned.TryGetValue(productId ?? "", out var json) && owned.Remove(productId)) Answer("OnConsumeFinished", json);
		else Answer("OnConsumeError", productId);
	}

	public string getPurchases() { return owned.Count == 0 ? "" : "{\"INAPP_PURCHASE_DATA_LIST\":[" + string.Join(",", owned.Values) + "]}"; }

	public string getPurchaseSignature(string productId) { return ""; }

	/// <summary>The store lists no products.</summary>
	public void getAvailableProducts(string productIds) { Answer("OnAvailableProducts", "{\"products\":[]}"); }
}
