using System;
using System.Linq;
using System.Reflection;
using Servers;
using SolteRex;
using UnityEngine;
using Xunit;
using Object = UnityEngine.Object;

// The battle jobs (and the level-up after a kill) through the game's own windows, opened by the main scene's openers under a main scene that holds
// only what they read (its anchor under a UI camera, and its darkening).
[Collection("Engine")]
public class BattleTests : EngineTest
{
	GameObject cam;

	public override void Dispose()
	{
		if (cam != null) Object.DestroyImmediate(cam);
		base.Dispose();
	}

	// The main scene (WindowScene), asleep: what is built under it does not wake; its UI camera (cam) with the anchor stays awake.
	MainScene Scene()
	{
		var main = WindowScene();
		cam = main.transform.Find("Camera").gameObject;
		cam.transform.parent = null;
		main.gameObject.SetActive(false);
		return main;
	}

	// After the warp the server's appear builds the own player (its model from the skeleton's bundle, its name plate
	// on the skeleton's gauge point). It holds only the transparent weapon, as a new character does: holding the attack
	// button sends the unarmed attack, whose hit (the level's 1) shows in the monster's HP. Then it puts on the two-hand
	// sword, which the server tells as its main equipments: its attack hits for the sword's 15. Then two swords, one in each hand:
	// the pair attacks too.
	[Fact]
	public void OwnPlayerLoads()
	{
		var me = Enter(OwnPlayerLoaders);
		var (player, buttons, monster) = Fight(me, Scene(), false);
		Assert.Equal("Head_gage", player.OverheadPanel.transform.parent.name);
		var attack = buttons.transform.Find("AttackButton").gameObject;
		UIClickListener.Get(attack).onPress(attack, true);
		Frames(() => monster.Status.NowHP == 19);
		UIClickListener.Get(attack).onPress(attack, false);
		// A new weapon of the shipped id put on, its place left to the server.
		void Wear(ItemSrcId id)
		{
			ulong uid;
			lock (Game.Accounts) uid = me.Give(id.Value).m_uid;
			CGmClCli.Instance.sendGmsvRequestEquipItem(new GmsvRequestEquipItem { m_ullItemUID = uid, m_lType = (int)e_EquipRequestType.Equip, m_lBoxType = (int)e_ItemBoxType.BagWeapon, m_lEquipType = -1 });
		}
		Wear(ShippedTables.TwoHandSword);
		Frames(() => player.Equip.m_rightHandItemSrcId.Equals(ShippedTables.TwoHandSword) && player.currentSkill == null);
		var hp = monster.Status.NowHP;
		UIClickListener.Get(attack).onPress(attack, true);
		Frames(() => monster.Status.NowHP == hp - 15);
		UIClickListener.Get(attack).onPress(attack, false);
		Wear(ShippedTables.Sword);
		Wear(ShippedTables.Sword);
		Frames(() => player.Model.WeaponType == e_WeaponType.BladeX && player.currentSkill == null);
		hp = monster.Status.NowHP;
		UIClickListener.Get(attack).onPress(attack, true);
		Frames(() => monster.Status.NowHP < hp);
	}

	// A prefab (an asset: it does not wake) of T as Build makes it, filled further.
	static T Asset<T>(Action<T> fill) where T : Component
	{
		var name = typeof(T).Name + Guid.NewGuid().ToString("N");
		EngineHost.RegisterAsset(name, () => { var c = Build<T>(null, typeof(T).Name); fill(c); return c.gameObject; });
		return ((GameObject)Resources.Load(name)).GetComponent<T>();
	}

