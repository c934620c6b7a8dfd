/*
 * SetCommodities adds one row under the grid per tuple. Each row's icon is set from the commodity
 * and its Text label from the string, and the grid is repositioned once at the end. The alert
 * starts blank. The close button or Android back destroys the window.
 */
using System;
using System.Collections.Generic;
using SolteRex;
using UnityEngine;

/// <summary>
/// 受け取った報酬の一覧ウィンドウ。各行に報酬のアイコンと説明文を並べ、閉じるボタンで破棄する。
/// </summary>
public class CommodityList : MonoBehaviour
{
	[SerializeField]
	private UISysFontLabel titleLabel;
	[SerializeField]
	private UISysFontLabel alertLabel;
	[SerializeField]
	private UIGrid grid;
	/// <summary>
	/// 1行分: 子に ItemIcon と "Text" ラベルを持つ
	/// </summary>
	[SerializeField]
	private GameObject itemPrefab;
	[SerializeField]
	private GameObject closeButton;

	private void Awake()
	{
		alertLabel.Text = string.Empty;
		UIMixedEventListener.Get(closeButton).SetClickOrAndroidback(_ => Destroy(gameObject));
	}

	public void SetTitle(string title)
	{
		titleLabel.Text = title;
	}

	public void SetAlert(string alert)
	{
		alertLabel.Text = alert;
	}

	public void SetAlertColor(Color color)
	{
		alertLabel.color = color;
	}

	/// <summary>
	/// Item2 は行に表示する説明文
	/// </summary>
	public void SetCommodities(List<Tuple<t_Commodity, string>> commodities)
	{
		foreach (var commodity in commodities)
		{
			// Rows are only ever added, so a second call appends its rows after the first set.
			var item = itemPrefab.InstantiateAsChildOf(grid.gameObject);
			item.GetComponentInChildren<ItemIcon>().SetByCommodity(commodity.Item1);
			item.FindChildAs<UISysFontLabel>("Text").Text = commodity.Item2;
		}
		grid.Reposition();
	}
}
