using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Aiming.IteratorTasks;
using Servers;
using SolteRex;
using UnityEngine;
using Xunit;
using Object = UnityEngine.Object;

// Synthesis, evolution, gems and treasure boxes through the game's own code: the class that sends the request, the game server stand-in's
// answer from the character's state, and what the handler leaves.
[Collection("Engine")]
public class SynthesisTests : EngineTest
{
	const BindingFlags Any = BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public;
	GameObject root;

	// The main scene as far as the windows use it (WindowScene); the tests build under it (root).
	MainScene Scene()
	{
		var scene = WindowScene();
		root = scene.gameObject;
		return scene;
	}

	static Type Script(string name) => typeof(MainScene).Assembly.GetType(name);

	ItemInstanceSlot Slot(ItemInstance item) { var s = Make<ItemInstanceSlot>(); Set(s, "item", item); return s; }

	// A blank slot (as the bag's equipment tab forwards one) clicked with the base item set shows no detail.
	void ClickBlankSlot(Inventory.HavingItemSlotTable bag, Inventory.InventoryViewBase view)
	{
		bag.OnClickIcon(Slot(null));
		Assert.False(((Component)typeof(Inventory.InventoryViewBase).GetField("rightItemDetail", Fields).GetValue(view)).gameObject.activeSelf);
	}

	// A box on the stand-in holding the shipped helm.
	static readonly t_Commodity[] Helm = { new t_Commodity { category = e_CommodityCategory.Equip, commodityId = ShippedTables.Helm.Value, num = 1 } };

	static readonly uint Box = ShippedTables.WoodenBox.Value;

	// The held and dropped treasure-box caches fill from the character's boxes. The treasure-box window lists the held
	// shipped box by name under its category (the shipped 0); once that category is chosen, the box loads confirmed.
	[Fact]
	public void TreasureBoxCachesLoadHeldAndDropped()
	{
		Enter(c => { c.Boxes[Box] = 3; c.Dropped[ShippedTables.SilverBox.Value] = 1; }, typeof(TreasureBoxDataLoader));
		Assert.Equal(Tuple.Create(3u, false), Run(HavingTreasureBoxCache.Load(true)).havingTreasureBoxes.GetTreasureBoxesContainsConfirmed()[ShippedTables.WoodenBox]);
		Assert.Equal(1u, Run(DroppedTreasureBoxCache.Load(true)).droppedTreasureBoxes.GetTreasureBoxes()[ShippedTables.SilverBox]);
		var scene = Scene();
		var window = BoxWindow(scene);
		UISysFontLabel name = null;
		Frames(() => (name = ((Component)Get(window, "TreasureBoxList")).GetComponentsInChildren<UISysFontLabel>().SingleOrDefault(l => l.name == "Name")) != null && scene.Darken.Count == 0);
		Assert.StartsWith(ShippedTables.Messages[("ITEM", 9, 1, 1)], name.Text);
		Click((Component)Get(((Component)Get(window, "CategoryButtonList")).GetComponentsInChildren<TreasureBoxCategoryButton>().Single(), "icon"));
		Assert.Equal(Tuple.Create(3u, true), Run(HavingTreasureBoxCache.Load(true)).havingTreasureBoxes.GetTreasureBoxesContainsConfirmed()[ShippedTables.WoodenBox]);
	}

	// The treasure-box window as the main scene opens it under its anchor: its lists' page parts, its sort button's label, its row's
	// labels and icon collider, as the prefabs hold them.
	Component BoxWindow(MainScene scene)
	{
		var holder = new GameObject("Boxes");
		holder.SetActive(false);
		holder.transform.parent = scene.Anchor.transform;
		var window = Build<TreasureBoxWindow>(holder.transform, "TreasureBoxWindow");
		Build<UISysFontLabel>((Component)Get(window, "LevelSortButton"), "TextLabel");
		foreach (var list in new[] { "TreasureBoxList", "CategoryButtonList" }) GuildTests.PageList((UIPageScrollList)Get(window, list));
		var row = (Component)Get(window, "TreasureBoxListItemPrefab");
		foreach (var label in new[] { "Name", "Number" }) Build<UISysFontLabel>((Component)Get(row, "OperateWindowOpenButton"), label);
		((Component)Get(row, "iconButton")).gameObject.AddComponent<BoxCollider>();
		holder.SetActive(true);
		return window;
	}

