/*
 * Creates the main scene's windows as children of Anchor and sets their local Z so they stack in
 * front of the scene. Most open methods return the new window so the caller can configure it
 * further. Guild leaving takes three steps: DropoutWindow and ReDropoutWindow are two confirmation
 * dialogs, then LeaveGuild subscribes recvGmsvLeaveGuildResult and sends the request, and that
 * handler shows the outcome and unsubscribes itself. NotifyWindow builds a guild notification
 * dialog chain and passes it to the priority window queue, using the waitingGuildNotifyButtonClick
 * field to know when its button was pressed.
 */
using System;
using System.Linq;
using UnityEngine;
using Aiming.IteratorTasks;
using SolteRex;
using Inventory;

public sealed partial class MainScene : MonoBehaviour {

	/// <summary>
	/// ヘルプ一覧ウィンドウを開く
	/// </summary>
	public void OpenHelpWindow(string uri)
	{
		// The web view opens in OnComplete, so it appears only after the help tutorial task
		// finishes; its title is read from the MENU message sheet.
		TutorialFactory.Create(TutorialFactory.TutorialID.HELP_WINDOW)
			.OnComplete(_ =>
			{
				OpenWebView(MessageDataLoader.Instance.GetString(MessageDataSheetNames.MENU, new MessageDataId(10U, 0U, 0U)), uri);
			})
			.Start(new CoroutineRunner(Anchor));
	}

	/// <summary>
	/// ダンジョンを開く
	/// </summary>
	public Window OpenDungeonListWindow()
	{
		// ランキングウィンドウを生成
		DungeonList w = _dungeonListPrefab.InstantiateAsChildOf(Anchor);

		// ウィンドウの位置補正
		w.transform.localPosition = new Vector3(0.0f, 0.0f, -30.0f);

		return w;
	}

	/// <summary>
	/// ギルドランキングを開く
	/// </summary>
	public void OpenGuildRankingWindow()
	{
		// ギルドランキングウィンドウを生成
		GuildRankingList w = guildRankingListPrefab.InstantiateAsChildOf(Anchor);
		// Unlike the other windows, this adds -100 to the prefab's existing local position instead
		// of replacing it, so the prefab's X, Y and Z are kept and offset.
		w.transform.localPosition += new Vector3(0.0f, 0.0f, -100.0f);
	}

	/// <summary>
	/// ギルドナビウィンドウを開く
	/// </summary>
	public void ShowGuildSearchWindow()
	{
		// ギルドナビウィンドウを生成
		GuildSearchWindow w = guildSearchPrefab.GetComponent<GuildSearchWindow>().InstantiateAsChildOf(Anchor);
		w.transform.localPosition = new Vector3(0.0f, 0.0f, -30.0f);
	}

	/// <summary>
	/// ギルドのメッセージボードウィンドウを開く
	/// </summary>
	public void ShowMessageBoardWindow()
	{
		// Uses the main menu's icon click handler, so this opens the board the same way a tap on
		// the icon does.
		MainMenu.OnClickGuildMessageBoardIcon();
	}

	private void Start()
	{
		// 接続した時にConfirmWarpToAreaMapが来たらエリアワープの問い合わせウィンドウを出す
		var clCli = CGmClCli.Instance;
		// The warp handler is attached before the connection check, so it is already in place once
		// a reconnect succeeds.
		clCli.OnRecvGmsvConfirmWarpToAreaMap += ConfirmWarpToAreaMap;

		// The reconnect dialog appears only when the client instance exists and has not connected.
		if (CGmClCli.Instance != null && !CGmClCli.Instance.HasConnected) {
			MainSystem.Instance.ShowTryReconnectDialog();
		}
	}

	/// <summary>
	/// フレンドリクエストウィンドウを開く
	/// </summary>
	public Window OpenFriendRequestListWindow()
	{
		FriendRequestListWindow w = _friendRequestListWindowPrefab.InstantiateAsChildOf(Anchor);
		w.transform.localPosition = new Vector3(0.0f, 0.0f, -10.0f);
		return w;
	}

	/// <summary>
	/// パーティー申請ウィンドウを開く
	/// </summary>
	public Window OpenPartyInvitationListWindow()
	{
		PartyInvitationListWindow w = _partyInvitationListWindowPrefab.InstantiateAsChildOf(Anchor);
		w.transform.localPosition = new Vector3(0.0f, 0.0f, -10.0f);
		return w;
	}

