using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using Servers;
using SolteRex;
using UnityEngine;
using Xunit;
using Object = UnityEngine.Object;

// The start jobs, the server clock, the device token and review prompt, the debug commands and ping overlay,
// the opening movie, and in the example's town the settings, the web pages, the gacha tutorial, the dungeon window's tutorial and the guide, through
// the game's own client against the stand-ins; one taken-name mistake.
[Collection("Engine")]
public class StartTests : EngineTest
{
	// Registers "Main" as an empty scene: the warp loads it; the town's objects are the example's part.
	CGmClCli Start() { EngineHost.RegisterScene("Main", () => { }); return LogIn(); }

	// The example's scenes and MainSystem prefab; the start scene loads, and with the one shipped address the game goes on to Title by itself.
	[Fact]
	public void BootGoesOnToTitle()
	{
		StartHost.Print = _ => { };
		StartHost.Register();
		StartHost.Boot();
		Assert.Equal(MainSystem.StartSceneName, Application.loadedLevelName);
		Frames(() => Application.loadedLevelName == "Title");
	}

	StandIns servers;
	readonly List<string> errors = new List<string>();

	public override void Dispose()
	{
		servers?.Stop();
		base.Dispose();
	}

	// Runs the example's start (StartRun's taps) against the stand-ins at the shipped addresses (started once a test) until `done`;
	// errors logged are kept.
	void RunExample(Func<bool> done, Action<string> print = null)
	{
		servers ??= StandIns.Start(Path.Combine(EngineHost.ResourcesRoot, "Addresses.txt"), 0, _ => { });
		Application.LogCallback log = (text, trace, type) => { if (type == LogType.Error || type == LogType.Exception) errors.Add(text); };
		Application.logMessageReceived += log;
		StartHost.Print = print ?? (_ => { });
		StartHost.Register();
		var run = new StartRun();
		StartHost.Boot();
		try { Frames(() => { if (!done()) run.Step(); return done(); }); }
		finally { Application.logMessageReceived -= log; }
	}

	// The example's round 1: server select, Title, new account, character made, the town with its main menu up, the menu's
	// log out, Title again; no error logged on the way.
	[Fact]
	public void Example_StartReachesTownAndLogsOut()
	{
		var town = false;
		RunExample(() =>
		{
			town |= MainScene.Instance != null && MainScene.IsTown() && !MainScene.Instance.MainMenu.Folding;
			return town && Application.loadedLevelName == "Title";
		});
		Assert.Empty(errors);
	}

	// Frames until the Title's start button takes taps (its scene started); the button.
	static GameObject TitleReady()
	{
		Frames(() => Application.loadedLevelName == "Title" && GameObject.Find("StartButton")?.GetComponent<UIClickListener>() != null);
		return GameObject.Find("StartButton");
	}

	// The example's start up to its Title, where the device holds a token of an account on the server (unless newAccount:
	// none, null returned); the start tapped, the terms of service (not yet agreed on this device) shown.
	Account TermsShown(bool newAccount = false)
	{
		RunExample(() => Application.loadedLevelName == "Title" && MainSystem.Instance?.Started == true);
		var account = newAccount ? null : servers.Game.NewAccount();
		if (account != null) LoginToken.Write(account.Token);
		StartHost.Tap(TitleReady(), "Title: start");
		Frames(() => Object.FindObjectOfType<TermsOfServiceDialog>() != null);
		EngineHost.Frame();
		return account;
	}

	static GameObject Terms(string button) { return ((Component)Get(Object.FindObjectOfType<TermsOfServiceDialog>(), button)).gameObject; }

	// Agreeing to the terms logs in, asking the auth server to update the account's agreement; on a new account (no token
	// on the device) the account made holds the agreement.
	[Theory]
	[InlineData(false)]
	[InlineData(true)]
	public void AgreeingToTermsLogsIn(bool newAccount)
	{
		var account = TermsShown(newAccount);
		StartHost.Tap(Terms("agreeButton"), "terms: agree");
		Frames(() => Application.loadedLevelName == "CharSelect");
		lock (servers.Game.Accounts) account ??= servers.Game.Accounts.Values.Single(a => a.Token == LoginToken.Read());
		Assert.Equal(account.Uid, CGmClCli.Instance.accoundUID.Value);
		lock (servers.Game.Accounts) Assert.NotNull(account.AgreedToc);
	}

