using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Inventory;
using Servers;
using SolteRex;
using UnityEngine;
using Xunit;
using Object = UnityEngine.Object;

// The inventory, the storage and the settings through the game's own classes and the game-server stand-in, each with a mistake its code checks.
[Collection("Engine")]
public class InventoryTests : EngineTest
{
	const BindingFlags Any = BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public;
	Chara me;

	// The shipped helm and synthesis stone.
	static readonly uint Helm = ShippedTables.Helm.Value, Stone = ShippedTables.Material.Value;

	// Logs a character into "Main" holding one item of each master id given (the shipped items), with the item table and the
	// parts of the Main scene the inventory reaches (darken stack, action button); the held items are synced.
	void Enter(params uint[] srcIds)
	{
		LogIn(typeof(ItemSrcDataLoader), typeof(ItemConstSrcDataLoader), typeof(AudioLoader));
		var uid = CreateCharacter("inv").m_uid;
		lock (Game.Accounts) { me = Game.Accounts.Values.First().Slots[0]; foreach (var id in srcIds) me.Give(id); }
		EngineHost.RegisterScene("Main", () => { });
		CGmClCli.Instance.sendGmsvCharLogin(new GmsvCharLogin { m_uid = uid });
		Frames(() => Application.loadedLevelName == "Main" && !MainSystem.Instance.IsLoadingScene);
		var ms = WindowScene();
		typeof(MainScene).GetField("_actionButton", Any).SetValue(ms, ms.gameObject.AddComponent<ActionButton>());
		var having = COwnPlayerData.Instance.HavingItems;
		var equipping = COwnPlayerData.Instance.EquippingItemData;
		Frames(() => having.HavingItem.Count() == srcIds.Length);
	}

	// A held item of a shipped master id.
	t_ItemData Held(Chara c, ItemSrcId id)
	{
		lock (Game.Accounts) return c.Give(id.Value);
	}

	// The main equipment table equips a bag item (the screen darkens until the reply); the stand-in wears it and the worn set
	// is synced back: a helm in the Head place. Equipping a worn item again sends nothing. The new character's left hand holds the transparent
	// weapon, so a sword from the bag goes where the stand-in puts it: the right hand, beside it; a second sword the left hand, in the
	// transparent weapon's place (dual wielding). A third opens the dual-wield dialog, whose left weapon's button equips it at the left hand.
	// A two-hand sword then takes both hands: both swords go back to the bag and nothing stays in the left hand.
	[Fact]
	public void EquipFromBag()
	{
		var sword = ShippedTables.Sword.Value;
		Enter(Helm, sword, sword, sword, ShippedTables.TwoHandSword.Value);
		// Awake only: its slots (the prefab's) are not built, so it stays disabled.
		var go = new GameObject("MainEquipmentTable");
		go.transform.parent = new GameObject("Inventory").transform;
		go.SetActive(false);
		var table = go.AddComponent<MainEquipmentTable>();
		table.enabled = false;
		Set(table, "dualWieldingDialog", Build<DualWieldingConfirmDialog>(null, "DualWieldingConfirmDialog"));
		go.SetActive(true);
		var helm = COwnPlayerData.Instance.HavingItems.HavingItem.Single(i => i.SrcId.Value == Helm);
		table.EquipRequest(helm, e_EquipRequestType.Equip, true, null);
		Assert.Equal(1, MainScene.Instance.Darken.Count);
		Frames(() => table.EquippintItemData.Exists(helm.UniqueId) && MainScene.Instance.Darken.Count == 0);
		Assert.Equal(helm.UniqueId, table.EquippintItemData.FindByEquippedPosition(e_EquipType.Head)?.UniqueId);
		table.EquipRequest(helm, e_EquipRequestType.Equip, true, null);
		Assert.Equal(0, MainScene.Instance.Darken.Count);
		var swords = COwnPlayerData.Instance.HavingItems.HavingItem.Where(i => i.SrcId.Equals(ShippedTables.Sword)).ToArray();
		table.EquipRequest(swords[0], e_EquipRequestType.Equip, true, null);
		Frames(() => table.EquippintItemData.Exists(swords[0].UniqueId));
		Assert.Equal((3, ShippedTables.Deputy), (table.EquippintItemData.Find(swords[0].UniqueId).SlotNo, table.EquippintItemData.FindByEquippedPosition(e_EquipType.LHand).SrcId));
		lock (Game.Accounts) Assert.Equal(3, me.Worn[swords[0].UniqueId]);
		table.EquipRequest(swords[1], e_EquipRequestType.Equip, true, null);
		Frames(() => table.EquippintItemData.Exists(swords[1].UniqueId));
		Assert.Equal((swords[1].UniqueId, true), (table.EquippintItemData.FindByEquippedPosition(e_EquipType.LHand).UniqueId, table.EquippintItemData.IsDualWielding));
		table.EquipRequest(swords[2], e_EquipRequestType.Equip, true, null);
		Click((Component)Get(go.transform.parent.GetComponentInChildren<DualWieldingConfirmDialog>(), "leftWeaponButton"));
		Frames(() => table.EquippintItemData.Exists(swords[2].UniqueId));
		Assert.Equal((swords[0].UniqueId, swords[2].UniqueId), (table.EquippintItemData.FindByEquippedPosition(e_EquipType.RHand).UniqueId, table.EquippintItemData.FindByEquippedPosition(e_EquipType.LHand).UniqueId));
		var two = COwnPlayerData.Instance.HavingItems.HavingItem.Single(i => i.SrcId.Equals(ShippedTables.TwoHandSword));
		table.EquipRequest(two, e_EquipRequestType.Equip, true, null);
		Frames(() => table.EquippintItemData.Exists(two.UniqueId));
		Assert.Null(table.EquippintItemData.FindBySlotNo(2));
		lock (Game.Accounts) Assert.DoesNotContain(swords, i => me.Worn.ContainsKey(i.UniqueId));
	}

