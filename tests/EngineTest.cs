using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using Aiming.IteratorTasks;
using Servers;
using SolteRex;
using UnityEngine;
using Xunit;
using Object = UnityEngine.Object;

// What the tests that drive the engine stand-in share: a data folder, the MainSystem object as its prefab holds it,
// frames, and a login through the auth and game server stand-ins.
[Collection("Engine")]
public abstract class EngineTest : IDisposable
{
	protected readonly string dir = Path.Combine(Path.GetTempPath(), "core-tests-" + Guid.NewGuid().ToString("N"));
	readonly string cwd = Directory.GetCurrentDirectory();

	protected EngineTest()
	{
		Directory.CreateDirectory(dir);
		EngineHost.DataPath = Path.Combine(dir, "data");
		ClientSavedData.ClearNamespace();
	}

	public virtual void Dispose()
	{
		Shutdown();
		Directory.SetCurrentDirectory(cwd);
		Directory.Delete(dir, true);
	}

	// Ends the client's run as quitting does (its connection, the test's own stand-ins, every object); the saved data stay.
	protected void Shutdown()
	{
		typeof(MainScene).GetProperty("Instance").SetValue(null, null);
		if (CGmClCli.Instance != null)
		{
			CGmClCli.Instance.SuppressDisconnectedDialog();
			CGmClCli.Instance.CloseImmediate(null);
			CGmClCli.Instance.ReleaseInstance();
		}
		Auth?.Stop();
		Game.Stop();
		if (MainSystem.Instance != null)
		{
			Object.DestroyImmediate(MainSystem.Instance.gameObject);
		}
		// What a test leaves (the item holders, the caches, windows) waits on its own client: the next test makes its own.
		foreach (var t in Object.FindObjectsOfType<Transform>().Where(t => t.parent == null)) Object.DestroyImmediate(t.gameObject);
	}

	protected readonly GameServer Game = new GameServer(0);
	protected AuthServer Auth;

	// The title's login (TitleScene.DoLogin) through the stand-ins, then a new character in slot 0; the game client stays.
	protected CGmClCli LogIn(params Type[] moreLoaders)
	{
		Auth = new AuthServer(0, Game);
		Game.Start();
		Auth.Start();
		StartMainSystem("AssetBundles", moreLoaders);
		var gaveUp = false;
		TitleScene.DoLogin(15f, Address(Auth.Port), null, new object[1].GetEnumerator(), () => gaveUp = true);
		Frames(() => CGmClCli.Instance != null && CGmClCli.Instance.IsLogin || gaveUp);
		Assert.False(gaveUp);
		return CGmClCli.Instance;
	}

	// Logs in, makes "Hero" and enters the game with it (the warp loads the main scene); returns the server's character.
	protected Chara Enter(params Type[] loaders) { return Enter(c => { }, loaders); }

	// The same, the server's character given what the test needs before its login.
	protected Chara Enter(Action<Chara> give, params Type[] loaders)
	{
		EngineHost.RegisterScene("Main", () => { });
		LogIn(loaders);
		var uid = CreateCharacter("Hero").m_uid;
		Chara me;
		lock (Game.Accounts) give(me = Game.Accounts.Values.SelectMany(a => a.Slots).First(c => c?.Uid == uid.Value));
		CGmClCli.Instance.sendGmsvCharLogin(new GmsvCharLogin { m_uid = uid });
		Frames(() => COwnPlayerData.Instance != null && MainSystem.Instance.InterSceneParameter is GmsvWarp && !MainSystem.Instance.IsLoadingScene);
		return me;
	}

	protected GmsvCharCreateRep CreateCharacter(string name)
	{
		GmsvCharCreateRep created = null;
		CGmClCli.Instance.OnRecvGmsvCharCreateRep += rep => created = rep;
		CGmClCli.Instance.sendGmsvCharCreate(new GmsvCharCreate { m_slotNo = 0, m_name = name, m_class = e_Class.Fighter, m_style = new t_PlayerStyle(), m_invitationCode = new InvitationCode("") });
		Frames(() => created != null);
		return created;
	}

