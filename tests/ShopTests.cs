using System;
using System.Linq;
using System.Reflection;
using Servers;
using SolteRex;
using UnityEngine;
using Xunit;
using Object = UnityEngine.Object;

// Paid points, codes and the login bonus: the class that sends, the game or purchase stand-in's
// answer, and what the handler leaves.
[Collection("Engine")]
public class ShopTests : EngineTest
{
	// The UI layer: its camera holds the anchor that dialogs find.
	static readonly int Ui = LayerMask.NameToLayer("NGUI");

	public override void Dispose()
	{
		UnityPlayer.Paid = false;
		base.Dispose();
	}

	// The dialog (common window) under the anchor that which picks, once its buttons are there.
	static CommonWindow Dialog(MainScene main, Func<CommonWindow, bool> which)
	{
		CommonWindow w = null;
		Frames(() => (w = main.Anchor.GetComponentsInChildren<CommonWindow>().FirstOrDefault(x => x.Buttons.Count > 0 && which(x))) != null);
		return w;
	}



	// The shop opens the point view with the purchase server's products on show; a tap asks the store, which
	// answers unpaid (cancelled): nothing charged, the view stays. Once the test's own calls pay (store and server),
	// the tap charges the product's points (with its gratis) to the game server's account, the store purchase is
	// consumed and the view closes; another product charges its own, a receipt for a product not on sale none. A revival is then paid with those points, and
	// the server tells the revival.
	[Fact]
	public void ChargeViewUnpaidStaysPaidCharges()
	{
		var pu = new PurchaseServer(0, Game) { Products = new[] {
			new VLPointProductMaster { ProductId = new PuClProductId("vc100"), Price = new PuClVLPrice(120), Point = new PuClVLPoint(100), GratisPoint = new PuClVLPoint(5), IsExhibition = true, Description = "100" },
			new VLPointProductMaster { ProductId = new PuClProductId("vc300"), Price = new PuClVLPrice(360), Point = new PuClVLPoint(300), GratisPoint = new PuClVLPoint(30), IsExhibition = true, Description = "300" },
			new VLPointProductMaster { ProductId = new PuClProductId("old"), IsExhibition = false } } };
		pu.Start();
		try
		{
			var me = Enter(OwnPlayerLoaders.Append(typeof(InAppPurchaseListener)).ToArray());
			// A player past the tutorials: its flags reach the client with its revive tutorial's report.
			lock (Game.Accounts) me.Flags.UnionWith(new[] { PlayerFlag.TUTORIAL, PlayerFlag.flagGuildTutorialComplete });
			CGmClCli.Instance.sendGmsvTutorialCompletionReport(new GmsvTutorialCompletionReport { TutorialCompletionReportID = TutorialCompletionReport.reviveTutorialCompleted });
			Frames(() => TutorialFactory.IsPlayerFlag(PlayerFlag.completeReviveTutorial));
			var main = WindowScene();
			// As the main scene's warp sets it: floor times count from the warp's server time.
			MainSystem.Instance.ClockSynchronizer.FloorTimeOrigin = ((GmsvWarp)MainSystem.Instance.InterSceneParameter).m_charWarp.m_serverTime;
			var own = OwnPlayer(main, main.transform.Find("Camera").gameObject);
			// Its model's death motions, as the model's bundle holds them: they play for a second.
			var motions = own.Model.Root.AddComponent<Animation>();
			foreach (var n in new[] { "ded0", "ded1" }) motions[n].clip.length = 1;
			MainMenu(main, main.Anchor.gameObject);
			Revival(main);
			ServerSelectScene.LastSelectedAddress = new ServerAddress("test", "127.0.0.1", Auth.Port.ToString(), "1", "AssetBundles", "127.0.0.1", pu.Port.ToString());
			Set(main, "_chargeVLPointViewPrefab", Prefab(g =>
			{
				var v = g.AddComponent<ChargeVLPointController>();
				var item = new GameObject("Item");
				foreach (var n in new[] { "Point", "Price", "Description" }) Part<UISysFontLabel>(item, n);
				Set(v, "productItemPrefab", item);
				Set(v, "productGrid", Part<UIGrid>(g, "Grid"));
				Set(v, "closeButton", Part<BoxCollider>(g, "Close").gameObject);
				return v;
			}));
			ChargeVLPointForGooglePlayResponse charged = null;
			MainSystem.Instance.VLPointCharger.OnRecvPurchaseChargeVLPointForGooglePlayResponse += r => charged = r;
			var view = main.InstantiateChargeVLPointView(main.Anchor);
			var grid = view.transform.Find("Grid");
			Frames(() => grid.childCount == 2);
			var shown = grid.GetChild(0).gameObject;
			Assert.Equal("105", shown.FindChildAs<UISysFontLabel>("Point").Text);

			UIClickListener.Get(shown).onClick(shown);
			for (var i = 0; i < 20; i++) EngineHost.Frame();
			Assert.True(view != null && charged == null);

			UnityPlayer.Paid = true;
			pu.Paid = true;
			UIClickListener.Get(shown).onClick(shown);
			Frames(() => view == null);
			Assert.Equal(105, charged.VaryPoint.Value);
			Assert.Equal("", UnityPlayer.currentActivity.getPurchases());
			view = main.InstantiateChargeVLPointView(main.Anchor);
			grid = view.transform.Find("Grid");
			Frames(() => grid.childCount == 2);
			shown = grid.GetChild(1).gameObject;
			UIClickListener.Get(shown).onClick(shown);
			Frames(() => view == null);
			Assert.Equal(330, charged.VaryPoint.Value);
			// A receipt for a product not on sale is refused, nothing credited.
			var refused = false;
			charged = null;
			MainSystem.Instance.VLPointCharger.OnRecvPurchaseChargeVLPointForGooglePlayResponseFailure += _ => refused = true;
			MainSystem.Instance.VLPointCharger.ChargeVLPointForGooglePlay(MainSystem.Instance.PurchaseDeviceKind, new InAppPurchaseInfo { ProductId = "gone", OriginalJson = "{\"orderId\":\"order.x\",\"productId\":\"gone\"}" });
			Frames(() => refused || charged != null);
			Assert.Null(charged);
			lock (Game.Accounts) Assert.Equal(435, Game.AccountOf(me).VLPoints);

			Game.Die(me);
			RevivalWindow w = null;
			Frames(() => (w = main.Anchor.GetComponentInChildren<RevivalWindow>()) != null && w.isActive);
			Assert.True(own.IsDead && w.RemainingTime > TimeSpan.Zero);
			Click((Component)Get(w, "btLeft"));
			Frames(() => !own.IsDead);
			lock (Game.Accounts) Assert.Equal((false, 435 - Game.RevivalPrice), (me.Dead, Game.AccountOf(me).VLPoints));
		}
		finally { pu.Stop(); }
	}

