/*
 * Each request to the purchase server is a coroutine that hands a typed response to success or a
 * failure to error. Each also receives a cancellation action and a float progress callback.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using SolteRex;

/// <summary>
/// 課金サーバーとのやり取り (各要求は success か error のどちらかを呼ぶコルーチン)
/// </summary>
public interface IPurchaseMediator
{
	IEnumerator GetVLPointProductMaster(string deviceName, Action<GetVLPointProductMasterResponse> success, RpcoderErrorHandler error, Action throwIfCancelRequested, Action<float> reportProgress);
	IEnumerator SaveReceipt(e_PurchaseDeviceKind device, string appleReceipt, Action<SaveReceiptResponse> success, RpcoderErrorHandler error, Action throwIfCancelRequested, Action<float> reportProgress);
	IEnumerator ChargeVLPoint(e_PurchaseDeviceKind device, string appleReceipt, Action<ChargeVLPointResponse> success, RpcoderErrorHandler error, Action throwIfCancelRequested, Action<float> reportProgress);
	/// <summary>
	/// Takes a list of Google Play receipts, where the other charge request takes a single Apple
	/// receipt string.
	/// </summary>
	IEnumerator ChargeVLPointForGooglePlay(e_PurchaseDeviceKind device, List<ReceiptForGooglePlay> receipts, Action<ChargeVLPointForGooglePlayResponse> success, RpcoderErrorHandler error, Action throwIfCancelRequested, Action<float> reportProgress);
}
