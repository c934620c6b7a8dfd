using System.Collections.Generic;
using System;
using System.Linq;
using System.Reflection;
using System.Threading;
using Aiming.IteratorTasks;
using Servers;
using SolteRex;
using UnityEngine;
using Xunit;
using Object = UnityEngine.Object;

// The guild jobs through the game's own classes and the game-server stand-in, each with a mistake its code checks.
[Collection("Engine")]
public class GuildTests : EngineTest
{
	const BindingFlags Any = BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public;
	Chara me;
	Guide guide;

	// Logs in (loaders as named), makes a character and, unless told not to, enters it into "Main" with the parts of
	// the Main scene the guild code reaches: the darken stack and the main menu's guide.
	CGmClCli Enter(bool charLogin = true, params Type[] loaders)
	{
		var cli = LogIn(loaders.Append(typeof(GuideDataLoader)).ToArray());
		var uid = CreateCharacter("Hero").m_uid;
		lock (Game.Accounts) me = Game.Accounts.Values.First().Slots[0];
		if (charLogin)
		{
			EngineHost.RegisterScene("Main", () => { });
			cli.sendGmsvCharLogin(new GmsvCharLogin { m_uid = uid });
			Frames(() => Application.loadedLevelName == "Main" && !MainSystem.Instance.IsLoadingScene);
		}
		var ms = WindowScene();
		if (!charLogin) return cli;
		var menuObject = new GameObject("MainMenu");
		menuObject.SetActive(false);
		var menu = menuObject.AddComponent<CMainMenu>();
		typeof(MainScene).GetField("_mainMenu", Any).SetValue(ms, menu);
		var guideObject = new GameObject("Guide");
		var button = new GameObject("GuideButton");
		button.transform.parent = guideObject.transform;
		typeof(CMainMenu).GetField("m_guideButton", Any).SetValue(menu, button);
		guideObject.SetActive(false);
		guide = guideObject.AddComponent<Guide>();
		typeof(Guide).GetField("guideButton", Any).SetValue(guide, button);
		typeof(Guide).GetField("itemNum", Any).SetValue(guide, new GameObject("Num").AddComponent<UISysFontLabel>());
		guideObject.SetActive(true);
		return cli;
	}

	// What the guild windows share: the guild parameters with their dialogs and the connection waiter under the
	// scene's anchor, under a UI camera; returns the waiter.
	SuspendForLoadScreen Common()
	{
		Guild(MainScene.Instance);
		new GameObject("Camera").AddComponent<UICamera>();  // the input dialogs (default layer) pause the UI camera of their layer while they close
		EngineHost.RegisterAsset("Prefab/CommonWindowSeed", () => { var g = new GameObject("CommonWindowSeed"); g.AddComponent<CommonWindow>(); return g; });
		return GuildCommonParameterByClient.Instance.Waiter;
	}

	// A dialog with a text box, as the guild windows read it.
	static CommonWindow Input(string text)
	{
		var w = new GameObject("Dialog").AddComponent<CommonWindow>();
		var input = new GameObject("Input").AddComponent<UISysFontInput>();
		input.text = text;
		typeof(CommonWindow).GetField("inputField", Any).SetValue(w, input);
		return w;
	}

	// The cache loads the character's guild (its own, of which it is master); the day's first-login exp is given
	// and, alone in it, the guide gets the alone-guild item. Before the character is entered the server finds no
	// guild: the cache logs it and holds no data.
	[Fact]
	public void GuildCacheLoadsOwnGuild()
	{
		Enter();
		var cache = Run(GuildCache.Load(true));
		Assert.Equal("Hero's guild", cache.guildData.guildName);
		Assert.Equal(me.Uid, cache.guildData.guildMasterID.Value);
		Frames(() => cache.guideAloneGuildFlag);
		Assert.Contains(guide.items.Values, x => x.Item1 == e_GuideKind.AloneGuildLogin);
		lock (Game.Accounts) Assert.Equal(DateTime.UtcNow.Date, me.ExpDay);
	}

	[Fact]
	public void NoGuildBeforeEntering()
	{
		Enter(false);
		string error = null;
		Application.LogCallback log = (m, _, t) => { if (t == LogType.Error) error = m; };
		Application.logMessageReceived += log;
		var cache = Run(GuildCache.Load(true));
		Application.logMessageReceived -= log;
		Assert.Contains("guild is null", error);
		Assert.Null(cache.guildData);
	}

