using System;
using System.Linq;
using System.Reflection;
using Servers;
using SolteRex;
using UnityEngine;
using Xunit;
using Object = UnityEngine.Object;

// The gacha window, its lineup, the confirm dialog and the result, against the game-server stand-in.
[Collection("Engine")]
public class GachaTests : EngineTest
{
	GameObject scene;
	WebServer web;

	public override void Dispose()
	{
		if (scene != null) Object.DestroyImmediate(scene);
		web?.Stop();
		base.Dispose();
	}

	// T as its prefab holds it (an asset: it does not wake); the prefabs it holds stand apart from it, and fix adds
	// what its scripts find by name.
	internal static T Prefab<T>(Action<T> fix = null) where T : Component
	{
		var name = typeof(T).Name + Guid.NewGuid().ToString("N");
		EngineHost.RegisterAsset(name, () =>
		{
			var t = Build<T>(null, typeof(T).Name);
			for (var type = typeof(T); type != typeof(MonoBehaviour); type = type.BaseType)
				foreach (var f in type.GetFields(Fields | BindingFlags.DeclaredOnly).Where(f => f.Name.EndsWith("Prefab") && f.GetValue(t) is Component))
					((Component)f.GetValue(t)).transform.parent = null;
			fix?.Invoke(t);
			return t.gameObject;
		});
		return ((GameObject)Resources.Load(name)).GetComponent<T>();
	}

	static readonly Type ResultItem = typeof(GachaResultWindow).Assembly.GetType("NewGachaResultListItem");
	static T Child<T>(object o, string field) where T : Component { return (T)Get(o, field); }
	static void Named<T>(Component parent, params string[] names) where T : Component
	{
		foreach (var n in names) { var g = new GameObject(n); g.transform.parent = parent.transform; g.AddComponent<T>(); }
	}

