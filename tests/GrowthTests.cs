using System.Linq;
using Aiming.IteratorTasks;
using Servers;
using SolteRex;
using UnityEngine;
using Xunit;

// Skills, class-up, quests and tutorials (with the player flags) through the game's own caches and senders, against the game-server stand-in.
[Collection("Engine")]
public class GrowthTests : EngineTest
{
	public override void Dispose()
	{
		if (scene != null) Object.DestroyImmediate(scene);
		base.Dispose();
	}
	GameObject scene;

	static ushort[] Nos(System.Collections.Generic.IEnumerable<QuestNo> list) { return list.Select(q => q.Value).ToArray(); }

	// The quest caches fill from the server, and the main scene's quest window lists the shipped quests by their
	// names, the first selected; accept, abandon and reward (as QuestWindow sends them) move a quest between the caches (an
	// accepted quest's list row offers abandoning); accepting over the limit is refused and leaves the caches as they were; the
	// window's rows ask accepting and abandoning, and tell the limit, by the quest's name;
	// the reward's money reaches the own player's status, which keeps the character's experience.
	[Fact]
	public void QuestsAcceptAbandonRewardThroughCaches()
	{
		var me = Enter(typeof(QuestDataLoader));
		var acceptable = Run(AcceptableQuestCache.Load());
		var accepted = Run(AcceptedQuestCache.Load());
		var completed = Run(CompletedQuestCache.Load());
		Assert.Equal(new ushort[] { 1, 2, 3 }, Nos(acceptable.AcceptableQuestList));
		var main = WindowScene();
		scene = main.gameObject;
		Set(main, "_questWindow", QuestWindowPrefab());
		Seed();
		var window = main.OpenQuestWindow();
		Frames(() => window.GetComponentsInChildren<QuestItem>().Length == 3 && ((UISysFontLabel)Get(window, "m_QuestName")).Text == "スライム退治");
		Assert.Equal(new[] { "スライム退治", "新人サポート", "宝箱を開けよう" }, window.GetComponentsInChildren<QuestItem>().Select(i => ((UISysFontLabel)Get(i, "m_TitleLabel")).Text));

		CGmClCli.Instance.sendGmsvAcceptQuest(new GmsvAcceptQuest { questNo = new QuestNo(1) });
		CGmClCli.Instance.sendGmsvAcceptQuest(new GmsvAcceptQuest { questNo = new QuestNo(2) });
		Frames(() => accepted.AcceptedQuestList.Count == 2);
		Assert.Equal(new ushort[] { 3 }, Nos(acceptable.AcceptableQuestList));
		Assert.Equal(100u, accepted.GetQuestBasicData(new QuestNo(1)).rewardMoney);
		// The list row of an accepted quest (its state as the server sent it) offers abandoning: button 1.
		var row = Build<QuestItem>(null, "QuestItem");
		row.State = new QuestItem.QuestListState { QuestState = accepted.GetQuestConditionIndex(new QuestNo(2)) };
		EngineHost.Frame();
		var action = (UIStateSprite)Get(row, "m_ActionButton");
		Assert.True(action.gameObject.activeSelf);
		Assert.Equal(1, action.State);

		// Quest 3's row accepts through the window's question (by the quest's name); the yes is refused for the limit (the
		// window's notice). Quest 1's row abandons through its question, and the window's reply handler lifts its darkening.
		GmsvAcceptQuestReply refused = null;
		CGmClCli.Instance.OnRecvGmsvAcceptQuestReply += r => refused = r;
		Handle(main, "GmsvAcceptQuestReply", "ReceiveAcceptQuestReply");
		void Ask(ushort no, string text)
		{
			QuestItem item = null;
			CommonWindow ask = null;
			Frames(() => (item = window.GetComponentsInChildren<QuestItem>().FirstOrDefault(i => i.State.BasicData.questNo.Value == no)) != null);
			Click((Component)Get(item, "m_ActionButton"));
			Frames(() => (ask = Dialog(text)) != null);
			Click(ask.Buttons[0]);
		}
		CommonWindow Dialog(string text) { return window.GetComponentsInChildren<CommonWindow>().FirstOrDefault(c => c.GetComponentsInChildren<UISysFontLabel>().Any(l => l.Text == text)); }
		Ask(3, "「宝箱を開けよう」を受けますか？");
		Frames(() => refused != null);
		Assert.Equal(AcceptQuestResult.acceptableMaxNum, refused.result);
		Frames(() => Dialog("受けられるクエストの数が上限に達したため、「宝箱を開けよう」を受けられません。") != null);
		Assert.Equal(new ushort[] { 1, 2 }, Nos(accepted.AcceptedQuestList));

		Ask(1, "「スライム退治」を破棄しますか？");
		Frames(() => acceptable.AcceptableQuestList.Count == 2 && main.Darken.Count == 0);
		Assert.Equal(new ushort[] { 2 }, Nos(accepted.AcceptedQuestList));

		lock (Game.Accounts) { me.Quests[2] = QuestState.QuestCleared; me.Exp = 40; }
		CGmClCli.Instance.sendGmsvReceiveQuestReward(new GmsvReceiveQuestReward { questNo = new QuestNo(2) });
		Frames(() => completed.CompletedQuestList != null && completed.CompletedQuestList.Count == 1 && accepted.AcceptedQuestList.Count == 0);
		Assert.Equal(new ushort[] { 2 }, Nos(completed.CompletedQuestList));
		Frames(() => COwnPlayerData.Instance.Money == 200);
		Assert.Equal(40u, COwnPlayerData.Instance.NowExp);
	}

