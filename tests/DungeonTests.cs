using System;
using System.Linq;
using System.Reflection;
using Servers;
using SolteRex;
using UnityEngine;
using Xunit;
using Object = UnityEngine.Object;

// Jobs C1 (choose and enter a dungeon), C3 (potion recovery) and C5 (party invitations received, accepted, refused) through the game's own windows. Windows are built as their
// prefabs hold them, under a main scene that holds only what the windows read (its anchor, waiter and darkening).
[Collection("Engine")]
public class DungeonTests : EngineTest
{
	GameObject scene;

	public override void Dispose()
	{
		if (scene != null) Object.DestroyImmediate(scene);
		typeof(MainScene).GetProperty("Instance").SetValue(null, null);
		base.Dispose();
	}

	// The main scene as the windows read it; its own Awake and Update (map loading) do not run.
	UIAnchor Scene()
	{
		scene = new GameObject("MainScene");
		scene.SetActive(false);
		var main = scene.AddComponent<MainScene>();
		typeof(Behaviour).GetField("awoken", Fields).SetValue(main, true);
		main.enabled = false;
		scene.AddComponent<GuildCommonParameterByClient>();
		var anchor = Build<UIAnchor>(scene.transform, "Anchor");
		var waiter = Build<SuspendForLoadScreen>(Build<Transform>(anchor.transform, "Panel"), "ConnectionWaiter");
		typeof(MainScene).GetField("_anchor", Fields).SetValue(main, anchor);
		typeof(MainScene).GetProperty("Instance").SetValue(null, main);
		scene.SetActive(true);
		typeof(MainScene).GetProperty("Darken").SetValue(main, new DarkenStack(waiter));
		return anchor;
	}

	// Another player's invitation to me, listed by the window (withdrawn then, if asked); its accept button is clicked.
	PartyInvitationListWindow Accept(Chara me, bool withdrawn = false)
	{
		var ally = new Chara { Uid = 900, Name = "Ally", Class = e_Class.Fighter, Level = 7 };
		Game.NewAccount().Slots[0] = ally;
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
		Build<UICamera>(scene.transform, "Camera");  // dialogs pause the UI camera of their layer while they open and close
		if (withdrawn) lock (Game.Accounts) Game.Invitations.Clear();
		UIClickListener.Get(accept).onClick(accept);
		return w;
	}

	// C5: an invitation from another player is listed, accepted through the game server, and taken off the server.
	[Fact]
	public void C5_InvitationListedAndAccepted()
	{
		var w = Accept(Enter());
		// The reply ends the window's wait and opens its dialog (not looked at).
		var darken = (DarkenStack)Get(w, "darken");
		Assert.Equal(1, darken.Count);
		Frames(() => darken.Count == 0);
		lock (Game.Accounts) Assert.Empty(Game.Invitations);
	}

	// C5, refused: the invitation was withdrawn before the accept; the warning's button lists again, now empty.
	[Fact]
	public void C5_WithdrawnInvitationRefused()
	{
		var me = Enter();
		var w = Accept(me, true);
		Frames(() => Object.FindObjectOfType<CommonWindow>()?.Buttons.Count == 1);
		var ok = Object.FindObjectOfType<CommonWindow>().Buttons[0];
		UIClickListener.Get(ok).onClick(ok);
		Frames(() => ((Component)Get(w, "noDataLabel")).gameObject.activeSelf);
		lock (Game.Accounts) Assert.NotEqual(Game.PartyLobbyMap.Value, me.Map.Value);
	}


