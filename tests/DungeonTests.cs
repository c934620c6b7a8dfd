using System;
using System.Linq;
using System.Reflection;
using Servers;
using SolteRex;
using UnityEngine;
using Xunit;
using Object = UnityEngine.Object;

// Choosing and entering a dungeon, potion recovery and party invitations (received, accepted, refused) through the game's own windows. Windows are built as their
// prefabs hold them, under a main scene that holds only what the windows read (its anchor, waiter and darkening).
[Collection("Engine")]
public class DungeonTests : EngineTest
{
	GameObject scene;

	// The main scene as the windows read it, with the guilds' common parameters.
	UIAnchor Scene()
	{
		var main = Guild(WindowScene());
		scene = main.gameObject;
		return main.Anchor;
	}

	// Another player's invitation to me from its party lobby, listed by the window (withdrawn then, if asked); its accept button is clicked.
	PartyInvitationListWindow Accept(Chara me, bool withdrawn = false)
	{
		var ally = new Chara { Uid = 900, Name = "Ally", Class = e_Class.Fighter, Level = 7 };
		Game.NewAccount().Slots[0] = ally;
		lock (Game.Accounts) Game.EnterPartyLobby(ally);
		Game.Invite(ally, me, "come", new DestinationFromPartyLobby { dungeonId = new DungeonId(5) });
		var w = Build<PartyInvitationListWindow>(Scene(), "PartyInvitationListWindow");
		Build<UISysFontLabel>((Component)Get(Get(w, "itemPrefab"), "playerButton"), "Label");
		var grid = (UIGrid)Get(w, "grid");
		Frames(() => grid.GetComponentsInChildren<PartyInvitationListItem>().Length == 1);
		var item = grid.GetComponentInChildren<PartyInvitationListItem>();
		Assert.Equal("come", ((UISysFontLabel)Get(item, "messageLabel")).Text);
		var accept = (GameObject)Get(item, "acceptButton");
		Frames(() => UIClickListener.Get(accept).onClick.GetInvocationList().Length > 1);
		Seed();
		if (withdrawn) lock (Game.Accounts) Game.Invitations.Clear();
		UIClickListener.Get(accept).onClick(accept);
		return w;
	}

	// An invitation from another player is listed, accepted through the game server, and taken off the server; the
	// dialog's yes warps the character into the inviter's party lobby.
	[Fact]
	public void InvitationListedAndAccepted()
	{
		var me = Enter();
		var w = Accept(me);
		// The reply ends the window's wait and opens its dialog.
		var darken = (DarkenStack)Get(w, "darken");
		Assert.Equal(1, darken.Count);
		Frames(() => darken.Count == 0);
		lock (Game.Accounts) Assert.Empty(Game.Invitations);
		Frames(() => Object.FindObjectOfType<CommonWindow>()?.Buttons.Count == 2);
		var yes = Object.FindObjectOfType<CommonWindow>().Buttons[0];
		UIClickListener.Get(yes).onClick(yes);
		Frames(() => { lock (Game.Accounts) return me.Map.Value == Game.PartyLobbyMap.Value; });
		lock (Game.Accounts) Assert.Equal(new[] { "Ally", "Hero" }, Game.LobbyOf(me).Members.Select(m => m.Name));
	}

	// The inviting list's guild tab lists the character's guild mates (not itself, not outsiders), their rows named.
	[Fact]
	public void GuildMatesListedForInviting()
	{
		var me = Enter();
		var mate = Other(901, "Mate");
		Other(902, "Outsider");
		lock (Game.Accounts) Game.Join(mate, Game.GuildOf(me));
		var w = Build<PartyInvitingListWindow>(Scene(), "PartyInvitingListWindow");
		Build<UISysFontLabel>((Component)Get(Get(w, "itemPrefab"), "playerButton"), "Label");
		var grid = (UIGrid)Get(w, "grid");
		Frames(() => grid.GetComponentsInChildren<PartyInvitingListItem>().Length == 1 && ((Component)Get(grid.GetComponentInChildren<PartyInvitingListItem>(), "playerButton")).GetComponentInChildren<UISysFontLabel>().Text == "Mate");
		Assert.False(((Component)Get(w, "noDataLabel")).gameObject.activeSelf);
	}