	/// <summary>
	/// マイページウィンドウを開く
	/// </summary>
	public MypageWindow OpenMypage(CharacterUID cuid)
	{
		MypageWindow w = _mypageWindowPrefab.InstantiateAsChildOf(Anchor);
		w.transform.localPosition = new Vector3(0.0f, 0.0f, -10.0f);
		// Page content loads in a coroutine on the window itself, so the returned window may still
		// be empty when the caller gets it.
		w.StartCoroutine(w.ShowPageAsync(cuid));
		return w;
	}

	/// <summary>
	/// WebViewウィンドウを開く
	/// </summary>
	public WebWindow OpenWebView(string windowTitle, string uri)
	{
		WebWindow w			= webWindowPrefab.InstantiateAsChildOf(Anchor);
		w.Title				= windowTitle;
		w.Uri				= uri;
		// At -350 the web view sits in front of every other window opened here, including the -300
		// dialogs.
		w.transform.localPosition = new Vector3(0.0f, 0.0f, -350.0f);
		return w;
	}

	/// <summary>
	/// たたかうプレビルドウィンドウを開く
	/// </summary>
	public SkillWindow OpenSkillWindow()
	{
		// This is instantiated under Anchor.gameObject rather than Anchor, unlike the other
		// windows.
		var window = _skillWindowPrefab.InstantiateAsChildOf(Anchor.gameObject);
		window.transform.localPosition = new Vector3(0f, 0f, -15f);
		// When the window closes, the action button is refreshed with false.
		window.OnCloseEvent += () => ActionButton.Refresh(false);
		return window;
	}

	/// <summary>
	/// 宝箱ウィンドウを開く
	/// </summary>
	public TreasureBoxWindow OpenTreasureBoxWindow()
	{
		TreasureBoxWindow w = _treasureBoxWindow.InstantiateAsChildOf(Anchor);
		w.name = "TreasureBoxWindow";
		w.transform.localPosition = new Vector3(0.0f, 0.0f, -15.0f);
		return w;
	}

	/// <summary>
	/// 冒険の記録ウィンドウを開く
	/// </summary>
	public QuestWindow OpenQuestWindow()
	{
		QuestWindow w = _questWindow.InstantiateAsChildOf(Anchor);
		w.name = "QuestWindow";
		w.transform.localPosition = new Vector3(0.0f, 0.0f, -30.0f);
		return w;
	}

	/// <summary>
	/// インベントリウィンドウを開く
	/// </summary>
	public InventoryRootWindow OpenInventoryWindow(InventoryRootWindow.PageType type)
	{
		InventoryRootWindow w = _inventoryPrefab.InstantiateAsChildOf(Anchor);
		w.transform.localPosition = new Vector3(0.0f, 0.0f, -15.0f);
		// The tab is set right after instantiation, so the window shows the requested page from
		// the start.
		w.SetTab(type);
		return w;
	}

	/// <summary>
	/// ガチャウィンドウを開く
	/// </summary>
	public NewGachaWindow OpenGachaWindow()
	{
		NewGachaWindow w = _newGachaWindowPrefab.InstantiateAsChildOf(Anchor);
		w.transform.localPosition = new Vector3(0.0f, 0.0f, -100.0f);
		return w;
	}

	/// <summary>
	/// This is the first of two confirmations. Its first button opens ReDropoutWindow and its
	/// second only closes the dialog.
	/// </summary>
	private void DropoutWindow()
	{
		var param = new CommonWindow.BasicDialogCreateParam();
		param.parent		= Instance.Anchor.gameObject;
		param.offsetZ		= -300f;
		param.title			= MessageDataLoader.Instance.GetString(MessageDataSheetNames.GILD, new MessageDataId(0U, 4U, 5U));
		param.mainText		= MessageDataLoader.Instance.GetString(MessageDataSheetNames.GILD, new MessageDataId(1U, 4U, 1158U));
		param.buttons		= new CommonWindow.ButtonCreateParam[]
		{
			new ()
			{
				text			= MessageDataLoader.Instance.GetString(MessageDataSheetNames.SYSM, new MessageDataId(1U, 0U, 0U)),
				onButtonClicked = (w) =>
				{
					// The second confirmation is requested before this dialog is closed and
					// destroyed.
					ReDropoutWindow();
					w.CloseDestroyDialogBackground();
				}
			},
			new ()
			{
				text			= MessageDataLoader.Instance.GetString(MessageDataSheetNames.SYSM, new MessageDataId(1U, 0U, 1U)),
				onButtonClicked = (w) =>
				{
					w.CloseDestroyDialogBackground();
				}
			},
		}.ToList();

		CommonWindow.CreateAsync(param).Start(new CoroutineRunner(this));
	}

