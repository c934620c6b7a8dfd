using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Raid;
using Servers;
using SolteRex;
using UnityEngine;
using Xunit;
using Object = UnityEngine.Object;

// PvP and raid jobs through the game's own classes and the game-server stand-in.
[Collection("Engine")]
public class RaidTests : EngineTest
{
	const BindingFlags Any = BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.DeclaredOnly;
	readonly List<GameObject> made = new List<GameObject>();
	static readonly Type AchievementLoader = typeof(MainScene).Assembly.GetType("Raid.RaidAchievementLoader");
	// Internal classes of the game.
	static readonly Type Reached = typeof(MainScene).Assembly.GetType("Raid.RaidDamageReachedNotification"), Obtained = typeof(MainScene).Assembly.GetType("Raid.RaidDamageRewardObtainNotification");

	public override void Dispose()
	{
		foreach (var g in made) if (g != null) Object.DestroyImmediate(g);
		typeof(CharManager).GetProperty("Instance").SetValue(null, null);
		base.Dispose();
	}

	GameObject Keep(GameObject g) { made.Add(g); return g; }

	// A component as its prefab holds it: each empty [SerializeField] reference gets an object of its type (filled
	// likewise to depth), each under a holder of its own; prefabs (named so, or windows) stay asleep.
	T Make<T>(Transform parent, int depth, Action<T> before = null) where T : Component
	{
		var c = (T)Make(typeof(T), parent, depth);
		before?.Invoke(c);
		c.gameObject.SetActive(true);
		return c;
	}

	Component Make(Type t, Transform parent, int depth, Action<Component> before = null)
	{
		var g = new GameObject(t.Name);
		if (parent == null) Keep(g);
		g.SetActive(false);
		g.transform.parent = parent;
		var c = Fill(t == typeof(GameObject) ? g.transform : g.AddComponent(t), depth);
		before?.Invoke(c);
		return c;
	}

	// A prefab of its own: made (depth 1) under an asleep holder.
	Component Prefab(Type t, Transform parent, Action<Component> before = null)
	{
		var h = new GameObject("Prefab");
		h.transform.parent = parent;
		h.SetActive(false);
		var c = Make(t, h.transform, 1, before);
		c.gameObject.SetActive(true);
		return c;
	}

	Component Fill(Component c, int depth)
	{
		for (var bt = c.GetType(); depth > 0 && bt != typeof(MonoBehaviour) && bt != typeof(Component) && bt != typeof(Transform); bt = bt.BaseType)
			foreach (var f in bt.GetFields(Any).Where(f => f.IsDefined(typeof(SerializeField)) && f.GetValue(c) == null
				&& (f.FieldType == typeof(GameObject) || typeof(Component).IsAssignableFrom(f.FieldType) && !f.FieldType.IsAbstract)))
			{
				var h = new GameObject(f.Name);
				h.transform.parent = c.transform;
				h.SetActive(!f.Name.ToLower().Contains("prefab") && !typeof(Window).IsAssignableFrom(f.FieldType));
				var v = Make(f.FieldType == typeof(GameObject) ? typeof(GameObject) : f.FieldType, h.transform, depth - 1);
				v.gameObject.SetActive(true);
				f.SetValue(c, f.FieldType == typeof(GameObject) ? v.gameObject : v);
			}
		return c;
	}

	// The schedule is pulled from the server's contests: one open now (no end), one starting within the day,
	// one two days off, which is neither open nor in preparation.
	[Fact]
	public void PvPSchedulePulled()
	{
		LogIn();
		var now = (int)DateTimeOffset.UtcNow.ToUnixTimeSeconds();
		foreach (var (id, begin) in new[] { (1u, now - 60), (2u, now + 3600), (3u, now + 2 * 86400) })
			Game.PvPContests.Add(new GmsvPvPContestData { scheduleID = new PvPScheduleId(id), mapID = new MapId(id), beginDateTime = new ServerTime(begin), endDateTime = new ServerTime(id == 1 ? 0 : begin + 3600) });
		var refreshed = false;
		Action done = () => refreshed = true;
		PvPSchedule.OnRefresh += done;
		PvPSchedule.Pull();
		Frames(() => refreshed);
		PvPSchedule.OnRefresh -= done;
		Assert.Equal(new[] { 1u }, PvPSchedule.OpenNowEnumerable.Select(d => d.scheduleID.Value));
		Assert.Equal(new[] { 1u, 2u }, PvPSchedule.GetOpenedAndInPreparationContests().Select(d => d.scheduleID.Value));
	}

	// The achievement list marks what the character's kills reach; taking all takes the receivable one (its reward, named
	// by the season's boss and the kills, listed), which then shows as received, and the button goes off; its gold reaches the
	// character and the own player's money.
	[Fact]
	public void RaidAchievementsListedAndTaken()
	{
		var c = Enter(typeof(RaidSeasonLoader), AchievementLoader, typeof(MainScene).Assembly.GetType("CommodityDisplayDataLoader"));
		lock (Game.Accounts) c.RaidKills = 7;
		var scene = WindowScene();
		var root = Keep(new GameObject("Window"));
		var page = new GameObject("Page");
		page.transform.parent = root.transform;
		new GameObject("Bump").transform.parent = page.transform;
		var m = Make<RaidAchievementMediator>(page.transform, 3, x =>
		{
			new GameObject("Bar").AddComponent<UIScrollBar>().transform.parent = x.transform;
			var list = (Component)typeof(RaidAchievementMediator).GetField("rewardList", Any).GetValue(x);
			new GameObject("Grid").AddComponent<UIGrid>().transform.parent = list.transform;
			Icon(((GameObject)Get(Get(list, "achievementItemPrefab"), "slotPivot")).transform);
			Rows(Get(x, "commodityListPrefab"));
			((Component)typeof(RaidAchievementMediator).GetField("allReceiveButton", Any).GetValue(x)).gameObject.AddComponent<BoxCollider>();
		});
		Frames(() => true);
		m.Initialize(ShippedTables.Raid);
		var models = typeof(RaidAchievementMediator).GetField("achievementModels", Any);
		Frames(() => models.GetValue(m) != null);
		Assert.Equal(new[] { RaidAchievementRewardState.Receivable, RaidAchievementRewardState.DontReceive }, ((List<RaidAchievementModel>)models.GetValue(m)).Select(x => x.State));
		var button = (UIImageLabelButton)typeof(RaidAchievementMediator).GetField("allReceiveButton", Any).GetValue(m);
		Assert.True(button.isEnabled);
		var received = false;
		m.OnReceivedRewards += () => received = true;
		UIClickListener.Get(button.gameObject).onClick(button.gameObject);
		Frames(() => received);
		Assert.Equal(RaidAchievementRewardState.Received, ((List<RaidAchievementModel>)models.GetValue(m))[0].State);
		Assert.False(button.isEnabled);
		Assert.Equal(0, scene.Darken.Count);
		Assert.Equal("レイドボスを5体討伐" + Environment.NewLine + "1000ゴールド", root.GetComponentInChildren<CommodityList>().GetComponentsInChildren<UISysFontLabel>().Single(l => l.name == "Text").Text);
		lock (Game.Accounts) Assert.Equal((1u, 1000ul), (c.RaidRewardsTaken.Single(), c.Gold));
		Frames(() => COwnPlayerData.Instance.Money == 1000);
	}