	// The held items arrive by the sync (Enter waits for it) marked new; seeing one sends the confirmation,
	// which the stand-in keeps.
	[Fact]
	public void SyncedItemConfirmedAsSeen()
	{
		Enter(Helm);
		var item = COwnPlayerData.Instance.HavingItems.HavingItem.Single();
		Assert.True(item.IsNew);
		item.IsNew = false;
		Frames(() => { lock (Game.Accounts) return me.Items[0].confirmed; });
	}

	// The bag table's expand button (the shipped step and limit) opens the dialog (the bag has room: the plain question), which asks the cost; with no paid points
	// it offers the purchase and expanding is refused. With points (set here) the expansion goes through and the table takes the new capacity.
	[Fact]
	public void ExpandBagNeedsPaidPoints()
	{
		Enter();
		var bag = Bag();
		var inventory = new GameObject("Inventory");
		bag.transform.parent = inventory.transform;
		Frames(() => COwnPlayerData.Instance.HavingItems.InventoryCapacity == 50);
		bag.Refresh();
		Click(((Component)Get(bag, "expandButton")).gameObject);
		Frames(() => MainScene.Instance.Darken.Count == 0);
		var d = inventory.GetComponentsInChildren<BagExpandConfirmDialog>().Single(x => x.transform.parent == inventory.transform);
		Assert.Equal("バッグの容量を10拡張しますか？", ((UISysFontLabel)Get(d, "description")).Text);
		Assert.True(((GameObject)Get(d, "buyVLPointView")).activeSelf);
		Call(d, "OnExecute", (GameObject)null);
		Frames(() => MainScene.Instance.Darken.Count == 0);
		Assert.Equal(50u, bag.Capacity);
		lock (Game.Accounts) Game.AccountOf(me).VLPoints = 10;
		Call(d, "OnExecute", (GameObject)null);
		Frames(() => bag.Capacity == 60);
		lock (Game.Accounts) Assert.Equal(0, Game.AccountOf(me).VLPoints);
	}

