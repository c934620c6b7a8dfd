/*
 * Wraps one RaidBattleRecord for the record list. Marking it claimed changes the record itself and
 * notifies RefreshEvent listeners.
 */
using System;
using SolteRex;

namespace Raid
{
    public class BattleRecordViewModel
    {
        public event Action<RaidBattleRecord> RefreshEvent;

        RaidBattleRecord record;
        public RaidBattleRecord BattleRecord
        {
            get { return record; }
        }

        public BattleRecordViewModel(RaidBattleRecord record)
        {
            this.record = record;
        }

        /// <summary>
        /// Changes the wrapped record in place, so later BattleRecord reads see the claimed state.
        /// </summary>
        public void UpdateRewardStateToReceive()
        {
            record.rewardState = RaidResultRewardState.Receive;
            RefreshEvent?.Invoke(record);
        }
    }
}