	// One alone in its own guild applies from the apply dialog to another's guild: the server keeps the application
	// and the window's callback runs. Applying to its own guild is refused (the reply says so, no callback).
	[Fact]
	public void ApplyToGuild()
	{
		var cli = Enter();
		Common();
		Guild bea, own;
		lock (Game.Accounts) { bea = Game.GuildOf(Other(900, "Bea")); own = Game.GuildOf(me); }
		var applied = 0;
		e_AppendApplyRep? ret = null;
		cli.OnRecvGmsvApplyGuildResult += r => ret = r.ret;
		var window = new GuildApplyWindow();
		typeof(GuildApplyWindow).GetField("RecvGmsvApplyGuildResultAction", Any).SetValue(window, (Action)(() => applied++));
		var send = typeof(GuildApplyWindow).GetMethod("SendApplyEntry", Any);
		send.Invoke(window, new object[] { Input("Hi"), new GuildID(bea.Id) });
		Frames(() => applied == 1);
		lock (Game.Accounts) Assert.Equal(new[] { me.Uid }, bea.Applicants);
		send.Invoke(window, new object[] { Input("Hi"), new GuildID(own.Id) });
		Frames(() => ret == e_AppendApplyRep.ErrorMyGuildApply);
		Assert.Equal(1, applied);
	}

	// The master's new introduction goes out from the introduction dialog, is kept by the server and read back
	// by the cache; the window's callback runs. One over 30 characters is stopped on the client: nothing is sent.
	[Fact]
	public void ChangeIntroduction()
	{
		Enter();
		var waiter = Common();
		var changed = false;
		var window = new GuildIntroductionWindow();
		typeof(GuildIntroductionWindow).GetField("RecvGmsvChangeGuildIntroductionResultAction", Any).SetValue(window, (Action)(() => changed = true));
		var send = typeof(GuildIntroductionWindow).GetMethod("SendIntroduction", Any);
		send.Invoke(window, new object[] { Input(new string('x', 31)) });
		Assert.False(waiter.Darkened);
		send.Invoke(window, new object[] { Input("Come and play") });
		Frames(() => changed);
		Assert.Equal("Come and play", Run(GuildCache.Load(true)).guildData.guildInfo.introduction);

		// The detail, opened on the guild as the menu's Detail does, shows its level and exp as a percentage of the level's span.
		Frames(() => { lock (Game.Accounts) return me.ExpDay == DateTime.UtcNow.Date; });  // the cache's first-login exp counted first
		lock (Game.Accounts) Game.GuildOf(me).Point = 13;
		var prefabs = new GameObject("Prefabs");
		prefabs.SetActive(false);
		var detail = Build<GuildDetail>(prefabs.transform, "GuildDetail");
		At<UIStateSprite>(Build<GuildPageBaseUI>(detail, "GuildPageBase"), "Back");
		var page = Build<GuildDetailUI>(detail, "Page");
		foreach (var l in new[] { "guildLevel/LevelLabel", "guildLevel/LevelNum", "guildExp/ExpLabel", "guildExp/ExpNum", "guildMember/MemberLabel", "guildMember/MemberNum", "guildMasterButton/Label", "guildMemberButton/Label", "editButton/Label", "nameChangeButton/Label", "bonusButton/Label" })
			At<UISysFontLabel>(page, l);
		At<UISlicedSprite>(page, "guildExp/ExpBar");
		foreach (var b in new[] { "EditButton", "NameChangeButton", "RequestListButton" }) At<UILabelButton>(page, b);
		var news = Build<GuildDetailNewsUI>(detail, "News");
		foreach (var l in new[] { "moreButton/Label", "nameButton/Label" }) At<UISysFontLabel>(news, l);
		At<UISprite>(news, "nameButton/Back");
		Set(detail, "myDetail", page.gameObject);
		Set(detail, "trend", news.gameObject);
		var creator = Activator.CreateInstance(typeof(GuildDetail).Assembly.GetType("GuildDetailCreator"), detail, null);
		creator.GetType().GetMethod("ShowGuildDetail", new[] { typeof(GuildID) }).Invoke(creator, new object[] { new GuildID(me.Guild.Id) });
		GuildDetailUI shown = null;
		Frames(() => (shown = MainScene.Instance.Anchor.GetComponentInChildren<GuildDetailUI>()) != null && shown.FindChildAs<UISysFontLabel>("ExpNum").Text != "");
		Assert.Equal(("2", "30.00%"), (shown.FindChildAs<UISysFontLabel>("LevelNum").Text, shown.FindChildAs<UISysFontLabel>("ExpNum").Text));
	}