	// The main scene's map view prefab as it holds it (its collider and waiter; the world map with its back button, collider, map
	// root with page buttons, background and background sprites, its area icon; the area window with its grid and map button, the
	// button's detail window with its warp button), under the UI root the views read; the world map's background atlas.
	void MapView(MainScene main)
	{
		var root = new GameObject("UI Root (2D)");
		root.AddComponent<UICameraAspectRatioAdjuster>();
		EngineHost.RegisterAsset("Prefab/FrameAnchor", () => new GameObject("FrameAnchor").AddComponent<UIAnchor>().gameObject);
		EngineHost.RegisterAsset("WorldBackground/WorldBackgroundAtlas", () => new GameObject("WorldBackgroundAtlas").AddComponent<UIAtlas>().gameObject);
		var detail = Asset<MapDetailWindow>(w => { w.WarpButton = Build<UIImageLabelButton>(w, "WarpButton"); w.WarpButton.gameObject.AddComponent<BoxCollider>(); });
		var button = Asset<MapSelectButton>(b => Set(b, "m_DetailWindowPrefab", detail.gameObject));
		var area = Asset<AreaWindow>(w => { w.Grid = Build<UIGrid>(w, "Grid"); Set(w, "m_AreaButtonPrefab", button.gameObject); Set(w, "m_BackgroundImageNames", new[] { "Area1" }); });
		var icon = Prefab(g => { Part<UISysFontLabel>(g, "Label"); var frame = Part<UIPanel>(g, "LabelFrame").gameObject; Part<UISlicedSprite>(frame, "Original"); Part<UISlicedSprite>(frame, "Gray");
			Part<UIIconSprite>(g, "Icon").IconType = e_IconType.Map; Part<UISprite>(g, "Line"); Part<Transform>(g, "NewIcon"); return g.transform; });
		Set(main, "_mapViewPrefab", Asset<MapViewController>(c =>
		{
			c.gameObject.AddComponent<BoxCollider>();
			Build<SuspendForLoadScreen>(c, "Waiter");
			Set(c, "m_AreaWindowPrefab", area.gameObject);
			var world = (WorldMapView)Get(c, "m_WorldMapView");
			world.name = "WorldMap";
			world.gameObject.AddComponent<BoxCollider>();
			Build<UISysFontLabel>(world, "BackButton");
			var map = (GameObject)Get(world, "m_MapRoot");
			foreach (var b in new[] { "NextButton", "PrevButton" }) Part<Animation>(Part<UIButton>(map, b).gameObject, "Grow");
			Part<UIDisplayAdjustedSprite>(map, "Background");
			Set(world, "m_AreaIconPrefab", icon.gameObject);
			Set(world, "m_BackgroundSprites", new UISprite[] { Part<UISprite>(map, "Center"), Part<UISprite>(map, "Left") });
			Set(world, "m_BackgroundSpriteNames", new[] { "Center", "Left" });
		}));
	}

	// The main menu's map (MainScene.OpenWorldMap) shows the world map, which lists the first area (its name and icon); its icon
	// opens the area window, whose field button opens the field's detail, open to warp; the warp checks the stamina, the
	// confirmation's yes warps there (its stamina taken). Then Yes in the dropped-box dialog asks the game server to return; its reply
	// warps to town and loads Main again.
	[Fact]
	public void BackTownDialogReturnsToTown()
	{
		var me = Enter(typeof(AreaMapDataLoader), typeof(MissionDataLoader), typeof(IconDataLoader));
		var main = Scene();
		typeof(MainScene).GetProperty("CurrentMap").SetValue(main, AreaMapDataLoader.Instance.Maps[Game.TownMap]);
		MapView(main);
		Dialogs();
		Handle(main, "GmsvConfirmWarpToAreaMap", "ConfirmWarpToAreaMap");
		main.gameObject.SetActive(true);
		main.OpenWorldMap();
		UIIconSprite icon = null;
		Frames(() => (icon = main.Anchor.GetComponentsInChildren<UIIconSprite>().FirstOrDefault(x => x.transform.parent.name == "area_はじまりの地")) != null);
		Assert.Equal(("はじまりの地", ShippedTables.AreaIcon.ToString()), (icon.transform.parent.Find("Label").GetComponent<UISysFontLabel>().Text, icon.spriteName));
		Click(icon);
		MapSelectButton field = null;
		Frames(() => (field = main.Anchor.GetComponentsInChildren<MapSelectButton>().FirstOrDefault(b => b.name == "01_荒野")) != null);
		Click(field);
		var detail = main.Anchor.GetComponentInChildren<MapDetailWindow>();
		Assert.True(detail.WarpButton.isEnabled);
		Click(detail.WarpButton);
		Basic2ButtonDialog confirm = null;
		Frames(() => (confirm = Object.FindObjectOfType<Basic2ButtonDialog>()) != null);
		Click((Component)Get(confirm, "LeftButton"));
		Frames(() => MainSystem.Instance.InterSceneParameter is GmsvWarp w && w.m_charWarp.m_floorId.Value == ShippedTables.BattleMapId && !MainSystem.Instance.IsLoadingScene);
		lock (Game.Accounts) Assert.Equal((ShippedTables.BattleMapId, 90u), (me.Map.Value, me.Stamina));

		main = Scene();
		Set(main, "_backTownDialogPrefab", Prefab(g => { Part<BoxCollider>(g, "YesButton"); return g.AddComponent<BackTownDialog>(); }));
		var login = MainSystem.Instance.InterSceneParameter;
		main.InstantiateBackTownDialog();
		var yes = main.Anchor.GetComponentInChildren<BackTownDialog>().transform.Find("YesButton").gameObject;
		UIClickListener.Get(yes).onClick(yes);
		Assert.Equal(1, main.Darken.Count);
		Frames(() => MainSystem.Instance.InterSceneParameter != login && !MainSystem.Instance.IsLoadingScene);
		Assert.Equal(Game.TownMap, ((GmsvWarp)MainSystem.Instance.InterSceneParameter).m_charWarp.m_floorId);
		lock (Game.Accounts) Assert.Equal(Game.TownMap, me.Map);
	}