	// The main scene's gacha opener shows the server's gacha with the account's points; its lineup's draw button,
	// with no points, offers the point shop and nothing is drawn (billing unpaid). Once the test's own call pays, the
	// shop's close refreshes the points, the confirm dialog's submit draws, the points are spent and the result window
	// shows the prize; the payment records hold it, and the prize (3 AP potions) reaches the character.
	// The login's ticket sync brings the gacha tickets (2 silver). Then the normal tab's gacha is drawn with the character's
	// greeting points; its prize, a gold gacha ticket, reaches the character and the client's ticket count, and the ticket
	// tab's gacha (one gold ticket) takes it. A second tap of that confirmation's submit finds no ticket left and is refused.
	[Fact]
	public void GachaDrawUnpaidThenPaid()
	{
		var me = Enter(c => (c.GreetingPoints, c.GachaTickets[1]) = (150, 2), typeof(GachaDataLoader), typeof(GachaDirectionLoader), typeof(MainScene).Assembly.GetType("CommodityDisplayDataLoader"), typeof(InAppPurchaseListener));
		var account = Game.Accounts.Values.First(a => a.Slots.Contains(me));
		Assert.Equal(2, COwnPlayerData.Instance.CountableItems[TicketKind.SilverGacha].Value);
		var potions = Game.GachaLineup = new[] { new t_Commodity { category = e_CommodityCategory.APPotion, num = 3 } };
		Game.Gachas.Add(new GachaForClient { id = new GachaId(3), gachaWindowTabKind = GachaWindowTabKind.Ticket, priceLists = new[] { new GachaPriceListForClient { priceId = new GachaPriceId(3), count = 1,
			prices = new[] { new GachaPriceForClient { id = new GachaPriceId(3), paymentType = GachaPaymentType.GoldTicket, amount = 1, afterDiscountAmount = 1, startsAt = new ServerTime(0), endsAt = Game.Gachas[0].priceLists[0].prices[0].endsAt } } } } });
		var main = WindowScene();
		scene = main.gameObject;
		Seed();
		var lineup = Prefab<LineupGachaWindow>(w =>
		{
			var item = Child<LineupGachaWindowButtonItem>(w, "buttonItemPrefab");
			var button = Child<UIImageLabelButton>(item, "button");
			button.label = button.gameObject.AddComponent<UISysFontLabel>();
			button.gameObject.AddComponent<BoxCollider>();
			// The draw's animation with its stage (off till drawn).
			var stage = new GameObject("Stage");
			stage.transform.parent = Child<GachaAnimation>(w, "animationPrefab").transform;
			stage.SetActive(false);
			Set(Child<GachaAnimation>(w, "animationPrefab"), "stages", new[] { stage });
			var confirm = Child<GachaConfirmDialog>(w, "confirmDialogPrefab");
			foreach (var root in new[] { "valuePriceRoot", "valueHaveRoot", "valueAfterRoot" }) { Named<UISprite>(((GameObject)Get(confirm, root)).transform, "Icon"); Named<UISysFontLabel>(((GameObject)Get(confirm, root)).transform, "Label", "Value"); }
			foreach (var b in new[] { "submitButton", "cancelButton" }) Named<UISysFontLabel>(((GameObject)Get(confirm, b)).transform, "Label");
			var result = Child<GachaResultWindow>(w, "resultWindowPrefab");
			Named<UIButton>(result, "Confirm");
			Child<Component>(result, "m_itemDetailWindow").transform.parent = null;
			Named<UIGrid>(Child<UIDraggablePanel>(result, "m_ItemList"), "Grid");
			// The list item as its prefab holds it (the item script is internal to the game).
			Object.DestroyImmediate(Child<UIDragPanelContents>(result, "m_ListItemPrefab").gameObject);
			var listItem = (Component)typeof(EngineTest).GetMethod("Build", BindingFlags.Static | BindingFlags.NonPublic, new[] { typeof(Type), typeof(Transform), typeof(string), typeof(int), typeof(string[]) })
				.Invoke(null, new object[] { ResultItem, null, "ListItem", 0, new string[0] });
			Named<UISlicedSprite>(Child<ItemIcon>(listItem, "resultItemIcon"), "frame", "frame_plus");
			Set(result, "m_ListItemPrefab", listItem.gameObject.AddComponent<UIDragPanelContents>());
		});
		var gachaWindow = Prefab<NewGachaWindow>();
		Set(gachaWindow, "lineupGachaWindowPrefab", lineup);
		Set(main, "_newGachaWindowPrefab", gachaWindow);

		web = WebServer.StartAt(System.IO.Path.Combine(EngineHost.ResourcesRoot, "URI.txt"));
		var window = main.OpenGachaWindow();
		Frames(() => window.FinishInitialize);
		Assert.Equal(1, window.RareGachas.Count);
		// The rare gacha's row shows its banner once the shipped row's image is loaded.
		Frames(() => ((UISprite)Get(window.GetComponentInChildren<NewGachaWindowItem>(), "banner")).enabled);
		window.OpenLineupGachaWindow(window.RareGachas[0].id);
		var shown = main.Anchor.GetComponentInChildren<LineupGachaWindow>();
		Frames(() => shown.FinishInitialize && shown.GetComponentInChildren<LineupGachaWindowButtonItem>() != null);
		// The lineup's image and its info page, as the shipped gacha rows name them (the web stand-in serves them).
		var banner = Child<UISprite>(shown, "banner");
		Frames(() => banner.transform.localScale == new Vector3(736, 280, 1));
		Click(banner);
		var page = main.Anchor.GetComponentInChildren<WebWindow>();
		Assert.Equal(ShippedTables.GachaWeb + "1/lineup", page.Uri);
		page.Close();
		Click(shown.GetComponentInChildren<LineupGachaWindowButtonItem>().Button);
		RequiredPurchaseDialog shortage = null;
		Frames(() => (shortage = main.Anchor.GetComponentInChildren<RequiredPurchaseDialog>()) != null);

		lock (Game.Accounts) account.VLPoints = 500;
		Click(((GameObject)Get(shortage, "purchaseButton")).transform);
		ChargeVLPointController shop = null;
		Frames(() => (shop = main.Anchor.GetComponentInChildren<ChargeVLPointController>()) != null);
		typeof(ChargeVLPointController).GetMethod("Close", Fields).Invoke(shop, null);
		Frames(() => shown.FinishInitialize && shown.VLPoint.Value == 500);
		Click(shown.GetComponentInChildren<LineupGachaWindowButtonItem>().Button);
		GachaConfirmDialog confirmed = null;
		Frames(() => (confirmed = shown.GetComponentInChildren<GachaConfirmDialog>()) != null && confirmed.SubmitButton != null && confirmed.HaveValue == 500);
		// The draw of a common prize shows the shipped direction's stage, and no draw of it fails.
		string lottery = null;
		Application.LogCallback log = (m, _, t) => { if (t == LogType.Error && m.Contains("totalLottery")) lottery = m; };
		Application.logMessageReceived += log;
		Click(confirmed.SubmitButton.transform);
		Frames(() => shown.GetComponentInChildren<GachaAnimation>()?.transform.Find("Stage").gameObject.activeSelf == true);
		GachaResultWindow result = null;
		Frames(() => (result = main.Anchor.GetComponentInChildren<GachaResultWindow>()) != null);
		Application.logMessageReceived -= log;
		Assert.Null(lottery);
		lock (Game.Accounts)
		{
			Assert.Equal(200, account.VLPoints);
			Assert.Equal((1, 3u), (me.GachaRecords.Count, me.APPotions));
			// The potion, not an item, shows no rarity icon.
			var prize = result.GetComponentsInChildren<Component>().First(x => x.GetType() == ResultItem);
			Assert.Equal(("AP回復薬3個", false), (Child<UISysFontLabel>(prize, "itemName").Text, Child<RarityIcon>(prize, "itemGradeIcon").gameObject.activeSelf));
		}

		// A gacha's lineup opened from its row on the shown tab, with the count it is paid from, and its confirmation.
		(LineupGachaWindow, GachaConfirmDialog) Confirm(NewGachaWindowItem row, string have)
		{
			Click(row);
			LineupGachaWindow lineup = null;
			Frames(() => (lineup = main.Anchor.GetComponentsInChildren<LineupGachaWindow>().FirstOrDefault(x => x.Data.id == row.Data.id && x.FinishInitialize)) != null);
			Assert.Equal(have, Child<UISysFontLabel>(lineup, "haveNumLabel").Text);
			Click(lineup.GetComponentInChildren<LineupGachaWindowButtonItem>().Button);
			GachaConfirmDialog dialog = null;
			Frames(() => (dialog = lineup.GetComponentInChildren<GachaConfirmDialog>()) != null && dialog.SubmitButton != null && dialog.HaveValue == int.Parse(have));
			return (lineup, dialog);
		}
		NewGachaWindowItem Row(string tab, uint id)
		{
			Click((GameObject)Get(window, tab));
			NewGachaWindowItem row = null;
			Frames(() => (row = window.GetComponentsInChildren<NewGachaWindowItem>().FirstOrDefault(x => x.Data.id == new GachaId(id))) != null);
			return row;
		}
		string Prize() { return Child<UISysFontLabel>(main.Anchor.GetComponentsInChildren<GachaResultWindow>().Last().GetComponentsInChildren<Component>().First(x => x.GetType() == ResultItem), "itemName").Text; }

		Game.GachaLineup = new[] { new t_Commodity { category = e_CommodityCategory.GoldGachaTicket, num = 1 } };
		Click((GameObject)Get(shown, "buttonClose"));
		var normal = Row("tabNormal", 2);
		Assert.Equal("あいさつガチャ", Child<UISysFontLabel>(normal, "gachaNameLabel").Text);
		Assert.Equal("150", Child<UISysFontLabel>(window, "haveGreetingPointLabel").Text);
		var (greeted, paid) = Confirm(normal, "150");
		Click(paid.SubmitButton.transform);
		Frames(() => main.Anchor.GetComponentsInChildren<GachaResultWindow>().Length == 2 && greeted.FinishInitialize && Child<UISysFontLabel>(greeted, "haveNumLabel").Text == "50");
		Assert.Equal("金ガチャチケット1枚", Prize());
		Assert.Equal(1, COwnPlayerData.Instance.CountableItems[TicketKind.GoldGacha].Value);
		Click((GameObject)Get(greeted, "buttonClose"));
		Frames(() => Child<UISysFontLabel>(window, "haveGreetingPointLabel").Text == "50");

		Game.GachaLineup = potions;
		var ticketRow = Row("tabTicket", 3);
		Assert.Equal("1", Child<UISysFontLabel>(ticketRow, "leftOnlyTicketNumlabel").Text);
		var (ticketed, twice) = Confirm(ticketRow, "1");
		var drawn = new System.Collections.Generic.List<GachaValidation>();
		CGmClCli.Instance.OnRecvGmsvGachaDrawResult += r => drawn.Add(r.validation);
		Click(twice.SubmitButton.transform);
		Click(twice.SubmitButton.transform);
		Frames(() => drawn.Count == 2 && main.Anchor.GetComponentsInChildren<GachaResultWindow>().Length == 3 && ticketed.FinishInitialize);
		Assert.Equal(new[] { GachaValidation.Success, GachaValidation.TicketShortage }, drawn);
		Assert.Equal("AP回復薬3個", Prize());
		Assert.Equal("0", Child<UISysFontLabel>(ticketed, "haveNumLabel").Text);
		Assert.False(ticketed.GetComponentInChildren<LineupGachaWindowButtonItem>().Button.isEnabled);
		lock (Game.Accounts) Assert.Equal((50, 0, 3, 6u), (me.Greetings.Count + me.GreetingPoints, me.GachaTickets[0], me.GachaRecords.Count, me.APPotions));
	}

