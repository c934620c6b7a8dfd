// The engine's part of the start: the scenes and prefabs as the scene files would hold them, and taps as the UI kit raises them.
using System;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Object = UnityEngine.Object;

public static class StartHost
{
	/// <summary>Where the host reports what it does; Console by default.</summary>
	public static Action<string> Print = Console.WriteLine;

	/// <summary>Registers the scenes and the MainSystem prefab; the engine then loads the start scene.</summary>
	public static void Register()
	{
		EngineHost.RegisterAsset("MainSystem", MainSystemPrefab);
		EngineHost.RegisterAsset("Prefab/CommonWindowSeed", () => { var g = Obj(null, "CommonWindowSeed", typeof(CommonWindow)); Set(g.GetComponent<CommonWindow>(), "atlas", Obj(g, "Atlas", typeof(UIAtlas)).GetComponent<UIAtlas>()); return g; });
		EngineHost.RegisterAsset("AddressItem", () => { var g = Obj(null, "AddressItem", typeof(UIDragPanelContents), typeof(BoxCollider)); Obj(g, "Label", typeof(UISysFontLabel)); return g; });
		EngineHost.RegisterScene(MainSystem.StartSceneName, ServerSelect);
		EngineHost.RegisterScene("Title", () => Scene<TitleScene>(s => Set(s, "mainSystemPrefab", MainSystemAsset, "startButton", Obj(Anchor(), "StartButton", typeof(BoxCollider)))));
		EngineHost.RegisterScene("CharSelect", CharSelectScene);
		EngineHost.RegisterScene("CharCreate", () => Scene<CharaCreateScene>(s =>
		{
			Fill(s, Anchor(), 3);
			var view = (CharaCreateClassView)Field(typeof(CharaCreateScene), "_classView").GetValue(s);
			Obj(((Component)Field(view.GetType(), "_detailPanel").GetValue(view)).gameObject, "Grid", typeof(UIGrid));
			Set(view, "_detailPanelPrefab", ((GameObject)Resources.Load("AddressItem")).GetComponent<UIDragPanelContents>());
			foreach (var b in new[] { "_nextButton", "_backButton" })
			{
				var g = ((Component)Field(typeof(CharaCreateScene), b).GetValue(s)).gameObject;
				g.AddComponent<BoxCollider>();
				Obj(g, "Label", typeof(UISysFontLabel));
			}
			// The edit and confirm panels: each opens and closes by its clips, the handler telling the scene when a clip ended.
			foreach (var f in new[] { "_editPanel", "_confirmPanel" })
			{
				var g = (GameObject)Field(typeof(CharaCreateScene), f).GetValue(s);
				var anim = g.AddComponent<Animation>();
				foreach (var clip in new[] { "OpenPanel", "ClosePanel" }) _ = anim[clip];
				Set(g.AddComponent<UIBaseAnimationEventHandler>(), "destroy_on_EndAnimation", false);
				g.AddComponent<UIPanelAlpha>();
				Obj(g, "LeftPanel");
				Obj(g, "RightPanel");
			}
		}));
		EngineHost.RegisterScene("Main", MainSceneObjects);
		EngineHost.RegisterScene("DestroyMainSystem", () => Scene<DestroyMainSystem>(null));
		EngineHost.RegisterScene("Error", () => Scene<ErrorSceneController>(s => Fill(s, Anchor(), 2)));
	}

	/// <summary>Starts the game as the engine does: loads the start scene.</summary>
	public static void Boot() { Application.LoadLevel(MainSystem.StartSceneName); }

	/// <summary>Raises a tap on a UI object as the UI kit does (OnClick to its listeners).</summary>
	public static void Tap(GameObject go, string what)
	{
		Print("[host] tap " + what);
		go.SendMessage("OnClick", null, SendMessageOptions.DontRequireReceiver);
	}

	static MainSystem MainSystemAsset { get { return ((GameObject)Resources.Load("MainSystem")).GetComponent<MainSystem>(); } }