	// A completed dungeon asks to go on; the confirmation warps the character to the next stage the server named,
	// and after the last stage back to town.
	[Fact]
	public void CompletedDungeonGoesOnToNextStage()
	{
		var me = Enter();
		Seed();
		foreach (var next in new[] { new MapId(102), null })
		{
			Scene();  // the main scene as the warp's load leaves it
			Game.DungeonCompleted(me, new DungeonId(5), next);
			CommonWindow ask = null;
			Frames(() => (ask = Object.FindObjectOfType<CommonWindow>()) != null && ask.Buttons.Count == 1);
			Assert.Contains("試練の塔 初級をクリアしました！", ask.GetComponentsInChildren<UISysFontLabel>().Select(l => l.Text));
			Click(ask.Buttons[0]);
			Frames(() => MainSystem.Instance.InterSceneParameter is GmsvWarp w && w.m_charWarp.m_floorId == (next ?? Game.TownMap) && !MainSystem.Instance.IsLoadingScene);
		}
	}

	// Refused: the invitation was withdrawn before the accept; the warning's button lists again, now empty.
	[Fact]
	public void WithdrawnInvitationRefused()
	{
		var me = Enter();
		var w = Accept(me, true);
		Frames(() => Object.FindObjectOfType<CommonWindow>()?.Buttons.Count == 1);
		var ok = Object.FindObjectOfType<CommonWindow>().Buttons[0];
		UIClickListener.Get(ok).onClick(ok);
		Frames(() => ((Component)Get(w, "noDataLabel")).gameObject.activeSelf);
		lock (Game.Accounts) Assert.NotEqual(Game.PartyLobbyMap.Value, me.Map.Value);
	}


	// The dungeon list as the menu opens it (outside town: levels; in town: rooms and the pass number button), with the shipped
	// dungeons (wave dungeon 5 in normal group 1, the normal one in a challenge group; 10 stamina, open all day) in the tables and open on
	// the server; its tab buttons' colliders; its row, level list, room list and pass number prefabs built as they hold them, kept inactive.
	DungeonList List(Chara me, bool town = false)
	{
		// Past the window's tutorial: the player has done it (its report sets its flag).
		CGmClCli.Instance.sendGmsvTutorialCompletionReport(new GmsvTutorialCompletionReport { TutorialCompletionReportID = TutorialCompletionReport.completeDungeonTutorial });
		Frames(() => TutorialFactory.IsPlayerFlag(PlayerFlag.completeDungeonTutorial));
		var anchor = Scene();
		if (town) typeof(MainScene).GetProperty("CurrentMap").SetValue(MainScene.Instance, new MapInfoSrcData(new t_AreaMapData { town_map = true }));
		var prefabs = new GameObject("Prefabs");
		prefabs.SetActive(false);
		prefabs.transform.parent = scene.transform;
		var level = Build<DungeonLevelList>(prefabs.transform, "DungeonLevelList");
		foreach (var b in new[] { "okButton", "backButton", "webButton" }) Build<UISysFontLabel>(((GameObject)Get(level, b)).transform, "Label");
		Build<UISlicedSprite>(((GameObject)Get(level, "webButton")).AddComponent<BoxCollider>(), "Back");
		var levelItem = Build<DungeonLevelListItem>(prefabs.transform, "Level");
		Build<UIStateSprite>(((GameObject)Get(levelItem, "icon")).AddComponent<UILabelButton>(), "Back");
		((Component)Get(levelItem, "tween")).gameObject.AddComponent<UISlicedSprite>();
		Set(level, "itemPrefab", levelItem.gameObject);
		var holder = Build<Transform>(anchor, "Holder");
		holder.gameObject.SetActive(false);
		var w = Build<DungeonList>(holder, "DungeonList");
		Build<GuildPageBaseUI>(w, "PageBase");
		foreach (var b in new[] { "tabEventButton", "tabChallengeButton" }) ((Component)Get(w, b)).gameObject.AddComponent<BoxCollider>();
		var item = Build<DungeonListItem>(prefabs.transform, "Item", "Background", "Banner");
		((GameObject)Get(item, "newIcon")).AddComponent<UISprite>();
		Build<UISysFontLabel>(((GameObject)Get(item, "lobby")).transform, "LobbyNum");
		Set(w, "itemPrefab", item.gameObject);
		Set(w, "dungeonLevelListPrefab", level.gameObject);
		var rooms = RoomList(prefabs.transform);
		Set(w, "dungeonRoomListPrefab", rooms);
		var pass = Build<InputPassnumberWindow>(prefabs.transform, "InputPassnumberWindow");
		foreach (var b in new[] { "closeButton", "searchButton" }) Build<Transform>(((GameObject)Get(pass, b)).transform, "Sprite");
		Object.DestroyImmediate((GameObject)Get(pass, "dungeonRoomListPrefab"));
		Set(pass, "dungeonRoomListPrefab", rooms);
		Set(w, "inputPassnumberPrefab", pass.gameObject);
		Build<Transform>(((GameObject)Get(w, "passnumberButton")).transform, "Sprite");
		holder.gameObject.SetActive(true);
		return w;
	}

