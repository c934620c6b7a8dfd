/*
 * Collects what a slot icon needs to draw: icon id, optional commodity icon type, attribute,
 * optional grade and the "new" and "locked" marks. The constructors accept an item instance, an
 * item id or item data, a commodity, or a bare icon id, and each fills every property through
 * SetData or SetCommodityData. A null IconType means the icon is drawn from item data, while
 * commodities carry their own icon type and id.
 */
using System;
using SolteRex;
using UnityEngine;

public class SlotIconInfo
{
    public SlotIconInfo()
    {
        // Empty info: icon id zero, no attribute, no grade and no marks.
        IconId = MulId.Zero;
        Attribute = e_AttributeKind.None;
        Grade = null;
        IconType = null;
        NewIcon = false;
    }

    public SlotIconInfo(ItemInstance instance)
    {
        // Only this source carries the instance's new and locked state; the other constructors
        // leave both marks off.
        SetData(instance.SrcData, (e_ItemGrade)instance.Grade, instance.IsNew, instance.IsLocked);
    }

    public SlotIconInfo(ItemSrcId itemSrcId, e_ItemGrade? grade)
    {
        // The grade is passed through unchanged; a null grade means no grade is shown.
        var itemSrc = ItemSrcDataLoader.Instance.Find(itemSrcId);
        SetData(itemSrc, grade);
    }

    public SlotIconInfo(ItemSrc itemSrc, e_ItemGrade? grade)
    {
        SetData(itemSrc, grade);
    }

    public SlotIconInfo(t_Commodity commodity)
    {
        // Item commodities take their grade from the item data; any other kind is shown as Common
        // with a commodity icon.
        if (commodity.category == e_CommodityCategory.Equip)
        {
            var itemSrc = ItemSrcDataLoader.Instance.Find(new ItemSrcId(commodity.commodityId));
            SetData(itemSrc, ItemRarityUtility.calcItemGrade(itemSrc));
        }
        else
        {
            SetCommodityData(commodity, e_ItemGrade.Common);
        }
    }

    public SlotIconInfo(t_Commodity commodity, e_ItemGrade? grade)
    {
        SetCommodityData(commodity, grade);
    }

    public SlotIconInfo(MulId id)
    {
        IconType = null;
        IconId = id;
        Attribute = e_AttributeKind.None;
        Grade = null;
        NewIcon = false;
        // Shows a plain icon by id, with no grade, attribute or marks.
        ItemLockIcon = false;
    }

    public MulId IconId { get; private set; }
    public e_AttributeKind Attribute { get; private set; }
    public e_ItemGrade? Grade { get; private set; }
    public e_IconType? IconType { get; private set; }
    /// <summary>
    /// Unlike the other properties these two have public setters, so a caller can change the marks
    /// after construction.
    /// </summary>
    public bool NewIcon { get; set; }
    public bool ItemLockIcon { get; set; }

    void SetData(ItemSrc src, e_ItemGrade? grade, bool newIcon = false, bool lockIcon = false)
    {
        IconId = src.IconId;
        Attribute = src.AttributeAtkKind;
        Grade = grade;
        NewIcon = newIcon;
        ItemLockIcon = lockIcon;
        // Clearing IconType selects the item icon, even if a commodity type had been set before.
        IconType = null;
    }

    void SetCommodityData(t_Commodity commodity, e_ItemGrade? grade)
    {
        IconType = CommodityIcon.GetIconType(commodity);
        IconId = CommodityIcon.GetIconId(commodity);
        // Commodities have no attribute, so this is the enum's zero value.
        Attribute = 0;
        Grade = grade;
        NewIcon = false;
        ItemLockIcon = false;
    }
}