	// A member leaves its master's guild through the scene's leave step (the guild cache as the town's preload
	// holds it); the cache then reads a guild of its own. Alone in its own guild it may not leave: logged, nothing changes.
	[Fact]
	public void LeaveGuild()
	{
		Enter();
		Common();
		var cache = Run(GuildCache.Load(true));
		typeof(MainScene).GetField("cache", Any).SetValue(MainScene.Instance, cache);
		MainScene.Instance.gameObject.SetActive(true);
		EngineHost.Frame();
		var leave = typeof(MainScene).GetMethod("LeaveGuild", Any);
		var errors = new List<string>();
		Application.LogCallback log = (m, _, t) => { if (t == LogType.Error) errors.Add(m); };
		Application.logMessageReceived += log;
		leave.Invoke(MainScene.Instance, null);
		Frames(() => errors.Contains("error other"));
		Application.logMessageReceived -= log;

		Guild bea;
		lock (Game.Accounts)
		{
			bea = Game.GuildOf(Other(900, "Bea"));
			Game.Join(me, bea);
		}
		Assert.Equal("Bea's guild", Run(GuildCache.Load(true)).guildData.guildName);
		leave.Invoke(MainScene.Instance, null);
		Frames(() => cache.guildData.guildName == "Hero's guild");
		lock (Game.Accounts) Assert.Equal(new ulong[] { 900 }, bea.Members);
	}

	// The master invites one alone in its own guild and cancels it (inviting oneself is refused: no callback). The
	// invitations tab lists the two it has received: one is turned down from its row, the other accepted (joining
	// that guild), the list being read again each time.
	[Fact]
	public void Invitations()
	{
		var cli = Enter();
		Common();
		Seed();
		Guild bea, cy;
		lock (Game.Accounts) { bea = Game.GuildOf(Other(900, "Bea")); cy = Game.GuildOf(Other(901, "Cy")); }
		var window = new GuildInvitationWindow();
		int invited = 0, cancelled = 0;
		Set(window, "RecvGmsvGuildInvitationResultAction", (Action)(() => invited++));
		Set(window, "RecvGmsvGuildInvitationCancelResultAction", (Action)(() => cancelled++));
		e_GuildInvitationResult? ret = null;
		cli.OnRecvGmsvGuildInvitationResult += r => ret = r.ret;
		var invite = typeof(GuildInvitationWindow).GetMethod("SendInvitation", Any);
		invite.Invoke(window, new object[] { Input("Join us"), new CharacterUID(me.Uid) });
		Frames(() => ret == e_GuildInvitationResult.ErrorOneself);
		invite.Invoke(window, new object[] { Input("Join us"), new CharacterUID(900) });
		Frames(() => invited == 1);
		typeof(GuildInvitationWindow).GetMethod("SendInvitationCancel", Any).Invoke(window, new object[] { Input(""), new CharacterUID(900) });
		Frames(() => cancelled == 1);
		lock (Game.Accounts) { Assert.Empty(Game.GuildOf(me).Invited); bea.Invited[me.Uid] = (900, "Hi", new ServerTime()); cy.Invited[me.Uid] = (901, "Yo", new ServerTime()); }

		var holder = new GameObject("Holder");
		holder.SetActive(false);
		holder.transform.parent = MainScene.Instance.Anchor.transform;
		var tab = Build<GuildInvitationListInviteView>(holder.transform, "InviteView");
		var scroll = PageList((UIPageScrollList)Get(tab, "_scrollList"));
		var item = Build<GuildInviteListItem>(tab, "Item");
		At<UISysFontLabel>((GameObject)Get(item, "_guildNameButton"), "Label");
		At<UISysFontLabel>(At<UILabelButton>((GameObject)Get(item, "_playerNameButton"), ""), "Name");
		Set(tab, "_listItemPrefab", item.gameObject);
		holder.SetActive(true);
		tab.UpdateList();
		GuildInviteListItem Row(string guild) { GuildInviteListItem r = null; Frames(() => (r = scroll.GetComponentsInChildren<GuildInviteListItem>().FirstOrDefault(x => ((GameObject)Get(x, "_guildNameButton")).FindChildAs<UISysFontLabel>("Label").Text == guild)) != null); return r; }
		var pending = (GameObject)Get(Row("Cy's guild"), "_pendingButton");
		UIClickListener.Get(pending).onClick(pending);
		Yes(MainScene.Instance.Anchor);
		Frames(() => scroll.GetComponentsInChildren<GuildInviteListItem>().Length == 1);
		var agree = (GameObject)Get(Row("Bea's guild"), "_agreeButton");
		UIClickListener.Get(agree).onClick(agree);
		Yes(MainScene.Instance.Anchor);
		Frames(() => scroll.GetComponentsInChildren<GuildInviteListItem>().Length == 0);
		lock (Game.Accounts) { Assert.Empty(cy.Invited); Assert.Equal(new ulong[] { 900, me.Uid }, bea.Members); }
		// The assent window's title kind reads the confirmation title it shows.
		Assert.Equal(ShippedTables.Messages[("GILD", 1, 1, 2)], GuildCommonParameterByClient.Instance.GetMessage(GuildUseMessageId.MessageID.InvitationAssentWindowTitle));
	}

