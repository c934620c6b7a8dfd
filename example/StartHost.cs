// The engine's part of the start: the scenes and prefabs as the scene files would hold them, and taps as the UI kit raises them.
using System;
using System.Collections.Generic;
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
		EngineHost.RegisterAsset("Prefab/FrameAnchor", () => Obj(null, "FrameAnchor", typeof(UIAnchor)));
		EngineHost.RegisterAsset("Prefab/MissionStart", () => { var g = Obj(null, "MissionStart", typeof(UIBaseAnimationEventHandler)); Kids(g.GetComponent<UIBaseAnimationEventHandler>()); Obj(g, "Sprite", typeof(UIStateSprite)); return g; });
		// The raid opening's fading: a panel whose child "Panel" fades in its screen (a black widget).
		EngineHost.RegisterAsset("Prefab/Main/FadeOutForStartingRaid", () => { var g = Obj(null, "FadeOutForStartingRaid", typeof(UIPanel)); Obj(g, "Panel", typeof(UITexture), typeof(UIPanelAlphaImmediate)).GetComponent<UITexture>().color = Color.black; return g; });
		EngineHost.RegisterScene(MainSystem.StartSceneName, ServerSelect);
		foreach (var t in new[] { typeof(Basic2ButtonDialog), typeof(BasicDialog) })
			EngineHost.RegisterAsset("Prefab/" + t.Name, () => { var g = Obj(null, t.Name, t); Fill(g.GetComponent(t), g, 2); return g; });
		EngineHost.RegisterScene("Title", TitleSceneObjects);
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
		EngineHost.RegisterScene("Error", () => Scene<ErrorSceneController>(s =>
		{
			Fill(s, Anchor(), 2);
			Colliders(s);
		}));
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

	// The MainSystem prefab (its fader's curtain, the reconnect dialog and the analytics prefab are assets beside it): the system, its fader and clock, the bundle loader, the effect generator the effect loaders register with, and every master-data loader.
	static Object MainSystemPrefab()
	{
		var g = Obj(null, "MainSystem", typeof(MainSystem), typeof(NguiScreenFader), typeof(ClockSynchronizer), typeof(AssetBundleLoader),
			typeof(OnScreenTextRenderer), typeof(DebugSuite), typeof(GuildCommonParameterByClient), typeof(InAppPurchaseListener), typeof(ErrorReporter), typeof(EffectGenerator));
		foreach (var t in typeof(Loader).Assembly.GetTypes().Where(t => t.IsSubclassOf(typeof(Loader)) && !t.IsAbstract).OrderBy(t => t.Name))
			if (g.GetComponent(t) == null) g.AddComponent(t);
		Set(g.GetComponent<NguiScreenFader>(), "curtainRootPrefab", FadeRootPrefab().GetComponent<UIRoot>());
		Set(g.GetComponent<MainSystem>(), "fader", g.GetComponent<NguiScreenFader>(), "_clockSynchronizer", g.GetComponent<ClockSynchronizer>(),
			"_tryReconnectDialogPrefab", Prefab<TryReconnectDialog>());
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

	// Title: the start button, the menu with its buttons, web window and account window (closed, with its closed confirmation),
	// the scene script with the MainSystem prefab and the terms of service.
	static void TitleSceneObjects()
	{
		var anchor = Anchor();
		var menu = Obj(anchor, "TitleMenu");
		var account = Obj(menu, "AccountControlWindow");
		account.SetActive(false);
		var confirm = Obj(account, "ConfirmDeleteSaveDataWindow");
		confirm.SetActive(false);
		Buttons(confirm.AddComponent<ConfirmDeleteSaveDataWindow>());
		Buttons(account.AddComponent<AccountControlWindow>(), "confirmDeleteSaveDataWindow", confirm);
		Buttons(menu.AddComponent<TitleMenu>(), "webWindow", Prefab<WebWindow>(), "accountContorlWindow", account);
		Scene<TitleScene>(s =>
		{
			Set(s, "mainSystemPrefab", MainSystemAsset, "startButton", Obj(anchor, "StartButton", typeof(BoxCollider)));
			Fill(s, anchor, 2);
		});
	}

	// A window with the given fields; its other objects its own, the buttons among them with colliders.
	static void Buttons(Component c, params object[] pairs)
	{
		Set(c, pairs);
		Fill(c, c.gameObject, 1);
		Colliders(c);
	}

	// The buttons among c's fields get their colliders, so that taps reach them.
	static T Colliders<T>(T c) where T : Component
	{
		foreach (var f in c.GetType().GetFields(All).Where(f => f.Name.EndsWith("Button")))
			(f.GetValue(c) is Component b ? b.gameObject : (GameObject)f.GetValue(c)).AddComponent<BoxCollider>();
		return c;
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

	// The raid's live ranking and its damage notices (classes the game keeps to itself).
	static readonly Type RaidRanking = typeof(MainScene).Assembly.GetType("Raid.RaidRealtimeRanking"), RaidReached = typeof(MainScene).Assembly.GetType("Raid.RaidDamageReachedNotification"),
		RaidRewardObtained = typeof(MainScene).Assembly.GetType("Raid.RaidDamageRewardObtainNotification");
	// A wave dungeon's wave banner (likewise).
	static readonly Type WaveBanner = typeof(MainScene).Assembly.GetType("WaveBanner");

	// Main: a UI root that fits the screen (the HUD's adjusters find it by name), the chat system with its buttons, the raid
	// opening's camera (off until the opening plays), the scene script with the HUD parts it drives; its windows are prefabs,
	// built as far as the parts read them.
	static void MainSceneObjects()
	{
		var anchor = Anchor("UI Root (2D)", typeof(UICameraAspectRatioAdjuster));
		var raidCamera = Obj(null, "StartingRaidEffectAnimationCamera", typeof(Camera));
		raidCamera.SetActive(false);
		Obj(null, "CharManager", typeof(CharManager));
		Part<CharacterArrowController>(anchor, "CharacterArrows");
		Buttons(Obj(anchor, "ChatSystem", typeof(DisplayAdjuster), typeof(Chat.ChatSystem)).GetComponent<Chat.ChatSystem>());
		Scene<MainScene>(s =>
		{
			Set(s, "_anchor", anchor.GetComponent<UIAnchor>(), "_mainMenu", MainMenu(anchor), "_overheadPanel", Prefab<OverheadPanel>(),
				"_revivalWindow", Prefab<RevivalWindow>(), "_raidRevivalWindow", Prefab<RaidRevivalWindow>(), "webWindowPrefab", Prefab<WebWindow>(), "_settingWindowPrefab", Colliders(Prefab<SettingWindow>()),
				"mapTitleEffectPrefab", Prefab<UIBaseAnimationEventHandler>(), "dungeonTitleEffectPrefab", Prefab<UIBaseAnimationEventHandler>(), "raidRealtimeRankingPrefab", ((Component)Prefab(RaidRanking, RaidRanking.Name, 2)).gameObject,
				"waveDungeonControllerPrefab", Prefab<WaveDungeonController>(3),
				"startingRaidEffectAnimationCamera", raidCamera.GetComponent<Camera>(), "fadeOutForStartingRaidPrefab", ((GameObject)Resources.Load("Prefab/Main/FadeOutForStartingRaid")).GetComponent<UIPanel>(),
				"raidDamageReachedNotificationPrefab", Prefab(RaidReached, RaidReached.Name, 2), "raidDamageRewardObtainNotificationPrefab", Prefab(RaidRewardObtained, RaidRewardObtained.Name, 2),
				"raidTimeoutResultWindowPrefab", Prefab<Raid.RaidTimeoutResultWindow>(),
				"_screenController", Part<CharaScreenController>(anchor, "ScreenController", "_selectMypageList", Prefab<ShowMypageList>()));
			AdventureCutscene(s);
			Fill(s, anchor, 3, f => f.Name is "_waiter" or "_virtualStick" or "_actionButton" or "_combatTextController" or "announcer" or "displayDamageEffect");
		});
	}

	// The scene's story cut-in, which its tutorials play: the factory and the cut-in's prefab as it holds them (the background with
	// its fader, the character's sprite with its tween, the text frame with its line, tap mark and screen collider).
	public static void AdventureCutscene(MainScene main)
	{
		EngineHost.RegisterAsset("Prefab/AdventureCutscene", () =>
		{
			var story = Obj(null, "AdventureCutscene", typeof(Adventure.AdventureController));
			Obj(story, "Background", typeof(UISlicedSprite), typeof(Garvoria.UI.Fader)).GetComponent<Garvoria.UI.Fader>().fadeOutTo = 0f;
			Obj(Obj(story, "Character", typeof(Adventure.Character)), "Sprite", typeof(UISlicedSprite), typeof(TweenAlpha));
			var text = Obj(story, "TextFrame", typeof(Adventure.TextFrame), typeof(Garvoria.UI.RecursiveTweenAlpha), typeof(UISysFontLabel));
			Set(text.GetComponent<Adventure.TextFrame>(), "adventureController", story.GetComponent<Adventure.AdventureController>(), "messageLine", text.GetComponent<UISysFontLabel>(),
				"tapMark", Obj(text, "TapMark", typeof(UISprite)).GetComponent<UISprite>(), "screenCollider", Obj(text, "ScreenCollider", typeof(BoxCollider)).GetComponent<BoxCollider>());
			return story;
		});
		Set(main, "adventureFactory", Obj(main.gameObject, "AdventureFactory", typeof(Adventure.AdventureFactory)).GetComponent<Adventure.AdventureFactory>());
	}

	// The main menu as its prefab holds it: the frame's tween and the collider that holds input; the groups, each a button with a
	// pull-down of numbered items as CMainMenu.Item lists them (a button's message calls the menu's handler of its name); the guide
	// beside the raid icon; the banner with its pages; the rest (treasure, guild motion, news, ping, class and level) filled.
	static CMainMenu MainMenu(GameObject anchor)
	{
		var g = Obj(anchor, "MainMenu", typeof(TweenPosition), typeof(BoxCollider));
		var menu = g.AddComponent<CMainMenu>();
		var guide = Obj(g, "Guide", typeof(Guide), typeof(GuideAnimation), typeof(TweenPosition));
		// The guide's slide tells its animation when it ends.
		Set(guide.GetComponent<TweenPosition>(), "eventReceiver", guide, "callWhenFinished", "Finish");
		Obj(g, "GuideSlidePosition");
		var guideButton = Obj(guide, "GuideButton", typeof(BoxCollider), typeof(UILabelButton));
		Obj(guideButton, "Background");
		var info = Obj(guideButton, "InfomationPanel", typeof(InfomationPanel));
		Set(guide.GetComponent<Guide>(), "guideButton", guideButton, "guideWindowPrefab", GuideWindow());
		Set(guide.GetComponent<GuideAnimation>(), "info", info.GetComponent<InfomationPanel>(), "label", Obj(info, "Label", typeof(UISysFontLabel)).GetComponent<UISysFontLabel>(),
			"blinkNewIcon", Obj(guide, "BlinkNewIcon", typeof(UISprite)));
		Set(menu, "m_TweenFrame", g.GetComponent<TweenPosition>(), "m_guideButton", guideButton, "m_MenuButton", Obj(g, "MenuButton", typeof(BoxCollider)), "raidIcon", Part<RaidIconAnimation>(g, "RaidIcon").gameObject,
			"banner", Banner(g));
		var groups = Obj(g, "Groups", typeof(CMainMenuPulldownController));
		Set(groups.GetComponent<CMainMenuPulldownController>(), "m_Mainmenu", menu);
		var items = typeof(CMainMenu.Item).GetFields(BindingFlags.Public | BindingFlags.Static).Select(f => f.Name).ToList();
		foreach (var name in new[] { "Guild", "World", "Search", "Character", "Item", "Quest", "Gacha", "Setting", "Account", "Lobby" })
		{
			var field = Field(typeof(CMainMenu), "m_Item" + name);
			var group = Obj(groups, name, field.FieldType, typeof(UILabelButton), typeof(UIButtonMessage));
			field.SetValue(menu, group.GetComponent(field.FieldType));
			var mine = items.TakeWhile(n => !n.EndsWith("_Count")).ToList();
			items.RemoveRange(0, mine.Count + 1);
			if (field.FieldType != typeof(CMainMenuGroup)) { Message(group, menu, name); continue; }
			Message(group, group.GetComponent<CMainMenuGroup>(), "OnClickButton");
			var pull = Obj(group, "PullDown", typeof(TweenScale), typeof(UIPanel));
			Set(group.GetComponent<CMainMenuGroup>(), "m_PullDown", pull);
			for (int i = 0; i < mine.Count; i++) Message(Obj(pull, i.ToString("00") + mine[i], typeof(CMainMenuItem), typeof(UILabelButton), typeof(UIButtonMessage)), menu, mine[i]);
		}
		// The lobby rooms' full marks, each on its room's collider.
		var lobby = groups.transform.Find("Lobby");
		var rooms = lobby.gameObject.AddComponent<LobbyState>();
		for (int i = 0; i < 3; i++)
		{
			var room = lobby.Find("PullDown").GetChild(i).gameObject;
			room.AddComponent<BoxCollider>();
			Set(rooms, "m_FullIcon_room" + (i + 1), Obj(room, "FullIcon", typeof(UISprite)).GetComponent<UISprite>());
		}
		Part<DroppedTreasureBoxWindow>(Obj(g, "UnderFrame"), "DroppedTreasureBoxList");
		// The guild menu's list, whose lobby, mission and drop-out entries the menu sets.
		var grid = new[] { "MenuContents", "Anchor", "GuildMenu", "ScrollList", "Grid" }.Aggregate(g, (p, n) => Obj(p, n));
		foreach (var n in new[] { "06_lobby", "07_mission", "08_dropout" }) Obj(grid, n, typeof(UILabelButton));
		Fill(menu, g, 3);
		Fill(guide.GetComponent<Guide>(), guide, 2);
		Fill(guide.GetComponent<GuideAnimation>(), guide, 2);
		return menu;
	}

	// A button's message to the menu's click handler of that name (OnClick…Internal), or to a named method; none where there is no such handler.
	static void Message(GameObject button, Component to, string name)
	{
		var m = to is CMainMenu ? "OnClick" + name + "Internal" : name;
		if (to.GetType().GetMethod(m, All) == null) return;
		var bm = button.GetComponent<UIButtonMessage>();
		bm.target = to.gameObject;
		bm.functionName = m;
	}

	// The small banner: its page controller and animation, three sliding textures.
	static SmallBannerWindow Banner(GameObject menu)
	{
		var g = Obj(menu, "SmallBanner", typeof(SmallBannerWindow), typeof(SmallBannerPageController), typeof(SmallBannerAnimation));
		var anim = g.GetComponent<SmallBannerAnimation>();
		Set(anim, "bannerWindow", g.GetComponent<SmallBannerWindow>(), "pageController", g.GetComponent<SmallBannerPageController>(),
			"bannerSprite", Enumerable.Range(0, 3).Select(i => Obj(g, "Banner" + i, typeof(UITexture), typeof(TweenPosition)).GetComponent<UITexture>()).ToArray());
		Set(g.GetComponent<SmallBannerPageController>(), "bannerAnim", anim);
		Set(g.GetComponent<SmallBannerWindow>(), "bannerAnim", anim);
		Fill(g.GetComponent<SmallBannerPageController>(), g, 1);
		Fill(g.GetComponent<SmallBannerWindow>(), g, 1);
		return g.GetComponent<SmallBannerWindow>();
	}

	// The guide's window as its prefab holds it: its title and close button, its list's grid, its rows' button with its label.
	static GameObject GuideWindow()
	{
		EngineHost.RegisterAsset("Prefab/Main/GuideWindow", () =>
		{
			var w = Obj(null, "GuideWindow", typeof(GuideWindow));
			Obj(Obj(w, "Title"), "Label", typeof(UISysFontLabel));
			Obj(w, "CloseButton", typeof(BoxCollider));
			var row = Obj(null, "GuideItem");
			Obj(Obj(row, "Button", typeof(BoxCollider)), "Label", typeof(UISysFontLabel));
			var list = Obj(w, "ScrollList", typeof(UIDraggablePanel));
			Obj(list, "Grid", typeof(UIGrid));
			Set(w.GetComponent<GuideWindow>(), "scrollList", list.GetComponent<UIDraggablePanel>(), "scrollItemPrefab", row);
			return w;
		});
		return (GameObject)Resources.Load("Prefab/Main/GuideWindow");
	}

	// T on an object of its own under parent, with the given fields, the rest filled.
	static T Part<T>(GameObject parent, string name, params object[] pairs) where T : Component
	{
		var c = Obj(parent, name, typeof(T)).GetComponent<T>();
		Set(c, pairs);
		Kids(c);
		Fill(c, c.gameObject, 2);
		return c;
	}

	// A prefab asset of type t: built once, filled as a part is (depth levels), never woken until instantiated.
	static T Prefab<T>(int depth = 2) where T : Component { return (T)Prefab(typeof(T), typeof(T).Name, depth); }

	static Object Prefab(Type t, string name, int depth)
	{
		EngineHost.RegisterAsset("Prefab/Main/" + name, () =>
		{
			if (t == typeof(GameObject)) return Obj(null, name);
			var c = Obj(null, t.Name, t).GetComponent(t);
			Kids(c);
			Fill(c, c.gameObject, depth);
			return c.gameObject;
		});
		var g = (GameObject)Resources.Load("Prefab/Main/" + name);
		return t == typeof(GameObject) ? g : g.GetComponent(t);
	}

	// What a script finds by name among its children (or beside it on its own object), as its prefab holds it.
	static void Kids(Component c)
	{
		if (c is UIBlink blink) Set(blink, "target", blink.transform.Find("Bar").GetComponent<UISprite>());
		// An effect's animation: one clip, whose end the handler reports.
		if (c is UIBaseAnimationEventHandler effect) _ = effect.GetComponent<Animation>()[effect.name];
		// The raid's live ranking: its digits and marks each play their own animation.
		if (c is UIStateSprite && c.transform.parent.GetComponent(RaidRanking)) c.gameObject.AddComponent<Animation>();
		(string, Type[])[] kids = c switch
		{
			VirtualStick => new[] { K(null, typeof(DisplayAdjuster), typeof(BoxCollider)), K("base"), K("stick") },
			ActionButton => new[] { K("AttackButton", typeof(UISprite), typeof(BoxCollider)), K("SlotToggleButton", typeof(UIStateSprite)), K("Slider", typeof(BoxCollider)) },
			SkillActionButton => new[] { K(null, typeof(BoxCollider)), K("Icon", typeof(UISkillIcon)), K("Cooldown", typeof(UISkillCooldown)), K("EffectAnchor") },
			CTreasureOpenButton => new[] { K(null, typeof(UIPanel)), K("background", typeof(UISprite), typeof(UIButton), typeof(BoxCollider)), K("NewIcon", typeof(UISprite)) },
			RaidIconAnimation => new[] { K("Background", typeof(UIStateSprite)) },
			// A wave's banner lives while its animation plays; the countdown's digits grow and fade in by its tweens.
			_ when c.GetType() == WaveBanner => new[] { K(null, typeof(Animation)) },
			PvPCountDown => new[] { K(null, typeof(TweenScale), typeof(TweenColor)) },
			OverheadPanel => new[] { K(null, typeof(UIPanel)), K("Gauge", typeof(CMainMenuGauge), typeof(UIBlink)), K("GaugeFrame", typeof(UISprite)), K("GaugeBase", typeof(UISprite)),
				K("NameLabel", typeof(UISysFontLabel)), K("GuildNameLabel", typeof(UISysFontLabel)), K("GuildNameShadowLabel", typeof(UISysFontLabel)), K("DisconnectedNotify", typeof(UIPanel)) },
			CMainMenuGauge => new[] { K("Bar", typeof(UISprite)), K("Inc", typeof(UISprite)), K("Dec", typeof(UISprite)) },
			WebWindow => new[] { K("CloseButton", typeof(BoxCollider)) },
			UIImageLabelButton => new[] { K(null, typeof(BoxCollider)), K("Label", typeof(UISysFontLabel)), K("Background", typeof(UISprite)) },
			_ => new (string, Type[])[0],
		};
		foreach (var (name, comps) in kids)
			if (name == null) foreach (var t in comps) c.gameObject.AddComponent(t);
			else foreach (var k in Obj(c.gameObject, name, comps).GetComponents<MonoBehaviour>()) Kids(k);
		if (c is UIImageLabelButton b) (b.label, b.target) = (b.GetComponentInChildren<UISysFontLabel>(), b.GetComponentInChildren<UISprite>());
	}

	static (string, Type[]) K(string name, params Type[] comps) { return (name, comps); }

	// A waiter's dimming part: an alpha panel over a sprite.
	static void Dimmer(GameObject waiter) { Obj(Obj(waiter, "Alpha", typeof(UIPanelAlphaImmediate)), "Dim", typeof(UISprite), typeof(BoxCollider)); }

	// Every scene's UI: a root, a camera on the NGUI layer, its Anchor.
	static GameObject Anchor(string root = "UI Root", params Type[] more)
	{
		var cam = Obj(Obj(null, root, more.Prepend(typeof(UIRoot)).ToArray()), "Camera", typeof(Camera), typeof(UICamera));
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
				if (!f.IsDefined(typeof(SerializeField)) && !f.IsPublic || f.GetValue(c) is Object o && o || f.Name.EndsWith("Prefabs") || which != null && !which(f)) continue;
				if (f.FieldType == typeof(UICameraAspectRatioAdjuster)) f.SetValue(c, Object.FindObjectOfType<UICameraAspectRatioAdjuster>());
				else if (f.Name.EndsWith("Prefab")) { if (c is not MainScene && (f.FieldType == typeof(GameObject) || f.FieldType.IsSubclassOf(typeof(Component)) && !f.FieldType.IsAbstract)) f.SetValue(c, Prefab(f.FieldType, f.DeclaringType.Name + "." + f.Name, depth - 1)); }
				else if (f.FieldType == typeof(GameObject)) f.SetValue(c, Obj(parent, f.Name.TrimStart('_')));
				else if (typeof(Component).IsAssignableFrom(f.FieldType) && !f.FieldType.IsAbstract && f.FieldType != typeof(Transform))
				{
					var g = Obj(parent, f.Name.TrimStart('_'), f.FieldType);
					var child = g.GetComponent(f.FieldType);
					f.SetValue(c, child);
					if (child is SuspendForLoadScreen) Dimmer(g);
					Kids(child);
					if (child is MonoBehaviour) Fill(child, g, depth - 1);
				}
			}
	}
}