	// The raid menu takes the raid info (status, keys, points) and, once the server says the season is on, shows
	// the keys page; with the wilderness not cleared, the page says so in yellow and the battle-history tab is off.
	// The page's use of a key while the character's own battle runs is refused (its notice): the key stays, no battle is made.
	[Fact]
	public void RaidMenuOpensOnKeysPage()
	{
		var c = Enter(typeof(RaidSeasonLoader));
		lock (Game.Accounts) { Game.RaidStatus = RaidSeasonStatus.Enable; c.RaidKeys.Add(ShippedTables.NormalRaidKey.Value); c.RaidPoint = 4; }
		var scene = WindowScene();
		scene.OpenRaidId = ShippedTables.Raid;
		var w = Make<RaidMenuWindow>(null, 2, x =>
		{
			foreach (var tab in new[] { "tabKeys", "tabInvitations", "tabHistory", "tabResult", "tabRanking" })
			{
				var holder = ((Component)typeof(RaidMenuWindow).GetField(tab, Any).GetValue(x)).transform.parent.gameObject;
				holder.AddComponent<BoxCollider>();
				holder.AddComponent<UILabelButton>();
			}
			typeof(RaidMenuWindow).GetField("bannerPrefab", Any).SetValue(x, Prefab(typeof(RaidBanner), x.transform).gameObject);
			var bar = Prefab(typeof(RaidPointBar), x.transform, y => Fill(y.gameObject.AddComponent<CMainMenuGauge>(), 1)).gameObject;
			typeof(RaidMenuWindow).GetField("raidPointPrefab", Any).SetValue(x, bar);
			typeof(RaidMenuWindow).GetField("keysPrefab", Any).SetValue(x, Prefab(typeof(RaidMenuWindowKeys), x.transform, y => new GameObject("Bar").AddComponent<UIScrollBar>().transform.parent = y.transform));
		});
		Frames(() => w.CurrentTarget != null && scene.Darken.Count == 0);
		var keys = w.CurrentTarget.GetComponent<RaidMenuWindowKeys>();
		Assert.Equal(Color.yellow, ((UISysFontLabel)typeof(RaidMenuWindowKeys).GetField("statusMessage", Any).GetValue(keys)).color);
		Assert.False(((Component)typeof(RaidMenuWindow).GetField("tabHistory", Any).GetValue(w)).transform.parent.GetComponent<UILabelButton>().isEnabled);
		Assert.Equal(4u, w._RaidPointBar.GetComponent<CMainMenuGauge>().Value);
		Seed();
		lock (Game.Accounts) { c.ClearedWilderness = true; Game.RaidBattles.Add(new RaidBattle { Uid = 1, Requester = c }); }
		typeof(RaidMenuWindowKeys).GetMethod("SendUseKey", Any).Invoke(keys, new object[] { ShippedTables.NormalRaidKey });
		Frames(() => scene.Anchor.GetComponentsInChildren<UISysFontLabel>().Any(l => l.Text == ShippedTables.Messages[("RAID", 1, 1, 16)]));
		lock (Game.Accounts) Assert.Equal((true, 1), (c.RaidKeys.Contains(ShippedTables.NormalRaidKey.Value), Game.RaidBattles.Count));
	}

	// In a raid battle, on the raid map's main scene as the example holds it, damage short of a step shows nothing; passing one
	// shows the step's digits and the damage reward; the battle's time-out opens the time-out window with the entrants, RP and the
	// boss HP left.
	[Fact]
	public void RaidDamageStepsAndTimeout()
	{
		var c = Enter(SceneLoaders);
		var now = new ServerTime((int)DateTimeOffset.UtcNow.ToUnixTimeSeconds());
		var battle = new RaidBattle { Uid = 1, Requester = c, Begin = now, End = now };
		lock (Game.Accounts) { battle.Damage[c] = 0; Game.RaidBattles.Add(battle); }
		StartHost.Print = _ => { };
		StartHost.Register();
		CGmClCli.Instance.sendGmsvRequestWarp(new GmsvRequestWarp { m_uid = new CharacterUID(c.Uid), m_uMapId = new MapId(ShippedTables.RaidMapId) });
		Frames(() => MainScene.Instance != null && CharManager.Instance?.OwnPlayer != null);
		var anchor = MainScene.Instance.Anchor;
		Component Shown(Type t) => anchor.GetComponentsInChildren<MonoBehaviour>().FirstOrDefault(t.IsInstanceOfType);
		var ranks = 0;
		CGmClCli.Instance.OnRecvGmsvRaidDamageRankingCurrentRank += r => ranks++;

		Game.RaidHit(c, 5000);
		Frames(() => ranks == 1);
		Assert.Null(Shown(Reached));
		Game.RaidHit(c, 7000);
		Frames(() => Shown(Obtained) != null);
		var digits = Shown(Reached).GetComponentsInChildren<UISprite>().Where(x => x.spriteName != null && x.spriteName.StartsWith("num"));
		Assert.Equal("num1 num0 num0 num0 num0", string.Join(" ", digits.Select(x => x.spriteName)));

		Game.RaidTimeout(battle);
		Frames(() => anchor.GetComponentInChildren<RaidTimeoutResultWindow>() != null);
		var w = anchor.GetComponentInChildren<RaidTimeoutResultWindow>();
		string Label(string n) => ((UISysFontLabel)typeof(RaidTimeoutResultWindow).GetField(n, Any).GetValue(w)).Text;
		Assert.Equal(("1", "10", "x1"), (Label("totalEntrantLabel"), Label("raidPointLabel"), Label("bossHpGaugeNumLabel")));
		Assert.Equal(0.88f, ((UISlider)typeof(RaidTimeoutResultWindow).GetField("bossHpBar", Any).GetValue(w)).sliderValue, 3);
	}