	// The master's settings page shows the guild's four tags, its search flag (on) and joinable (off); the PvP tag's
	// window offers the shipped PvP tags, the first picked and saved is kept with its date, search is turned off and
	// joining opened, then closed (told). Once another holds the master's seat the server refuses: the search switch goes
	// back, joinable stays.
	[Fact]
	public void Settings()
	{
		Enter(true, typeof(GuildSettingTagDataLoader));
		Common();
		Seed();
		Guild own;
		lock (Game.Accounts) { own = Game.GuildOf(me); Game.Join(Other(901, "Cy"), own); }
		var holder = new GameObject("Holder");
		holder.SetActive(false);
		holder.transform.parent = MainScene.Instance.Anchor.transform;
		var page = Build<GuildSetting>(holder.transform, "GuildSetting");
		Build<GuildPageBaseUI>(page, "GuildPageBase");
		foreach (var l in new[] { "introduction/Title/Label", "introduction/Text", "introduction/EditButton/Label", "_tag/Title/Label", "saveButton/Label", "onOffButton/Label", "joinableButton/Label", "date/Label", "date/Time" })
			At<UISysFontLabel>(page, l);
		foreach (var b in new[] { "onOffButton", "joinableButton" }) At<UIStateSprite>(page, b + "/Back");
		var table = At<UITable>(At<UIDraggablePanel>(page, "_tag/ScrollList"), "Table");
		var tag = Build<GuildSettingTagItemBySetting>(page, "Tag");
		At<UISysFontLabel>((GameObject)Get(tag, "button"), "TagSetting");
		At<UIForwardEvents>(tag, "Button");
		// The tag window's prefab: a frame holding the window, which closes with its frame.
		var frame = new GameObject("TagWindow");
		frame.transform.parent = tag.transform;
		var window = Build<GuildSettingTagWindow>(frame.transform, "Window");
		var item = (UIImageLabelButton)Get(window, "itemPrefab");
		item.label = Build<UISysFontLabel>(item, "Label");
		Set(tag, "settingTagWindowPrefab", frame);
		Set(page, "settingTagPrefab", tag.gameObject);
		holder.SetActive(true);
		GameObject Button(string name) => (GameObject)Get(page, name);
		void Click(string name) { UIClickListener.Get(Button(name)).onClick(Button(name)); }
		int State(string name) => Button(name).FindChildAs<UIStateSprite>("Back").State;
		Frames(() => table.GetComponentsInChildren<GuildSettingTagItemBySetting>().Length == 4);
		Assert.Equal((1, 0), (State("onOffButton"), State("joinableButton")));

		var pvp = (GameObject)Get(table.GetComponentsInChildren<GuildSettingTagItemBySetting>().Single(r => r.kind == e_GuildSettingKind.Pvp), "button");
		UIClickListener.Get(pvp).onClick(pvp);
		var anchor = MainScene.Instance.Anchor.transform;
		var opened = anchor.GetChild(anchor.childCount - 1);
		var offered = ((UIGrid)Get(opened.GetComponentInChildren<GuildSettingTagWindow>(), "grid")).GetComponentsInChildren<UIImageLabelButton>();
		Assert.Equal(new[] { "PvP歓迎", "PvPしない" }, offered.Select(b => b.label.Text));
		UIClickListener.Get(offered[0].gameObject).onClick(offered[0].gameObject);
		Frames(() => !opened && MainScene.Instance.Anchor);
		Click("saveButton");
		Frames(() => Button("date").activeSelf);
		Click("onOffButton");
		Frames(() => !own.Searchable);
		Click("joinableButton");
		Frames(() => State("joinableButton") == 1);
		lock (Game.Accounts) { Assert.Equal(new[] { "", "", "001_005_00231", "" }, own.Tags); Assert.True(own.Joinable); }
		Click("joinableButton");
		Frames(() => State("joinableButton") == 0);
		Frames(() => anchor.GetComponentsInChildren<UISysFontLabel>().Any(l => l.Text == "加入の受付を停止しました。"));
		lock (Game.Accounts) own.Master = 901;

		var waiter = (SuspendForLoadScreen)Get(page, "waiter");
		Click("onOffButton");
		Assert.Equal(1, State("onOffButton"));
		Frames(() => State("onOffButton") == 0 && !waiter.Darkened);
		Click("joinableButton");
		Frames(() => !waiter.Darkened);
		Assert.Equal(0, State("joinableButton"));
		lock (Game.Accounts) Assert.True(!own.Joinable && !own.Searchable);
	}

