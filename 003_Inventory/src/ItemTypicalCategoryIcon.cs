/*
 * Picks the sprite that shows an item's broad kind. Weapons, armor with accessories, and treasure
 * boxes each have a fixed sprite. Any other item category is looked up in a static table, and a
 * category missing from it gets an empty sprite name. SetCommodity handles treasure boxes directly
 * and resolves Equip commodities to their item source before using SetItemSrc. The sprite is taken
 * from this object in Awake, so the setters need Awake to have run.
 */
using System.Collections.Generic;
using SolteRex;
using UnityEngine;

/// <summary>
/// アイテムの種類をあらわすUI
/// </summary>
[RequireComponent(typeof(UISlicedSprite))]
public sealed class ItemTypicalCategoryIcon : MonoBehaviour
{
    private UISlicedSprite sprite;
    private static readonly string weaponIconSpriteName = "icon_weapon";
    private static readonly string armorAndaccessoriesIconSpriteName = "icon_guard";
    private static readonly string treasureBoxIconSpriteName = "icon_treasure_box";

    /// <summary>
    /// Used for categories that have no entry in otherSpriteNames.
    /// </summary>
    private static readonly string otherCateogryIcon = string.Empty;
    /// <summary>
    /// One sprite per non-equipment category; each category appears once, so the initializer never
    /// hits a duplicate key.
    /// </summary>
    private static readonly Dictionary<ValueWrapper<e_ItemCategory>, string> otherSpriteNames = new Dictionary<ValueWrapper<e_ItemCategory>, string>()
    {
        {e_ItemCategory.APPotion, "icon_ap_medicine"},
        {e_ItemCategory.BronzeGachaTicket, "icon_ticket_bronze"},
        {e_ItemCategory.ClassChange, "icon_ticket_classchange"},
        {e_ItemCategory.GoldGachaTicket, "icon_ticket_gold"},
        {e_ItemCategory.GreetingPoint, "icon_greeting"},
        {e_ItemCategory.GuildPoint, "icon_guildpoint"},
        {e_ItemCategory.VLPoint, "icon_coin"},
        {e_ItemCategory.ResurrectionTicket, "icon_ticket_revival"},
        {e_ItemCategory.SilverGachaTicket, "icon_ticket_silver"},
        {e_ItemCategory.SkillReset, "icon_ticket_skillreset"},
        {e_ItemCategory.Money, "icon_money"},
        {e_ItemCategory.EventGachaTicket, "icon_ticket_event"},
    };

    private void Awake()
    {
        this.sprite = this.GetComponent<UISlicedSprite>();
    }

    // Itmsrcから作成
    public void SetItemSrc(ItemSrc itemSrc)
    {
        //スプライトのリセット
        sprite.spriteName = string.Empty;

        //アイテムの種類の判断
        if (itemSrc.IsWeapon)
        {
            sprite.spriteName = weaponIconSpriteName;
        }
        else if (itemSrc.IsArmor || itemSrc.IsAccessory)
        {
            sprite.spriteName = armorAndaccessoriesIconSpriteName;
        }
        else
        {
            // Anything that is neither weapon, armor nor accessory goes to the table lookup,
            // materials included.
            SetOtherItemCategory(itemSrc.Category);
        }
    }

    public void SetCommodity(t_Commodity commodity)
    {
        // Categories other than TreasureBox and Equip leave the sprite as it was, and so does an
        // Equip commodity whose item source is not found.
        if (commodity.category == e_CommodityCategory.TreasureBox)
        {
            sprite.spriteName = treasureBoxIconSpriteName;
        }
        else if (commodity.category == e_CommodityCategory.Equip)
        {
            var itemSrc = ItemSrcDataLoader.Instance.Find(new ItemSrcId(commodity.commodityId));

            if (itemSrc != null)
            {
                SetItemSrc(itemSrc);
            }
        }
    }

    public void SetOtherItemCategory(e_ItemCategory category)
    {
        // Category missing from the table: the sprite name is set empty rather than left
        // unchanged.
        if (!otherSpriteNames.ContainsKey(category))
        {
            sprite.spriteName = otherCateogryIcon;
        }
        else
        {
            sprite.spriteName = otherSpriteNames[category];
        }
    }
}
