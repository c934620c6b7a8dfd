using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Aiming.IteratorTasks;
using Chat;
using Servers;
using SolteRex;
using UnityEngine;
using Xunit;
using Object = UnityEngine.Object;

// The social jobs through the game's own classes and the game-server stand-in, each with a mistake its code checks.
[Collection("Engine")]
public class SocialTests : EngineTest
{
	const BindingFlags Any = BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public;
	Chara me;
	GameObject cam;

	// Logs a character into "Main", with the parts of the Main scene the windows reach (darken stack).
	new void Enter(params System.Type[] loaders)
	{
		me = base.Enter(loaders);
		WindowScene();
	}

	public override void Dispose()
	{
		if (cam) Object.DestroyImmediate(cam);
		base.Dispose();
	}

	// A stranger reads as not a friend; a friend request goes out, the relation cache then reads it
	// as sent; the same request again is refused (already sending) and only logged.
	[Fact]
	public void FriendRequestThenRelation()
	{
		Enter();
		var bea = new CharacterUID(Other(900, "Bea").Uid);
		var cid = new CharacterUID(Other(901, "Cid").Uid);
		var sent = 0;
		Friend.SendFriendRequest(bea, "Bea", () => sent++);
		Frames(() => sent == 1);
		var rel = MyPageData.Instance.FetchRelationsAsync(new[] { bea, cid });
		rel.Start(new CoroutineRunner(MainSystem.Instance));
		Frames(() => rel.IsDone);
		Assert.Equal(Relation.sendingRequest, rel.Result[bea]);
		Assert.Equal(Relation.notFriend, rel.Result[cid]);

		string warning = null;
		Application.LogCallback log = (m, _, t) => { if (t == LogType.Warning) warning = m; };
		Application.logMessageReceived += log;
		Friend.SendFriendRequest(bea, "Bea", () => sent++);
		Frames(() => warning != null);
		Application.logMessageReceived -= log;
		Assert.Contains("AlreadySending", warning);
		Assert.Equal(1, sent);
	}

	// The greeting dialog greets a player; the target's greeting log and my recently greeted list then hold it.
	// A message over 30 characters is stopped on the client and nothing is sent.
	[Fact]
	public void GreetThenLogs()
	{
		Enter();
		var bea = Other(900, "Bea");
		var d = new GameObject("SendGreetingDialog");
		new GameObject("CommitButton").transform.parent = d.transform;
		new GameObject("CancelButton").transform.parent = d.transform;
		var dialog = d.AddComponent<SendGreetingDialog>();
		var input = new GameObject("Input").AddComponent<UISysFontInput>();
		typeof(SendGreetingDialog).GetField("inputField", Any).SetValue(dialog, input);
		typeof(SendGreetingDialog).GetField("currentTargets", Any).SetValue(dialog, new List<t_MypageData> { new t_MypageData { m_cuid = new CharacterUID(bea.Uid), m_name = "Bea" } });
		// The common window's seed, bare: the dialogs it opens are not looked at.
		EngineHost.RegisterAsset("Prefab/CommonWindowSeed", () => { var g = new GameObject("CommonWindowSeed"); g.AddComponent<CommonWindow>(); return g; });
		var send = typeof(SendGreetingDialog).GetMethod("SendGreet", Any);
		input.text = new string('x', 31);
		send.Invoke(dialog, null);
		Assert.Equal(0, MainScene.Instance.Darken.Count);
		input.text = "Hi!";
		send.Invoke(dialog, null);
		Frames(() => MainScene.Instance.Darken.Count == 0);
		lock (Game.Accounts) Assert.Equal("Hero", bea.Greetings.Single().m_name);

		var log = MyPageData.Instance.FetchGreetDataAsync(new CharacterUID(bea.Uid));
		var greeted = MyPageData.Instance.FetchRecentlyGreetedTargetsAsync();
		Task.WhenAllTask(log, greeted).Start(new CoroutineRunner(MainSystem.Instance));
		Frames(() => log.IsDone && greeted.IsDone);
		Assert.Equal("Hi!", log.Result.Single().m_message);
		Assert.Equal(bea.Uid, greeted.Result.Single().Value);

		// A greeting made in the second of the fetch is delivered by the next fetch.
		System.Threading.SpinWait.SpinUntil(() => System.DateTime.UtcNow.Millisecond < 500);
		Run(MyPageData.Instance.FetchGreetDataAsync(new CharacterUID(bea.Uid)));
		CGmClCli.Instance.sendGmsvGreets(new GmsvGreets { m_peerCUID = new[] { new CharacterUID(bea.Uid) }, m_message = "Again!" });
		Frames(() => { lock (Game.Accounts) return bea.Greetings.Count == 2; });
		Assert.Equal("Again!", Run(MyPageData.Instance.FetchGreetDataAsync(new CharacterUID(bea.Uid))).First().m_message);
	}