	// The own player as the main scene's character manager holds it (only its uid matters here).
	void OwnPlayer(Chara c)
	{
		var m = Keep(new GameObject("CharManager"));
		m.SetActive(false);
		var own = (COwnPlayer)System.Runtime.CompilerServices.RuntimeHelpers.GetUninitializedObject(typeof(COwnPlayer));
		typeof(CChar).GetProperty("Uid").SetValue(own, new CharacterUID(c.Uid));
		typeof(CharManager).GetProperty("OwnPlayer").SetValue(m.AddComponent<CharManager>(), own);
		typeof(CharManager).GetProperty("Instance").SetValue(null, m.GetComponent<CharManager>());
	}

	// The battle-record page lists the character's ended raid battles (not the running one), rewards to take; taking all
	// takes the ended battle's reward (shown in the reward list), and the button goes off; its gold reaches the character and
	// the own player's money.
	[Fact]
	public void RaidBattleRecordsRewardsTaken()
	{
		var c = Enter(typeof(RaidSeasonLoader), typeof(RaidSourceLoader), typeof(MainScene).Assembly.GetType("Raid.RaidSettingsLoader"), typeof(MainScene).Assembly.GetType("CommodityDisplayDataLoader"));
		WindowScene().OpenRaidId = ShippedTables.Raid;
		OwnPlayer(c);
		var now = new ServerTime((int)DateTimeOffset.UtcNow.ToUnixTimeSeconds());
		var battles = new[] { RaidBattleFinalResult.Win, (RaidBattleFinalResult?)null }.Select((r, i) => new RaidBattle { Uid = (ulong)i + 1, Requester = c, Begin = now, End = now, Result = r }).ToList();
		lock (Game.Accounts) foreach (var r in battles) { r.Damage[c] = 0; Game.RaidBattles.Add(r); }
		var page = Keep(new GameObject("Window"));
		new GameObject("Bump").transform.parent = page.transform;
		var records = Make<BattleRecordPage>(page.transform, 4, x =>
		{
			new GameObject("Bar").AddComponent<UIScrollBar>().transform.parent = x.transform;
			var view = (Component)typeof(BattleRecordPage).GetField("recordListView", Any).GetValue(x);
			new GameObject("Grid").AddComponent<UIGrid>().transform.parent = view.transform;
			var item = (BattleRecordItem)typeof(BattleRecordListView).GetField("contentPrefab", Any).GetValue(view);
			var role = (GameObject)typeof(BattleRecordItem).GetField("role", Any).GetValue(item);
			role.AddComponent<UISprite>();
			role.AddComponent<UISysFontLabel>();
			((Component)typeof(BattleRecordItem).GetField("actionButton", Any).GetValue(item)).gameObject.AddComponent<UISysFontLabel>();
			Rows(Get(x, "commodityListPrefab"));
			((Component)typeof(BattleRecordPage).GetField("allReceiveButton", Any).GetValue(x)).gameObject.AddComponent<BoxCollider>();
		});
		var button = (UIImageLabelButton)typeof(BattleRecordPage).GetField("allReceiveButton", Any).GetValue(records);
		Frames(() => records.GetComponentsInChildren<BattleRecordItem>().Length == 1 && MainScene.Instance.Darken.Count == 0);
		Assert.True(button.isEnabled);
		UIClickListener.Get(button.gameObject).onClick(button.gameObject);
		Frames(() => records.GetComponentInChildren<CommodityList>() != null && MainScene.Instance.Darken.Count == 0);
		Assert.Single(records.GetComponentInChildren<CommodityList>().GetComponentsInChildren<ItemIcon>());
		Assert.False(button.isEnabled);
		lock (Game.Accounts) Assert.Equal((true, false, 1000ul), (battles[0].Rewarded.Contains(c), battles[1].Rewarded.Contains(c), c.Gold));
		Frames(() => COwnPlayerData.Instance.Money == 1000);
	}

	// A contest's ranking window lists the rankers around the viewer (all four) and the viewer's own row: its
	// rank, the third, in yellow, and its contest points.
	[Fact]
	public void PvPContestRankingShowsOwnRank()
	{
		var c = Enter(typeof(PvPScheduleLoader));
		lock (Game.Accounts)
		{
			c.ContestPoints[7] = 300;
			foreach (var (uid, points) in new[] { (901ul, 500u), (902ul, 400u), (903ul, 100u) })
				Game.NewAccount().Slots[0] = new Chara { Uid = uid, Name = "P" + uid, Class = e_Class.Fighter, ContestPoints = { [7] = points } };
		}
		var anchor = Guild(WindowScene()).Anchor;
		var holder = Keep(new GameObject("Prefabs"));
		holder.SetActive(false);
		var prefab = (PvPRankingRankList)Make(typeof(PvPRankingRankList), holder.transform, 3);
		var row = (PvPRankingRankListItem)typeof(PvPRankingRankList).GetField("listItemPrefab", Any).GetValue(prefab);
		typeof(PvPRankingRankListItem).GetField("characterNameButton", Any).SetValue(row, row.gameObject.AddComponent<BoxCollider>());
		typeof(UIPrefabEstablisher).GetField("_Prefab", Any).SetValue(typeof(PvPRankingRankList).GetField("ownRankListItem", Any).GetValue(prefab), row.gameObject);
		var ranking = (UIRanking)typeof(PvPRankingRankList).GetField("ranking", Any).GetValue(prefab);
		var panel = (Component)typeof(UIRanking).GetField("draggablePanel", Any).GetValue(ranking);
		panel.gameObject.AddComponent<UIPanel>();
		var grid = (Component)typeof(UIRanking).GetField("gridLightWeight", Any).GetValue(ranking);
		grid.gameObject.AddComponent<UIGrid>();
		grid.transform.parent = panel.transform;
		typeof(UIGridLightWeight).GetField("listItemPrefab", Any).SetValue(grid, row.gameObject);
		prefab.gameObject.SetActive(true);

		var shown = prefab.InstantiateShow(anchor.gameObject, null, new CharacterUID(c.Uid), new PvPScheduleId(7), "Contest");
		var own = ((UIPrefabEstablisher)typeof(PvPRankingRankList).GetField("ownRankListItem", Any).GetValue(shown)).GetGameObject();
		UISysFontLabel Label(Component x, string n) => (UISysFontLabel)typeof(PvPRankingRankListItem).GetField(n, Any).GetValue(x);
		Frames(() => Label(own.GetComponent<PvPRankingRankListItem>(), "rankLabel").Text == "3位");
		Assert.Equal((Color.yellow, "300"), (Label(own.GetComponent<PvPRankingRankListItem>(), "rankLabel").color, Label(own.GetComponent<PvPRankingRankListItem>(), "contestPointLabel").Text));
		Assert.Equal(4 + 1, shown.GetComponentsInChildren<PvPRankingRankListItem>().Length);
		Assert.False(((UISysFontLabel)typeof(PvPRankingRankList).GetField("nodataLabel", Any).GetValue(shown)).enabled);
	}