	// Without paid points the revival window offers to buy them (the server answers unpaid). (With points it offers
	// and pays them: ShopTests' ChargeViewUnpaidStaysPaidCharges, after the charge.)
	[Fact]
	public void RevivalWindowUnpaidOffersPurchase()
	{
		Enter();
		var main = Scene();
		Revival(main);
		var unpaid = main.InstantiateRevivalWindow();
		Frames(() => unpaid.isActive);
		Assert.Equal("AccountPointPurchase 0/0", Get(unpaid, "windowType") + " " + ((VLPoint)Get(unpaid, "requirePoint")).Value + "/" + ((VLPoint)Get(unpaid, "usablePoint")).Value);
	}

	// A prefab (an asset: it does not wake) of t as Build makes it; its buttons carry colliders.
	static Component Asset(Type t)
	{
		var name = t.Name + Guid.NewGuid().ToString("N");
		var build = typeof(EngineTest).GetMethod("Build", BindingFlags.Static | BindingFlags.NonPublic, new[] { typeof(Component), typeof(string), typeof(string[]) }).MakeGenericMethod(t);
		EngineHost.RegisterAsset(name, () => { var g = ((Component)build.Invoke(null, new object[] { null, t.Name, new string[0] })).gameObject;
			foreach (var b in g.GetComponentsInChildren<UIImageButton>()) b.gameObject.AddComponent<BoxCollider>();
			return g; });
		return ((GameObject)Resources.Load(name)).GetComponent(t);
	}

