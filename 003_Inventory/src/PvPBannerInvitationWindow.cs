/*
 * Shows a confirmation window for entering a PvP contest and runs the entry exchange with the game
 * server. Setup fills the labels from the contest and its map schedule. Confirm starts a darkened
 * task that sends a stamina check, then polls a flag until one of three server replies clears it.
 * Potion and payment replies first open a recovery dialog. Lobby entry then runs as a second
 * darkened task that waits on its own flag.
 */
using System;
using System.Collections;

using Aiming.IteratorTasks;
using SolteRex;
using UnityEngine;

public class PvPBannerInvitationWindow : MonoBehaviour
{
	[SerializeField]
	private Collider _ConfirmButton;
	[SerializeField]
	private Collider _CancelButton;
	[SerializeField]
	private UISysFontLabel	_ContestTitle;
	[SerializeField]
	private UISysFontLabel	_BodyText1;
	[SerializeField]
	private UISysFontLabel	_BodyText2;
	[SerializeField]
	private UISysFontLabel	_RequiredAPLabel;

	private GmsvPvPContestData	_ContestData;

	private InputBlocker _InputBlocker;

	/// <summary>
	/// Each flag is set just before its request is sent and polled by the matching coroutine. The
	/// reply handlers clear it to end the wait.
	/// </summary>
	private bool waitToReceiveStaminaCheck, waitToReceiveResultToEnterToPvPLobby;

	/// <summary>
	/// Starts with an empty handler, so Close can raise it without a null check.
	/// </summary>
	public event Action OnClose = () => { };

	void Awake()
	{
		_BodyText2.color = CommonParameterLoader.Instance.getColorData(e_CommonParameter_Color.NORMAL_WINDOW_TEXT_YELLOW);

		UIClickListener.Get( _ConfirmButton.gameObject ).onClick	= OnClickConfirm;
		UIClickListener.Get( _CancelButton.gameObject ).onClick		= OnClickCancel;

		// Both Close and OnDestroy dispose it. The field is nulled after disposal, so whichever
		// call comes second skips it.
		_InputBlocker = new InputBlocker(this.gameObject, 0);

		// These stay subscribed for the window's lifetime and are removed in OnDestroy. Each of
		// the three replies ends the stamina wait.
		CGmClCli.Instance.OnRecvGmsvConfirmUseAPPotion += OnRecvGmsvConfirmUseAPPotion;
		CGmClCli.Instance.OnRecvGmsvStaminaPaymentInformation += OnRecvGmsvStaminaPaymentInformation;
		CGmClCli.Instance.OnRecvGmsvConfirmDestinationAtGuildLobbyPvP += OnRecvGmsvConfirmDestinationAtGuildLobbyPvP;
	}

	void OnDestroy()
	{
		if (_InputBlocker != null) {
			_InputBlocker.Dispose();
			_InputBlocker = null;
		}

		if (CGmClCli.Instance != null) {
			CGmClCli.Instance.OnRecvGmsvConfirmUseAPPotion -= OnRecvGmsvConfirmUseAPPotion;
			CGmClCli.Instance.OnRecvGmsvStaminaPaymentInformation -= OnRecvGmsvStaminaPaymentInformation;
			CGmClCli.Instance.OnRecvGmsvConfirmDestinationAtGuildLobbyPvP -= OnRecvGmsvConfirmDestinationAtGuildLobbyPvP;
		}
	}

	/// <summary>
	/// Must run before Confirm, because CheckStamina and EnterToPvPLobby both read _ContestData.
	/// </summary>
	public PvPBannerInvitationWindow Setup(PvPScheduleContestCli schedule, GmsvPvPContestData contest)
	{
		MessageDataSheet	Sheet	= MessageDataLoader.Instance.FindSheet(MessageDataSheetNames.PVP_);
		PvPScheduleMapSetCli mapSchedule = schedule.FindByMapID( contest.mapID );

		_ContestData = contest;
		// A map with no schedule entry shows 0 stamina here instead of failing.
		_BodyText1.Text	= string.Format(Sheet.GetString(new MessageDataId(1, 3, 2)), (mapSchedule == null) ? 0u : mapSchedule.Stamina);

		transform.localPosition += Vector3.back * 200.0f;

		MessageDataSheet areaSheet	= MessageDataLoader.Instance.FindSheet(MessageDataSheetNames.AREA);

		PvPScheduleMapSetCli mapScheduleContest = schedule.FindByMapID( contest.mapID );
		ClockSynchronizer clockSynchronizer	= MainSystem.Instance.ClockSynchronizer;
		// Contest times go through the clock synchronizer before being formatted as HH:mm in the
		// second title line.
		DateTime beginDateTime				= clockSynchronizer.GetServerTime(contest.beginDateTime);
		DateTime endDateTime				= clockSynchronizer.GetServerTime(contest.endDateTime);

		_ContestTitle.Text = string.Format(
			"{0}\n{1}",
			areaSheet.GetString(new MessageDataId(contest.mapID.Value)),
			string.Format(Sheet.GetString(new MessageDataId(3, 1, 8)), beginDateTime.ToString("HH:mm"), endDateTime.ToString("HH:mm"))
		);

		// As with the body text, zero stamina is shown when the map has no schedule entry.
		_RequiredAPLabel.Text = (mapScheduleContest == null) ? "0" : mapScheduleContest.Stamina.ToString();

		return this;
	}

