/*
 * Inspector-set holder for the purchase event name that Fox copies in Start.
 */
using UnityEngine;

public class FoxPurchaseEventParameter : MonoBehaviour {
	#region Serialize Fields
	[SerializeField]
	private string purchaseEventName = string.Empty;
	#endregion // Serialize Fields

	#region Public methods
	public string PurchaseEventName{
		get{return purchaseEventName;}
	}
	#endregion
}