	// The room list as its prefab holds it: its buttons with sprite and label, its row with four member slots, the room
	// window with its level row (its settings and difficulty windows left out).
	GameObject RoomList(Transform prefabs)
	{
		var w = Build<DungeonRoomList>(prefabs, "DungeonRoomListWindow");
		foreach (var f in new[] { "listItemPrefab", "roomCreateWindowPrefab", "selectDifficultyPrefab" })
		{
			Object.DestroyImmediate(((Component)Get(w, f)).gameObject);
			Set(w, f, null);
		}
		foreach (var b in new[] { "detailButton", "autoJoinButton", "roomCreateButton", "difficultyButton", "refleshButton" })
		{
			Build<UIImageButton>(((GameObject)Get(w, b)).transform, "Sprite");
			Build<UISysFontLabel>(((GameObject)Get(w, b)).transform, "Label");
		}
		var create = Build<RoomCreateWindow>(prefabs, "RoomCreateWindow");
		Object.DestroyImmediate(((Component)Get(create, "roomSettingWindowPrefab")).gameObject);
		foreach (var b in new[] { "okButton", "backButton", "settingButton", "webButton" }) Build<UISysFontLabel>(((GameObject)Get(create, b)).transform, "Label");
		Build<UISlicedSprite>(((GameObject)Get(create, "webButton")).AddComponent<BoxCollider>(), "Back");
		var level = Build<RoomCreateWindowItem>(prefabs, "RoomLevel");
		Build<UIStateSprite>(((GameObject)Get(level, "icon")).AddComponent<UILabelButton>(), "Back");
		((Component)Get(level, "tween")).gameObject.AddComponent<UISlicedSprite>();
		Object.DestroyImmediate((GameObject)Get(create, "itemPrefab"));
		Set(create, "itemPrefab", level.gameObject);
		Set(w, "roomCreateWindowPrefab", create);
		var item = Build<DungeonRoomListItem>(prefabs, "Room");
		Build<Transform>(((GameObject)Get(item, "joinButton")).transform, "Sprite");
		Set(item, "members", Enumerable.Range(0, 4).Select(i => { var m = Build<UISysFontLabel>(item, "Member" + i); Build<UIStateSprite>(m, "ClassIcon"); return m.gameObject; }).ToArray());
		Set(w, "listItemPrefab", item);
		return w.gameObject;
	}

	// Clicks yes on the confirmation that is up.
	void Yes()
	{
		Frames(() => Object.FindObjectOfType<Basic2ButtonDialog>() != null);
		var yes = ((Component)Get(Object.FindObjectOfType<Basic2ButtonDialog>(), "LeftButton")).gameObject;
		UIClickListener.Get(yes).onClick(yes);
	}

