/*
 * Runs the dungeon selection screen: it asks the server for the dungeons to show, builds a row for
 * each and reacts to a pick. When something subscribes to OnSelectedDungeon, the pick is only
 * handed over. Otherwise the window asks the server whether the player has the stamina for it and
 * passes payment or potion replies to UIAPRecovery, or shows a shortage dialog. A warp
 * confirmation from the server leads to a yes/no dialog, a lobby entry request and a wait that
 * ends when stamina payment information arrives, after which the darken is faded.
 */
using Aiming.IteratorTasks;
using SolteRex;
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class DungeonSelectWindow : MonoBehaviour
{
	[SerializeField]
	private UIPageScrollList m_SelectList;

	[SerializeField]
	private DungeonSelectListItem m_SelectListItemPrefab;

	[SerializeField]
	private UIButton m_CloseButton;

	[SerializeField]
	private SuspendForLoadScreen m_Waiter;

	/// <summary>
	/// Holds the dungeon entries from the last list message and stays null until the first one
	/// arrives. Rows are only built after it is set, so row clicks always see a non-null array.
	/// </summary>
	private t_DungeonListData[] m_ToShowDungeonListData;

	/// <summary>
	/// Darkens over the wait screen; Awake makes its timeout call ReturnTitleByTimeouted.
	/// </summary>
	private DarkenStack m_Darken;

	/// <summary>
	/// Stays true while EntryToDungeon waits for its stamina payment reply, and is cleared only by
	/// OnRecvGmsvStaminaPaymentInformation.
	/// </summary>
	private bool waitToResultEntryToDungeon;

	/// <summary>
	/// When this has any subscriber, a chosen dungeon is passed here as a lobby destination instead
	/// of starting the stamina check.
	/// </summary>
	public event Action<t_LobbyDestination, DungeonSelectWindow> OnSelectedDungeon;

	/// <summary>
	/// Raised at the end of RecvToShowDungeonList. Awake adds a handler that clears the waiter
	/// darkened by Refresh, so this is never null when raised.
	/// </summary>
	private event Action OnRefresh;

	/// <summary>
	/// Awake runs before Start, so these server handlers are attached before Refresh sends the list
	/// request.
	/// </summary>
	private void Awake()
	{
		this.m_Darken = new DarkenStack(this.m_Waiter);
		this.m_Darken.OnTimeout += delegate(DarkenStack _)
		{
			MainSystem.Instance.ReturnTitleByTimeouted();
		};
		CGmClCli expr_45 = CGmClCli.Instance;
		expr_45.OnRecvGmsvWarp = (CGmClCliBase.DelegateTypeGmsvWarp)Delegate.Combine(expr_45.OnRecvGmsvWarp, new CGmClCliBase.DelegateTypeGmsvWarp(this.WarpReceived));
		CGmClCli expr_68 = CGmClCli.Instance;
		expr_68.OnRecvGmsvToShowDungeonList = (CGmClCliBase.DelegateTypeGmsvToShowDungeonList)Delegate.Combine(expr_68.OnRecvGmsvToShowDungeonList, new CGmClCliBase.DelegateTypeGmsvToShowDungeonList(this.RecvToShowDungeonList));
		CGmClCli expr_8B = CGmClCli.Instance;
		expr_8B.OnRecvGmsvConfirmWarpToDungeonLobby = (CGmClCliBase.DelegateTypeGmsvConfirmWarpToDungeonLobby)Delegate.Combine(expr_8B.OnRecvGmsvConfirmWarpToDungeonLobby, new CGmClCliBase.DelegateTypeGmsvConfirmWarpToDungeonLobby(this.ConfirmWarpToDungeonLobby));
		this.OnRefresh = (Action)Delegate.Combine(this.OnRefresh, new Action(delegate
		{
			this.m_Waiter.Clear();
		}));
	}

	/// <summary>
	/// Detaching with new delegates works because delegates to the same method on the same object
	/// compare equal; the stamina payment handler detached here is the one EntryToDungeon attaches.
	/// </summary>
	private void OnDestroy()
	{
		CGmClCli expr_06 = CGmClCli.Instance;
		expr_06.OnRecvGmsvConfirmWarpToDungeonLobby = (CGmClCliBase.DelegateTypeGmsvConfirmWarpToDungeonLobby)Delegate.Remove(expr_06.OnRecvGmsvConfirmWarpToDungeonLobby, new CGmClCliBase.DelegateTypeGmsvConfirmWarpToDungeonLobby(this.ConfirmWarpToDungeonLobby));
		CGmClCli expr_29 = CGmClCli.Instance;
		expr_29.OnRecvGmsvWarp = (CGmClCliBase.DelegateTypeGmsvWarp)Delegate.Remove(expr_29.OnRecvGmsvWarp, new CGmClCliBase.DelegateTypeGmsvWarp(this.WarpReceived));
		CGmClCli expr_4C = CGmClCli.Instance;
		expr_4C.OnRecvGmsvToShowDungeonList = (CGmClCliBase.DelegateTypeGmsvToShowDungeonList)Delegate.Remove(expr_4C.OnRecvGmsvToShowDungeonList, new CGmClCliBase.DelegateTypeGmsvToShowDungeonList(this.RecvToShowDungeonList));
		CGmClCli expr_6F = CGmClCli.Instance;
		expr_6F.OnRecvGmsvStaminaPaymentInformation = (CGmClCliBase.DelegateTypeGmsvStaminaPaymentInformation)Delegate.Remove(expr_6F.OnRecvGmsvStaminaPaymentInformation, new CGmClCliBase.DelegateTypeGmsvStaminaPaymentInformation(this.OnRecvGmsvStaminaPaymentInformation));
	}

	private void Start()
	{
		UIMixedEventListener component = UIMixedEventListener.Get(this.m_CloseButton.gameObject);
		component.SetClickOrAndroidback(delegate
		{
			// Counts as having unseen dungeons if any entry is not yet looked; the World menu's
			// new mark is cleared only when none are.
			bool flag = this.m_ToShowDungeonListData == null;
			// Before the first list arrives the array is still null, and the new-dungeon mark is kept.
			t_DungeonListData[] array = this.m_ToShowDungeonListData ?? new t_DungeonListData[0];
			for (int i = 0; i < array.Length; i++)
			{
				t_DungeonListData t_DungeonListData = array[i];
				if (!t_DungeonListData.looked)
				{
					flag = true;
				}
			}
			if (!flag)
			{
				MainScene.Instance.MainMenu.SetNewIcon(CMainMenu.Group.World, CMainMenu.Item.Guild_Count, false);
				MainScene.Instance.MainMenu.CheckNewIcon();
			}
			MainScene.Instance.MainMenu.GetGuide().GuideCheck(e_GuideKind.OpenNewDungeon, false);
			UnityEngine.Object.Destroy(base.gameObject);
		});
		TutorialFactory.CreateAndRun(TutorialFactory.TutorialID.DUNGEON_WINDOW);
		this.Refresh();
	}

	/// <summary>
	/// Requests the dungeon list and darkens the waiter at once; RecvToShowDungeonList then fills
	/// the list and OnRefresh clears the darken.
	/// </summary>
	private void Refresh()
	{
		GmsvRequestToShowDungeonList param = new GmsvRequestToShowDungeonList();
		CGmClCli.Instance.sendGmsvRequestToShowDungeonList(param);
		this.m_Waiter.DarkenImmediate();
	}

	/// <summary>
	/// Ends the lobby entry wait. It clears the flag that EntryToDungeon polls, detaches itself so
	/// it runs once per entry request, and fades the darken through WarpReceived with an empty warp
	/// message.
	/// </summary>
	private void OnRecvGmsvStaminaPaymentInformation(GmsvStaminaPaymentInformation Param)
	{
		this.waitToResultEntryToDungeon = false;
		CGmClCli expr_0F = CGmClCli.Instance;
		expr_0F.OnRecvGmsvStaminaPaymentInformation = (CGmClCliBase.DelegateTypeGmsvStaminaPaymentInformation)Delegate.Remove(expr_0F.OnRecvGmsvStaminaPaymentInformation, new CGmClCliBase.DelegateTypeGmsvStaminaPaymentInformation(this.OnRecvGmsvStaminaPaymentInformation));
		this.WarpReceived(new GmsvWarp());
	}

	private void OnSubmitDungeonSelect(DungeonSelectListItem dungeon)
	{
		// With no external handler, the stamina check goes to the server. The three reply handlers
		// are attached before the request is sent, and each of them detaches all three.
		if (this.OnSelectedDungeon == null)
		{
			CGmClCli expr_3C = CGmClCli.Instance;
			expr_3C.OnRecvGmsvStaminaPaymentInformation = (CGmClCliBase.DelegateTypeGmsvStaminaPaymentInformation)Delegate.Combine(expr_3C.OnRecvGmsvStaminaPaymentInformation, new CGmClCliBase.DelegateTypeGmsvStaminaPaymentInformation(this.RecvGmsvStaminaPaymentInformation));
			CGmClCli expr_5F = CGmClCli.Instance;
			expr_5F.OnRecvGmsvConfirmUseAPPotion = (CGmClCliBase.DelegateTypeGmsvConfirmUseAPPotion)Delegate.Combine(expr_5F.OnRecvGmsvConfirmUseAPPotion, new CGmClCliBase.DelegateTypeGmsvConfirmUseAPPotion(this.RecvGmsvConfirmUseAPPotion));
			CGmClCli expr_82 = CGmClCli.Instance;
			expr_82.OnRecvGmsvNotEnoughStamina = (CGmClCliBase.DelegateTypeGmsvNotEnoughStamina)Delegate.Combine(expr_82.OnRecvGmsvNotEnoughStamina, new CGmClCliBase.DelegateTypeGmsvNotEnoughStamina(this.RecvGmsvNotEnoughStamina));
			CGmClCli instance = CGmClCli.Instance;
			GmsvHaveNeedfulStaminaOfSelectedDungeon gmsvHaveNeedfulStaminaOfSelectedDungeon = new GmsvHaveNeedfulStaminaOfSelectedDungeon();
			gmsvHaveNeedfulStaminaOfSelectedDungeon.m_dungeonId = dungeon.DungeonSrcData.Id;
			instance.sendGmsvHaveNeedfulStaminaOfSelectedDungeon(gmsvHaveNeedfulStaminaOfSelectedDungeon);
		}
		else
		{
			this.OnSelectedDungeon(new t_LobbyDestination
			{
				m_dungeonId = dungeon.DungeonSrcData.Id
			}, this);
		}
		// Runs on both paths: it reports the dungeon as viewed and then hides its new mark.
		CGmClCli instance2 = CGmClCli.Instance;
		GmsvJustLookingDungeonRequest gmsvJustLookingDungeonRequest = new GmsvJustLookingDungeonRequest();
		gmsvJustLookingDungeonRequest.dungeonId = dungeon.DungeonSrcData.Id;
		instance2.sendGmsvJustLookingDungeonRequest(gmsvJustLookingDungeonRequest);
		t_DungeonListData[] array = this.m_ToShowDungeonListData;
		for (int i = 0; i < array.Length; i++)
		{
			t_DungeonListData t_DungeonListData = array[i];
			bool flag = t_DungeonListData.dungeonId == dungeon.DungeonSrcData.Id;
			if (flag)
			{
				t_DungeonListData.looked = true;
			}
		}
		dungeon.SetNewIcon(false);
	}

	/// <summary>
	/// This is the stamina check reply with payment details: UIAPRecovery takes over the
	/// confirmation, and all three check handlers are detached. It handles the same message as
	/// OnRecvGmsvStaminaPaymentInformation, but only during the check.
	/// </summary>
	private void RecvGmsvStaminaPaymentInformation(GmsvStaminaPaymentInformation param)
	{
		new UIAPRecovery().ConfirmPayVP(param);
		CGmClCli expr_57 = CGmClCli.Instance;
		expr_57.OnRecvGmsvConfirmUseAPPotion = (CGmClCliBase.DelegateTypeGmsvConfirmUseAPPotion)Delegate.Remove(expr_57.OnRecvGmsvConfirmUseAPPotion, new CGmClCliBase.DelegateTypeGmsvConfirmUseAPPotion(this.RecvGmsvConfirmUseAPPotion));
		CGmClCli expr_7A = CGmClCli.Instance;
		expr_7A.OnRecvGmsvStaminaPaymentInformation = (CGmClCliBase.DelegateTypeGmsvStaminaPaymentInformation)Delegate.Remove(expr_7A.OnRecvGmsvStaminaPaymentInformation, new CGmClCliBase.DelegateTypeGmsvStaminaPaymentInformation(this.RecvGmsvStaminaPaymentInformation));
		CGmClCli expr_9D = CGmClCli.Instance;
		expr_9D.OnRecvGmsvNotEnoughStamina = (CGmClCliBase.DelegateTypeGmsvNotEnoughStamina)Delegate.Remove(expr_9D.OnRecvGmsvNotEnoughStamina, new CGmClCliBase.DelegateTypeGmsvNotEnoughStamina(this.RecvGmsvNotEnoughStamina));
	}

	/// <summary>
	/// This is the potion reply to the stamina check: it hands the message to UIAPRecovery and
	/// detaches the three check handlers.
	/// </summary>
	private void RecvGmsvConfirmUseAPPotion(GmsvConfirmUseAPPotion param)
	{
		new UIAPRecovery().ConfirmUseAPPotion(param);
		CGmClCli expr_57 = CGmClCli.Instance;
		expr_57.OnRecvGmsvConfirmUseAPPotion = (CGmClCliBase.DelegateTypeGmsvConfirmUseAPPotion)Delegate.Remove(expr_57.OnRecvGmsvConfirmUseAPPotion, new CGmClCliBase.DelegateTypeGmsvConfirmUseAPPotion(this.RecvGmsvConfirmUseAPPotion));
		CGmClCli expr_7A = CGmClCli.Instance;
		expr_7A.OnRecvGmsvStaminaPaymentInformation = (CGmClCliBase.DelegateTypeGmsvStaminaPaymentInformation)Delegate.Remove(expr_7A.OnRecvGmsvStaminaPaymentInformation, new CGmClCliBase.DelegateTypeGmsvStaminaPaymentInformation(this.RecvGmsvStaminaPaymentInformation));
		CGmClCli expr_9D = CGmClCli.Instance;
		expr_9D.OnRecvGmsvNotEnoughStamina = (CGmClCliBase.DelegateTypeGmsvNotEnoughStamina)Delegate.Remove(expr_9D.OnRecvGmsvNotEnoughStamina, new CGmClCliBase.DelegateTypeGmsvNotEnoughStamina(this.RecvGmsvNotEnoughStamina));
	}

	/// <summary>
	/// This is the shortage reply: it shows a caution dialog whose OK button closes it, then
	/// detaches the three check handlers.
	/// </summary>
	private void RecvGmsvNotEnoughStamina(GmsvNotEnoughStamina param)
	{
		BasicDialog dialog = BasicDialog.Instantiate(500f);
		dialog.Setup(DungeonRoomMessageId.GetMessage(DungeonRoomMessageId.MessageID.CaptionCaution), DungeonRoomMessageId.GetMessage(DungeonRoomMessageId.MessageID.NotEnoughAP), DungeonRoomMessageId.GetMessage(DungeonRoomMessageId.MessageID.ButtonOk), delegate(GameObject _)
		{
			dialog.Close();
		}, SysFont.Alignment.BOTTOM_CENTER);
		CGmClCli expr_93 = CGmClCli.Instance;
		expr_93.OnRecvGmsvStaminaPaymentInformation = (CGmClCliBase.DelegateTypeGmsvStaminaPaymentInformation)Delegate.Remove(expr_93.OnRecvGmsvStaminaPaymentInformation, new CGmClCliBase.DelegateTypeGmsvStaminaPaymentInformation(this.RecvGmsvStaminaPaymentInformation));
		CGmClCli expr_B6 = CGmClCli.Instance;
		expr_B6.OnRecvGmsvConfirmUseAPPotion = (CGmClCliBase.DelegateTypeGmsvConfirmUseAPPotion)Delegate.Remove(expr_B6.OnRecvGmsvConfirmUseAPPotion, new CGmClCliBase.DelegateTypeGmsvConfirmUseAPPotion(this.RecvGmsvConfirmUseAPPotion));
		CGmClCli expr_D9 = CGmClCli.Instance;
		expr_D9.OnRecvGmsvNotEnoughStamina = (CGmClCliBase.DelegateTypeGmsvNotEnoughStamina)Delegate.Remove(expr_D9.OnRecvGmsvNotEnoughStamina, new CGmClCliBase.DelegateTypeGmsvNotEnoughStamina(this.RecvGmsvNotEnoughStamina));
	}

	/// <summary>
	/// The server asks to confirm the warp into a dungeon lobby. The first dialog's text is
	/// formatted with the dungeon's name and stamina cost from AreaMapDataLoader.
	/// </summary>
	private void ConfirmWarpToDungeonLobby(GmsvConfirmWarpToDungeonLobby message)
	{
		DungeonId dungeonId = message.m_dungeonId;
		// Starts the entry under MainScene's darken, run on MainScene's anchor rather than on this
		// window, then calls CloseDestroyDialogAsync.
		Action onConfirm = delegate
		{
			MainScene.Instance.DarkenWithTask(new Task(this.EntryToDungeon(dungeonId))).Start(new CoroutineRunner(MainScene.Instance.Anchor));
			this.CloseDestroyDialogAsync();
		};
		MessageDataSheet messageDataSheet = MessageDataLoader.Instance.FindSheet(MessageDataSheetNames.SYSM);
		Basic2ButtonDialog.CreateSimpleYesNoDialog(messageDataSheet.GetString(new MessageDataId(1u, 1u, 0u)), string.Format(messageDataSheet.GetString(new MessageDataId(120u, 0u, 17u)), AreaMapDataLoader.Instance.Dungeons[dungeonId].Name, AreaMapDataLoader.Instance.Dungeons[dungeonId].Stamina), 300f, delegate
		{
			// When the message asks for it, a second yes/no caution dialog must also be accepted
			// before onConfirm runs.
			if (message.showCautionDialog)
			{
				Basic2ButtonDialog.CreateSimpleYesNoDialog(DungeonRoomMessageId.GetMessage(DungeonRoomMessageId.MessageID.CaptionConfirm), DungeonRoomMessageId.GetMessage(DungeonRoomMessageId.MessageID.CautionMessage), 500f, onConfirm, null);
			}
			else
			{
				onConfirm();
			}
		}, null);
	}

	/// <summary>
	/// This is the coroutine body for the darken task. It sets the wait flag, sends the lobby entry
	/// request and attaches the payment handler. It then keeps yielding until that handler clears
	/// the flag, which ends the task.
	/// </summary>
	private IEnumerator EntryToDungeon(DungeonId dungeonId)
	{
		this.waitToResultEntryToDungeon = true;
		CGmClCli.Instance.sendGmsvDungeonLobbyEntryRequest(new GmsvDungeonLobbyEntryRequest
		{
			m_dungeonId = dungeonId
		});
		CGmClCli expr_35 = CGmClCli.Instance;
		expr_35.OnRecvGmsvStaminaPaymentInformation = (CGmClCliBase.DelegateTypeGmsvStaminaPaymentInformation)Delegate.Combine(expr_35.OnRecvGmsvStaminaPaymentInformation, new CGmClCliBase.DelegateTypeGmsvStaminaPaymentInformation(this.OnRecvGmsvStaminaPaymentInformation));
		while (this.waitToResultEntryToDungeon)
		{
			yield return null;
		}
		yield break;
	}

	/// <summary>
	/// Any warp message, or the empty one from the entry wait, fades the darken on this window's
	/// runner.
	/// </summary>
	private void WarpReceived(GmsvWarp _)
	{
		this.m_Darken.FadeAsync().Start(new CoroutineRunner(this));
	}

	/// <summary>
	/// Adds rows from the list message. The outer loop follows the loader's dungeon order, so rows
	/// appear in that order and server entries with no loader dungeon get no row. For example,
	/// loader order A, B, C with a server list C, A gives rows A then C.
	/// </summary>
	private void RecvToShowDungeonList(GmsvToShowDungeonList param)
	{
		this.m_ToShowDungeonListData = param.dungeonListData;
		AreaMapDataLoader instance = AreaMapDataLoader.Instance;
		MessageDataSheet dungeonNameMessage = MessageDataLoader.Instance.FindSheet(MessageDataSheetNames.SYSM);
		foreach (KeyValuePair<DungeonId, DungeonInfoSrcData> current in instance.Dungeons)
		{
			t_DungeonListData[] array = this.m_ToShowDungeonListData;
			for (int i = 0; i < array.Length; i++)
			{
				t_DungeonListData t_DungeonListData = array[i];
				bool flag = t_DungeonListData.dungeonId == new DungeonId(current.Value.Id.Value);
				if (flag)
				{
					// Each row gets its own listItem variable, so each click handler submits its
					// own row; the new mark shows while the entry is not looked.
					DungeonSelectListItem listItem = this.m_SelectList.AddChild<DungeonSelectListItem>(this.m_SelectListItemPrefab.gameObject);
					listItem.RemovePanel<DungeonSelectListItem>();
					listItem.Setup(current.Value, dungeonNameMessage);
					listItem.SetNewIcon(!t_DungeonListData.looked);
					UIClickListener.Get(listItem.gameObject).onClick += delegate(GameObject _)
					{
						this.OnSubmitDungeonSelect(listItem);
					};
				}
			}
		}
		this.OnRefresh();
	}
}