	// Another player's character, on an account of its own.
	protected Chara Other(ulong uid, string name)
	{
		var c = new Chara { Uid = uid, Name = name, Style = new t_PlayerStyle() };
		lock (Game.Accounts) Game.NewAccount().Slots[0] = c;
		return c;
	}

	protected static ServerAddress Address(int authPort)
	{
		return new ServerAddress("test", "127.0.0.1", authPort.ToString(), "1", "AssetBundles", "127.0.0.1", "0");
	}

	// The MainSystem object as its prefab holds it (the system, a fader, the bundle loader and the loaders
	// the test reads), instantiated; then a first scene load, which starts the loaders, and frames until
	// the scene is there.
	protected static AssetBundleLoader StartMainSystem(string assetBasePath, params Type[] moreLoaders)
	{
		// A new asset name each time: the engine builds an asset once and keeps it.
		var asset = "TestMainSystem" + Guid.NewGuid().ToString("N");
		EngineHost.RegisterAsset(asset, () =>
		{
			var g = new GameObject("MainSystem");
			g.AddComponent<TestFader>();
			g.AddComponent<ClockSynchronizer>();
			g.AddComponent<DebugSuite>();
			g.AddComponent<OnScreenTextRenderer>();
			g.AddComponent<AssetBundleLoader>();
			g.AddComponent<MessageDataLoader>();
			g.AddComponent<CommonParameterLoader>();
			foreach (var t in moreLoaders)
			{
				g.AddComponent(t);
			}
			var ms = g.GetComponent<MainSystem>() ?? g.AddComponent<MainSystem>();
			var fields = System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic;
			typeof(MainSystem).GetField("fader", fields).SetValue(ms, g.GetComponent<TestFader>());
			typeof(MainSystem).GetField("_clockSynchronizer", fields).SetValue(ms, g.GetComponent<ClockSynchronizer>());
			return g;
		});
		EngineHost.RegisterScene("Empty", () => { });
		EngineHost.RegisterScene("CharSelect", () => { });
		var main = ((GameObject)Object.Instantiate(Resources.Load(asset))).GetComponent<MainSystem>();
		main.name = "MainSystem";
		var bundles = main.GetComponent<AssetBundleLoader>();
		bundles.AssetBasePath = assetBasePath;
		Frames(() => main.Started);
		main.LoadLevel("Empty");
		// The loaders start as the load begins and may only report loading a frame later.
		Frames(() => !main.IsLoadingScene);
		for (var i = 0; i < 3; i++)
		{
			EngineHost.Frame();
		}
		Frames(() => !main.GetComponents<Loader>().Any(l => l.Loading));
		return bundles;
	}


	protected const BindingFlags Fields = BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public;

	protected static object Get(object o, string field) => o.GetType().GetField(field, Fields).GetValue(o);
	protected static void Set(object o, string field, object v) => o.GetType().GetField(field, Fields).SetValue(o, v);
	protected static object Call(object o, string name, params object[] args) => o.GetType().GetMethod(name, Fields).Invoke(o, args);

	// T on a new object as its prefab holds it: each empty [SerializeField] object or component (other than windows
	// it opens) gets a child of the field's name carrying it (the game's own scripts filled the same way); named
	// children may be added.
	protected static T Build<T>(Component parent, string name, params string[] children) where T : Component
	{
		return (T)Build(typeof(T), parent ? parent.transform : null, name, 0, children);
	}

	// T on a new inactive object (its Awake does not run till it is set active), filled as Build fills it.
	protected static T Make<T>() where T : Component
	{
		var holder = new GameObject("Asleep");
		holder.SetActive(false);
		var t = Build<T>(holder.transform, typeof(T).Name);
		t.gameObject.SetActive(false);
		t.transform.parent = null;
		Object.DestroyImmediate(holder);
		return t;
	}

