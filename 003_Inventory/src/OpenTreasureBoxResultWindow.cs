/*
 * Lists the treasures from an opened box and lets the player pick equipment to sell before
 * closing. The list is sorted with fragments first, equipment next and everything else last. Setup
 * builds one row per treasure and pre-selects the equipment whose grade AutoSelectRangeManager
 * places in range. It also wires each row's events to SelectItemUpdate and the detail view. The
 * sell button either sends the sale request at once or first opens a confirm dialog for selected
 * items above a grade limit. Server replies arrive through CGmClCli events. Each handler is
 * subscribed before its request is sent and removes itself on receipt, while the screen is
 * darkened with a matching Push and Pop.
 */
using SolteRex;
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

class OpenTreasureBoxResultWindow : Window
{
    [SerializeField]
    OpenTreasureBoxResultItem ListItemPrefab;
    [SerializeField]
    UIGrid Grid;
    [SerializeField]
    UIImageLabelButton SelectAllButton;
    [SerializeField]
    UIImageLabelButton SellAndCloseButton;
    [SerializeField]
    UISysFontLabel NowSelectedNumLabel;
    [SerializeField]
    UISysFontLabel TotalSellPriceLabel;
    [SerializeField]
    UISysFontLabel TitleLabel;
    [SerializeField]
    UISysFontLabel CoutionLabel;
    [SerializeField]
    UISysFontLabel AutoSelectCoutionText;
    [SerializeField]
    TreasureBoxSellingTreasureConfirmWindow confirmWindow;
    [SerializeField]
    ItemDetailWindow detailWindow;
    UISysFontLabel selectAllLabel;
    UISysFontLabel commitButtonLabel;
    
    /// <summary>
    /// Holds one row per treasure, in sorted order. Selection state lives in the rows, and this
    /// list is the source for the counts, the total price and the sold UIDs.
    /// </summary>
    List<OpenTreasureBoxResultItem> itemDataList = new List<OpenTreasureBoxResultItem>();
    /// <summary>
    /// Drives the select-all button label and what the next click of that button does: when true,
    /// the next click deselects every sellable row.
    /// </summary>
    bool isSelectAllItem = false;

    OpenTreasureBoxResultTutorial tutorial = null;
    /// <summary>
    /// Created on first access. The nested helper reaches into the window's private fields to drive
    /// a tutorial.
    /// </summary>
    public OpenTreasureBoxResultTutorial Tutorial
    {
        get
        {
            if (tutorial == null)
            {
                tutorial = new OpenTreasureBoxResultTutorial(this);
            }
            return tutorial;
        }
    }

    public class OpenTreasureBoxResultTutorial
    {
        private OpenTreasureBoxResultWindow parent;

        public OpenTreasureBoxResultTutorial(OpenTreasureBoxResultWindow parent)
        {
            this.parent = parent;
        }

        public void SetButtonEnabled(bool enabled)
        {
            parent.SelectAllButton.isEnabled = enabled;

            // Expects each grid child to have an ItemIcon child with a BoxCollider and an ItemName
            // child with a UIButton.
            foreach (Transform child in parent.Grid.transform)
            {
                child.FindChildAs<BoxCollider>("ItemIcon").enabled = enabled;
                child.FindChildAs<UIButton>("ItemName").isEnabled = enabled;
            }
        }

        public void NotSellAll()
        {
            // Clears every row. Rows that can't be sold stay false through the IsSelected setter.
            parent.itemDataList.ForEach(x => x.IsSelected = false);
            parent.AutoSelectCoutionText.gameObject.SetActive(false);
            parent.CoutionLabel.gameObject.SetActive(true);
            parent.SelectItemUpdate();
        }

        public GameObject GetAcceptButton()
        {
            return parent.SellAndCloseButton.gameObject;
        }
    }

    System.Action onCloseWindow = () => { };

    public event System.Action OnCloseWindow
    {
        add
        {
            onCloseWindow += value;
        }
        remove
        {
            onCloseWindow -= value;
        }
    }

    /// <summary>
    /// Starts as an empty delegate, and Awake appends OnSelling. The delegate is handed to the
    /// confirm dialog, which uses it to start the sale.
    /// </summary>
    private event System.Action onSelling = () => { };

