/*
 * Wraps each mediator coroutine in an Aiming.IteratorTasks Task. The Task-supplied result callback
 * is passed as the success callback and ThrowOnError as the error handler, so a reported error
 * becomes an RpcoderException thrown inside the coroutine. Each task gets its own
 * CancellationTokenSource as its Cancellation, and the token's ThrowIfCancellationRequested is
 * handed to the mediator. No progress reporter is passed.
 */
using System;
using System.Collections.Generic;
using Aiming.IteratorTasks;
using SolteRex;
using UnityEngine;
using ErrorHandler = RpcoderErrorHandler;

public static class PurchaseMediatorExtensions
{
	#region GetVLPointProductMaster

	/// <summary>
	/// ポイント購入情報 取得
	/// </summary>
	/// <returns>Result</returns>
	public static Task<GetVLPointProductMasterResponse> GetVLPointProductMasterAsync(this IPurchaseMediator mediator, string deviceName)
	{
		var cts = new CancellationTokenSource();
		// The token's check method is bound as a plain Action so it matches the mediator's
		// throwIfCancelRequested parameter.
		Action throwIfCancellationRequested = cts.Token.ThrowIfCancellationRequested;
		Action<float> report = null;
		// s is the callback the Task supplies for its result; it is passed to the mediator as the
		// success callback.
		return new Task<GetVLPointProductMasterResponse>(s => mediator.GetVLPointProductMaster(deviceName, s, ThrowOnError, throwIfCancellationRequested, report)) {
			Cancellation = cts
		};
	}

	#endregion

	#region Save Receipt

	/// <summary>
	/// Requests approve from the specified appleReceipt.
	/// </summary>
	/// <returns>Result</returns>
	public static Task<SaveReceiptResponse> SaveReceiptAsync(this IPurchaseMediator mediator, e_PurchaseDeviceKind device, string appleReceipt)
	{
		var cts = new CancellationTokenSource();
		Action throwIfCancellationRequested = cts.Token.ThrowIfCancellationRequested;
		Action<float> report = null;
		return new Task<SaveReceiptResponse>(s => mediator.SaveReceipt(device, appleReceipt, s, ThrowOnError, throwIfCancellationRequested, report)) {
			Cancellation = cts
		};
	}
	#endregion

	#region Add Point (apple apple)
	/// <summary>
	/// Requests approve from the specified appleReceipt.
	/// </summary>
	/// <returns>Result</returns>
	public static Task<ChargeVLPointResponse> ChargeVLPointAsync(this IPurchaseMediator mediator, e_PurchaseDeviceKind device, string appleReceipt)
	{
		var cts = new CancellationTokenSource();
		Action throwIfCancellationRequested = cts.Token.ThrowIfCancellationRequested;
		Action<float> report = null;
		return new Task<ChargeVLPointResponse>(s => mediator.ChargeVLPoint(device, appleReceipt, s, ThrowOnError, throwIfCancellationRequested, report)) {
			Cancellation = cts
		};
	}
	#endregion

	#region Add Point (Google Play)
	/// <summary>
	/// Requests approve from the specified Google Play Receipt.
	/// </summary>
	/// <returns>Result</returns>
	public static Task<ChargeVLPointForGooglePlayResponse> ChargeVLPointForGooglePlayAsync(this IPurchaseMediator mediator, e_PurchaseDeviceKind device, List<ReceiptForGooglePlay> receipts)
	{
		var cts = new CancellationTokenSource();
		Action throwIfCancellationRequested = cts.Token.ThrowIfCancellationRequested;
		Action<float> report = null;
		return new Task<ChargeVLPointForGooglePlayResponse>(s => mediator.ChargeVLPointForGooglePlay(device, receipts, s, ThrowOnError, throwIfCancellationRequested, report)) {
			Cancellation = cts
		};
	}
	#endregion
	
	/// <summary>
	/// Logs the raw message and then throws. The exception keeps errorType and targetScene, but its
	/// Message is the localized text from the SYSM sheet, so the raw message appears only in the
	/// log. Example: error(TIMEOUT, "PurchaseGetProductCli timeout", null) throws with ErrorType
	/// "TIMEOUT", TargetScene null and the sheet text as Message.
	/// </summary>
	static void ThrowOnError(string errorType, string message, string targetScene)
	{
		Debug.Log(message);
		throw new RpcoderException(errorType, MessageDataLoader.Instance.GetString(MessageDataSheetNames.SYSM, rpcoderExceptionMessageId), targetScene);
	}

	/// <summary>
	/// Id of the sheet entry used as the message of every exception thrown by ThrowOnError.
	/// </summary>
	static readonly MessageDataId rpcoderExceptionMessageId = new MessageDataId(133, 0, 21);
}
