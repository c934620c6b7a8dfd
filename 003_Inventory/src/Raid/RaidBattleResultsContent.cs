/*
 * Fills a scrolling grid with the rows of a raid's result screen. The caller assigns the four
 * player properties and then calls Setup with the battle info. Setup clears the grid and adds a
 * row for each figure present, skipping zero values and unset players, then lays out the grid and
 * resets the scroll. Awake only logs Inspector references that were left unset.
 */
using SolteRex;
using UnityEngine;

namespace Raid
{
    public class RaidBattleResultsContent : MonoBehaviour
    {
        [SerializeField]
        UIGrid grid;
        /// <summary>
        /// Rows are instantiated under the grid's own object so that Reposition lays them out.
        /// </summary>
        GameObject parent
        {
            get { return grid.gameObject; }
        }

        [SerializeField]
        UIDraggablePanel scrollPanel;

        [SerializeField]
        RaidResultsPlayerInfo playerInfoPrefab;
        /// <summary>
        /// Set these before Setup; a property left null omits its row.
        /// </summary>
        public t_MypageData RaidRequester { set; get; }
        public t_MypageData LastHitUser { set; get; }
        public RaidDamageRankingRanker MyRank { set; get; }
        public RaidDamageRankingRanker TopRankUser { set; get; }

        [SerializeField]
        RaidResultsSelfInfo selfInfoPrefab;

        [SerializeField]
        RaidResultsGainPoints gainPointsPrefab;

        [SerializeField]
        RaidResultsSingleValue singleValuePrefab;

        /// <summary>
        /// Missing references are only logged, so Setup would still throw when it reaches them.
        /// </summary>
        void Awake()
        {
            if (null == grid)
            {
                Debug.LogError("grid is null!!!");
            }
            if (null == scrollPanel)
            {
                Debug.LogError("scrollPanel is null!!!");
            }
            if (null == playerInfoPrefab)
            {
                Debug.LogError("playerInfoPrefab is null!!!");
            }
            if (null == selfInfoPrefab)
            {
                Debug.LogError("selfInfoPrefab is null!!!");
            }
            if (null == gainPointsPrefab)
            {
                Debug.LogError("gainPointsPrefab is null!!!");
            }
            if (null == singleValuePrefab)
            {
                Debug.LogError("singleValuePrefab is null!!!");
            }
        }

        public void Setup(RaidBattleResultInfo info)
        {
            // Clears the rows left by an earlier Setup so that repeated calls don't stack rows.
            grid.transform.DestroyChildren();

            // 獲得ギルドポイント
            if (info.guildPoint.Value != 0)
            {
                // Raid ranking points appear only together with a nonzero guild point total.
                var guildPointInfo = gainPointsPrefab.InstantiateAsChildOf(parent);
                guildPointInfo.RemovePanel();
                // Row names carry numeric prefixes in the order the rows are added, so a grid
                // sorted by name keeps the same sequence.
                guildPointInfo.name = "00_point";
                guildPointInfo.Setup(info.guildPoint, info.raidRankingPoint);
            }

            // 自分のダメージ参加
            if (MyRank != null)
            {
                var dealerInfo = selfInfoPrefab.InstantiateAsChildOf(parent);
                dealerInfo.RemovePanel();
                dealerInfo.name = "01_SelfInfo";
                dealerInfo.Setup(RaidMessages.GetMessage(RaidMessages.MessageID.Result_SelfDamage), MyRank.damage);
            }

            // ダメージ貢献プレイヤー
            if (TopRankUser != null)
            {
                // Only the top-ranked row shows a damage value. The last-hit and requester rows
                // use the same prefab without it.
                var topRankUserInfo = playerInfoPrefab.InstantiateAsChildOf(parent);
                topRankUserInfo.RemovePanel();
                topRankUserInfo.gameObject.name = "02_TopRankPlayer";
                topRankUserInfo.Setup(RaidMessages.GetMessage(RaidMessages.MessageID.Result_ContributionPlayer), TopRankUser.name, TopRankUser.level, TopRankUser.class_, TopRankUser.damage);
            }

            // ラストアタック
            if (LastHitUser != null)
            {
                var lastHitUserInfo = playerInfoPrefab.InstantiateAsChildOf(parent);
                lastHitUserInfo.RemovePanel();
                lastHitUserInfo.gameObject.name = "03_LastHitPlayer";
                // The mypage data stores the class as a number, so it is cast to e_Class for
                // display.
                lastHitUserInfo.Setup(RaidMessages.GetMessage(RaidMessages.MessageID.Result_LastHitPlayer), LastHitUser.m_name, LastHitUser.m_level, (e_Class)LastHitUser.m_class);
            }

            // リクエスター
            if (RaidRequester != null)
            {
                var requesterInfo = playerInfoPrefab.InstantiateAsChildOf(parent);
                requesterInfo.RemovePanel();
                requesterInfo.gameObject.name = "04_Requestor";
                requesterInfo.Setup(Raid.BattleRecord.RaidMessage.Requestor, RaidRequester.m_name, RaidRequester.m_level, (e_Class)RaidRequester.m_class);
            }

            // 参加者数
            if (info.totalEntrant != 0)
            {
                var entrantInfo = singleValuePrefab.InstantiateAsChildOf(parent);
                entrantInfo.RemovePanel();
                entrantInfo.gameObject.name = "10_TotalEntrant";
                entrantInfo.Setup(RaidMessages.GetMessage(RaidMessages.MessageID.Result_TotalMember_Title), string.Format(RaidMessages.GetMessage(RaidMessages.MessageID.Result_TotalMember_Value), info.totalEntrant));
            }

            // Repositions only after all rows exist, then resets the scroll so it starts aligned
            // to the new content.
            grid.Reposition();
            scrollPanel.ResetPosition();
        }
    }
}