	static Component Build(Type type, Transform parent, string name, int depth, string[] children)
	{
		var g = new GameObject(name);
		var active = parent == null || parent.gameObject.activeInHierarchy;
		if (active) g.SetActive(false);
		if (parent != null) g.transform.parent = parent;
		foreach (var c in children) new GameObject(c).transform.parent = g.transform;
		if (type == typeof(SuspendForLoadScreen)) g.AddComponent<UIPanelAlphaImmediate>();
		var comp = type == typeof(Transform) ? g.transform : g.AddComponent(type);
		for (var t = type; t != null && t.Assembly == typeof(MainScene).Assembly; t = t.BaseType)
			foreach (var f in t.GetFields(Fields | BindingFlags.DeclaredOnly).Where(f => f.IsDefined(typeof(SerializeField)) && f.GetValue(comp) == null))
				if (f.FieldType == typeof(GameObject)) f.SetValue(comp, Build(typeof(Transform), g.transform, f.Name, depth + 1, new string[0]).gameObject);
				else if (typeof(Component).IsAssignableFrom(f.FieldType) && !f.FieldType.IsAbstract && !typeof(Window).IsAssignableFrom(f.FieldType) && depth < 4) f.SetValue(comp, Build(f.FieldType, g.transform, f.Name, depth + 1, new string[0]));
		if (active) g.SetActive(true);
		return comp;
	}

	// The common dialog's seed as the example's host holds it (with its atlas), so its buttons are made.
	protected static void Seed()
	{
		EngineHost.RegisterAsset("Prefab/CommonWindowSeed", () =>
		{
			var g = new GameObject("CommonWindowSeed");
			var atlas = new GameObject("Atlas");
			atlas.transform.parent = g.transform;
			Set(g.AddComponent<CommonWindow>(), "atlas", atlas.AddComponent<UIAtlas>());
			return g;
		});
	}

	// The confirmations and warnings as their prefabs hold them (buttons with label and background).
	protected static void Dialogs()
	{
		EngineHost.RegisterAsset("Prefab/Basic2ButtonDialog", () => Dialog<Basic2ButtonDialog>("LeftButton", "RightButton"));
		EngineHost.RegisterAsset("Prefab/BasicDialog", () => Dialog<BasicDialog>("Button"));
	}

	protected static GameObject Dialog<T>(params string[] buttons) where T : Component
	{
		var d = Build<T>(null, typeof(T).Name);
		foreach (var b in buttons.Select(n => (UIImageLabelButton)Get(d, n)))
			(b.label, b.target) = (Build<UISysFontLabel>(b.gameObject.AddComponent<BoxCollider>(), "Label"), Build<UISprite>(b, "Background"));
		return d.gameObject;
	}

	// The main scene as far as windows use it: its anchor under a UI camera and its darken; its own Awake and Update
	// do not run. Dispose drops it.
	protected static MainScene WindowScene()
	{
		var scene = new GameObject("MainScene");
		scene.SetActive(false);
		var main = scene.AddComponent<MainScene>();
		typeof(Behaviour).GetField("awoken", Fields).SetValue(main, true);
		main.enabled = false;
		var cam = new GameObject("Camera") { layer = LayerMask.NameToLayer("NGUI") };
		cam.transform.parent = scene.transform;
		cam.AddComponent<Camera>();
		cam.AddComponent<UICamera>();
		var anchor = new GameObject("Anchor") { layer = cam.layer };
		anchor.transform.parent = cam.transform;
		Set(main, "_anchor", anchor.AddComponent<UIAnchor>());
		typeof(MainScene).GetProperty("Instance").SetValue(null, main);
		scene.SetActive(true);
		typeof(MainScene).GetProperty("Darken").SetValue(main, new DarkenStack(Build<SuspendForLoadScreen>(main, "ConnectionWaiter")));
		return main;
	}