	// The inventory view locks a held item (the screen darkens until the answer); the stand-in keeps the lock.
	// An item it does not hold is refused and the darkening is still released.
	[Fact]
	public void LockItemAndRefused()
	{
		Enter(Helm);
		var view = Make<InventoryViewBase>();
		var slot = Make<ItemInstanceSlot>();
		var held = COwnPlayerData.Instance.HavingItems.HavingItem.Single();
		typeof(ItemInstanceSlot).GetField("item", Any).SetValue(slot, held);
		Call(view, "SendItemLockRequest", slot, true);
		Assert.Equal(1, MainScene.Instance.Darken.Count);
		Frames(() => MainScene.Instance.Darken.Count == 0);
		lock (Game.Accounts) Assert.True(me.Items[0].locked);
		typeof(ItemInstanceSlot).GetField("item", Any).SetValue(slot, new ItemInstance(new t_ItemData { m_uid = 1, m_srcId = ShippedTables.Helm }));
		Call(view, "SendItemLockRequest", slot, false);
		Frames(() => MainScene.Instance.Darken.Count == 0);
		lock (Game.Accounts) Assert.True(me.Items[0].locked);
	}

	// The battle power shown comes from the worn items (10 a level, the stand-in's rule); trying on a bag item
	// shows the power with it. Closed and opened again, the panel shows the worn power, not the try-on.
	[Fact]
	public void BattlePowerAndTryOn()
	{
		Enter(Helm, Helm);
		lock (Game.Accounts) me.Worn[me.Items[0].m_uid] = 5;
		var sync = Make<SyncBattlePower>();
		((Component)typeof(SyncBattlePower).GetField("battlePowerWaiter", Any).GetValue(sync)).gameObject.AddComponent<UIPanelAlphaImmediate>();
		sync.gameObject.SetActive(true);
		var label = (UISysFontLabel)typeof(SyncBattlePower).GetField("battlePowerLabel", Any).GetValue(sync);
		sync.updateBattlePower();
		Frames(() => label.Text == "10");
		ulong other;
		lock (Game.Accounts) other = me.Items[1].m_uid;
		sync.updateBattlePowerForTryEquip(COwnPlayerData.Instance.HavingItems.HavingItem.Single(i => i.UniqueId == other));
		Frames(() => label.Text == "20");
		sync.gameObject.SetActive(false);
		sync.gameObject.SetActive(true);
		sync.updateBattlePower();
		var darken = (DarkenStack)typeof(SyncBattlePower).GetField("battlePowerDarken", Any).GetValue(sync);
		Assert.Equal(1, darken.Count);
		Frames(() => darken.Count == 0);
		Assert.Equal("10", label.Text);
	}

	// The sale view on a page, over a bag table, with the items listed for sale.
	ItemSaleView Sale(InventoryRootWindow.PageType page, HavingItemSlotTable bag, IEnumerable<ItemInstance> items)
	{
		var view = Make<ItemSaleView>();
		view.gameObject.AddComponent<UIDraggablePanel>();
		typeof(InventoryViewBase).GetField("bagTable", Any).SetValue(view, bag);
		view.gameObject.SetActive(true);
		view.SetPageType(page);
		foreach (var item in items.ToList())
		{
			var slot = Make<ItemInstanceSlot>();
			typeof(ItemInstanceSlot).GetField("item", Any).SetValue(slot, item);
			((List<ItemInstanceSlot>)typeof(ItemSaleView).GetField("usedItemList", Any).GetValue(view)).Add(slot);
		}
		return view;
	}

	// The bag table (awake, not enabled) with its tabs' highlight sprites, which the prefab holds in public fields.
	static HavingItemSlotTable Bag()
	{
		var bag = Make<HavingItemSlotTable>();
		bag.enabled = false;
		bag.gameObject.SetActive(true);
		return Tabs(bag);
	}

	static T Tabs<T>(T table) where T : ItemSlotTable
	{
		foreach (var tab in new[] { "materialTabButton", "weaponTabButton", "armorTabButton", "accesaryTabButton" })
			Set(typeof(ItemSlotTable).GetField(tab, Any).GetValue(table), "enableSprite", new GameObject(tab).AddComponent<UISprite>());
		return table;
	}