	// The MainSystem prefab (its fader's curtain and the analytics prefab are assets beside it): the system, its fader and clock, the bundle loader, the effect generator the effect loaders register with, and every master-data loader.
	static Object MainSystemPrefab()
	{
		var g = Obj(null, "MainSystem", typeof(MainSystem), typeof(NguiScreenFader), typeof(ClockSynchronizer), typeof(AssetBundleLoader),
			typeof(OnScreenTextRenderer), typeof(DebugSuite), typeof(GuildCommonParameterByClient), typeof(InAppPurchaseListener), typeof(ErrorReporter), typeof(EffectGenerator));
		foreach (var t in typeof(Loader).Assembly.GetTypes().Where(t => t.IsSubclassOf(typeof(Loader)) && !t.IsAbstract).OrderBy(t => t.Name))
			if (g.GetComponent(t) == null) g.AddComponent(t);
		Set(g.GetComponent<NguiScreenFader>(), "curtainRootPrefab", FadeRootPrefab().GetComponent<UIRoot>());
		Set(g.GetComponent<MainSystem>(), "fader", g.GetComponent<NguiScreenFader>(), "_clockSynchronizer", g.GetComponent<ClockSynchronizer>());
		Set(g.GetComponent<ErrorReporter>(), "gameAnalyticsPrefabs", Obj(null, "GameAnalytics", typeof(GameAnalyticsSDK.GameAnalytics)).GetComponent<GameAnalyticsSDK.GameAnalytics>());
		return g;
	}

	// The fader's curtain: a UI root on the Fade layer with the loading tips, an alpha panel and an input-blocking collider.
	static GameObject FadeRootPrefab()
	{
		var root = Obj(null, "FadeRoot", typeof(UIRoot), typeof(LoadingTips));
		var cam = Obj(root, "Camera", typeof(Camera), typeof(UICamera));
		cam.layer = LayerMask.NameToLayer("Fade");
		var panel = Obj(Obj(cam, "Anchor", typeof(UIAnchor)), "Curtain", typeof(UIPanel), typeof(UIPanelAlphaImmediate), typeof(BoxCollider));
		Set(root.GetComponent<LoadingTips>(), "tipsLabel", Obj(panel, "TipsLabel", typeof(UISysFontLabel)).GetComponent<UISysFontLabel>(),
			"tipsBar", Obj(panel, "TipsBar", typeof(UISlicedSprite)).GetComponent<UISlicedSprite>());
		return root;
	}

	// ServerSelect: the address inputs, the list, Connect/Quit, the scene script with the MainSystem prefab.
	static void ServerSelect()
	{
		var anchor = Anchor();
		var panel = Obj(anchor, "Panel", typeof(UIPanel));
		foreach (var p in new[] { "GmConfig/AddressInput", "GmConfig/PortInput", "GmConfig/WorldInput", "PuConfig/AddressInput", "PuConfig/PortInput", "AssetConfig/AddressInput", "NameInput" })
		{
			var parts = p.Split('/');
			var parent = parts.Length == 1 ? panel : (panel.transform.Find(parts[0])?.gameObject ?? Obj(panel, parts[0]));
			Obj(parent, parts.Last(), typeof(UISysFontInput));
		}
		Obj(panel, "QuitButton", typeof(BoxCollider));
		Obj(panel, "ConnectButton", typeof(BoxCollider));
		Obj(Obj(anchor, "ScrollPanel", typeof(UIPanel), typeof(UIDraggablePanel)), "Grid", typeof(UIGrid));
		Scene<ServerSelectScene>(s => Set(s, "addressItemPrefab", ((GameObject)Resources.Load("AddressItem")).GetComponent<UIDragPanelContents>(),
			"uiBasePanel", panel.GetComponent<UIPanel>(), "mainSystemPrefab", MainSystemAsset, "uiCamera", anchor.transform.parent.GetComponent<Camera>()));
	}