	// The terms' inquiries open the inquiries page, as the title menu's do; not agreeing closes the terms, and no login starts.
	[Fact]
	public void NotAgreeingToTermsDoesNotLogIn()
	{
		TermsShown();
		var asked = 0;
		servers.Auth.Log = _ => Interlocked.Increment(ref asked);
		StartHost.Tap(Terms("inquiriesButton"), "terms: inquiries");
		Assert.StartsWith(new URIResourceLoader().GetURI("InquiriesURI", null) + "?key=", Object.FindObjectOfType<WebWindow>().Uri);
		EngineHost.Frame();
		StartHost.Tap(Terms("dontAgreeButton"), "terms: don't agree");
		var frames = 0;
		Frames(() => ++frames > 100);
		Assert.Null(Object.FindObjectOfType<TermsOfServiceDialog>());
		Assert.Equal(0, asked);
		Assert.Null(CGmClCli.Instance);
	}

	// On the Title, the menu's account window and its button `button`; the portal page the auth server sends the device to
	// is signed in by `user` (null: the sign-in fails) and the device hands the link back to the game.
	void Transfer(string button, string user)
	{
		var menu = Object.FindObjectOfType<TitleMenu>();
		StartHost.Tap((GameObject)Get(menu, "accountOptionButton"), "Title: account");
		EngineHost.Frame();
		EngineHost.OpenedURL = null;
		StartHost.Tap((GameObject)Get(Object.FindObjectOfType<AccountControlWindow>(), button), "account: " + button);
		Frames(() => EngineHost.OpenedURL != null && MainSystem.Instance.Fader.IsBlackedOut);
		EngineHost.Launch(servers.Auth.Portal.SignIn(EngineHost.OpenedURL, user));
	}

	// After a login and a return to Title (MainSystem.GoToTitle), the account window registers the account with the portal
	// user; on a new device (no token) it salvages that account, whose uid the next login has.
	[Fact]
	public void RegisterThenSalvageOnNewDevice()
	{
		RunExample(() => Application.loadedLevelName == "CharSelect" && !MainSystem.Instance.IsLoadingScene);
		var account = servers.Game.Accounts.Values.Single();
		MainSystem.Instance.GoToTitle();
		TitleReady();
		Transfer("registButton", "hero@portal");
		// Bound, and the Title loaded again (its account window closed).
		Frames(() => { lock (servers.Game.Accounts) return account.PortalUser == "hero@portal" && Object.FindObjectOfType<AccountControlWindow>() == null; });
		LoginToken.Delete();
		TitleReady();
		Transfer("resumeButton", "hero@portal");
		Frames(() => LoginToken.Read() == account.Token);
		StartHost.Tap(TitleReady(), "Title: start");
		Frames(() => Application.loadedLevelName == "CharSelect");
		Assert.Equal(account.Uid, CGmClCli.Instance.accoundUID.Value);
	}

	// The portal's sign-in fails; the auth server says so and the Title fades back in, with no token on the device.
	[Fact]
	public void PortalFailureFadesBackIn()
	{
		RunExample(() => Application.loadedLevelName == "Title" && MainSystem.Instance?.Started == true);
		TitleReady();
		Transfer("resumeButton", null);
		Frames(() => !MainSystem.Instance.Fader.IsBlackedOut && !MainSystem.Instance.Fader.IsFading);
		Assert.True(string.IsNullOrEmpty(LoginToken.Read()));
		Assert.Equal("Title", Application.loadedLevelName);
	}

	// The scenes loaded from now on, in order, while frames run until `done`.
	List<string> Scenes(Func<bool> done)
	{
		var scenes = new List<string> { Application.loadedLevelName };
		Frames(() =>
		{
			if (scenes.Last() != Application.loadedLevelName) scenes.Add(Application.loadedLevelName);
			return done();
		});
		return scenes;
	}