	// The chat manager logs in to a channel room; area chat comes back from the stand-in to the chat window's event and the Area log.
	// A move to a room that does not exist is refused: a channel notice, no room, the darkening ends.
	[Fact]
	public void ChatLoginSendReceiveThenBadRoom()
	{
		Enter();
		new GameObject("CharManager").AddComponent<CharManager>();
		ChatMessageManager chat = null;
		chat = chat.FindOrCreateGlobalGameObject("ChatMessageManager");
		var got = new List<ChatLog>();
		chat.OnRecvChat += got.Add;
		Frames(() => chat.CurrentRoomNo.Value == 1);
		chat.SendPlayerChat(ChatGroup.Area, "hello");
		Frames(() => got.OfType<PlayerChatLog>().Any());
		var said = got.OfType<PlayerChatLog>().Single();
		Assert.Equal(("Hero", "hello", ChatGroup.Area), (said.SenderName, said.Text, said.Group));
		Assert.Same(said, chat.GetChatLogList(ChatGroup.Area).Last());

		got.Clear();
		chat.SendMoveChannelChatRoomRequest(new ChannelChatRoomNo(99));
		Frames(() => chat.CurrentRoomNo.Value == 0);
		Assert.Equal(ChatGroup.Channel, got.OfType<SystemChatLog>().Single().Group);
		Assert.Equal(0, MainScene.Instance.Darken.Count);
	}

	// A window as its prefab holds it: each serialized field gets an object of its own (a component on a new object);
	// it wakes when shown.
	static T Window<T>() where T : Component
	{
		var go = new GameObject(typeof(T).Name);
		go.SetActive(false);
		var w = go.AddComponent<T>();
		foreach (var f in typeof(T).GetFields(Any).Where(f => f.IsDefined(typeof(SerializeField), false)))
			if (f.FieldType == typeof(GameObject)) f.SetValue(w, new GameObject(f.Name));
			else if (typeof(Component).IsAssignableFrom(f.FieldType)) f.SetValue(w, new GameObject(f.Name).AddComponent(f.FieldType));
		return w;
	}

	// The search window's first search (all levels, any class) finds both characters and shows the count;
	// the level boxes, swapped and over the cap, are put in order before the next search, which finds none.
	[Fact]
	public void SearchCharacters()
	{
		Enter();
		lock (Game.Accounts) { Other(900, "Bea").Level = 90; me.Level = 5; }
		Guild(MainScene.Instance);
		// The level cap (the test's common parameters have none).
		var ints = (System.Collections.IDictionary)typeof(CommonParameterLoader).GetField("m_IntParameters", Any).GetValue(CommonParameterLoader.Instance);
		ints[(ValueWrapper<e_CommonParameter_Int>)e_CommonParameter_Int.LEVEL_CAP] = 100;
		var w = Window<CharaSearchWindow>();
		((GameObject)typeof(CharaSearchWindow).GetField("searchButton", Any).GetValue(w)).AddComponent<UILabelButton>();
		var uids = (List<CharacterUID>)typeof(CharaSearchWindow).GetField("uids", Any).GetValue(w);
		w.gameObject.SetActive(true);
		Frames(() => uids.Count == 2);

		var levels = new[] { "inputLevelStartTextBox", "inputLevelEndTextBox" }.Select(f => (UISysFontInput)typeof(CharaSearchWindow).GetField(f, Any).GetValue(w)).ToArray();
		levels[0].text = "9999";
		levels[1].text = "91";
		typeof(CharaSearchWindow).GetMethod("Search", Any).Invoke(w, new object[] { true });
		Frames(() => uids.Count == 0);
		Assert.Equal(new[] { "91", "100" }, levels.Select(l => l.text));
	}