	// Opens the list as the menu does and clicks the dungeon's row, which asks its reward info.
	DungeonList Open(Chara me, bool town = false)
	{
		var w = List(me, town);
		var table = (UITable)Get(w, "table");
		Frames(() => table.GetComponentsInChildren<DungeonListItem>().Length == 1);
		var row = table.GetComponentInChildren<DungeonListItem>().gameObject.FindChildObject("Background");
		UIClickListener.Get(row).onClick(row);
		return w;
	}

	// Outside town the row's reward info opens the level list, the level selected; OK is clicked.
	DungeonList Choose(Chara me)
	{
		var w = Open(me);
		Frames(() => w.dungeonLevelList != null);
		Assert.Equal(5u, w.dungeonLevelList.selected.Id.Value);
		var ok = (GameObject)Get(w.dungeonLevelList, "okButton");
		UIClickListener.Get(ok).onClick(ok);
		return w;
	}

	// The list shows the shipped dungeons: the normal tab the wave dungeon's group, named, the challenge tab's button on (the normal
	// dungeon's); its row opens the level list; OK checks stamina, the confirmation's yes enters: the stamina is taken and the
	// character warped to the dungeon's lobby.
	[Fact]
	public void DungeonChosenAndEntered()
	{
		var me = Enter(typeof(AreaMapDataLoader));
		Dialogs();
		var w = Choose(me);
		Assert.Equal("試練の塔", ((UISysFontLabel)Get(((UITable)Get(w, "table")).GetComponentInChildren<DungeonListItem>(), "dungeonNameLabel")).Text);
		Assert.True(((UILabelButton)Get(w, "tabChallengeButton")).isEnabled);
		Yes();
		Frames(() => { lock (Game.Accounts) return me.Map.Value == Game.DungeonLobbyMap.Value; });
		lock (Game.Accounts) Assert.Equal(90u, me.Stamina);
	}

	// Too little stamina and a potion: the list asks to use it; yes recovers the stamina, and the wait ends. Then with
	// neither potion nor points, paying is offered and yes refused: the wait ends too, a one-button dialog tells of too few
	// points (the revival window's row), and the list's OK asks again.
	[Fact]
	public void PotionRecoversStamina()
	{
		var me = Enter(typeof(AreaMapDataLoader));
		lock (Game.Accounts) (me.Stamina, me.APPotions) = (0, 1);
		Seed();
		var w = Choose(me);
		Frames(() => w.WaitUpdatingStamina && Object.FindObjectOfType<CommonWindow>()?.Buttons.Count == 2);
		var asked = Object.FindObjectOfType<CommonWindow>();
		UIClickListener.Get(asked.Buttons[0]).onClick(asked.Buttons[0]);
		Frames(() => !w.WaitUpdatingStamina);
		lock (Game.Accounts) Assert.Equal((100u, 0u), (me.Stamina, me.APPotions));

		var offers = 0;
		CGmClCli.Instance.OnRecvGmsvStaminaPaymentInformation += _ => offers++;
		lock (Game.Accounts) me.Stamina = 0;
		var ok = (GameObject)Get(w.dungeonLevelList, "okButton");
		UIClickListener.Get(ok).onClick(ok);
		CommonWindow pay = null;
		Frames(() => offers == 1 && (pay = Object.FindObjectsOfType<CommonWindow>().FirstOrDefault(x => x != asked && x.Buttons.Count == 2)) != null);
		UIClickListener.Get(pay.Buttons[0]).onClick(pay.Buttons[0]);
		Frames(() => !w.WaitUpdatingStamina);
		Frames(() => Object.FindObjectsOfType<CommonWindow>().Any(x => x.Buttons.Count == 1 && x.GetComponentsInChildren<UISysFontLabel>().Any(l => l.Text == ShippedTables.Messages[("WNDW", 3, 1, 503)])));
		UIClickListener.Get(ok).onClick(ok);
		Frames(() => offers == 2);
	}

	// In town, the dungeon's room list as its row opens it; the confirmations ready.
	DungeonRoomList Rooms(out Chara me)
	{
		me = Enter(typeof(AreaMapDataLoader));
		Dialogs();
		var w = Open(me, true);
		Frames(() => w.dungeonRoomList != null && MainScene.Instance.Darken.Count == 0);
		return w.dungeonRoomList;
	}