	// The coin shop shows the shipped coins' tabs, each with its icon, and lists the guild coin's prizes with the
	// character's coins; a prize it cannot pay is off. One is confirmed and traded: the coins are taken, its gold
	// reaches the character and the own player's money, and the result's OK lists again with the balance left. The
	// sword prize is refused with the bag full (the notice names it): the coins and the bag stay.
	[Fact]
	public void CoinShopTradesPrize()
	{
		var me = Enter(typeof(CoinSourceLoader), typeof(IconDataLoader), typeof(ItemSrcDataLoader), typeof(MainScene).Assembly.GetType("CommodityDisplayDataLoader"));
		lock (Game.Accounts) { me.Coins[1] = 50; me.Give(ShippedTables.Sword.Value); me.BagCapacity = 1; }
		var sword = new t_Commodity { category = e_CommodityCategory.Equip, commodityId = ShippedTables.Sword.Value, num = 1 };
		foreach (var (id, price, prize) in new[] { (1u, 30u, (t_Commodity)null), (2u, 80u, null), (3u, 20u, sword) })
			Game.CoinPrizes.Add(new t_CoinPrizeDataOne { prizeId = new PrizeId(id), coinId = new CoinId(1), needCoinNum = price, prizeItem = prize ?? new t_Commodity { category = e_CommodityCategory.Money, num = 100 } });
		var main = WindowScene();
		Seed();
		EngineHost.RegisterAsset("Prefab/BasicDialog", () =>
		{
			var button = (UIImageLabelButton)Get(Build<BasicDialog>(null, "BasicDialog"), "Button");
			button.gameObject.AddComponent<BoxCollider>();
			(button.label, button.target) = (Part<UISysFontLabel>(button.gameObject, "Label"), Part<UISprite>(button.gameObject, "Background"));
			return button.transform.parent.gameObject;
		});
		var holder = Part<Transform>(main.Anchor.gameObject, "Holder").gameObject;
		holder.layer = Ui;
		holder.SetActive(false);
		var shop = Build<CoinShopWindow>(holder.transform, "CoinShopWindow", "nowCoins");
		shop.gameObject.layer = Ui;
		Part<UIIconSprite>(shop.FindChildObject("nowCoins"), "Icon");
		Part<UISysFontLabel>(shop.FindChildObject("nowCoins"), "Label");
		var tabs = (UIGrid)Get(shop, "tabsRoot");
		foreach (var n in new[] { "0_Guild", "1_Raid", "2_Event" }) Part<UIIconSprite>(Part<Transform>(tabs.gameObject, n).gameObject, "icon");
		var scroll = (UIPageScrollList)Get(shop, "pagescroll");
		foreach (var b in new[] { "PrevButton", "NextButton" }) Part<Transform>(((Component)Get(scroll, "_pageControlPanel")).gameObject, b);
		Part<Transform>(scroll.gameObject, "VoidArea");
		Set(scroll, "_maxPerPage", 3);
		Part<UIGrid>(((Component)Get(scroll, "_scroll")).gameObject, "Grid");
		EngineHost.RegisterAsset("CoinShopListItem", () =>
		{
			var item = Build<CoinShopListItem>(null, "CoinShopListItem");
			Part<UIIconSprite>((GameObject)Get(item, "needCoin"), "Icon");
			Part<UISysFontLabel>((GameObject)Get(item, "needCoin"), "Label");
			((GameObject)Get(item, "exchangeButton")).AddComponent<BoxCollider>();
			((GameObject)Get(item, "exchangeButton")).AddComponent<UIImageLabelButton>();
			foreach (var f in new[] { "frame", "frame_plus" }) Part<UISlicedSprite>(((Component)Get(item, "itemIcon")).gameObject, f);
			return item.gameObject;
		});
		Set(shop, "shopItemPrefab", ((GameObject)Resources.Load("CoinShopListItem")).GetComponent<CoinShopListItem>());
		var confirm = (CoinShopConfirmDialog)Get(shop, "m_confirmDialogPrefab");
		foreach (var root in new[] { "valuePriceRoot", "valueHaveRoot", "valueAfterRoot" }) { Part<UIIconSprite>((GameObject)Get(confirm, root), "Icon"); Part<UISysFontLabel>((GameObject)Get(confirm, root), "Value"); }
		holder.SetActive(true);

		UIImageLabelButton Row(int i) => Get(scroll.ScrollListItems[i].GetComponent<CoinShopListItem>(), "m_button") as UIImageLabelButton;
		var coins = shop.FindChildObject("nowCoins").FindChildAs<UISysFontLabel>("Label");
		Frames(() => scroll.ScrollListItems.Count == 3 && coins.Text == "50");
		string Icon(GameObject g, string name) => g.FindChildAs<UIIconSprite>(name).spriteName;
		Assert.Equal(ShippedTables.Coins().coinSources.Select(x => new MulId(x.iconId.Value).ToString()),
			new[] { "0_Guild", "1_Raid", "2_Event" }.Select(n => tabs.gameObject.FindChildObject(n)).Where(t => t.activeSelf).Select(t => Icon(t, "icon")));
		Assert.Equal(Icon(tabs.gameObject.FindChildObject("0_Guild"), "icon"), Icon(shop.FindChildObject("nowCoins"), "Icon"));
		Assert.Equal((true, false, true), (Row(0).isEnabled, Row(1).isEnabled, Row(2).isEnabled));
		BasicDialog Trade(int row)
		{
			EngineHost.Frame();  // the rows start
			Click(Row(row).gameObject);
			CoinShopConfirmDialog dialog = null;
			// Open once its buttons answer.
			Frames(() => (dialog = shop.GetComponentsInChildren<CoinShopConfirmDialog>().FirstOrDefault(d => d != confirm)) != null && UIClickListener.Get(dialog.SubmitButton).onClick.GetInvocationList().Length > 1);
			Click(dialog.SubmitButton);
			BasicDialog result = null;
			Frames(() => (result = main.Anchor.GetComponentInChildren<BasicDialog>()) != null);
			return result;
		}
		var traded = Trade(0);
		lock (Game.Accounts) Assert.Equal((20u, 1u, 100ul), (me.Coins[1], me.Trades[1], me.Gold));
		Click(((Component)Get(traded, "Button")).gameObject);
		Frames(() => coins.Text == "20" && COwnPlayerData.Instance.Money == 100);
		var refused = Trade(2);
		Assert.Contains(string.Format(ShippedTables.Messages[("SYS2", 26, 3, 8)], ShippedTables.Messages[("ITEM", 3, 1, 1)]), refused.GetComponentsInChildren<UISysFontLabel>().Select(l => l.Text));
		lock (Game.Accounts) Assert.Equal((20u, false, 1), (me.Coins[1], me.Trades.ContainsKey(3), me.Bag().Length));
	}