	/// <summary>
	/// This is the second confirmation. Only its first button actually starts LeaveGuild.
	/// </summary>
	private void ReDropoutWindow()
	{
		var param = new CommonWindow.BasicDialogCreateParam();
		param.parent		= Instance.Anchor.gameObject;
		param.offsetZ		= -300f;
		param.title			= MessageDataLoader.Instance.GetString(MessageDataSheetNames.GILD, new MessageDataId(0U, 4U, 5U));
		param.mainText		= MessageDataLoader.Instance.GetString(MessageDataSheetNames.GILD, new MessageDataId(1U, 4U, 1159U));
		param.buttons		= new CommonWindow.ButtonCreateParam[]
		{
			new ()
			{
				text			= MessageDataLoader.Instance.GetString(MessageDataSheetNames.SYSM, new MessageDataId(1U, 0U, 0U)),
				onButtonClicked = (w) =>
				{
					LeaveGuild();
					w.CloseDestroyDialogBackground();
				}
			},
			new ()
			{
				text			= MessageDataLoader.Instance.GetString(MessageDataSheetNames.SYSM, new MessageDataId(1U, 0U, 1U)),
				onButtonClicked = (w) =>
				{
					w.CloseDestroyDialogBackground();
				}
			},
		}.ToList();

		CommonWindow.CreateAsync(param).Start(new CoroutineRunner(this));
	}

	private void LeaveGuild()
	{
		// The request reads the guild ID from the cache field, so it is built and sent only after
		// the cache load completes.
		GuildCache.Load(false)
			.OnComplete(x =>
			{
				var clCli = CGmClCli.Instance;
				// The result handler is attached before the request is sent so the reply cannot
				// arrive unhandled; the handler removes itself when it runs.
				clCli.OnRecvGmsvLeaveGuildResult += recvGmsvLeaveGuildResult;

				var cCli = CGmClCli.Instance;
				var sendVal = new SolteRex.GmsvLeaveGuildRequest();
				sendVal.guildID = cache.guildData.guildUID;
				sendVal.characterUID = COwnPlayerData.Instance.Uid;
				cCli.sendGmsvLeaveGuildRequest(sendVal);
			})
			.Start(new CoroutineRunner(this));
	}

	/// <summary>
	/// ギルド脱退結果を受信
	/// </summary>
	public void recvGmsvLeaveGuildResult(GmsvLeaveGuildResult param)
	{
		// Each case shows a message that closes after 2 seconds, except
		// ErrorBeDistinctFromGuildID, which only logs.
		switch(param.ret)
		{
		case e_LeaveGuildRep.Success:
			// The guild name from the result fills the format placeholder of the message.
			TimeDialogWindow(string.Format(MessageDataLoader.Instance.GetString(MessageDataSheetNames.GILD, new MessageDataId(1U, 4U, 1160U)), param.guildName),2.0f);

			// After a successful leave, the cache loads again with true so it reflects the change.
			GuildCache.Load(true).Start(new CoroutineRunner(this));

			COwnPlayerData.Instance.ChatMessageManager.AddSystemMessage
			(
				new Chat.SystemChatLog
				(
					ChatGroup.Guild,
					Chat.ChatUseMessage.GetMessage(Chat.ChatUseMessage.MessageID.GuildLeaveMessage)
				)
			);
			break;
		
		case e_LeaveGuildRep.NOT_BELONG_TO_ANY_GUILD:
			TimeDialogWindow(MessageDataLoader.Instance.GetString(MessageDataSheetNames.GILD, new MessageDataId(1U, 1U, 4U)),2.0f);
			break;

		case e_LeaveGuildRep.ErrorBeDistinctFromGuildID :
			Debug.LogError("be distinct from guildID");
			break;

		default :
			Debug.LogError("error other");
			TimeDialogWindow(MessageDataLoader.Instance.GetString(MessageDataSheetNames.GILD, new MessageDataId(1U, 4U, 8U)),2.0f);
			break;
		}
		var clCli = CGmClCli.Instance;
		// The handler is removed whatever the result, so each subscription made in LeaveGuild
		// handles one reply.
		clCli.OnRecvGmsvLeaveGuildResult -= recvGmsvLeaveGuildResult;
	}

