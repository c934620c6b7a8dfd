/*
 * Fills a dungeon info panel with two grids of item icons: first-clear rewards, and pickup drop
 * items. Awake records the pickup panel's default position and background scale. ChangeWindowStyle
 * applies those defaults for normal dungeons, or the inspector's wave-mode values for wave
 * dungeons, which also hide the first-reward panel. InitWith sets that layout and then refills the
 * grids. Each fill destroys the old icons, clones new ones from one prefab, names them Item00,
 * Item01 and so on, then repositions and centres the grid. Clicking an icon opens an
 * ItemDetailWindow as a child of this panel.
 */
using System.Collections.Generic;
using SolteRex;
using UnityEngine;

public class DungeonRewardAndDropItemsInfo : MonoBehaviour
{
    [SerializeField]
    UIGrid firstRewardTable;

    [SerializeField]
    UIGrid pickupDropItemTable;

    [SerializeField]
    ItemIcon itemIconPrefab;

    [SerializeField]
    UISprite checkMark;

    [SerializeField]
    UISprite disablePanel;

    [SerializeField]
    UIPanel firstRewardPanel;

    [SerializeField]
    UIPanel pickupDropItemPanel;

    [SerializeField]
    UISlicedSprite pickupDropItemBg;

    /// <summary>
    /// Layout used only for wave dungeons; normal dungeons get the values captured in Awake.
    /// </summary>
    [SerializeField]
    Vector3 pickupWaveModePanelPos;

    [SerializeField]
    Vector3 pickupWaveModeBgScale;

    /// <summary>
    /// Captured in Awake, which must run before the first InitWith, or a later non-wave call
    /// restores zero vectors.
    /// </summary>
    Vector3 defaultPickupPanelPos;

    Vector3 defaultPickupBgScale;


    static readonly Vector2 iconScale = new Vector2(72f, 72f);
    /// <summary>
    /// Two-digit padding keeps names in index order when compared as text (Item09 before Item10),
    /// up to 100 icons.
    /// </summary>
    static readonly string tableItemNameFormat = "Item{0:00}";

    void AddCheckMark(ItemIcon icon)
    {
        // The check mark template is cloned onto each icon and activated, so the template itself
        // can stay inactive.
        UISprite instance = checkMark.InstantiateAsChildOf(icon.gameObject);
        instance.gameObject.SetActive(true);
        Transform t = instance.transform;
        t.localPosition = new Vector3(-20, 28, -4);
        t.localScale = new Vector3(40, 40, 1);
    }

    void HideIcon(ItemIcon icon)
    {
        // At 74 by 74 the overlay covers a 72-unit icon with one unit to spare on each side, at
        // the same z of -4 as the check mark.
        UISprite instance = disablePanel.InstantiateAsChildOf(icon.gameObject);
        instance.gameObject.SetActive(true);
        instance.transform.localPosition = new Vector3(0f, 0f, -4);
        instance.transform.localScale = new Vector2(74f, 74f);
    }

    void Awake()
    {
        defaultPickupPanelPos = pickupDropItemPanel.transform.localPosition;
        defaultPickupBgScale = pickupDropItemBg.transform.localScale;
    }

    public void InitWith(DungeonInfoSrcData dungeonSrcData, DungeonRewardItemInfo info)
    {
        // The layout is applied before the null check, so a null info still switches the style but
        // leaves icons from an earlier call in both grids.
        ChangeWindowStyle(dungeonSrcData.DungeonMode);

        if (null == info)
        {
            return;
        }

        // Wave dungeons show no first-clear reward; their panel is hidden by
        // ChangeWindowStyle.
        if (dungeonSrcData.DungeonMode == e_DungeonMode.WAVE)
        {
            SetPickupDropItem(info.pickupRewardItems);
        }
        else
        {
            SetFirstReward(info.dungeonId, info.hasReceivedFirstReward);
            SetPickupDropItem(info.pickupRewardItems);
        }
    }