	// Entering a running raid battle from the town (the main scene as the example holds it): the row's entry opens the
	// RP choice (the server's selections), the choice is checked and confirmed; choosing more RP than is left brings the offer
	// to pay for RP with the account's points, unpaid (none), or, with an RP potion held, the offer to use it, which fills RP
	// up; an entry spends the RP and the server warps the entrant into the shipped raid map: the opening plays on the town's
	// scene (the own player before the shipped door, the background's screen fading in, no error logged), then the raid map's scene
	// shows the own rank as the server pushes it.
	[Fact]
	public void RaidBattleEntered()
	{
		var c = Enter(SceneLoaders);
		var now = (int)DateTimeOffset.UtcNow.ToUnixTimeSeconds();
		var battle = new RaidBattle { Uid = 1, KeyId = ShippedTables.NormalRaidKey.Value, Requester = c, Begin = new ServerTime(now) };
		lock (Game.Accounts) { c.ClearedWilderness = true; c.RaidPoint = 4; Game.RaidBattles.Add(battle); }
		// The town's main scene as the example holds it (the warp loads it), its own player there.
		StartHost.Print = _ => { };
		StartHost.Register();
		CGmClCli.Instance.sendGmsvRequestWarp(new GmsvRequestWarp { m_uid = new CharacterUID(c.Uid), m_uMapId = new MapId(ShippedTables.TownMapId) });
		Frames(() => MainScene.Instance != null && CharManager.Instance?.OwnPlayer != null);
		var scene = MainScene.Instance;
		var anchor = scene.Anchor;
		var game = typeof(MainScene).Assembly;
		Type Row = game.GetType("Raid.EntryableRaidBattleItem"), Choice = game.GetType("Raid.SelectingRPWindow"), Option = game.GetType("Raid.SelectingRPItem"), Ranking = game.GetType("Raid.RaidRealtimeRanking");
		var item = Make(Row, anchor.transform, 3, x =>
		{
			var entry = (UIImageLabelButton)Get(x, "entryingButton");
			entry.gameObject.AddComponent<BoxCollider>();
			entry.label = entry.gameObject.AddComponent<UISysFontLabel>();
			var choice = Get(x, "selectingRPWindowPrefab");
			Fill(((Component)Get(choice, "bar")).gameObject.AddComponent<CMainMenuGauge>(), 1);
			new GameObject("Alpha").AddComponent<UIPanelAlphaImmediate>().transform.parent = ((Component)Get(Get(choice, "darken"), "waiter")).transform;
			((Component)Get(Get(x, "requester"), "nameButton")).gameObject.AddComponent<UILabelButton>();
			((Component)Get(x, "bossIcon")).gameObject.AddComponent<UIIconSprite>();
		});
		item.gameObject.SetActive(true);
		EntryingRaidBattleResult? failed = null;
		Row.GetMethod("Initialize").Invoke(item, new object[] { new EntryableRaidBattle { uid = new RaidUID(1), keyId = ShippedTables.NormalRaidKey, requester = new CharacterUID(c.Uid), endTime = new ServerTime(now + 3600) },
			(Action<CharacterUID>)(_ => { }), (Action<EntryingRaidBattleResult>)(r => failed = r), (Action<RaidUID>)(_ => { }), scene.Darken });
		GmsvEntryingRaidBattleResult entered = null;
		GmsvConfirmationToPayForRaidPoint offer = null;
		CGmClCli.Instance.OnRecvGmsvEntryingRaidBattleResult += r => entered = r;
		CGmClCli.Instance.OnRecvGmsvConfirmationToPayForRaidPoint += r => offer = r;
		void Click(GameObject b) => UIClickListener.Get(b).onClick(b);
		CommonWindow Choose(int rp)
		{
			foreach (var d in anchor.GetComponentsInChildren<CommonWindow>()) Object.DestroyImmediate(d.gameObject);
			Click(((Component)Get(item, "entryingButton")).gameObject);
			Component w = null;
			Frames(() => (w = anchor.GetComponentsInChildren<MonoBehaviour>().FirstOrDefault(Choice.IsInstanceOfType)) != null && w.GetComponentsInChildren<MonoBehaviour>().Count(Option.IsInstanceOfType) == 10);
			Choice.GetMethod("OnClickSelect", Any).Invoke(w, new object[] { new RaidPoint((uint)rp) });
			Click((GameObject)Get(w, "decidingButton"));
			CommonWindow yes = null;
			Frames(() => (yes = anchor.GetComponentsInChildren<CommonWindow>().FirstOrDefault(d => d.Buttons.Count > 0)) != null);
			return yes;
		}
		Choose(5);
		lock (Game.Accounts) Assert.Equal((5u, 0, 4u), (offer.requirementPoint.Value, offer.currentVLPoint.Value, c.RaidPoint));
		lock (Game.Accounts) c.RPPotions = 1;
		var seen = new List<CommonWindow> { Choose(5) };
		CommonWindow Next()
		{
			Click(seen.Last().Buttons[0]);
			CommonWindow d = null;
			Frames(() => (d = anchor.GetComponentsInChildren<CommonWindow>().FirstOrDefault(x => !seen.Contains(x) && x.Buttons.Count > 0)) != null);
			seen.Add(d);
			return d;
		}
		// The potion's use, its notice (whose confirmation checks again) and the entry's confirmation.
		Next();
		lock (Game.Accounts) Assert.Equal((10u, 0u), (c.RaidPoint, c.RPPotions));
		Next();
		var errors = new List<string>();
		Application.LogCallback log = (m, _, t) => { if (t == LogType.Error) errors.Add(m); };
		Application.logMessageReceived += log;
		Click(seen.Last().Buttons[0]);
		Frames(() => entered != null);
		lock (Game.Accounts) Assert.Equal((EntryingRaidBattleResult.Success, 5u, true), (entered.result, c.RaidPoint, battle.Damage.ContainsKey(c)));
		Assert.Null(failed);

		GameObject door = null;
		Frames(() => (door = GameObject.Find("StartingRaidAnimationDoor")) != null && door.GetComponentsInChildren<Transform>().Any(t => t.name == "Root_T"));
		// The background fades in its black screen, hiding the town.
		UIPanelAlphaImmediate fade = null;
		Frames(() => (fade = anchor.GetComponentsInChildren<UIPanelAlphaImmediate>().FirstOrDefault(p => p.transform.parent.name.StartsWith("FadeOutForStartingRaid"))) != null
			&& fade.GetComponentInChildren<UIWidget>()?.color == Color.black);
		Application.logMessageReceived -= log;
		Assert.Empty(errors);
		Component ranking = null;
		Frames(() => MainScene.Instance != scene && (ranking = MainScene.Instance?.Anchor.GetComponentsInChildren<MonoBehaviour>().FirstOrDefault(Ranking.IsInstanceOfType)) != null);
		Assert.Equal(ShippedTables.RaidMapId, MainScene.Instance.CurrentMap.Id.Value);
		Game.RaidHit(c, 5000);
		var digit = (UIStateSprite)Get(ranking, "rankingOneDigit");
		Frames(() => digit.Sprite.enabled);
		Assert.Equal(1, digit.State);
	}