    class GotTreasuresComparer : IComparer<t_Commodity>
    {
        /// <summary>
        /// Fragments come first, ordered by id. Equipment comes next, with higher grade values
        /// first and ties broken by id. Everything else follows by category value, then by id.
        /// Example: two Equip entries with grades 3 and 1 give a positive CompareTo, which is
        /// negated to a negative result, so grade 3 sorts first.
        /// </summary>
        public int Compare(t_Commodity x, t_Commodity y)
        {
            // 先にアイテム化欠片
            if (x.category == e_CommodityCategory.matsubi_kakera &&
                y.category == e_CommodityCategory.matsubi_kakera)
            {
                return x.commodityId.CompareTo(y.commodityId);
            }
            else if (x.category == e_CommodityCategory.matsubi_kakera)
            {
                return -1;
            }
            else if (y.category == e_CommodityCategory.matsubi_kakera)
            {
                return 1;       // y is bigger than x
            }

            // 次にアイテム装備
            if (x.category == e_CommodityCategory.Equip &&
                y.category == e_CommodityCategory.Equip)
            {
                var rarityResult = x.grade.CompareTo(y.grade);
                if (rarityResult != 0)
                {
                    return -rarityResult;
                }
                return x.commodityId.CompareTo(y.commodityId);
            }
            else if (x.category == e_CommodityCategory.Equip)
            {
                return -1;
            }
            else if (y.category == e_CommodityCategory.Equip)
            {
                return 1;       // y is bigger than x
            }

            // その他はカテゴリー順で
            var categoryResult = x.category.CompareTo(y.category);
            if (categoryResult != 0)
            {
                return categoryResult;
            }
            return x.commodityId.CompareTo(y.commodityId);
        }
    }

    void Awake()
    {
        // Forces a garbage collection of all generations each time the window wakes.
        GC.Collect(2);
        UIClickListener.Get(SelectAllButton.gameObject).onClick += OnClick_SelectAllButton;
        UIClickListener.Get(SellAndCloseButton.gameObject).onClick += OnClick_SellAndCloseButton;
        selectAllLabel = SelectAllButton.FindChildAs<UISysFontLabel>("TextLabel");
        commitButtonLabel = SellAndCloseButton.FindChildAs<UISysFontLabel>("TextLabel");
        onSelling += OnSelling;
    }

    protected override void OnClose()
    {
        // Close listeners run before the base close logic.
        onCloseWindow();
        base.OnClose();
    }

    public void Setup(string titleText, GotTreasure[] gotTreasure)
    {
        TitleLabel.Text = titleText;
        // OrderBy is a stable sort, so entries with equal keys keep their order from the array.
        foreach (var treasure in gotTreasure.OrderBy(x => x.commodity, new GotTreasuresComparer()))
        {
            var item = ListItemPrefab.InstantiateAsChildOf(Grid);
            item.RemovePanel();
            item.transform.localPosition = Vector3.back;
            item.Setup(treasure);
            // Icon clicks open the detail view for that treasure, and name clicks refresh the
            // selection flag and the labels.
            item.OnClickItemIcon += x => OnClickItemSlot(x);
            item.OnClickSelectSale += SelectItemUpdate;
            // Only equipment is pre-selected, and only when its grade falls in the manager's
            // auto-select range.
            if(item.IsAbleToSell)
            {
                item.IsSelected = AutoSelectRangeManager.Instance.IsTreasureAutoSelectRange(treasure.commodity.grade);
            }
            itemDataList.Add(item);
        }

        // The select-all button is disabled when no row is equipment, since select-all would
        // change nothing.
        SelectAllButton.isEnabled = itemDataList.Any(x => x.IsAbleToSell);

        // The auto-select notice shows only when auto-select is on and at least one row was
        // pre-selected. When its alpha tween finishes, it is swapped back for the regular caution
        // label.
        if (!AutoSelectRangeManager.Instance.DoNotTreasureResultAutoSelect && itemDataList.Any(x => x.IsSelected))
        {
            AutoSelectCoutionText.gameObject.SetActive(true);
            CoutionLabel.gameObject.SetActive(false);
            var rarityLimit = AutoSelectRangeManager.Instance.TreasureRarityLimit;
            // The second message id is a base id offset by the rarity-limit value, so each limit
            // picks its own entry.
            AutoSelectCoutionText.Text = string.Format(
                MessageDataLoader.Instance.GetString(MessageDataSheetNames.SYS2, new MessageDataId(27, 3, 6)),
                MessageDataLoader.Instance.GetString(MessageDataSheetNames.SYSM, new MessageDataId(new MulId(2, 0, 0).Value + (uint)rarityLimit)));
            AutoSelectCoutionText.GetComponent<TweenAlpha>().onFinished += tween =>
            {
                CoutionLabel.gameObject.SetActive(true);
                AutoSelectCoutionText.gameObject.SetActive(false);
            };
        }
        else
        {
            AutoSelectCoutionText.gameObject.SetActive(false);
            CoutionLabel.gameObject.SetActive(true);
        }

        // Repositions once, after every row has been added.
        Grid.Reposition();

        // Seeds the flag from the pre-selection. With no sellable rows, All returns true.
        isSelectAllItem = itemDataList.Where(x => x.IsAbleToSell).All(x => x.IsSelected);

        SelectItemUpdate();
    }