	// The town's take of the login bonus reaches the scene's handler (subscribed as MainScene.Awake does), which
	// opens the bonus window on the day's item. A second take the same day is not answered: no second window.
	[Fact]
	public void LoginBonusOncePerDay()
	{
		var me = Enter();
		var main = WindowScene();
		Set(main, "_loginBonusWindowPrefab", Prefab(g =>
		{
			var w = g.AddComponent<LoginBonusWindow>();
			var lineup = typeof(LoginBonusWindow).GetField("_lineup", BindingFlags.Instance | BindingFlags.NonPublic);
			lineup.SetValue(w, Activator.CreateInstance(lineup.FieldType));
			foreach (var n in new[] { "confirmText", "gainText", "AttentionText", "TitleText" }) Set(w, n, Part<UISysFontLabel>(g, n));
			Part<UISysFontLabel>(Part<Transform>(g, "TextLabels").gameObject, "ItemName");
			Part<UIButton>(g, "Confirmation");
			return w;
		}));
		var cli = CGmClCli.Instance;
		Handle(main, "GmsvShowLoginBonusCondition", "ShowLoginBonusWindow");
		cli.sendGmsvTakeLoginBonus(new GmsvTakeLoginBonus());
		Frames(() => main.Anchor.GetComponentInChildren<LoginBonusWindow>() != null);
		var shown = main.Anchor.GetComponentInChildren<LoginBonusWindow>();
		Assert.Equal(CommodityName.GetName(Game.LoginBonusLineup[0]), shown.gameObject.FindChildAs<UISysFontLabel>("TextLabels", "ItemName").Text);

		Object.DestroyImmediate(shown.gameObject);
		GmsvReferenceVLPointReply after = null;
		cli.OnRecvGmsvReferenceVLPointReply += r => after = r;
		cli.sendGmsvTakeLoginBonus(new GmsvTakeLoginBonus());
		cli.sendGmsvReferenceVLPointRequest(new GmsvReferenceVLPointRequest());
		Frames(() => after != null);
		for (var i = 0; i < 5; i++) EngineHost.Frame();
		Assert.Null(main.Anchor.GetComponentInChildren<LoginBonusWindow>());
		lock (Game.Accounts) Assert.Equal(1, Game.Accounts.Values.First(a => a.Slots.Contains(me)).LoginBonusStep);
	}