	/// <summary>
	/// 時間制で閉じるウィンドウ
	/// </summary>
	private void TimeDialogWindow(string mainText_,float time)
	{
		var param = new CommonWindow.BasicDialogCreateParam();
		param.parent		= Anchor.gameObject;
		param.offsetZ		= -300f;
		param.mainText		= mainText_;

		// The dialog is created with no buttons set, stays for time seconds, and is then closed
		// and destroyed in the same chain.
		CommonWindow.CreateAsync(param).DelayTask(time).ContinueWithTask(x => x.CloseDestroyDialogAsync()).Start(new CoroutineRunner(this));
	}

	/// <summary>
	/// ギルド通知ウィンドウ
	/// </summary>
	public void NotifyWindow(e_NotifyKind kind)
	{
		// These stay empty for any kind that none of the cases below matches, and such a kind
		// still reaches the dialog code.
		string _title = String.Empty;
		string _text = String.Empty;

		switch(kind)
		{
		case e_NotifyKind.e_NotifyKind_DropOut :
			_title = MessageDataLoader.Instance.GetString(MessageDataSheetNames.GILD, new MessageDataId(1U, 4U, 1172U));
			_text  = MessageDataLoader.Instance.GetString(MessageDataSheetNames.GILD, new MessageDataId(1U, 4U, 1174U));
			break;

		case e_NotifyKind.e_NotifyKind_Reject :
			_title = MessageDataLoader.Instance.GetString(MessageDataSheetNames.GILD, new MessageDataId(1U, 4U, 1173U));
			_text  = MessageDataLoader.Instance.GetString(MessageDataSheetNames.GILD, new MessageDataId(1U, 4U, 1175U));
			break;

		case e_NotifyKind.NotNotify :
			// For NotNotify the method returns before anything is built or queued.
			return;
		}
		// The dialog is built inside ContinueWithTask, so it is created only once the task from
		// WaitForOtherCommonWindow completes.
		var task = MirrorzExtensions.WaitForOtherCommonWindow(TaskExtension.VoidTask())
			.ContinueWithTask(() =>
			{
				var param = new CommonWindow.BasicDialogCreateParam();
				param.parent		= Anchor.gameObject;
				param.offsetZ		= -300f;
				param.title			= _title;
				param.mainText		= _text;
				param.buttons		= new CommonWindow.ButtonCreateParam[]
				{
					new ()
					{
						text			= MessageDataLoader.Instance.GetString(MessageDataSheetNames.GILD, new MessageDataId(0U, 4U, 5U)),
						onButtonClicked = (w) =>
						{
							w.CloseDestroyDialogBackground();
							// Setting the flag on click ends the WaitWhile in the chain below.
							waitingGuildNotifyButtonClick = true;
						}
					},
				}.ToList();

				return CommonWindow.CreateAsync(param);
			});

		// This chain finishes only after the button is clicked, then clears the flag for the next
		// notification.
		var nextTask = task
			.WaitWhile(() => !waitingGuildNotifyButtonClick)
			.ContinueWithTask(() =>
			{
				waitingGuildNotifyButtonClick = false;
				return Task.Empty();
			});

		var nextWindowTask = ContinueNextWindowTaskOrEmpty(nextTask);
		// The flag is cleared before the chain is queued, so a true left over from an earlier
		// notification cannot end this wait at once.
		waitingGuildNotifyButtonClick = false;
		// Nothing is started here; the whole chain goes to StartOrEnqueue with Guild priority,
		// which decides when it runs.
		StartOrEnqueue(new PriorityWindow(PriorityWindow.Priority.Guild, nextWindowTask));
	}
}