	// The entryable list of a difficulty lists the running battles of it (of a shipped key, its boss's icon shown), the own
	// first, and leaves out the others (the hard key's battle, listed under Hard); a row's ranking button shows the battle's
	// entrants by damage, the character picked up.
	[Fact]
	public void EntryableRaidListAndDamageRanking()
	{
		var settings = typeof(MainScene).Assembly.GetType("Raid.RaidSettingsLoader");
		var c = Enter(typeof(RaidSourceLoader), settings, typeof(IconDataLoader));
		var rival = Other(901, "Rival");
		var now = (int)DateTimeOffset.UtcNow.ToUnixTimeSeconds();
		// The shipped hard key, used: its battle (the first, uid 1) is a hard one.
		GmsvUseRaidKeyResult used = null;
		CGmClCli.Instance.OnRecvGmsvUseRaidKeyResult += r => used = r;
		lock (Game.Accounts) { c.ClearedWilderness = true; c.RaidKeys.Add(ShippedTables.HardRaidKey.Value); }
		CGmClCli.Instance.sendGmsvUseRaidKeyRequest(new GmsvUseRaidKeyRequest { keyId = ShippedTables.HardRaidKey });
		Frames(() => used != null);
		var battles = new[] { rival, c }.Select((x, i) =>
			new RaidBattle { Uid = (ulong)i + 2, KeyId = ShippedTables.NormalRaidKey.Value, Requester = x, Begin = new ServerTime(now), End = new ServerTime(now + 3600) }).ToList();
		lock (Game.Accounts) { Game.RaidBattles.AddRange(battles); battles[0].Damage[c] = 200; battles[0].Damage[rival] = 500; }
		var scene = WindowScene();
		var game = typeof(MainScene).Assembly;
		var list = Make(game.GetType("Raid.EntryableRaidBattleList"), scene.Anchor.transform, 3, x =>
		{
			new GameObject("Bar").AddComponent<UIScrollBar>().transform.parent = x.transform;
			Set(x.gameObject.AddComponent<Garvoria.UI.DarkenComponent>(), "waiter", Build<SuspendForLoadScreen>(x, "Waiter"));
			var row = (Component)Get(x, "itemPrefab");
			((Component)Get(Get(row, "requester"), "nameButton")).gameObject.AddComponent<UILabelButton>();
			((Component)Get(row, "bossIcon")).gameObject.AddComponent<UIIconSprite>();
			((UIImageLabelButton)Get(row, "entryingButton")).label = row.gameObject.AddComponent<UISysFontLabel>();
			var ranking = (Component)Get(x, "damageRankingPrefab");
			var rank = (GameObject)Get(ranking, "pickedUpItem");
			foreach (var n in new[] { "Rank", "Level", "Damage", "Name" }) new GameObject(n).AddComponent<UISysFontLabel>().transform.parent = rank.transform;
			new GameObject("ClassIcon").AddComponent<ClassIcon>().transform.parent = rank.transform;
			Set(ranking, "itemPrefab", rank);
		});
		list.gameObject.SetActive(true);
		list.GetType().GetMethod("Initialize").Invoke(list, new object[] { scene.Anchor.gameObject, (Action<CharacterUID>)(_ => { }) });
		list.GetType().GetMethod("SelectDifficulty", Any).Invoke(list, new object[] { EntryableRaidDifficulty.Normal });
		Type Row = game.GetType("Raid.EntryableRaidBattleItem");
		Component[] Rows() => ((Component)Get(list, "grid")).GetComponentsInChildren<MonoBehaviour>().Where(Row.IsInstanceOfType).ToArray();
		Frames(() => Rows().Length == 2);
		Assert.Equal(new ulong[] { 3, 2 }, Rows().Select(r => ((RaidUID)Get(r, "raidUID")).Value));
		Assert.All(Rows(), r => Assert.Equal(ShippedTables.RaidBossIcon.ToString(), ((Component)Get(r, "bossIcon")).GetComponent<UIIconSprite>().sprite.name));
		Click(((Component)Get(Rows()[1], "damageRankingButton")).gameObject);
		Component shown = null;
		Frames(() => (shown = scene.Anchor.GetComponentsInChildren<MonoBehaviour>().FirstOrDefault(game.GetType("Raid.DamageRankList").IsInstanceOfType)) != null);
		string Text(GameObject row, string n) => row.transform.Find(n).GetComponent<UISysFontLabel>().Text;
		var rows = ((UIGrid)Get(shown, "grid")).transform.Cast<Transform>().Select(t => (Text(t.gameObject, "Rank"), Text(t.gameObject, "Name"), Text(t.gameObject, "Damage")));
		Assert.Equal(new[] { ("1", "Rival", "500"), ("2", "Hero", "200") }, rows);
		Assert.Equal("2", Text((GameObject)Get(shown, "pickedUpItem"), "Rank"));
		list.GetType().GetMethod("SelectDifficulty", Any).Invoke(list, new object[] { EntryableRaidDifficulty.Hard });
		Frames(() => Rows().Select(r => ((RaidUID)Get(r, "raidUID")).Value).SequenceEqual(new ulong[] { 1 }));
	}