/// <summary>Plays the user of the start: taps what the screen waits on, one tap per frame, and prints scene loads.
/// Round 1: server select → Title (terms of service agreed, new account) → CharSelect (empty) → CharCreate → auto-login → Main → log out → Title.
/// Round 2: log in again → pick the character → Main → the account logs in elsewhere (Elsewhere) → dialog OK → Title.
/// Round 3: log in → delete the character → the list comes back empty → CharCreate.</summary>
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
			var terms = Object.FindObjectOfType<TermsOfServiceDialog>();
			if (terms != null) StartHost.Tap(((Component)Get(terms, "agreeButton")).gameObject, "terms of service: agree");
			else if (step++ == 0) StartHost.Tap(GameObject.Find("StartButton"), "Title: start (log in)");
			break;
		case "CharSelect":
			var cs = Object.FindObjectOfType<CharSelect>();
			if (step == 0) { step++; StartHost.Tap(GameObject.Find("Button0"), "CharSelect: slot 0"); }
			else if (step == 1 && round < 3) { step++; StartHost.Tap(cs.StartButton.gameObject, "CharSelect: start"); }
			else if (step == 1) { step++; StartHost.Tap(cs.DeleteButton.gameObject, "CharSelect: delete"); }
			else if (step == 2 && round == 3) { step++; since = Time.frameCount; StartHost.Tap(GameObject.Find("Stage1").transform.Find("OK").gameObject, "delete dialog: OK"); }
			else if (step == 3 && Time.frameCount - since > 200) { step++; StartHost.Tap(GameObject.Find("Stage2").transform.Find("OK").gameObject, "delete dialog: OK (again)"); }
			break;
		case "CharCreate":
			// The list has come back empty after the delete, and the game goes to creation: the run ends.
			if (round == 3) { Done = true; break; }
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
			// In town once the menu lets input through: the Account group, then its Logout.
			var menu = MainScene.Instance.MainMenu;
			if (step == 0 && round == 1 && !menu.mainMenuCollider)
			{
				step++;
				StartHost.Tap(menu.GetGroup(CMainMenu.Group.Account).gameObject, "main menu: Account");
			}
			else if (step == 1 && round == 1) { step++; StartHost.Tap(menu.GetItem(CMainMenu.Group.Account, CMainMenu.Item.Logout).gameObject, "main menu: Logout"); }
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