	// An exception in CharSelect takes the player to the Error scene; its confirm button goes on through DestroyMainSystem
	// to a new Title, which makes its MainSystem again.
	[Fact]
	public void ExceptionGoesThroughErrorSceneToTitle()
	{
		RunExample(() => Application.loadedLevelName == "CharSelect" && !MainSystem.Instance.IsLoadingScene);
		Debug.LogException(new InvalidOperationException("test"));
		var scenes = Scenes(() => Application.loadedLevelName == "Error" && !MainSystem.Instance.Fader.IsFading);
		StartHost.Tap(GameObject.Find("confirmButton"), "Error: confirm");
		scenes.AddRange(Scenes(() => Application.loadedLevelName == "Title" && MainSystem.Instance?.Started == true).Skip(1));
		Assert.Equal(new[] { "CharSelect", "Error", "DestroyMainSystem", "Title" }, scenes);
	}

	// A new account's empty slot begins the opening; the server's answer loads CharCreate, and the opening's closing
	// movie plays as that load destroys the objects of the scene before.
	[Fact]
	public void OpeningMoviePlaysAsCharacterCreateLoads()
	{
		EngineHost.PlayedMovie = null;
		RunExample(() => Application.loadedLevelName == "CharCreate" && !MainSystem.Instance.IsLoadingScene);
		Assert.Equal("Movie/openinghell_clear.mp4", EngineHost.PlayedMovie);
	}

	// The example's start run until the town's main menu is up (its items printed); the main scene.
	MainScene Town()
	{
		var town = false;
		RunExample(() => town, s => town |= s.Contains("main menu: Account"));
		return MainScene.Instance;
	}

	// In the town, the main menu's Setting, Inquiry opens the web window at the inquiry page; its key is the account's and
	// the character's ids (Base64 after the salt).
	[Fact]
	public void InquiryOpensWebWindow()
	{
		var menu = Town().MainMenu;
		menu.Show();
		StartHost.Tap(menu.GetGroup(CMainMenu.Group.Setting).gameObject, "Setting");
		StartHost.Tap(menu.GetItem(CMainMenu.Group.Setting, CMainMenu.Item.Inquiry).gameObject, "Inquiry");
		var page = Object.FindObjectOfType<WebWindow>().Uri.Split("?key=");
		Assert.Equal(new URIResourceLoader().GetURI("InquiriesURI", null), page[0]);
		var chara = servers.Game.Accounts.Values.Single().Slots[0];
		Assert.Equal("AccountUID=" + CGmClCli.Instance.accoundUID + "&CUID=" + chara.Uid, System.Text.Encoding.UTF8.GetString(Convert.FromBase64String(System.Net.WebUtility.UrlDecode(page[1]))));
		Assert.Empty(errors);
	}

	// Settings: in the town, the main menu's Setting opens the settings window; its BGM slider sets the volume of the
	// theme that plays, its guild name box the setting the name plates read, its effect slider the level the effects read;
	// its close button closes it. The next start (on the same saved data) plays the theme at that volume, and the window
	// shows the values.
	[Fact]
	public void SettingsReachTheirReadersAndStay()
	{
		SettingWindow Open(MainScene main)
		{
			main.MainMenu.Show();
			StartHost.Tap(main.MainMenu.GetGroup(CMainMenu.Group.Setting).gameObject, "Setting");
			StartHost.Tap(main.MainMenu.GetItem(CMainMenu.Group.Setting, CMainMenu.Item.Setting).gameObject, "Setting");
			EngineHost.Frame();
			return main.Anchor.GetComponentInChildren<SettingWindow>();
		}
		AudioSource Theme() => (AudioSource)Get(Get(Garvoria.EffectX.SoundManager.Instance, "_themeChannel"), "_activeAudioSource");
		var main = Town();
		var full = Theme().volume;
		var w = Open(main);
		((UISlider)Get(w, "bgmSlider")).sliderValue = 0.25f;
		Assert.Equal(full * 0.25f, Theme().volume);
		((UICheckbox)Get(w, "guildNameCheckBox")).isChecked = false;
		((UISlider)Get(w, "effectLevelSlider")).sliderValue = 0.5f;
		Assert.Equal((false, e_EffectPlayLevel.Medium), (ClientDisplaySettingManager.Instance.IsDisplayGuildName, EffectLevelSettingManager.Instance.DisplayLevel));
		StartHost.Tap((GameObject)Get(w, "closeButton"), "Close");
		Frames(() => w == null);

		Shutdown();
		main = Town();
		Assert.Equal(full * 0.25f, Theme().volume);
		w = Open(main);
		Assert.Equal((0.25f, false, 0.5f), (((UISlider)Get(w, "bgmSlider")).sliderValue, ((UICheckbox)Get(w, "guildNameCheckBox")).isChecked, ((UISlider)Get(w, "effectLevelSlider")).sliderValue));
	}