	// A mail's row shows the mails' icon (the shipped default) with no error; its detail fills the window and marks it read;
	// deleting it raises OnMailDeleted; deleting it again is refused, which lifts the darken and ends the wait for a result.
	[Fact]
	public void MailDetailThenDelete()
	{
		Enter(typeof(MainScene).Assembly.GetType("CommodityDisplayDataLoader"));
		MailHeader mail;
		lock (Game.Accounts) mail = me.Mail("Hello", "Admin", "Welcome");
		var errors = new List<string>();
		Application.LogCallback log = (m, _, t) => { if (t == LogType.Error) errors.Add(m); };
		Application.logMessageReceived += log;
		var row = Build<MailListItem>(null, "MailListItem");
		row.Setup(mail);
		Application.logMessageReceived -= log;
		Assert.Empty(errors);
		Assert.Equal(new MulId(4, 0, 1), Get(Get(row, "iconSprite"), "_iconId"));
		MailDetail Detail()
		{
			var d = new GameObject("MailDetail").AddComponent<MailDetail>();
			foreach (var f in new[] { "TitleLabel", "SenderLabel", "TextLabel", "TimeStampLabel" })
				typeof(MailDetail).GetField(f, Any).SetValue(d, new GameObject(f).AddComponent<UISysFontLabel>());
			foreach (var f in new[] { "DeleteButton", "CloseButton", "CopyClipBoardButton" })
				typeof(MailDetail).GetField(f, Any).SetValue(d, new GameObject(f).AddComponent<UIButtonBase>());
			EngineHost.Frame();
			d.Setup(mail.mailID);
			Frames(() => MainScene.Instance.Darken.Count == 0);
			return d;
		}
		var detail = Detail();
		Assert.Equal("Welcome", ((UISysFontLabel)typeof(MailDetail).GetField("TextLabel", Any).GetValue(detail)).Text);
		Assert.True(mail.alreadyRead);

		MailID deleted = null;
		detail.OnMailDeleted += id => deleted = id;
		typeof(MailDetail).GetMethod("SendDeleteRequest", Any).Invoke(detail, new object[] { null });
		Frames(() => deleted != null);
		Assert.Empty(me.Mails);

		GmsvDeleteMailResult again = null;
		CGmClCli.Instance.OnRecvGmsvDeleteMailResult += r => again = r;
		typeof(MailDetail).GetMethod("SendDeleteRequest", Any).Invoke(Detail(), new object[] { null });
		Frames(() => again != null);
		Assert.False(again.success);
		Assert.Equal(0, MainScene.Instance.Darken.Count);
		Assert.DoesNotContain(CGmClCli.Instance.OnRecvGmsvDeleteMailResult.GetInvocationList(), d => d.Target is MailDetail);
	}

	// My page, inactive, as its prefab holds it, past its own opening (Awake, Start): its profile panel.
	static MypageWindow Page(out UIPanel panel)
	{
		var go = new GameObject("MypageWindow");
		go.SetActive(false);
		var page = go.AddComponent<MypageWindow>();
		typeof(Behaviour).GetField("awoken", Any).SetValue(page, true);
		page.enabled = false;
		panel = new GameObject("ProfilePanel").AddComponent<UIPanel>();
		return page;
	}

	// My page's self-introduction is sent from the input dialog; the page shows it and my page data then reads it.
	// A text over 20 characters is stopped on the client: nothing is sent.
	[Fact]
	public void SelfIntroductionThenMyPage()
	{
		Enter();
		EngineHost.RegisterAsset("Prefab/CommonWindowSeed", () => { var g = new GameObject("CommonWindowSeed"); g.AddComponent<CommonWindow>(); return g; });
		var page = Page(out var panel);
		var go = page.gameObject;
		var label = new GameObject("DescriptionLabel").AddComponent<UISysFontLabel>();
		label.transform.parent = panel.transform;
		typeof(MypageWindow).GetField("_profilePanel", Any).SetValue(page, panel);
		typeof(MypageWindow).GetField("darken", Any).SetValue(page, MainScene.Instance.Darken);
		cam = new GameObject("Camera");  // dialogs pause the UI camera of their layer while they close
		cam.AddComponent<UICamera>();
		go.SetActive(true);
		void Send(string text)
		{
			var dialog = new GameObject("Dialog").AddComponent<CommonWindow>();
			var input = new GameObject("Input").AddComponent<UISysFontInput>();
			typeof(CommonWindow).GetField("inputField", Any).SetValue(dialog, input);
			input.text = text;
			typeof(MypageWindow).GetMethod("SendDescription", Any).Invoke(page, new object[] { dialog });
		}
		Send(new string('x', 21));
		Assert.Equal(0, MainScene.Instance.Darken.Count);
		Send("Hello all");
		Frames(() => label.Text == "Hello all" && MainScene.Instance.Darken.Count == 0);
		lock (Game.Accounts) Assert.Equal("Hello all", me.Comment);
		var mine = MyPageData.Instance.FetchMypageDataAsync(new CharacterUID(me.Uid));
		mine.Start(new CoroutineRunner(MainSystem.Instance));
		Frames(() => mine.IsDone);
		Assert.Equal("Hello all", mine.Result.m_comment);
	}