	// The master's applications notice lists three applicants: one is accepted (joining) and one refused from their
	// rows, the list being read again each time; one whose application is gone meanwhile is not found. The activity
	// history then lists the join (the member's name live); closing it marks the history read.
	[Fact]
	public void ApplicationsAndHistory()
	{
		var cli = Enter();
		Common();
		Seed();
		Guild own;
		lock (Game.Accounts) { own = Game.GuildOf(me); foreach (var (uid, name) in new[] { (900ul, "Bea"), (901ul, "Cy"), (902ul, "Dee") }) { Other(uid, name); own.Applicants.Add(uid); } }
		At<Transform>(MainScene.Instance.Anchor, "MainMenu/OpenGuildMotionButton");
		var holder = new GameObject("Holder");
		holder.SetActive(false);
		holder.transform.parent = MainScene.Instance.Anchor.transform;
		var notice = Build<GuildMotionMessage>(holder.transform, "GuildMotionMessage");
		Build<GuildPageBaseUI>(notice, "GuildPageBase");
		var scroll = PageList((UIPageScrollList)Get(notice, "pagescroll"));
		var row = Build<GuildMotionMessageOneUI>(notice, "Row");
		row.gameObject.AddComponent<UIDragPanelContents>();
		foreach (var b in new[] { "motionPlayerButton", "assentButton", "rejectButton" }) At<UISysFontLabel>(At<UILabelButton>((GameObject)Get(row, b), ""), "Label");
		Set(notice, "motionMessageOnePrefab", row.gameObject);
		holder.SetActive(true);
		GuildMotionMessageOneUI[] Rows() => scroll.GetComponentsInChildren<GuildMotionMessageOneUI>();
		void Press(string name, string button)
		{
			GuildMotionMessageOneUI r = null;
			Frames(() => (r = Rows().FirstOrDefault(x => ((GameObject)Get(x, "motionPlayerButton")).FindChildAs<UISysFontLabel>("Label").Text == name)) != null);
			UIClickListener.Get((GameObject)Get(r, button)).onClick((GameObject)Get(r, button));
			Yes(holder.transform);
		}
		Frames(() => Rows().Length == 3);
		Press("Bea", "assentButton");
		Frames(() => Rows().Length == 2);
		Press("Cy", "rejectButton");
		Frames(() => Rows().Length == 1);
		e_ApplyAssentOrRejectResult? ret = null;
		cli.OnRecvGmsvApplyAssentResult += r => ret = r.ret;
		lock (Game.Accounts) own.Applicants.Clear();
		Press("Dee", "assentButton");
		Frames(() => ret != null);
		Assert.Equal(e_ApplyAssentOrRejectResult.ErrorNotFindApply, ret);
		lock (Game.Accounts) Assert.Equal(new[] { me.Uid, 900ul }, own.Members);

		var inner = new GameObject("History");
		inner.SetActive(false);
		inner.transform.parent = holder.transform;
		var history = Build<GuildHistoryTrend>(inner.transform, "GuildHistoryTrend");
		var pageBase = Build<GuildPageBaseUI>(history, "GuildPageBase");
		var lines = PageList((UIPageScrollList)Get(history, "pagescroll"));
		var line = Build<GuildHistoryOneUI>(history, "Line");
		At<UISysFontLabel>((GameObject)Get(line, "playerNameButton"), "Label");
		At<UISprite>((GameObject)Get(line, "playerNameButton"), "Back");
		Set(history, "historyOnePrefab", line.gameObject);
		inner.SetActive(true);
		UISysFontLabel joined = null;
		Frames(() => (joined = lines.GetComponentsInChildren<GuildHistoryOneUI>().Select(x => ((GameObject)Get(x, "playerNameButton")).FindChildAs<UISysFontLabel>("Label")).FirstOrDefault()) != null);
		Assert.Equal(("Bea", Color.white), (joined.Text, joined.color));
		pageBase.onCloseButton();
		Frames(() => me.HistoryRead == 1);
	}