	// An entry into the shipped wave dungeon loads the main scene as the example holds it: the dungeon's title shows (the
	// stage entered of its one: 1/1) and its wave controller listens. The server's next wave counts down and shows its banner; a fall opens the resurrection window
	// (no ticket: its button is off); paying with points asks the server, whose answer ends the darkening, and the revival closes
	// it. A banner while the window is open is dropped. The mission's end closes the next fall's window, and its failed effect ends
	// in the game-over window, whose button opens the wave result window.
	[Fact]
	public void WaveDungeonWaveBannerCountdownResurrection()
	{
		var me = Enter(SceneLoaders);
		lock (Game.Accounts) Game.AccountOf(me).VLPoints = 30;
		StartHost.Print = _ => { };
		StartHost.Register();
		Effects();
		CGmClCli.Instance.sendGmsvDungeonLobbyEntryRequest(new GmsvDungeonLobbyEntryRequest { m_dungeonId = new DungeonId(ShippedTables.WaveDungeon) });
		Frames(() => MainScene.Instance != null && MainScene.Instance.Anchor.GetComponentsInChildren<UIBaseAnimationEventHandler>().Any(e => e.name == "UIBaseAnimationEventHandler(Clone)"));
		var main = MainScene.Instance;
		// The title's clip makes its texts as its events do: the dungeon's name, then the stage line.
		var title = main.Anchor.GetComponentsInChildren<UIBaseAnimationEventHandler>().Single(e => e.name == "UIBaseAnimationEventHandler(Clone)");
		foreach (var e in new[] { "AnimationEvent_MakeText", "AnimationEvent_DeleteText", "AnimationEvent_MakeText" }) Call(title, e);
		Assert.Equal("ステージ 1/1", ((UISysFontLabel)Get(title, "childText")).Text);
		var bannerType = typeof(MainScene).Assembly.GetType("WaveBanner");
		Component Banner() => main.Anchor.GetComponentsInChildren<MonoBehaviour>().FirstOrDefault(x => x.GetType() == bannerType);

		Game.NextWave(me);
		Frames(() => Banner() != null && main.Anchor.GetComponentInChildren<PvPCountDown>() != null);
		var waves = Get(Banner(), "waveCountView");
		Assert.Equal(("b_num1", "b_num5"), (((UISprite)Get(waves, "waveCountOnesDigit")).spriteName, ((UISprite)Get(waves, "maxWaveNumOnesDigit")).spriteName));
		Assert.Equal("count_number02", ((UISprite)Get(main.Anchor.GetComponentInChildren<PvPCountDown>(), "m_Number01")).spriteName);

		Game.Fall(me);
		Frames(() => main.Anchor.GetComponentInChildren<WaveDungeonResurrectionWindow>() != null);
		var w = main.Anchor.GetComponentInChildren<WaveDungeonResurrectionWindow>();
		Assert.False(((UIImageLabelButton)Get(w, "useTicketButton")).isEnabled);
		Assert.True(((UIImageLabelButton)Get(w, "useVLPointButton")).isEnabled);
		Frames(() => Banner() == null);
		Game.NextWave(me);

		var points = ((UIImageLabelButton)Get(w, "useVLPointButton")).gameObject;
		UIClickListener.Get(points).onClick(points);
		Assert.Equal(1, main.Darken.Count);
		Frames(() => main.Darken.Count == 0);
		Assert.Null(Banner());
		lock (Game.Accounts) Assert.Equal((false, 20), (me.Dead, Game.AccountOf(me).VLPoints));
		Frames(() => w == null);

		// Another fall; the mission's end (its trigger) closes its window, which puts the chat back in its place.
		Game.Fall(me);
		Frames(() => (w = main.Anchor.GetComponentInChildren<WaveDungeonResurrectionWindow>()) != null);
		var chat = main.Anchor.GetComponentInChildren<Chat.ChatSystem>();
		chat.transform.localPosition = new Vector3(1, 2, -5);
		Game.EndMission(me, false, 1000, 0);
		Frames(() => w == null);
		Assert.Equal(Get(chat, "originalPosition"), chat.transform.localPosition);
		BasicDialog over = null;
		Frames(() => (over = main.Anchor.GetComponentInChildren<BasicDialog>()) != null);
		Assert.Null(main.Anchor.GetComponentInChildren<DungeonResultWindow.WaveDungeonResultWindow>());
		Click((Component)Get(over, "Button"));
		Frames(() => main.Anchor.GetComponentInChildren<DungeonResultWindow.WaveDungeonResultWindow>() != null);
	}

	// The clear and the failed effect as the game's Resources hold them: a sprite whose one clip plays by itself.
	static void Effects()
	{
		foreach (var n in new[] { "Prefab/MissionClear", "Prefab/Raid/MissionFailed" })
			EngineHost.RegisterAsset(n, () => { var g = new GameObject(n); _ = g.AddComponent<Animation>()["Play"]; g.AddComponent<UISprite>(); g.AddComponent<UISpriteAnimationEventHandler>(); return g; });
	}