	// CharSelect: base panel with its named buttons, three slot buttons, the delete dialog.
	static void CharSelectScene()
	{
		var anchor = Anchor();
		var basePanel = Obj(anchor, "BasePanel", typeof(UIPanel));
		Dimmer(Obj(basePanel, "Waiter", typeof(UIPanel), typeof(SuspendForLoadScreen)));
		var start = Obj(basePanel, "StartButton", typeof(BoxCollider), typeof(UILabelButton));
		Obj(start, "Label_Create", typeof(UISysFontLabel));
		Obj(start, "Label_Start", typeof(UISysFontLabel));
		Obj(basePanel, "DeleteButton", typeof(BoxCollider), typeof(UILabelButton));
		Obj(basePanel, "BackButton", typeof(BoxCollider));
		Obj(basePanel, "Rotator", typeof(SwipeRotator));
		var projector = Obj(basePanel, "Projector", typeof(ModelProjector));
		Obj(projector, "Texture", typeof(UITexture));
		projector.GetComponent<ModelProjector>().modelViewCamera = Obj(null, "ModelViewCamera", typeof(Camera)).GetComponent<Camera>();
		var list = Obj(anchor, "CharacterListPanel", typeof(UIPanel));
		for (int i = 0; i < 3; i++)
		{
			var b = Obj(list, "Button" + i, typeof(BoxCollider));
			Obj(b, "Mark", typeof(UISprite));
			Obj(b, "ClassIcon", typeof(UIStateSprite));
			foreach (var n in new[] { "ClassLabel", "LevelLabel", "NameLabel", "NewGameLabel" }) Obj(b, n, typeof(UISysFontLabel));
		}
		// The delete dialog: two stages, each with Cancel and OK; the first with the progress bar.
		var dialog = Obj(anchor, "DeleteDialog", typeof(TweenScale));
		foreach (var st in new[] { "Stage1", "Stage2" })
		{
			var g = Obj(dialog, st, typeof(TweenScale));
			Obj(g, "Cancel", typeof(BoxCollider));
			Obj(g, "OK", typeof(BoxCollider));
			if (st == "Stage1") Obj(g, "Progress", typeof(UISlider));
		}
		dialog.AddComponent<CharDeleteDialog>();
		Scene<CharSelect>(s =>
		{
			Set(s, "basePanel", basePanel.GetComponent<UIPanel>(), "characterListPanel", list.GetComponent<UIPanel>(), "deleteDialog", dialog.GetComponent<CharDeleteDialog>());
			Fill(s, anchor, 3);
		});
	}

	// Main: the anchor, the waiter, the main menu and the HUD parts the scene drives, and the character registry; its windows are not built.
	static void MainSceneObjects()
	{
		var anchor = Anchor();
		Obj(null, "CharManager", typeof(CharManager));
		Scene<MainScene>(s =>
		{
			Set(s, "_anchor", anchor.GetComponent<UIAnchor>());
			Fill(s, anchor, 2, f => f.Name is "_waiter" or "_mainMenu" or "_virtualStick" or "_actionButton" or "_combatTextController" or "_overheadPanel" or "_screenController" or "announcer" or "displayDamageEffect");
		});
	}

	// A waiter's dimming part: an alpha panel over a sprite.
	static void Dimmer(GameObject waiter) { Obj(Obj(waiter, "Alpha", typeof(UIPanelAlphaImmediate)), "Dim", typeof(UISprite), typeof(BoxCollider)); }

	// Every scene's UI: a root, a camera on the NGUI layer, its Anchor.
	static GameObject Anchor()
	{
		var cam = Obj(Obj(null, "UI Root", typeof(UIRoot)), "Camera", typeof(Camera), typeof(UICamera));
		cam.layer = LayerMask.NameToLayer("NGUI");
		return Obj(cam, "Anchor", typeof(UIAnchor));
	}

	static void Scene<T>(Action<T> setup) where T : Component
	{
		var s = Obj(null, typeof(T).Name, typeof(T)).GetComponent<T>();
		setup?.Invoke(s);
	}

	static GameObject Obj(GameObject parent, string name, params Type[] comps)
	{
		var g = new GameObject(name);
		if (parent != null) { g.transform.parent = parent.transform; g.layer = parent.layer; }
		foreach (var t in comps) g.AddComponent(t);
		return g;
	}

	const BindingFlags All = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;

	static FieldInfo Field(Type t, string name)
	{
		for (; t != null; t = t.BaseType) { var f = t.GetField(name, All | BindingFlags.DeclaredOnly); if (f != null) return f; }
		throw new MissingFieldException(name);
	}

	/// <summary>Sets serialized fields by name, as a scene file does.</summary>
	static void Set(object o, params object[] pairs)
	{
		for (int i = 0; i < pairs.Length; i += 2) Field(o.GetType(), (string)pairs[i]).SetValue(o, pairs[i + 1]);
	}

	/// <summary>Gives each empty serialized component/GameObject field that is no prefab an object of its own under parent, depth levels deep.</summary>
	static void Fill(Component c, GameObject parent, int depth, Func<FieldInfo, bool> which = null)
	{
		if (depth == 0) return;
		for (var t = c.GetType(); t != null && t.Assembly == typeof(MainSystem).Assembly; t = t.BaseType)
			foreach (var f in t.GetFields(All | BindingFlags.DeclaredOnly))
			{
				if (!f.IsDefined(typeof(SerializeField)) && !f.IsPublic || f.GetValue(c) is Object o && o || f.Name.EndsWith("Prefab") || f.Name.EndsWith("Prefabs") || which != null && !which(f)) continue;
				if (f.FieldType == typeof(GameObject)) f.SetValue(c, Obj(parent, f.Name.TrimStart('_')));
				else if (typeof(Component).IsAssignableFrom(f.FieldType) && !f.FieldType.IsAbstract && f.FieldType != typeof(Transform))
				{
					var g = Obj(parent, f.Name.TrimStart('_'), f.FieldType);
					var child = g.GetComponent(f.FieldType);
					f.SetValue(c, child);
					if (child is SuspendForLoadScreen) Dimmer(g);
					if (child is MonoBehaviour) Fill(child, g, depth - 1);
				}
			}
	}
}

