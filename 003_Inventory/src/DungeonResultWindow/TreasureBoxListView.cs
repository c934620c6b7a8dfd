/*
 * Lists dropped treasure boxes in a grid, one row per entry of a sorted list.
 */
using SolteRex;
using System.Collections.Generic;
using UnityEngine;

namespace DungeonResultWindow
{
	public sealed class TreasureBoxListView : MonoBehaviour
	{
		[SerializeField]
		private TreasureBoxListItem itemPrefab;

		[SerializeField]
		private UIGrid grid;

		public void InitWith(CTreasureBox dropTreasureBoxesInformation)
		{
			Dictionary<TreasureBoxId, uint> treasureBoxes = dropTreasureBoxesInformation.GetTreasureBoxes();
			// The box-to-count map is reordered by TreasureBoxIconSorter for display. Each
			// resulting entry becomes a row in that order, parented to the grid and stripped of
			// its own panel.
			List<TreasureBoxIconSorter.TreasureBoxIconCount> list = TreasureBoxIconSorter.TreasureBoxesSortByCategoryForDisplay(treasureBoxes);
			foreach (TreasureBoxIconSorter.TreasureBoxIconCount current in list)
			{
				TreasureBoxListItem treasureBoxListItem = this.itemPrefab.InstantiateAsChildOf(this.grid.gameObject);
				treasureBoxListItem.RemovePanel<TreasureBoxListItem>();
				treasureBoxListItem.InitWith(current);
			}
		}
	}
}