	// The present box lists the first page; a present opened from it is received and taken out of the box, and its
	// gold reaches the character and the own player's money; opening it again is refused (not found), and the box, listed
	// again, ends its wait. Open-all receives the page's gold, VC and greeting points, its result window lists them by name,
	// and the client, asking, is told the points. A raid key already held is refused and kept, by one and by all.
	[Fact]
	public void PresentBoxReceive()
	{
		Enter(typeof(MainScene).Assembly.GetType("CommodityDisplayDataLoader"), typeof(ItemSrcDataLoader), typeof(RaidSourceLoader));  // the list items' icons (an internal class), the items' and keys' names
		EngineHost.RegisterAsset("Prefab/CommonWindowSeed", () => { var g = new GameObject("CommonWindowSeed"); g.AddComponent<CommonWindow>(); return g; });
		PresentData gift;
		lock (Game.Accounts) gift = me.Present("Gift", new t_Commodity { category = e_CommodityCategory.Money, num = 100 });
		var holder = new GameObject("Anchor");
		holder.SetActive(false);
		var box = Build<PresentBoxWindow>(holder.transform, "PresentBoxWindow");
		foreach (var b in new[] { "PrevButton", "NextButton" }) new GameObject(b).transform.parent = box.GetComponentsInChildren<UIPageControlPanel>(true)[0].transform;
		var scroll = box.GetComponentsInChildren<UIPageScrollList>(true)[0];
		foreach (var f in new[] { "frame", "frame_plus" }) new GameObject(f).AddComponent<UISlicedSprite>().transform.parent = box.GetComponentsInChildren<ItemIcon>(true)[0].transform;
		new GameObject("VoidArea").transform.parent = scroll.transform;
		new GameObject("Grid").AddComponent<UIGrid>().transform.parent = scroll.GetComponentsInChildren<UIDraggablePanel>(true)[0].transform;
		holder.SetActive(true);
		var list = (PresentBoxList)typeof(PresentBoxWindow).GetField("m_PresentBoxListView", Any).GetValue(box);
		EngineHost.Frame();  // the box starts: its darkening and its first list request
		var darken = (DarkenStack)typeof(PresentBoxWindow).GetField("m_Darken", Any).GetValue(box);
		Frames(() => darken.Count == 0 && list.MaxPage == 1);
		var open = typeof(PresentBoxWindow).GetMethod("OnClickOpenButton", Any);
		GmsvReplyReceivePresent got = null;
		CGmClCli.Instance.OnRecvGmsvReplyReceivePresent += r => got = r;
		var item = scroll.GetComponentsInChildren<PresentBoxWindowListItem>().Single();
		var button = ((Component)typeof(PresentBoxWindowListItem).GetField("openButton", Any).GetValue(item)).gameObject;
		UIClickListener.Get(button).onClick(button);
		Frames(() => got != null && darken.Count == 0);
		Assert.Equal(PresentReceiveResult.Success, got.result);
		lock (Game.Accounts) Assert.Equal((0, 100ul), (me.Presents.Count, me.Gold));
		Frames(() => COwnPlayerData.Instance.Money == 100);
		lock (Game.Accounts) foreach (var (k, n) in new[] { (e_CommodityCategory.Money, 50), (e_CommodityCategory.VLPoint, 30), (e_CommodityCategory.GreetingPoint, 5) }) me.Present("Bonus", new t_Commodity { category = k, num = n });
		got = null;
		// The points' presents are listed with their icons: the one error logged is the refused open's.
		var errors = new List<string>();
		Application.LogCallback log = (m, _, t) => { if (t == LogType.Error) errors.Add(m); };
		Application.logMessageReceived += log;
		open.Invoke(box, new object[] { gift.presentUID });
		Frames(() => got != null && darken.Count == 0 && scroll.GetComponentsInChildren<PresentBoxWindowListItem>().Length == 3);
		Application.logMessageReceived -= log;
		Assert.Equal(new[] { "PresentReceiveErorr: result[NotFoundPresent]" }, errors);
		Assert.Equal(PresentReceiveResult.NotFoundPresent, got.result);
		// The result window's prefab: its list's grid and the row's name label.
		var prefab = (ReceiveFullPresentInPageResultWindow)Get(box, "m_ResultWindow");
		new GameObject("Grid").AddComponent<UIGrid>().transform.parent = ((Component)Get(prefab, "m_ScrollList")).transform;
		Build<UISysFontLabel>(((GameObject)Get(prefab, "m_ItemListPrefab")).transform, "ItemName");
		Click(((Component)Get(list, "m_OpenAllButton")).gameObject);
		Frames(() => darken.Count == 0 && box.GetComponentsInChildren<ReceiveFullPresentInPageResultWindow>().Length == 2);
		Assert.Superset(new HashSet<string> { "50ゴールド", "30VC", "5挨拶ポイント" }, box.GetComponentsInChildren<ReceiveFullPresentInPageResultWindow>().Last().GetComponentsInChildren<UISysFontLabel>().Select(l => l.Text).ToHashSet());
		// The points, as the client asks them.
		GmsvReferenceVLPointReply vc = null;
		GmsvGreetingPoint greeting = null;
		CGmClCli.Instance.OnRecvGmsvReferenceVLPointReply += r => vc = r;
		CGmClCli.Instance.OnRecvGmsvGreetingPoint += r => greeting = r;
		CGmClCli.Instance.sendGmsvReferenceVLPointRequest(null);
		CGmClCli.Instance.sendGmsvRequestGreetingPoint(null);
		Frames(() => vc != null && greeting != null);
		Assert.Equal((30, 5), (vc.point.Value, greeting.point.Value));
		// A sword into a full bag (one held, room for one) is refused and kept, and the box shows the full-bag notice; receiving all stops at it.
		lock (Game.Accounts) { me.Give(ShippedTables.Sword.Value); me.BagCapacity = 1; gift = me.Present("Sword", new t_Commodity { category = e_CommodityCategory.Equip, commodityId = ShippedTables.Sword.Value, num = 1 }); }
		got = null;
		open.Invoke(box, new object[] { gift.presentUID });
		Frames(() => got != null && darken.Count == 0 && box.GetComponentsInChildren<UISysFontLabel>().Any(l => l.Text == "所持品がいっぱいのため受け取れません。"));
		Assert.Equal(PresentReceiveResult.FilledItemBox, got.result);
		GmsvReplyReceiveFullPresentInPage all = null;
		CGmClCli.Instance.OnRecvGmsvReplyReceiveFullPresentInPage += r => all = r;
		Click(((Component)Get(list, "m_OpenAllButton")).gameObject);
		Frames(() => all != null && darken.Count == 0);
		Assert.Equal((uint)PresentReceiveResult.FilledItemBox, all.result);
		lock (Game.Accounts) Assert.Equal((1, 1), (me.Presents.Count, me.Items.Count));
		// A shipped raid key held: its present is refused and kept, and the box says the key (its name and difficulty) is held.
		lock (Game.Accounts) { me.RaidKeys.Add(ShippedTables.NormalRaidKey.Value); gift = me.Present("Key", new t_Commodity { category = e_CommodityCategory.RaidKey, commodityId = ShippedTables.NormalRaidKey.Value, num = 1 }); }
		got = null;
		open.Invoke(box, new object[] { gift.presentUID });
		Frames(() => got != null && darken.Count == 0 && box.GetComponentsInChildren<UISysFontLabel>().Any(l => l.Text == "銀のレイドキー(ノーマル)はすでに所持しています。"));
		lock (Game.Accounts) Assert.Equal((PresentReceiveResult.AlreadyHaveRaidKey, true), (got.result, me.Presents.Contains(gift)));
		// Receiving all passes the held key by and keeps it, and says so beside the full bag.
		all = null;
		Click(((Component)Get(list, "m_OpenAllButton")).gameObject);
		Frames(() => all != null && darken.Count == 0);
		Assert.Equal((uint)(PresentReceiveResult.FilledItemBox | PresentReceiveResult.AlreadyHaveRaidKey), all.result);
		lock (Game.Accounts) Assert.Equal((2, true), (me.Presents.Count, me.Presents.Contains(gift)));
	}

