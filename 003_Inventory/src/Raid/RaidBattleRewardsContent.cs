/*
 * Lists a raid's rewards, with one RaidBattleRewardItem per reward showing its kind and a merged,
 * category-sorted list of commodities. Setup destroys the old items before adding new ones, and
 * arrangeCommodityData does the merging.
 */
using UnityEngine;
using System.Collections.Generic;
using SolteRex;
using System.Linq;

namespace Raid
{
    public class RaidBattleRewardsContent : MonoBehaviour
    {
        GameObject parent
        {
            get { return table.gameObject; }
        }

        [SerializeField]
        UITable table;

        [SerializeField]
        UIDraggablePanel scrollPanel;

        [SerializeField]
        RaidBattleRewardItem rewardPrefab;

        void Start()
        {
            table.Reposition();
        }

        void Awake()
        {
            if (null == table)
            {
                Debug.LogError("table is null!!!");
            }
            if (null == scrollPanel)
            {
                Debug.LogError("scrollPanel is null!!!");
            }
            if (null == rewardPrefab)
            {
                Debug.LogError("rewardPrefab is null!!!");
            }
        }

        public void Setup(RaidBattleRewardInfo info)
        {
            foreach (Transform t in table.transform)
            {
                Object.Destroy(t.gameObject);
            }

            foreach (var reward in info.rewards)
            {
                var rewardItem = rewardPrefab.InstantiateAsChildOf(parent);
                rewardItem.RemovePanel();
                rewardItem.SetRewardKind(reward.kind);
                rewardItem.AddCommodities(arrangeCommodityData(reward.commodities));
            }

            table.Reposition();
        }

        /// <summary>
        /// Entries with commodityId 0 are summed per category. Card and TreasureBox entries always
        /// stay separate. All other entries are summed per category and id. Each sum is added into
        /// the first input object of its group, so the caller's commodities are modified. An empty
        /// input gives an empty array.
        /// </summary>
        t_Commodity[] arrangeCommodityData(t_Commodity[] commodities)
        {
            var dic = new Dictionary<e_CommodityCategory, t_Commodity>();
            var list = new List<t_Commodity>();
            foreach (var commodity in commodities)
            {
                if (commodity.commodityId == 0)
                {
                    t_Commodity existing;
                    if (dic.TryGetValue(commodity.category, out existing))
                    {
                        // Example: two id-0 entries of one category with num 100 and 50 leave one
                        // entry with num 150.
                        existing.num = existing.num + commodity.num;
                    }
                    else
                    {
                        dic.Add(commodity.category, commodity);
                    }
                }
                else
                {
                    // 以下の報酬はバラバラに扱う
                    if (commodity.category == e_CommodityCategory.Card || commodity.category == e_CommodityCategory.TreasureBox)
                    {
                        list.Add(commodity);
                        continue;
                    }

                    // There is at most one match here, because a non-Card, non-TreasureBox pair is
                    // appended only once. The check inside the loop repeats this filter.
                    var items = list.Where(w => w.category == commodity.category && w.commodityId == commodity.commodityId);
                    if (items.Count() == 0)
                    {
                        list.Add(commodity);
                        continue;
                    }

                    foreach (var item in items)
                    {
                        if (item.category != commodity.category || item.commodityId != commodity.commodityId)
                        {
                            continue;
                        }

                        item.num = item.num + commodity.num;
                    }
                }
            }

            // The id-0 totals are appended after the id-specific entries. OrderBy is stable, so
            // within a category the totals come after those entries.
            list.AddRange(dic.Select(w => w.Value).ToList());

            return list.Select(x => x).OrderBy(x => x.category).ToArray();
        }
    }
}
