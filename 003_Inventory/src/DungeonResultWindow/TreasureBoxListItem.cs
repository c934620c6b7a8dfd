/*
 * Shows one kind of treasure box in a list as its icon and the number of boxes of that kind.
 */
using UnityEngine;

namespace DungeonResultWindow
{
	public sealed class TreasureBoxListItem : MonoBehaviour
	{
		[SerializeField]
		private UIIconSprite icon;

		[SerializeField]
		private UISysFontLabel stackNum;

		public void InitWith(TreasureBoxIconSorter.TreasureBoxIconCount treasureBoxInfomation)
		{
			this.icon.IconId = treasureBoxInfomation.IconID;
			this.stackNum.Text = treasureBoxInfomation.Count.ToString();
		}
	}
}