	// The gem list comes from the character's gems, each with its shipped source and grouped by kind (both shipped levels of
	// the one kind under it, by level); the screen's darkening, pushed for the request, is released by the reply.
	[Fact]
	public void GemHolderLoadsHeldGems()
	{
		Enter(c => { c.Gems[ShippedTables.Gem2.Value] = 1; c.Gems[ShippedTables.Gem1.Value] = 2; }, GemSources);
		var scene = Scene();
		var holder = new Inventory.GemHolder();
		Assert.Equal(1, scene.Darken.Count);
		Frames(() => holder.Gems != null);
		var gems = holder.Gems.Single(k => k.Key.KindId == ShippedTables.GemKind).Value;
		Assert.Equal(new[] { (ShippedTables.Gem1, 2u), (ShippedTables.Gem2, 1u) }, gems.Select(g => (g.SettingGemData.gemId, g.Num)));
		Assert.Equal(0, scene.Darken.Count);
	}

	// The synthesis view takes the held shipped helm (below its grade's level cap) dropped on its base slot, and sends it and
	// the material once its dialog is confirmed (the screen darkens); the stand-in takes the material and levels the base up with
	// its 100 exp; the reply releases the darkening and starts the animation that opens the result. Sent again with the used
	// material, the request is aborted and the darkening still released.
	[Fact]
	public void SynthesizeThenAbortedWithUsedMaterial()
	{
		t_ItemData b = null, m = null;
		var me = Enter(c => { b = c.Give(ShippedTables.Helm.Value); m = c.Give(ShippedTables.Helm.Value, 9); }, typeof(ItemSrcDataLoader), typeof(AudioLoader));
		Dialogs();
		var scene = Scene();
		var having = COwnPlayerData.Instance.HavingItems;
		Frames(() => having.HavingItem.Count() == 2);
		var view = Make<Inventory.SynthesisView>();
		// The material slots, as the prefab holds them.
		for (var i = 0; i < 10; i++) Build<ItemInstanceSlot>((Component)Get(view, "materialItem"), i + "_Material");
		view.transform.parent = root.transform;
		view.gameObject.SetActive(true);
		var anim = Make<Inventory.SynthesisAnimation>();
		var bag = Make<Inventory.HavingItemSlotTable>();
		view.Initialize(bag, anim);
		Set(view, "confirmDialogPrefab", Make<Inventory.SynthesisConfirmDialog>());
		var baseItem = (Inventory.SynthesisBaseItem)Get(view, "baseItem");
		Call(view, "OnDroppedSynthesisBaseIcon", baseItem.Icon, Slot(having.HavingItem.Single(i => i.UniqueId == b.m_uid)));
		Assert.Equal(b.m_uid, baseItem.Item?.UniqueId);
		ClickBlankSlot(bag, view);
		((Inventory.SynthesisMaterialItem)Get(view, "materialItem")).SetMaterial(having.HavingItem.Single(i => i.UniqueId == m.m_uid));
		foreach (var used in new[] { false, true })
		{
			view.GetType().GetMethod("RunSynthesis", Any).Invoke(view, null);
			var commit = (GameObject)Get(view.GetComponentsInChildren<Inventory.SynthesisConfirmDialog>(true).Last(), "commitButton");
			UIClickListener.Get(commit).onClick(commit);
			Assert.Equal(1, scene.Darken.Count);
			Frames(() => scene.Darken.Count == 0);
			Assert.Equal(!used, anim.FinishAnimation != null);
			anim.FinishAnimation = null;
			lock (Game.Accounts) { Assert.Equal(1u, b.m_level); Assert.Null(me.Item(m.m_uid)); }
		}
	}