	// My page's equipment button asks another player's equipment; the four replies turn the page to the equipment view,
	// which asks the player's learned skills; their reply fills its status and ends its refresh and the page's wait.
	[Fact]
	public void OtherPlayersEquipmentAndSkills()
	{
		Enter(typeof(SkillSrcDataLoader));
		var bea = Other(900, "Bea");
		var page = Page(out var panel);
		var go = page.gameObject;
		Set(page, "_profilePanel", panel);
		Set(page, "darken", MainScene.Instance.Darken);
		Set(page, "currentTargetUid", new CharacterUID(bea.Uid));
		var view = Build<OtherPlayerEquipmentViewController>(page, "OtherPlayerEquipView");
		foreach (var b in new[] { "_toggleEquipButton", "_toggleSubEquipButton", "_toggleDressingButton" }) Build<UIStateSprite>(((GameObject)Get(view, b)).transform, "Background");
		view.gameObject.SetActive(false);
		view.SetStatus(new CharacterUID(bea.Uid), "Bea", new CharacterLevel(1), e_Class.Fighter);  // as the page's load sets it
		Set(page, "_otherPlayerEquipView", view);
		var refreshed = false;
		view.OnRefreshEnd += () => refreshed = true;
		go.SetActive(true);
		typeof(MypageWindow).GetMethod("OnClickShowEquipmentButton", Any).Invoke(page, new object[] { null });
		Frames(() => refreshed && MainScene.Instance.Darken.Count == 0);
		Assert.True(view.IsEnabled);
		Assert.False(panel.gameObject.activeSelf);
		Assert.NotNull(((PlayerStatusSeed)Get(view, "_statusSeed")).LearnedSkills);
	}