	// The sale view sells the listed bag helm and synthesis stone (grouped by their box types: armour, material); the stand-in pays
	// their prices (25 and 35) and answers with the player's status, on which the view takes them from the held ones and releases the darkening.
	[Fact]
	public void SellFromBag()
	{
		Enter(Helm, Stone);
		var view = Sale(InventoryRootWindow.PageType.Equip, Bag(), COwnPlayerData.Instance.HavingItems.HavingItem);
		Call(view, "SendBagItemSaleRequest");
		Assert.Equal(1, MainScene.Instance.Darken.Count);
		Frames(() => MainScene.Instance.Darken.Count == 0);
		lock (Game.Accounts) Assert.Equal(60ul, me.Gold);
		Assert.Empty(COwnPlayerData.Instance.HavingItems.HavingItem);
	}

	// From storage: the table shows the storage's items; the stand-in sells the listed one at its price (35) and the view takes
	// it from the table on the result.
	[Fact]
	public void SellFromStorage()
	{
		Enter();
		t_ItemData kept;
		lock (Game.Accounts) { kept = me.Give(Stone); me.Items.Remove(kept); me.Storage.Add(kept); }
		var bag = Bag();
		var item = new ItemInstance(kept);
		bag.Refresh(new CharacterEquipments(new[] { item }), 100);
		Call(Sale(InventoryRootWindow.PageType.Storage, bag, new[] { item }), "SendStorageItemSaleRequest");
		Frames(() => { lock (Game.Accounts) return me.Gold == 35; });
		Frames(() => bag.NowItemCount() == 0);
		lock (Game.Accounts) Assert.Empty(me.Storage);
		// The result and the player's status release the darkening.
		Frames(() => MainScene.Instance.Darken.Count == 0);
	}

	// The storage view loads the (empty) storage; a double-click on a bag item moves it in, and the layout
	// sync has the stand-in keep it there and push the bag without it; a double-click on it in storage takes it back. The storage table's expand (the shipped step
	// and limit) asks the cost: with no paid points it offers the purchase; with points (set here) the expansion goes through and the table takes the new capacity.
	[Fact]
	public void DepositAndExpandStorage()
	{
		Enter(Helm);
		var bag = Bag();
		var view = Build<StorageView>(null, "StorageView");
		// What the prefab holds in public fields: the sort button's label, the tabs' sprites.
		Set(Get(Tabs(view.StorageItemTable), "sortButton"), "label", new GameObject("Label").AddComponent<UISysFontLabel>());
		view.Initialize(bag);
		view.Load(Storage.SlotTable.ShowingType.Armor);
		Frames(() => MainScene.Instance.Darken.Count == 0);
		Assert.Equal(100u, view.StorageItemTable.Capacity);
		var slot = Make<ItemInstanceSlot>();
		var helm = COwnPlayerData.Instance.HavingItems.HavingItem.Single();
		Set(slot, "item", helm);
		// UI sounds play at the camera.
		var camera = new GameObject("Camera").AddComponent<Camera>();
		Call(view, "OnDoubleClickBagIcon", slot);
		Assert.True(view.NeedSyncEquipments());
		view.SendSyncEquipments();
		Frames(() => MainScene.Instance.Darken.Count == 0);
		lock (Game.Accounts) Assert.Equal(helm.UniqueId, me.Storage.Single().m_uid);
		// The bag table rebuilt from the pushed bag (as it is on each change while shown) does not list it again.
		bag.Refresh();
		Assert.Equal(0, bag.NowItemCount());
		// Taken back out: the bag holds it again.
		Call(view, "OnDoubleClickStorageIcon", slot);
		view.SendSyncEquipments();
		Frames(() => MainScene.Instance.Darken.Count == 0);
		lock (Game.Accounts) Assert.Empty(me.Storage);
		Assert.Equal(helm.UniqueId, COwnPlayerData.Instance.HavingItems.HavingItem.Single().UniqueId);
		Call(view.StorageItemTable, "SendExpandStorageRequest");
		Frames(() => MainScene.Instance.Darken.Count == 0);
		var dialog = view.GetComponentsInChildren<StorageExpandConfirmDialog>().Single(d => d.transform.parent == view.transform);
		Assert.True(((GameObject)Get(dialog, "buyVLPointView")).activeSelf);
		lock (Game.Accounts) Game.AccountOf(me).VLPoints = 10;
		Call(dialog, "OnExecute", (GameObject)null);
		Frames(() => view.StorageItemTable.Capacity == 110);
		Object.DestroyImmediate(camera.gameObject);
	}