	// The evolution view takes the held evolving sword (the shipped one, its stage's data shipped; synthesized up to its grade's level cap,
	// as evolution needs) dropped on its base slot and lists the one material the stage needs; with the held synthesis stone there, its evolve
	// button sends them (the screen darkens). The stand-in takes the material and the cost (100 gold) and raises the base's evolution level;
	// the reply releases the darkening and opens the result. Sent again with the used material, the stand-in refuses and the view shows its
	// error dialog. Closing the result takes the used material out of the bag.
	[Fact]
	public void EvolveThenRefusedWithUsedMaterial()
	{
		t_ItemData b = null, m = null;
		var cap = (uint)ShippedTables.CommonParameters().IntParameters[(int)e_CommonParameter_Int.EQUIPMENT_UPPER_LIMIT_LEVEL_COMMON];
		var me = Enter(c => { b = c.Give(ShippedTables.EvoSword.Value, cap); m = c.Give(ShippedTables.Material.Value); c.Gold = 150; }, typeof(ItemSrcDataLoader), typeof(AudioLoader), Script("EvoFusion.EvoFusionSourceLoader"));
		Dialogs();
		var scene = Scene();
		var having = COwnPlayerData.Instance.HavingItems;
		Frames(() => having.HavingItem.Count() == 2);
		var view = Build<Inventory.EvolutionView>(root.transform, "Evolution");
		var bag = Make<Inventory.HavingItemSlotTable>();
		bag.enabled = false;
		bag.gameObject.SetActive(true);  // awake, with its tabs' sprites, as the inventory holds it
		foreach (var tab in bag.GetComponentsInChildren<MonoBehaviour>(true).Where(t => t.GetType() == Script("RadioButton"))) Set(tab, "enableSprite", Build<UISprite>(tab, "Enabled"));
		view.Initialize(bag);
		var baseItem = (Inventory.EvolutionBaseItem)Get(view, "baseItem");
		Call(view, "OnDropEvolutionBaseIcon", baseItem.Icon, Slot(having.HavingItem.Single(i => i.UniqueId == b.m_uid)));
		Assert.Equal(b.m_uid, baseItem.Item?.UniqueId);
		var material = ((List<Inventory.EvolutionMaterialListItem>)Get(Get(view, "materialList"), "materialList")).Single();
		foreach (var f in material.GetComponentsInChildren<ItemIconSlotFrame>(true)) foreach (var s in new[] { "frameSprite", "framePlusSprite" }) Set(f, s, Build<UISlicedSprite>(f, s));  // the icon's frames, as the prefab holds them
		material.SetMaterial(having.HavingItem.Single(i => i.UniqueId == m.m_uid));
		var result = Script("Inventory.EvolutionResultView");
		new GameObject("Camera").AddComponent<UICamera>();  // the result opens as a dialog, pausing the UI camera of its layer
		foreach (var used in new[] { false, true })
		{
			Call(view, "OnClickEvolutionButton");
			Assert.Equal(1, scene.Darken.Count);
			Frames(() => scene.Darken.Count == 0);
			lock (Game.Accounts) { Assert.Equal((1u, 50ul), (b.m_evoLevel.Value, me.Gold)); Assert.Null(me.Item(m.m_uid)); }
		}
		Frames(() => Object.FindObjectsOfType(result).Length == 2);  // the prefab and the one opened
		Assert.Single(Object.FindObjectsOfType<BasicDialog>());
		var opened = Object.FindObjectsOfType(result).Single(r => r != Get(view, "resultViewPrefab"));
		Frames(() => ((Delegate)Get(opened, "OnCloseWindow")).GetInvocationList().Length == 2);
		Click((Component)Get(opened, "closeButton"));
		Assert.DoesNotContain(having.HavingItem, i => i.UniqueId == m.m_uid);
	}

	static readonly Type GemSources = Script("GemSourceLoader");