	// A commodity list's row as its prefab holds it: the item icon with its frames, and the text.
	static void Rows(object list)
	{
		var row = (GameObject)typeof(CommodityList).GetField("itemPrefab", Any).GetValue(list);
		Icon(row.transform);
		new GameObject("Text").AddComponent<UISysFontLabel>().transform.parent = row.transform;
	}

	// An item icon as its prefab holds it, with its frames.
	static void Icon(Transform parent)
	{
		var icon = Build<ItemIcon>(parent, "Icon");
		foreach (var f in new[] { "frame", "frame_plus" }) new GameObject(f).AddComponent<UISlicedSprite>().transform.parent = icon.transform;
	}

	// An ended battle's final result (as its battle record asks for it) opens the result window, which waits for the
	// damage ranking (the character's own damage shown); its reward button takes the battle's reward, once.
	[Fact]
	public void RaidFinalResultRewardReceived()
	{
		var c = Enter(typeof(MainScene).Assembly.GetType("CommodityDisplayDataLoader"));
		var scene = WindowScene();
		var now = (int)DateTimeOffset.UtcNow.ToUnixTimeSeconds();
		var battle = new RaidBattle { Uid = 4, Requester = c, Begin = new ServerTime(now - 300), End = new ServerTime(now - 60), Result = RaidBattleFinalResult.Win };
		lock (Game.Accounts) { battle.Damage[c] = 1234; Game.RaidBattles.Add(battle); }
		GmsvRaidFinalResult result = null;
		CGmClCli.Instance.OnRecvGmsvRaidFinalResult += r => result = r;
		CGmClCli.Instance.sendGmsvShowRaidFinalResultRequest(new GmsvShowRaidFinalResultRequest { raidUID = new RaidUID(4) });
		Frames(() => result != null);
		Assert.Equal((RaidBattleFinalResult.Win, RaidResultRewardState.Arrive, 1u), (result.result, result.rewardState, result.info.totalEntrant));
		var w = Make<RaidFinalResultWindow>(scene.Anchor.transform, 4, x =>
		{
			var button = (UIImageLabelButton)Get(x, "rewardReceiveButton");
			button.label = button.gameObject.AddComponent<UISysFontLabel>();
			button.gameObject.AddComponent<BoxCollider>();
			new GameObject("Table").AddComponent<UITable>().transform.parent = ((Component)Get(Get(x, "battleRewardsContent"), "rewardPrefab")).transform;
			Rows(Get(x, "commodityListPrefab"));
		});
		w.Setup(result, new Dictionary<CharacterUID, t_MypageData>());
		Frames(() => scene.Darken.Count == 0);
		Assert.Equal(1234u, ((RaidBattleResultsContent)Get(w, "battleResultsContent")).MyRank.damage);
		Click(((Component)Get(w, "rewardReceiveButton")).gameObject);
		Frames(() => scene.Anchor.GetComponentInChildren<CommodityList>() != null && scene.Darken.Count == 0);
		Assert.Single(scene.Anchor.GetComponentInChildren<CommodityList>().GetComponentsInChildren<ItemIcon>());
		lock (Game.Accounts) Assert.Contains(c, battle.Rewarded);
	}

	// The town's PvP banner shows the server's contest of the shipped schedule; a tap opens the map select: the
	// contest's name row, its map at the stamina the area map table gives it, open to every rank; the map's play button
	// opens the invitation, which checks that stamina (short: the offer to pay) and, with enough, enters the contest's
	// lobby: a party lobby of the character's, bound for the map, which it is warped to.
	[Fact]
	public void PvPLobbyEntered()
	{
		var c = Enter(typeof(PvPScheduleLoader));
		Seed();
		var scene = WindowScene();
		typeof(MainScene).GetProperty("CurrentMap").SetValue(scene, new MapInfoSrcData(new t_AreaMapData { town_map = true }));
		var now = (int)DateTimeOffset.UtcNow.ToUnixTimeSeconds();
		var contest = new GmsvPvPContestData { contestUID = new PvPContestUID(5), scheduleID = ShippedTables.Contest, mapID = new MapId(ShippedTables.PvPMapId), beginDateTime = new ServerTime(now - 60), endDateTime = new ServerTime(now + 3600) };
		lock (Game.Accounts) { Game.PvPContests.Add(contest); c.Stamina = ShippedTables.PvPStamina - 1; }
		// The banner as its prefab holds it: its panel, scroll buttons, the banner and the map select (whose invitation is a prefab of its own).
		var banner = Make<PvPBannerController>();
		banner.gameObject.AddComponent<UIPanel>();
		foreach (var n in new[] { "_ForwardButton", "_BackwardButton" }) Set(banner, n, Build<UIButton>(banner, n).gameObject.AddComponent<BoxCollider>());
		Set(Get(banner, "_BannerController"), "itemPrefab", Asset<PvPBanner>("PvPBanner" + Guid.NewGuid().ToString("N")).gameObject);
		Object.DestroyImmediate(((Component)Get(banner, "_mapSelectView")).gameObject);
		Set(banner, "_mapSelectView", Asset<PVPMapSelect>("PVPMapSelect" + Guid.NewGuid().ToString("N"), m =>
		{
			Object.DestroyImmediate(((Component)Get(m, "invitationWindow")).gameObject);
			Set(m, "invitationWindow", Asset<PvPBannerInvitationWindow>("Invitation" + Guid.NewGuid().ToString("N")));
			var item = Get(m, "mapSelectItem");
			foreach (var n in new[] { "normalIconPrefab", "eventIconPrefab" }) { var icon = (PvPRankIcon)Get(Get(item, "conditionPanel"), n); icon.sprite = Build<UISprite>(icon, "Sprite"); }
			((Component)Get(Get(item, "scheduleSign"), "scheduleStateSignTweener")).gameObject.AddComponent<UISprite>();
			((Component)Get(item, "playButton")).gameObject.AddComponent<BoxCollider>();
		}));
		banner.transform.parent = scene.Anchor.transform;
		banner.gameObject.SetActive(true);
		PvPSchedule.Pull();
		PvPBanner shown = null;
		Frames(() => (shown = banner.GetComponentsInChildren<PvPBanner>().FirstOrDefault(b => b.Data != null)) != null);
		Frames(() => ((SysFontLabelMessageDataReader)Get(shown, "TimeTitle")).TextId.Value != 0);
		Assert.Equal("終了まで", ShippedTables.Messages[("PVP_", 1, 1, ((SysFontLabelMessageDataReader)Get(shown, "TimeTitle")).TextId.Lower)]);
		Click(shown);
		PVPMapSelectItem row = null;
		Frames(() => (row = scene.Anchor.GetComponentsInChildren<PVPMapSelectItem>().FirstOrDefault(r => r.ContestData != null)) != null && row.IsEnabledPlayButton);
		var select = scene.Anchor.GetComponentInChildren<PVPMapSelect>();
		Assert.Equal((ShippedTables.Messages[("PVP_", 0, 0, ShippedTables.ContestName)], ShippedTables.PvPStamina.ToString()),
			(((UISysFontLabel)Get(select.GetComponentInChildren<PVPMapSelectContestItem>(), "label")).Text, ((UISysFontLabel)Get(row, "requiredStaminaValue")).Text));
		Click((Component)Get(row, "playButton"));
		var w = select.GetComponentInChildren<PvPBannerInvitationWindow>();
		GmsvStaminaPaymentInformation offer = null;
		CGmClCli.Instance.OnRecvGmsvStaminaPaymentInformation += p => offer = p;
		Click((Component)Get(w, "_ConfirmButton"));
		Frames(() => offer != null);
		Assert.Equal(ShippedTables.PvPStamina, offer.m_RequireStamina);
		lock (Game.Accounts) c.Stamina = ShippedTables.PvPStamina;
		Click((Component)Get(w, "_ConfirmButton"));
		Frames(() => MainSystem.Instance.InterSceneParameter is GmsvWarp x && x.m_charWarp.m_floorId == Game.PartyLobbyMap && !MainSystem.Instance.IsLoadingScene);
		lock (Game.Accounts) Assert.Equal((true, ShippedTables.PvPMapId), (Game.LobbyOf(c).Party, Game.LobbyOf(c).Destination.m_mapId.Value));
	}