/// <summary>Plays the user of the start: taps what the screen waits on, one tap per frame, and prints scene loads.
/// Round 1: server select → Title (new account) → CharSelect (empty) → CharCreate → auto-login → Main → log out → Title.
/// Round 2: log in again → pick the character → Main → the account logs in elsewhere (Elsewhere) → dialog OK → Title.
/// Round 3: log in → delete the character → the list comes back empty.</summary>
public sealed class StartRun
{
	string scene = "";
	int since, step, round;
	CommonWindow tapped;
	public bool Done;
	/// <summary>What the host does for "the same account logs in on another device".</summary>
	public Action Elsewhere = () => { };

	public void Step()
	{
		var now = Application.loadedLevelName;
		if (now != scene)
		{
			StartHost.Print("[host] scene loaded: " + now);
			scene = now; since = Time.frameCount; step = 0;
			if (now == "Title") round++;
		}
		var ms = MainSystem.Instance;
		if (ms == null || !ms.Started || ms.IsLoadingScene || ms.Fader.IsFading || ms.Fader.IsBlackedOut || Time.frameCount - since < 10) return;
		// A dialog waits for a tap: its last button (skip, OK).
		var w = Object.FindObjectOfType<CommonWindow>();
		if (w != null && w.Opened && w != tapped && w.Buttons.Count > 0)
		{
			tapped = w;
			StartHost.Tap(w.Buttons.Last(), "dialog: " + w.Buttons.Last().transform.parent.GetComponentInChildren<UISysFontLabel>().Text);
			return;
		}
		switch (now)
		{
		case "Title":
			if (step++ == 0) StartHost.Tap(GameObject.Find("StartButton"), "Title: start (log in)");
			break;
		case "CharSelect":
			var cs = Object.FindObjectOfType<CharSelect>();
			if (step == 0) { step++; StartHost.Tap(GameObject.Find("Button0"), "CharSelect: slot 0"); }
			else if (step == 1 && round < 3) { step++; StartHost.Tap(cs.StartButton.gameObject, "CharSelect: start"); }
			else if (step == 1) { step++; StartHost.Tap(cs.DeleteButton.gameObject, "CharSelect: delete"); }
			else if (step == 2 && round == 3) { step++; since = Time.frameCount; StartHost.Tap(GameObject.Find("Stage1").transform.Find("OK").gameObject, "delete dialog: OK"); }
			else if (step == 3 && Time.frameCount - since > 200) { step++; StartHost.Tap(GameObject.Find("Stage2").transform.Find("OK").gameObject, "delete dialog: OK (again)"); }
			else if (step == 4 && cs.DeleteButton != null && !cs.DeleteButton.isEnabled && Time.frameCount - since > 260) Done = true;
			break;
		case "CharCreate":
			var cc = Object.FindObjectOfType<CharaCreateScene>();
			var state = Get(cc, "_currentSceneState").ToString();
			var next = ((Component)Get(cc, "_nextButton")).gameObject;
			if (state == "Edit" && step == 0)
			{
				step++;
				StartHost.Print("[host] keyboard: name \"Hero\"");
				((UISysFontInput)Get(cc, "_inputLabel")).text = "Hero";
			}
			else if (state == "Edit" && step == 1) { step++; StartHost.Tap(next, "CharCreate: next (check the name)"); }
			else if (state == "Confirm" && step == 2) { step++; StartHost.Tap(next, "CharCreate: next (create)"); }
			break;
		case "Main":
			if (step == 0 && round == 1)
			{
				step++;
				StartHost.Print("[host] tap main menu: log out");
				MainScene.Instance.MainMenu.gameObject.SendMessage("OnClickLogoutInternal", null, SendMessageOptions.DontRequireReceiver);
			}
			// Stays past a heartbeat (10 s), then the account logs in elsewhere.
			else if (step == 0 && round == 2 && Time.frameCount - since > 330)
			{
				step++;
				StartHost.Print("[host] the account logs in on another device");
				Elsewhere();
			}
			break;
		}
	}

	static object Get(object o, string field)
	{
		return o.GetType().GetField(field, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(o);
	}
}