	// A gacha prize that is equipment asks the stand-in for the item's details (the screen darkens until the
	// answer); the detail window opens under the scene's anchor on that item, its type line naming the helm's mastery and category.
	[Fact]
	public void GachaItemDetails()
	{
		Enter(Helm);
		Set(MainScene.Instance, "_anchor", new GameObject("Anchor").AddComponent<UIAnchor>());
		var result = Build<GachaResultWindow>(null, "GachaResultWindow", "Confirm");
		// What the detail window's prefab holds beyond its serialized fields: the list's panel and row label, the icon's frames.
		var prefab = Get(result, "m_itemDetailWindow");
		var list = Get(prefab, "detailList");
		((Component)list).gameObject.AddComponent<UIPanel>();
		Build<UISysFontLabel>(((GameObject)Get(list, "itemInfoPrefab")).transform, "Label");
		foreach (var frame in new[] { "frame", "frame_plus" }) Build<UISlicedSprite>((Component)Get(prefab, "itemIcon"), frame);
		var helm = COwnPlayerData.Instance.HavingItems.HavingItem.Single();
		Call(result, "OnClickItemSlot", new t_Commodity { category = e_CommodityCategory.Equip, commodityId = Helm, num = 1 }, helm.UniqueId);
		Assert.Equal(1, MainScene.Instance.Darken.Count);
		Frames(() => MainScene.Instance.Darken.Count == 0);
		var detail = MainScene.Instance.Anchor.GetComponentInChildren<ItemDetailWindow>();
		Assert.Equal("軽装兜", ((List<GameObject>)Get(Get(detail, "detailList"), "itemInfoList")).First().FindChildAs<UISysFontLabel>("Label").Text);
	}

	// A chat link to an item that no longer exists asks its details (the screen darkens); the stand-in answers
	// no item, on which the chat window shows the not-exist dialog instead of a detail window.
	[Fact]
	public void ChatLinkToGoneItemShowsNotExist()
	{
		Enter(Helm);
		Dialogs();
		ulong gone;
		lock (Game.Accounts) { gone = me.Items.Single().m_uid; me.Items.Clear(); }
		Call(Make<Chat.ChatWindow>(), "SendItemDetailRequest", new CharacterUID(me.Uid), gone, 0u);
		Assert.Equal(1, MainScene.Instance.Darken.Count);
		Frames(() => MainScene.Instance.Darken.Count == 0);
		Assert.NotNull(MainScene.Instance.Anchor.GetComponentInChildren<BasicDialog>());
		Assert.Null(MainScene.Instance.Anchor.GetComponentInChildren<ItemDetailWindow>());
	}

	// The item detail size saved (as on closing the inventory) is read back after a restart (the volume's way from
	// the settings window to the sound manager, saved and read again, is StartTests' SettingsReachTheirReadersAndStay).
	[Fact]
	public void SavedSettingsReachTheirReaders()
	{
		StartMainSystem("AssetBundles");
		var restart = typeof(ItemDetailDataManager).GetField("instance", BindingFlags.Static | BindingFlags.NonPublic);
		ItemDetailDataManager.Instance.WindowMode = ItemEquipDetail.WindowMode.Maximum;
		ItemDetailDataManager.Instance.Save();
		restart.SetValue(null, null);
		Assert.Equal(ItemEquipDetail.WindowMode.Maximum, ItemDetailDataManager.Instance.WindowMode);
		restart.SetValue(null, null);
	}