	// Clicks the sprite of a window's button.
	static void Click(Component window, string button)
	{
		var sprite = ((GameObject)Get(window, button)).FindChildObject("Sprite");
		UIClickListener.Get(sprite).onClick(sprite);
	}

	// Another player's room in dungeon 5 (with a pass number, if asked).
	GameServer.Room AllyRoom(bool withPass = false)
	{
		var ally = new Chara { Uid = 900, Name = "Ally", Class = e_Class.Fighter, Level = 7, Style = new t_PlayerStyle() };
		lock (Game.Accounts) Game.NewAccount().Slots[0] = ally;
		return Game.OpenRoom(ally, 5, withPass);
	}

	// In town the dungeon's row opens its room list, which shows another player's open room; its join button asks,
	// yes checks and enters the room: the stamina taken, the character among its members, in the dungeon's lobby.
	[Fact]
	public void RoomListedAndJoined()
	{
		var room = AllyRoom();
		var grid = (UIGrid)Get(Rooms(out var me), "grid");
		Frames(() => grid.GetComponentsInChildren<DungeonRoomListItem>().Length == 1);
		Click(grid.GetComponentInChildren<DungeonRoomListItem>(), "joinButton");
		Yes();
		Frames(() => { lock (Game.Accounts) return me.Map.Value == Game.DungeonLobbyMap.Value; });
		lock (Game.Accounts) Assert.Equal((90u, 2), (me.Stamina, room.Members.Count));
		// The room list's second hell difficulty reads its label row, as the other difficulties do.
		Assert.Equal(DungeonRoomMessageId.GetMessage(DungeonRoomMessageId.MessageID.Difficulty_Hell2), DungeonRoomMessageId.GetMessage(e_DungeonRoomListDifficulty.HELL2));
	}

	// Create: the room list's create button opens the room window, the level selected; OK asks the stamina, yes creates
	// the room: the character leads it in the dungeon's lobby, its stamina taken.
	[Fact]
	public void RoomCreatedAndLed()
	{
		Click(Rooms(out var me), "roomCreateButton");
		var window = Object.FindObjectOfType<RoomCreateWindow>();
		Assert.Equal(5u, window.selected.Id.Value);
		var ok = (GameObject)Get(window, "okButton");
		UIClickListener.Get(ok).onClick(ok);
		Yes();
		Frames(() => { lock (Game.Accounts) return me.Map.Value == Game.DungeonLobbyMap.Value; });
		lock (Game.Accounts) Assert.Equal((me, 90u), (Game.Rooms.Single().Members.Single(), me.Stamina));
	}

	// Auto-join: with no room open the room list's auto-join warns; with another player's room it joins that room.
	[Fact]
	public void AutoJoinWarnsThenJoins()
	{
		var list = Rooms(out var me);
		Click(list, "autoJoinButton");
		Frames(() => Object.FindObjectOfType<BasicDialog>() != null && MainScene.Instance.Darken.Count == 0);
		var room = AllyRoom();
		Click(list, "autoJoinButton");
		Frames(() => { lock (Game.Accounts) return me.Map.Value == Game.DungeonLobbyMap.Value; });
		lock (Game.Accounts) Assert.Contains(me, room.Members);
	}

	// Pass number: a wrong number is refused with a warning; the room's number opens a room list of that room alone.
	[Fact]
	public void PrivateRoomFoundByItsNumber()
	{
		var me = Enter(typeof(AreaMapDataLoader));
		Dialogs();
		var room = AllyRoom(true);
		var w = List(me, true);
		Click(w, "passnumberButton");
		var input = Object.FindObjectOfType<InputPassnumberWindow>();
		var search = ((GameObject)Get(input, "searchButton")).FindChildObject("Sprite");
		void Search(uint n) { input.gameObject.SendMessage("OnSubmitPassnumber", n.ToString()); UIEventListener.Get(search).onClick(search); }
		Search(room.Pass.Value + 1);
		Frames(() => Object.FindObjectOfType<BasicDialog>() != null && MainScene.Instance.Darken.Count == 0);
		Search(room.Pass.Value);
		Frames(() => input == null && Object.FindObjectOfType<DungeonRoomList>() != null);
		var grid = (UIGrid)Get(Object.FindObjectOfType<DungeonRoomList>(), "grid");
		Assert.Equal(room.Uid, ((MatchingUID)Get(grid.GetComponentInChildren<DungeonRoomListItem>(), "muid")).Value);
	}