	// The quest window as its prefab holds it (an asset: it does not wake): its tab buttons' backgrounds, its paged list (five a page) with the parts it finds by name,
	// its rows (their background), its detail's table and reward rows (a label and an item slot with the parts it finds), the rest filled.
	static QuestWindow QuestWindowPrefab()
	{
		EngineHost.RegisterAsset("QuestItem", () => { var i = Build<QuestItem>(null, "QuestItem"); Build<UIStateSprite>(i, "Background"); return i.gameObject; });
		EngineHost.RegisterAsset("QuestWindow", () =>
		{
			var w = Build<QuestWindow>(null, "QuestWindow");
			foreach (var f in new[] { "m_QuestTypeNormal", "m_QuestTypeEvent", "m_QuestTypeDaily" }) Build<UIStateSprite>((Component)Get(w, f), "Background");
			var list = (UIPageScrollList)Get(w, "m_QuestScrollList");
			Set(list, "_maxPerPage", 5);
			foreach (var b in new[] { "PrevButton", "NextButton" }) Build<Transform>(list.GetComponentInChildren<UIPageControlPanel>(), b);
			Build<Transform>(list, "VoidArea");
			Build<UIGrid>(list.GetComponentInChildren<UIDraggablePanel>(), "Grid");
			foreach (var f in new[] { "m_QuestListItemPrefab", "m_EndedQuestListItemPrefab" }) Set(w, f, Resources.Load("QuestItem"));
			var detail = (QuestDetailItem)Get(w, "m_QuestDetailItem");
			detail.gameObject.AddComponent<UITable>();
			foreach (var row in new[] { detail.m_RewardMoney, detail.m_RewardItem })
			{
				Part<UISysFontLabel>(row, "Label");
				var slot = Build<ItemSlot>(row.transform, "ItemSlot").gameObject;
				Part<UIIconSprite>(slot, "icon");
				Part<UIStateSprite>(slot, "rarityIcon").gameObject.AddComponent<RarityIcon>();
				Part<UISprite>(slot, "fading_red");
			}
			return w.gameObject;
		});
		return ((GameObject)Resources.Load("QuestWindow")).GetComponent<QuestWindow>();
	}

	// A tutorial's completion report sets the player flag the tutorials' table pairs with it (of another
	// name), which reaches the own player's flag memory that the tutorials ask. The treasure tutorial's quest (the shipped
	// quest 3), accepted on the tutorial's request, reaches the accepted-quest cache.
	[Fact]
	public void TutorialReportSetsPairedFlagAndAcceptsQuest()
	{
		Enter();
		Assert.False(TutorialFactory.IsPlayerFlag(PlayerFlag.completeSellTutorial));
		TutorialFactory.sendGmsvTutorialCompletionReport(TutorialCompletionReport.sellTutorialCompleted);
		Frames(() => TutorialFactory.IsPlayerFlag(PlayerFlag.completeSellTutorial));
		Assert.False(TutorialFactory.IsPlayerFlag(PlayerFlag.completeDungeonTutorial));

		var accepted = Run(AcceptedQuestCache.Load());
		CGmClCli.Instance.sendGmsvAutomaticallyAcceptQuestByTutorial(new GmsvAutomaticallyAcceptQuestByTutorial { questId = TutorialConfig.treasureBoxQuest });
		Frames(() => accepted.AcceptedQuestList.Count == 1);
		Assert.Equal(new ushort[] { 3 }, Nos(accepted.AcceptedQuestList));
	}