    void SetFirstReward(DungeonId id, bool hasRecievedFirstReward)
    {
        // The dungeon's mission gives the reward id, and the rewards are filtered by the player's
        // class.
        RewardId rewardId = MissionDataLoader.Instance.Find(id).m_mRewardId;
        RewardDataLoader rewardDataLoader = RewardDataLoader.Instance;
        SolteRex.t_Commodity[] rewardCommodities = rewardDataLoader.FindRewardCommodities(RewardSceneType.DungeonMission, COwnPlayerData.Instance.PlayerClass, rewardId);
        // Old icons are removed before counting begins, so naming restarts at Item00.
        DestroyChildObjects(firstRewardTable.transform);

        int cnt = 0;

        // A money icon is added only when there are fewer than two commodities. With one
        // commodity, money becomes Item00 and the commodity Item01; with two, no money icon
        // appears.
        if (rewardCommodities.Length < 2)
        {
            // A null result means the mission gives no money, and no icon is made.
            uint? reward = rewardDataLoader.FindFirstRewardMoney(RewardSceneType.DungeonMission, rewardId);

            if (reward != null)
            {
                ItemIcon moneyIcon = itemIconPrefab.InstantiateAsChildOf(firstRewardTable.gameObject);
                moneyIcon.transform.localPosition = Vector3.back * 5f;
                moneyIcon.name = string.Format(tableItemNameFormat, cnt++);
                SolteRex.t_Commodity item = new SolteRex.t_Commodity()
                {
                    category = e_CommodityCategory.Money,
                    num = (int)(reward ?? 0),
                    iconType = new SolteRex.CommodityIconType(1)
                };
                moneyIcon.SetCollider(true);
                moneyIcon.SetByCommodity(item);
                moneyIcon.OpenCommodityItemDetailWindow_ += OpenCommodityItemDetailWindow;

                if (hasRecievedFirstReward)
                {
                    HideIcon(moneyIcon);
                    AddCheckMark(moneyIcon);
                }
            }
        }

        foreach (t_Commodity item in rewardCommodities)
        {
            ItemIcon itemIcon = itemIconPrefab.InstantiateAsChildOf(firstRewardTable.gameObject);
            itemIcon.transform.localPosition = Vector3.back * 5f;
            itemIcon.name = string.Format(tableItemNameFormat, cnt++);
            // Only equipment gets a computed grade; every other category is set to grade 0. The
            // assignment writes to the commodity object from the loader's array, which compiles
            // only because t_Commodity is a class.
            e_ItemGrade grade = 0;
            if (item.category == e_CommodityCategory.Equip)
            {
                grade = ItemRarityUtility.calcItemGrade(item);
            }
            item.grade = grade;
            itemIcon.SetCollider(true);
            itemIcon.SetByCommodity(item);
            itemIcon.OpenCommodityItemDetailWindow_ += OpenCommodityItemDetailWindow;

            // Rewards already received stay in the grid and clickable, dimmed by the overlay and
            // marked with a check.
            if (hasRecievedFirstReward)
            {
                HideIcon(itemIcon);
                AddCheckMark(itemIcon);
            }
        }

        firstRewardTable.Reposition();
        CenteringGrid(firstRewardTable);
    }