	// Lobby 1 of the main menu (MainScene.TryToEnterLobby) enters the guild's first lobby: the character is warped to the
	// lobby map, and once its warp is done the lobby tells it its members, it leading, not ready. Kicked from a lobby a
	// moment ago, it is refused with the time left to rest.
	[Fact]
	public void GuildLobbyEnteredThenRestingRefused()
	{
		var me = Enter();
		Scene();
		var main = MainScene.Instance;
		GmsvLobbyMemberStatus status = null;
		CGmClCli.Instance.OnRecvGmsvLobbyMemberStatus += x => status = x;
		var enter = typeof(MainScene).GetMethod("TryToEnterLobby", Fields);
		enter.Invoke(main, new object[] { 0u });
		Frames(() => { lock (Game.Accounts) return me.Map.Value == Game.GuildLobbyMap.Value; });
		CGmClCli.Instance.sendGmsvFinishWarp(new GmsvFinishWarp { m_success = true });  // as the main scene does once the lobby map is up
		Frames(() => status != null);
		var mine = status.m_members.Single();
		Assert.Equal((me.Uid, true, e_LobbyMemberStatus.NotReady), (mine.m_cuid.Value, mine.leader, mine.m_status));

		GmsvGuildLobbyEntryFailure refused = null;
		CGmClCli.Instance.OnRecvGmsvGuildLobbyEntryFailure += x => refused = x;
		lock (Game.Accounts) me.RestingUntil = (int)DateTimeOffset.UtcNow.ToUnixTimeSeconds() + 120;
		enter.Invoke(main, new object[] { 1u });
		Frames(() => refused != null);
		Assert.Equal(e_MatchingResult.Kicked, refused.m_reason);
		Assert.InRange(refused.m_kickedRemainingTime.Value, 100, 120);
	}

	// Party lobby: the menu's party lobby (MainScene.TryToEnterPartyLobby) opens a party lobby of the character's own:
	// warped to the party lobby map, then told it is a party lobby that it leads.
	[Fact]
	public void PartyLobbyEntered()
	{
		var me = Enter();
		Scene();
		GmsvLobbyMemberStatus status = null;
		CGmClCli.Instance.OnRecvGmsvLobbyMemberStatus += x => status = x;
		typeof(MainScene).GetMethod("TryToEnterPartyLobby", Fields).Invoke(MainScene.Instance, null);
		Frames(() => { lock (Game.Accounts) return me.Map.Value == Game.PartyLobbyMap.Value; });
		CGmClCli.Instance.sendGmsvFinishWarp(new GmsvFinishWarp { m_success = true });  // as the main scene does once the lobby map is up
		Frames(() => status != null);
		Assert.True(status.m_partyLobby);
		Assert.Equal(me.Uid, status.m_members.Single(m => m.leader).m_cuid.Value);
	}