	// A mission cleared in battle is in the cleared-mission cache (the tutorials and maps read it) with its time.
	[Fact]
	public void ClearedMissionCacheLoaded()
	{
		var me = Enter(typeof(AreaMapDataLoader));  // the cache looks its maps up
		lock (Game.Accounts) me.Map = TutorialConfig.MissionForest5;
		Game.EndMission(me, true, 90000, 0);
		var cache = Run(ClearedMissionCache.Load());
		Assert.Equal(System.TimeSpan.FromSeconds(90), cache.Results[TutorialConfig.MissionForest5].Time);
	}

	// The skill cache reads the character's points; the main scene opens the skill window (as its prefab holds it) on
	// every group of the class's tree, none learnt; for each group in turn (the second unlocked by the first's point), its
	// icon shows its skill's name and its step's comment in the information view, and its add, commit and the confirmation's commit learn it,
	// which the window and the skill cache then show. Its reset is refused for want of paid points (billing answers
	// unpaid) and offers buying them.
	[Fact]
	public void SkillStatusThenUnpaidReset()
	{
		var me = Enter(typeof(SkillSrcDataLoader));
		lock (Game.Accounts) me.Level = 5;
		var skills = Run(SkillCache.Load());
		Assert.Equal(5, skills.AllSkillPoint.Value);
		Assert.Equal(5, skills.CurrentSkillPoint.Value);
		Assert.Equal(7, skills.ActiveSkills.Count);
		var main = WindowScene();
		scene = main.gameObject;
		Set(main, "_skillWindowPrefab", Prefab(SkillWindowPrefab));
		var window = main.OpenSkillWindow();
		var points = window.FindChildAs<UISysFontLabel>("CurrentPointLabel");
		var commit = window.FindChildAs<UIButton>("CommitButton");
		Frames(() => window.FindChildAs<UISysFontLabel>("column1", "Level") != null && window.ShowSkillLearnFinished);
		foreach (var (column, name, comment, left) in new[] { ("column0", "突き", "剣で前方の敵を突く。", 4), ("column1", "薙ぎ払い", "剣で周りの敵を薙ぎ払う。", 3) })
		{
			var level = window.FindChildAs<UISysFontLabel>(column, "Level");
			Assert.Equal("0/1", level.Text);
			Click(window.FindChildObject(column, "Icon"));
			Frames(() => window.GetComponentsInChildren<UISysFontLabel>().Any(x => x.name == "CommentLabel" && x.Text == comment));
			Assert.Contains(window.GetComponentsInChildren<UISysFontLabel>(), x => x.name == "SkillName" && x.Text == name);
			Click(window.FindChildObject("AddButton"));
			Frames(() => level.Text == "1/1" && points.Text == left.ToString() && commit.isEnabled);
			Click(commit);
			SkillLevelUpConfirmDialog confirm = null;
			Frames(() => (confirm = window.GetComponentInChildren<SkillLevelUpConfirmDialog>()) != null && confirm.OnClickCommitButtonAction != null);
			Click((UIButton)Get(confirm, "commitButton"));
			// Committed: the cache holds the group, and the window's points no longer show a planned change.
			Frames(() => skills.LearnedSkills.Count == 5 - left && points.color == Color.white);
			Assert.Equal(left, skills.CurrentSkillPoint.Value);
			Assert.Equal("1/1", level.Text);
			Assert.False(commit.isEnabled);
		}

		GmsvResponseSkillResetByVLPoint reset = null;
		CGmClCli.Instance.OnRecvGmsvResponseSkillResetByVLPoint += r => reset = r;
		Seed();
		Click(window.FindChildObject("ResetButton"));
		Frames(() => reset != null && window.GetComponentInChildren<CommonWindow>() != null);
		Assert.False(reset.success);
		Assert.Equal(0, reset.usablePoint.Value);
		Assert.Contains(string.Format(ShippedTables.Messages[("SYSM", 20, 100, 26)], reset.requirePoint.Value, 0), window.GetComponentInChildren<CommonWindow>().GetComponentsInChildren<UISysFontLabel>().Select(l => l.Text));
	}