	// The dress-up table puts a held two-handed weapon on (in the right hand) (the screen darkens until the reply): the stand-in wears it, its sync
	// reaches the own player and ResultToEquip lifts the darkening; taking it off goes the same way, even with the panel hidden before the reply; a helm then shows in the head slot.
	[Fact]
	public void DressUpAndRemove()
	{
		var c = Enter(OwnPlayerLoaders);
		var main = WindowScene();
		var own = OwnPlayer(main, main.gameObject);
		var held = Held(c, ShippedTables.TwoHandSword);
		var panel = new GameObject("Panel");
		panel.SetActive(false);
		var table = Build<DressingEquipmentTable>(panel.transform, "DressingEquipmentTable");
		foreach (var n in new[] { "0_Head", "1_Body", "2_LeftEquip", "3_RightEquip", "4_Bottom" }) Build<ItemInstanceSlot>(((GameObject)Get(table, "iconRootObject")).transform, n);
		panel.SetActive(true);
		var item = new ItemInstance(held);
		table.EquipRequest(item);
		Assert.Equal(1, main.Darken.Count);
		Frames(() => own.DressingEquipments.GetEquipment(e_EquipType.RHand) != null && main.Darken.Count == 0);
		lock (Game.Accounts) Assert.Equal(held.m_uid, c.Dressed[e_EquipType.RHand]);
		table.SendRemoveRequest(item);
		panel.SetActive(false);  // hidden before the reply: the reply still lifts the darkening
		Frames(() => own.DressingEquipments.GetEquipment(e_EquipType.RHand) == null && main.Darken.Count == 0);
		panel.SetActive(true);
		lock (Game.Accounts) Assert.Empty(c.Dressed);
		// A helm goes on the head (its equip type is Head); the empty body slot shows its own blank icon.
		held = Held(c, ShippedTables.Helm);
		table.EquipRequest(new ItemInstance(held));
		var slots = ((GameObject)Get(table, "iconRootObject")).transform;
		Frames(() => slots.Find("0_Head").GetComponent<ItemInstanceSlot>().Item?.UniqueId == held.m_uid && main.Darken.Count == 0);
		Assert.Equal(new MulId(100, 255, 1), ((SlotIconInfo)typeof(ItemIconSlot).GetField("iconInfo", Any).GetValue(slots.Find("1_Body").GetComponent<ItemInstanceSlot>())).IconId);
		Object.DestroyImmediate(panel);
		Object.DestroyImmediate(main.gameObject);
	}

