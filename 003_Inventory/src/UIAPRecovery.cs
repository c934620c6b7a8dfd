/*
 * Both confirm methods go through Confirm, which shows a yes/no dialog. Choosing yes closes the
 * dialog and hands the matching send call to Request. Request raises the wait flag, attaches two
 * handlers to the game client and then sends. Whichever handler ends the wait removes both
 * handlers.
 */
using System;
using System.Linq;
using SolteRex;

/// <summary>
/// スタミナ(AP)が足りないとき、VC で払うか回復薬を使うかを確かめて回復する
/// 回復を頼んだあとはスタミナの通知が届くまで(払いが断られたらその返事まで) waitUpdatingStamina が true になり、
/// 届いたら結果を出し、その OK で ConfirmRecoverAP を呼ぶ(既定はダイアログを閉じるだけ)。
/// </summary>
public sealed class UIAPRecovery
{
	private const float OffsetZ = -300f;

	/// <summary>
	/// The default OK action, which the setter falls back to when given null, so this field is
	/// never null.
	/// </summary>
	private Action<CommonWindow> confirmRecoverAP = w => w.CloseDestroyDialogBackground();

	/// <summary>
	/// 回復を頼んでスタミナの通知を待っているか
	/// </summary>
	public bool waitUpdatingStamina { get; set; }

	/// <summary>
	/// 回復したあと、結果のダイアログの OK で呼ばれる
	/// </summary>
	public Action<CommonWindow> ConfirmRecoverAP
	{
		set { confirmRecoverAP = value ?? (w => w.CloseDestroyDialogBackground()); }
	}

	/// <summary>
	/// VC を払って回復するか確かめる
	/// </summary>
	public void ConfirmPayVP(GmsvStaminaPaymentInformation param)
	{
		var text = string.Format("スタミナが{0}必要です。\n{1}VCを使って回復しますか？\n(所持VC: {2})",
			param.m_RequireStamina, param.m_RequirePoint.Value, param.m_PointNow.Value);
		Confirm(text, () => CGmClCli.Instance.sendGmsvStaminaPaymentRequest(new GmsvStaminaPaymentRequest()));
	}

	/// <summary>
	/// 回復薬を使って回復するか確かめる
	/// </summary>
	public void ConfirmUseAPPotion(GmsvConfirmUseAPPotion param)
	{
		var text = string.Format("スタミナが{0}必要です。\n回復薬を使って回復しますか？", param.m_RequireStamina);
		Confirm(text, () => CGmClCli.Instance.sendGmsvRefreshStamina(new GmsvRefreshStamina()));
	}

	private void Confirm(string text, Action request)
	{
		CommonWindow.CreateAsync(new CommonWindow.BasicDialogCreateParam
		{
			parent = MainScene.Instance.Anchor.gameObject,
			offsetZ = OffsetZ,
			title = "スタミナ回復",
			mainText = text,
			buttons = new[]
			{
				new CommonWindow.ButtonCreateParam
				{
					text = "はい",
					onButtonClicked = w =>
					{
						w.CloseDestroyDialogBackground();
						Request(request);
					},
				},
				new CommonWindow.ButtonCreateParam
				{
					text = "いいえ",
					onButtonClicked = w => w.CloseDestroyDialogBackground(),
				},
			}.ToList(),
		}).Start(new CoroutineRunner(MainScene.Instance));
	}

	private void Request(Action request)
	{
		waitUpdatingStamina = true;
		// Both handlers start as null so the lambdas below can refer to each other and unsubscribe
		// themselves.
		CGmClCliBase.DelegateTypeGmsvStaminaNotify onNotify = null;
		CGmClCliBase.DelegateTypeGmsvStaminaPaymentRequestReply onRefused = null;
		// Removes both handlers together, so after a notify or a refusal neither of them fires
		// again for this request.
		Action stopWaiting = () =>
		{
			CGmClCli.Instance.OnRecvGmsvStaminaNotify -= onNotify;
			CGmClCli.Instance.OnRecvGmsvStaminaPaymentRequestReply -= onRefused;
			waitUpdatingStamina = false;
		};
		// 払いが断られたら待つのをやめ、VC が足りないと知らせる(復活ウインドウの文)
		onRefused = r =>
		{
			// A Success reply is ignored and both handlers stay attached, because the stamina
			// notify is still expected.
			if (r.m_Result != StaminaPaymentResult.Success)
			{
				stopWaiting();
				Notice(MessageDataLoader.Instance.GetString(MessageDataSheetNames.WNDW, new MessageDataId(3u, 1u, 503u)), w => w.CloseDestroyDialogBackground());
			}
		};
		onNotify = _ =>
		{
			stopWaiting();
			// The field is read when OK is pressed, so a ConfirmRecoverAP assigned after the
			// request still takes effect.
			Notice("スタミナが回復しました。", w => confirmRecoverAP(w));
		};
		// The handlers are attached before sending, so any reply to this request finds them in
		// place.
		CGmClCli.Instance.OnRecvGmsvStaminaNotify += onNotify;
		CGmClCli.Instance.OnRecvGmsvStaminaPaymentRequestReply += onRefused;
		request();
	}

	// OK ボタンひとつのダイアログで知らせる
	private void Notice(string text, Action<CommonWindow> onOk)
	{
		CommonWindow.CreateAsync(new CommonWindow.BasicDialogCreateParam
		{
			parent = MainScene.Instance.Anchor.gameObject,
			offsetZ = OffsetZ,
			mainText = text,
			buttons = new[]
			{
				new CommonWindow.ButtonCreateParam
				{
					text = "OK",
					onButtonClicked = onOk,
				},
			}.ToList(),
		}).Start(new CoroutineRunner(MainScene.Instance));
	}
}