	// The skill window as its prefab holds it: the learn panel (its buttons, scroll, information view), the slot panel,
	// waiter, blocker and close button; the column, icon and confirmation prefabs.
	static SkillWindow SkillWindowPrefab(GameObject g)
	{
		GameObject Labels(GameObject o, string names) { foreach (var n in names.Split(' ', System.StringSplitOptions.RemoveEmptyEntries)) Part<UISysFontLabel>(o, n); return o; }
		var w = g.AddComponent<SkillWindow>();
		var learn = Labels(Part<UIPanel>(g, "LearnPanel").gameObject, "CurrentPointLabel");
		foreach (var n in new[] { "SwitchToSlotButton", "AddButton", "SubButton", "ResetButton", "CommitButton", "ClearButton" }) Part<UIButton>(learn, n).gameObject.AddComponent<BoxCollider>();
		Part<UIGrid>(Part<UIPanel>(learn, "LearnScroll").gameObject.AddComponent<UIDraggablePanel>().gameObject, "Grid");
		var bar = Part<Transform>(learn, "ScrollBarLearn").gameObject;
		Part<BoxCollider>(bar, "Foreground"); Part<BoxCollider>(bar, "Background");
		var info = Part<UIDraggablePanel>(learn, "Information");
		info.verticalScrollBar = Part<UIScrollBar>(learn, "InformationBar");
		Part<UITable>(info.gameObject, "Table");
		var view = info.gameObject.AddComponent<SkillInformationView>();
		Set(view, "skillNameLabel", Part<UISysFontLabel>(learn, "SkillName"));
		foreach (var (f, n) in new[] { ("skillLevelTextPrefab", "SkillTypeLabel LevelLabel LevelName CommentLabel"), ("skillCoolTimeTextPrefab", "Name CoolTimeLabel"),
			("skillMpTextPrefab", "Name MpLabel"), ("skillSeparatePrefab", ""), ("skillConstraintTextPrefab", "") })
			Set(view, f, Labels(new GameObject(f), n));
		Set(((GameObject)Get(view, "skillLevelTextPrefab")).transform.Find("SkillTypeLabel").gameObject.AddComponent<SysFontLabelMessageDataReader>(), "sheetName", "SYSM");
		var weapons = (GameObject)Get(view, "skillConstraintTextPrefab");
		Part<UISprite>(weapons, "AllIcon"); Part<UIGrid>(weapons, "Grid");
		var slot = Part<UIPanel>(g, "SlotPanel").gameObject;
		foreach (var n in new[] { "SwitchToLearnButton", "PalettePageLeftButton", "PalettePageRightButton" }) Part<UIButton>(slot, n);
		Build<UIPageDots>(slot.transform, "PageDots");
		Part<Transform>(Part<Transform>(slot, "Slot").gameObject, "bg");
		Build<SuspendForLoadScreen>(g.transform, "Waiter");
		Part<BoxCollider>(g, "Collider"); Part<BoxCollider>(g, "CloseButton");
		var column = Labels(new GameObject("Column"), "RequiredPointLabel");
		Part<Transform>(column, "BackgroundLocked");
		Part<TweenGage>(Part<Transform>(column, "BackgroundReleased").gameObject, "Sprite (skill_point_gauge)");
		var icon = new GameObject("SkillIcon");
		var fg = Labels(Part<Transform>(icon, "Foreground").gameObject, "Level");
		foreach (var n in new[] { "Equip", "New", "Lock", "ActiveSkillMarker", "PassiveSkillMarker", "Max", "LevelBg" }) Part<UISprite>(fg, n);
		var bg = Part<Transform>(icon, "Background").gameObject;
		Part<UISkillIcon>(fg, "Icon"); Part<UISkillIcon>(bg, "Slot"); Part<UISprite>(bg, "Cursor");
		var confirm = Build<SkillLevelUpConfirmDialog>(null, "SkillLevelUpConfirmDialog");
		Set(confirm, "skillLevelUpConfirmComponent", new SkillLevelUpConfirmComponent { table = Part<UITable>(confirm.gameObject, "Table"),
			scrollList = Part<UIDraggablePanel>(confirm.gameObject, "Scroll"), listItemPrefab = Labels(new GameObject("Item"), "ExpectedLevel OriginLevel SkillName") });
		foreach (var (f, v) in new (string, Object)[] { ("skillColumnPrefab", column), ("skillIconPrefab", icon), ("skillLevelUpConfirmDialogPrefab", confirm) }) Set(w, f, v);
		return w;
	}

