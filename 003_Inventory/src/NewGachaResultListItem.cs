/*
 * Shows one gacha result row. Setup stores the commodity and its unique id, writes the name in its
 * grade colour, fills the icon, and shows the rarity icon only for Equip. Start attaches the click
 * handler, which reads the stored properties at click time, so a click reports whatever Setup last
 * set.
 */
using SolteRex;
using System;
using UnityEngine;

internal class NewGachaResultListItem : MonoBehaviour
{
    [SerializeField]
    private UISysFontLabel itemName;

    [SerializeField]
    private RarityIcon itemGradeIcon;

    [SerializeField]
    private ItemIcon resultItemIcon;

    /// <summary>
    /// The empty default handler keeps the invoke in Start's lambda from hitting null.
    /// </summary>
    public event Action<t_Commodity, ulong> OnClickIcon = (commotdity, itemUID) => { };

    public t_Commodity Commodity { get; private set; }

    public ulong itemUID { get; private set; }

    private void Awake()
    {
        if (null == itemName)
        {
            Debug.LogError("itemName is null");
        }

        if (null == itemGradeIcon)
        {
            Debug.LogError("itemGradeIcon is null");
        }

        if (null == resultItemIcon)
        {
            Debug.LogError("resultItemIcon is null");
        }
    }

    private void Start()
    {
        UIClickListener.Get(resultItemIcon.gameObject).onClick += _ =>
        {
            OnClickIcon(Commodity, itemUID);
        };
    }

    public void Setup(t_Commodity commodity, ulong itemuid)
    {
        Commodity = commodity;
        this.itemUID = itemuid;
        itemName.Text = CommodityName.GetName(commodity);
        itemName.color = ItemRarityUtility.itemGradeColor(commodity.grade);
        resultItemIcon.SetByCommodity(commodity);
        resultItemIcon.SetCollider(true);
        // The rarity icon is shown for an item only and hidden for anything else.
        itemGradeIcon.gameObject.SetActive(commodity.category == e_CommodityCategory.Equip);
        if (commodity.category == e_CommodityCategory.Equip)
        {
            // Rarity is assigned only when the icon is visible; a hidden icon keeps its previous
            // value.
            itemGradeIcon.Rarity = commodity.grade;
        }
    }
}
