/*
 * Fills one reward row either from a commodity or from a money amount, setting the icon, its
 * rarity badge and a name label colored by item grade.
 */
using System;
using SolteRex;
using UnityEngine;

namespace DungeonResultWindow
{
	public sealed class RewardListItem : MonoBehaviour
	{
		[SerializeField]
		private ItemIcon icon;

		[SerializeField]
		private UISysFontLabel itemName;

		private static readonly MulId MoneyIconId = new MulId(100u, 90u, 70u);

		public void InitWith(t_Commodity reward)
		{
			this.icon.SetByCommodity(reward);
			e_ItemGrade itemGrade = e_ItemGrade.Common;
			// Only equip-category commodities are looked up in the item data. Equipment items
			// there get their grade and rarity badge, while everything else keeps the Common color
			// and no badge.
			bool flag = reward.category == e_CommodityCategory.Equip;
			if (flag)
			{
				ItemSrc itemSrc = ItemSrcDataLoader.Instance.Find(new ItemSrcId(reward.commodityId));
				bool isEquipmentItem = itemSrc.IsEquipmentItem;
				if (isEquipmentItem)
				{
					itemGrade = ItemRarityUtility.calcItemGrade(itemSrc);
					this.icon.Rarity = new e_ItemGrade?(itemGrade);
				}
				else
				{
					this.icon.DisplayRarityIcon = false;
					this.icon.Rarity = null;
				}
				this.icon.Attribute = itemSrc;
			}
			else
			{
				this.icon.DisplayRarityIcon = false;
				this.icon.Rarity = null;
			}
			this.itemName.Text = CommodityName.GetName(reward);
			this.itemName.color = ItemRarityUtility.itemGradeColor(new e_ItemGrade?(itemGrade));
		}

		public void InitWith(uint money)
		{
			this.icon.IconId = RewardListItem.MoneyIconId;
			this.icon.DisplayRarityIcon = false;
			this.icon.Rarity = null;
			this.icon.Attribute = null;
			this.itemName.color = ItemRarityUtility.itemGradeColor(new e_ItemGrade?(e_ItemGrade.Common));
			// Groups digits by the current culture, so 12345 shows as 12,345 where commas group
			// digits.
			this.itemName.Text = money.ToString("0,#");
		}
	}
}
