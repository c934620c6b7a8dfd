using System;
using System.Linq;
using System.Reflection;
using Aiming.IteratorTasks;
using Servers;
using SolteRex;
using UnityEngine;
using Xunit;
using Object = UnityEngine.Object;

// Guild jobs (G) through the game's own classes and the game-server stand-in, each with a mistake its code checks.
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
		var ms = new GameObject("Main").AddComponent<MainScene>();
		ms.gameObject.SetActive(false);
		typeof(MainScene).GetProperty("Instance").SetValue(null, ms);
		var waiter = new GameObject("Waiter");
		waiter.AddComponent<UIPanelAlphaImmediate>();
		typeof(MainScene).GetProperty("Darken").SetValue(ms, new DarkenStack(waiter.AddComponent<SuspendForLoadScreen>()));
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
		new GameObject("GuildCommon").AddComponent<GuildCommonParameterByClient>();
		var cam = new GameObject("Camera");
		cam.AddComponent<Camera>();
		cam.AddComponent<UICamera>();
		var anchor = new GameObject("Anchor").AddComponent<UIAnchor>();
		anchor.transform.parent = cam.transform;
		typeof(MainScene).GetField("_anchor", Any).SetValue(MainScene.Instance, anchor);
		var panel = new GameObject("Panel");
		panel.transform.parent = anchor.transform;
		var w = new GameObject("ConnectionWaiter");
		w.transform.parent = panel.transform;
		w.AddComponent<UIPanelAlphaImmediate>();
		EngineHost.RegisterAsset("Prefab/CommonWindowSeed", () => { var g = new GameObject("CommonWindowSeed"); g.AddComponent<CommonWindow>(); return g; });
		return w.AddComponent<SuspendForLoadScreen>();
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

	static T Run<T>(Task<T> t)
	{
		t.Start(new CoroutineRunner(MainSystem.Instance));
		Frames(() => t.IsDone);
		return t.Result;
	}

	public override void Dispose()
	{
		typeof(MainScene).GetProperty("Instance").SetValue(null, null);
		foreach (var name in new[] { "GuildCache", "Guide", "GuildCommon" })
		{
			var g = GameObject.Find(name);
			if (g != null) Object.DestroyImmediate(g);
		}
		base.Dispose();
	}

	// G1: the cache loads the character's guild (its own, of which it is master); the day's first-login exp is given
	// and, alone in it, the guide gets the alone-guild item. Before the character is entered the server finds no
	// guild: the cache logs it and holds no data.
	[Fact]
	public void G1_GuildCacheLoadsOwnGuild()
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
	public void G1_NoGuildBeforeEntering()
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

	// G2: one alone in its own guild applies from the apply dialog to another's guild: the server keeps the application
	// and the window's callback runs. Applying to its own guild is refused (the reply says so, no callback).
	[Fact]
	public void G2_ApplyToGuild()
	{
		var cli = Enter();
		Common();
		Guild bea, own;
		lock (Game.Accounts) { var b = new Chara { Uid = 900, Name = "Bea" }; Game.NewAccount().Slots[0] = b; bea = Game.GuildOf(b); own = Game.GuildOf(me); }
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

	// G3: the master's new introduction goes out from the introduction dialog, is kept by the server and read back
	// by the cache; the window's callback runs. One over 30 characters is stopped on the client: nothing is sent.
	[Fact]
	public void G3_ChangeIntroduction()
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
	}

	// G4: a member leaves its master's guild through the scene's leave step (the guild cache as the town's preload
	// holds it); the cache then reads a guild of its own. Alone in its own guild it may not leave: logged, nothing changes.
	[Fact]
	public void G4_LeaveGuild()
	{
		Enter();
		Common();
		var cache = Run(GuildCache.Load(true));
		typeof(MainScene).GetField("cache", Any).SetValue(MainScene.Instance, cache);
		MainScene.Instance.gameObject.SetActive(true);
		EngineHost.Frame();
		var leave = typeof(MainScene).GetMethod("LeaveGuild", Any);
		string error = null;
		Application.LogCallback log = (m, _, t) => { if (t == LogType.Error) error = m; };
		Application.logMessageReceived += log;
		leave.Invoke(MainScene.Instance, null);
		Frames(() => error != null);
		Application.logMessageReceived -= log;
		Assert.Equal("error other", error);

		Guild bea;
		lock (Game.Accounts)
		{
			var b = new Chara { Uid = 900, Name = "Bea" };
			Game.NewAccount().Slots[0] = b;
			bea = Game.GuildOf(b);
			Game.Join(me, bea);
		}
		Assert.Equal("Bea's guild", Run(GuildCache.Load(true)).guildData.guildName);
		leave.Invoke(MainScene.Instance, null);
		Frames(() => cache.guildData.guildName == "Hero's guild");
		lock (Game.Accounts) Assert.Equal(new ulong[] { 900 }, bea.Members);
	}
}