	// Records: the my-page's records button asks for the character's gacha payments; the record window (as its
	// prefab holds it) lists each with its rarity and prize, and lifts the darken the button put up.
	[Fact]
	public void RecordsListTheCharactersDraws()
	{
		var me = Enter();
		var main = WindowScene();
		scene = main.gameObject;
		lock (Game.Accounts) me.GachaRecords.Add(new GachaPaymentRecordForClient { paymentType = GachaPaymentType.VLPoint, gachaId = new GachaId(1), paymentDateTime = new ServerTime(1), commodity = Game.GachaLineup[1] });
		var records = Prefab<GachaRecordWindow>(w =>
		{
			var list = Child<GachaRecordList>(w, "recordList");
			list.gameObject.AddComponent<UIDraggablePanel>().gameObject.AddComponent<UIPanel>();
			var grid = Child<UIGridLightWeight>(list, "grid");
			var row = (GameObject)Get(grid, "listItemPrefab");
			row.transform.parent = null;
			foreach (var column in new[] { "DateTime", "GachaKind", "Content" }) Build<GachaRecordColumn>(row.transform, column);
		});
		var go = new GameObject("MypageWindow");
		go.SetActive(false);
		go.transform.parent = main.Anchor.transform;
		var page = go.AddComponent<MypageWindow>();
		typeof(Behaviour).GetField("awoken", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(page, true);
		page.enabled = false;
		Set(page, "recordWindowPrefab", records);
		go.SetActive(true);

		typeof(MypageWindow).GetMethod("OnClickGachaPaymentRecordsButton", Fields).Invoke(page, new object[] { null });
		Assert.Equal(1, main.Darken.Count);
		Frames(() => main.Darken.Count == 0);
		var content = page.GetComponentsInChildren<GachaRecordColumn>().Single(c => c.name == "Content");
		Assert.Equal("C " + CommodityName.GetName(Game.GachaLineup[1]), Child<UISysFontLabel>(content, "text").Text);
	}
}