	int reports;

	// The example's town, with the story cut-in its tutorials reach (the cut-in, the colliders that the input lock turns off and
	// the chat system are the example's own). The game server counts the tutorial reports.
	MainScene TutorialTown()
	{
		var main = Town();
		servers.Game.Log = m => { if (m.EndsWith("TutorialCompletionReport")) Interlocked.Increment(ref reports); };
		return main;
	}

	// Help: in the town, the main menu's Setting, Help waits on the help tutorial, whose story (its table row has no
	// lines and no report) ends; then the web window opens at the help page.
	[Fact]
	public void HelpOpensWebWindowAfterItsTutorial()
	{
		var menu = TutorialTown().MainMenu;
		menu.Show();
		StartHost.Tap(menu.GetGroup(CMainMenu.Group.Setting).gameObject, "Setting");
		StartHost.Tap(menu.GetItem(CMainMenu.Group.Setting, CMainMenu.Item.Help).gameObject, "Help");
		Assert.Null(Object.FindObjectOfType<WebWindow>());
		WebWindow page = null;
		Frames(() => (page = Object.FindObjectOfType<WebWindow>()) != null);
		Assert.Equal((new URIResourceLoader().GetURI("HelpURI", null), 0), (page.Uri, reports));
	}

	// In the example's town the guide lists what the character has waiting and slides in; once its slide ends the guide button
	// takes taps again, and (the world guide's flag set by the game server, the town reached) a tap opens the guide window, which
	// lists each in its grid. Its tutorial's story shows its shipped line, and a tap ends it and reports the tutorial.
	[Fact]
	public void GuideButtonOpensGuideInTown()
	{
		var main = TutorialTown();
		var guide = main.MainMenu.GetGuide();
		var button = (GameObject)Get(guide, "guideButton");
		Frames(() => guide.items.Count > 0 && button.GetComponent<BoxCollider>().enabled && TutorialFactory.IsPlayerFlag(PlayerFlag.WorldGuide));
		StartHost.Tap(button, "guide");
		var window = main.Anchor.GetComponentInChildren<GuideWindow>();
		Assert.Equal(guide.items.Count, window.GetComponentInChildren<UIGrid>().GetComponentsInChildren<UISysFontLabel>().Count(l => l.transform.parent.name == "Button"));
		var story = main.Anchor.GetComponentInChildren<Adventure.TextFrame>();
		Frames(() => story.adventureController.IsCompleted || story.messageLine.Text != "");
		Assert.Equal(ShippedTables.Messages[("WNDW", 1, 2, 3400)], story.messageLine.Text);
		Frames(() => { TapStories(main.Anchor); return story == null && TutorialFactory.IsPlayerFlag(PlayerFlag.tutorial19_Complete); });
		Assert.Equal(1, reports);
	}