	// Blocking: my page on Bea asks whether she is blocked (no: the block button); blocking her, confirmed, is kept
	// on the server and the page, asking again after the result, shows the unblock button; unblocking turns it back.
	[Fact]
	public void BlockThenUnblockFromMyPage()
	{
		Enter();
		Dialogs();
		var bea = Other(900, "Bea");
		var page = Page(out var panel);
		var button = Build<UILabelButton>(panel, "ChatBlockButton");
		button.gameObject.AddComponent<BoxCollider>();
		button.label = Build<UISysFontLabel>(button, "Label").gameObject;
		var state = Build<UIStateSprite>(button, "Background");
		Set(page, "_profilePanel", panel);
		Set(page, "darken", MainScene.Instance.Darken);
		Set(page, "currentTargetUid", new CharacterUID(bea.Uid));
		page.gameObject.SetActive(true);
		void Ok<T>(string field) where T : Component
		{
			T d = null;
			Frames(() => (d = Object.FindObjectOfType<T>()) != null && MainScene.Instance.Darken.Count == 0);
			Click((Component)Get(d, field));
			Object.DestroyImmediate(d.gameObject);
		}
		typeof(MypageWindow).GetMethod("SendConfirmationToChatBlock", Any).Invoke(page, null);
		Frames(() => button.isEnabled);
		Assert.Equal(1, state.State);
		Click(button);
		Ok<Basic2ButtonDialog>("LeftButton");
		Ok<BasicDialog>("Button");
		Frames(() => button.isEnabled && state.State == 0);
		lock (Game.Accounts) Assert.Contains(bea.Uid, me.Blocked);
		Click(button);
		Ok<BasicDialog>("Button");
		Frames(() => button.isEnabled && state.State == 1);
		lock (Game.Accounts) Assert.Empty(me.Blocked);
	}

	// The character select scene asks the announcement schedule; the stand-in's announcement, within its dates, is
	// shown by the scene's announcer.
	[Fact]
	public void AnnouncementShown()
	{
		LogIn();
		CreateCharacter("Hero");
		var now = System.DateTimeOffset.UtcNow.ToUnixTimeSeconds();
		lock (Game.Accounts) Game.Announcement = new AnnouncementSchedule { message = "Maintenance at five", startDate = new ServerTime((int)now - 60), endDate = new ServerTime((int)now + 3600), numberOfReplications = 2 };
		CharSelect();
		Frames(() => Object.FindObjectOfType<Announcer>()?.Current == "Maintenance at five");
	}

