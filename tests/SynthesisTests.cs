using System;
using System.Linq;
using Aiming.IteratorTasks;
using Servers;
using SolteRex;
using UnityEngine;
using Xunit;
using Object = UnityEngine.Object;

// Jobs D7-D10 and D12 through the game's own code: the class that sends the request, the game server stand-in's
// answer from the character's state, and what the handler leaves.
[Collection("Engine")]
public class SynthesisTests : EngineTest
{
	public override void Dispose()
	{
		foreach (var name in new[] { HavingTreasureBoxCache.OBJECT_NAME, DroppedTreasureBoxCache.OBJECT_NAME })
		{
			var g = GameObject.Find(name);
			if (g != null) Object.DestroyImmediate(g);
		}
		typeof(MainScene).GetProperty("Instance").SetValue(null, null);
		base.Dispose();
	}

	// Logs in, makes and enters a character, and gives it what the test needs on the server.
	Chara Enter(Action<Chara> give, params Type[] loaders)
	{
		var cli = LogIn(loaders);
		var uid = CreateCharacter("Hero").m_uid;
		GmsvCharLoginRep rep = null;
		cli.OnRecvGmsvCharLoginRep += r => rep = r;
		cli.sendGmsvCharLogin(new GmsvCharLogin { m_uid = uid });
		Frames(() => rep != null);
		lock (Game.Accounts)
		{
			var c = Game.Accounts.Values.SelectMany(a => a.Slots).First(x => x != null);
			give(c);
			return c;
		}
	}

	// The main scene as far as the windows use it: its darkening over a load-screen panel.
	static MainScene Scene()
	{
		var g = new GameObject("MainScene");
		g.SetActive(false);
		var scene = g.AddComponent<MainScene>();
		var w = new GameObject("Suspend");
		w.AddComponent<UIPanel>();
		new GameObject("Alpha").AddComponent<UIPanelAlphaImmediate>().transform.parent = w.transform;
		typeof(MainScene).GetProperty("Instance").SetValue(null, scene);
		typeof(MainScene).GetProperty("Darken").SetValue(scene, new DarkenStack(w.AddComponent<SuspendForLoadScreen>()));
		return scene;
	}

	static T Run<T>(Task<T> t)
	{
		t.Start(new CoroutineRunner(MainSystem.Instance));
		Frames(() => t.IsDone);
		return t.Result;
	}

	// D12: the held and dropped treasure-box caches fill from the character's boxes.
	[Fact]
	public void D12_TreasureBoxCachesLoadHeldAndDropped()
	{
		Enter(c => { c.Boxes[7] = 3; c.Dropped[8] = 1; });
		Assert.Equal(3u, Run(HavingTreasureBoxCache.Load(true)).havingTreasureBoxes.GetTreasureBoxes()[new TreasureBoxId(7)]);
		Assert.Equal(1u, Run(DroppedTreasureBoxCache.Load(true)).droppedTreasureBoxes.GetTreasureBoxes()[new TreasureBoxId(8)]);
	}

	// D9: the gem list comes from the character's gems (none held here, so no gem master data is read) and the
	// screen's darkening, pushed for the request, is released by the reply.
	[Fact]
	public void D9_GemHolderLoadsHeldGems()
	{
		Enter(c => c.Gems[5] = 0, typeof(MainScene).Assembly.GetType("GemSourceLoader"));
		var scene = Scene();
		var holder = new Inventory.GemHolder();
		Assert.Equal(1, scene.Darken.Count);
		Frames(() => holder.Gems != null);
		Assert.Empty(holder.Gems);
		Assert.Equal(0, scene.Darken.Count);
	}
}
