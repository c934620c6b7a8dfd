/*
 * Sends in-app purchase receipts to the purchase server to credit VL points and reports each
 * outcome through events. The generic path saves the receipt first and charges with it only if the
 * save succeeds. The Google Play path sends the order JSON and the store signature in one charge
 * call. On success the result event fires and then the store purchase is consumed. Errors fire the
 * matching failure event with ERROR_INVALID_PARAMETER_VALUE. Invalid input fires the failure event
 * at once and returns null instead of a task.
 */
using System;
using System.Collections.Generic;
using Aiming.IteratorTasks;
using SolteRex;

public class VLPointChargeManager
{
	/// <summary>
	/// This timeout is passed to StartTask for the receipt-save and Google Play tasks; the inner
	/// charge task is started without one.
	/// </summary>
	private const int ChargeVLPointTimeoutTime = 60;
	public event Action<ChargeVLPointResponse> OnRecvPurchaseChargeVLPointResponse;
	public event Action<e_PurchaseCodeChargeResult> OnRecvPurchaseChargeVLPointResponseFailure;
	public event Action<ChargeVLPointForGooglePlayResponse> OnRecvPurchaseChargeVLPointForGooglePlayResponse;
	public event Action<e_PurchaseCodeChargeResult> OnRecvPurchaseChargeVLPointForGooglePlayResponseFailure;
	
	public VLPointChargeManager(MainSystem mainsystem)
	{
		this.Main = mainsystem;
	}
	
	private MainSystem Main { get; set; }
	
	public Task ChargeVLPoint(e_PurchaseDeviceKind device, InAppPurchaseInfo purchaseInfo)
	{
		string receipt = null;
		// A null or empty OriginalReceipt leaves receipt null, which takes the failure branch
		// below.
		if (!string.IsNullOrEmpty(purchaseInfo.OriginalReceipt))
		{
			receipt = purchaseInfo.OriginalReceipt;
		}
		
		if (receipt == null)
		{
			if (this.OnRecvPurchaseChargeVLPointResponseFailure != null)
			{
				this.OnRecvPurchaseChargeVLPointResponseFailure(e_PurchaseCodeChargeResult.ERROR_INVALID_PARAMETER_VALUE);
			}
			
			return null;
		}
		
		// The returned task covers only the save step. The charge runs as a separate task started
		// from OnComplete, so awaiting this task does not wait for the charge.
		Task<SaveReceiptResponse> t10 = this.Main.PuClMediator.SaveReceiptAsync(device, receipt)
			.OnComplete(delegate(Task<SaveReceiptResponse> t)
			{
				if (t.Error == null)
				{
					this.ChargeVLPointInternal(device, receipt);
				}
				else if (this.OnRecvPurchaseChargeVLPointResponseFailure != null)
				{
					this.OnRecvPurchaseChargeVLPointResponseFailure(e_PurchaseCodeChargeResult.ERROR_INVALID_PARAMETER_VALUE);
				}
			});
		
		this.Main.StartTask(t10, new int?(ChargeVLPointTimeoutTime));
		return t10;
	}
	
	private Task ChargeVLPointInternal(e_PurchaseDeviceKind device, string receipt)
	{
		Task t = this.Main.PuClMediator.ChargeVLPointAsync(device, receipt)
			.OnComplete(delegate(Task<ChargeVLPointResponse> t2)
			{
				if (t2.Error == null)
				{
					if (this.OnRecvPurchaseChargeVLPointResponse != null)
					{
						this.OnRecvPurchaseChargeVLPointResponse(t2.Result);
					}
					
					// The purchase is consumed by the response's transaction id, after the success
					// handlers have run.
					this.Main.StoreController.ConsumePurchase(t2.Result.TransactionId.Value);
				}
				else if (this.OnRecvPurchaseChargeVLPointResponseFailure != null)
				{
					this.OnRecvPurchaseChargeVLPointResponseFailure(e_PurchaseCodeChargeResult.ERROR_INVALID_PARAMETER_VALUE);
				}
			});
		
		this.Main.StartTask(t);
		return t;
	}
	
	public Task ChargeVLPointForGooglePlay(e_PurchaseDeviceKind device, InAppPurchaseInfo purchaseInfo)
	{
		if (purchaseInfo == null)
		{
			if (this.OnRecvPurchaseChargeVLPointForGooglePlayResponseFailure != null)
			{
				this.OnRecvPurchaseChargeVLPointForGooglePlayResponseFailure(e_PurchaseCodeChargeResult.ERROR_INVALID_PARAMETER_VALUE);
			}
			
			return null;
		}
		
		// The signature is looked up in the store controller by product id and sent alongside the
		// raw order JSON.
		string purchaseSignature = this.Main.StoreController.GetPurchaseSignature(purchaseInfo.ProductId);
		List<ReceiptForGooglePlay> list = new List<ReceiptForGooglePlay>
		{
			new ReceiptForGooglePlay
			{
				order = new PuClGooglePlayOrder(purchaseInfo.OriginalJson),
				signature = new PuClGooglePlaySignature(purchaseSignature)
			}
		};
		
		Task<ChargeVLPointForGooglePlayResponse> t = this.Main.PuClMediator.ChargeVLPointForGooglePlayAsync(device, list)
			.OnComplete(delegate(Task<ChargeVLPointForGooglePlayResponse> t2)
			{
				if (t2.Error == null)
				{
					if (this.OnRecvPurchaseChargeVLPointForGooglePlayResponse != null)
					{
						this.OnRecvPurchaseChargeVLPointForGooglePlayResponse(t2.Result);
					}
					
					// Here the purchase is consumed by the product id that the server returns.
					this.Main.StoreController.ConsumePurchase(t2.Result.ProductId.Value);
				}
				else if (this.OnRecvPurchaseChargeVLPointForGooglePlayResponseFailure != null)
				{
					this.OnRecvPurchaseChargeVLPointForGooglePlayResponseFailure(e_PurchaseCodeChargeResult.ERROR_INVALID_PARAMETER_VALUE);
				}
			});
		
		this.Main.StartTask(t, new int?(ChargeVLPointTimeoutTime));
		return t;
	}
	
	/// <summary>
	/// Nothing in this class fills this list.
	/// </summary>
	public List<VLPointProductMaster> VLPointProductlist = new List<VLPointProductMaster>();
}
