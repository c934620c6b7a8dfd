/*
 * Purchase runs OnClickPurchase and then destroys the dialog. Close or Android back only destroys
 * it.
 */
using System;
using UnityEngine;

/// <summary>
/// ポイント不足ダイアログ。購入ボタンで OnClickPurchase を呼び、どちらのボタンでも閉じる。
/// </summary>
public class RequiredPurchaseDialog : MonoBehaviour
{
	[SerializeField]
	private GameObject purchaseButton;
	[SerializeField]
	private GameObject closeButton;

	public event Action OnClickPurchase = () => {};

	private void Awake()
	{
		UIClickListener.Get(purchaseButton).onClick += _ =>
		{
			OnClickPurchase();
			Destroy(gameObject);
		};
		UIMixedEventListener.Get(closeButton).SetClickOrAndroidback(_ => Destroy(gameObject));
	}
}