	// Past the guild bonus tutorial (its flag and the earlier tutorials' set by the game server, reaching the client with a
	// report), entering the town (the tutorials' town map) plays the boss battle tutorial's shipped line; a tap ends it and
	// reports it, and the next entry plays nothing.
	[Fact]
	public void BossBattleTutorialPlaysOnce()
	{
		var main = TutorialTown();
		lock (servers.Game.Accounts) servers.Game.Accounts.Values.Single().Slots[0].Flags.UnionWith(new[] { PlayerFlag.flagGuildTutorialComplete, PlayerFlag.tutorial17_Complete, PlayerFlag.completePVPTutorial, PlayerFlag.completeGuildBonusTutorial, PlayerFlag.flagShowRewardWindow });
		TutorialFactory.sendGmsvTutorialCompletionReport(TutorialCompletionReport.reviveTutorialCompleted);
		Frames(() => TutorialFactory.IsPlayerFlag(PlayerFlag.completeGuildBonusTutorial));
		foreach (var plays in new[] { true, false })
		{
			var entry = TutorialFactory.CreateOnAdvent(main.Anchor, MapId.Parse(TutorialConfig.Town));
			entry.Start(new CoroutineRunner(main));
			if (plays)
			{
				Frames(() => main.Anchor.GetComponentsInChildren<Adventure.TextFrame>().Any(f => f.messageLine.Text == ShippedTables.Messages[("WNDW", 1, 2, 6600)]));
				Frames(() => { TapStories(main.Anchor); return entry.IsCompleted && TutorialFactory.IsPlayerFlag(PlayerFlag.completeBossBattleTutorial); });
			}
			Frames(() => entry.IsCompleted);
			Assert.Equal(2, reports);
		}
	}

	// A tutorial reads its own row of the tutorial table: the dungeon window's locks input (in the example's own town),
	// plays its story (a tap ends its line) and reports the dungeon tutorial, whose flag the server then sets (not the
	// synthesis window's, the row it read before).
	[Fact]
	public void DungeonWindowTutorialReportsItsOwnFlag()
	{
		var main = TutorialTown();
		TutorialFactory.CreateAndRun(TutorialFactory.TutorialID.DUNGEON_WINDOW);
		Frames(() => { TapStories(main.Anchor); return TutorialFactory.IsPlayerFlag(PlayerFlag.completeDungeonTutorial); });
		Assert.Equal(1, reports);
		Assert.False(TutorialFactory.IsPlayerFlag(PlayerFlag.completeViewingSynthesisWindow));
	}

	// Gacha tutorial: in the town (the gacha tutorial check done as the town's load asks it), the main menu's Gacha opens the
	// gacha window, which plays its tutorial's story (a tap ends its line, and it reports) and tells the game
	// server the tutorial has started; the server's flag reaches the client, so the window will not start it again.
	[Fact]
	public void GachaWindowStartsItsTutorial()
	{
		var main = TutorialTown();
		Set(main, "_newGachaWindowPrefab", GachaTests.Prefab<NewGachaWindow>());
		Frames(() => main.FinishInitializeGachaTutorialCheck);
		Assert.True(NewGachaWindow.IsTutorial);
		main.MainMenu.Show();
		StartHost.Tap(main.MainMenu.GetGroup(CMainMenu.Group.Gacha).gameObject, "Gacha");
		var window = main.Anchor.GetComponentInChildren<NewGachaWindow>();
		Frames(() => { TapStories(main.Anchor); return !NewGachaWindow.IsTutorial && window.FinishInitialize && reports == 1; });
		lock (servers.Game.Accounts) Assert.True(servers.Game.Accounts.Values.Single().Slots[0].GachaTutorialStarted);
	}

	// The debug console's completion asks the game server once for its command list; the item catalog's "createitem"
	// gives the character the item, and a command the server lacks is answered as unknown.
	[Fact]
	public void ServerDebugCommands()
	{
		var cli = Start();
		CreateCharacter("Hero");
		CDebugCommandMgr.SendServerDebugCommandNameListRequest();
		Frames(() => CDebugCommandMgr.GetServerCommandList().Count > 0);
		Assert.Equal(new[] { "createitem" }, CDebugCommandMgr.GetServerCommandList());
		var replies = new List<string>();
		cli.OnRecvGmsvRecvDebugCommand += r => replies.Add(r.m_MessageBody);
		cli.sendGmsvSendDebugCommand(new GmsvSendDebugCommand { m_MessageBody = "createitem " + new ItemSrcId(2) });
		cli.sendGmsvSendDebugCommand(new GmsvSendDebugCommand { m_MessageBody = "nosuch 1" });
		Frames(() => replies.Count == 2);
		lock (Game.Accounts) Assert.Equal(2u, Game.Accounts.Values.Single().Slots[0].Items.Single().m_srcId.Value);
		Assert.Equal("unknown command: nosuch", replies[1]);
	}

