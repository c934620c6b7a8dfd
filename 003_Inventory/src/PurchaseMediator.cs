/*
 * Runs each purchase-server request as a Unity coroutine. It builds a one-shot client for the last
 * selected server, hooks its response events and yields one frame at a time until a response
 * arrives or purchaseTimeout seconds of Time.time have passed. Two loops share one deadline: the
 * first waits for the connect attempt to finish, and the second waits for a response flag.
 * Problems go to the error handler with one of the type constants below, and the using block
 * disposes the client when the coroutine leaves it. The short overloads pass a null handler, so
 * the ErrorHandler property is used.
 */
using System;
using System.Collections;
using System.Collections.Generic;

using UnityEngine;

using SolteRex;

using ErrorHandler = RpcoderErrorHandler;

public class PurchaseMediator : IPurchaseMediator
{
	/// <summary>
	/// Error type strings passed as the first argument to the error handler. ThrowOnError carries
	/// them into RpcoderException.ErrorType.
	/// </summary>
	public const string RESTART = "RESTART";
	public const string RETENTION = "RETENTION";
	public const string TRANSITION = "TRANSITION";
	public const string RELOAD = "RELOAD";
	public const string UPDATE = "UPDATE";
	public const string TIMEOUT = "TIMEOUT";
	public const string SESSION_TIMEOUT = "SESSION_TIMEOUT";

	private static RpcoderLogger logger = null;
	#region Interface Impl
	public RpcoderLogger Logger { get; set; }
	public RpcoderErrorHandler ErrorHandler  { get; set; }
	#endregion

	public PurchaseMediator() {
		// Logger writes through Debug.Log.
		Logger = new RpcoderLogger(log => Debug.Log(log));
	}

	#region Get VLPointProductMaster
	/// <summary>
	/// ポイント購入情報 取得
	/// </summary>
	/// <param name="success">Success callback</param>
	public IEnumerator GetVLPointProductMaster(string deviceName, Action<GetVLPointProductMasterResponse> success)
	{
		return GetVLPointProductMaster(deviceName, success, null, null, null);
	}

    /// <summary>
    /// ポイント購入情報 取得
    /// </summary>
	public IEnumerator GetVLPointProductMaster(string deviceName, Action<GetVLPointProductMasterResponse> success, ErrorHandler error, Action throwIfCancelRequested, Action<float> reportProgress)
    {
        // A null handler falls back to the ErrorHandler property.
        if (error == null) { error = ErrorHandler; }

		float startTime = Time.time;
		// Time.time is scaled game time, so the deadline does not advance while Time.timeScale is
		// zero. Example: a start at 12.5 with a timeout of 30 gives a deadline of 42.5.
		float endTime = startTime + purchaseTimeout;

		// The port is stored as a string, and int.Parse throws FormatException if it is not
		// numeric.
		ServerAddress address = ServerSelectScene.LastSelectedAddress;

        bool onResponsed = false;
        using (var purchase = new PurchaseGetProductCli(address.PurchaseHost, int.Parse(address.PurchasePort), deviceName))
		{
			// The handlers run in the order they were added: success first, then the flag that
			// ends the wait.
			purchase.OnRecvPurchaseGetVLPointProductMasterResponse += (p) => { success (p.response); };
			purchase.OnRecvPurchaseGetVLPointProductMasterResponse += (p) => { onResponsed = true; };
			// Gives up one frame before the first HasConnected check.
			yield return null;
			// Ends as soon as the connect attempt finishes, whether it succeeded or not, or at the
			// deadline.
			while (Time.time < endTime)
			{
				if (purchase.HasConnected)
				{
					break;
				}
				yield return null;
			}
			
			// If the connect failed, no response comes, so this loop runs until the deadline and
			// TIMEOUT is reported.
			while (Time.time < endTime && !onResponsed)
			{
					yield return null;
			}
				
			if (!onResponsed)
			{
				error (TIMEOUT, "PurchaseGetProductCli timeout", null);
			}
		}
    }
	#endregion

	#region Approve (apple apple)
	/// <summary>
	/// Requests approve from the specified appleReceipt.
	/// </summary>
	/// <returns>The approve.</returns>
	/// <param name="success">Success callback</param>
	public IEnumerator SaveReceipt(e_PurchaseDeviceKind device, string appleReceipt, Action<SaveReceiptResponse> success)
	{
		return SaveReceipt(device, appleReceipt, success, null, null, null);
	}

    /// <summary>
    /// Requests approve from the specified appleReceipt.
    /// </summary>
    /// <returns>The approve.</returns>
	public IEnumerator SaveReceipt(e_PurchaseDeviceKind device, string appleReceipt, Action<SaveReceiptResponse> success, ErrorHandler error, Action throwIfCancelRequested, Action<float> reportProgress)
    {
        if (error == null) { error = ErrorHandler; }
		
		float startTime = Time.time;
		float endTime = startTime + purchaseTimeout;

		ServerAddress address = ServerSelectScene.LastSelectedAddress;

		bool onResponsed = false;
		bool saveFailure = false;
		// The account id comes from CGmClCli.Instance at the time the coroutine runs.
		using (var purchase = new PurchaseSaveReceiptCli(address.PurchaseHost, int.Parse(address.PurchasePort), CGmClCli.Instance.accoundUID, device, appleReceipt))
		{
			purchase.OnRecvPurchaseSaveReceiptResponse += (p) => { 
				// A SaveResult below 100 counts as success and is passed to success. A value of
				// 100 or more only sets saveFailure. For example, 0 calls success and 100 leads to
				// RETENTION.
				if((int)p.response.SaveResult < 100) {
					success (p.response);
				} else {
					saveFailure = true;
				}
			};
			// Set for both outcomes, so a failed save still ends the wait instead of timing out.
			purchase.OnRecvPurchaseSaveReceiptResponse += (p) => { onResponsed = true; };
			yield return null;
			while (Time.time < endTime)
			{
				if (purchase.HasConnected)
				{
					break;
				}
				yield return null;
			}
	
			while (Time.time < endTime && !onResponsed)
			{
				yield return null;
			}
			
			if (!onResponsed)
			{
				error (TIMEOUT, "PurchaseSaveReceiptCli timeout", null);
			}
			
			// saveFailure is only set together with onResponsed, so this and TIMEOUT are never
			// both reported.
			if (saveFailure) {
				error (RETENTION, "PurchaseSaveReceipt Failure", null);
			}
		}
    }
	#endregion