	// The master's message board shows a member's story (only its poster edits it); the master posts one, edits it
	// and removes the member's, the board being read again each time. An empty post is not sent: its box stays open.
	[Fact]
	public void MessageBoard()
	{
		Enter();
		Common();
		Seed();
		Guild own;
		lock (Game.Accounts)
		{
			own = Game.GuildOf(me);
			Game.Join(Other(900, "Bea"), own);
			own.Stories.Add(new MessageBoardStoryParam { storyIndex = 1, storyId = new GuildMessageBoardStoryID(1), posterId = new CharacterUID(900), message = "Hi all" });
		}
		var holder = new GameObject("Holder");
		holder.SetActive(false);
		holder.transform.parent = MainScene.Instance.Anchor.transform;
		var board = Build<GuildMessageBoard>(holder.transform, "GuildMessageBoard");
		var scroll = PageList((UIPageScrollList)Get(board, "scrollList"));
		scroll.MaxPerPage = 10;
		At<UIPanel>(At<UIDraggablePanel>(scroll, "ScrollList"), "");
		var item = (GuildMessageBoardItem)Get(board, "listItemPrefab");
		item.gameObject.AddComponent<BoxCollider>();
		At<UISysFontLabel>((Component)Get(item, "postedUserButtonObject"), "Label");
		At<UISysFontLabel>((GameObject)Get(item, "leaveCharacterLabel"), "Label");
		foreach (var b in new[] { "editButton", "delteButton" }) At<BoxCollider>((Component)Get(item, b), "");
		holder.SetActive(true);
		UISysFontLabel Text(int row) => scroll.GetComponentsInChildren<GuildMessageBoardItem>().Select(x => (UISysFontLabel)Get(x, "messageLabel")).ElementAtOrDefault(row);
		UILabelButton Button(int row, string name)
		{
			Frames(() => scroll.GetComponentsInChildren<GuildMessageBoardItem>().Length > row);
			return (UILabelButton)Get(scroll.GetComponentsInChildren<GuildMessageBoardItem>()[row], name);
		}
		void Press(UILabelButton b) => UIClickListener.Get(b.gameObject).onClick(b.gameObject);
		Frames(() => Text(0)?.Text == "Hi all");
		Assert.Equal((false, true), (Button(0, "editButton").isEnabled, Button(0, "delteButton").isEnabled));

		var post = ((UIButton)Get(board, "postButton")).gameObject;
		UIEventListener.Get(post).onClick(post);
		Yes(board, "Hello guild");
		Frames(() => Text(0)?.Text == "Hello guild");
		Assert.True(Button(0, "editButton").isEnabled);
		Press(Button(0, "editButton"));
		Yes(board, "Hello again");
		Frames(() => Text(0)?.Text == "Hello again");
		Press(Button(1, "delteButton"));
		Yes(board);
		Frames(() => Text(1)?.color == Color.red);
		lock (Game.Accounts) Assert.Equal(("Hello again", true), (own.Stories[1].message, own.Stories[0].deletedDate.Value != 0));

		UIEventListener.Get(post).onClick(post);
		Yes(board, "");
		for (var i = 0; i < 50; i++) EngineHost.Frame();
		Assert.Contains(board.GetComponentsInChildren<CommonWindow>(), w => w.TextBox != null);
		lock (Game.Accounts) Assert.Equal(2, own.Stories.Count);
	}

	// The running ranking (the stand-in's own) lists its shipped name and the character's guild with its place by the
	// guild points earned in it (second, behind a guild with more); an ended event ranking is not listed there but in the
	// history, with its own place (first).
	[Fact]
	public void CurrentRanking()
	{
		Enter();
		Common();
		var now = (int)DateTimeOffset.UtcNow.ToUnixTimeSeconds();
		var ended = new GuildRankingDataForClient { type = GuildRankingType.Event, startingTime = new ServerTime(now - 86400 * 2), endTime = new ServerTime(now - 86400) };
		lock (Game.Accounts)
		{
			var (own, bea, running) = (Game.GuildOf(me), Game.GuildOf(Other(900, "Bea")), Game.Rankings.Single());
			(own.Points[running], bea.Points[running], own.Points[ended], bea.Points[ended]) = (5, 9, 12, 3);
			Game.Rankings.Add(ended);
		}
		var holder = new GameObject("Holder");
		holder.SetActive(false);
		var view = Build<GuildRankingListInSessionView>(holder.transform, "InSession");
		var grid = (UIGrid)Get(view, "_grid");
		var item = Build<GuildRankingListItem>(view, "Item");
		Set(view, "_listItemPrefab", item.gameObject);
		holder.SetActive(true);
		view.UpdateList();
		Frames(() => grid.GetComponentsInChildren<GuildRankingListItem>().Length > 0);
		for (var i = 0; i < 10; i++) EngineHost.Frame();
		var row = grid.GetComponentsInChildren<GuildRankingListItem>().Single();
		Assert.Equal(("ギルドイベントランキング", "2位"), (row.RankingName, ((UISysFontLabel)Get(row, "nowRankLabel")).Text));

		var history = Build<GuildRankingListHistoryView>(holder.transform, "History");
		var rows = (UIGrid)Get(history, "_grid");
		Set(history, "_listItemPrefab", Build<PastGuildRankingListItem>(history, "Item").gameObject);
		history.UpdateList();
		Frames(() => rows.GetComponentsInChildren<PastGuildRankingListItem>().Length > 0);
		Assert.Equal("1位", ((UISysFontLabel)Get(rows.GetComponentsInChildren<PastGuildRankingListItem>().Single(), "rankLabel")).Text);
	}