	// The lobby panel (LobbyCommand) as the main scene makes it from the lobby's member status: its departure button
	// readies the character through the game server, and the panel then offers the cancel button and locks the main menu;
	// in the member's action dialog, the leader change hands the party lobby's lead to the other member, whereupon the
	// destination button (the leader's) is off; a start refused for a member not yet arrived names that member.
	[Fact]
	public void LobbyReadyThenLeadHandedOn()
	{
		var me = Enter(typeof(AreaMapDataLoader), typeof(PvPScheduleLoader));
		// Into a party lobby of its own (whose warp loads the main scene anew), then the main scene as the panel reads it.
		var town = MainSystem.Instance.InterSceneParameter;
		Scene();
		typeof(MainScene).GetMethod("TryToEnterPartyLobby", Fields).Invoke(MainScene.Instance, null);
		Frames(() => MainSystem.Instance.InterSceneParameter != town && !MainSystem.Instance.IsLoadingScene);
		var anchor = Scene();
		var main = MainScene.Instance;
		// The main menu, which holds the panel and which the panel locks, as the host builds it (under the screen's adjuster).
		anchor.gameObject.SetActive(false);
		scene.AddComponent<UICameraAspectRatioAdjuster>();
		MainMenu(main, anchor.gameObject);
		Build<Transform>(anchor, "CharaScreenColliderController");
		anchor.gameObject.SetActive(true);
		var prefabs = new GameObject("Prefabs");
		prefabs.SetActive(false);
		prefabs.transform.parent = scene.transform;
		// The party lobby's panel as its prefab holds it: the start panel's buttons, waiter and background, the members' list.
		var lobby = Build<LobbyCommand>(prefabs.transform, "PartyLobbyCommand");
		Build<SuspendForLoadScreen>(lobby, "Waiter");
		((Component)Get(lobby, "_panelPvPMatchTime")).gameObject.AddComponent<UIPanel>();
		Set(lobby, "isPartyLobby", true);
		var start = (Component)Get(lobby, "_panelStart");
		foreach (var b in new[] { "DepartureButton", "CancelButton", "DestinationButton", "ExitButton" }) Build<UISysFontLabel>(Build<UILabelButton>(start, b), "Label");
		Build<SuspendForLoadScreen>(start, "Waiter");
		Build<BoxCollider>(start, "Background");
		var members = (Component)Get(lobby, "_panelMembers");
		Build<UISlicedSprite>(Build<Transform>(members, "ExpandButton"), "Background");
		Build<UIGrid>(Build<UIDraggablePanel>(Build<UIPanel>(members, "ExpandPanel"), "ScrollList"), "Grid");
		Set(main, "_partyLobbyCommandPrefab", lobby);
		Handle(main, "GmsvLobbyMemberStatus", "InitializeLobby");
		CGmClCli.Instance.sendGmsvFinishWarp(new GmsvFinishWarp { m_success = true });
		Frames(() => Get(main, "lobbyCommand") != null);
		var panel = (LobbyCommand)Get(main, "lobbyCommand");
		var ally = new Chara { Uid = 900, Name = "Ally", Class = e_Class.Fighter, Level = 7, Style = new t_PlayerStyle() };
		lock (Game.Accounts) { Game.NewAccount().Slots[0] = ally; Game.LobbyOf(me).Members.Add(ally); }

		start = (Component)Get(panel, "_panelStart");
		var depart = start.transform.Find("DepartureButton").gameObject;
		UIClickListener.Get(depart).onClick(depart);
		Frames(() => start.transform.Find("CancelButton").gameObject.activeSelf);
		Assert.False(depart.activeSelf);
		Assert.False(main.MainMenu.GetGroup(CMainMenu.Group.Item).GetUsableThis());
		lock (Game.Accounts) Assert.Contains(me, Game.LobbyOf(me).Ready);

		Seed();
		// A member row's tap in a party lobby: kick, leader change, cancel.
		typeof(LobbyCommand).GetMethod("OnClickActionButton", Fields).Invoke(panel, new object[] { null, new CharacterUID(ally.Uid) });
		Frames(() => Object.FindObjectOfType<CommonWindow>()?.Buttons.Count == 3);
		var lead = Object.FindObjectOfType<CommonWindow>().Buttons[1];
		UIClickListener.Get(lead).onClick(lead);
		Frames(() => { lock (Game.Accounts) return Game.LobbyOf(me).Members[0] == ally; });
		Frames(() => !start.transform.Find("DestinationButton").GetComponent<UILabelButton>().isEnabled);

		Call(panel, "OnRecvStartFailure", new GmsvLobbyStartFailure { m_kind = LobbyStartFailureKind.NotArrivedMembers, m_destination = new t_LobbyDestination(), m_notArrivedMembers = new[] { new CharacterUID(ally.Uid) } });
		Frames(() => Object.FindObjectsOfType<CommonWindow>().Any(w => w.GetComponentsInChildren<UISysFontLabel>().Any(l => l.Text == "Ally")));
	}
}