	// The gem attach view as the inventory holds it, with one socket (its slot's icon and effect sprite, its attacher), its gem list's one kind
	// (its icon backs) and category tabs (their sprites), and the bag holding the item. Its held gems are loaded.
	Inventory.GemAttachView GemView(ItemInstance item, MainScene scene)
	{
		var holder = new GameObject("Inventory");
		holder.SetActive(false);
		holder.transform.parent = root.transform;
		var view = Build<Inventory.GemAttachView>(holder.transform, "GemAttach");
		// The gem list is a prefab: it does not wake.
		((Component)Get(view, "gemListWindowPrefab")).gameObject.SetActive(false);
		var page = Get(Get(view, "gemListWindowPrefab"), "gemListPage");
		var kind = Build<GemKindName>(((GameObject)Get(page, "gemsParent")).transform, "Kind0");
		foreach (var back in new[] { "weaponGemIconBack", "armorGemIconBack" }) ((Component)Get(kind, back)).gameObject.AddComponent<GemIconBack>();
		foreach (var tab in new[] { "weaponCategoryButton", "armorCategoryButton" }) Set(Get(page, tab), "enableSprite", Build<UISprite>((Component)Get(page, tab), "Enabled"));
		var socket = Build<Inventory.SocketProfile>(((GameObject)Get(view, "socketsParent")).transform, "Socket0");
		Build<UIIconSprite>(socket.Slot, "Icon");
		Build<UISprite>(socket.Slot, "EffectSprite");
		// Its attacher opens this view's gem list.
		var attacher = Get(socket, "attacher");
		Object.DestroyImmediate(((Component)Get(attacher, "receiver")).gameObject);
		Set(attacher, "receiver", view);
		// The detach dialog's payment views are one set, as its prefab holds them.
		var dialog = (Inventory.GemDetachConfirmDialog)Get(view, "detachConfirmDialogPrefab");
		var select = (Inventory.SelectMethodOfPaymentView)Get(dialog, "selectView");
		foreach (var (pay, field) in new[] { ("useGoldView", "useGoldView"), ("useVCView", "useVcView") })
		{
			Object.DestroyImmediate(((Component)Get(select, field)).gameObject);
			Object.DestroyImmediate(((Component)Get(Get(dialog, pay), "selectView")).gameObject);
			Set(select, field, Get(dialog, pay));
			Set(Get(dialog, pay), "selectView", select);
		}
		var bag = Make<Inventory.HavingItemSlotTable>();
		typeof(Inventory.ItemSlotTable).GetProperty("Equipments").SetValue(bag, new CharacterEquipments(new[] { item }));
		Set(view, "bagTable", bag);
		holder.SetActive(true);
		Frames(() => scene.Darken.Count == 0);
		return view;
	}

