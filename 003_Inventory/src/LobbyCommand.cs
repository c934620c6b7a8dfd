/*
 * Runs the lobby screen where a party waits before it departs. It binds the panel buttons, reacts
 * to server messages through delegates on CGmClCli, and sends ready, destination, invitation, kick
 * and leader-change requests back. Awake attaches the long-lived handlers and OnDestroy detaches
 * them, while the ready-result handler is attached once per request and removes itself when it
 * fires. A destination comes from the world map, the dungeon list or the PvP schedule, the server
 * checks its stamina, a dialog confirms it, and the shared closeWindow action then closes the
 * window it came from. SetMembers rebuilds the member list, the own ready state and the button
 * states from each member status message.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Aiming.IteratorTasks;
using SolteRex;


/// <summary>
/// The panel lookups go by child name ("Waiter", "DepartureButton", "CancelButton",
/// "DestinationButton", "ExitButton", "ExpandPanel", "ScrollList", "Grid"), so the prefab hierarchy
/// must keep those names for the lookups to find anything.
/// </summary>
public class LobbyCommand : MonoBehaviour {

	[SerializeField]
	private UIPanel _panelStart = null;
	[SerializeField]
	private UIPanel _panelMembers = null;

	[SerializeField]
	private UIDragPanelContents _memberItemPrefab;

	[SerializeField]
	private UISysFontLabel _partyMemberCaption;

	[SerializeField]
	private DungeonList _dungeonList;

	[SerializeField]
	private LobbyPvPMatchTime _panelPvPMatchTime = null;

	[SerializeField]
	private PVPMapSelect _pvpMapSelectWindow;

	[SerializeField]
	private UIPanel partyLobbyInvitingSuccessNumber;

	[SerializeField]
	private PartyInvitingListWindow invitingListWindow = null; 

	/// <summary>
	/// Decides whether clicking a member opens the action menu (kick or leader change) or goes
	/// straight to the kick confirmation, and whether the leader can use the destination button at
	/// all.
	/// </summary>
	[SerializeField]
	private bool isPartyLobby;

	#region member variables.
	
	/// <summary>
	/// When true, a successful destination selection sends an automatic party invitation, and
	/// choosing again while a destination is set first shows a warning.
	/// </summary>
	public bool isAutoInvitation = true;
	
	private MyPageData _mypageData;
	
	[SerializeField]
	private MypageWindow _mypageWindow;
	
	[SerializeField]
	private UIPanel _panelPassword = null;

	[SerializeField]
	private PvPRankIcon normalRankIcon;

	[SerializeField]
	private PvPRankIcon eventRankIcon;

	/// <summary>
	/// Last member list from SetMembers, with zero-uid entries dropped. It is compared with the
	/// next list to find who left, and EntryConfirmRecoverAP reads it to tell whether the own
	/// player leads.
	/// </summary>
	private List<t_LobbyMember> members = new List<t_LobbyMember>();

	/// <summary>
	/// Own ready state as of the last SetMembers; a stamina shortage after a leader change clears
	/// it. It decides which of the departure and cancel buttons shows, whether name buttons react,
	/// and whether departed members are announced.
	/// </summary>
	private bool stoodBy = false;

	/// <summary>
	/// Gates the main overlay's timeout: while true a timeout sends the player back to title.
	/// OnSelectMapByMapViewController sets it to false.
	/// </summary>
	private bool isDarkenTimeout = true;

	#endregion

	#region private variables.
	
	/// <summary>
	/// Overlay used while leaving the lobby: it is pushed when the exit is confirmed and popped
	/// when the return-to-guild-top message arrives.
	/// </summary>
	private DarkenStack _darken;

	/// <summary>
	/// Overlay on the start panel: it is pushed whenever a ready or cancel request goes out, and
	/// popped by a failed ready result or by the next SetMembers.
	/// </summary>
	private DarkenStack _darken_startPanel;

	/// <summary>
	/// Rebuilt from members on every SetMembers and keyed by character uid; Dictionary.Add throws
	/// on a repeated key, so each uid may appear only once per member list.
	/// </summary>
	private Dictionary<CharacterUID, ValueWrapper<e_LobbyMemberStatus> >_members = new Dictionary<CharacterUID, ValueWrapper<e_LobbyMemberStatus> >();

	/// <summary>
	/// Counts start-panel timeouts since the last ready or cancel request: at 0 a timeout resends a
	/// ready request and retries, at 1 it returns to title.
	/// </summary>
	private int timeoutLevel;

	/// <summary>
	/// Looked up once by name under the Anchor and cached by ChangeDestinationButtonState.
	/// </summary>
	private GameObject _charascreenController = null;

	/// <summary>
	/// True after a contest was picked in the PvP schedule window, and cleared each time the
	/// destination menu is built; together with IsPvPSelect it makes EntryConfirmRecoverAP resend a
	/// PvP selection rather than a map or dungeon one.
	/// </summary>
	public bool appointmentPvpFlag {
		get ;
		private set ;
	}

	/// <summary>
	/// Contest chosen in the PvP schedule window; its uid, schedule id and map id fill the PvP
	/// destination request that is resent after AP recovery.
	/// </summary>
	public GmsvPvPContestData SelectedPvpContestData {
		get ;
		private set ;
	}

	private MessageDataSheet _SheetSYSM;
	private MessageDataSheet SheetSYSM {
		get 
		{
			// The ?? keeps the first non-null sheet; if the lookup returns null it is tried again
			// on the next access. The other two sheet properties work the same way.
			_SheetSYSM = _SheetSYSM ?? MessageDataLoader.Instance.FindSheet(MessageDataSheetNames.SYSM);
			
			return _SheetSYSM;
		}
	}

	private MessageDataSheet _SheetPVP;
	private MessageDataSheet SheetPVP {
		get 
		{
			_SheetPVP = _SheetPVP ?? MessageDataLoader.Instance.FindSheet(MessageDataSheetNames.PVP_);
			
			return _SheetPVP;
		}
	}
	private MessageDataSheet _SheetSYS2;
	private MessageDataSheet SheetSYS2 {
		get 
		{
			_SheetSYS2 = _SheetSYS2 ?? MessageDataLoader.Instance.FindSheet(MessageDataSheetNames.SYS2);

			return _SheetSYS2;
		}
	}

	/// <summary>
	/// Destination last chosen or confirmed; EntryConfirmRecoverAP resends it unchanged for non-PvP
	/// selections. For PvP picks only the map id is stored.
	/// </summary>
	private t_LobbyDestination _destination;

	/// <summary>
	/// True when the last member status carried a destination whose name resolves; together with
	/// isAutoInvitation it triggers the warning before a new destination is chosen.
	/// </summary>
	private bool alreadySetDestination;

	#endregion

	#region mono behaviour functions.

	/// <summary>
	/// Registers the server handlers, builds both overlays and binds every panel button. OnDestroy
	/// removes the same handlers, matched by target and method.
	/// </summary>
	void Awake()
	{
		// 待機開始時に呼ばれる関数を登録.
		if( CGmClCli.Instance != null ) {
			// Gmsv からメッセージを受信したときに呼び出す関数を登録.
			CGmClCli.Instance.OnRecvGmsvLobbyStartFailure = (CGmClCliBase.DelegateTypeGmsvLobbyStartFailure)Delegate.Combine( CGmClCli.Instance.OnRecvGmsvLobbyStartFailure, new CGmClCliBase.DelegateTypeGmsvLobbyStartFailure( OnRecvStartFailure ) );

			CGmClCli.Instance.OnRecvGmsvLobbyPvPMatchTimeNotify = (CGmClCliBase.DelegateTypeGmsvLobbyPvPMatchTimeNotify)Delegate.Combine(CGmClCli.Instance.OnRecvGmsvLobbyPvPMatchTimeNotify, new CGmClCliBase.DelegateTypeGmsvLobbyPvPMatchTimeNotify(OnRecvGmsvLobbyPvPMatchTimeNotify));

			CGmClCli.Instance.OnRecvGmsvAverageRankOfParty = (CGmClCliBase.DelegateTypeGmsvAverageRankOfParty)Delegate.Combine(CGmClCli.Instance.OnRecvGmsvAverageRankOfParty, new CGmClCliBase.DelegateTypeGmsvAverageRankOfParty(OnRecvGmsvAverageRank));
			CGmClCli.Instance.OnRecvGmsvHideRankIcon = (CGmClCliBase.DelegateTypeGmsvHideRankIcon)Delegate.Combine(CGmClCli.Instance.OnRecvGmsvHideRankIcon, new CGmClCliBase.DelegateTypeGmsvHideRankIcon(OnRecvGmsvHideRankIcon));
		}
		
		// The main overlay uses the "Waiter" child of this object. Its timeout returns to title
		// only while isDarkenTimeout is still true.
		_darken = new DarkenStack( UnityExtensions.FindChildAs<SuspendForLoadScreen>( gameObject, "Waiter" ) );
		_darken.OnTimeout += new Action<DarkenStack>(_ => {
			if(isDarkenTimeout) {
				MainSystem.Instance.ReturnTitleByTimeouted();
			}
		});
		
		_darken_startPanel = new DarkenStack( UnityExtensions.FindChildAs<SuspendForLoadScreen>( _panelStart.gameObject, "Waiter" ) );
		_darken_startPanel.OnTimeout += new Action<DarkenStack>(_ => {
			// Example: a ready request goes out with timeoutLevel at 0. The first timeout sets it
			// to 1, sends a request without m_ready set and retries the wait; a second timeout
			// returns to title.
			if( timeoutLevel < 1 ) {
				timeoutLevel = 1;
				CGmClCli.Instance.sendGmsvLobbyReadyRequest(new GmsvLobbyReadyRequest());
				_darken_startPanel.Retry();
			} else {
				MainSystem.Instance.ReturnTitleByTimeouted();
			}
		});

		// The setter acts only when the value differs from the panel's current Enabled, and it
		// then also switches the start panel and its background collider.
		PanelPvPMatchTimeEnabled = false;

		_mypageData = MyPageData.Instance;

		// パーティロビー中は移動ボタンを非アクティブにしておく.
		if( MainScene.Instance != null
		 && MainScene.Instance.ActionButton != null ) {
			// The movement action button's colliders stay off while the lobby is up; OnDestroy
			// turns them back on, and so does collapsing the member panel.
			MainScene.Instance.ActionButton.GetComponentsInChildren<Collider>().ForEach(
				c => c.enabled = false
			);
		}


		// メンバーパネルの表示切り替えボタン.
		UIClickListener.Get( _panelMembers.FindChildObject( "ExpandButton" )).onClick += (GameObject o) => {

			// Opening ExpandPanel switches the sprite and blocks the action button; closing it
			// restores the button and sets repositionNow so the grid lays out its items again.
			var bg = o.FindChildAs<UISlicedSprite>( "Background" );

			var panel = _panelMembers.FindChildObject( "ExpandPanel" );
			panel.gameObject.SetActive(!panel.gameObject.activeSelf);

			if( panel.gameObject.activeSelf ) {

				bg.spriteName = "lobby_but_down";

				// パーティロビー中は移動ボタンを非アクティブにしておく.
				if( MainScene.Instance != null
				 	&& MainScene.Instance.ActionButton != null ) {

					MainScene.Instance.ActionButton.GetComponentsInChildren<Collider>().ForEach(
						c => c.enabled = false
					);
				}

			} else {

				bg.spriteName = "lobby_but_up";

				// パーティロビー中は移動ボタンを非アクティブにしておく.
				if( MainScene.Instance != null
				 	&& MainScene.Instance.ActionButton != null ) {

					MainScene.Instance.ActionButton.GetComponentsInChildren<Collider>().ForEach(
							c => c.enabled = true
					);
				}
				var scrollList = panel.FindChildAs<UIDraggablePanel>( "ScrollList" );
				var grid = scrollList.FindChildAs<UIGrid>( "Grid" );

				grid.repositionNow = true;
			}

		};

		// 出撃するボタン.
		UIClickListener.Get( _panelStart.FindChildObject( "DepartureButton" )).onClick += (GameObject _) => 
		{		
			// Same path as the public SendGmsvLobbyReadyRequest: send ready, attach the one-shot
			// result handler, push the overlay, reset the timeout count.
			SendGmsvLobbyReadyRequest();
		};


		// 待機中止ボタン.
		UIClickListener.Get( _panelStart.FindChildObject( "CancelButton" )).onClick += (GameObject _) => {
			// Cancelling sends a ready request without setting m_ready, then uses the same
			// one-shot result handler, start overlay and timeout reset as departure.
			CGmClCli.Instance.sendGmsvLobbyReadyRequest(new GmsvLobbyReadyRequest());
			EntryRecvGmsvLobbyReadyRequestResult();
			_darken_startPanel.Push();
			timeoutLevel = 0;
		};

		// 行き先確定ボタン.
		UIClickListener.Get( _panelStart.FindChildObject( "DestinationButton" )).onClick += (GameObject _) => 
		{		
			OpenDestinationSelectDialog();
		};

		// ロビー解除ボタン.
		UIClickListener.Get( _panelStart.FindChildObject( "ExitButton" )).onClick += (GameObject _) => {

			// On Yes, this sends the back-to-guild request and pushes _darken, which stays up
			// until OnRecvReturnToGuildTop pops it or its timeout fires.
			var param = new CommonWindow.BasicDialogCreateParam () {
				parent = gameObject.transform.parent.gameObject,
				offsetZ = -300,
				title = MessageSheet.ConfirmationWindow.Title(),
				mainText = MessageSheet.LeavingAtLobbyConfirmationDialog.Body(),
				buttons = new List<CommonWindow.ButtonCreateParam>( new CommonWindow.ButtonCreateParam[] {
					new CommonWindow.ButtonCreateParam{
						text = MessageSheet.ConfirmationWindow.Button.Yes(),
						onButtonClicked = (CommonWindow w) => {
							CGmClCli.Instance.sendGmsvGuildLobbyBackToGuildRequest( new GmsvGuildLobbyBackToGuildRequest() );
							_darken.Push();
							w.CloseDestroyDialogBackground();
						},
					},
					new CommonWindow.ButtonCreateParam{
						text = MessageSheet.ConfirmationWindow.Button.No(),
						onButtonClicked = (CommonWindow w) => {
							w.CloseDestroyDialogBackground();
						}
					},
				} ),
			};
			CommonWindow.CreateAsync( param ).RunInGlobalContext();

		};

		// Parented under the main menu here; OpenWorldMap later detaches it and ShowLobbyCommand
		// puts it under the Anchor instead.
		gameObject.transform.parent = MainScene.Instance.MainMenu.transform;

		// The password panel stays hidden until RecvRoomPassNumber receives a room pass number.
		if(_panelPassword)
		{
			_panelPassword.gameObject.SetActive( false );
		}

		// These registrations sit outside the null check above, so CGmClCli.Instance must already
		// exist when Awake runs.
		CGmClCli.Instance.OnRecvGmsvReturnToGuildTop = (CGmClCliBase.DelegateTypeGmsvReturnToGuildTop)Delegate.Combine(CGmClCli.Instance.OnRecvGmsvReturnToGuildTop, new CGmClCliBase.DelegateTypeGmsvReturnToGuildTop(OnRecvReturnToGuildTop));
		CGmClCli.Instance.OnRecvGmsvConfirmDestinationAtGuildLobby = (CGmClCliBase.DelegateTypeGmsvConfirmDestinationAtGuildLobby)Delegate.Combine(CGmClCli.Instance.OnRecvGmsvConfirmDestinationAtGuildLobby, new CGmClCliBase.DelegateTypeGmsvConfirmDestinationAtGuildLobby (ConfirmDestinationAtGuildLobby));
		CGmClCli.Instance.OnRecvGmsvConfirmDestinationAtGuildLobbyPvP = (CGmClCliBase.DelegateTypeGmsvConfirmDestinationAtGuildLobbyPvP)Delegate.Combine(CGmClCli.Instance.OnRecvGmsvConfirmDestinationAtGuildLobbyPvP, new CGmClCliBase.DelegateTypeGmsvConfirmDestinationAtGuildLobbyPvP (ConfirmDestinationAtGuildLobbyPvP));
		CGmClCli.Instance.OnRecvGmsvShortOfStaminaWhenPartyLeaderChange = (CGmClCliBase.DelegateTypeGmsvShortOfStaminaWhenPartyLeaderChange)Delegate.Combine (CGmClCli.Instance.OnRecvGmsvShortOfStaminaWhenPartyLeaderChange, new CGmClCliBase.DelegateTypeGmsvShortOfStaminaWhenPartyLeaderChange (ReceiveToShortOfStaminaWhenPartyLeaderChange));
		CGmClCli.Instance.OnRecvGmsvResultToInviteToParty = (CGmClCliBase.DelegateTypeGmsvResultToInviteToParty)Delegate.Combine (CGmClCli.Instance.OnRecvGmsvResultToInviteToParty, new CGmClCliBase.DelegateTypeGmsvResultToInviteToParty (ReceiveResultToInviteToParty));
		CGmClCli.Instance.OnRecvGmsvGuildLobbyDestinationSelectResult = (CGmClCliBase.DelegateTypeGmsvGuildLobbyDestinationSelectResult)Delegate.Combine (CGmClCli.Instance.OnRecvGmsvGuildLobbyDestinationSelectResult, new CGmClCliBase.DelegateTypeGmsvGuildLobbyDestinationSelectResult (SendAutomaticInvitation));
		CGmClCli.Instance.OnRecvGmsvCurrentDungeonRoomPassNumber = (CGmClCliBase.DelegateTypeGmsvCurrentDungeonRoomPassNumber)Delegate.Combine (CGmClCli.Instance.OnRecvGmsvCurrentDungeonRoomPassNumber, new CGmClCliBase.DelegateTypeGmsvCurrentDungeonRoomPassNumber( RecvRoomPassNumber ));

	}

	/// <summary>
	/// Moves both rank icons under the main menu root, so their parent is no longer this object.
	/// </summary>
	void Start()
	{
		var root = MainScene.Instance.MainMenu.transform;
		normalRankIcon.transform.parent = root;
		eventRankIcon.transform.parent = root;
	}

	/// <summary>
	/// Sends ready with m_ready true, attaches the one-shot result handler, pushes the start
	/// overlay, and resets timeoutLevel so a timeout gets one retry before returning to title.
	/// </summary>
	public void SendGmsvLobbyReadyRequest()
	{
		CGmClCli.Instance.sendGmsvLobbyReadyRequest(new GmsvLobbyReadyRequest () { m_ready = true });
		EntryRecvGmsvLobbyReadyRequestResult ();
		_darken_startPanel.Push();
		timeoutLevel = 0;
	}

	/// <summary>
	/// Every removal builds a fresh delegate for the same method; Delegate.Remove matches by target
	/// and method, so this detaches what Awake added. The ready-result handler is removed as well,
	/// in case a request is still waiting for its answer.
	/// </summary>
	void OnDestroy()
	{
		if( CGmClCli.Instance != null ) {
			CGmClCli.Instance.OnRecvGmsvConfirmDestinationAtGuildLobby = (CGmClCliBase.DelegateTypeGmsvConfirmDestinationAtGuildLobby)Delegate.Remove(CGmClCli.Instance.OnRecvGmsvConfirmDestinationAtGuildLobby, new CGmClCliBase.DelegateTypeGmsvConfirmDestinationAtGuildLobby (ConfirmDestinationAtGuildLobby));
			CGmClCli.Instance.OnRecvGmsvConfirmDestinationAtGuildLobbyPvP = (CGmClCliBase.DelegateTypeGmsvConfirmDestinationAtGuildLobbyPvP)Delegate.Remove(CGmClCli.Instance.OnRecvGmsvConfirmDestinationAtGuildLobbyPvP, new CGmClCliBase.DelegateTypeGmsvConfirmDestinationAtGuildLobbyPvP (ConfirmDestinationAtGuildLobbyPvP));
			CGmClCli.Instance.OnRecvGmsvShortOfStaminaWhenPartyLeaderChange = (CGmClCliBase.DelegateTypeGmsvShortOfStaminaWhenPartyLeaderChange)Delegate.Remove (CGmClCli.Instance.OnRecvGmsvShortOfStaminaWhenPartyLeaderChange, new CGmClCliBase.DelegateTypeGmsvShortOfStaminaWhenPartyLeaderChange (ReceiveToShortOfStaminaWhenPartyLeaderChange));
			CGmClCli.Instance.OnRecvGmsvLobbyStartFailure = (CGmClCliBase.DelegateTypeGmsvLobbyStartFailure)Delegate.Remove( CGmClCli.Instance.OnRecvGmsvLobbyStartFailure, new CGmClCliBase.DelegateTypeGmsvLobbyStartFailure( OnRecvStartFailure ) );
			CGmClCli.Instance.OnRecvGmsvReturnToGuildTop = (CGmClCliBase.DelegateTypeGmsvReturnToGuildTop)Delegate.Remove(CGmClCli.Instance.OnRecvGmsvReturnToGuildTop, new CGmClCliBase.DelegateTypeGmsvReturnToGuildTop(OnRecvReturnToGuildTop));
			CGmClCli.Instance.OnRecvGmsvLobbyReadyRequestResult = (CGmClCliBase.DelegateTypeGmsvLobbyReadyRequestResult)Delegate.Remove( CGmClCli.Instance.OnRecvGmsvLobbyReadyRequestResult, new CGmClCliBase.DelegateTypeGmsvLobbyReadyRequestResult( OnRecvGmsvLobbyReadyRequestResult ) );
			CGmClCli.Instance.OnRecvGmsvLobbyPvPMatchTimeNotify = (CGmClCliBase.DelegateTypeGmsvLobbyPvPMatchTimeNotify)Delegate.Remove(CGmClCli.Instance.OnRecvGmsvLobbyPvPMatchTimeNotify, new CGmClCliBase.DelegateTypeGmsvLobbyPvPMatchTimeNotify(OnRecvGmsvLobbyPvPMatchTimeNotify));
			CGmClCli.Instance.OnRecvGmsvResultToInviteToParty = (CGmClCliBase.DelegateTypeGmsvResultToInviteToParty)Delegate.Remove (CGmClCli.Instance.OnRecvGmsvResultToInviteToParty, new CGmClCliBase.DelegateTypeGmsvResultToInviteToParty (ReceiveResultToInviteToParty));
			CGmClCli.Instance.OnRecvGmsvGuildLobbyDestinationSelectResult = (CGmClCliBase.DelegateTypeGmsvGuildLobbyDestinationSelectResult)Delegate.Remove (CGmClCli.Instance.OnRecvGmsvGuildLobbyDestinationSelectResult, new CGmClCliBase.DelegateTypeGmsvGuildLobbyDestinationSelectResult (SendAutomaticInvitation));
			CGmClCli.Instance.OnRecvGmsvAverageRankOfParty = (CGmClCliBase.DelegateTypeGmsvAverageRankOfParty)Delegate.Remove(CGmClCli.Instance.OnRecvGmsvAverageRankOfParty, new CGmClCliBase.DelegateTypeGmsvAverageRankOfParty(OnRecvGmsvAverageRank));
			CGmClCli.Instance.OnRecvGmsvHideRankIcon = (CGmClCliBase.DelegateTypeGmsvHideRankIcon)Delegate.Remove(CGmClCli.Instance.OnRecvGmsvHideRankIcon, new CGmClCliBase.DelegateTypeGmsvHideRankIcon(OnRecvGmsvHideRankIcon));
			CGmClCli.Instance.OnRecvGmsvCurrentDungeonRoomPassNumber = (CGmClCliBase.DelegateTypeGmsvCurrentDungeonRoomPassNumber)Delegate.Remove (CGmClCli.Instance.OnRecvGmsvCurrentDungeonRoomPassNumber, new CGmClCliBase.DelegateTypeGmsvCurrentDungeonRoomPassNumber( RecvRoomPassNumber ));
		}

		// パーティロビー中は移動ボタンを非アクティブにしておく.
		if( MainScene.Instance != null
		   && MainScene.Instance.ActionButton != null ) {
			MainScene.Instance.ActionButton.GetComponentsInChildren<Collider>().ForEach(
				c => c.enabled = true
			);
		}




	}

	/// <summary>
	/// Called once per ready or cancel request; each call adds one more copy of the handler, and
	/// each copy removes itself when it fires.
	/// </summary>
	void EntryRecvGmsvLobbyReadyRequestResult()
	{
		CGmClCli.Instance.OnRecvGmsvLobbyReadyRequestResult = 
			(CGmClCliBase.DelegateTypeGmsvLobbyReadyRequestResult)Delegate.Combine
			( CGmClCli.Instance.OnRecvGmsvLobbyReadyRequestResult, new CGmClCliBase.DelegateTypeGmsvLobbyReadyRequestResult( OnRecvGmsvLobbyReadyRequestResult ) );
	}

	/// <summary>
	/// Removes one copy of itself first, so it handles one result per request. A failure pops the
	/// start overlay at once; on success the overlay stays until SetMembers pops it.
	/// </summary>
	void OnRecvGmsvLobbyReadyRequestResult( GmsvLobbyReadyRequestResult Param )
	{
		CGmClCli.Instance.OnRecvGmsvLobbyReadyRequestResult = 
			(CGmClCliBase.DelegateTypeGmsvLobbyReadyRequestResult)Delegate.Remove
				( CGmClCli.Instance.OnRecvGmsvLobbyReadyRequestResult, new CGmClCliBase.DelegateTypeGmsvLobbyReadyRequestResult( OnRecvGmsvLobbyReadyRequestResult ) );
		if( !Param.m_result ) {
			_darken_startPanel.Pop();
		}
	}

	void Update() {
	}


	/// <summary>
	/// Runs as a task chain on this object's coroutine runner: an optional warning, a wait for its
	/// answer, then a cache load and the destination menu.
	/// </summary>
	void OpenDestinationSelectDialog()
	{
		// The warning's No clears openingSelectDialog to skip the menu, and wait holds the chain
		// at WaitWhile until either warning button is pressed.
		var openingSelectDialog = true;
		var wait = false;

		Task.Empty()
			.ContinueWithTask(() =>
				{
					// The warning appears only when automatic invitation is on and a destination
					// is already set; both of its buttons release the wait.
					if(isAutoInvitation && alreadySetDestination)
					{
						wait = true;
						var confirmationDialogParam = new CommonWindow.BasicDialogCreateParam () {
							parent = gameObject.transform.parent.gameObject,
							offsetZ = -300,
							title = MessageSheet.WarningWindow.Title(),
							mainText = MessageSheet.WarningToDeleteInvitation.Body(),
							textColor = Color.red,
							buttons = new List<CommonWindow.ButtonCreateParam>( new CommonWindow.ButtonCreateParam[] {
								new CommonWindow.ButtonCreateParam{
									text = MessageSheet.WarningWindow.Button.Yes(),
									onButtonClicked = (CommonWindow w) => {
										w.CloseDestroyDialogBackground();
										wait = false;
									},
								},
								new CommonWindow.ButtonCreateParam{
									text = MessageSheet.WarningWindow.Button.No(),
									onButtonClicked = (CommonWindow w) => {
										w.CloseDestroyDialogBackground();
										wait = false;
										openingSelectDialog = false;
									}
								},
							} ),
						};
						return CommonWindow.CreateAsync( confirmationDialogParam );
					}
					return Task.Empty();
				})
			.WaitWhile(() => wait)
			.ContinueWithTask(() =>
				{
					if( !openingSelectDialog )
					{
						return Task.Empty();
					}
					
					// The cleared-mission cache decides which menu buttons appear.
					return ClearedMissionCache.Load( false )
						.OnComplete( (Task<ClearedMissionCache> cache) => {

							// The dungeon button needs the tutorial mission cleared; the PvP
							// button needs PvP permitted and at least one schedule open now.
							// Example: tutorial not cleared and no schedule open gives only the
							// world map and cancel buttons.
							var isNotClearedTutorial = !cache.Result.ClearedMaps.ContainsKey( TutorialConfig.MissionSleipnir );
							var isOpenedPvP = COwnPlayerData.Instance.PermitPvP && PvPSchedule.OpenNowEnumerable.Any();
							
							var buttonParams = new List<CommonWindow.ButtonCreateParam>();
							// Reset so that a PvP pick from an earlier menu does not carry over
							// into this selection.
							appointmentPvpFlag = false;

							// 世界マップを開くボタン.
							buttonParams.Add(
								new CommonWindow.ButtonCreateParam{
									text = SheetSYSM.GetString(new MessageDataId(120,0,8)),
									onButtonClicked = ( CommonWindow w ) => {
										w.CloseDestroyDialogBackground();
										OpenWorldMap();
									}
								}
							);

							if( isNotClearedTutorial == false ) {
								// ダンジョンを開くボタン.
								buttonParams.Add(
									new CommonWindow.ButtonCreateParam{
										text = SheetSYSM.GetString(new MessageDataId(120,0,9)),
										onButtonClicked = ( CommonWindow w ) => {
											w.CloseDestroyDialogBackground();
											OpenDungeonSelectedWindow();
										}
									}
								);
							}

							// 対人戦のスケジュールを開くボタン.
							if( isOpenedPvP ) {
								buttonParams.Add(
									new CommonWindow.ButtonCreateParam{
										text = SheetSYSM.GetString(new MessageDataId(120, 0, 10)),
										onButtonClicked = ( CommonWindow w ) => {
											w.CloseDestroyDialogBackground();


											// The schedule is checked again on click, because the
											// menu may stay open while the schedule closes; in
											// that case a notice is shown instead of the window.
											if(!PvPSchedule.OpenNowEnumerable.Any())
											{
												var p = new CommonWindow.BasicDialogCreateParam () {
													parent = gameObject.transform.parent.gameObject,
													offsetZ = -300,
													title = MessageSheet.ConfirmationWindow.Title(),
													mainText = MessageSheet.AlreadyFinishedPvPContestWindow.Body(),
													buttons = new List<CommonWindow.ButtonCreateParam>( new CommonWindow.ButtonCreateParam[] {
														new CommonWindow.ButtonCreateParam{
															text = MessageSheet.WarningWindow.Button.Confirmation(),
															onButtonClicked = (CommonWindow win) => {
																win.CloseDestroyDialogBackground();
															},
														},
													} ),
												};
												
												CommonWindow.CreateAsync( p ).RunInGlobalContext();
											}
											else
											{
												OpenPvPScheduleSelectWindow();
											}
										}
									}
								);
							}

							// キャンセルボタン.
							buttonParams.Add(
								new CommonWindow.ButtonCreateParam{
									text = SheetSYSM.GetString(new MessageDataId(1, 0, 2)),
									onButtonClicked = ( CommonWindow w ) => {
										w.CloseDestroyDialogBackground();
									}
								}
							);

							// 設定値.
							var param = new CommonWindow.VerticalAlignedButtonDialogCreateParam () {
								parent = gameObject.transform.parent.gameObject,
								offsetZ = -300,
								title = SheetSYSM.GetString(new MessageDataId(120, 0, 3)),
								mainText = SheetSYSM.GetString(new MessageDataId(120, 0, 6)),
								buttons = buttonParams,
							};
							CommonWindow.CreateAsync ( param ).Start( new CoroutineRunner( this ));
							} );

				}).Start(new CoroutineRunner(this));
	}

	/// <summary>
	/// Server request to confirm a destination: a dungeon id of 0 means a map, so the name and
	/// stamina come from the map table; otherwise they come from the dungeon table. OK sends the
	/// selection and stores it in _destination.
	/// </summary>
	void ConfirmDestinationAtGuildLobby( GmsvConfirmDestinationAtGuildLobby param )
	{
		if( param.m_destination.m_dungeonId==0 ) {
			ShowConfirmDestinationDialog( getNameAndStamina (param.m_destination.m_mapId), () => {
				CGmClCli.Instance.sendGmsvGuildLobbyDestinationSelect( new GmsvGuildLobbyDestinationSelect(){ m_destination=param.m_destination, } );
				_destination = param.m_destination;
			}, param.showCautionDialog );
		} else {
			ShowConfirmDestinationDialog( getNameAndStamina (param.m_destination.m_dungeonId), () => {
					CGmClCli.Instance.sendGmsvGuildLobbyDestinationSelect( new GmsvGuildLobbyDestinationSelect(){ m_destination=param.m_destination, } );
					_destination = param.m_destination;
				}, param.showCautionDialog );
		}

	}



	/// <summary>
	/// An unknown schedule id is logged and no dialog appears. The name comes from the AREA sheet
	/// keyed by the map id value, and the stamina from the schedule's entry for that map.
	/// </summary>
	void ConfirmDestinationAtGuildLobbyPvP( GmsvConfirmDestinationAtGuildLobbyPvP param )
	{
		var schedule = PvPScheduleLoader.Instance.Find( param.m_id );

		if( schedule == null ) {
			Debug.LogError("not found pvp schedule" + param.m_id);
			return;
		}

		ShowConfirmDestinationDialog( new Tuple<string, uint>(MessageDataLoader.Instance.GetString (MessageDataSheetNames.AREA, new MessageDataId( param.m_mapId.Value )), schedule.FindByMapID( param.m_mapId ).Stamina), () => {
				CGmClCli.Instance.sendGmsvGuildLobbyDestinationSelectPvP( new GmsvGuildLobbyDestinationSelectPvP() {
					m_uid = param.m_uid,
					m_id = param.m_id,
					m_mapId = param.m_mapId,
				} );
				// Only the map id is kept, which is what FindMapName and IsPvPSelect read.
				_destination = new t_LobbyDestination() { m_mapId = param.m_mapId };
			}, param.showCautionDialog );
	}

	/// <summary>
	/// The first dialog shows the name and stamina formatted into its message. Its callback either
	/// runs onConfirm directly or opens a caution dialog that runs it. onConfirm calls OnOK, then
	/// runs closeWindow and clears it so it runs once.
	/// </summary>
	void ShowConfirmDestinationDialog( Tuple<string, uint> nameAndStamina, Action OnOK, bool showCautionDialog )
	{
		Action onConfirm = 
			() => {
					if( OnOK != null ) {
						OnOK.Invoke();
					}
					if(closeWindow != null)
					{
						closeWindow();
						closeWindow = null;
					}
		};
		
		Basic2ButtonDialog.CreateSimpleYesNoDialog( SheetSYSM.GetString(new MessageDataId(1,1,0)), string.Format(SheetSYSM.GetString(new MessageDataId(120,0,15)), nameAndStamina.Item1, nameAndStamina.Item2), 500f, 
		                                           () => { 
														if(showCautionDialog)
														{
															Basic2ButtonDialog.CreateSimpleYesNoDialog(DungeonRoomMessageId.GetMessage(DungeonRoomMessageId.MessageID.CaptionConfirm), DungeonRoomMessageId.GetMessage(DungeonRoomMessageId.MessageID.CautionMessage), 500f, onConfirm ); 
														} 
														else 
														{
															onConfirm(); 
														} 
													}
		                                           );
	}

	/// <summary>
	/// Instantiates the inviting list under the Anchor and moves it 5 units back on z.
	/// </summary>
	PartyInvitingListWindow ShowInvitingList()
	{
		var window = invitingListWindow.InstantiateAsChildOf<PartyInvitingListWindow, UIAnchor> (MainScene.Instance.Anchor);
		window.transform.localPosition += Vector3.back * 5f;

		return window;
	}

	/// <summary>
	/// Starts the AP recovery flow for a potion; after confirmation, EntryConfirmRecoverAP resends
	/// the destination. RecvUseVC does the same for payment.
	/// </summary>
	void RecvUseAPPotion( GmsvConfirmUseAPPotion param )
	{
		var ap = new UIAPRecovery();
		ap.ConfirmRecoverAP = new Action<CommonWindow>(EntryConfirmRecoverAP );
		ap.ConfirmUseAPPotion ( param );

	}

	void RecvUseVC( GmsvStaminaPaymentInformation param )
	{
		var ap = new UIAPRecovery();
		ap.ConfirmRecoverAP = new Action<CommonWindow>(EntryConfirmRecoverAP );
		ap.ConfirmPayVP ( param );
	}

	/// <summary>
	/// The own player counts as leader if any of their member entries has the leader flag. Only the
	/// leader resends the selection: the PvP request if either PvP flag is set, otherwise
	/// _destination. Every path then runs closeWindow once and closes the dialog.
	/// </summary>
	void EntryConfirmRecoverAP( CommonWindow w )
	{
		var meList = members.Where( mem => mem.m_cuid == COwnPlayerData.Instance.Uid );
		var isLeader = meList.Any(me => me.leader);

		if( isLeader ) {
			// リーダーの場合に限り、行き先確定.
			if(appointmentPvpFlag || IsPvPSelect)
			{
				CGmClCli.Instance.sendGmsvGuildLobbyDestinationSelectPvP( new GmsvGuildLobbyDestinationSelectPvP() {
					m_uid = SelectedPvpContestData.contestUID,
					m_id = SelectedPvpContestData.scheduleID,
					m_mapId = SelectedPvpContestData.mapID,
				} );
			}
			else if(!appointmentPvpFlag && !IsPvPSelect)
			{
				CGmClCli.Instance.sendGmsvGuildLobbyDestinationSelect( new GmsvGuildLobbyDestinationSelect(){ m_destination=_destination, } );
			}
		} 

		if(closeWindow != null)
		{
			closeWindow();
			closeWindow = null;
		}

		w.CloseDestroyDialogBackground();
	}


	/// <summary>
	/// Reads the map entry by id for both name and stamina; the dungeon overload below does the
	/// same with the dungeon table.
	/// </summary>
	Tuple<string, uint> getNameAndStamina (MapId mapId)
	{
		var name = AreaMapDataLoader.Instance.Maps[mapId].Name;
		var stamina = AreaMapDataLoader.Instance.Maps[mapId].Stamina;

		return new Tuple<string, uint> (name, stamina);
	}


	Tuple<string, uint> getNameAndStamina (DungeonId dungeonId)
	{
		var name = AreaMapDataLoader.Instance.Dungeons[dungeonId].Name;
		var stamina = AreaMapDataLoader.Instance.Dungeons[dungeonId].Stamina;

		return new Tuple<string, uint> (name, stamina);
	}

	/// <summary>
	/// Handles the destination select result. An invitation goes out only when auto invitation is
	/// on, the result is true, and the map or dungeon id is non-zero.
	/// </summary>
	void SendAutomaticInvitation( GmsvGuildLobbyDestinationSelectResult param )
	{
		if (isAutoInvitation && param.m_result == true) {

			if (param.m_destination.m_mapId != 0 || param.m_destination.m_dungeonId != 0) {

				var areaName = FindMapName (param.m_destination);
				// mapName is set only for a map that is neither a dungeon nor a PvP map; it is
				// read from the AREA sheet using the id's upper and middle parts. That case uses
				// the two-name text, and dungeons and PvP maps use the one-name text.
				var mapName = param.m_destination.m_dungeonId == 0u && !PvPScheduleLoader.Instance.ExistsMap(param.m_destination.m_mapId) ? MessageSheet.InvitationMessages.FindAreaName (param.m_destination.m_mapId) : null;

				CGmClCli.Instance.sendGmsvInviteAutomaticToParty (new GmsvInviteAutomaticToParty () { 
					destination = new DestinationFromPartyLobby () { dungeonId = param.m_destination.m_dungeonId, mapId = param.m_destination.m_mapId }, 
					wordForInvitation = mapName == null ? MessageSheet.InvitationMessages.WithDestination(areaName) : MessageSheet.InvitationMessages.WithDestination(mapName, areaName) 
				});
			}
		}
	}

	/// <summary>
	/// Shows the password panel and pads the number to three digits: 7 gives "007" and 42 gives
	/// "042", while 1234 prints in full.
	/// </summary>
	void RecvRoomPassNumber( GmsvCurrentDungeonRoomPassNumber param )
	{
		_panelPassword.gameObject.SetActive( true );
		_panelPassword.transform.FindChild( "passwordLabel" ).GetComponent<UISysFontLabel>().Text =  string.Format("{0:000}", (UInt32)param.passNumber );
	}

	/// <summary>
	/// Detaches this object, creates the map view, and hides the lobby panels and virtual stick;
	/// ShowLobbyCommand brings them back.
	/// </summary>
	void OpenWorldMap()
	{
		// 自分の親から外す.
		transform.parent = null;

		// 生成.
		StartCoroutine (
			MainScene.Instance.CreateMapViewControllerAsync()
			.ContinueWithTask ( (MapViewController m) => {
				m.transform.localPosition += Vector3.back * 50f;
				// 地図を選択したら、表示するコントローラを変更する.

				m.OnMapSelected += new Action<MapId, bool> (OnSelectMapByMapViewController );

				// X ボタンを押したら、前の画面に戻る.
				m.OnClickClose += new Action<MapViewController> (OnCloseMapByMapViewController );

				m.OnMapSelected += delegate(MapId id, bool isParty) {
					// closeWindow does not close the map itself. It attaches a receiver that
					// closes the map only on a successful destination result, and it runs after
					// the confirmed selection has been sent.
					closeWindow = () => {
						var receiver = new GmsvGuildLobbyDestinationSelectResultReceiver(m);

						CGmClCli.Instance.OnRecvGmsvGuildLobbyDestinationSelectResult = 
						(CGmClCliBase.DelegateTypeGmsvGuildLobbyDestinationSelectResult)Delegate.Combine
						( CGmClCli.Instance.OnRecvGmsvGuildLobbyDestinationSelectResult, 
						 new CGmClCliBase.DelegateTypeGmsvGuildLobbyDestinationSelectResult( receiver.OnRecvGmsvGuildLobbyDestinationSelectResult ) );
					};

					// After the first tap sends a stamina check, this flag blocks further taps on
					// area icons.
					if( m.DoesTappedAreaIcon ) {
						return;
					}

					m.DoesTappedAreaIcon = true;
					var Param = new GmsvHaveNeedfulStaminaOfSelectedDestination ();
					Param.m_destination.m_mapId = id;
					CGmClCli.Instance.sendGmsvHaveNeedfulStaminaOfSelectedDestination (Param);
					_destination = Param.m_destination;
				};

				return m.OpenWorldMapAsync(false);
			})
		);
		MainScene.Instance.VirtualStick.gameObject.SetActive (false);
		transform.FindChild ("MembersPanel").gameObject.SetActive (false);
		transform.FindChild ("StartPanel").gameObject.SetActive (false);
	}

	/// <summary>
	/// Holds one map view for one destination result.
	/// </summary>
	private class GmsvGuildLobbyDestinationSelectResultReceiver
	{
		private MapViewController m;
		public GmsvGuildLobbyDestinationSelectResultReceiver(MapViewController _m)
		{
			m = _m;
		}
		public void OnRecvGmsvGuildLobbyDestinationSelectResult (GmsvGuildLobbyDestinationSelectResult Param) {
			// Removes itself first so only the first result is handled; Delegate.Remove finds the
			// copy added for this same receiver instance. On failure the map stays open.
			CGmClCli.Instance.OnRecvGmsvGuildLobbyDestinationSelectResult = 
				(CGmClCliBase.DelegateTypeGmsvGuildLobbyDestinationSelectResult)Delegate.Remove
					( CGmClCli.Instance.OnRecvGmsvGuildLobbyDestinationSelectResult, new CGmClCliBase.DelegateTypeGmsvGuildLobbyDestinationSelectResult( OnRecvGmsvGuildLobbyDestinationSelectResult ) );
			
			if( Param.m_result ) {
				m.StartTweenForClose();
			}
		}
	}
	
	/// <summary>
	/// Brings the lobby panels back behind the map, pushing and popping the main overlay around
	/// that step. It also clears isDarkenTimeout, so later main-overlay timeouts no longer return
	/// to title.
	/// </summary>
	private void OnSelectMapByMapViewController( MapId id, bool isParty) {
		isDarkenTimeout = false;
		_darken.Push();
		ShowLobbyCommand ();
		_darken.Pop();
	}

	
	/// <summary>
	/// Closing the map without a choice restores the lobby, closes the map and refreshes the
	/// buttons from stoodBy.
	/// </summary>
	private void OnCloseMapByMapViewController( MapViewController mapview ) {
		ShowLobbyCommand();
		mapview.Close();
		ChangeDestinationButtonState ();
	}

	/// <summary>
	/// Places the dungeon list under the Anchor at z -30, and OnSelectDungeon receives the chosen
	/// destination.
	/// </summary>
	void OpenDungeonSelectedWindow()
	{
		var window = _dungeonList.InstantiateAsChildOf<DungeonList, UIAnchor> (MainScene.Instance.Anchor);
		window.transform.localPosition = new Vector3 (0f, 0f, -30f);

		window.OnSelectDungeon += new Action<t_LobbyDestination, DungeonList> (OnSelectDungeon);
	}

	/// <summary>
	/// closeWindow closes the list and, if one is open, the level list; it runs only after
	/// confirmation. The stamina check then goes out with the chosen destination, which is also
	/// stored.
	/// </summary>
	private void OnSelectDungeon( t_LobbyDestination param, DungeonList window ) {
		
		closeWindow = () => {
			window.Close();

			if(null != window.dungeonLevelList)
			{
				window.dungeonLevelList.Close();
			}
		};

		var Param = new GmsvHaveNeedfulStaminaOfSelectedDestination();
		Param.m_destination = param;
		CGmClCli.Instance.sendGmsvHaveNeedfulStaminaOfSelectedDestination ( Param );

		_destination = Param.m_destination;
	}
	

	/// <summary>
	/// Opens the PvP schedule window in lobby mode; OnSelectedPvPSchedule receives the pick.
	/// </summary>
	private void OpenPvPScheduleSelectWindow()
	{
		var window = _pvpMapSelectWindow.InstantiateAsChildOf<PVPMapSelect, UIAnchor> (MainScene.Instance.Anchor);
		window.transform.localPosition = new Vector3 (0f, 0f, -30f);

		window.ShowFromLobby ();

		window.OnSelected += OnSelectedPvPSchedule;
	}

	// 行き先選択ウィンドウが閉じられた時同時に消すために保持しておく.
	private Action closeWindow;

	/// <summary>
	/// Sends the PvP stamina check, then stores the map id, the contest and the flag so
	/// EntryConfirmRecoverAP can resend the PvP selection.
	/// </summary>
	private void OnSelectedPvPSchedule( PVPMapSelect window, GmsvPvPContestData contest, PvPScheduleContestCli schedule )
	{
		
		closeWindow = () => {
			window.CloseDestroyDialogAsync();
		};

		var Param = new GmsvHaveNeedfulStaminaOfSelectedDestinationPvP();
		Param.m_uid = contest.contestUID;
		Param.m_id = contest.scheduleID;
		Param.m_mapId = contest.mapID;

		CGmClCli.Instance.sendGmsvHaveNeedfulStaminaOfSelectedDestinationPvP ( Param );
		
		_destination = new t_LobbyDestination() { m_mapId = contest.mapID };

		SelectedPvpContestData = contest;
		appointmentPvpFlag = true;
	}

	/// <summary>
	/// Recomputed by each SetMembers: true when the destination map id exists in a PvP schedule.
	/// </summary>
	public bool IsPvPSelect {
		get;
		private set;
	}

	/// <summary>
	/// Reverses the hiding done by OpenWorldMap and parents this object under the Anchor.
	/// </summary>
	private void ShowLobbyCommand()
	{
		transform.FindChild ("StartPanel").gameObject.SetActive (true);
		transform.FindChild ("MembersPanel").gameObject.SetActive (true);
		MainScene.Instance.VirtualStick.gameObject.SetActive (true);

		transform.parent = MainScene.Instance.Anchor.transform;
	}

	/// <summary>
	/// Applies one member status message and pops the start overlay a pending ready request pushed.
	/// </summary>
	public void SetMembers( GmsvLobbyMemberStatus param )
	{
		_darken_startPanel.Pop();

		var destinationButton = _panelStart.FindChildObject( "DestinationButton" );
		var departureButton = _panelStart.FindChildObject( "DepartureButton" );



		// Uids that were in the previous list but are missing now. Example: before {A, B, C}, now
		// {A, C}, gives {B}; if several left, only the first is named in the notice.
		var leftMemberCUidList = members
			.Select( x => x.m_cuid )
			.Except (
				param.m_members.Select( x => x.m_cuid).ToList()
			).ToList();

		// The notice appears only if the own player was ready as of the previous status. Outside a
		// party lobby it is also skipped when the destination is a dungeon.
		if( leftMemberCUidList.Any() && stoodBy)
		{
			// ダンジョンエリアからパーティ戦に移行する時は通知を出さない.
			if(param.m_destination.m_dungeonId == 0 || IsPartyLobby){
				new Task(
					_mypageData.FetchMypageData(leftMemberCUidList.First(), 
				                            (t_MypageData mypage) => 
				                            {
					ShowConfirmationDialog( MessageSheet.CancelationWaitingDialog.Body( mypage.m_name ) );
				})
				).RunInGlobalContext();
			}
		}
		// Zero-uid entries are dropped before anything reads the list.
		members = param.m_members.Where(x => x.m_cuid != (ulong)0).ToList ();
		
		// First throws if the own uid is not in the list, so every status must include the own
		// player.
		var meList = members.First(x => x.m_cuid == COwnPlayerData.Instance.Uid);
		stoodBy = meList.m_status == e_LobbyMemberStatus.Ready;
		// 行先の変更はリーダーだけ
		destinationButton.GetComponent<UILabelButton>().isEnabled = IsPartyLobby && meList.leader;
		
		bool departureButtonIsEnabled = true;

		// 行先が設定されていたなら出発可能
		// パーティ戦は固定マップだが、初めての出撃を行っていない場合対人戦のスケジュールを未開放の状態を出発できないので
		// パーティ戦固定マップとして名前が設定された時は出撃を可能にしておく
		var mapName = FindMapName (param.m_destination);
		// Example: a destination whose map id and dungeon id both fail to resolve gives an empty
		// name, so the label is blanked and departure stays disabled even though an id may still
		// be set.
		if( mapName != string.Empty )
		{
			// ラベルにマップ名を表示.
			destinationButton.FindChildAs<UISysFontLabel>( "Label" ).Text = mapName;
			alreadySetDestination = true;
		}
		else
		{
			destinationButton.FindChildAs<UISysFontLabel>( "Label" ).Text = string.Empty;
			alreadySetDestination = false;
			// ダンジョンに移動する際の仕様として名前が無い状態でダンジョンIDが設定されたままの状態になることを一時許容するため
			// そこからダンジョンの一覧のウィンドウに移動した際に行先を設定した状態で行き先のウィンドウでキャンセルを行った際に出撃ボタンが反応していたが反応しなくなる
			departureButtonIsEnabled = false;
		}
		
		IsPvPSelect = PvPScheduleLoader.Instance.ExistsMap(param.m_destination.m_mapId);
		
		departureButton.GetComponent<UILabelButton>().isEnabled = departureButtonIsEnabled;
		
		ChangeDestinationButtonState ();

		var panel = _panelMembers.FindChildAs<UIPanel> ( "ExpandPanel" );

		// Member items are built asynchronously through the queue in CreateMemberItems; the own
		// entry gets no item.
		new Task( CreateMemberItems( members, meList ) ).RunInGlobalContext();

		_members.Clear();
		members.ForEach( x => {
			_members.Add (x.m_cuid, x.m_status);
		});
		
		panel.gameObject.SetActive (panel.gameObject.activeSelf);
	}


	/// <summary>
	/// Pending checking tasks shared by all CreateMemberItems calls, in call order.
	/// </summary>
	List<Task> createMemberItemTask;

	/// <summary>
	/// The checking task runs the guild check, then fetches relations, then creates an item for
	/// each member except the own player, flagged as same-guild and as friend.
	/// </summary>
	IEnumerator CreateMemberItems( List<t_LobbyMember> members, t_LobbyMember me )
	{
		var panel = _panelMembers.FindChildAs<UIPanel> ( "ExpandPanel" );
		var scrollList = panel.FindChildAs<UIDraggablePanel> ( "ScrollList" );
		var grid = scrollList.FindChildAs<UIGrid>( "Grid" );
		
		var checking = new CheckingSameGuildPlayers().Check( members.Select(x => x.m_cuid).ToList() ).OnComplete( (Task<CheckingSameGuildPlayers> sameGuild) => {
			_mypageData.FetchRelationsAsync(members.Select(x => x.m_cuid)).OnComplete(
				(Task<Dictionary<CharacterUID, Relation>> relations) => members.ForEach(
					x => {
						if( x.m_cuid != me.m_cuid ) {
							CreateItem( grid, x, me,
							           sameGuild.Result.SameGuildPlayers.Any( cuid => x.m_cuid == cuid), relations.Result.ContainsKey(x.m_cuid) && relations.Result[x.m_cuid].HasFlag(Relation.friendship));
						}
					})
				).RunInGlobalContext();
		});
		
		if(createMemberItemTask == null)
		{
			createMemberItemTask = new List<Task>();
		}
		createMemberItemTask.Add( checking );

		// Waits until its own task heads the queue, then runs it and removes it once complete.
		// Overlapping calls therefore build their items one after another in call order.
		while(!createMemberItemTask.Any() || createMemberItemTask.First() != checking )
		{
			yield return null;
		}

		checking.OnComplete(_ => createMemberItemTask.Remove(checking) ).RunInGlobalContext();

		yield break;
	}

	void CreateItem( UIGrid parent, t_LobbyMember member, t_LobbyMember me, bool isSameGuild, bool isFriend )
	{
		var member_status = member.m_status;
		var created = UnityExtensions.InstantiateAsChildOf<UIDragPanelContents>( _memberItemPrefab, parent.gameObject );
		var item = created.GetComponent<LobbyMember>();

		// An unknown best-arrival map gives an empty last map name.
		MapInfoSrcData mapInfoSrcData = AreaMapDataLoader.Instance.Maps.GetOrDefault (member.m_bestArrivalMapId);
		var lastMapName = mapInfoSrcData != null ? mapInfoSrcData.Name : string.Empty;

		item.Clear();
		item.SetState( member_status );
		item.SetLastMapName (lastMapName);
		// isAllReady covers the whole list: the leader sees kick buttons on other members only
		// while at least one member is not ready.
		var isAllReady = members.All(mem => mem.m_status == e_LobbyMemberStatus.Ready);

		item.SetKickButtonEnable( member.m_cuid != 0 && me.leader && member.m_cuid != me.m_cuid && !isAllReady);

		item.IsLeader( member.leader );

		// ニックネーム押されたらマイページを開く.
		if(member.m_cuid != COwnPlayerData.Instance.Uid) {
			item.CharacterUid = member.m_cuid;
			// Name buttons stop reacting while the own player is ready.
			item.ChangeNameButtonCollider(stoodBy ? false : true);
			item.OnClickNameButton = ShowMypage;
		}

		// 幾つかのステータスを付ける
		item.SetToBeSameGuildAndFriend(isSameGuild, isFriend, member_status);

		// 並び替えたりする.
		parent.Reposition ();

		// クロージャが変数を参照するので、予め取っておかないといけない.
		var uid = member.m_cuid;

		// クリックされた時.
		if (isPartyLobby) {
			item.OnClickButton = (UIButton _) => {
				OnClickActionButton(item, uid);
			};
		}
		else {
			item.OnClickButton = (UIButton _) => {
				OnClickKickButton (item, uid);
			};
		}

		// 色々名前を入力する.
		_mypageData.FetchMypageDataAsync (member.m_cuid)
			.OnComplete ((Task<t_MypageData> mr) => {

				// A null page leaves the name unset after the Clear above.
				var mypage = mr.Result;

				if (mypage == null) return;

				item.SetName( mypage.m_name);

			}).Start (new CoroutineRunner (this));
	}

	/// <summary>
	/// Opens the page window under the Anchor at the prefab's local position.
	/// </summary>
	void ShowMypage( CharacterUID uid )
	{
		var win = _mypageWindow.InstantiateAsChildOf<MypageWindow> (MainScene.Instance.Anchor.gameObject);
		win.transform.localPosition = _mypageWindow.transform.localPosition;

		win.StartCoroutine (win.ShowPageAsync( uid ) );

	}

	/// <summary>
	/// The ready state is cleared and the buttons restored first; a status with neither a map nor a
	/// dungeon ends here with no dialog.
	/// </summary>
	public void ReceiveToShortOfStaminaWhenPartyLeaderChange( GmsvShortOfStaminaWhenPartyLeaderChange param ) {
		stoodBy = false;
		ChangeDestinationButtonState ();

		if( param.destination.m_dungeonId==0 && 
			param.destination.m_mapId == 0) {
			return;
		}

		MessageDataId id = new MessageDataId (0);

		// A non-zero dungeon id takes precedence, and its value is used as the AREA sheet id;
		// otherwise the map id value is used.
		if (param.destination.m_dungeonId != new DungeonId(0)) {
			id = new MessageDataId(param.destination.m_dungeonId.Value);
		} else {
			id = new MessageDataId(param.destination.m_mapId.Value);
		}

		string mapName = MessageDataLoader.Instance.FindSheet (MessageDataSheetNames.AREA).GetString (id);
		var param1 = new CommonWindow.BasicDialogCreateParam () {
			parent = gameObject.transform.parent.gameObject,
			offsetZ = -300,
			title = SheetSYSM.GetString(new MessageDataId(1,1,0)),
			mainText = MessageSheet.ShortageStaminaWhenLeaderChangeDialog.Body(mapName),
			buttons = new List<CommonWindow.ButtonCreateParam>( new CommonWindow.ButtonCreateParam[] {
				new CommonWindow.ButtonCreateParam{
					text = SheetSYSM.GetString(new MessageDataId(1,1,0)),
					onButtonClicked = (CommonWindow w) => {
						w.CloseDestroyDialogBackground();
						// Closing the notice asks the server to reset the destination.
						CGmClCli.Instance.sendGmsvResetDestinationAtPartyLobby(new GmsvResetDestinationAtPartyLobby());
					}
				}
				}),
		};
		
		CommonWindow.CreateAsync(param1).Start( new CoroutineRunner( this ));
	}

	/// <summary>
	/// Exactly one of cancel and departure is visible. While ready, the main menu and the
	/// chara-screen collider controller are locked; otherwise lobby mode and the usable items from
	/// the player flags come back.
	/// </summary>
	void ChangeDestinationButtonState()
	{
		var departureButton = _panelStart.FindChildObject( "DepartureButton" );
		var cancelButton = _panelStart.FindChildObject( "CancelButton" );

		cancelButton.SetActive( stoodBy );
		departureButton.SetActive( !stoodBy );

		// 待機中はメインメニューを非操作状態にする.
		// 解除されたが、コントローラが非アクティブなので再アクティブ化.
		if( stoodBy ) {
			MainScene.Instance.MainMenu.SetAllDisableMode();
		}
		else {
			MainScene.Instance.MainMenu.SetLobbyMode();
			MainScene.Instance.MainMenu.UpdateUsable( COwnPlayerData.Instance.PlayerFlagMemorizer );
		}

		if( _charascreenController == null ) {
			_charascreenController = MainScene.Instance.Anchor.FindChildObject( "CharaScreenColliderController" );
		}

		_charascreenController.SetActive( !stoodBy );
	}


	/// <summary>
	/// The kick request is sent only after Yes in this confirmation.
	/// </summary>
	private void OnClickKickButton( LobbyMember member, CharacterUID uid )
	{
		var param = new CommonWindow.BasicDialogCreateParam () {
			parent = gameObject.transform.parent.gameObject,
			offsetZ = -300,
			title = SheetSYSM.GetString(new MessageDataId(1,1,0)),
			mainText = string.Format(SheetSYSM.GetString(new MessageDataId(120,0,12)), member.GetName()),
			buttons = new List<CommonWindow.ButtonCreateParam>( new CommonWindow.ButtonCreateParam[] {
				new CommonWindow.ButtonCreateParam{
					text = SheetSYSM.GetString(new MessageDataId(1,0,0)),
					onButtonClicked = (CommonWindow w) => {
						CGmClCli.Instance.sendGmsvGuildLobbyKickRequest( new GmsvGuildLobbyKickRequest() { m_targetCUID = uid } );
						w.CloseDestroyDialogBackground();
					}
				},
				new CommonWindow.ButtonCreateParam{
					text = SheetSYSM.GetString(new MessageDataId(1,0,1)),
					onButtonClicked = (CommonWindow w) => w.CloseDestroyDialogBackground()
				},
			} ),
		};

		CommonWindow.CreateAsync ( param ).Start( new CoroutineRunner( this ));
	}

	/// <summary>
	/// Kicking opens the kick confirmation as a second step, while a leader change is sent as soon
	/// as it is pressed.
	/// </summary>
	private void OnClickActionButton( LobbyMember member, CharacterUID uid )
	{
		var buttonParams = new List<CommonWindow.ButtonCreateParam>();

		// キックするボタン.
		buttonParams.Add(
			new CommonWindow.ButtonCreateParam{
				text = MessageSheet.ActionDialog.Button.Kicking(),
				onButtonClicked = (CommonWindow w) => {
						w.CloseDestroyDialogBackground();
						OnClickKickButton( member, uid );
				}
			}
			);

		// パーティリーダー交代ボタン.
		buttonParams.Add(
			new CommonWindow.ButtonCreateParam{
				text = MessageSheet.ActionDialog.Button.LeaderChanging(),
				onButtonClicked = (CommonWindow w) => {
						w.CloseDestroyDialogBackground();
						CGmClCli.Instance.sendGmsvChangePartyLeader(new GmsvChangePartyLeader
							{
								player = uid
							});
				}
			}
			);

		// キャンセルボタン.
		buttonParams.Add(
			new CommonWindow.ButtonCreateParam{
				text = MessageSheet.ActionDialog.Button.Cancel(),
				onButtonClicked = ( CommonWindow w ) => {

					w.CloseDestroyDialogBackground();
				}
			}
			);
		
		var param = new CommonWindow.VerticalAlignedButtonDialogCreateParam () {
			parent = gameObject.transform.parent.gameObject,
			offsetZ = -300,
			title = MessageSheet.ActionDialog.Title(),
			mainText = MessageSheet.ActionDialog.Body(),
			buttonWidth = 160,
			buttons = buttonParams,
		};

		CommonWindow.CreateAsync ( param ).Start( new CoroutineRunner( this ));
		
	}

	/// <summary>
	/// Only the three cases below show a dialog; any other result shows nothing.
	/// </summary>
	private void ReceiveResultToInviteToParty( GmsvResultToInviteToParty param )
	{
		switch ( param.result ) {
		case InvitingToPartyLobbyResult.NGWord:
			ShowWarningDialog( MessageSheet.IncludedNGWordDialog.Body() );
			break;
			
		case InvitingToPartyLobbyResult.Nobody:
			ShowConfirmationDialog( MessageSheet.NoInvitedPlayerDialog.Body() );
			break;
			
		case InvitingToPartyLobbyResult.Success:
			var p = new CommonWindow.CustomDialogCreateParam () {
				parent = gameObject.transform.parent.gameObject,
				minimumSize = new Vector2(360, 200),
				offsetZ = -300,
				title = SheetSYSM.GetString(new MessageDataId(1,1,0)),
				mainText = MessageSheet.InvitingResultDialog.MainBody( param.isAutomatic, FindMapName(new t_LobbyDestination() { m_mapId = param.destination.mapId, m_dungeonId = param.destination.dungeonId }) ),
				createCustomWidget = (c, a) => {
					// Adds a panel showing the counts; for example NumbersBody(3, 5) formats 3 and
					// 5 into the count text.
					var p_2 = partyLobbyInvitingSuccessNumber.InstantiateAsChildOf<UIPanel, CommonWindow>( c );

					p_2.FindChildAs<UISysFontLabel>("SuccessNumber").Text = MessageSheet.InvitingResultDialog.NumbersBody( param.successNumber, param.totalNumber );

					return p_2.gameObject;
				},
				buttons = new List<CommonWindow.ButtonCreateParam>( new CommonWindow.ButtonCreateParam[] {
					new CommonWindow.ButtonCreateParam{
						text = MessageSheet.ConfirmationWindow.Button.Confirmation(),
						onButtonClicked =(CommonWindow d) => {
							d.CloseDestroyDialogBackground();
						}
					},
				}),
			};

			CommonWindow.CreateAsync(p).Start( new CoroutineRunner( this ));
			break;
			
		}

		return;
	}

	/// <summary>
	/// Parented to the global UI anchor and run in the global context, not under this object's
	/// parent.
	/// </summary>
	private void ShowConfirmationDialog( string message )
	{
		var param = new CommonWindow.BasicDialogCreateParam () {
			parent = CommonWindow.FindGlobalUIAnchor(),
			offsetZ = -300,
			title = MessageSheet.ConfirmationWindow.Title(),
			mainText = message,
			buttons = new List<CommonWindow.ButtonCreateParam>( new CommonWindow.ButtonCreateParam[] {
				new CommonWindow.ButtonCreateParam {
					text = MessageSheet.ConfirmationWindow.Button.Confirmation(),
					onButtonClicked = (CommonWindow d) => {
						d.CloseDestroyDialogBackground();
					}
				},
			} ),
		};

		CommonWindow.CreateAsync ( param ).RunInGlobalContext();
	}

	/// <summary>
	/// A warning has red text and sits at offsetZ -10, not -300 like the other dialogs.
	/// </summary>
	private void ShowWarningDialog( string message )
	{
		var param = new CommonWindow.BasicDialogCreateParam () {
			parent = CommonWindow.FindGlobalUIAnchor(),
			offsetZ = -10,
			title = MessageSheet.WarningWindow.Title(),
			mainText = message,
			textColor = Color.red,
			buttons = new List<CommonWindow.ButtonCreateParam>( new CommonWindow.ButtonCreateParam[] {
				new CommonWindow.ButtonCreateParam {
					text = MessageSheet.WarningWindow.Button.Confirmation(),
					onButtonClicked = (CommonWindow d) => {
						d.CloseDestroyDialogBackground();
					}
				},
			} ),
		};
		
		CommonWindow.CreateAsync ( param ).RunInGlobalContext();
		
	}
	
	/// <summary>
	/// One sheet string serves as both the title and the button label.
	/// </summary>
	private void CommonWindowMessage( string mainTextMessage )
	{
		var param = new CommonWindow.BasicDialogCreateParam () {
			parent = gameObject.transform.parent.gameObject,
			offsetZ = -300,
			title = SheetSYSM.GetString(new MessageDataId(1,1,0)),
			mainText = mainTextMessage,
			buttons = new List<CommonWindow.ButtonCreateParam>( new CommonWindow.ButtonCreateParam[] {
				new CommonWindow.ButtonCreateParam {
					text = SheetSYSM.GetString(new MessageDataId(1,1,0)),
					onButtonClicked = (CommonWindow w) => {
						w.CloseDestroyDialogBackground();}
				},
			} ),
		};

		CommonWindow.CreateAsync(param).Start (new CoroutineRunner(this));
	}

	/// <summary>
	/// Three kinds show a fixed message. NotArrivedMembers and InvalidPass format the destination
	/// name and list the members' names; any other kind is logged and shows nothing.
	/// </summary>
	private void OnRecvStartFailure( GmsvLobbyStartFailure param )
	{
		switch( param.m_kind ) {
		case LobbyStartFailureKind.LobbyStartFailureKind_ExclusiveControl:
			CommonWindowMessage(SheetSYS2.GetString(new MessageDataId (23, 3, 1)));
			break;
		case LobbyStartFailureKind.LobbyStartFailureKind_PartialTutorialClear:
			CommonWindowMessage(SheetSYSM.GetString(new MessageDataId (120, 0, 18)));
			break;
		case LobbyStartFailureKind.LobbyStartFailureKind_InvalidPvP:
			CommonWindowMessage(SheetPVP.GetString(new MessageDataId (1, 5, 0)));
			break;
		default:
			var text = param.ToString();
			if( param.m_kind == LobbyStartFailureKind.NotArrivedMembers ) {
				text = string.Format(SheetSYSM.GetString(new MessageDataId (120, 0, 11)), FindMapName( param.m_destination ) );
			} else if( param.m_kind == LobbyStartFailureKind.LobbyStartFailureKind_InvalidPass ) {
				text = string.Format(SheetSYSM.GetString(new MessageDataId (120, 0, 19)), FindMapName( param.m_destination ) );
			} else {
				Debug.LogError( string.Format( "unknown LobbyStartFailureKind state [{0}]", param.m_kind ) );
				return;
			}

			// The members' names come with their page data, which the server sends later, so the
			// dialog is made once it is here.
			_mypageData.FetchMypageDataAsync( param.m_notArrivedMembers ).OnComplete( (Task<Dictionary<CharacterUID, t_MypageData>> mr ) => {
				// Aggregate without a seed joins names with newlines, so A, B, C gives "A\nB\nC";
				// it throws on an empty sequence, so the list needs at least one member.
				var frameText = param.m_notArrivedMembers.Select( x => string.Format("{0}", FindPlayerName(mr.Result, x)) ).Aggregate( (x, y) => x + "\n" + y );

				var p = new CommonWindow.FramedTextDialogCreateParam () {
					parent = gameObject.transform.parent.gameObject,
					offsetZ = -300,
					title = SheetSYSM.GetString(new MessageDataId(1,1,0)),
					mainText = text,
					framedText = frameText,
					subFrameType = CommonWindow.WindowFrameType.None,
					buttons = new List<CommonWindow.ButtonCreateParam>( new CommonWindow.ButtonCreateParam[] {
						new CommonWindow.ButtonCreateParam{
							text = SheetSYSM.GetString(new MessageDataId(1,1,0)),
							onButtonClicked = (CommonWindow w) => {
								w.CloseDestroyDialogBackground();
							},
						},
					} ),
				};
			
				CommonWindow.CreateAsync( p ).Start(new CoroutineRunner( this ));
			}).Start( new CoroutineRunner( this ) );
			break;
		}
	}

	/// <summary>
	/// Pops the overlay pushed when the exit was confirmed.
	/// </summary>
	private void OnRecvReturnToGuildTop( GmsvReturnToGuildTop a ) {
		_darken.Pop();
	}

	/// <summary>
	/// Tries the map table first, so a found map id returns the map name even when a dungeon id is
	/// also set. If neither id resolves it returns an empty string, which SetMembers reads as no
	/// destination.
	/// </summary>
	private string FindMapName( t_LobbyDestination dest )
	{
		MapInfoSrcData mapData;
		if( AreaMapDataLoader.Instance.Maps.TryGetValue( dest.m_mapId, out mapData ) ) {
			return mapData.Name;
		}

		DungeonInfoSrcData dungeonInfoSrcData;

		if(AreaMapDataLoader.Instance.Dungeons.TryGetValue(dest.m_dungeonId, out dungeonInfoSrcData))
		{
			return dungeonInfoSrcData.Name;
		}
		return string.Empty;
	}

	private string FindPlayerName( Dictionary<CharacterUID, t_MypageData> mypages, CharacterUID uid )
	{
		string name = string.Empty;

		// The name from the fetched page data; a member without page data gets an empty string.
		var mypage = mypages[ uid ];

		if( mypage == null ) return name;

		name = mypage.m_name;

		return name;
	}

	/// <summary>
	/// The getter reads enabled, while the setter compares against Enabled and acts only on a
	/// change. Showing the match time disables the start panel and enables its background collider;
	/// hiding it does the reverse.
	/// </summary>
	public bool PanelPvPMatchTimeEnabled {
		get {
			return this._panelPvPMatchTime.enabled;
		}
		set {
			if( value != this._panelPvPMatchTime.Enabled ) {
				this._panelPvPMatchTime.Enabled = value;
				_panelStart.FindChildAs<Collider>( "Background" ).enabled = value;
				_panelStart.enabled = !value;
			}
		}
	}

	private void OnRecvGmsvLobbyPvPMatchTimeNotify( GmsvLobbyPvPMatchTimeNotify Param )
	{
		// The finish time is converted through the clock synchronizer before it is shown.
		_panelPvPMatchTime.MatchTime = MainSystem.Instance.ClockSynchronizer.GetServerTime( Param.m_matchFinishTime );
		PanelPvPMatchTimeEnabled = true;
	}

	private void OnRecvGmsvAverageRank(GmsvAverageRankOfParty param)
	{
		// One icon shows per contest kind: Usual uses the normal icon, any other kind uses the
		// event icon, and an unknown schedule hides both.
		var schedule = PvPScheduleLoader.Instance.Find(param.scheduleId);
		if(schedule == null)
		{
			normalRankIcon.SetRank(null);
			eventRankIcon.SetRank(null);
			return;
		}

		if(schedule.Kind == PvPContestKind.Usual)
		{
			normalRankIcon.SetRank(param.rank);
			eventRankIcon.SetRank(null);
		}
		else
		{
			eventRankIcon.SetRank(param.rank);
			normalRankIcon.SetRank(null);
		}
	}

	private void OnRecvGmsvHideRankIcon(GmsvHideRankIcon param)
	{
		normalRankIcon.SetRank(null);
		eventRankIcon.SetRank(null);
	}

	public bool IsPartyLobby {
		get {
			return isPartyLobby;
		}
	}


	#endregion



	/// <summary>
	/// Each call looks up the sheet by name and reads the string by its three-part id; nothing is
	/// cached.
	/// </summary>
	private class MessageSheet {
		
		private static MessageDataSheet Sheet( string sheet ) {
			return MessageDataLoader.Instance.FindSheet( new MessageDataSheetName( sheet ) );
		}
		
		
		public static string GetString( string sheet, uint upper, uint middle, uint lower ) {
			return Sheet( sheet ).GetString( new MessageDataId( upper, middle, lower ) );
		}
		
		
		
		
		// "confirmation window" type book parts.
		public class ConfirmationWindow {
			public static string Title() { return MessageSheet.GetString( "SYSM", 1u, 1u, 0u ); }
			
			public class Button {
				public static string Confirmation() { return MessageSheet.GetString( "SYSM", 1u, 1u, 0u ); }
				public static string Yes() { return MessageSheet.GetString( "SYSM", 1u, 0u, 0u ); }
				public static string No() { return MessageSheet.GetString( "SYSM", 1u, 0u, 1u ); }
			}
		}
		
		// "warning window" type book parts.
		public class WarningWindow {
			public static string Title() { return MessageSheet.GetString( "SYSM", 1u, 1u, 1u ); }
			
			public class Button {
				public static string Confirmation() { return MessageSheet.GetString( "SYSM", 1u, 1u, 0u ); }
				public static string Yes() { return MessageSheet.GetString( "SYSM", 1u, 0u, 0u ); }
				public static string No() { return MessageSheet.GetString( "SYSM", 1u, 0u, 1u ); }
			}
		}


		// ヴァーティカルアラインドボタンダイアログの文言.
		public sealed class ActionDialog {


			public static string Title() {
				return MessageSheet.GetString( "SYS2", 18u, 1u, 1u );
			}


			public class Button {
				public static string Kicking() {
					return MessageSheet.GetString( "SYS2", 18u, 1u, 3u );
				}

				public static string LeaderChanging() {
					return MessageSheet.GetString( "SYS2", 18u, 1u, 4u );
				}
				
				public static string Cancel() {
					return MessageSheet.GetString( "SYSM", 1u, 0u, 2u );
				}
			}


			public static string Body() {
				return MessageSheet.GetString( "SYS2", 18u, 1u, 2u );
			}
		}

		/// <summary>
		/// Static members are inherited here, so Title and Button of the base window class can be
		/// reached through this class name too.
		/// </summary>
		public sealed class InvitingResultDialog : ConfirmationWindow {

			/// <summary>
			/// A manual invitation gets a fixed text; an automatic one has the destination name
			/// formatted in.
			/// </summary>
			public static string MainBody( bool isAutomatic, string destination ) {
				if (!isAutomatic)
				{
					return MessageSheet.GetString("SYS2", 18u, 2u, 21u);
				}
				else
				{
					return string.Format(MessageSheet.GetString("SYS2", 18u, 2u, 8u), destination);
				}
			}

			public static string MiddleBody() {
				return MessageSheet.GetString("SYS2", 18u, 2u, 9u);
			}
			
			public static string NumbersBody( uint successNumber, uint totalNumber ) {
				return string.Format( MessageSheet.GetString( "SYS2", 18u, 2u, 10u ), successNumber, totalNumber );
			}
		}

		// リーダー交代のスタミナ不足ダイアログの文言.
		public sealed class ShortageStaminaWhenLeaderChangeDialog : ConfirmationWindow {
			
			public static string Body( string name ) {
				
				return string.Format( MessageSheet.GetString( "SYS2", 18u, 1u, 5u ), name );
			}
		}

		/// <summary>
		/// パーティロビーまたはギルドロビーのNGワードに引っかかったダイアログ.
		/// </summary>		
		public sealed class IncludedNGWordDialog : WarningWindow {
			public static string Body()
			{
				return MessageSheet.GetString( "SYS2", 18u, 2u, 19u );

			}
		}

		public sealed class NoInvitedPlayerDialog : ConfirmationWindow {
			public static string Body()
			{
				return MessageSheet.GetString( "SYS2", 18u, 2u, 11u );
			}
		}

		public sealed class WarningToDeleteInvitation : WarningWindow
		{
			public static string Body ()
			{
				return MessageSheet.GetString( "SYS2", 18u, 1u, 7u );
			}
		}
		
		public sealed class CancelationWaitingDialog : ConfirmationWindow {
			public static string Body( string name )
			{
				return string.Format(MessageSheet.GetString( "SYSM", 120u, 0u, 5u ), name);
			}
		}

		public sealed class AlreadyFinishedPvPContestWindow : ConfirmationWindow
		{
			public static string Body()
			{
				return MessageSheet.GetString( "SYS2", 18u, 1u, 8u );
			}
		}

		public sealed class InvitationMessages
		{
			public static string FindAreaName( MapId id )
			{
				// Uses the map id's upper and middle parts with a lower part of 0.
				return MessageSheet.GetString( "AREA", id.Upper, id.Middle, 0u );
			}

			// エリア名も付きの場合.
			public static string WithDestination( string area, string map)
			{
				return string.Format( MessageSheet.GetString( "SYS2", 18u, 2u, 15u ), area, map );
			}

			// エリア付きの場合.
			public static string WithDestination( string name )
			{
				return string.Format( MessageSheet.GetString( "SYS2", 18u, 2u, 16u ), name);
			}

			public static string WithoutDestination()
			{
				return string.Format( MessageSheet.GetString( "SYS2", 18u, 2u, 17u ));
			}
		}

		/// <summary>
		/// ギルドロビー特殊退出の確認ダイアログ.
		/// </summary>
		public sealed class LeavingAtLobbyConfirmationDialog : ConfirmationWindow {
			public static string Body()
			{
				return MessageSheet.GetString( "SYSM", 120u, 0u, 20u );
			}
		}

	}
}
