/*
 * Shows one reward entry with its name, count and icon. Treasure boxes are named with their level
 * from the display data, and the name stays blank if no display data is found; other commodities
 * use their true name. A count of zero hides both the number and the "x" label.
 */
using System;
using UnityEngine;
using SolteRex;

namespace Raid
{
	public class RaidResultsItemInfo : MonoBehaviour
	{
		[SerializeField]
		private UISysFontLabel nameLabel;
		[SerializeField]
		private UISysFontLabel numLabel;
		[SerializeField]
		private UISysFontLabel xLabel;
		[SerializeField]
		private UIIconSprite icon;

		private void Awake()
		{
			if (null == this.nameLabel) {
				Debug.LogError("nameLabel is null!!!");
			}
			if (null == this.icon) {
				Debug.LogError("item is null!!!");
			}
		}

		public void Setup(t_Commodity commodity)
		{
			string commodityName = string.Empty;
			switch (commodity.category) {
				case e_CommodityCategory.TreasureBox:
					var display = TreasureBoxDisplayData.GenerateTreasureBoxDisplayData(new TreasureBoxId(commodity.commodityId), Convert.ToUInt32(commodity.num));
					if (display != null) {
						commodityName = display.NameWithLv;
					}
					break;
				default:
					commodityName = CommodityName.GetTrueName(commodity);
					break;
			}
			nameLabel.Text = commodityName;

			if(commodity.num != 0) {
				numLabel.Text = commodity.num.ToString();
			}
			else {
				this.numLabel.gameObject.SetActive(false);
				this.xLabel.gameObject.SetActive(false);
			}
			icon.SetIcon(CommodityIcon.GetIconType(commodity), CommodityIcon.GetIconId(commodity));
		}
	}
}
