/*
 * Holds a raid achievement with its reward state and tells subscribers when that state changes.
 * SetRewardState stores the new state and then raises RefreshEvent with this model; when there are
 * no subscribers, the null check skips the call.
 */
using SolteRex;
using System;

namespace Raid
{
	/// <summary>
	/// Raid戦の実績データ
	/// </summary>
	public sealed class RaidAchievementModel
	{
		private RaidAchievement achievement;
		private RaidAchievementRewardState rewardState;
		private Action<RaidAchievementModel> refreshEvent;

		public RaidAchievementModel(RaidAchievement achievement, RaidAchievementRewardState state)
		{
			this.achievement = achievement;
			rewardState = state;
		}

		public event Action<RaidAchievementModel> RefreshEvent
		{
			add
			{
				this.refreshEvent += value;
			}
			remove
			{
				this.refreshEvent -= value;
			}
		}
		public RaidAchievement Achievement
		{
			get { return this.achievement; }
		}
		public RaidAchievementRewardState State
		{
			get { return this.rewardState; }
		}

		public void SetRewardState(RaidAchievementRewardState state)
		{
			this.rewardState = state;
			if (this.refreshEvent != null)
			{
				// Raised even when the new state equals the old one.
				this.refreshEvent(this);
			}
		}
	}
}