	// The end of a mission as the main scene's Awake subscribes it (the server's occur, its result request and info) and its
	// Resources hold it (Effects); its main menu as the host builds it. The scene is awake for its tasks (its own Awake and
	// Update still do not run).
	void Ending(MainScene main)
	{
		Handle(main, "GmsvOccur", "OccurReceived");
		Handle(main, "GmsvOpenResultWindowRequest", "OpenResultReceived");
		Handle(main, "GmsvResultInfo", "ResultInfoReceived");
		Effects();
		EngineHost.RegisterAsset("Prefab/FrameAnchor", () => new GameObject("FrameAnchor").AddComponent<UIAnchor>().gameObject);
		cam.AddComponent<UIRoot>();
		cam.AddComponent<UICameraAspectRatioAdjuster>();
		var menu = Build<Transform>(cam.transform, "Menu").gameObject;
		menu.SetActive(false);
		MainMenu(main, menu);
		menu.SetActive(true);
		main.gameObject.SetActive(true);
	}

	// The server ends the mission; its result reaches the main scene's handlers, whose clear effect ends and opens the
	// normal dungeon result window (clear time, the top player); Next tells the server the window was closed.
	[Fact]
	public void MissionResultWindowShowsResultAndCloses()
	{
		var me = Enter(typeof(AreaMapDataLoader), typeof(AudioLoader), typeof(GuideDataLoader));
		var main = Scene();
		typeof(MainScene).GetProperty("CurrentMap").SetValue(main, AreaMapDataLoader.Instance.Maps[Game.TownMap]);
		var window = (DungeonResultWindow.NormalDungeonResultWindow)Asset(typeof(DungeonResultWindow.NormalDungeonResultWindow));
		var star = (GameObject)Get(Get(window, "clearRank"), "rankStarIconPrefab");
		Part<UISprite>(star, "Star"); Part<UISprite>(star, "Grow");
		Set(main, "normalDungeonResultWindowPrefab", window);
		Ending(main);

		Game.EndMission(me, true, 83400, 0);
		DungeonResultWindow.NormalDungeonResultWindow shown = null;
		Frames(() => (shown = main.Anchor.GetComponentInChildren<DungeonResultWindow.NormalDungeonResultWindow>()) != null);
		Assert.Equal("01:23.4", ((UISysFontLabel)Get(Get(shown, "clearTime"), "label")).Text);
		Assert.Equal("Hero", ((UISysFontLabel)Get(typeof(DungeonResultWindow.DungeonResultWindowBase).GetField("mostKillPlayer", Fields).GetValue(shown), "nameLabel")).Text);

		var next = ((UILabelButton)Get(shown, "goNextButton")).gameObject;
		UIClickListener.Get(next).onClick(next);
		Frames(() => { lock (Game.Accounts) return me.ClosedResults == 1; });
		Assert.Null(main.Anchor.GetComponentInChildren<DungeonResultWindow.NormalDungeonResultWindow>());
	}
	// The field the own player walks in, as the Main scene holds it: a map of enterable grids (a barricade where the test
	// says) and the pad's stick (its base and knob; its adjuster's pass done).
	VirtualStick Field(MainScene main, params Vector3[] barricades)
	{
		var data = ScriptableObject.CreateInstance<CMapDataBase>();
		(data.m_width, data.m_height, data.m_aGridInfo) = (80, 80, Enumerable.Repeat(MapDataGridInfo.IsEnter, 80 * 80).ToArray());
		var map = new MapResource { Data = data }.Instantiate();
		foreach (var b in barricades) map.SetGridFlag(new t_AllocatableRectObject { m_x = (ushort)map.GetGridIndex(b).x, m_y = (ushort)map.GetGridIndex(b).y, m_h = 1, m_v = 1 }, MapDataGridInfo.IsBarricade, true);
		typeof(MainScene).GetProperty("Geometry").SetValue(main, map);
		var pad = Build<DisplayAdjuster>(main.Anchor, "VirtualStick", "base", "stick");
		Set(main, "_virtualStick", pad.gameObject.AddComponent<VirtualStick>());
		for (var i = 0; i < 3; i++) EngineHost.Frame();
		return main.VirtualStick;
	}