    /// <summary>
    /// Pairs with OnClickItemSlot. It pops that method's darken and unsubscribes, so it runs once
    /// per request, then opens the detail window from the server's item detail.
    /// </summary>
    void OnRecvGmsvGetTreasureEquipmentDetailResult(GmsvGetTreasureEquipmentDetailResult result)
    {
        MainScene.Instance.Darken.Pop();

        CGmClCli.Instance.OnRecvGmsvGetTreasureEquipmentDetailResult -= OnRecvGmsvGetTreasureEquipmentDetailResult;

        var RewardItemDetailWindow = detailWindow.InstantiateAsChildOf(this.gameObject);
        RewardItemDetailWindow.transform.localPosition = Vector3.back * 30f;
        RewardItemDetailWindow.SetUI(new ItemInstance(result.itemDetail));
    }

    private void OnClickItemSlot(GotTreasure treasure)
    {
        // 装備品の場合専用の関数で取得
        if (treasure.commodity.category == e_CommodityCategory.Equip && treasure.itemUID != 0)
        {
            // Equipment with a nonzero UID needs its detail from the server. The screen stays
            // darkened until the reply handler pops it.
            MainScene.Instance.Darken.Push();

            var instance = CGmClCli.Instance;
            instance.OnRecvGmsvGetTreasureEquipmentDetailResult += OnRecvGmsvGetTreasureEquipmentDetailResult;

            var request = new GmsvGetTreasureEquipmentDetailRequest();
            request.itemUID = treasure.itemUID;
            CGmClCli.Instance.sendGmsvGetTreasureEquipmentDetailRequest(request);
        }
        else
        {
            // Other treasures are shown straight from the commodity data, with no server round
            // trip.
            var RewardItemDetailWindow = detailWindow.InstantiateAsChildOf(this.gameObject);
            RewardItemDetailWindow.transform.localPosition = Vector3.back * 30f;
            RewardItemDetailWindow.SetUI(treasure.commodity, treasure.commodity.grade);
        }

    }

    void OnRecvGmsvSellOrGetTreasureResult(GmsvSellOrGetTreasureResult result)
    {
        var instance = CGmClCli.Instance;
        instance.OnRecvGmsvSellOrGetTreasureResult -= OnRecvGmsvSellOrGetTreasureResult;

        MainScene.Instance.Darken.Pop();
        // The sound plays only if something was selected for sale; the window closes either way.
        if(itemDataList.Any(x => x.IsSelected))
        {
            SoundEffect.Play2dSound(PlaySeType.SucceedSaleItem);
        }
        Close();
    }