	// A prefab of T as Build makes it, an asset under name (assets do not wake); more adds parts.
	static T Asset<T>(string name, Action<T> more = null) where T : Component
	{
		EngineHost.RegisterAsset(name, () => { var c = Build<T>(null, typeof(T).Name); more?.Invoke(c); return c.gameObject; });
		return ((GameObject)Resources.Load(name)).GetComponent<T>();
	}

	// On a PvP map (king rule) the controller, made as the main scene's preload makes it, shows the match: its begin
	// starts the clock and turns team B's camera, a score fills the gauge; the own player dies and the PvP revival window
	// shows its team's BP (team A's score leaves it); a BP revival refused (the price raised to 150) shows the failure
	// dialog, and at 100 reviving by BP closes it; the conclusion offers the result button,
	// which opens the reward window (a loss); its Next lets the summaries through, and leaving the last returns to town.
	[Fact]
	public void PvPMatchResultThenReturnToTown()
	{
		var c = Enter(OwnPlayerLoaders.Append(typeof(MainScene).Assembly.GetType("CommodityDisplayDataLoader")).ToArray());
		var main = WindowScene();
		made.Add(main.gameObject);
		var own = OwnPlayer(main, main.transform.Find("Camera").gameObject);
		var motions = own.Model.Root.AddComponent<Animation>();
		foreach (var n in new[] { "ded0", "ded1" }) motions[n].clip.length = 1;
		Set(main, "_PvPRevivalWindow", Asset<PvPRevivalWindow>("PvPRevivalWindow" + Guid.NewGuid().ToString("N"), w => { foreach (var n in new[] { "m_ButtonRevivalTicket", "m_ButtonAccountPoint", "m_ButtonBP" })
			{ var b = (GameObject)Get(w, n); b.AddComponent<UIButtonColor>(); b.AddComponent<BoxCollider>(); Part<UISprite>(b, "Background"); Part<UISysFontLabel>(b, "Label"); } }));
		typeof(MainScene).GetProperty("CurrentMap").SetValue(main, new MapInfoSrcData(new t_AreaMapData { id = new MapId(800), pvp_map = true, rule = e_PvPRuleKind.KILL_THE_KING }));
		var map = ScriptableObject.CreateInstance<CMapDataBase>();
		map.m_aGridInfo = new byte[0];
		typeof(MainScene).GetProperty("Geometry").SetValue(main, new MapGeometry(new MapResource { Data = map }));
		made.Add(main.Geometry.Root);
		Set(main, "_mainMenu", Build<CMainMenu>(main, "MainMenu"));
		Set(main, "_resultButtonPrefab", Asset<OpenResultWindow>("ResultButton" + Guid.NewGuid().ToString("N"),
			b => { ((UIBaseAnimationEventHandler)Get(b, "m_AnimHandler")).gameObject.AddComponent<Animation>(); Build<UISprite>(Build<Transform>(b, "BackgroundScaler"), "Background"); }));
		Asset<UIPanel>("Prefab/PvPUI", p => { Build<PvPUIGauge>(p, "Gauge"); Build<PvPUITime>(p, "Time").gameObject.AddComponent<SysFontText>(); });
		Asset<PvPMinimap>("Prefab/PvPMinimap");
		Asset<UIBaseAnimationEventHandler>("Prefab/PvPConclusion", e => { e.gameObject.AddComponent<Animation>(); e.gameObject.AddComponent<UISprite>(); });
		Asset<PvPRewardWindow>("Prefab/PvPRewardWindow", w => { foreach (var i in w.GetComponentsInChildren<ItemIcon>(true)) foreach (var f in new[] { "frame", "frame_plus" }) Build<UISlicedSprite>(i, f); });
		foreach (var n in new[] { "Prefab/PvPSummaryWindow", "Prefab/PvPSummaryKillTheKingWindow" })
			Asset<PvPSummaryWindow>(n, w => Set(w, "m_Members", new List<PvPSummaryWindowMember> { Build<PvPSummaryWindowMember>(w, "Member") }));
		// As the main scene's preload makes it (no battle UI) and the warp into the floor sets the floor's clock.
		typeof(MainScene).GetProperty("PvPController").SetValue(main, new PvPController(true));
		var match = new PvPMatch { Members = { { c, e_CharGroup.PvP_Team_B } } };
		lock (Game.Accounts) c.Map = match.Map;
		MainSystem.Instance.ClockSynchronizer.FloorTimeOrigin = match.Floor;
		var time = main.Anchor.GetComponentInChildren<PvPUITime>().GetComponent<SysFontText>();
		var gauge = main.Anchor.GetComponentInChildren<PvPUIGauge>();

		Game.PvPBegin(match);
		Frames(() => time.Text != null && time.Text.StartsWith("09:") && FollowCamera.GetCameraExtension<PVPCamera>().Enable);
		Game.PvPScore(match, e_CharGroup.PvP_Team_A, 250);
		Game.PvPScore(match, e_CharGroup.PvP_Team_B, 140);
		Frames(() => ((SysFontText)Get(gauge, "m_TextA")).Text.StartsWith("0250/"));
		Game.Die(c);
		PvPRevivalWindow revival = null;
		Frames(() => (revival = main.Anchor.GetComponentInChildren<PvPRevivalWindow>()) != null);
		Game.PvPScore(match, e_CharGroup.PvP_Team_A, 250);
		Frames(() => ((SysFontText)Get(gauge, "m_TextA")).Text.StartsWith("0500/"));
		var bp = (GameObject)Get(revival, "m_ButtonBP");
		Assert.Equal((140L, true), ((long)Get(revival, "m_BPNow"), bp.GetComponent<Collider>().enabled));
		lock (Game.Accounts) Game.PvPRevivalBP = 150;
		Click(bp);
		Frames(() => revival.GetComponentsInChildren<UISysFontLabel>().Any(l => l.Text == ShippedTables.Messages[("WNDW", 3, 1, 600)]));
		lock (Game.Accounts) Game.PvPRevivalBP = 100;
		Click(bp);
		Frames(() => revival == null && !own.IsDead);
		Game.PvPConclude(match);
		OpenResultWindow shown = null;
		Frames(() => (shown = main.Anchor.GetComponentInChildren<OpenResultWindow>()) != null);
		var background = shown.transform.Find("BackgroundScaler/Background").gameObject;
		UIClickListener.Get(background).onClick(background);
		var reward = main.Anchor.GetComponentInChildren<PvPRewardWindow>();
		Assert.Equal(("pvp_lose", "500", "40"), (((UISlicedSprite)Get(reward, "resultLabel")).spriteName, ((UISysFontLabel)Get(reward, "teamAPointLabel")).Text, ((UISysFontLabel)Get(reward, "teamBPointLabel")).Text));
		Assert.Null(main.Anchor.GetComponentInChildren<PvPSummaryWindow>());
		var next = ((Collider)Get(reward, "m_NextButton")).gameObject;
		UIClickListener.Get(next).onClick(next);
		for (var i = 0; i < 2; i++)
		{
			PvPSummaryWindow summary = null;
			Frames(() => (summary = main.Anchor.GetComponentInChildren<PvPSummaryWindow>()) != null);
			Assert.Equal("Hero", ((UISysFontLabel)Get(summary.GetComponentInChildren<PvPSummaryWindowMember>(), "m_NameLabel")).Text);
			var exit = ((Collider)Get(summary, "m_ExitButton")).gameObject;
			UIClickListener.Get(exit).onClick(exit);
			Object.DestroyImmediate(summary.gameObject);
		}
		Frames(() => { lock (Game.Accounts) return c.Map == Game.TownMap; });
		main.PvPController.Dispose();
	}