	// In the tutorial's guild choice, the character (alone in its own guild) picks a guild that takes none: the
	// failure is shown and, once seen, the joinable guilds are offered again; it picks one and joins it, the tutorial
	// going on. Run again,
	// the tutorial finds the guild chosen and, the selecting flag unset, ends at once reporting every stage as skipped.
	[Fact]
	public void JoiningGuildTutorial()
	{
		var cli = Enter();
		Common();
		Seed();
		Guild bea, cy;
		lock (Game.Accounts) { bea = Game.GuildOf(Other(900, "Bea")); bea.Joinable = true; cy = Game.GuildOf(Other(901, "Cy")); }
		var holder = new GameObject("Holder");
		holder.SetActive(false);
		holder.transform.parent = MainScene.Instance.Anchor.transform;
		var list = Build<JoiningGuildTutorialListWindow>(holder.transform, "List");
		holder.SetActive(true);
		var asm = typeof(JoiningGuildTutorial.JoiningGuildTutorialExecutor).Assembly;
		var data = Activator.CreateInstance(asm.GetType("JoiningGuildTutorial.JoiningGuildTutorialData"), true);
		data.GetType().GetProperty("OpenJoiningGuildTutorialListWindow").SetValue(data, (Func<JoiningGuildTutorialListWindow>)(() => list));
		data.GetType().GetProperty("JoinableGuildList").SetValue(data, new System.Collections.Generic.List<JoinableGuild>());
		data.GetType().GetProperty("PlayingStyle").SetValue(data, new GmsvRequestJoinableGuildList());
		var step = Activator.CreateInstance(asm.GetType("JoiningGuildTutorial.ChoosingGuildState"), Any, null, new[] { data }, null);
		step.GetType().GetMethod("Initialize").Invoke(step, null);
		var join = (Action<GuildID>)Get(list, "OnJoin");
		ResultOfJoiningGuildForTutorial? failed = null;
		cli.OnRecvGmsvFailedToJoinGuildForTutorial += r => failed = r.result;
		join(new GuildID(cy.Id));
		Frames(() => failed == ResultOfJoiningGuildForTutorial.NotAllowingToJoin);
		Yes(MainScene.Instance.Anchor);
		Frames(() => ((UIGrid)Get(list, "grid")).GetComponentsInChildren<TutorialGuildInfo>().Length == 1);  // the guilds offered again: Bea's
		join(new GuildID(bea.Id));
		var update = step.GetType().GetMethod("Update");
		Frames(() => update.Invoke(step, null) != step);
		Assert.Equal("Bea's guild", data.GetType().GetProperty("JoiningGuildName").GetValue(data));
		lock (Game.Accounts) Assert.Equal(new ulong[] { 900, me.Uid }, bea.Members);

		var reports = 0;
		Game.Log = m => { if (m.EndsWith("TutorialCompletionReport")) Interlocked.Increment(ref reports); };
		var tutorial = new JoiningGuildTutorial.JoiningGuildTutorialExecutor(new CharacterUID(me.Uid)).JoinGuildTutorial();
		tutorial.Start(new CoroutineRunner(MainSystem.Instance));
		Frames(() => tutorial.IsDone && reports >= 6);
	}

	// The child at path under root (made as needed), carrying T.
	static T At<T>(Component root, string path) where T : Component { return At<T>(root.gameObject, path); }

	static T At<T>(GameObject root, string path) where T : Component
	{
		var t = root.transform;
		foreach (var n in path.Split('/', StringSplitOptions.RemoveEmptyEntries))
		{
			var c = t.gameObject.FindChildObject(n);
			if (c == null) { c = new GameObject(n); c.transform.parent = t; }
			t = c.transform;
		}
		return t.GetComponent<T>() ?? t.gameObject.AddComponent<T>();
	}

	// A paged list as its prefab holds it: the parts it finds by name added.
	internal static UIPageScrollList PageList(UIPageScrollList scroll)
	{
		foreach (var b in new[] { "PrevButton", "NextButton" }) At<Transform>(scroll.GetComponentsInChildren<UIPageControlPanel>(true)[0], b);
		At<Transform>(scroll, "VoidArea");
		At<UIGrid>(scroll.GetComponentsInChildren<UIDraggablePanel>(true)[0], "Grid");
		return scroll;
	}

