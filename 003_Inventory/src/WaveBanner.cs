/*
 * Shows a dungeon wave banner with the wave count and at most one reward, then destroys itself
 * when its animation stops. InitWith fills the wave view, picks a reward, hands it to SetupReward,
 * toggles the reward panel and starts DestroySelf. Awake must have cached the Animation component
 * before DestroySelf runs.
 */
using System.Collections;
using SolteRex;
using UnityEngine;

class WaveBanner : MonoBehaviour
{
    [SerializeField] private DungeonResultWindow.WaveCountView waveCountView;
    [SerializeField] private ItemIcon itemIcon;
    [SerializeField] private UISysFontLabel clearText;
    [SerializeField] private UISysFontLabel getNumText;
    [SerializeField] private UISprite frame;
    [SerializeField] private GameObject rewardPanel;

    /// <summary>
    /// Null when the object has no Animation component, in which case DestroySelf destroys the
    /// banner after one frame.
    /// </summary>
    private Animation _animation;

    private void Awake()
    {
        this._animation = this.GetComponent<Animation>();
    }

    public void InitWith(GmsvShowDungeonWaveBanner param, uint maxWaveCount)
    {
        this.waveCountView.InitWith(param.index, maxWaveCount);
        var hasReward = false;

        var rewardData = RewardDataLoader.Instance.FindRewardData(RewardSceneType.DungeonMission, param.rewardID);

        if (rewardData != null)
        {
            var rewards = RewardDataLoader.Instance.GetRewardCommoditiesByClass(COwnPlayerData.Instance.PlayerClass, rewardData);

            // Class-specific commodities take precedence and only the first is shown; if there are
            // none, a positive m_Money becomes a Money commodity; otherwise the panel is hidden.
            if (0 < rewards.Length)
            {
                this.SetupReward(rewards[0]);
                hasReward = true;
            }
            else if (0 < rewardData.m_Money)
            {
                var commodity = new t_Commodity
                {
                    category = e_CommodityCategory.Money,
                    num = (int)rewardData.m_Money,
                    iconType = new CommodityIconType(1),
                };

                this.SetupReward(commodity);
                hasReward = true;
            }
        }

        this.rewardPanel.SetActive(hasReward);

        // Started last, so destruction waits for the animation that plays after the banner is
        // filled.
        StartCoroutine(this.DestroySelf());
    }

    private void SetupReward(t_Commodity reward)
    {
        this.itemIcon.SetByCommodity(reward);

        // The grade given is used unless the reward is equipment; equipment gets a recomputed
        // grade plus its source id and attribute data.
        var itemGrade = reward.grade;

        // 達成報酬が装備品の場合はレアリティ計算を行う。
        if (reward.category == e_CommodityCategory.Equip)
        {
            itemGrade = ItemRarityUtility.calcItemGrade(reward);

            var itemSrcId = new ItemSrcId(reward.commodityId);

            this.itemIcon.ItemSrcId = itemSrcId;
            this.itemIcon.Attribute = ItemSrcDataLoader.Instance.Find(itemSrcId);
        }

        this.itemIcon.Rarity = itemGrade;

        var getNumFormat = MessageDataLoader.Instance.GetString(
            MessageDataSheetNames.SYS2,
            new MessageDataId(35u, 0u, 1u));

        // The format's placeholder receives the count, so a reward with num 3 shows 3.
        this.getNumText.Text = string.Format(getNumFormat, reward.num);
    }

    private IEnumerator DestroySelf()
    {
        // A do-while, so the first check of isPlaying comes only after one yielded frame, giving
        // the animation time to start.
        do
        {
            if (null == this._animation)
            {
                Destroy(this.gameObject);
                yield break;
            }

            yield return null;
        } while (this._animation.isPlaying);

        Destroy(this.gameObject);
    }
}
