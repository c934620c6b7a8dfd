/*
 * Shows one treasure from an opened box as a list row, with a name plate, an icon and, for
 * equipment, a rarity icon, and tracks whether the row is marked for sale. Setup must run before
 * the selection properties are used, because sellability reads the stored treasure. Clicking the
 * name of an equipment row toggles selection and raises the sale-selection event. Clicking the
 * icon raises the icon event with the treasure.
 */
using SolteRex;
using System;
using UnityEngine;

internal class OpenTreasureBoxResultItem : MonoBehaviour
{
    [SerializeField]
    GameObject ItemName;
    [SerializeField]
    RarityIcon ItemGradeIcon;
    [SerializeField]
    ItemIcon ResultItemIcon;
    GameObject SelectedFrame;
    UISprite DefaultBackground;

    /// <summary>
    /// Set only by Setup. IsAbleToSell and the owning window read the price, grade and item UID
    /// from it.
    /// </summary>
    public GotTreasure TreasureData { get; private set; }
    bool isSelected;
    public bool IsSelected
    {
        get
        {
            return isSelected;
        }
        set
        {
            // A row that can't be sold stays unselected. This branch clears the flag without
            // touching the frame or background, so a select-all pass leaves such rows as they are.
            if (!IsAbleToSell)
            {
                isSelected = false;
                return;
            }

            // Returning on an unchanged value avoids setting the two child objects again.
            if(value == isSelected)
            {
                return;
            }

            isSelected = value;
            // The selected frame and the default background are always shown as opposites.
            SelectedFrame.SetActive(isSelected);
            DefaultBackground.gameObject.SetActive(!isSelected);
        }
    }

    public bool IsAbleToSell
    {
        get { return TreasureData.commodity.category == e_CommodityCategory.Equip; }
    }
    
    void Awake()
    {
        // Both children are looked up under ItemName in Awake, so they are found before Setup or
        // any selection change. A missing child only logs an error.
        SelectedFrame = ItemName.FindChildObject("Selected");
        if (null == SelectedFrame)
        {
            Debug.LogError("not found childobject name[Selected]!!");
        }
        DefaultBackground = ItemName.FindChildAs<UISprite>("Background");
        if (null == DefaultBackground)
        {
            Debug.LogError("not found childobject name[Background]!!");
        }
    }

    /// <summary>
    /// Starts as an empty delegate, so it can be invoked with no subscribers and no null check.
    /// </summary>
    System.Action onClickSelectSale = () => { };

    public event System.Action OnClickSelectSale
    {
        add
        {
            onClickSelectSale += value;
        }
        remove
        {
            onClickSelectSale -= value;
        }
    }

    /// <summary>
    /// Toggles through the IsSelected setter, so a row that can't be sold stays unselected. It then
    /// notifies listeners, such as the window's totals refresh.
    /// </summary>
    private void OnClick_ItemName(GameObject obj)
    {
        IsSelected = !IsSelected;
        onClickSelectSale();
    }

    System.Action<OpenTreasureBoxResultItem> onClickItemName = x => { };
    System.Action<GotTreasure> onClickItemIcon = x => { };

    public event System.Action<OpenTreasureBoxResultItem> OnClickItemName
    {
        add
        {
            onClickItemName += value;
        }
        remove
        {
            onClickItemName -= value;
        }
    }

    public event System.Action<GotTreasure> OnClickItemIcon
    {
        add
        {
            onClickItemIcon += value;
        }
        remove
        {
            onClickItemIcon -= value;
        }
    }

    public void Setup(GotTreasure treasure)
    {
        var label = ItemName.FindChildAs<ItemNamePlate>("Label");
        label.SetText(treasure.commodity);

        ResultItemIcon.SetByCommodity(treasure.commodity);

        TreasureData = treasure;

        if (treasure.commodity.category == e_CommodityCategory.Equip)
        {
            ItemGradeIcon.gameObject.SetActive(true);
            ItemGradeIcon.Rarity = treasure.commodity.grade;
            // Only equipment rows get the name click handler. Each call to Setup adds another
            // handler.
            UIClickListener.Get(ItemName).onClick += obj => OnClick_ItemName(obj);
        }
        else
        {
            // A non-equipment row loses its icon frames and background, and its name collider is
            // disabled, so the name can't be clicked.
            HideIconFrame();
        }

        ResultItemIcon.SetCollider(true);
        // The handler reads the delegate field at click time, so subscribers added after Setup
        // still receive the treasure.
        UIClickListener.Get(ResultItemIcon.gameObject).onClick += _ =>
        {
            onClickItemIcon(treasure);
        };
    }

    void HideIconFrame()
    {
        ResultItemIcon.FindChildObject("frame").SetActive(false);
        ResultItemIcon.FindChildObject("frame_plus").SetActive(false);
        DefaultBackground.gameObject.SetActive(false);
        var collider = ItemName.GetComponent<BoxCollider>();
        collider.enabled = false;
    }
}