	// Guide badges: in town the guide's present check finds the waiting present and lists it, its new mark on; a check
	// on a field map hides the guide button and its count, and back in town the check shows them again. Once
	// the present is taken, the same check takes it off. Stamina spent since the login's notify (at capacity), then refilled with an AP potion,
	// lists the stamina-full guide.
	[Fact]
	public void GuideListsWaitingPresent()
	{
		Enter(typeof(GuideDataLoader));
		lock (Game.Accounts) me.Present("Gift", new t_Commodity { category = e_CommodityCategory.Money, num = 100 });
		System.Action<bool> map = town => typeof(MainScene).GetProperty("CurrentMap").SetValue(MainScene.Instance, new MapInfoSrcData(new t_AreaMapData { town_map = town }));
		map(true);
		var guide = Build<Guide>(null, "Guide");
		var (button, num) = ((GameObject)Get(guide, "guideButton"), (UISysFontLabel)Get(guide, "itemNum"));
		button.AddComponent<BoxCollider>();  // the button's collider and its panel's label, as the prefab holds them
		Part<UISysFontLabel>(Part<Transform>(button, "InfomationPanel").gameObject, "Label");
		guide.GuideCheck(e_GuideKind.Present);
		Frames(() => guide.items.Count == 1);
		Assert.True(((GameObject)Get(guide, "newMark")).activeSelf);
		map(false);
		guide.GuideCheck(e_GuideKind.Present);
		Frames(() => !button.activeSelf && !num.enabled);
		map(true);
		guide.GuideCheck(e_GuideKind.Present);
		Frames(() => button.activeSelf && num.enabled && num.Text == "1");
		lock (Game.Accounts) me.Presents.Clear();
		guide.GuideCheck(e_GuideKind.Present);
		Frames(() => guide.items.Count == 0);
		lock (Game.Accounts) (me.Stamina, me.APPotions) = (50, 1);
		CGmClCli.Instance.sendGmsvRequestStaminaNotify(new GmsvRequestStaminaNotify());
		Frames(() => COwnPlayerData.Instance.Stamina == 50);
		CGmClCli.Instance.sendGmsvRefreshStamina(new GmsvRefreshStamina());
		Frames(() => guide.items.Values.Any(x => x.Item1 == e_GuideKind.APMax));
	}

	// Greeting and guild badges: a greeting received, the own guild's board changed and an event ranking running
	// each list their guide; the greeting log's clearing (as my page sends it on opening the log) takes the greet one off.
	[Fact]
	public void GuideListsGreetingAndGuildNews()
	{
		Enter(typeof(GuideDataLoader));
		var now = (int)System.DateTimeOffset.UtcNow.ToUnixTimeSeconds();
		lock (Game.Accounts)
		{
			me.Greetings.Add(new t_GreetData { m_name = "Bea", m_insertTime = new ServerTime(now) });
			Game.GuildOf(me).BoardTime = new ServerTime(now);
			Game.Rankings.Add(new GuildRankingDataForClient { type = GuildRankingType.Event, startingTime = new ServerTime(now - 60), endTime = new ServerTime(now + 86400) });
		}
		typeof(MainScene).GetProperty("CurrentMap").SetValue(MainScene.Instance, new MapInfoSrcData(new t_AreaMapData { town_map = true }));
		var guide = Build<Guide>(null, "Guide");
		foreach (var k in new[] { e_GuideKind.Greet, e_GuideKind.UpdateGuildMessageBoard, e_GuideKind.EventGuildRanking }) guide.GuideCheck(k);
		Frames(() => guide.items.Count == 3);
		CGmClCli.Instance.sendGmsvDeleteGuideNotifyInvitationCodeRequest(new GmsvDeleteGuideNotifyInvitationCodeRequest { type = new[] { e_GuideType.CheckMyPageGreetingLog, e_GuideType.CheckMyPage, e_GuideType.MyPageSignatureEdit } });
		guide.GuideCheck(e_GuideKind.Greet);
		Frames(() => guide.items.Count == 2);
		Assert.DoesNotContain(guide.items.Values, x => x.Item1 == e_GuideKind.Greet);
	}

