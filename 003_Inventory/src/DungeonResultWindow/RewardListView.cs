/*
 * Adds reward rows to a grid: each call instantiates the row prefab as a child of the grid, calls
 * RemovePanel on it and then fills it from a commodity or a money amount.
 */
using SolteRex;
using UnityEngine;

namespace DungeonResultWindow
{
	public sealed class RewardListView : MonoBehaviour
	{
		[SerializeField]
		private RewardListItem itemPrefab;

		[SerializeField]
		private UIGrid grid;

		public void AddReward(t_Commodity reward)
		{
			RewardListItem rewardListItem = this.AddRewardItem();
			rewardListItem.InitWith(reward);
		}

		public void AddRewardMoney(uint money)
		{
			RewardListItem rewardListItem = this.AddRewardItem();
			rewardListItem.InitWith(money);
		}

		private RewardListItem AddRewardItem()
		{
			RewardListItem rewardListItem = this.itemPrefab.InstantiateAsChildOf(this.grid.gameObject);
			rewardListItem.RemovePanel<RewardListItem>();
			return rewardListItem;
		}
	}
}