	// The first sub-equipment place is unlocked from the start, so a held ring goes there by itself (the own
	// player holds it there, of its type by its category, its effective rate keyed by the place); the next waits for its place's unlocking, whose animation, once played, the server keeps as seen.
	// Each equip type has its own places: with both rings on, a helm and a two-hand sword (the right hand's) take their First.
	[Fact]
	public void SubEquipmentPlacesUnlockedAndFilled()
	{
		var c = Enter(OwnPlayerLoaders);
		var main = WindowScene();
		var own = OwnPlayer(main, main.gameObject);
		Handle(main, "GmsvUnlockedSlotList", "UpdateUnlockedSlots");
		Assert.Equal(new[] { SubSlotPlace.First }, own.UnlockedSlotList.UnlockedList);
		var items = new[] { Held(c, ShippedTables.Ring), Held(c, ShippedTables.Ring) };
		foreach (var (item, place) in new[] { (items[0], SubSlotPlace.First), (items[1], SubSlotPlace.Second) })
		{
			CGmClCli.Instance.sendGmsvAutomaticallyEquipSubEquipment(new GmsvAutomaticallyEquipSubEquipment { itemUID = item.m_uid });
			Frames(() => own.SubEquipments?.FindEquipment(item.m_uid) != null);
			Assert.Equal((place, e_EquipType.Ring), (own.SubEquipments.FindEquipment(item.m_uid).Place, own.SubEquipments.FindEquipment(item.m_uid).Type));
			Game.UnlockSubSlot(c, SubSlotPlace.Second);
			Frames(() => own.UnlockedSlotList.IsUnlocked(SubSlotPlace.Second));
		}
		foreach (var (item, type) in new[] { (Held(c, ShippedTables.Helm), e_EquipType.Head), (Held(c, ShippedTables.TwoHandSword), e_EquipType.RHand) })
		{
			Assert.Equal(SubSlotPlace.First, own.SubEquipments.GetEmpty(type));
			CGmClCli.Instance.sendGmsvAutomaticallyEquipSubEquipment(new GmsvAutomaticallyEquipSubEquipment { itemUID = item.m_uid });
			Frames(() => own.SubEquipments?.FindEquipment(item.m_uid) != null);
			Assert.Equal((SubSlotPlace.First, type), (own.SubEquipments.FindEquipment(item.m_uid).Place, own.SubEquipments.FindEquipment(item.m_uid).Type));
		}
		lock (Game.Accounts) Assert.Equal(new[] { SubSlotPlace.First, SubSlotPlace.Second }, c.Sub.Keys.Where(k => k.Type == e_EquipType.Ring).Select(k => k.Place).OrderBy(p => p));
		CGmClCli.Instance.sendGmsvCompleteUnlock(null);  // as the sub-equipment view sends it once the unlock animations end
		Frames(() => { lock (Game.Accounts) return c.UnlockSeen.Count == 2; });
		// With the First ring taken off, the free place is First again, though the Second stays held.
		CGmClCli.Instance.sendGmsvRemoveSubEquipment(new GmsvRemoveSubEquipment { type = e_EquipType.Ring, place = SubSlotPlace.First, itemUID = items[0].m_uid });
		Frames(() => own.SubEquipments.FindEquipment(items[0].m_uid) == null);
		Assert.Equal(SubSlotPlace.First, own.SubEquipments.GetEmpty(e_EquipType.Ring));
	}

	// A held helm dropped on the dress-up figure goes on by itself, at the slot of its equip type (the screen
	// darkens until the reply); one the server's item table does not hold puts nothing on, and the darkening still ends.
	[Fact]
	public void DressUpByItself()
	{
		var c = Enter(OwnPlayerLoaders.Append(typeof(AudioLoader)).ToArray());
		var main = WindowScene();
		var own = OwnPlayer(main, main.gameObject);
		// A helm only the client's table holds (no shipped item is unknown to the server), then the shipped helm.
		var unknown = new t_ItemSrcData { m_id = new ItemSrcId(9005), m_category = (ushort)e_ItemCategory.Helm };
		ItemSrcDataLoader.Instance.Table[unknown.m_id] = new ItemSrc(unknown);
		var held = new[] { Held(c, unknown.m_id), Held(c, ShippedTables.Helm) };
		CGmClCli.Instance.sendGmsvRequestSyncHavingItems(new GmsvRequestSyncHavingItems());
		Frames(() => COwnPlayerData.Instance.HavingItems.HavingItem.Count() == 2);
		// UI sounds play at the camera.
		new GameObject("Camera").AddComponent<Camera>();
		var list = Build<DressingSlotList>(main, "DressingSlotList");
		list.DarkenStack = main.Darken;
		Frames(() => true);
		foreach (var item in held)
		{
			var slot = Make<ItemSlot>();
			Set(slot, "item", COwnPlayerData.Instance.HavingItems.HavingItem.Single(i => i.UniqueId == item.m_uid));
			list.EquipByAutomation(main.gameObject, slot.gameObject);
			Assert.Equal(1, main.Darken.Count);
			Frames(() => main.Darken.Count == 0);
		}
		Assert.Equal(held[1].m_uid, own.DressingEquipments.GetEquipment(e_EquipType.Head).Item.UniqueId);
		lock (Game.Accounts) Assert.Equal(new[] { e_EquipType.Head }, c.Dressed.Keys);
	}
}
