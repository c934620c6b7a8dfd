/*
 * Works out an item's grade and the colour used for that grade. Both static item data and trade
 * commodities are handled, and grade counts are mapped onto e_ItemGrade values.
 */
using System.Collections.Generic;
using SolteRex;
using UnityEngine;


public static class ItemRarityUtility
{
    /// <summary>装備品の種類の変数の追加条件を満たしているか</summary>
    public static bool IsPlus(this e_ItemGrade grade)
    {
        switch(grade) {
            // Only the five plus grades return true.
            case e_ItemGrade.UnCommonPlus :case e_ItemGrade.RarePlus: case e_ItemGrade.SuperRarePlus:case e_ItemGrade.UltraRarePlus:case e_ItemGrade.GodRarePlus: return true;
            default: return false;
        }
    }


    public static Color itemGradeColor(e_ItemGrade? grade)
    {
        // The table is rebuilt on every call. Each plus grade shares the colour of its base grade.
        var itemGradeColorTable = new Dictionary<ValueWrapper<e_ItemGrade>,Color>()
        {
            { new ValueWrapper<e_ItemGrade>(e_ItemGrade.Common), new Color(0.95686275f, 0.95686275f, 0.95686275f) }, { new ValueWrapper<e_ItemGrade>(e_ItemGrade.UnCommon),  new Color(0.3764706f, 0.8745098f, 0.44705883f) }, { new ValueWrapper<e_ItemGrade>(e_ItemGrade.UnCommonPlus),  new Color(0.3764706f, 0.8745098f, 0.44705883f) }, 
            { new ValueWrapper<e_ItemGrade>(e_ItemGrade.Rare),  new Color(0f, 0.6784314f, 0.9490196f) }, { new ValueWrapper<e_ItemGrade>(e_ItemGrade.RarePlus),  new Color(0f, 0.6784314f, 0.9490196f) },
            { new ValueWrapper<e_ItemGrade>(e_ItemGrade.SuperRare),  new Color(0.96862745f, 0.61960787f, 0.2f) }, { new ValueWrapper<e_ItemGrade>(e_ItemGrade.SuperRarePlus),  new Color(0.96862745f, 0.61960787f, 0.2f) },
            { new ValueWrapper<e_ItemGrade>(e_ItemGrade.UltraRare),  new Color(0.91764706f, 0.7764706f, 0.21568628f) }, { new ValueWrapper<e_ItemGrade>(e_ItemGrade.UltraRarePlus),  new Color(0.91764706f, 0.7764706f, 0.21568628f) },
            { new ValueWrapper<e_ItemGrade>(e_ItemGrade.GodRare), new Color(1f, 0.30588236f, 0.69411767f) }, { new ValueWrapper<e_ItemGrade>(e_ItemGrade.GodRarePlus), new Color(1f, 0.30588236f, 0.69411767f) }     
        };

        // A null grade makes .Value throw, and a grade with no entry in the table makes the lookup
        // throw.
        return itemGradeColorTable[(ValueWrapper<e_ItemGrade>)grade.Value];
    }

    public static e_ItemGrade calcItemGrade(t_Commodity commodity)
    {
        // Commodities that are not equipment are always treated as Common.
        if(commodity.category != e_CommodityCategory.Equip)
            return e_ItemGrade.Common;

        var src = ItemSrcDataLoader.Instance.Find( new ItemSrcId( commodity.commodityId ));
        return calcItemGrade( src );
    }

    public static e_ItemGrade calcItemGrade(ItemSrc src)
    {
        // Items that are neither equipment nor material count as Common.
        if(src.IsEquipmentItem == false && src.IsMaterial == false)
            return e_ItemGrade.Common;

        if(src.UniqueBonusCount > 1) {
            if(src.IsShield || src.IsAccessory || src.IsMaterial == true)
                return (e_ItemGrade)(src.UniqueBonusCount * 2 - 3); //W, R, E
        }
            
        // Otherwise the unique bonus count is used directly as the enum value.
        return (e_ItemGrade)(src.UniqueBonusCount); //WW, W, R, E, L,
    }

    public static e_ItemGrade calcItemGrade(ItemSrc src, int count)
    {
        // Uses the same mapping as above, but applies it to a given slot count and without the
        // equipment check.
        if(src.IsShield || src.IsAccessory || src.IsMaterial == true)
        {
            if(count > 1)
                return (e_ItemGrade)(new ValueWrapper<e_ItemGrade>( (e_ItemGrade)(count * 2 - 3)) ); //W, R, E
        }
            
        return ((e_ItemGrade)new ValueWrapper<e_ItemGrade>( (e_ItemGrade)(count) )); //WW, W, R, E, L,
    }
}