	// The code window's serial-code button opens the input (entry open); a 16-character code the server does not
	// know is refused and counted as a failure, a known one is accepted and used on the account.
	[Fact]
	public void SerialCodeRefusedThenAccepted()
	{
		var me = Enter();
		var main = WindowScene();
		Seed();
		Game.SerialCodes.Add("ABCD1234EFGH5678");
		var codes = Build<CodeWindow>(main.Anchor, "CodeWindow");
		GmsvResultToAuthenticateSerialCode got = null;
		CGmClCli.Instance.OnRecvGmsvResultToAuthenticateSerialCode += r => got = r;
		foreach (var code in new[] { "ZZZZ1234EFGH5678", "ABCD1234EFGH5678" })
		{
			got = null;
			Click(((Component)typeof(CodeWindow).GetField("serialCodeInputButton", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(codes)).gameObject);
			var input = Dialog(main, w => w.TextBox != null);
			input.TextBox.text = code;
			Click(input.Buttons[0]);
			Frames(() => got != null);
			foreach (var w in main.Anchor.GetComponentsInChildren<CommonWindow>()) Object.DestroyImmediate(w.gameObject);
			Assert.Equal(code[0] == 'Z' ? e_ResultToAuthenticateSerialCode.NoExistence : e_ResultToAuthenticateSerialCode.Success, got.result);
		}
		var account = Game.Accounts.Values.First(a => a.Slots.Contains(me));
		lock (Game.Accounts) Assert.Equal((1, true), (account.SerialFailures, account.UsedSerialCodes.Contains("ABCD1234EFGH5678")));
	}

	// The code window shows the character's own invitation code; its input button takes a friend's code: one no
	// character has is refused, the friend's is counted for the friend.
	[Fact]
	public void InvitationCodeShownAndEntered()
	{
		var me = Enter();
		var friend = new Chara { Uid = 900, Name = "Friend", Class = e_Class.Fighter, Level = 7 };
		Game.NewAccount().Slots[0] = friend;
		var main = WindowScene();
		Seed();
		var codes = Build<CodeWindow>(main.Anchor, "CodeWindow");
		Component Button(string n) => (Component)typeof(CodeWindow).GetField(n, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(codes);
		Click(Button("invitationCodeShowingButton").gameObject);
		var own = main.Anchor.GetComponentsInChildren<InvitationCodeWindow>().Last();
		Assert.Equal(GameServer.InvitationCodeOf(me), ((UISysFontLabel)typeof(InvitationCodeWindow).GetField("invitationCode", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(own)).Text);

		GmsvInputInvitationCodeResult got = null;
		CGmClCli.Instance.OnRecvGmsvInputInvitationCodeResult += r => got = r;
		foreach (var code in new[] { "00000777", GameServer.InvitationCodeOf(friend) })
		{
			got = null;
			Click(Button("invitationCodeInputButton").gameObject);
			var input = Dialog(main, w => w.TextBox != null);
			input.TextBox.text = code;
			Click(input.Buttons[0]);
			Frames(() => got != null);
			foreach (var w in main.Anchor.GetComponentsInChildren<CommonWindow>()) Object.DestroyImmediate(w.gameObject);
			Assert.Equal(code == "00000777" ? e_InvitationCodeOperationResult.WrongCode : e_InvitationCodeOperationResult.Success, got.result);
		}
		lock (Game.Accounts) Assert.Equal((900ul, 1), (me.InvitedBy, friend.Invited));
	}
}