	static T Part<T>(GameObject parent, object owner, string field) where T : Component
	{
		var g = new GameObject(field);
		g.transform.parent = parent.transform;
		var t = g.AddComponent<T>();
		var type = owner.GetType();
		while (type.GetField(field, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic) == null) type = type.BaseType;
		type.GetField(field, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).SetValue(owner, t);
		return t;
	}

	// The class-up (or change) window with its views and darken, as its prefab holds them.
	static W ClassWindow<W, D>() where W : ClassUpWindow where D : ClassUpDetailView
	{
		var root = new GameObject(typeof(W).Name);
		root.SetActive(false);
		var window = root.AddComponent<W>();
		var select = Part<ClassUpSelectView>(root, window, "_selectView");
		Part<UIButton>(select.gameObject, select, "_closeButton");
		Part<ClassUpModelItem>(select.gameObject, select, "_classUpModel_left");
		Part<ClassUpModelItem>(select.gameObject, select, "_classUpModel_right");
		var detail = Part<D>(root, window, "_detailView");
		Part<UIButton>(detail.gameObject, detail, "_buttonOK");
		Part<UIButton>(detail.gameObject, detail, "_buttonCancel");
		var darken = Part<Garvoria.UI.DarkenComponent>(root, window, "darken");
		Part<SuspendForLoadScreen>(darken.gameObject, darken, "waiter").gameObject.AddComponent<UIPanelAlphaImmediate>();
		root.SetActive(true);
		EngineHost.Frame();
		return window;
	}

	// The class-up window sends the chosen higher class, as its dialog's OK does; the reply sets the own
	// player's class and closes the window.
	[Fact]
	public void ClassUpWindowChangesOwnClass()
	{
		var me = Enter();
		lock (Game.Accounts) me.Level = 20;
		var window = ClassWindow<ClassUpWindow, ClassUpDetailView>();
		Call(window, "SendGmsvRequestChangingToHigherClass", e_Class.Berserk, true);
		Frames(() => window == null);
		Assert.Equal(e_Class.Berserk, COwnPlayerData.Instance.PlayerClass);
		lock (Game.Accounts) Assert.Equal(e_Class.Berserk, me.Class);
	}

	// The class-change window refuses a submit before a payment is known; the class-change ticket synced at the
	// character's login makes a chosen class take the ticket, and its OK sends the change under the main scene's
	// darken; the reply sets the own player's class and closes it, and the server's notice leaves no ticket.
	[Fact]
	public void ClassChangeWindowByTicket()
	{
		var me = Enter(c => c.ClassChangeTickets = 1);
		var main = WindowScene();
		scene = main.gameObject;
		var (window, ok) = ChangeWindow(main);

		Call(window, "OnSubmit", e_Class.Rogue);
		for (var i = 0; i < 20; i++) EngineHost.Frame();
		Assert.True(window != null);
		lock (Game.Accounts) Assert.Equal(e_Class.Fighter, me.Class);

		typeof(ClassUpWindow).GetMethod("OnSelectClass", Fields).Invoke(window, new object[] { e_Class.Rogue });
		Assert.Equal(ClassChangeWindow.PaymentType.Ticket, Get(window, "_paymentType"));
		UIClickListener.Get(ok.gameObject).onClick(ok.gameObject);
		Frames(() => window == null);
		Assert.Equal(e_Class.Rogue, COwnPlayerData.Instance.PlayerClass);
		lock (Game.Accounts) Assert.Equal(0, me.ClassChangeTickets);
		Assert.Equal(0, COwnPlayerData.Instance.CountableItems[TicketKind.ClassChange].Value);
	}