	// On the town arrival the review prompt asks the game server for the account's review flags; forest 3 is cleared
	// (after the gacha tutorial) and its prompt not yet shown, so it shows and the server marks it shown; "review" opens
	// the store page and the server marks the account reviewed.
	[Fact]
	public void ReviewPromptOnTownArrival()
	{
		Account account = null;
		RunExample(() =>
		{
			lock (servers.Game.Accounts)
			{
				if ((account = servers.Game.Accounts.Values.SingleOrDefault()) == null) return false;
				account.ClearedGachaTutorial = true;
				account.ReviewCleared.Add(CaseToShowReviewWindow.FinishedForest3);
				return account.ReviewShown.Count > 0;
			}
		});
		lock (servers.Game.Accounts) Assert.Equal(new[] { CaseToShowReviewWindow.FinishedForest3 }, account.ReviewShown);
		Frames(() => Object.FindObjectOfType<CommonWindow>()?.Buttons.Count == 2);
		Click(Object.FindObjectOfType<CommonWindow>().Buttons[0]);
		Frames(() => { lock (servers.Game.Accounts) return account.Reviewed; });
		Assert.Equal(new URIResourceLoader().GetURI("ReviewURI", null), EngineHost.OpenedURL);
		Assert.Empty(errors);
	}

	// The review prompt's rule: an account that reviewed, or whose cleared case was shown, gets no prompt; the task ends on the reply.
	[Fact]
	public void NoReviewPromptOnceReviewedOrShown()
	{
		Enter();
		var account = Game.Accounts.Values.Single();
		WindowScene();
		Seed();
		foreach (var reviewed in new[] { true, false })
		{
			lock (Game.Accounts)
			{
				account.ClearedGachaTutorial = true;
				account.ReviewCleared.Add(CaseToShowReviewWindow.FinishedForest3);
				account.Reviewed = reviewed;
				if (!reviewed) account.ReviewShown.Add(CaseToShowReviewWindow.FinishedForest3);
			}
			var task = new UserReview().ShowingReviewWindowTask();
			task.Start(new CoroutineRunner(MainSystem.Instance));
			Frames(() => task.IsDone);
			Assert.Null(task.Error);
			Assert.Null(Object.FindObjectOfType<CommonWindow>());
		}
	}

	// The ping overlay in the main scene, started as the main menu starts it off town, asks the game server after its
	// 5 s wait and shows the round trip's band (fast: green).
	[Fact]
	public void PingOverlayShowsRoundTrip()
	{
		Enter();
		var ping = Build<PingDraw>(WindowScene(), "Ping");
		var sprite = (UISprite)Get(ping, "_sprite");
		ping.PingStart();
		Frames(() => !ping.ResponseFlag);
		Frames(() => ping.ResponseFlag);
		Assert.True(sprite.enabled);
		Assert.Equal(new Color(50 / 255f, 1, 0, 1), sprite.color);
	}

	// Login again: the stored token gets a volatile token, the game server logs the same account in.
	[Fact]
	public void LoginAgainWithStoredToken()
	{
		var first = Start();
		var token = LoginToken.Read();
		TitleScene.DoLogin(15f, Address(Auth.Port), null, new object[1].GetEnumerator(), () => { });
		Frames(() => CGmClCli.Instance != first && CGmClCli.Instance.IsLogin);
		Assert.Equal(token, LoginToken.Read());
		Assert.Single(Game.Accounts);
	}

