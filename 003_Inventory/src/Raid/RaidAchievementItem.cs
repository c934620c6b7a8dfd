/*
 * Drives one row of the raid reward list. Refresh stores the model, then writes the condition text
 * from the season's boss name and kill count. Next it fills the reward icons for the reward of the
 * local player's class, up to as many as the slot holds, and sets widget visibility for the
 * receive state. Clicking an icon raises OnClickIcon with the commodity and grade from the latest
 * Refresh. The receive button, wired in Start, sends a receive request for the stored model and
 * notifies the row's grandparent object.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SolteRex;
using UnityEngine;

namespace Raid
{
    // レイド報酬リストの報酬一つを表すコンポーネント
    public class RaidAchievementItem : MonoBehaviour
    {
        [SerializeField]
        private GameObject slotPivot;
        [SerializeField]
        private UIImageLabelButton receiveButton;
        [SerializeField]
        private UISprite clearMark;
        [SerializeField]
        private UISysFontLabel nonattainmentLebel;
        [SerializeField]
        private UISysFontLabel receiveCondition;
        [SerializeField]
        private UISysFontLabel rewardDetail;
        [SerializeField]
        private UISprite newIcon;

        /// <summary>
        /// Starts with an empty handler so the click lambda can raise it without a null check.
        /// </summary>
        public event Action<t_Commodity, e_ItemGrade> OnClickIcon = (commodity, grade) => { };

        /// <summary>
        /// The two-icon layout puts icons at x 52 and x 144; the single-icon position of 98 is
        /// their midpoint, (52 + 144) / 2.
        /// </summary>
        private static readonly Vector3 IconPosition1 = new Vector3(52, 0);
        private static readonly Vector3 IconPosition2 = new Vector3(144, 0);
        private static readonly Vector3 IconPositionCenter = new Vector3(98, 0);

        private RaidAchievementModel achievementModel;

        // アイコンごとに現在の報酬と等級を保持する
        private readonly Dictionary<ItemIcon, KeyValuePair<t_Commodity, e_ItemGrade>> iconRewards =
            new Dictionary<ItemIcon, KeyValuePair<t_Commodity, e_ItemGrade>>();

        /// <summary>
        /// Each later step reads the model stored here, and the reward shown depends on the
        /// player's class at the time of the call.
        /// </summary>
        public void Refresh(RaidAchievementModel model)
        {
            achievementModel = model;

            SetAchievement(achievementModel);
            SetRewardDetail(achievementModel.Achievement.GetReward(COwnPlayerData.Instance.PlayerClass));
            SetRewardState(achievementModel.State);
        }

        // 報酬を受け取るリクエストを送信する
        public void SendReceiveRequest(GameObject go)
        {
            // Sends nothing when Refresh has not yet supplied a model.
            if (achievementModel == null) return;
            CGmClCli.Instance.sendGmsvReceiveRaidAchievementReward(new GmsvReceiveRaidAchievementReward
            {
                raidId = achievementModel.Achievement.Id,
                receiveRewardId = achievementModel.Achievement.RewardId,
            });
            // The request is reported to the row's grandparent through SendMessage, and
            // DontRequireReceiver keeps this silent when no method of that name exists there.
            var receiveRequestObj = transform.parent.gameObject.transform.parent.gameObject;
            receiveRequestObj.SendMessage("OnSendReceiveRequest", SendMessageOptions.DontRequireReceiver);
        }

        //// 受け取り条件等の文章を設定する
        private void SetAchievement(RaidAchievementModel model)
        {
            // Without a season the boss-name slot is empty, while the kill count still fills the
            // second format argument.
            var season = RaidSeasonLoader.Instance.FindSeason(model.Achievement.Id);
            receiveCondition.Text = string.Format(
                RaidAchievementMessages.GetMessage(RaidAchievementMessages.MessageID.Achievement),
                season == null ? string.Empty : season.GetCommonBossName(),
                model.Achievement.Achievement.killCount);
        }

        //// 報酬の受け取り状態を設定する
        private void SetRewardState(RaidAchievementRewardState state)
        {
            // Each state shows exactly one of the not-reached label, the receive button and the
            // clear mark, and the new icon appears only with Receivable. Any other state value
            // leaves visibility as it was.
            switch (state)
            {
                case RaidAchievementRewardState.DontReceive:
                    nonattainmentLebel.gameObject.SetActive(true);
                    receiveButton.gameObject.SetActive(false);
                    clearMark.gameObject.SetActive(false);
                    newIcon.gameObject.SetActive(false);
                    break;

                case RaidAchievementRewardState.Receivable:
                    nonattainmentLebel.gameObject.SetActive(false);
                    receiveButton.gameObject.SetActive(true);
                    clearMark.gameObject.SetActive(false);
                    newIcon.gameObject.SetActive(true);
                    break;

                case RaidAchievementRewardState.Received:
                    nonattainmentLebel.gameObject.SetActive(false);
                    receiveButton.gameObject.SetActive(false);
                    clearMark.gameObject.SetActive(true);
                    newIcon.gameObject.SetActive(false);
                    break;
            }
        }

        // 報酬の詳細表示を設定する
        private void SetRewardDetail(RaidAchievementRewardData reward)
        {
            // Passing true includes inactive icons, so slots hidden earlier can be reused.
            var icons = slotPivot.GetComponentsInChildren<ItemIcon>(true);

            // アイコンのセットと，詳細表示のセットを行う
            for (int i = 0; i < reward.commodities.Length; i++)
            {
                // Commodities beyond the last available icon are skipped rather than shown.
                if (i >= icons.Count()) continue;

                // 報酬のアイテム情報と等級をセットしておく
                var rewardCommodity = reward.commodities[i];
                var grade = ItemRarityUtility.calcItemGrade(rewardCommodity);

                icons[i].gameObject.SetActive(true);
                icons[i].RemovePanel();
                icons[i].SetByCommodity(rewardCommodity);
                icons[i].Rarity = grade;
                icons[i].SetCollider(true);
                // The handler is added once per icon and reads the reward set by the latest Refresh.
                var icon = icons[i];
                // Keys are the icon components themselves. A present key means the handler is
                // already attached, so repeated Refresh calls only replace the stored pair and
                // never stack handlers.
                if (!iconRewards.ContainsKey(icon))
                {
                    UIClickListener.Get(icon.gameObject).onClick += _ =>
                    {
                        var current = iconRewards[icon];
                        OnClickIcon(current.Key, current.Value);
                    };
                }
                iconRewards[icon] = new KeyValuePair<t_Commodity, e_ItemGrade>(rewardCommodity, grade);
            }

            // アイコンの数により詳細文とアイコンパネルの位置を調整する
            if (reward.commodities.Length == 2)
            {
                // Two rewards: the icons go to the left and right positions, and the detail text
                // names both and moves up to y 6.
                var commodityDetailFormat = RaidAchievementMessages.GetMessage(RaidAchievementMessages.MessageID.RewardDetail2);
                icons[0].transform.localPosition = IconPosition1;
                icons[1].transform.localPosition = IconPosition2;
                rewardDetail.Text = string.Format(commodityDetailFormat,
                    CommodityName.GetName(reward.commodities[0]),
                    CommodityName.GetName(reward.commodities[1]));
                var localPosition = rewardDetail.transform.localPosition;
                rewardDetail.transform.localPosition = new Vector3(localPosition.x, 6, localPosition.z);
            }
            else if (reward.commodities.Length == 1)
            {
                // One reward: the icon is centered at x 98 and the text moves down to y -6. Any
                // other count leaves positions and text unchanged.
                var commodityDetailMiddleFormat = RaidAchievementMessages.GetMessage(RaidAchievementMessages.MessageID.RewardDetail1);
                icons[0].gameObject.transform.localPosition = IconPositionCenter;
                rewardDetail.Text = string.Format(commodityDetailMiddleFormat,
                    CommodityName.GetName(reward.commodities[0]));
                var localPosition = rewardDetail.transform.localPosition;
                rewardDetail.transform.localPosition = new Vector3(localPosition.x, -6, localPosition.z);
            }
        }

        private void Start()
        {
            // The receive button responds only once Start has run, and SendReceiveRequest ignores
            // the GameObject it is passed.
            UIClickListener.Get(receiveButton.gameObject).onClick += SendReceiveRequest;
        }
    }
}