	// Banners: the menu's small banner (as the host builds it) with one banner as its list reads it from the web (the
	// list's address, BannerCity, is not in the shipped URI list); a tap on the banner shown logs it on the game server.
	[Fact]
	public void BannerTapLogged()
	{
		Enter();
		cam = new GameObject("Menu");
		cam.SetActive(false);  // woken once built, as in its scene
		var w = (SmallBannerWindow)typeof(StartHost).GetMethod("Banner", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, new object[] { cam });
		cam.SetActive(true);
		w.bannerList.Add(0, new SmallBannerWindow.BannerListData { uniqueId = 7, link = new BannerParse.ParseData.LinkData { kind = "None" } });
		w.GetComponent<SmallBannerPageController>().SetMaxPage(1);
		w.GetComponent<SmallBannerAnimation>().InitBannerInfo();
		var shown = w.transform.Find("Banner1").gameObject;
		UIClickListener.Get(shown).onClick(shown);
		Frames(() => { lock (Game.Accounts) return me.BannerLog.Contains(7u); });
	}
	// Recently met: a guild member met in a dungeon room is listed by the encountered-players dialog (my encounters,
	// then the same-guild check), its name in the same-guild colour.
	[Fact]
	public void EncounteredGuildMemberListed()
	{
		Enter();
		var bea = Other(900, "Bea");
		lock (Game.Accounts) { Game.Join(bea, Game.GuildOf(me)); Game.Meet(new[] { me, bea }); }
		var row = Prefab(g =>
		{
			Part<UISysFontLabel>(Part<UILabelButton>(g, "PlayerNameButton").gameObject, "Label");
			foreach (var n in new[] { "LevelLabel", "ClassLabel" }) Part<UISysFontLabel>(g, n);
			var greet = Part<UILabelButton>(g, "DoGreetButton");
			greet.label = Part<UISysFontLabel>(greet.gameObject, "Label").gameObject;
			Part<UILabelButton>(g, "FriendRequestButton");
			Part<UIStateSprite>(g, "ClassIcon").gameObject.AddComponent<ClassIcon>();
			return g.transform;
		});
		var dialog = Prefab(g =>
		{
			Part<UIGrid>(Part<UIDraggablePanel>(Part<Transform>(g, "PlayerView").gameObject, "Scroll").gameObject, "Grid");
			Part<UISysFontLabel>(g, "NoDataLabel");
			Part<UILabelButton>(g, "GreetAllButton");
			var d = g.AddComponent<RecentlyEncounteredPlayersDialog>();
			Set(d, "_encounteredPlayerItemPrefab", row.gameObject);
			Set(d, "_closeButton", Part<Transform>(g, "CloseButton").gameObject);
			Set(d, "m_waiter", Build<SuspendForLoadScreen>(g.transform, "Waiter"));
			return d;
		});
		var shown = Run(dialog.InstantiateShowAsync(MainScene.Instance.Anchor.gameObject, new CharacterUID(me.Uid)));
		var grid = shown.GetComponentInChildren<UIGrid>();
		Frames(() => grid.transform.childCount > 0);
		var name = grid.transform.GetChild(0).Find("PlayerNameButton/Label").GetComponent<UISysFontLabel>();
		Assert.Equal(("Bea", CommonParameterLoader.Instance.getColorData(e_CommonParameter_Color.C_FORMAL_PALADIN)), (name.Text, name.color));
	}
	// Guild chat: Bea, of my guild and logged in on her own client, speaks in guild chat; my chat manager receives it.
	[Fact]
	public void GuildChatReachesMember()
	{
		Enter();
		var bea = Other(900, "Bea");
		lock (Game.Accounts)
		{
			Game.Join(bea, Game.GuildOf(me));
			bea.Map = Game.TownMap;
			var hers = Game.Accounts.Values.Single(x => x.Slots[0] == bea);
			(hers.Volatile, hers.Nonce) = ("v", "n");
		}
		new GameObject("CharManager").AddComponent<CharManager>();
		ChatMessageManager chat = null;
		chat = chat.FindOrCreateGlobalGameObject("ChatMessageManager");
		var got = new List<PlayerChatLog>();
		chat.OnRecvChat += x => { if (x is PlayerChatLog p) got.Add(p); };
		var her = new CGmClCliBase();
		var (accepted, inTown) = (false, false);
		her.OnRecvPacket += (id, b) => { if (id > 1 || id < 0) her.Dispatch(id, b); accepted |= id == 0; };
		her.OnRecvGmsvWarp += _ => inTown = true;
		her.BeginConnect("127.0.0.1", Game.Port, delegate { });
		Frames(() => { her.Update(); return accepted; });
		her.sendGmsvTryAccountLogin(new GmsvTryAccountLogin { signedTemporaryToken = System.Convert.ToBase64String(System.Security.Cryptography.SHA1.HashData(System.Text.Encoding.UTF8.GetBytes("vn"))) });
		her.sendGmsvCharLogin(new GmsvCharLogin { m_uid = new CharacterUID(bea.Uid) });
		Frames(() => { her.Update(); return inTown; });
		her.sendGmClPlayerChat(new GmClPlayerChat { chatGroup = ChatGroup.Guild, text = "hi guild" });
		Frames(() => { her.Update(); return got.Any(); });
		Assert.Equal(("Bea", "hi guild", ChatGroup.Guild), (got[0].SenderName, got[0].Text, got[0].Group));
		her.Dispose();
	}
}
