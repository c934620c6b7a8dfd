/*
 * Drives a popup window that shows one item's icon, title and an ItemDetailList body. Awake logs
 * each unset inspector reference, then wires the close button (click or Android back) and the
 * info-switch button. The SetUI overloads accept an id, a source, an instance or a commodity. Each
 * fills the header through SetDetailUI or the commodity path, then hands the body to detailList.
 */
using SolteRex;
using System.Collections.Generic;
using UnityEngine;

public class ItemDetailWindow : MonoBehaviour {
	[SerializeField]
	ItemIcon itemIcon;

	[SerializeField]
	UISysFontLabel titleLabel;

	[SerializeField]
	GameObject closeButton;

	[SerializeField]
	GameObject infoSwitchingButton;
	[SerializeField]
	UISysFontLabel infoSwitchButtonLabel;

	[SerializeField]
	ItemDetailList detailList;

	/// <summary>
	/// Invoked with this window's GameObject just before the window destroys itself.
	/// </summary>
	public UIEventListener.VoidDelegate OnClose;


	void Awake ()
	{
		if(null == itemIcon)
		{
			Debug.LogError("itemIcon is null");
		}

		if(null == titleLabel)
		{
			Debug.LogError("titleLabel is null");
		}

		if(null == closeButton)
		{
			Debug.LogError("closeButton is null");
		}

		if(null == infoSwitchingButton)
		{
			Debug.LogError("infoSwitchingButton is null");
		}

		if(null == infoSwitchButtonLabel)
		{
			Debug.LogError("infoSwitchButtonLabel is null");
		}

		if(null == detailList)
		{
			Debug.LogError("detailList is null");
		}

		// Wiring runs even if a reference is missing; the checks above only log errors.
		UIMixedEventListener.Get (closeButton).SetClickOrAndroidback (Close);

		UIClickListener.Get (infoSwitchingButton).onClick += _ => 
		{
			detailList.SwitchInfo (infoSwitchButtonLabel);
		};
	}

	void Close(GameObject obj)
	{
		if(OnClose != null)
		{
			OnClose (this.gameObject);
		}
		Destroy (this.gameObject);
	}

	public void SetUI(ItemSrcId itemSrcId, e_ItemGrade grade)
	{
		var itemSrc = ItemSrcDataLoader.Instance.Find (itemSrcId);

		SetUI (itemSrc, grade);
	}

	public void SetUI(ItemSrc itemSrc, e_ItemGrade grade)
	{
		this.infoSwitchingButton.SetActive (true);
		SetDetailUI (itemSrc, grade);

		detailList.SetItemInfoUI (itemSrc, grade);
	}

	public void SetUI(ItemInstance item)
	{
		this.infoSwitchingButton.SetActive (true);
		SetDetailUI (item.SrcData, (e_ItemGrade)item.Grade);

		detailList.SetItemInfoUI (item);
	}
	/// <summary>
	/// 装備とかのUIセット
	/// </summary>
	/// <param name="src">Source.</param>
	/// <param name="grade">Grade.</param>
	void SetDetailUI(ItemSrc src, e_ItemGrade grade)
	{
		itemIcon.ItemSrcId = src.Id;
		itemIcon.Attribute = src;
		titleLabel.Text = src.Name;
		itemIcon.Rarity = grade;
		titleLabel.color = ItemRarityUtility.itemGradeColor (grade);
	}

	/// <summary>
	/// ジェム、コモディティのUIセット
	/// </summary>
	/// <param name="commodity">Commodity.</param>
	/// <param name="grade">Grade.</param>
	public void SetUI(t_Commodity commodity, e_ItemGrade grade)
	{
		// Hidden by default; only the equipment branch shows it again.
		infoSwitchingButton.SetActive (false);

		if(commodity.category == e_CommodityCategory.Equip) //装備OK
		{
			infoSwitchingButton.SetActive (true);
			// Equipment commodities reuse the item-source path, treating commodityId as an
			// ItemSrcId.
			SetUI (new ItemSrcId (commodity.commodityId), grade);
		}
		else
		{
			titleLabel.Text = CommodityName.GetName (commodity);
			//レアリティOK
			itemIcon.SetByCommodity (commodity);

			itemIcon.Rarity = grade;

			// Gems list their bonus effects; any other commodity shows its name as the only info
			// row.
			if(commodity.category == e_CommodityCategory.Gem)
			{
				//ジェム
				detailList.SetGemInfoUI (commodity);
			}
			else
			{
				titleLabel.Text = CommodityName.GetName (commodity);

				detailList.SetItemInfoUI (new List<string>{titleLabel.Text});
			}
		}
	}
	
}