	// The guilds' common parameters on the main scene (WindowScene); they find its connection waiter under the anchor's panel.
	protected static MainScene Guild(MainScene main)
	{
		main.gameObject.AddComponent<GuildCommonParameterByClient>();
		main.transform.Find("ConnectionWaiter").parent = Build<Transform>(main.Anchor, "Panel");
		return main;
	}

	protected static T Part<T>(GameObject parent, string name) where T : Component
	{
		var g = new GameObject(name);
		g.transform.parent = parent.transform;
		return g.GetComponent<T>() ?? g.AddComponent<T>();
	}

	// The scene's own handler of a reply (as MainScene.Awake subscribes it).
	protected static void Handle(MainScene scene, string reply, string handler)
	{
		var f = typeof(CGmClCliBase).GetField("OnRecv" + reply);
		f.SetValue(CGmClCli.Instance, Delegate.Combine((Delegate)f.GetValue(CGmClCli.Instance), Delegate.CreateDelegate(f.FieldType, scene, handler)));
	}

	// The main scene's main menu as the example's host builds it, under parent.
	protected static void MainMenu(MainScene main, GameObject parent)
	{
		Set(main, "_mainMenu", typeof(StartHost).GetMethod("MainMenu", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, new object[] { parent }));
	}

	// After LogIn: the character select as the example's host holds it, loaded.
	protected static void CharSelect()
	{
		StartHost.Print = _ => { };
		StartHost.Register();
		Application.LoadLevel("CharSelect");
	}

	// Runs a game task on the main system until it is done; its result.
	protected static T Run<T>(Task<T> task)
	{
		task.Start(new CoroutineRunner(MainSystem.Instance));
		Frames(() => task.IsDone);
		return task.Result;
	}

	// Taps a button as the UI kit's click listener does.
	protected static void Click(GameObject b) { UIClickListener.Get(b).onClick(b); }
	protected static void Click(Component b) { Click(b.gameObject); }

	// A prefab (an asset: it does not wake) built by make.
	protected static T Prefab<T>(Func<GameObject, T> make) where T : Component
	{
		var name = typeof(T).Name + Guid.NewGuid().ToString("N");
		EngineHost.RegisterAsset(name, () => { var g = new GameObject(typeof(T).Name); make(g); return g; });
		return ((GameObject)Resources.Load(name)).GetComponent<T>();
	}

	// The name plate as its prefab holds it: the gauge with its bars, the labels, the disconnected notice.
	protected static OverheadPanel Plate(GameObject g)
	{
		g.AddComponent<UIPanel>(); g.AddComponent<UIPanelAlpha>();
		var gauge = new GameObject("Gauge");
		gauge.transform.parent = g.transform;
		gauge.AddComponent<CMainMenuGauge>();
		foreach (var n in new[] { "Bar", "Inc", "Dec" }) Part<UISprite>(gauge, n);
		Set(gauge.AddComponent<UIBlink>(), "target", gauge.GetComponentInChildren<UISprite>());
		foreach (var n in new[] { "GaugeFrame", "GaugeBase" }) Part<UISprite>(g, n);
		foreach (var n in new[] { "NameLabel", "GuildNameLabel", "GuildNameShadowLabel" }) Part<UISysFontLabel>(g, n);
		Part<UIPanel>(g, "DisconnectedNotify");
		var p = g.AddComponent<OverheadPanel>();
		Set(p, "npcRaceFrame", Part<UISprite>(g, "RaceFrame")); Set(p, "npcRaceIcon", Part<UISprite>(Part<Transform>(g, "Race").gameObject, "RaceIcon"));
		return p;
	}