	// The class-change window as its prefab holds it (its detail view the change one, its shop a prefab), woken once
	// whole under the main scene; its detail view's OK.
	static (ClassChangeWindow, UIButton) ChangeWindow(MainScene main)
	{
		Seed();
		var holder = new GameObject("Holder");
		holder.SetActive(false);
		holder.transform.parent = main.transform;
		var window = Build<ClassChangeWindow>(holder.transform, "ClassChangeWindow");
		window.gameObject.layer = main.Anchor.gameObject.layer;
		Object.DestroyImmediate(((Component)Get(window, "_detailView")).gameObject);
		Set(window, "_detailView", Build<ClassChangeDetailView>(window, "_detailView"));
		Object.DestroyImmediate(((Component)Get(window, "_chargeVLPointViewPrefab")).gameObject);
		var prefabs = new GameObject("Prefabs");
		prefabs.SetActive(false);
		prefabs.transform.parent = main.transform;
		Set(window, "_chargeVLPointViewPrefab", Build<ChargeVLPointController>(prefabs.transform, "ChargeVLPointView"));
		var detail = Get(window, "_detailView");
		var ok = (UIButton)Get(detail, "_buttonOK");
		// The labels the views find by name.
		new GameObject("Label").AddComponent<SysFontLabelMessageDataReader>().transform.parent = ok.transform;
		new GameObject("Label").AddComponent<UISysFontLabel>().transform.parent = ((Component)Get(typeof(ClassUpDetailView).GetField("_classUpModel", Fields).GetValue(detail), "_selectButton")).transform;
		new GameObject("Label").AddComponent<UISysFontLabel>().transform.parent = ((Component)typeof(ClassUpDetailView).GetField("_scrollContents", Fields).GetValue(detail)).transform;
		holder.SetActive(true);
		EngineHost.Frame();
		return (window, ok);
	}

	// Paid: with no ticket the chosen class asks the server for points; with none the OK opens the point shop
	// (billing unpaid: nothing changes). Once the test's own call pays, closing the shop asks again and the OK
	// changes the class for the points.
	[Fact]
	public void ClassChangeByPointsUnpaidThenPaid()
	{
		var me = Enter(typeof(InAppPurchaseListener));
		var main = WindowScene();
		scene = main.gameObject;
		var (window, ok) = ChangeWindow(main);

		// A card's select (the select view hands the class on).
		typeof(ClassUpWindow).GetMethod("OnSelectClass", Fields).Invoke(window, new object[] { e_Class.Rogue });
		Frames(() => Equals(Get(window, "_paymentType"), ClassChangeWindow.PaymentType.RequiredPurchase));
		UIClickListener.Get(ok.gameObject).onClick(ok.gameObject);
		ChargeVLPointController opened = null;
		Frames(() => (opened = window.GetComponentInChildren<ChargeVLPointController>()) != null);
		lock (Game.Accounts) Assert.Equal(e_Class.Fighter, me.Class);

		lock (Game.Accounts) Game.AccountOf(me).VLPoints = 600;
		Call(opened, "Close");
		Frames(() => Equals(Get(window, "_paymentType"), ClassChangeWindow.PaymentType.VLPoint));
		UIClickListener.Get(ok.gameObject).onClick(ok.gameObject);
		Frames(() => window == null);
		Assert.Equal(e_Class.Rogue, COwnPlayerData.Instance.PlayerClass);
		lock (Game.Accounts) Assert.Equal(100, Game.AccountOf(me).VLPoints);
	}

	// The main scene's story cut-in (as its Resources prefab holds it) runs a script of the message data: background,
	// character and text fade in; a script with no lines (the zero id of the tutorials' rows that have no story) fades out
	// at once, completes the task the tutorials wait on and removes itself.
	[Fact]
	public void StoryCutInEndsWhenScriptHasNoLines()
	{
		Enter();
		var main = WindowScene();
		scene = main.gameObject;
		StartHost.AdventureCutscene(main);

		var run = main.AdventureFactory.Create(main.Anchor.gameObject, Vector3.zero).Run(new MessageDataId(0));
		var waited = run.ToWaitTask();
		waited.Start(new CoroutineRunner(main));
		Frames(() => waited.IsDone && run == null);
	}
}