	// The dungeon list as the menu opens it (outside town: levels, not rooms), with dungeon 5 (group 1, 10 stamina) in
	// the tables and open on the server; its row and level list prefabs built as they hold them, kept inactive.
	DungeonList List(Chara me)
	{
		var area = AreaMapDataLoader.Instance;
		area.Dungeons[new DungeonId(5)] = new DungeonInfoSrcData(new t_DungeonData { id = new DungeonId(5), group_id = new DungeonGroupId(1), stamina = 10, mode = (byte)e_DungeonMode.DUNGEON_1_OF_1_WAVE });
		area.DungeonGroups[new DungeonGroupId(1)] = new DungeonGroupInfoSrcData(new t_DungeonGroupData { group_id = new DungeonGroupId(1), type = e_DungeonType.NORMAL });
		Game.Dungeons[5] = (1, 10);
		// Past the window's tutorial: it reads the tutorial table at its id's ordinal, which holds the synthesis window's
		// flag; the dungeon tutorial's report brings the client all flags set.
		lock (Game.Accounts) me.Flags.Add(PlayerFlag.completeViewingSynthesisWindow);
		CGmClCli.Instance.sendGmsvTutorialCompletionReport(new GmsvTutorialCompletionReport { TutorialCompletionReportID = TutorialCompletionReport.completeDungeonTutorial });
		Frames(() => TutorialFactory.IsPlayerFlag(PlayerFlag.completeViewingSynthesisWindow));
		var anchor = Scene();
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
		var item = Build<DungeonListItem>(prefabs.transform, "Item", "Background", "Banner");
		((GameObject)Get(item, "newIcon")).AddComponent<UISprite>();
		Set(w, "itemPrefab", item.gameObject);
		Set(w, "dungeonLevelListPrefab", level.gameObject);
		holder.gameObject.SetActive(true);
		return w;
	}

	// Opens the list as the menu does and clicks the dungeon's row: its reward info opens the level list, the level selected.
	DungeonList Choose(Chara me)
	{
		var w = List(me);
		var table = (UITable)Get(w, "table");
		Frames(() => table.GetComponentsInChildren<DungeonListItem>().Length == 1);
		var row = table.GetComponentInChildren<DungeonListItem>().gameObject.FindChildObject("Background");
		UIClickListener.Get(row).onClick(row);
		Frames(() => w.dungeonLevelList != null);
		Assert.Equal(5u, w.dungeonLevelList.selected.Id.Value);
		var ok = (GameObject)Get(w.dungeonLevelList, "okButton");
		UIClickListener.Get(ok).onClick(ok);
		return w;
	}

	// C1: the list shows the dungeon's group; its row opens the level list; OK checks stamina, the confirmation's
	// yes enters: the stamina is taken and the character warped to the dungeon's lobby.
	[Fact]
	public void C1_DungeonChosenAndEntered()
	{
		var me = Enter(typeof(AreaMapDataLoader));
		EngineHost.RegisterAsset("Prefab/Basic2ButtonDialog", () =>
		{
			var d = Build<Basic2ButtonDialog>(null, "Basic2ButtonDialog");
			foreach (var b in new[] { "LeftButton", "RightButton" }.Select(n => (UIImageLabelButton)Get(d, n)))
				(b.label, b.target) = (Build<UISysFontLabel>(b.gameObject.AddComponent<BoxCollider>(), "Label"), Build<UISprite>(b, "Background"));
			return d.gameObject;
		});
		Choose(me);
		Frames(() => Object.FindObjectOfType<Basic2ButtonDialog>() != null);
		var yes = ((Component)Get(Object.FindObjectOfType<Basic2ButtonDialog>(), "LeftButton")).gameObject;
		UIClickListener.Get(yes).onClick(yes);
		Frames(() => { lock (Game.Accounts) return me.Map.Value == Game.DungeonLobbyMap.Value; });
		lock (Game.Accounts) Assert.Equal(90u, me.Stamina);
	}

	// C3: too little stamina and a potion: the list asks to use it; yes recovers the stamina, and the wait ends.
	[Fact]
	public void C3_PotionRecoversStamina()
	{
		var me = Enter(typeof(AreaMapDataLoader));
		lock (Game.Accounts) (me.Stamina, me.APPotions) = (0, 1);
		Seed();
		var w = Choose(me);
		Frames(() => w.WaitUpdatingStamina && Object.FindObjectOfType<CommonWindow>()?.Buttons.Count == 2);
		Build<UICamera>(scene.transform, "Camera");  // dialogs pause the UI camera of their layer while they open and close
		var yes = Object.FindObjectOfType<CommonWindow>().Buttons[0];
		UIClickListener.Get(yes).onClick(yes);
		Frames(() => !w.WaitUpdatingStamina);
		lock (Game.Accounts) Assert.Equal((100u, 0u), (me.Stamina, me.APPotions));
	}
}