	// With the sword set in the gem attach view, the socket's attach opens the gem list, which lists the held shipped gem's kind
	// by name; its kind and grade chosen, the profile's confirmation (a weapon gem fits the sword), answered yes, sends the gem for
	// the item's socket (the screen darkens); the stand-in fits it, with the gem's shipped effect, and the reply puts it in the socket.
	// The socket chosen, detaching paid in gold sends the removal; the stand-in takes the effect's removal cost (all the player's 30 gold)
	// and its reply empties it.
	[Fact]
	public void AttachThenDetachGem()
	{
		t_ItemData sword = null;
		var gem = ShippedTables.Gem1.Value;
		var me = Enter(c => { sword = c.Give(ShippedTables.Sword.Value); c.Gems[gem] = 1; c.Gold = 30; }, OwnPlayerLoaders.Append(typeof(AudioLoader)).Append(GemSources).ToArray());
		Dialogs();
		var scene = Scene();
		OwnPlayer(scene, root);  // the player's gold reaches the client as the player appears
		// Five bonus slots make it super rare, with one gem socket.
		var item = new ItemInstance(new t_ItemData { m_uid = sword.m_uid, m_srcId = sword.m_srcId, m_equipmentSlots = Enumerable.Range(0, 5).Select(_ => new EquipmentSlot()).ToArray() });
		var view = GemView(item, scene);
		view.GetType().GetMethod("RefreshBaseItem", Any).Invoke(view, new object[] { item });
		EngineHost.Frame();
		ClickBlankSlot((Inventory.HavingItemSlotTable)Get(view, "bagTable"), view);
		Click((Component)Get(view.GetComponentInChildren<Inventory.SocketProfile>(), "attacher"));
		EngineHost.Frame();
		var list = (Inventory.GemListWindow)Get(view, "gemListWindow");
		var kind = list.GetComponentInChildren<GemKindName>();
		Assert.Equal(ShippedTables.Messages[("GEM_", 0, 0, ShippedTables.GemKind.Value)], ((UISysFontLabel)Get(kind, "nameLabel")).Text);
		// As the armor tab sets it, the entry shows its armor backing instead, which glows when the entry is chosen.
		var armor = (UISprite)Get(kind, "armorGemIconBack");
		Set(armor.GetComponent<GemIconBack>(), "glow", "glow");
		kind.SetCategory(GemCategory.ArmorGem);
		kind.Set(true);
		Assert.Equal((true, false, "glow"), (armor.enabled, ((UISprite)Get(kind, "weaponGemIconBack")).enabled, armor.spriteName));
		kind.SetCategory(GemCategory.WeaponGem);
		Call(kind, "OnSelect", true);
		Call(list.GetComponentInChildren<Inventory.GemGrade>(), "OnSelect", true);
		var profile = (Inventory.GemProfile)Get(list, "gemProfile");
		Frames(() => Get(profile, "currentSelectGem") != null);
		Click((Component)Get(profile, "confirmButton"));
		Click((Component)Get(Object.FindObjectOfType<Basic2ButtonDialog>(), "LeftButton"));
		Assert.Equal(1, scene.Darken.Count);
		Frames(() => scene.Darken.Count == 0);
		Assert.Equal(gem, item.GemSockets.Single().gemId.Value);
		lock (Game.Accounts) Assert.Equal((0u, gem), (me.Gems[gem], sword.m_gemSockets.Single().gemId.Value));

		var select = DetachDialog(view);
		Click((Component)Get(select, "useGoldButton"));
		EngineHost.Frame();
		Click((Component)Get(Get(select, "useGoldView"), "executeButton"));
		Assert.Equal(1, scene.Darken.Count);
		Frames(() => scene.Darken.Count == 0);
		Assert.Empty(item.GemSockets);
		lock (Game.Accounts) { Assert.Empty(sword.m_gemSockets); Assert.Equal(0ul, me.Gold); }
	}

	// The item's socket chosen, the detach button opens the payment choice.
	static Inventory.SelectMethodOfPaymentView DetachDialog(Inventory.GemAttachView view)
	{
		Click(view.GetComponentInChildren<Inventory.SocketProfile>());
		UIEventListener.Get(((Component)Get(view, "detachButton")).gameObject).onClick(null);
		EngineHost.Frame();
		return (Inventory.SelectMethodOfPaymentView)Get(Get(view, "detachConfirmDialog"), "selectView");
	}