	// With no match running, the map select's watch request is refused (the stand-in answers NoExistGame,
	// which the window shows with its own text) in a dialog, and its darkening ends; with one
	// running, the server warps the watcher into the watch map, where the watching menu's exit returns to town.
	[Fact]
	public void PvPWatchRefusedThenWatchedAndLeft()
	{
		var c = Enter();
		Seed();
		var main = WindowScene();
		made.Add(main.gameObject);
		var select = Build<PVPMapSelect>(main.Anchor, "PVPMapSelect");
		var darken = (DarkenStack)Get(select, "darken");
		Frames(() => darken.Count == 0);
		var watch = ((Component)Get(select, "watchButton")).gameObject;
		UIClickListener.Get(watch).onClick(watch);
		Assert.Equal(1, darken.Count);
		CommonWindow refused = null;
		Frames(() => (refused = select.GetComponentInChildren<CommonWindow>()) != null && refused.Buttons.Count == 1);
		Assert.Equal(0, darken.Count);

		Game.PvPBegin(new PvPMatch());
		UIClickListener.Get(watch).onClick(watch);
		Frames(() => MainSystem.Instance.InterSceneParameter is GmsvWarp w && w.m_charWarp.m_floorId == Game.PvPWatchMap && !MainSystem.Instance.IsLoadingScene);
		// As the main scene wakes on the watch map.
		main = WindowScene();
		made.Add(main.gameObject);
		typeof(MainScene).GetProperty("CurrentMap").SetValue(main, new MapInfoSrcData(new t_AreaMapData { id = Game.PvPWatchMap, map_type = "Watch" }));
		Set(main, "_watchingMenuPrefab", Asset<WatchingMenu>("WatchingMenu" + Guid.NewGuid().ToString("N")));
		Set(main, "_watchingCameraControllerPrefab", Asset<WatchingCameraController>("WatchingCamera" + Guid.NewGuid().ToString("N")));
		typeof(MainScene).GetMethod("InitializeWatching", Fields).Invoke(main, null);
		var menu = main.Anchor.GetComponentInChildren<WatchingMenu>();
		var exit = ((Component)Get(menu, "exitButton")).gameObject;
		Frames(() => Get(menu, "darken") != null);
		UIClickListener.Get(exit).onClick(exit);
		CommonWindow confirm = null;
		Frames(() => (confirm = main.Anchor.GetComponentInChildren<CommonWindow>()) != null && confirm.Buttons.Count == 2);
		UIClickListener.Get(confirm.Buttons[0]).onClick(confirm.Buttons[0]);
		Frames(() => { lock (Game.Accounts) return c.Map == Game.TownMap; });
	}
}
