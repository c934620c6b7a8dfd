/*
 * Lists the point products that can be bought and starts store billing when one is clicked. Start
 * wires up the close button, subscribes OnCharged to both charge responses, sends each paid
 * purchase to the Google Play charge call or the generic charge call by device kind, and fetches
 * the product master. ShowProducts runs only after that fetch succeeds. A response of either kind
 * closes the window.
 */
using System;
using System.Linq;
using SolteRex;
using UnityEngine;

/// <summary>
/// ポイント購入画面。課金サーバーから商品一覧を取得して並べ、選ばれた商品をストアに購入要求する。
/// 購入はストア → ProvisionAction → VLPointChargeManager → 課金サーバーの順に進み、
/// 付与されたときだけ画面を閉じる。閉じると OnClose を呼んで破棄される。
/// </summary>
public class ChargeVLPointController : MonoBehaviour
{
	/// <summary>
	/// 1商品分: 子に "Point" "Price" "Description" ラベルを持つボタン
	/// </summary>
	[SerializeField]
	private GameObject productItemPrefab;
	[SerializeField]
	private UIGrid productGrid;
	[SerializeField]
	private GameObject closeButton;

	public event Action OnClose = () => {};

	private void Start()
	{
		UIMixedEventListener.Get(closeButton).SetClickOrAndroidback(_ => Close());

		var main = MainSystem.Instance;
		main.VLPointCharger.OnRecvPurchaseChargeVLPointResponse += OnCharged;
		main.VLPointCharger.OnRecvPurchaseChargeVLPointForGooglePlayResponse += OnCharged;
		// 決済の済んだ購入はここから課金サーバーへ送られる
		main.StoreController.SetupProvisionAction(info =>
		{
			if (main.PurchaseDeviceKind == e_PurchaseDeviceKind.Android)
				main.VLPointCharger.ChargeVLPointForGooglePlay(main.PurchaseDeviceKind, info);
			else
				main.VLPointCharger.ChargeVLPoint(main.PurchaseDeviceKind, info);
		});
		main.StartTask(main.PuClMediator.GetVLPointProductMasterAsync(main.DeviceType)
			.OnComplete(t =>
			{
				// Skips the rest on a failed fetch, or when the window was destroyed while
				// waiting; Unity's == null is true for destroyed objects.
				if (t.Error != null || this == null)
					return;
				main.VLPointCharger.VLPointProductlist = new System.Collections.Generic.List<VLPointProductMaster>(t.Result.VLPointProductMst);
				ShowProducts();
			}));
	}

	private void OnDestroy()
	{
		var main = MainSystem.Instance;
		// With no MainSystem instance there is nothing to unsubscribe from.
		if (main == null)
			return;
		main.VLPointCharger.OnRecvPurchaseChargeVLPointResponse -= OnCharged;
		main.VLPointCharger.OnRecvPurchaseChargeVLPointForGooglePlayResponse -= OnCharged;
	}

	/// <summary>
	/// 出品中の商品だけを並べる
	/// </summary>
	private void ShowProducts()
	{
		foreach (var product in MainSystem.Instance.VLPointCharger.VLPointProductlist.Where(p => p.IsExhibition))
		{
			var item = productItemPrefab.InstantiateAsChildOf(productGrid.gameObject);
			// Shows paid plus free points, so 100 paid and 10 free display as 110.
			item.FindChildAs<UISysFontLabel>("Point").Text = (product.Point.Value + product.GratisPoint.Value).ToString();
			item.FindChildAs<UISysFontLabel>("Price").Text = product.Price.Value.ToString();
			item.FindChildAs<UISysFontLabel>("Description").Text = product.Description;
			// Copied to a local so that each button's click bills its own product.
			var productId = product.ProductId.Value;
			UIClickListener.Get(item).onClick += _ => MainSystem.Instance.StoreController.RequestBilling(productId, 0);
		}
		productGrid.Reposition();
	}

	/// <summary>
	/// Generic so that one handler fits both response types; the response content is ignored.
	/// </summary>
	private void OnCharged<T>(T response)
	{
		Close();
	}

	private void Close()
	{
		OnClose();
		Destroy(gameObject);
	}
}