    void OnClick_SellAndCloseButton(GameObject obj)
    {
        // 売却限度ランクの設定されていた値。もしオフになっていたら売って良いアイテムの限度を白に設定。
        var grade = !AutoSelectRangeManager.Instance.DoNotTreasureResultAutoSelect ? AutoSelectRangeManager.Instance.TreasureRarityLimit : e_ItemGrade.Common;

        // With auto-select off the limit is Common, so any selected item above Common triggers
        // confirmation. The dialog lists only the selected items above the limit and receives
        // onSelling, which starts the sale when the player accepts.
        if (itemDataList.Any(x => x.IsSelected && x.TreasureData.commodity.grade > grade))
        {
            var dialog = confirmWindow.InstantiateAsChildOf(this.gameObject);
            dialog.transform.localPosition += Vector3.back * 50f;
            var list = itemDataList.Where(x => x.IsSelected && x.TreasureData.commodity.grade > grade).Select(x => x.TreasureData.commodity).ToList();
            dialog.SetUp(list, grade, onSelling);
        }
        else
        {
            OnSelling();
        }
    }

    void OnSelling()
    {
        var instance = CGmClCli.Instance;
        // The result handler is subscribed before the request is sent and removes itself when
        // called.
        instance.OnRecvGmsvSellOrGetTreasureResult += OnRecvGmsvSellOrGetTreasureResult;

        var request = new GmsvSellOrGetTreasureRequest();
        // Sends the UIDs of the selected rows only. With nothing selected, the array is empty.
        request.sellItemUIDs = itemDataList.Where(item => item.IsSelected).Select(item => item.TreasureData.itemUID).ToArray();
        CGmClCli.Instance.sendGmsvSellOrGetTreasureRequest(request);

        MainScene.Instance.Darken.Push();
    }

    void SelectItemUpdate()
    {
        // When the flag is false, it turns true only once every sellable row is selected. When it
        // is true, it stays true until no sellable row is selected. Example with three sellable
        // rows all selected: deselecting one keeps the flag true, so the button keeps its second
        // label and its next click deselects all.
        isSelectAllItem = !isSelectAllItem ?
            itemDataList.Where(x => x.IsAbleToSell).All(x => x.IsSelected) :
            !itemDataList.Where(x => x.IsAbleToSell).All(x => !x.IsSelected);

        TextUpdate();
    }

    void OnClick_SelectAllButton(GameObject obj)
    {
        // Flips the flag first, then applies the new value to every sellable row, so the rows and
        // the flag agree afterwards.
        isSelectAllItem = !isSelectAllItem;
        itemDataList.Where(x => x.IsAbleToSell).ForEach(x => x.IsSelected = isSelectAllItem);

        TextUpdate();
    }

    void TextUpdate()
    {
        var selectNum = itemDataList.Count(x => x.IsSelected);

        // Both counts are padded to width two, so three selected of twelve sellable shows " 3/12".
        NowSelectedNumLabel.Text = string.Format("{0,2}/{1,2}", selectNum, itemDataList.Count(x => x.IsAbleToSell));
        uint totalPrice = 0;
        // Sums the prices of the selected rows' treasures into a uint.
        foreach (var item in itemDataList.Where(x => x.IsSelected).Select(x => x.TreasureData))
        {
            totalPrice += item.price;
        }
        TotalSellPriceLabel.Text = totalPrice.ToString();

        var loader = MessageDataLoader.Instance;
        var messageName = MessageDataSheetNames.SYS2;
        selectAllLabel.Text = !isSelectAllItem ?
            loader.GetString(messageName, new MessageDataId(27, 3, 3)) :
            loader.GetString(messageName, new MessageDataId(27, 3, 4));

        // No selection gives the green button and one label. Any selection switches to the red
        // button and another label.
        if (selectNum == 0)
        {
            commitButtonLabel.Text = loader.GetString(messageName, new MessageDataId(27, 3, 9));

            SellAndCloseButton.normalSprite = "but_long_green";
            SellAndCloseButton.hoverSprite = "but_long_green";
            SellAndCloseButton.pressedSprite = "but_long_green_push";
            SellAndCloseButton.target.spriteName = "but_long_green";
        }
        else
        {
            commitButtonLabel.Text = loader.GetString(messageName, new MessageDataId(27, 3, 8));

            SellAndCloseButton.normalSprite = "but_long_red";
            SellAndCloseButton.hoverSprite = "but_long_red";
            SellAndCloseButton.pressedSprite = "but_long_red_push";
            SellAndCloseButton.target.spriteName = "but_long_red";
        }
    }

}