	// A gem whose removal costs more gold than the player has (its shipped effect's 30 gold; the player has none) is not detached
	// (a dialog says so, nothing is sent).
	// Salvaging it for paid points: with none the purchase is offered; with the points (set here) it comes back to the held gems.
	[Fact]
	public void DetachNeedsGoldSalvageNeedsPaidPoints()
	{
		t_ItemData helm = null;
		var me = Enter(c => { helm = c.Give(ShippedTables.Helm.Value); helm.m_equipmentSlots = Enumerable.Range(0, 5).Select(_ => new EquipmentSlot()).ToArray(); helm.m_gemSockets = new[] { new GemSocket { itemUid = helm.m_uid, gemId = ShippedTables.Gem1,
			bonusEffect = new t_MagicEffect { m_uid = 1, m_id = ShippedTables.GemEffects[0] } } }; },
			typeof(ItemSrcDataLoader), typeof(MagicEffectLoader), typeof(AudioLoader), GemSources);
		Dialogs();
		var scene = Scene();
		GemSocket socket;
		lock (Game.Accounts) socket = helm.m_gemSockets.Single();
		var item = new ItemInstance(new t_ItemData { m_uid = helm.m_uid, m_srcId = helm.m_srcId, m_equipmentSlots = helm.m_equipmentSlots, m_gemSockets = new[] { socket } });
		var view = GemView(item, scene);
		view.GetType().GetMethod("RefreshBaseItem", Any).Invoke(view, new object[] { item });
		var select = DetachDialog(view);
		var gold = (Inventory.UseGoldView)Get(select, "useGoldView");
		Click((Component)Get(select, "useGoldButton"));
		EngineHost.Frame();
		Click((Component)Get(gold, "executeButton"));
		Frames(() => Object.FindObjectOfType<BasicDialog>() != null && scene.Darken.Count == 0);
		lock (Game.Accounts) Assert.Single(helm.m_gemSockets);

		var vc = (Inventory.UseVCView)Get(select, "useVcView");
		foreach (var points in new[] { 0, 5 })
		{
			lock (Game.Accounts) Game.AccountOf(me).VLPoints = points;
			Click((Component)Get(select, "useVcButton"));
			Frames(() => scene.Darken.Count == 0 && vc.gameObject.activeSelf);
			Assert.Equal(points == 0, ((GameObject)Get(vc, "buyVCView")).activeSelf);
			Click((Component)Get(vc, points == 0 ? "buyVCCancelButton" : "executeButton"));
		}
		Frames(() => scene.Darken.Count == 0 && item.GemSockets.Count == 0);
		lock (Game.Accounts) Assert.Equal((1u, 0), (me.Gems[ShippedTables.Gem1.Value], Game.AccountOf(me).VLPoints));
	}

	// Build for a script class the tests cannot name (internal).
	static Component BuildOf(string type, Component parent, string name) =>
		(Component)typeof(EngineTest).GetMethods(BindingFlags.Static | BindingFlags.NonPublic).Single(m => m.Name == "Build" && m.IsGenericMethod).MakeGenericMethod(Script(type)).Invoke(null, new object[] { parent, name, new string[0] });

	// The operate window of the held shipped box, under the scene's anchor; its result window as the prefab holds it.
	Component OperateWindow(MainScene scene)
	{
		var result = BuildOf("OpenTreasureBoxResultWindow", root.transform, "Result");
		var row = (Component)Get(result, "ListItemPrefab");
		var name = (GameObject)Get(row, "ItemName");
		name.AddComponent<BoxCollider>();
		Build<Transform>(name.transform, "Selected");
		Build<UISprite>(name.transform, "Background");
		Build<ItemNamePlate>(name.transform, "Label");
		foreach (var frame in new[] { "frame", "frame_plus" }) Build<UISlicedSprite>((Component)Get(row, "ResultItemIcon"), frame);
		((Component)Get(result, "AutoSelectCoutionText")).gameObject.AddComponent<TweenAlpha>();
		foreach (var b in new[] { "SelectAllButton", "SellAndCloseButton" }.Select(n => (UIImageLabelButton)Get(result, n)))
			(b.target, b.label) = (Build<UISprite>(b, "Background"), Build<UISysFontLabel>(b, "TextLabel"));
		var window = BuildOf("TreasureBoxOperateWindow", scene.Anchor, "Operate");
		Set(window, "ResultWindow", result);
		window.GetType().GetMethod("Setup").Invoke(window, new object[] { ShippedTables.WoodenBox, TreasureBoxDisplayData.GenerateTreasureBoxDisplayData(ShippedTables.WoodenBox, 2) });
		return window;
	}