	// After the login the push plug-in's token is kept by MainSystem and sent to the game server, which keeps it on the account.
	[Fact]
	public void DeviceTokenReachesTheAccount()
	{
		Start();
		Frames(() => { lock (Game.Accounts) return Game.Accounts.Values.Single().DeviceToken != null; });
		Assert.Equal(AndroidGCMWrapper.GetRegistrationID(), MainSystem.Instance.DeviceToken);
		lock (Game.Accounts) Assert.Equal(MainSystem.Instance.DeviceToken, Game.Accounts.Values.Single().DeviceToken);
	}

	// In the example's town the game server drops the link; the reconnect dialog logs in again as a continued login,
	// which brings the character back into Main (its stamina told), and closes. An interserver warp then logs in again the same way.
	// Dropped again with the auth server down, the dialog's tries run out (its limit, a common parameter, set to 1 s):
	// the notice's confirm returns to the title, whose load closes it. Back in town, an interserver warp with the auth server
	// down runs out of tries too: its notice's confirm returns to the title.
	[Fact]
	public void DroppedLinkReconnectsThroughDialog()
	{
		var before = Town();
		var account = servers.Game.Accounts.Values.Single();
		lock (servers.Game.Accounts) account.Link.Close();
		Frames(() => Object.FindObjectOfType<TryReconnectDialog>() != null);
		Frames(() => MainScene.Instance != before && MainSystem.Instance.InterSceneParameter is GmsvContinueLoginOK && CharManager.Instance?.OwnPlayer != null);
		Assert.Null(Object.FindObjectOfType<TryReconnectDialog>());
		Assert.Equal((account.Slots[0].Uid, 100u), (COwnPlayerData.Instance.Uid.Value, COwnPlayerData.Instance.Stamina));
		Assert.True(CGmClCli.Instance.HasConnected);

		var (cli, main) = (CGmClCli.Instance, MainScene.Instance);
		Assert.True(servers.Game.InterserverWarp(account.Uid));
		Frames(() => CGmClCli.Instance != cli && MainScene.Instance != main && CharManager.Instance?.OwnPlayer != null && CGmClCli.Instance.HasConnected);
		Assert.Equal((account.Slots[0].Uid, "Main"), (COwnPlayerData.Instance.Uid.Value, Application.loadedLevelName));
		((Dictionary<ValueWrapper<e_CommonParameter_Int>, int>)Get(CommonParameterLoader.Instance, "m_IntParameters"))[new ValueWrapper<e_CommonParameter_Int>(e_CommonParameter_Int.RECONNECT_LIMIT_SECONDS)] = 1;
		servers.Auth.Stop();
		lock (servers.Game.Accounts) account.Link.Close();
		Frames(() => Object.FindObjectOfType<CommonWindow>()?.Buttons.Count == 1);
		Click(Object.FindObjectOfType<CommonWindow>().Buttons[0]);
		Frames(() => Application.loadedLevelName == "Title" && Object.FindObjectOfType<TryReconnectDialog>() == null);

		servers.Auth.Start();
		Town();
		servers.Auth.Stop();
		Assert.True(servers.Game.InterserverWarp(account.Uid));
		Frames(() => Object.FindObjectOfType<CommonWindow>()?.Buttons.Count == 1);
		Click(Object.FindObjectOfType<CommonWindow>().Buttons[0]);
		Frames(() => Application.loadedLevelName == "Title");
	}

	// The account logs in elsewhere; the server's GmsvKillSessionByOverridden closes this connection.
	[Fact]
	public void ForcedLogoutClosesTheSession()
	{
		var cli = Start();
		Assert.True(Game.LogInElsewhere(cli.accoundUID.Value));
		Frames(() => !cli.HasConnected);
	}

	// Character creation and the mistake: the name check passes, the character is made; the same name again is refused.
	[Fact]
	public void CreateCharacterAndTakenName()
	{
		var cli = Start();
		GmsvCheckCharacterName check = null;
		cli.OnRecvGmsvCheckCharacterName += p => check = p;
		cli.sendGmsvRequestToCheckCharacterName(new GmsvRequestToCheckCharacterName { characterName = "Hero" });
		Frames(() => check != null);
		Assert.Equal(CharacterNameValidation.Success, check.validation);
		Assert.True(CreateCharacter("Hero").m_success);
		GmsvCharCreateRep again = null;
		cli.OnRecvGmsvCharCreateRep += r => again = r;
		cli.sendGmsvCharCreate(new GmsvCharCreate { m_slotNo = 1, m_name = "Hero", m_class = e_Class.Fighter, m_style = new t_PlayerStyle(), m_invitationCode = new InvitationCode("") });
		Frames(() => again != null);
		Assert.False(again.m_success);
	}