	void OnClickConfirm( GameObject go )
	{
		// The screen stays darkened until CheckStamina's polling loop ends.
		MainScene.Instance.DarkenWithTask(new Task(CheckStamina())).Start(new CoroutineRunner(MainScene.Instance.Anchor));
	}

	private void OnRecvGmsvConfirmUseAPPotion(GmsvConfirmUseAPPotion param)
	{
		waitToReceiveStaminaCheck = false;

		var aPRecovery = new UIAPRecovery();
		aPRecovery.ConfirmRecoverAP = EntryConfirmRecoverAP;
		aPRecovery.ConfirmUseAPPotion(param);
	}

	private void OnRecvGmsvStaminaPaymentInformation( GmsvStaminaPaymentInformation param )
	{
		waitToReceiveStaminaCheck = false;

		var aPRecovery = new UIAPRecovery();
		aPRecovery.ConfirmRecoverAP = EntryConfirmRecoverAP;
		aPRecovery.ConfirmPayVP(param);
	}

	/// <summary>
	/// Called from the recovery dialog's confirm step. It closes that dialog and starts lobby
	/// entry.
	/// </summary>
	private void EntryConfirmRecoverAP(CommonWindow w)
	{
		w.CloseDestroyDialogBackground();
		waitToReceiveStaminaCheck = false;
		StartWarp();
	}

	/// <summary>
	/// This reply skips the recovery dialog and goes straight to lobby entry.
	/// </summary>
	private void OnRecvGmsvConfirmDestinationAtGuildLobbyPvP( GmsvConfirmDestinationAtGuildLobbyPvP param )
	{
		waitToReceiveStaminaCheck = false;
		StartWarp();
	}

	void OnClickCancel( GameObject go )
	{
		Close();
	}

	private void Close()
	{
		this.CloseDestroyWindowBackground();

		if (_InputBlocker != null) {
			_InputBlocker.Dispose();
			_InputBlocker = null;
		}

		OnClose();
	}

	private void StartWarp()
	{
		MainScene.Instance.DarkenWithTask(new Task(EnterToPvPLobby())).Start(new CoroutineRunner(MainScene.Instance.Anchor));
	}

	private IEnumerator CheckStamina()
	{
		waitToReceiveStaminaCheck = true;
		var message = new GmsvHaveNeedfulStaminaOfSelectedDestinationPvP
		{
			m_uid = _ContestData.contestUID,
			m_id = _ContestData.scheduleID,
			m_mapId = _ContestData.mapID
		};

		CGmClCli.Instance.sendGmsvHaveNeedfulStaminaOfSelectedDestinationPvP( message );

		while (waitToReceiveStaminaCheck) {
			yield return null;
		}
	}

	private IEnumerator EnterToPvPLobby()
	{
		// If the contest is not open now, a failure is reported locally with an empty message and
		// no request is sent.
		if (!PvPSchedule.OpenNow( _ContestData )) {
			MainScene.Instance.ReceiveFailToEnterToPvPLobby( new GmsvFailToEnterToPvPLobby() );
			yield break;
		}
		waitToReceiveResultToEnterToPvPLobby = true;
		// Subscribed once per attempt. The handler removes itself when the failure reply arrives.
		CGmClCli.Instance.OnRecvGmsvFailToEnterToPvPLobby += ReceiveFailToEnterToPvPLobby;

		var message = new GmsvEnterToPvPLobby
		{
			contestUID = _ContestData.contestUID,
			mapID = _ContestData.mapID
		};

		CGmClCli.Instance.sendGmsvEnterToPvPLobby( message );

		// Within this class, only the failure handler clears this flag, so the darkened task runs
		// until that reply comes.
		while (waitToReceiveResultToEnterToPvPLobby) {
			yield return null;
		}
	}

	private void ReceiveFailToEnterToPvPLobby(GmsvFailToEnterToPvPLobby param)
	{
		CGmClCli.Instance.OnRecvGmsvFailToEnterToPvPLobby -= ReceiveFailToEnterToPvPLobby;
		waitToReceiveResultToEnterToPvPLobby = false;
	}
}