	// The newest dialog with buttons (and a text box, when text is given, typed into it) under root once it is made,
	// answered with its first button (yes).
	static void Yes(Component root, string text = null)
	{
		CommonWindow w = null;
		Frames(() => (w = root.GetComponentsInChildren<CommonWindow>().LastOrDefault(x => x.Buttons.Count > 0 && (text == null || x.TextBox != null))) != null);
		for (var i = 0; i < 3; i++) EngineHost.Frame();
		if (text != null) w.TextBox.text = text;
		UIClickListener.Get(w.Buttons[0]).onClick(w.Buttons[0]);
	}

	// The master's member list shows it first; it expels one member and hands the master's seat to another from the
	// list's dialogs, the list being read again each time; then, no longer master, its rows' buttons are off and the
	// server refuses an expulsion.
	[Fact]
	public void MembersExpelHandOver()
	{
		var cli = Enter();
		Common();
		Seed();
		Guild own;
		lock (Game.Accounts)
		{
			own = Game.GuildOf(me);
			foreach (var (uid, name) in new[] { (900ul, "Bea"), (901ul, "Cy") }) Game.Join(Other(uid, name), own);
		}
		var holder = new GameObject("Holder");
		holder.SetActive(false);
		holder.transform.parent = MainScene.Instance.Anchor.transform;
		var window = Build<GuildMemberWindow>(holder.transform, "GuildMemberWindow");
		var scroll = PageList(Build<UIPageScrollList>(At<UIPanel>(window, "MemberPanel"), "PageScrollList"));
		Build<GuildPageBaseUI>(window, "GuildPageBase");
		At<BoxCollider>(window, "GreetToAllButton");
		At<UISprite>(window, "GreetToAllButton/Background");
		At<UISysFontLabel>(window, "GreetToAllButton/Label");
		var row = ((GameObject)Get(window, "memberPrefab")).AddComponent<UIDragPanelContents>();
		foreach (var l in new[] { "ClassLabel", "GPLabel", "LevelLabel", "Introduction", "OnlineState", "LastOnlineDate", "MemberButton/Label", "RejectButton/Label", "ChangeButton/Label" }) At<UISysFontLabel>(row, l);
		At<UIStateSprite>(row, "ClassIcon").gameObject.AddComponent<ClassIcon>();
		At<UIButton>(row, "MemberButton").gameObject.AddComponent<UIImageButton>();
		foreach (var b in new[] { "RejectButton", "ChangeButton" }) { At<BoxCollider>(At<UIButton>(row, b), ""); At<UISlicedSprite>(row, b + "/Background"); }
		holder.SetActive(true);
		var listed = (System.Collections.Generic.List<CharacterUID>)Get(window, "denotativeCharacterUIDList");
		window.sendGmsvGuildMemberListRequest(new GuildID(own.Id));
		Frames(() => listed.Count == 3);
		Assert.Equal(me.Uid, listed[0].Value);
		Frames(() => scroll.GetComponentsInChildren<UIDragPanelContents>().Length == 3);
		Assert.Equal(new[] { false, true, true }, scroll.GetComponentsInChildren<UIDragPanelContents>().Select(r => r.FindChildAs<UIButton>("RejectButton").isEnabled));

		typeof(GuildMemberWindow).GetMethod("ReShowRejectWindow", Any).Invoke(window, new object[] { new CharacterUID(900) });
		Yes(holder.transform);
		Frames(() => listed.Count == 2);
		typeof(GuildMemberWindow).GetMethod("ReShowChangeWindow", Any).Invoke(window, new object[] { new CharacterUID(901) });
		Yes(holder.transform);
		Frames(() => own.Master == 901 && listed.Count == 2 && listed[0].Value == 901);
		Frames(() => scroll.GetComponentsInChildren<UIDragPanelContents>().Length == 2);
		Assert.All(scroll.GetComponentsInChildren<UIDragPanelContents>(), r => Assert.False(r.FindChildAs<UIButton>("RejectButton").isEnabled));

		e_BanishGuildMemberResult? ret = null;
		cli.OnRecvGmsvBanishGuildMemberResult += r => ret = r.ret;
		typeof(GuildMemberWindow).GetMethod("ReShowRejectWindow", Any).Invoke(window, new object[] { new CharacterUID(901) });
		Yes(holder.transform);
		Frames(() => ret != null);
		Assert.Equal(e_BanishGuildMemberResult.ErrorNotRequestorIsGuildMaster, ret);
		lock (Game.Accounts) Assert.Equal(new ulong[] { me.Uid, 901 }, own.Members);
	}
}