	// The list shows the character; the delete check allows it; after the delete the slot is empty.
	[Fact]
	public void ListAndDeleteCharacter()
	{
		var cli = Start();
		var uid = CreateCharacter("Hero").m_uid;
		GmsvPlayerList list = null;
		cli.OnRecvGmsvPlayerList += l => list = l;
		cli.sendGmsvRequestPlayerList(new GmsvRequestPlayerList());
		Frames(() => list != null);
		Assert.Equal("Hero", list.m_playerList[0].m_name);
		GmsvResultOfCheckingToAllowCharDelete allow = null;
		cli.OnRecvGmsvResultOfCheckingToAllowCharDelete += r => allow = r;
		cli.sendGmsvCheckToAllowCharDelete(new GmsvCheckToAllowCharDelete { cuid = uid });
		Frames(() => allow != null);
		Assert.Equal(CheckingToAllowCharDeleteResult.Success, allow.result);
		GmsvCharDeleteRep deleted = null;
		cli.OnRecvGmsvCharDeleteRep += r => deleted = r;
		cli.sendGmsvCharDelete(new GmsvCharDelete { m_slotNo = 0, m_uid = uid });
		Frames(() => deleted != null);
		Assert.True(deleted.m_success);
		Assert.All(Game.Accounts.Values.Single().Slots, Assert.Null);
	}

	// The character logs in (its stamina told) and is warped to the town, gets its preload data, appears after the
	// finished warp; then logs out.
	[Fact]
	public void EnterTownThenLogOut()
	{
		var cli = Start();
		var uid = CreateCharacter("Hero").m_uid;
		GmsvWarp warp = null;
		cli.OnRecvGmsvWarp += w => warp = w;
		cli.sendGmsvCharLogin(new GmsvCharLogin { m_uid = uid });
		Frames(() => warp != null);
		Assert.Equal(ShippedTables.TownMapId, warp.m_charWarp.m_floorId.Value);
		Assert.Equal((100u, 100u), (COwnPlayerData.Instance.Stamina, COwnPlayerData.Instance.StaminaMax));
		GmsvPreloadData preload = null;
		cli.OnRecvGmsvPreloadData += p => preload = p;
		cli.sendGmsvRequestPreloadData(new GmsvRequestPreloadData { m_floorUID = warp.m_charWarp.m_floorUID });
		Frames(() => preload != null);
		GmsvPlayerAppear appear = null;
		cli.OnRecvGmsvPlayerAppear += p => appear = p;
		cli.sendGmsvFinishWarp(new GmsvFinishWarp { m_success = true });
		Frames(() => appear != null);
		Assert.Equal(uid.Value, appear.m_aPlayerAppear[0].m_common.m_uid.Value);
		GmsvCharLogoutRep logout = null;
		cli.OnRecvGmsvCharLogoutRep += r => logout = r;
		cli.sendGmsvCharLogout(new GmsvCharLogout { m_uid = uid });
		Frames(() => logout != null);
		Assert.Equal(e_LogoutResult.Success, logout.m_result);
	}

	// The clock synchronizer asks the stand-in for its clock; the offset is the real one (none here).
	[Fact]
	public void ClockSyncAgainstStandIn()
	{
		Start();
		var clock = MainSystem.Instance.ClockSynchronizer;
		string synced = null;
		Application.LogCallback log = (text, trace, type) => { if (text.Contains("clock sync")) synced = text; };
		Application.logMessageReceived += log;
		clock.Sync();
		Frames(() => synced != null);
		Application.logMessageReceived -= log;
		Assert.True(Math.Abs(clock.Offset.TotalSeconds) < 2);
		Assert.True(clock.Latency >= TimeSpan.Zero);
	}
}
