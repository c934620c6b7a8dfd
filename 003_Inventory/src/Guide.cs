/*
 * Keeps the town screen's guide button showing notices such as a possible class up, full
 * inventory, new presents or guild updates. Notices come from server events, from stamina and
 * inventory change events, and from the nested checker objects that GuideCheck runs. Every add or
 * remove goes through TryAddItem or RemoveItem. Both methods update the priority-keyed items
 * dictionary and the scrollMessages list, then start an AnimationCheck coroutine that waits for
 * the screen fade, slides the button in or out, blinks it and scrolls the messages. The Notify
 * methods remove a notice and set a flag so later checks cannot add it again. The event handlers
 * subscribed in Awake are unsubscribed in OnDestroy, so the two lists have to be changed together.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using SolteRex;
using System;
using Aiming.IteratorTasks;

/// <summary>
/// Awake fetches a GuideAnimation from this same GameObject and reads COwnPlayerData.Instance, so
/// that component and singleton must exist before this component wakes.
/// </summary>
public class Guide : MonoBehaviour
{
	/// <summary>ガイド画面プレハブ</summary>
	[SerializeField] private GameObject guideWindowPrefab;
	/// <summary>ガイドボタン</summary>
	[SerializeField] private GameObject guideButton;
	/// <summary>未読マーク</summary>
	[SerializeField] private GameObject newMark;
	/// <summary>未読マーク点滅</summary>
	[SerializeField] private GameObject newMarkBlink;

	/// <summary>項目数</summary>
	[SerializeField] private UISysFontLabel itemNum;
	/// <summary>
	/// Keyed by each kind's priority from GuideDataLoader, so entries stay in ascending priority
	/// order, and the window receives this same instance in OnGuideButton. A priority holds only
	/// one entry, so if two kinds shared a priority, TryAddItem would ignore the second.
	/// </summary>
	public SortedDictionary<int, Tuple<e_GuideKind, string>> items { get; private set; }
	/// <summary>
	/// Null if the GameObject has no GuideAnimation, and AnimationCheck then throws at its first
	/// use.
	/// </summary>
	public GuideAnimation guideAnimation{ get; private set; }
	/// <summary>
	/// SpareSkillPoint is shown when the current skill points are at least this value; with the
	/// default of 3, 3 points add the notice and 2 remove it.
	/// </summary>
	[SerializeField] private int SkillPointNotifyThreshold = 3;
	// スクロール用メッセージテキスト
	private List<Tuple<e_GuideKind, string>> scrollMessages;
	/// <summary>
	/// GuideCheck runs these in this order, either all of them or only those whose Kinds() contains
	/// the requested kind.
	/// </summary>
	private List<GuideChecker> guideCommands = new List<GuideChecker>()
	{
		new ClassUpGuideChecker(),
		new GuildGuideChecker(),
		new ToInvitationCodeGuideChecker(),
		new FromInvitationCodeChecker(),
		new GreetGuideChecker(),
		new OpenAreaGuideChecker(),
		new FriendGuideChecker(),
		new SpareSkillPointGuideChecker(),
		new APMaxGuideChecker(),
		new PresentBoxChecker(),
		new NewTreasureBoxGuideChecker(),
		new ClearedQuestGuideChecker(),
		new ItemFullGuideChecker(),
		new GreetingPointGuideChecker(),
		new InviteGuideChecker(),
		new AloneGuildLoginGuideChecker(),
		new OpenNewDungeonGuideChecker(),
		new GuildRankingGuideChecker(),
		new GuildMessageBoardGuideChecker(),
	};

	/// <summary>
	/// Once a Notify method sets one of these flags, the matching check passes false, so that
	/// notice is only ever removed. Nothing in this class sets the flags back to false.
	/// </summary>
	private bool APMaxNotified = false;
	private bool WeaponsFullNotified = false;
	private bool ArmorsFullNotified = false;
	private bool GreetingPointNotified = false;

	/// <summary>
	/// Kept in a field so OnDestroy unsubscribes from the same object Awake subscribed to.
	/// </summary>
	private HavingItemData havingItems;
	/// <summary>
	/// Update sets this to true once the fader is idle, and GuideCheck sets it back to false.
	/// AnimationCheck waits on it before sliding the button.
	/// </summary>
	private bool isFinishedFade = false;

	/// <summary>
	/// The notice is removed before the flag is set. After that, OnChangedStamina and
	/// APMaxGuideChecker pass false and cannot add it back.
	/// </summary>
	public void NotifyAPMax()
	{
		RemoveItem(e_GuideKind.APMax);
		APMaxNotified = true;
	}

	public void NotifyWeaponsFull()
	{
		RemoveItem(e_GuideKind.WeaponsFull);
		WeaponsFullNotified = true;
	}

	public void NotifyArmorsFull()
	{
		RemoveItem(e_GuideKind.ArmorsFull);
		ArmorsFullNotified = true;
	}

	public void NotifyGreetingPoint()
	{
		RemoveItem(e_GuideKind.GreetingPoint);
		GreetingPointNotified = true;
	}

	/// <summary>
	/// Reads and writes the BoxCollider on guideButton itself through GetComponent, while
	/// SetTutorial and AnimationCheck look it up with FindChildAs.
	/// </summary>
	public bool ButtonColliderEnabled
	{
		get { return guideButton.GetComponent<BoxCollider>().enabled; }
		set { guideButton.GetComponent<BoxCollider>().enabled = value; }
	}

	/// <summary>
	/// A missing serialized reference is only logged here; execution continues, and a later use of
	/// that reference would throw.
	/// </summary>
	void Awake()
	{
		if (null == guideWindowPrefab)
		{
			Debug.LogError("guideWindowPrefab is null");
		}
		if (null == guideButton)
		{
			Debug.LogError("guideButton is null");
		}
		if (null == newMark)
		{
			Debug.LogError("newMark is null");
		}
		if (null == newMarkBlink)
		{
			Debug.LogError("newMarkBlink is null");
		}
		if (null == itemNum)
		{
			Debug.LogError("itemNum is null");
		}

		// items and scrollMessages are created here, so TryAddItem and RemoveItem must not run
		// before Awake.
		items = new SortedDictionary<int, Tuple<e_GuideKind, string>>();
		NGUITools.SetActive(newMark, false);
		NGUITools.SetActive(newMarkBlink, false);

		guideAnimation = this.gameObject.GetComponent<GuideAnimation>();
		scrollMessages = new List<Tuple<e_GuideKind, string>>();
		havingItems = COwnPlayerData.Instance.HavingItems;
		havingItems.ChangedItems += OnChangeItem;
		tutorial = false;

		// Server events are subscribed only when the client instance exists; OnDestroy checks the
		// same condition before unsubscribing.
		if (null != CGmClCli.Instance)
		{
			//招待コード
			CGmClCli.Instance.OnRecvGmsvToBeFoundInvitationCodeResult += OnRecvGmsvToBeFoundInvitationCodeResult;
			//フレンド申請リスト
			CGmClCli.Instance.OnRecvGmsvFriendRequestList += OnRecvGmsvFriendRequestList;
			//合言葉ポイント
			CGmClCli.Instance.OnRecvGmsvGreetingPoint += OnRecvGreetingPoint;
			//ギルド勧誘
			CGmClCli.Instance.OnRecvGmsvInvitationToMe += OnRecvGmsvInvitationToMe;
			//新しいダンジョン解放
			CGmClCli.Instance.OnRecvGmsvOpenNewDungeonGuideResult += OnRecvGmsvOpenNewDungeonGuideResult;
			//クラスアップ
			CGmClCli.Instance.OnRecvGmsvTellPossibleToChangeToHigherClass += OnRecvGmsvTellPossibleToChangeToHigherClass;
			//新しいプレゼント
			CGmClCli.Instance.OnRecvGmsvResultCheckNewPresent += OnRecvGmsvResultCheckNewPresent;
			//ギルドランキング
			CGmClCli.Instance.OnRecvGmsvGuildRankingGuideNotification += OnRecvGuildRankingGuideNotification;
			//ギルド掲示板
			CGmClCli.Instance.OnRecvGmsvGuildMessageBoardGuideNotification += OnRecvGmsvGuildMessageBoardGuideNotification;

		}
		//スタミナ量に変更がある度にチェックする
		COwnPlayerData.Instance.OnChangedStamina += OnChangedStamina;
	}

	void OnDestroy()
	{
		// Stops any AnimationCheck coroutines this component started before it unhooks the
		// handlers.
		StopAllCoroutines();

		havingItems.ChangedItems -= OnChangeItem;

		if (null != CGmClCli.Instance)
		{
			//招待コード
			CGmClCli.Instance.OnRecvGmsvToBeFoundInvitationCodeResult -= OnRecvGmsvToBeFoundInvitationCodeResult;
			//フレンド申請リスト
			CGmClCli.Instance.OnRecvGmsvFriendRequestList -= OnRecvGmsvFriendRequestList;
			//合言葉ポイント
			CGmClCli.Instance.OnRecvGmsvGreetingPoint -= OnRecvGreetingPoint;
			//ギルド勧誘
			CGmClCli.Instance.OnRecvGmsvInvitationToMe -= OnRecvGmsvInvitationToMe;
			//新しいダンジョン解放
			CGmClCli.Instance.OnRecvGmsvOpenNewDungeonGuideResult -= OnRecvGmsvOpenNewDungeonGuideResult;
			//クラスアップ
			CGmClCli.Instance.OnRecvGmsvTellPossibleToChangeToHigherClass -= OnRecvGmsvTellPossibleToChangeToHigherClass;
			//新しいプレゼント
			CGmClCli.Instance.OnRecvGmsvResultCheckNewPresent -= OnRecvGmsvResultCheckNewPresent;
			//ギルドランキング
			CGmClCli.Instance.OnRecvGmsvGuildRankingGuideNotification -= OnRecvGuildRankingGuideNotification;
			//ギルド掲示板
			CGmClCli.Instance.OnRecvGmsvGuildMessageBoardGuideNotification -= OnRecvGmsvGuildMessageBoardGuideNotification;
		}

		COwnPlayerData.Instance.OnChangedStamina -= OnChangedStamina;
	}

	/// <summary>
	/// Becomes true the first frame MainSystem exists and its fader is neither fading nor blacked
	/// out. It stays true until GuideCheck clears it.
	/// </summary>
	void Update() {
		if (!isFinishedFade) {
			if (MainSystem.Instance != null && !MainSystem.Instance.Fader.IsFading && !MainSystem.Instance.Fader.IsBlackedOut) {
				isFinishedFade = true;
			}else{
				isFinishedFade = false;
			}
		}
	}

	/// <summary>
	/// While this is true, AnimationCheck does not enable the button collider again after blinking.
	/// </summary>
	public bool tutorial { get; private set; }

	/// <summary>
	/// Sets the child collider directly to the flag, so SetTutorial(true) enables the collider even
	/// though AnimationCheck later leaves it as it is.
	/// </summary>
	public void SetTutorial(bool flag)
	{
		tutorial = flag;
		guideButton.FindChildAs<BoxCollider>().enabled = flag;
	}

	/// <summary>
	/// ガイドボタン・ガイド画面用のアニメーションをチェックする
	/// </summary>
	public IEnumerator AnimationCheck(bool newItem)
	{
		if (null == MainSystem.Instance) {
			yield break;
		}
		// Outside town the button and count label are hidden and nothing else happens.
		if (!MainScene.IsTown()) {
			NGUITools.SetActive(guideButton, false);
			itemNum.enabled = false;
			yield break;
		}

		var label = guideButton.FindChildAs<UISysFontLabel>("InfomationPanel", "Label");
		var collider = guideButton.FindChildAs<BoxCollider>();
		NGUITools.SetActive(guideButton, true);
		//RED帯があるとボタンが開閉するので無効にしておく
		collider.enabled = false;
		// The label stays hidden until the slide finishes, and the collider stays disabled until
		// the blink ends.
		label.enabled = false;

		itemNum.enabled = true;
		// The count shows the size of items at the moment this run starts.
		itemNum.Text = items.Count.ToString();

		// Captured before sliding. A button that was closed blinks AddMessage; one that was
		// already open blinks NewMessage, and only when an item was added.
		bool openCheck = guideAnimation.isOpen;
		while (!isFinishedFade) {
			yield return null;
		}
		// With no items the button slides out and the run ends here, which leaves the label and
		// collider disabled.
		if (items.Count > 0)
		{
			guideAnimation.StartAnimationSlide(GuideAnimation.e_SlideType.In);
			yield return null;
		}
		else
		{
			guideAnimation.StartAnimationSlide(GuideAnimation.e_SlideType.Out);
			openCheck = false;
			yield break;
		}
		// Waits for the slide-in to finish before the label is shown and the blink starts.
		while (guideAnimation.isPlaying)
		{
			yield return null;
		}

		label.enabled = true;

		//開いたら点滅させる
		if (!openCheck)
		{
			guideAnimation.StartAnimationBlink(GetMessage(Guide.message.AddMessage));
		}
		else if (items.Count > 0)
		{
			//新規追加の時は点滅
			if (newItem)
			{
				guideAnimation.StartAnimationBlink(GetMessage(Guide.message.NewMessage));
			}
		}

		// Skips one frame so the blink can start before isBlink is polled.
		yield return null;

		while (guideAnimation.isBlink)
		{
			yield return null;
		}

		//点滅終了後移動可能にして無効になっていたらつける
		if (!tutorial) {
			collider.enabled = true;
		}

		// Scrolling starts only after any blink has finished.
		guideAnimation.StartAnimationScroll(scrollMessages);
	}

	/// <summary>
	/// ガイドボタンを押したとき
	/// </summary>
	public void OnGuideButton()
	{
		if (0 >= items.Count)
		{
			return;
		}

		if (!TutorialFactory.IsPlayerFlag(PlayerFlag.WorldGuide))
		{
			return;
		}
				
		var obj = guideWindowPrefab.InstantiateAsChildOf(MainScene.Instance.Anchor);
		obj.GetComponent<GuideWindow>().SetItem(items);
		// Shifts the new window 100 units toward negative z from the position it was instantiated
		// at.
		obj.transform.localPosition += new Vector3(0, 0, -100.0f);

		NGUITools.SetActive(newMark, false);
		NGUITools.SetActive(newMarkBlink, false);

		MainScene.Instance.MainMenu.RequestClose();
	}

	/// <summary>
	/// 要素追加
	/// セットで保存することによって、優先度をつける
	/// </summary>
	public void TryAddItem(e_GuideKind kind, string param = null)
	{
		int priority = GuideDataLoader.Instance.Find(kind).priority;
		if (items.ContainsKey(priority))
		{
			return;
		}
		items.Add(priority, new Tuple<e_GuideKind, string>(kind, param));
		// The text is formatted once here with param, so a later change to the value is shown only
		// after the notice is removed and added again.
		scrollMessages.Add(new Tuple<e_GuideKind, string>(kind, GetMessage(kind, param)));

		StartCoroutine(AnimationCheck(true));

		NGUITools.SetActive(newMark, true);
		NGUITools.SetActive(newMarkBlink, true);
	}

	/// <summary>
	/// 要素削除する
	/// </summary>
	public void RemoveItem(e_GuideKind kind)
	{
		items.Remove(GuideDataLoader.Instance.Find(kind).priority);
		scrollMessages.RemoveAll(x => x.Item1 == kind);

		StartCoroutine(AnimationCheck(false));
	}

	/// <summary>
	/// Most handlers send their result through this method, so a false result clears any stale
	/// notice of that kind.
	/// </summary>
	void TryAddOrRemoveItem(e_GuideKind kind, bool _add, string param = null)
	{
		if (_add)
		{
			TryAddItem(kind, param);
		}
		else
		{
			RemoveItem(kind);
		}
	}

	private static readonly MessageDataSheetName sheet =
		MessageDataSheetNames.GUID;
	/// <summary>
	/// Maps each message to its ID on the GUID sheet. GetMessage(message) indexes this dictionary,
	/// so an enum value added without an entry here throws KeyNotFoundException.
	/// </summary>
	private static Dictionary<ValueWrapper<message>, MessageDataId> messageIds
		= new Dictionary<ValueWrapper<message>, MessageDataId>()
	{
		{ message.AddMessage  ,   new MessageDataId(1, 1, 1) },
		{ message.NewMessage ,   new MessageDataId(1, 1, 2) },
		{ message.Title ,   new MessageDataId(1, 2, 1) },
		{ message.NoGuide,   new MessageDataId(1, 250, 0) },

		{ message.GuildMotion  ,   new MessageDataId(2, 1, 1) },
		{ message.GuideInvitation  ,   new MessageDataId(2, 1, 2) },
		{ message.GuildVariation  ,   new MessageDataId(2, 16, 1) },
		{ message.Invite ,   new MessageDataId(2, 2, 1) },
		{ message.Friend ,   new MessageDataId(2, 3, 1) },
		{ message.ClassUp,   new MessageDataId(2, 4, 1) },
		{ message.Present,   new MessageDataId(2, 5, 1) },
		{ message.ToInvitationCode,   new MessageDataId(2, 6, 1) },
		{ message.FromInvitationCode,   new MessageDataId(2, 6, 2) },
		{ message.FriendRequest, new MessageDataId(2, 3, 1) },
		{ message.OpenNewArea,   new MessageDataId(2, 15, 1) },
		{ message.OpenNewDungeon,   new MessageDataId(2, 11, 1) },
		{ message.GreetingPoint,   new MessageDataId(2, 7, 1) },
		{ message.APMax,   new MessageDataId(2, 10, 1) },
		{ message.SpareSkillPoint,   new MessageDataId(2, 8, 1) },
		{ message.NewTreasureBox,   new MessageDataId(2, 9, 1) },
		{ message.ClearedQuest,   new MessageDataId(2, 13, 1) },
		{ message.WeaponsFull,   new MessageDataId(2, 12, 1) },
		{ message.ArmorsFull,   new MessageDataId(2, 12, 2) },
		{ message.AloneGuildLogon,   new MessageDataId(2, 14, 1) },
		{ message.Greet,   new MessageDataId(2, 17, 1) },
		{ message.EventGuildRanking,   new MessageDataId(2, 18, 3) },
		{ message.NewNormalGuildRanking,   new MessageDataId(2, 18, 1) },
		{ message.UpdateGuildMessageBoard,   new MessageDataId(2, 19, 1) },
	};

	/// <summary>
	/// AddMessage, NewMessage, Title and NoGuide are button and window texts; the rest are reached
	/// from e_GuideKind values through the switch in GetMessage.
	/// </summary>
	public enum message
	{
		AddMessage,
		NewMessage,
		Title,
		NoGuide,
		GuildMotion,
		GuideInvitation,
		GuildVariation,
		Invite,
		Friend,
		ClassUp,
		Present,
		ToInvitationCode,
		FromInvitationCode,
		FriendRequest,
		OpenNewArea,
		OpenNewDungeon,
		GreetingPoint,
		APMax,
		SpareSkillPoint,
		NewTreasureBox,
		ClearedQuest,
		WeaponsFull,
		ArmorsFull,
		AloneGuildLogon,
		Greet,
		EventGuildRanking,
		NewNormalGuildRanking,
		UpdateGuildMessageBoard,
	}

	/// <summary>
	/// メッセージ取得(単体)
	/// </summary>
	public static string GetMessage(message kind)
	{
		return MessageDataLoader.Instance.GetString(sheet, messageIds[kind]);
	}

	/// <summary>
	/// Kinds without a case, All among them, log an error and return an empty string, so the scroll
	/// list would get an empty message.
	/// </summary>
	public static string GetMessage(e_GuideKind kind, string param = null)
	{
		message guidekind;
		switch (kind)
		{
			case e_GuideKind.ClassUp:
				guidekind = message.ClassUp;
				break;
			case e_GuideKind.FriendRequest:
				guidekind = message.FriendRequest;
				break;
			case e_GuideKind.FromInvitationCode:
				guidekind = message.FromInvitationCode;
				break;
			case e_GuideKind.GuildMotion:
				guidekind = message.GuildMotion;
				break;
			case e_GuideKind.GuideInvitaion:
				guidekind = message.GuideInvitation;
				break;
			case e_GuideKind.GuildVariation:
				guidekind = message.GuildVariation;
				break;
			case e_GuideKind.Present:
				guidekind = message.Present;
				break;
			case e_GuideKind.ToInvitationCode:
				guidekind = message.ToInvitationCode;
				break;
			case e_GuideKind.OpenNewArea:
				guidekind = message.OpenNewArea;
				break;
			case e_GuideKind.SpareSkillPoint:
				guidekind = message.SpareSkillPoint;
				break;
			case e_GuideKind.APMax:
				guidekind = message.APMax;
				break;
			case e_GuideKind.NewTreasureBox:
				guidekind = message.NewTreasureBox;
				break;
			case e_GuideKind.ClearedQuest:
				guidekind = message.ClearedQuest;
				break;
			case e_GuideKind.WeaponsFull:
				guidekind = message.WeaponsFull;
				break;
			case e_GuideKind.ArmorsFull:
				guidekind = message.ArmorsFull;
				break;
			case e_GuideKind.GreetingPoint:
				guidekind = message.GreetingPoint;
				break;
			case e_GuideKind.Invite:
				guidekind = message.Invite;
				break;
			case e_GuideKind.AloneGuildLogin:
				guidekind = message.AloneGuildLogon;
				break;
			case e_GuideKind.OpenNewDungeon:
				guidekind = message.OpenNewDungeon;
				break;
			case e_GuideKind.Greet:
				guidekind = message.Greet;
				break;
			case e_GuideKind.EventGuildRanking:
				guidekind = message.EventGuildRanking;
				break;
			case e_GuideKind.NewNormalGuildRanking:
				guidekind = message.NewNormalGuildRanking;
				break;
			case e_GuideKind.UpdateGuildMessageBoard:
				guidekind = message.UpdateGuildMessageBoard;
				break;
			default:
				Debug.LogError("guide kind error");
				return string.Empty;
		}
		// Without a parameter the text is returned as stored, and string.Format is not applied to
		// it.
		if (param == null)
		{
			return GetMessage(guidekind);
		}
		// Example: OpenNewArea with an area name puts that name at {0}. A placeholder beyond {0}
		// in the text would make string.Format throw FormatException.
		return string.Format(GetMessage(guidekind), param);
	}

	// 招待コード　新しいコードを発見した場合に来ます。
	private void OnRecvGmsvToBeFoundInvitationCodeResult(GmsvToBeFoundInvitationCodeResult param)
	{
		switch (param.type)
		{
			case e_GuideType.ToInvitation:
				TryAddOrRemoveItem(e_GuideKind.ToInvitationCode, param.ret);
				break;
			case e_GuideType.FromInvitation:
				TryAddOrRemoveItem(e_GuideKind.FromInvitationCode, param.ret);
				break;
			case e_GuideType.Greet:
				TryAddOrRemoveItem(e_GuideKind.Greet, param.ret);
				break;
		}
	}

	// スタミナ量が変化した場合に来ます。
	private void OnChangedStamina(uint _)
	{
		var maxStamina = COwnPlayerData.Instance.StaminaMax <= COwnPlayerData.Instance.Stamina;
		TryAddOrRemoveItem(e_GuideKind.APMax, APMaxNotified ? false : maxStamina);
	}

	// ギルドに誘われた場合に来ます。
	private void OnRecvGmsvInvitationToMe(GmsvInvitationToMe param)
	{
		// Any pending invitation adds the notice; an empty array removes it.
		TryAddOrRemoveItem(e_GuideKind.GuideInvitaion, (0 < param.invitations.Length));
	}

	// 所持アイテムに変更があった場合に来ます。
	private void OnChangeItem()
	{
		CheckWeaponsFull();
		CheckArmorsFull();
	}

	private void CheckWeaponsFull(){
		// Full means count >= capacity; with a capacity of 100, 100 weapons add the notice and 99
		// remove it.
		var inventoryWeaponsAreFull = havingItems.WeaponsAsList.Count() >= havingItems.InventoryCapacity;
		TryAddOrRemoveItem(e_GuideKind.WeaponsFull, WeaponsFullNotified ? false : inventoryWeaponsAreFull);
	}

	private void CheckArmorsFull(){
		var inventoryArmorsAreFull = havingItems.ArmorsAsList.Count() >= havingItems.InventoryCapacity;
		TryAddOrRemoveItem(e_GuideKind.ArmorsFull, ArmorsFullNotified ? false : inventoryArmorsAreFull);
	}

	// 新しいフレンド申請が来たら来ます。
	private void OnRecvGmsvFriendRequestList(GmsvFriendRequestList param)
	{
		TryAddOrRemoveItem(e_GuideKind.FriendRequest, (0 < param.requests.Length));
	}

	// 合言葉ポイントの通知が来たら来ます。
	private void OnRecvGreetingPoint(GmsvGreetingPoint param)
	{
		// Compares the received points with the daily maximum from the common parameters; reaching
		// it adds the notice unless NotifyGreetingPoint already ran.
		var maxPoint = param.point.Value >= CommonParameterLoader.Instance.getUintData(e_CommonParameter_Int.MAX_RECEIVABLE_GREETINGPOINT_PER_DAY) ? true : false;
		TryAddOrRemoveItem(e_GuideKind.GreetingPoint, GreetingPointNotified ? false : maxPoint);
	}

	// 新しいダンジョンが解放されるときに来ます。
	private void OnRecvGmsvOpenNewDungeonGuideResult(GmsvOpenNewDungeonGuideResult param)
	{
		// When the server reports true, the cleared-mission cache is loaded first, and the notice
		// is added only after it completes and only if the MissionSleipnir map is cleared. In that
		// case the World group's Guild_Count menu icon is also flagged new.
		if (param.ret)
		{
			ClearedMissionCache.Load().OnComplete(cache =>
			{
				if (cache.Result.ClearedMaps.ContainsKey(TutorialConfig.MissionSleipnir))
				{
					TryAddItem(e_GuideKind.OpenNewDungeon);
					MainScene.Instance.MainMenu.SetNewIcon(CMainMenu.Group.World, CMainMenu.Item.Guild_Count, true);
					MainScene.Instance.MainMenu.CheckNewIcon();
				}
				else
				{
					RemoveItem(e_GuideKind.OpenNewDungeon);
				}
			}).Start(new CoroutineRunner(this));
		}
		else
		{
			RemoveItem(e_GuideKind.OpenNewDungeon);
		}
	}

	// クラスチェンジ可能時来ます。
	private void OnRecvGmsvTellPossibleToChangeToHigherClass(GmsvTellPossibleToChangeToHigherClass param)
	{
		TryAddOrRemoveItem(e_GuideKind.ClassUp, param.possible);
	}

	// 新規プレゼントを受け取った時に通知されます。
	private void OnRecvGmsvResultCheckNewPresent(GmsvResultCheckNewPresent param)
	{
		TryAddOrRemoveItem(e_GuideKind.Present, param.existence);
	}

	// ギルドランキングガイドの通知を受け取ったら来ます。
	private void OnRecvGuildRankingGuideNotification(GmsvGuildRankingGuideNotification param)
	{
		// The two ranking notices are decided separately from the two flags.
		TryAddOrRemoveItem(e_GuideKind.EventGuildRanking, param.notification.isOpenEvent);
		TryAddOrRemoveItem(e_GuideKind.NewNormalGuildRanking, param.notification.isOpenNewNormal);
	}

	// ギルド掲示板ガイドの通知を受け取ったら来ます。
	private void OnRecvGmsvGuildMessageBoardGuideNotification(GmsvGuildMessageBoardGuideNotification param)
	{
		// The notice is added whatever the message contains; nothing in this class removes it.
		TryAddOrRemoveItem(e_GuideKind.UpdateGuildMessageBoard, true);
	}

	/// <summary>
	/// Clearing isFinishedFade makes the next AnimationCheck wait for Update to see an idle fader
	/// again. Most checkers only send a request or start a cache load, so their results arrive
	/// later through the handlers above, each of which starts its own animation. With animationFlag
	/// false, one AnimationCheck also runs now, based on the current items.
	/// </summary>
	public void GuideCheck(e_GuideKind kind, bool animationFlag = false)
	{
		isFinishedFade = false;
		NGUITools.SetActive(newMark, false);
		NGUITools.SetActive(newMarkBlink, false);

		if (MainScene.IsTown() && guideCommands != null) {
			// All runs every checker. Any other kind runs only the checkers that list it, and
			// passes the kind along so checkers with several kinds can limit their work.
			if (kind == e_GuideKind.All) {
				guideCommands.ForEach(task =>
					{
						task.Check(kind, this);
					});
			}else{
				var list = guideCommands.FindAll(task =>{
					return task.Kinds().Any(x => x == kind);
				});

				list.ForEach(x =>{
					x.Check(kind, this);
				});
			}
		}
			
		if (!animationFlag) {
			StartCoroutine(AnimationCheck(false));
		}
	}

	/// <summary>
	/// Kinds() drives the filtering in GuideCheck, and Check starts the query that ends up adding
	/// or removing notices on the parent.
	/// </summary>
	interface GuideChecker
	{
		List<e_GuideKind> Kinds();
		void Check(e_GuideKind kind, Guide parent);
	}

	class ClassUpGuideChecker : GuideChecker
	{
		public List<e_GuideKind> Kinds() {
			var list = new List<e_GuideKind>();
			list.Add(e_GuideKind.ClassUp);
			return list;
		}

		public void Check(e_GuideKind kind, Guide parent)
		{
			// The reply arrives through OnRecvGmsvTellPossibleToChangeToHigherClass.
			CGmClCli.Instance.sendGmsvIsPossibleToChangeToHigherClass(new GmsvIsPossibleToChangeToHigherClass());
		}

	}

	class GuildGuideChecker : GuideChecker
	{
		public List<e_GuideKind> Kinds() {
			var list = new List<e_GuideKind>();
			list.Add(e_GuideKind.GuildMotion);
			list.Add(e_GuideKind.GuildVariation);
			list.Add(e_GuideKind.GuideInvitaion);
			return list;
		}

		/// <summary>
		/// Collects the requested guild kinds, loads GuildCache with true, and then calls only the
		/// matching checks on the loaded data. Called from GuideCheck, kind is All or one of these
		/// three, so the set is never empty there.
		/// </summary>
		public void Check(e_GuideKind kind, Guide parent)
		{
			var kinds = new HashSet<e_GuideKind>();
			if (kind == e_GuideKind.All || kind == e_GuideKind.GuildMotion){
				kinds.Add(e_GuideKind.GuildMotion);
			}
			if (kind == e_GuideKind.All || kind == e_GuideKind.GuideInvitaion){
				kinds.Add(e_GuideKind.GuideInvitaion);
			}
			if (kind == e_GuideKind.All || kind == e_GuideKind.GuildVariation){
				kinds.Add(e_GuideKind.GuildVariation);
			}

			if (kinds.Count > 0) {
				GuildCache.Load(true).OnComplete(x =>
					{
						if (kinds.Contains(e_GuideKind.GuildMotion)) {
							x.Result.CheckApply();
						}
						if (kinds.Contains(e_GuideKind.GuideInvitaion)) {
							x.Result.CheckInvitation();
						}
						if (kinds.Contains(e_GuideKind.GuildVariation)) {
							x.Result.CheckVariation();
						}
					}).Start(new CoroutineRunner(parent));
			}
		}
	}

	class ToInvitationCodeGuideChecker : GuideChecker
	{
		public List<e_GuideKind> Kinds() {
			var list = new List<e_GuideKind>();
			list.Add(e_GuideKind.ToInvitationCode);
			return list;
		}

		public void Check(e_GuideKind kind, Guide parent)
		{
			// Sent without setting type, unlike the two checkers below; every reply is handled in
			// OnRecvGmsvToBeFoundInvitationCodeResult.
			CGmClCli.Instance.sendGmsvToBeFoundInvitationCodeRequest(new GmsvToBeFoundInvitationCodeRequest());
		}
	}

	class FromInvitationCodeChecker : GuideChecker
	{
		public List<e_GuideKind> Kinds() {
			var list = new List<e_GuideKind>();
			list.Add(e_GuideKind.FromInvitationCode);
			return list;
		}
		public void Check(e_GuideKind kind, Guide parent)
		{
			CGmClCli.Instance.sendGmsvToBeFoundInvitationCodeRequest(new GmsvToBeFoundInvitationCodeRequest()
				{
					type = e_GuideType.FromInvitation
				});
		}
	}

	class GreetGuideChecker : GuideChecker
	{
		public List<e_GuideKind> Kinds() {
			var list = new List<e_GuideKind>();
			list.Add(e_GuideKind.Greet);
			return list;
		}

		public void Check(e_GuideKind kind, Guide parent)
		{
			CGmClCli.Instance.sendGmsvToBeFoundInvitationCodeRequest(new GmsvToBeFoundInvitationCodeRequest()
				{
					type = e_GuideType.Greet
				});
		}
	}

	class OpenAreaGuideChecker : GuideChecker
	{
		public List<e_GuideKind> Kinds() {
			var list = new List<e_GuideKind>();
			list.Add(e_GuideKind.OpenNewArea);
			return list;
		}

		private static readonly MessageDataSheetName areaDataSheetName =
			MessageDataSheetNames.AREA;

		/// <summary>
		/// Scans the cleared maps for one that opens an area. The area is skipped when any cleared
		/// map already has it as its parent area. The first area left gives the name from the AREA
		/// sheet; with none left, the notice is removed and name stays null.
		/// </summary>
		public void Check(e_GuideKind kind, Guide parent)
		{
			ClearedMissionCache.Load().OnComplete(cache =>
			{
				string name = null;
				bool result = false;
				foreach (var mapId in cache.Result.ClearedMaps.Keys)
				{
					var info = cache.Result.ClearedMaps[mapId];
					if (info.OpenAreaId == MulId.Zero)
						continue;
					// OpenAreaIdのエリアに完了済みのマップがあったら表示しない
					if (cache.Result.ClearedMaps.Values.Any(x => x.ParentAreaId == info.OpenAreaId))
						continue;

					name = MessageDataLoader.Instance.GetString(
							areaDataSheetName, new MessageDataId(info.OpenAreaId.Value));
					result = true;
					break;
				}
				parent.TryAddOrRemoveItem(e_GuideKind.OpenNewArea, result, name);
			}).Start(new CoroutineRunner(parent));
		}
	}

	class FriendGuideChecker : GuideChecker
	{
		public List<e_GuideKind> Kinds() {
			var list = new List<e_GuideKind>();
			list.Add(e_GuideKind.FriendRequest);
			return list;
		}
	
		public void Check(e_GuideKind kind, Guide parent)
		{
			CGmClCli.Instance.sendGmsvRequestFriendRequestList(new GmsvRequestFriendRequestList());
		}
	}

	class SpareSkillPointGuideChecker : GuideChecker
	{
		public List<e_GuideKind> Kinds() {
			var list = new List<e_GuideKind>();
			list.Add(e_GuideKind.SpareSkillPoint);
			return list;
		}
	
		public void Check(e_GuideKind kind, Guide parent)
		{
			SkillCache.Load().OnComplete(x =>{
				// Compares against the parent's serialized threshold once the skill cache has
				// loaded.
				parent.TryAddOrRemoveItem(e_GuideKind.SpareSkillPoint, x.Result.CurrentSkillPoint >= parent.SkillPointNotifyThreshold);
			}).Start(new CoroutineRunner(parent));
		}
	}

	class APMaxGuideChecker : GuideChecker
	{
		public List<e_GuideKind> Kinds() {
			var list = new List<e_GuideKind>();
			list.Add(e_GuideKind.APMax);
			return list;
		}

		public void Check(e_GuideKind kind, Guide parent)
		{
			// Uses the same path as the stamina event, so the APMaxNotified flag applies here as
			// well.
			parent.OnChangedStamina(COwnPlayerData.Instance.Stamina);
		}

	}

	class PresentBoxChecker : GuideChecker
	{
		public List<e_GuideKind> Kinds() {
			var list = new List<e_GuideKind>();
			list.Add(e_GuideKind.Present);
			return list;
		}

		public void Check(e_GuideKind kind, Guide parent)
		{
			// The request is sent only when All or Present is asked for.
			if(kind == e_GuideKind.All || kind == e_GuideKind.Present){
				CGmClCli.Instance.sendGmsvCheckNewPresent(new GmsvCheckNewPresent());
			}
		}

	}

	class NewTreasureBoxGuideChecker : GuideChecker
	{
		public List<e_GuideKind> Kinds() {
			var list = new List<e_GuideKind>();
			list.Add(e_GuideKind.NewTreasureBox);
			return list;
		}

		public void Check(e_GuideKind kind, Guide parent)
		{
			HavingTreasureBoxCache.Load().OnComplete(cache =>
				{
					// Any held treasure box adds the notice and flags the treasure open button as
					// new; none removes it.
					if (cache.Result.havingTreasureBoxes.GetTreasureBoxes().Count() > 0) {
						parent.TryAddItem(e_GuideKind.NewTreasureBox);
						MainScene.Instance.MainMenu.TreasureOpenButton.SetNewIcon(true);
					} else {
						parent.RemoveItem(e_GuideKind.NewTreasureBox);
					}
				}).Start(new CoroutineRunner(parent));
		}

	}

	class ClearedQuestGuideChecker : GuideChecker
	{
		public List<e_GuideKind> Kinds() {
			var list = new List<e_GuideKind>();
			list.Add(e_GuideKind.ClearedQuest);
			return list;
		}

		public void Check(e_GuideKind kind, Guide parent)
		{
			AcceptedQuestCache.Load().OnComplete(cache =>
				{
					var instance = cache.Result;
					// Added when at least one accepted quest is in the QuestCleared state, removed
					// otherwise.
					parent.TryAddOrRemoveItem(e_GuideKind.ClearedQuest,
						instance.AcceptedQuestList.Any(no => instance.GetQuestConditionIndex(no) == QuestState.QuestCleared));
				}).Start(new CoroutineRunner(parent));
		}
	}

	class ItemFullGuideChecker : GuideChecker
	{
		public List<e_GuideKind> Kinds() {
			var list = new List<e_GuideKind>();
			list.Add(e_GuideKind.WeaponsFull);
			list.Add(e_GuideKind.ArmorsFull);
			return list;
		}

		public void Check(e_GuideKind kind, Guide parent)
		{
			// Runs only the inventory checks that were asked for; both apply their own Notified
			// flags.
			if (kind == e_GuideKind.All || kind == e_GuideKind.WeaponsFull) {
				parent.CheckWeaponsFull();
			}
			if (kind == e_GuideKind.All || kind == e_GuideKind.ArmorsFull) {
				parent.CheckArmorsFull();
			}
		}
	}

	class GreetingPointGuideChecker : GuideChecker
	{
		public List<e_GuideKind> Kinds() {
			var list = new List<e_GuideKind>();
			list.Add(e_GuideKind.GreetingPoint);
			return list;
		}

		public void Check(e_GuideKind kind, Guide parent)
		{
			// Once NotifyGreetingPoint has run, no request is sent, so the notice cannot return
			// this way.
			if (!parent.GreetingPointNotified) {
				CGmClCli.Instance.sendGmsvRequestGreetingPoint(null);
			}
		}

	}

	class InviteGuideChecker : GuideChecker
	{
		public List<e_GuideKind> Kinds() {
			var list = new List<e_GuideKind>();
			list.Add(e_GuideKind.Invite);
			return list;
		}

		public void Check(e_GuideKind kind, Guide parent)
		{
			// The reply arrives through OnRecvGmsvInvitationToMe.
			CGmClCli.Instance.sendGmsvRequestInvitationToMe(new GmsvRequestInvitationToMe());
		}
	}

	class AloneGuildLoginGuideChecker : GuideChecker
	{
		public List<e_GuideKind> Kinds() {
			var list = new List<e_GuideKind>();
			list.Add(e_GuideKind.AloneGuildLogin);
			return list;
		}

		public void Check(e_GuideKind kind, Guide parent)
		{

		}
	}

	class OpenNewDungeonGuideChecker : GuideChecker
	{
		public List<e_GuideKind> Kinds() {
			var list = new List<e_GuideKind>();
			list.Add(e_GuideKind.OpenNewDungeon);
			return list;
		}

		public void Check(e_GuideKind kind, Guide parent)
		{
			// The reply arrives through OnRecvGmsvOpenNewDungeonGuideResult, which still checks
			// the cleared-mission cache.
			CGmClCli.Instance.sendGmsvOpenNewDungeonGuideRequest(new GmsvOpenNewDungeonGuideRequest());
		}
	}

	class GuildRankingGuideChecker : GuideChecker
	{
		public List<e_GuideKind> Kinds() {
			var list = new List<e_GuideKind>();
			list.Add(e_GuideKind.EventGuildRanking);
			list.Add(e_GuideKind.NewNormalGuildRanking);
			return list;
		}

		public void Check(e_GuideKind kind, Guide parent)
		{
			// The reply sets both ranking notices in OnRecvGuildRankingGuideNotification.
			CGmClCli.Instance.sendGmsvRequestGuildRankingGuideNotification(new GmsvRequestGuildRankingGuideNotification());
		}
	}

	class GuildMessageBoardGuideChecker : GuideChecker
	{
		public List<e_GuideKind> Kinds() {
			var list = new List<e_GuideKind>();
			list.Add(e_GuideKind.UpdateGuildMessageBoard);
			return list;
		}

		public void Check(e_GuideKind kind, Guide parent)
		{
			// Any reply adds the message-board notice in
			// OnRecvGmsvGuildMessageBoardGuideNotification.
			CGmClCli.Instance.sendGmsvRequestGuildMessageBoardGuideNotification(new GmsvRequestGuildMessageBoardGuideNotification());
		}
	}
}