	// The main scene's revival window prefab, as it holds its buttons, labels, treasure list and waiter.
	protected static void Revival(MainScene main)
	{
		Set(main, "_revivalWindow", Prefab(g =>
		{
			var w = g.AddComponent<RevivalWindow>();
			UIButtonColor Button(string n) { var b = Part<UIButtonColor>(g, n); b.gameObject.AddComponent<BoxCollider>(); Part<UISprite>(b.gameObject, "Background"); Part<UISysFontLabel>(b.gameObject, "Label"); return b; }
			var title = Part<Transform>(g, "Title").gameObject;
			Part<UISlicedSprite>(title, "Back"); Part<UISysFontLabel>(title, "Label");
			var timer = Part<Transform>(g, "Timer").gameObject; Part<UISysFontLabel>(timer, "Label");
			foreach (var (f, v) in new (string, object)[] { ("btLeft", Button("Left")), ("btRight", Button("Right")), ("windowTitle", title), ("goTimer", timer),
				("messageLabel", Part<UISysFontLabel>(g, "Message")), ("warningLabel", Part<UISysFontLabel>(g, "Warning")), ("treasureWarningLabel", Part<UISysFontLabel>(g, "TreasureWarning")),
				("treasureBoxBackground", Part<UISprite>(g, "TreasureBack")), ("treasureBoxList", Part<RevivalWindowTreasureBoxList>(g, "TreasureList")),
				("treasureBoxScrollbar", Part<Transform>(g, "Scrollbar").gameObject), ("waiter", Build<SuspendForLoadScreen>(g.transform, "Waiter")) })
				Set(w, f, v);
			return w;
		}));
	}

	// Every loader the main scene reads (the icons aside: the raid row's boss icon has no shipped atlas).
	protected static readonly Type[] SceneLoaders = typeof(Loader).Assembly.GetTypes().Where(t => t.IsSubclassOf(typeof(Loader)) && !t.IsAbstract && t != typeof(MessageDataLoader) && t != typeof(CommonParameterLoader) && t != typeof(IconDataLoader)).ToArray();

	// What the own player's build reads: its model, status (its class's too), items, skills and the town map.
	protected static readonly Type[] OwnPlayerLoaders = { typeof(CharShapeDataLoader), typeof(ModelCache), typeof(MaterialCache), typeof(PlayerStatusLoader), typeof(ClassStatusLoader), typeof(ItemSrcDataLoader),
		typeof(ItemConstSrcDataLoader), typeof(CombinationAttackLoader), typeof(SkillSrcDataLoader), typeof(MagicEffectLoader), typeof(ExpTableLoader), typeof(AreaMapDataLoader) };

	// After Enter(OwnPlayerLoaders): the main scene's town map, name plate and action button, a CharManager under parent;
	// the finished warp makes the server's appear build the own player.
	protected COwnPlayer OwnPlayer(MainScene main, GameObject parent)
	{
		typeof(MainScene).GetProperty("CurrentMap").SetValue(main, AreaMapDataLoader.Instance.Maps[Game.TownMap]);
		Set(main, "_overheadPanel", Prefab(Plate));
		Set(main, "_actionButton", Build<ActionButton>(main, "ActionButton", "AttackButton", "SlotToggleButton", "Slider"));
		Part<CharManager>(parent, "CharManager");
		CGmClCli.Instance.sendGmsvFinishWarp(new GmsvFinishWarp { m_success = true });
		Frames(() => CharManager.Instance.OwnPlayer != null);
		return CharManager.Instance.OwnPlayer;
	}

	// Taps each story cut-in under parent as the UI kit does (a press on its screen, while its collider takes them): a line
	// shown moves on once it takes taps, and after the last the story ends.
	protected static void TapStories(Component parent)
	{
		foreach (var screen in parent.GetComponentsInChildren<Adventure.TextFrame>().Select(f => (BoxCollider)Get(f, "screenCollider")).Where(c => c.enabled))
			screen.gameObject.SendMessage("OnPress", true);
	}

	protected static void Frames(Func<bool> until)
	{
		// Frames are real time too, so that the stand-in servers on their threads can answer.
		for (var i = 0; i < 5000 && !until(); i++)
		{
			EngineHost.Frame();
			Thread.Sleep(2);
		}
		Assert.True(until(), "timed out");
	}
}