	#region Add Point
	/// <summary>
	/// Requests approve from the specified appleReceipt.
	/// </summary>
	/// <returns>The approve.</returns>
	/// <param name="success">Success callback</param>
	public IEnumerator ChargeVLPoint(e_PurchaseDeviceKind device, string appleReceipt, Action<ChargeVLPointResponse> success)
	{
		return ChargeVLPoint(device, appleReceipt, success, null, null, null);
	}
	/// <summary>
	/// Requests approve from the specified appleReceipt.
	/// </summary>
	/// <returns>The approve.</returns>
	/// <param name="success">Success callback</param>
	public IEnumerator ChargeVLPoint(e_PurchaseDeviceKind device, string appleReceipt, Action<ChargeVLPointResponse> success, ErrorHandler error, Action throwIfCancelRequested, Action<float> reportProgress)
    {
        if (error == null) { error = ErrorHandler; }

		float startTime = Time.time;
		float endTime = startTime + purchaseTimeout;

		ServerAddress address = ServerSelectScene.LastSelectedAddress;

        bool onResponsed = false;
		bool onErroronResponsed = false;
			
        using (var purchase = new PurchaseChargeVLPointCli(address.PurchaseHost, int.Parse(address.PurchasePort), CGmClCli.Instance.accoundUID, device, appleReceipt))
        {
			purchase.OnRecvPurchaseChargeVLPointResponse += (p) => { success (p.response); };
			purchase.OnRecvPurchaseChargeVLPointResponse += (p) => { onResponsed = true; };
			// A failure response sets both flags: the wait ends, success is not called, and
			// TRANSITION is reported below.
			purchase.OnRecvPurchaseChargeVLPointResponseFailure += (p) => { onErroronResponsed = true; };
			purchase.OnRecvPurchaseChargeVLPointResponseFailure += (p) => { onResponsed = true; };
			yield return null;
			while (Time.time < endTime)
			{
				if (purchase.HasConnected)
				{
					break;
				}
				yield return null;
			}
	
			while (Time.time < endTime && !onResponsed)
			{
					yield return null;
			}
			
			if (!onResponsed)
			{
				error (TIMEOUT, "PurchaseChargeVLPointCli timeout", null);
			}
				
			if (onErroronResponsed) {
				error (TRANSITION, "Purchase Failure", null);
			}
		}
    }
	#endregion

	#region Add Point (Google play)
	/// <summary>
	/// Requests approve from the specified Google Play receipts.
	/// </summary>
	/// <returns>The approve.</returns>
	/// <param name="success">Success callback</param>
	public IEnumerator ChargeVLPointForGooglePlay(e_PurchaseDeviceKind device, List<ReceiptForGooglePlay> receipts, Action<ChargeVLPointForGooglePlayResponse> success)
	{
		return ChargeVLPointForGooglePlay(device, receipts, success, null, null, null);
	}
	/// <summary>
	/// Requests approve from the specified Google Play receipts.
	/// </summary>
	/// <returns>The approve.</returns>
	/// <param name="success">Success callback</param>
	public IEnumerator ChargeVLPointForGooglePlay(e_PurchaseDeviceKind device, List<ReceiptForGooglePlay> receipts, Action<ChargeVLPointForGooglePlayResponse> success, ErrorHandler error, Action throwIfCancelRequested, Action<float> reportProgress)
    {
        if (error == null) { error = ErrorHandler; }

		float startTime = Time.time;
		float endTime = startTime + purchaseTimeout;

		ServerAddress address = ServerSelectScene.LastSelectedAddress;

        bool onResponsed = false;
		bool onErroronResponsed = false;

        // Same pattern as ChargeVLPoint, but the client is given the whole receipt list.
        using (var purchase = new PurchaseChargeVLPointForGooglePlayCli(address.PurchaseHost, int.Parse(address.PurchasePort), CGmClCli.Instance.accoundUID, device, receipts))
        {
			purchase.OnRecvPurchaseChargeVLPointForGooglePlayResponse += (p) => { success (p.response); };
			purchase.OnRecvPurchaseChargeVLPointForGooglePlayResponse += (p) => { onResponsed = true; };
			purchase.OnRecvPurchaseChargeVLPointForGooglePlayResponseFailure += (p) => { onErroronResponsed = true; };
			purchase.OnRecvPurchaseChargeVLPointForGooglePlayResponseFailure += (p) => { onResponsed = true; };
			yield return null;
			while (Time.time < endTime)
			{
				if (purchase.HasConnected)
				{
					break;
				}
				yield return null;
			}
	
			while (Time.time < endTime && !onResponsed)
			{
					yield return null;
			}
			
			if (!onResponsed)
			{
				error (TIMEOUT, "PurchaseChargeVLPointForGooglePlayCli timeout", null);
			}
				
			if (onErroronResponsed) {
				error (TRANSITION, "PurchaseForGooglePlay Failure", null);
			}
		}
    }
	#endregion

	/// <summary>
	/// Seconds each request may take, connect and response together; 30 by default.
	/// </summary>
	[SerializeField] float purchaseTimeout = 30.0f;
}
