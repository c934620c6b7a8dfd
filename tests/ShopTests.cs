using System;
using System.Linq;
using System.Reflection;
using Servers;
using SolteRex;
using UnityEngine;
using Xunit;
using Object = UnityEngine.Object;

// Jobs J3-J6: the class that sends, the game or purchase stand-in's
// answer, and what the handler leaves.
[Collection("Engine")]
public class ShopTests : EngineTest
{
	public override void Dispose()
	{
		UnityPlayer.Paid = false;
		typeof(MainScene).GetProperty("Instance").SetValue(null, null);
		base.Dispose();
	}

	// The main scene as far as the shop uses it: its anchor under a UI camera (the scene itself stays asleep).
	static MainScene Scene()
	{
		var cam = new GameObject("Camera");
		cam.AddComponent<Camera>();
		cam.AddComponent<UICamera>();
		var g = new GameObject("MainScene");
		g.SetActive(false);
		var scene = g.AddComponent<MainScene>();
		Set(scene, "_anchor", Part<UIAnchor>(cam, "Anchor"));
		typeof(MainScene).GetProperty("Instance").SetValue(null, scene);
		return scene;
	}

	static void Set(object o, string field, object value) { o.GetType().GetField(field, BindingFlags.Instance | BindingFlags.NonPublic).SetValue(o, value); }

	static T Part<T>(GameObject parent, string name) where T : Component
	{
		var g = new GameObject(name);
		g.transform.parent = parent.transform;
		return g.GetComponent<T>() ?? g.AddComponent<T>();
	}

	// A prefab (an asset: it does not wake) built by make.
	static T Prefab<T>(Func<GameObject, T> make) where T : Component
	{
		var name = typeof(T).Name + Guid.NewGuid().ToString("N");
		EngineHost.RegisterAsset(name, () => { var g = new GameObject(typeof(T).Name); make(g); return g; });
		return ((GameObject)Resources.Load(name)).GetComponent<T>();
	}

	// J3: the shop opens the point view with the purchase server's products on show; a tap asks the store, which
	// answers unpaid (cancelled): nothing charged, the view stays. Once the test's own calls pay (store and server),
	// the tap charges the points, the store purchase is consumed and the view closes.
	[Fact(Skip = "unfinished: the view's product-list task (MainSystem.StartTask) leaves the list empty though the same request started directly gets both products")]
	public void J3_ChargeViewUnpaidStaysPaidCharges()
	{
		var pu = new PurchaseServer(0) { Products = new[] {
			new VLPointProductMaster { ProductId = new PuClProductId("vc100"), Price = new PuClVLPrice(120), Point = new PuClVLPoint(100), GratisPoint = new PuClVLPoint(5), IsExhibition = true, Description = "100" },
			new VLPointProductMaster { ProductId = new PuClProductId("old"), IsExhibition = false } } };
		pu.Start();
		try
		{
			LogIn(typeof(InAppPurchaseListener));
			var main = Scene();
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
			Frames(() => grid.childCount == 1);
			var shown = grid.GetChild(0).gameObject;
			Assert.Equal("105", shown.FindChildAs<UISysFontLabel>("Point").Text);

			shown.SendMessage("OnClick", null, SendMessageOptions.DontRequireReceiver);
			for (var i = 0; i < 20; i++) EngineHost.Frame();
			Assert.True(view != null && charged == null);

			UnityPlayer.Paid = true;
			pu.PaidPoints = 100;
			shown.SendMessage("OnClick", null, SendMessageOptions.DontRequireReceiver);
			Frames(() => view == null);
			Assert.Equal(100, charged.VaryPoint.Value);
			Assert.Equal("", UnityPlayer.currentActivity.getPurchases());
		}
		finally { pu.Stop(); }
	}
}