	// Entered with OwnPlayerLoaders: the own player (armed: with the sword) and the thrust in its first skill slot, on the
	// town's field, with the main scene's stick, arrows, effects and damage text, and its action buttons awake as the
	// Main scene holds them (the attack button, the slot toggle, the skill buttons with icon and cooldown); a monster of
	// 20 HP giving 150 exp beside it.
	(COwnPlayer, ActionButton, CChar) Fight(Chara me, MainScene main, bool armed = true)
	{
		lock (Game.Accounts) { if (armed) me.Worn[me.Give(ShippedTables.Sword.Value).m_uid] = 3; me.Skills[ShippedTables.ThrustGroup.Value] = 1; me.SkillSlots = new[] { ShippedTables.ThrustGroup }; }
		Field(main);
		Build<CharacterArrowController>(cam.transform, "CharacterArrowController");
		Build<EffectGenerator>(cam.transform, "EffectGenerator");
		Set(main, "_combatTextController", Build<CombatTextController>(cam.transform, "CombatText"));
		var player = OwnPlayer(main, cam);
		var buttons = main.ActionButton;
		buttons.transform.Find("AttackButton").gameObject.AddComponent<UISprite>();
		buttons.transform.Find("SlotToggleButton").gameObject.AddComponent<UIStateSprite>();
		var skill = (SkillActionButton)Get(buttons, "skillButtonPrefab");
		skill.gameObject.AddComponent<BoxCollider>();
		Build<UIIconSprite>(skill, "Icon").gameObject.AddComponent<UISkillIcon>();
		Build<UISkillCooldown>(skill, "Cooldown");
		buttons.transform.parent = cam.transform;
		var monster = new CharacterUID(Game.Spawn(me, ShippedTables.FieldMonster, 1, 0, 20, 150));
		Frames(() => CharManager.Instance.Find(monster) != null && buttons.SkillButtons[0][0].Icon.Learn != null);
		return (player, buttons, CharManager.Instance.Find(monster));
	}

	// The monster's name plate shows its level and its NPC id's name row. Holding the attack button sends the sword's
	// normal attack; the server's hit shows in the monster's HP and as damage text. The skill button's thrust goes out as
	// a skill; its hit kills the monster, which disappears. While the thrust cools down its button uses nothing.
	[Fact]
	public void AttackAndSkillHitAMonster()
	{
		var me = Enter(OwnPlayerLoaders);
		var main = Scene();
		var (player, buttons, monster) = Fight(me, main);
		Frames(() => monster.OverheadPanel?.transform.Find("NameLabel").GetComponent<UISysFontLabel>().Text == "Lv1 スライム");
		var attack = buttons.transform.Find("AttackButton").gameObject;
		UIClickListener.Get(attack).onPress(attack, true);
		Frames(() => monster.Status.NowHP == 10);
		UIClickListener.Get(attack).onPress(attack, false);
		Assert.Equal("num1num0", string.Concat(main.CombatTextController.GetComponentsInChildren<DamageChar>().Select(d => d.GetComponent<UISprite>().spriteName)));
		Frames(() => player.currentSkill == null);
		Click(buttons.SkillButtons[0][0]);
		Assert.Equal(ShippedTables.Thrust, player.currentSkill.Id);
		Frames(() => CharManager.Instance.Find(monster.Uid) == null);
		Frames(() => player.currentSkill == null);
		Click(buttons.SkillButtons[0][0]);
		Assert.Null(player.currentSkill);
	}

	// With less MP than the thrust takes, its button shows the mask and uses nothing.
	[Fact]
	public void SkillWithoutEnoughMpIsNotUsed()
	{
		var me = Enter(OwnPlayerLoaders);
		lock (Game.Accounts) me.Mp = 5;
		var (player, buttons, _) = Fight(me, Scene());
		var thrust = buttons.SkillButtons[0][0];
		Click(thrust);
		Assert.Null(player.currentSkill);
		EngineHost.Frame();
		Assert.NotEqual(Color.clear, ((UISprite)Get(thrust, "useableMask")).color);
	}

