/*
 * Builds the raid battle record list: one item per view model is created under the child grid
 * found in Awake, each item is subscribed to its view model's RefreshEvent so that later changes
 * redraw it, and the grid is repositioned once after all items are added.
 */
using System.Collections.Generic;
using UnityEngine;

namespace Raid
{
	/// <summary>
	/// Raid戦結果のリストを表示する
	/// </summary>
	public class BattleRecordListView : MonoBehaviour
	{
		[SerializeField]
		private BattleRecordItem contentPrefab;

		private UIGrid grid;
		
		/// <summary>
		/// 戦闘結果からリストを生成する
		/// </summary>
		/// <param name="viewModels">Viewモデル</param>
		public void CreateBattleRecordFromViewModel(List<BattleRecordViewModel> viewModels)
		{
			foreach (var viewModel in viewModels)
			{
				this.AddBattleRecord(viewModel);
			}
			// Repositioning once after the loop lays out all new items in a single pass.
			this.grid.Reposition();
		}
		
		private void Awake()
		{
			this.grid = transform.GetComponentInChildren<UIGrid>();
		}

		/// <summary>
		/// 戦績を追加する
		/// </summary>
		/// <param name="viewModel">Viewモデル</param>
		/// <returns>戦績(Item)</returns>
		private BattleRecordItem AddBattleRecord(BattleRecordViewModel viewModel)
		{
			var recordItem = this.contentPrefab.InstantiateAsChildOf(this.grid);
			recordItem.Refresh(viewModel.BattleRecord);
			viewModel.RefreshEvent += recordItem.Refresh;

			recordItem.SetBattleRecordViewModel(viewModel);
			
			return recordItem;
		}
	}
}