	// The operate window opens one of two held shipped boxes (the screen darkens); the stand-in pays all the box
	// holds, the sword and 500 gold, whose arrival the client shows; the result lists the sword picked for sale (common, within the
	// auto-select range); selling and closing sells it at its table price.
	[Fact]
	public void OpenTreasureBoxAndSellWhatCameOut()
	{
		var me = Enter(c => c.Boxes[Box] = 2, typeof(ItemSrcDataLoader), typeof(AudioLoader), typeof(TreasureBoxDataLoader), Script("CommodityDisplayDataLoader"));
		Game.TreasureBoxContents[Box] = new[] { new t_Commodity { category = e_CommodityCategory.Equip, commodityId = ShippedTables.Sword.Value, num = 1 }, new t_Commodity { category = e_CommodityCategory.Money, num = 500 } };
		var scene = Scene();
		var window = OperateWindow(scene);
		Click((Component)Get(window, "OpenOneBoxButton"));
		Assert.Equal(1, scene.Darken.Count);
		Frames(() => scene.Darken.Count == 0);
		ulong got;
		lock (Game.Accounts) { Assert.Equal((1u, 500ul), (me.Boxes[Box], me.Gold)); got = me.Items.Single().m_uid; }
		Frames(() => COwnPlayerData.Instance.Money == 500);
		var opened = scene.Anchor.GetComponentsInChildren<Window>().Single(w => w.GetType() == Get(window, "ResultWindow").GetType());
		Click((Component)Get(opened, "SellAndCloseButton"));
		Frames(() => scene.Darken.Count == 0);
		var gold = 500ul + Game.ItemTable[ShippedTables.Sword.Value].m_sell;
		lock (Game.Accounts) { Assert.Null(me.Item(got)); Assert.Equal(gold, me.Gold); }
		Frames(() => COwnPlayerData.Instance.Money == gold);
	}

	// The operate window's selling button opens the box sale, which asks the price of the held boxes (two, each
	// holding the shipped helm, at its price) and sells them all; the operate window closes. A sale the server
	// refuses (the boxes gone meanwhile) leaves both windows open.
	[Fact]
	public void SellHeldTreasureBoxes()
	{
		var me = Enter(c => c.Boxes[Box] = 2, typeof(ItemSrcDataLoader), typeof(AudioLoader), typeof(TreasureBoxDataLoader));
		Game.TreasureBoxContents[Box] = Helm;
		var scene = Scene();
		var window = OperateWindow(scene);
		var price = 2ul * Game.ItemTable[ShippedTables.Helm.Value].m_sell;
		var button = (Component)Get(window, "openTreasureBoxSellingWindowButton");
		Click((Component)Get(button, "OpenWindowButton"));
		Frames(() => scene.Darken.Count == 0);
		var sale = scene.Anchor.GetComponentsInChildren<TreasureBoxSellingWindow>().Single(x => x.transform.parent == scene.Anchor.transform);
		Assert.Equal(price.ToString(), ((UISysFontLabel)Get(sale, "TreasureBoxPrice")).Text);
		lock (Game.Accounts) me.Boxes[Box] = 0;
		Click((Component)Get(sale, "sellingButton"));
		Frames(() => scene.Darken.Count == 0);
		EngineHost.Frame();
		Assert.True(sale != null && window != null);
		lock (Game.Accounts) me.Boxes[Box] = 2;
		Click((Component)Get(sale, "sellingButton"));
		Frames(() => scene.Darken.Count == 0);
		lock (Game.Accounts) Assert.Equal((0u, price), (me.Boxes[Box], me.Gold));
		Frames(() => COwnPlayerData.Instance.Money == price);
		Frames(() => window == null);
	}

	// The contents list of a box asks its contents (the screen darkens); the box's one helm is listed on the
	// equipment tab.
	[Fact]
	public void TreasureBoxContentsListed()
	{
		Enter(c => { }, typeof(ItemSrcDataLoader), typeof(ItemConstSrcDataLoader));
		Game.TreasureBoxContents[Box] = Helm;
		var scene = Scene();
		var list = Build<TreasureBoxContentsListWindow>(root.transform, "Contents");
		Build<UISysFontLabel>((Component)Get(list, "choiceButton"), "label");
		EngineHost.Frame();
		list.SetUp(ShippedTables.WoodenBox, "Box");
		Assert.Equal(1, scene.Darken.Count);
		Frames(() => scene.Darken.Count == 0);
		Assert.Equal(TreasureBoxContentsListWindow.ContentsType.Equipment, list.SelectContentsType);
		Assert.Single((List<ItemSrc>)Get(list, "equipmentList"));
		Assert.False(((UISysFontLabel)Get(list, "noContentsLabel")).enabled);
	}
}