	// The kill's 150 exp (level 1 takes the shipped experience table's 100) levels the own player up to 2 with the rest
	// of the table's 200 that level 2 takes, as the main menu's experience gauge shows; the next kill's 30 exp add to them. A character
	// at the level cap stays there.
	[Fact]
	public void KillLevelsUpAndTheExpGaugeShows()
	{
		var me = Enter(OwnPlayerLoaders);
		var main = Scene();
		var gauge = Build<CMainMenuGauge>(main, "EXPGauge");
		// (A component of the gauge's object, as the menu's prefab holds it; the gauge caches its object only as it wakes.)
		var exp = ((Component)gauge).gameObject.AddComponent(typeof(CMainMenu).Assembly.GetType("CMainMenuEXPGauge"));
		exp.transform.parent = cam.transform;
		var (_, buttons, monster) = Fight(me, main);
		var attack = buttons.transform.Find("AttackButton").gameObject;
		UIClickListener.Get(attack).onPress(attack, true);
		Frames(() => CharManager.Instance.Find(monster.Uid) == null && COwnPlayerData.Instance.Lv == 2);
		var next = ShippedTables.ExpTable().m_aData.Select(x => x.m_exp).ToArray();  // level n's at n - 1
		Frames(() => gauge.Value == 150 - next[0]);
		Assert.Equal(next[1], gauge.MaxValue);
		// A kill short of the next level adds to the gauge.
		Game.Spawn(me, ShippedTables.FieldMonster, 1, 0, 10, 30);
		Frames(() => gauge.Value == 180 - next[0]);
		lock (Game.Accounts) Assert.Equal((2u, 180 - next[0]), (me.Level, me.Exp));
		// At the shipped level cap a kill worth the cap level's row levels nothing.
		var cap = (uint)ShippedTables.CommonParameters().IntParameters[(int)e_CommonParameter_Int.LEVEL_CAP];
		lock (Game.Accounts) (me.Level, me.Exp) = (cap, 0);
		var last = Game.Spawn(me, ShippedTables.FieldMonster, 1, 0, 10, next[cap - 1]);
		Frames(() => { lock (Game.Accounts) return !Game.Monsters.ContainsKey(last); });
		lock (Game.Accounts) Assert.Equal(cap, me.Level);
	}

	// The stick's knob pushed to its rim in direction (x, y), as a drag leaves it.
	static void Push(VirtualStick stick, float x, float y) { stick.transform.Find("stick").localPosition = stick.transform.Find("base").localPosition + new Vector3(x, y) * 64; }

	// The stick pushed right runs the own player right (on the map's grids), and its moves reach the game server.
	[Fact]
	public void StickMovesOwnPlayer()
	{
		var me = Enter(OwnPlayerLoaders);
		Push(Field(Scene()), 1, 0);
		var player = OwnPlayer(MainScene.Instance, cam);
		Frames(() => { lock (Game.Accounts) return me.X > 5; });
		Frames(() => player.PositionXZ.x > 5 && player.PositionXZ.z == 0);
	}

	// A barricade ahead stops the run at the last free grid before it, and no further move is sent.
	[Fact]
	public void StickStopsBeforeBarricade()
	{
		var me = Enter(OwnPlayerLoaders);
		Push(Field(Scene(), new Vector3(3, 0, 0)), 1, 0);
		var player = OwnPlayer(MainScene.Instance, cam);
		Frames(() => player.PositionXZ.x == 2.5f && player.CurrentMoveType == e_MoveType.Stop);
		for (var i = 0; i < 20; i++) EngineHost.Frame();
		lock (Game.Accounts) Assert.Equal(2.5f, me.X);
		Assert.Equal(2.5f, player.PositionXZ.x);
	}