    void SetPickupDropItem(PickupRewardItemData items)
    {
        DestroyChildObjects(pickupDropItemTable.transform);
        int cnt = 0;

        items.m_pickupRewardItems.ForEach(i =>
        {
            ItemIcon icon = itemIconPrefab.InstantiateAsChildOf(pickupDropItemTable.gameObject);
            icon.transform.localPosition = Vector3.back * 5f;
            icon.SetByCommodity(i.m_Commodity);
            icon.OpenCommodityItemDetailWindow_ += OpenCommodityItemDetailWindow;
            // Rarity comes from the grade already on the commodity; unlike first rewards, it is
            // not recomputed here.
            icon.Rarity = i.m_Commodity.grade;
            icon.SetCollider(true);
            icon.name = string.Format(tableItemNameFormat, cnt++);
            // For equipment, the commodity id also serves as an item source id, so its attributes
            // can be looked up for the icon.
            if (i.m_Commodity.category == e_CommodityCategory.Equip)
            {
                ItemSrcId id = new ItemSrcId(i.m_Commodity.commodityId);
                icon.ItemSrcId = id;
                icon.Attribute = ItemSrcDataLoader.Instance.Find(id);
            }
        });

        pickupDropItemTable.Reposition();
        CenteringGrid(pickupDropItemTable);
    }

    [SerializeField]
    GameObject itemDetailWindowPrefab;

    void OpenItemDetailWindow(ItemSrcId id, e_ItemGrade grade)
    {
        if (null == itemDetailWindowPrefab)
        {
            return;
        }

        GameObject window = itemDetailWindowPrefab.InstantiateAsChildOf(gameObject);
        window.GetComponent<ItemDetailWindow>().SetUI(id, grade);
        // Moving the window 200 units back on z places it in front of the icon grids.
        window.transform.localPosition += Vector3.back * 200f;
    }

    void OpenCommodityItemDetailWindow(SolteRex.t_Commodity commodity, e_ItemGrade grade)
    {
        if (null == itemDetailWindowPrefab)
        {
            return;
        }

        GameObject window = itemDetailWindowPrefab.InstantiateAsChildOf(gameObject);
        window.GetComponent<ItemDetailWindow>().SetUI(commodity, grade);
        window.transform.localPosition += Vector3.back * 200f;
    }

    /// <summary>
    /// Children are queued first because changing parents while iterating a Transform changes the
    /// list being walked.
    /// </summary>
    void DestroyChildObjects(Transform tr)
    {
        Queue<GameObject> objects = new Queue<GameObject>();

        foreach (Transform obj in tr)
        {
            objects.Enqueue(obj.gameObject);
        }

        objects.ForEach(g =>
        {
            // Detaching takes effect at once, while Destroy waits until the end of the frame, so
            // Reposition and childCount in CenteringGrid see only the new icons.
            g.transform.parent = null;
            Destroy(g);
        });
    }

    void CenteringGrid(UIGrid grid)
    {

        // Every child is counted, including the money icon.
        float cnt = grid.transform.childCount;

        float widthOffset = grid.cellWidth - iconScale.x;
        // Worked example: cellWidth 80, icon width 72, 3 icons, scale x 1. widthOffset = 8, and x
        // = 36 - 3*80/2 + 2*8*1 = 36 - 120 + 16 = -68.
        grid.transform.localPosition = new Vector3(iconScale.x / 2 - cnt * grid.cellWidth / 2 + (cnt - 1) * widthOffset * grid.transform.localScale.x, grid.transform.localPosition.y, grid.transform.localPosition.z);
    }

    void ChangeWindowStyle(SolteRex.e_DungeonMode dungeonMode)
    {
        // Both panels are activated or deactivated explicitly, so switching between wave and
        // normal dungeons on the same panel always restores the right layout.
        if (dungeonMode == SolteRex.e_DungeonMode.WAVE)
        {
            firstRewardPanel.gameObject.SetActive(false);
            pickupDropItemPanel.gameObject.SetActive(true);
            pickupDropItemPanel.transform.localPosition = pickupWaveModePanelPos;
            pickupDropItemBg.transform.localScale = pickupWaveModeBgScale;
        }
        else
        {
            firstRewardPanel.gameObject.SetActive(true);
            pickupDropItemPanel.gameObject.SetActive(true);
            pickupDropItemPanel.transform.localPosition = defaultPickupPanelPos;
            pickupDropItemBg.transform.localScale = defaultPickupBgScale;
        }
    }
}
