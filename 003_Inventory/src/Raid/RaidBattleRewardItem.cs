/*
 * One reward block on a result screen: a label saying why the reward was given, and a table of
 * item rows. The caller sets the kind and adds commodities, and Awake finds the table that
 * AddCommodities fills.
 */
using SolteRex;
using UnityEngine;

namespace Raid
{
    public class RaidBattleRewardItem : MonoBehaviour
    {
        [SerializeField]
        RaidResultsItemInfo itemInfoPrefab;

        [SerializeField]
        UISysFontLabel rewardKindLabel;

        UITable table;

        void Awake()
        {
            table = GetComponentInChildren<UITable>();
        }

        void Start()
        {
            this.RemovePanel();
        }

        /// <summary>
        /// Commodities whose display name is null or empty get no row. Example: given three
        /// commodities where one has no name, two rows are added. The table is repositioned once,
        /// after all rows exist.
        /// </summary>
        public void AddCommodities(t_Commodity[] commodities)
        {
            foreach (var e in commodities)
            {
                if (string.IsNullOrEmpty(CommodityName.GetName(e)))
                {
                    continue;
                }

                var item = itemInfoPrefab.InstantiateAsChildOf(table.gameObject);
                item.RemovePanel();
                item.Setup(e);
            }
            table.Reposition();
        }

        /// <summary>
        /// Any kind not listed in the switch leaves the label's previous text in place.
        /// </summary>
        public void SetRewardKind(e_RaidRewardKind kind)
        {
            switch (kind)
            {
                case e_RaidRewardKind.Success:
                    rewardKindLabel.Text = RaidMessages.GetMessage(RaidMessages.MessageID.Result_Success);
                    break;
                case e_RaidRewardKind.Creator:
                    rewardKindLabel.Text = RaidMessages.GetMessage(RaidMessages.MessageID.Result_Creator);
                    break;
                case e_RaidRewardKind.Entrant:
                    rewardKindLabel.Text = RaidMessages.GetMessage(RaidMessages.MessageID.Result_Entrant);
                    break;
                case e_RaidRewardKind.LastHit:
                    rewardKindLabel.Text = RaidMessages.GetMessage(RaidMessages.MessageID.Result_LastHit);
                    break;
                case e_RaidRewardKind.Damage:
                    rewardKindLabel.Text = RaidMessages.GetMessage(RaidMessages.MessageID.Result_Damage);
                    break;
                case e_RaidRewardKind.Contribution:
                    rewardKindLabel.Text = RaidMessages.GetMessage(RaidMessages.MessageID.Result_Contribution);
                    break;
            }
        }
    }
}