	// An item the server drops ahead of the own player lies on the field until the stick runs the player over it; then
	// the pick-up puts it into the server's held items, which the inventory's cache then holds.
	[Fact]
	public void RunOverDropPicksItUp()
	{
		var me = Enter(OwnPlayerLoaders.Concat(new[] { typeof(IconDataLoader), typeof(EffectGenerator) }).ToArray());
		var stick = Field(Scene());
		OwnPlayer(MainScene.Instance, cam);
		var helm = ShippedTables.Helm.Value;
		Game.Drop(me, helm, 5, 0);
		var icons = Object.FindObjectOfType<IconBillboardRenderer>();
		Frames(() => Object.FindObjectOfType<DroppedItem>() != null && icons.Mesh.triangles.Length == 6);
		for (var i = 0; i < 20; i++) EngineHost.Frame();
		lock (Game.Accounts) Assert.Single(me.Drops);
		Push(stick, 1, 0);
		Frames(() => Object.FindObjectOfType<DroppedItem>() == null);
		lock (Game.Accounts) Assert.Equal((0, helm), (me.Drops.Count, me.Items.Single().m_srcId.Value));
		var having = COwnPlayerData.Instance.HavingItems;
		Frames(() => having.HavingItem.Any(i => i.SrcData.Id.Value == helm));
	}

	// A confusion walks the own player by itself, its stick off, and the game server follows the places it reports; the
	// confusion's end gives the stick back.
	[Fact]
	public void AnarchyWalksOwnPlayer()
	{
		var me = Enter(OwnPlayerLoaders);
		var stick = Field(Scene());
		var player = OwnPlayer(MainScene.Instance, cam);
		Game.Anarchy(me, 0, 2);
		Frames(() => !stick.gameObject.activeSelf && player.PositionXZ.z > 1.9f && player.CurrentMoveType == e_MoveType.Stop);
		Frames(() => { lock (Game.Accounts) return me.Y == player.PositionXZ.z; });
		Game.EndAnarchy(me);
		Frames(() => stick.gameObject.activeSelf);
	}

	// The demon lord human's death is told with its story; once a tap ends the story the server keeps its window closed.
	[Fact]
	public void DemonLordHumanDeathToldUntilClosed()
	{
		var me = Enter();
		var main = WindowScene();
		StartHost.AdventureCutscene(main);
		Handle(main, "GmsvNotifyDyingDemonLordHuman", "ReceiveNotifyDyingDemonLordHuman");
		Game.DemonLordHumanDies(me);
		lock (Game.Accounts) Assert.True(me.DemonLordHumanDied);
		Frames(() => { TapStories(main.Anchor); lock (Game.Accounts) return !me.DemonLordHumanDied; });
	}

	// HUD: with every loader, a warp into the battle field loads the main scene as the example holds it; its preload builds
	// the field's battle UI (its TEXT widget from the game's Resources prefab, hidden until a value comes), and the game
	// server's push of the monsters left shows in it.
	[Fact]
	public void BattleUIShowsServerValue()
	{
		var me = Enter(typeof(Loader).Assembly.GetTypes().Where(t => t.IsSubclassOf(typeof(Loader)) && !t.IsAbstract && t != typeof(MessageDataLoader) && t != typeof(CommonParameterLoader)).ToArray());
		StartHost.Print = _ => { };
		StartHost.Register();
		EngineHost.RegisterAsset("Prefab/BattleUI/TEXT", () => { var w = Build<BattleUI.Widget.TextWidget>(null, "TEXT"); w.label = Part<UISysFontLabel>(w.gameObject, "Label"); return w.gameObject; });
		CGmClCli.Instance.sendGmsvRequestWarp(new GmsvRequestWarp { m_uid = new CharacterUID(me.Uid), m_uMapId = new MapId(ShippedTables.BattleMapId) });
		Frames(() => MainScene.Instance?.Anchor.GetComponentInChildren<BattleUI.Widget.TextWidget>() != null);
		var text = MainScene.Instance.Anchor.GetComponentInChildren<BattleUI.Widget.TextWidget>().label;
		Assert.False(text.enabled);
		Game.Spawn(me, ShippedTables.FieldMonster, 1, 0, 20, 0);
		Game.Spawn(me, ShippedTables.FieldMonster, 2, 0, 20, 0);
		Game.BattleUIValue(me, ShippedTables.MonstersLeft);
		Frames(() => text.enabled && text.Text == "残り2体");
	}
}
