using System;
using System.Linq;
using System.Reflection;
using Servers;
using SolteRex;
using UnityEngine;
using Xunit;
using Object = UnityEngine.Object;

// Job C5 through the game's own window: party invitations received and accepted. Windows are built as their
// prefabs hold them, under a main scene that holds only what the windows read (its anchor, waiter and darkening).
[Collection("Engine")]
public class DungeonTests : EngineTest
{
	const BindingFlags Fields = BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public;
	GameObject scene;

	public override void Dispose()
	{
		if (scene != null) Object.DestroyImmediate(scene);
		typeof(MainScene).GetProperty("Instance").SetValue(null, null);
		base.Dispose();
	}

	// Logs in, makes "Hero" and enters the game with it (the warp loads the main scene); returns the server's character.
	Chara Enter()
	{
		EngineHost.RegisterScene("Main", () => { });
		LogIn();
		var uid = CreateCharacter("Hero").m_uid;
		CGmClCli.Instance.sendGmsvCharLogin(new GmsvCharLogin { m_uid = uid });
		Frames(() => MainSystem.Instance.InterSceneParameter is GmsvWarp && !MainSystem.Instance.IsLoadingScene);
		lock (Game.Accounts) return Game.Accounts.Values.SelectMany(a => a.Slots).First(c => c?.Uid == uid.Value);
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

	// T on a new object as its prefab holds it: each empty [SerializeField] object or component (other than windows
	// it opens) gets a child of the field's name carrying it (the game's own scripts filled the same way); named
	// children may be added.
	static T Build<T>(Component parent, string name, params string[] children) where T : Component
	{
		return (T)Build(typeof(T), parent ? parent.transform : null, name, 0, children);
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
		Fill(comp, depth);
		if (active) g.SetActive(true);
		return comp;
	}

	static void Fill(Component comp, int depth)
	{
		var g = comp.transform;
		for (var t = comp.GetType(); t != null && t.Assembly == typeof(MainScene).Assembly; t = t.BaseType)
			foreach (var f in t.GetFields(Fields | BindingFlags.DeclaredOnly).Where(f => f.IsDefined(typeof(SerializeField)) && f.GetValue(comp) == null))
				if (f.FieldType == typeof(GameObject)) f.SetValue(comp, Build(typeof(Transform), g, f.Name, depth + 1, new string[0]).gameObject);
				else if (typeof(Component).IsAssignableFrom(f.FieldType) && !f.FieldType.IsAbstract && !typeof(Window).IsAssignableFrom(f.FieldType) && depth < 3) f.SetValue(comp, Build(f.FieldType, g, f.Name, depth + 1, new string[0]));
	}

	// C5: an invitation from another player is listed, accepted through the game server, and taken off the server.
	[Fact]
	public void C5_InvitationListedAndAccepted()
	{
		var me = Enter();
		var ally = new Chara { Uid = 900, Name = "Ally", Class = e_Class.Fighter, Level = 7 };
		Game.NewAccount().Slots[0] = ally;
		Game.Invite(ally, me, "come", new DestinationFromPartyLobby { dungeonId = new DungeonId(5) });
		var anchor = Scene();

		var w = Build<PartyInvitationListWindow>(anchor, "PartyInvitationListWindow");
		var prefab = (PartyInvitationListItem)typeof(PartyInvitationListWindow).GetField("itemPrefab", Fields).GetValue(w);
		Build<UISysFontLabel>((Component)typeof(PartyInvitationListItem).GetField("playerButton", Fields).GetValue(prefab), "Label");
		var grid = (UIGrid)typeof(PartyInvitationListWindow).GetField("grid", Fields).GetValue(w);
		Frames(() => grid.GetComponentsInChildren<PartyInvitationListItem>().Length == 1);
		var item = grid.GetComponentInChildren<PartyInvitationListItem>();
		Assert.Equal("come", ((UISysFontLabel)typeof(PartyInvitationListItem).GetField("messageLabel", Fields).GetValue(item)).Text);

		var accept = (GameObject)typeof(PartyInvitationListItem).GetField("acceptButton", Fields).GetValue(item);
		Frames(() => UIClickListener.Get(accept).onClick.GetInvocationList().Length > 1);
		UIClickListener.Get(accept).onClick(accept);
		// The reply ends the window's wait and opens its dialog (a bare one: not looked at).
		EngineHost.RegisterAsset("Prefab/CommonWindowSeed", () => { var g = new GameObject("CommonWindowSeed"); g.AddComponent<CommonWindow>(); return g; });
		var darken = (DarkenStack)typeof(PartyInvitationListWindow).GetField("darken", Fields).GetValue(w);
		Assert.Equal(1, darken.Count);
		Frames(() => darken.Count == 0);
		lock (Game.Accounts) Assert.Empty(Game.Invitations);
	}
}
