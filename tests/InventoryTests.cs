using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Inventory;
using Servers;
using SolteRex;
using UnityEngine;
using Xunit;
using Object = UnityEngine.Object;

// Jobs D1–D6 and D11 (inventory) through the game's own classes and the game-server stand-in, each with a mistake its code checks.
[Collection("Engine")]
public class InventoryTests : EngineTest
{
	const BindingFlags Any = BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public;
	Chara me;

	// Logs a character into "Main" holding one item of each master id (1: a helm), with the item table and the
	// parts of the Main scene the inventory reaches (darken stack, action button); the held items are synced.
	void Enter(params uint[] srcIds)
	{
		LogIn(typeof(ItemSrcDataLoader), typeof(AudioLoader));
		var uid = CreateCharacter("inv").m_uid;
		lock (Game.Accounts) { me = Game.Accounts.Values.First().Slots[0]; foreach (var id in srcIds) me.Give(id); }
		typeof(ItemSrcDataLoader).GetProperty("Table").SetValue(ItemSrcDataLoader.Instance, new Dictionary<ItemSrcId, ItemSrc>
		{
			{ new ItemSrcId(1), new ItemSrc(new t_ItemSrcData { m_id = new ItemSrcId(1), m_category = (ushort)e_ItemCategory.Helm, m_cost = 1, m_sell = 30 }) },
		});
		EngineHost.RegisterScene("Main", () => { });
		CGmClCli.Instance.sendGmsvCharLogin(new GmsvCharLogin { m_uid = uid });
		Frames(() => Application.loadedLevelName == "Main" && !MainSystem.Instance.IsLoadingScene);
		var scene = new GameObject("Main");
		scene.SetActive(false);
		var ms = scene.AddComponent<MainScene>();
		typeof(MainScene).GetProperty("Instance").SetValue(null, ms);
		typeof(MainScene).GetField("_actionButton", Any).SetValue(ms, scene.AddComponent<ActionButton>());
		var waiter = new GameObject("Waiter");
		waiter.AddComponent<UIPanelAlphaImmediate>();
		typeof(MainScene).GetProperty("Darken").SetValue(ms, new DarkenStack(waiter.AddComponent<SuspendForLoadScreen>()));
		var having = COwnPlayerData.Instance.HavingItems;
		var equipping = COwnPlayerData.Instance.EquippingItemData;
		Frames(() => having.HavingItem.Count() == srcIds.Length);
	}

	public override void Dispose()
	{
		typeof(MainScene).GetProperty("Instance").SetValue(null, null);
		// The player's item holders are global objects: the next test makes its own.
		foreach (var n in new[] { "HavingItemData", "EquippedItemData" }) if (GameObject.Find(n) != null) Object.DestroyImmediate(GameObject.Find(n));
		base.Dispose();
	}

	// D1: the main equipment table equips a bag item (the screen darkens); the stand-in wears it and the worn set
	// is synced back. Equipping a worn item again sends nothing.
	[Fact]
	public void D1_EquipFromBag()
	{
		Enter(1);
		// Awake only: its slots (the prefab's) are not built, so it stays disabled.
		var go = new GameObject("MainEquipmentTable");
		go.SetActive(false);
		var table = go.AddComponent<MainEquipmentTable>();
		table.enabled = false;
		go.SetActive(true);
		var helm = COwnPlayerData.Instance.HavingItems.HavingItem.Single();
		table.EquipRequest(helm, e_EquipRequestType.Equip, true, null);
		Assert.Equal(1, MainScene.Instance.Darken.Count);
		Frames(() => table.EquippintItemData.Exists(helm.UniqueId));
		Assert.Equal(5, table.EquippintItemData.Find(helm.UniqueId).SlotNo);
		lock (Game.Accounts) Assert.Equal(5, me.Worn[helm.UniqueId]);
		table.EquipRequest(helm, e_EquipRequestType.Equip, true, null);
		Assert.Equal(1, MainScene.Instance.Darken.Count);
	}

	// D2: the held items arrive by the sync (Enter waits for it) marked new; seeing one sends the confirmation,
	// which the stand-in keeps.
	[Fact]
	public void D2_SyncedItemConfirmedAsSeen()
	{
		Enter(1);
		var item = COwnPlayerData.Instance.HavingItems.HavingItem.Single();
		Assert.True(item.IsNew);
		item.IsNew = false;
		Frames(() => { lock (Game.Accounts) return me.Items[0].confirmed; });
	}
}
