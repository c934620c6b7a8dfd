/*
 * Holds the client's snapshot of raid state from a raid-info API result. Status, wilderness
 * clearance and owned keys are set only in the constructor. The reward, battle-record and ranking
 * flags start false and are set by callers afterwards.
 */
using System.Collections.Generic;
using System.Linq;
using SolteRex;

namespace Raid
{
    public class RaidCache
    {
        /// <summary>
        /// レイドの現在の状態
        /// </summary>
        public RaidSeasonStatus Status { get; private set; }


        /// <summary>
        /// 荒野をクリアしているかどうか
        /// </summary>
        public bool IsClearedWilderness { get; private set; }


        /// <summary>
        /// 所持しているレイドキー
        /// </summary>
        public Dictionary<RaidKeyId, SendToClientRaidKeyData> Keys { get; private set; }


        /// <summary>
        /// レイド報酬受取可能かどうか
        /// </summary>
        public bool ExistReceivableAchievementRewards { get; set; }


        /// <summary>
        /// 参照可能な戦闘記録があるかどうか
        /// </summary>
        public bool ExistCanSeeBattleRecords { get; set; }


        /// <summary>
        /// 新規のレイドランキングが発表されたかどうか
        /// </summary>
        public bool ExistNewRaidRanking { get; set; }


        /// <summary>
        /// レイドの状態や所持レイドキーなどの初期データをセットする
        /// </summary>
        /// <param name="param">レイド情報取得APIの結果</param>
		public RaidCache(GmsvRaidInfoResult param)
        {
            this.Status = param.status;

            // Indexes owned keys by key id for lookup. A duplicate key id in the result makes
            // ToDictionary throw, so no cache is built.
            this.Keys = param.raidKeys.ToDictionary(x => x.keyId, x => x);

            this.IsClearedWilderness = param.isClearedWilderness;
        }
    }
}
