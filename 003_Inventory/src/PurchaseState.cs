/// <summary>
/// purchaseState of a store purchase reply (the JSON UnityInAppPurchase builds).
/// </summary>
public enum PurchaseState
{
	Purchased = 0,
}
