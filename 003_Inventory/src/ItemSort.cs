/*
 * Orders a player's item list for display by one of four keys, then optionally reverses it and
 * moves locked items to the front. Each sort method chains OrderBy calls. Because LINQ's OrderBy
 * is stable, the last call gives the primary key and the earlier ones break ties in reverse order
 * of appearance. The category sort maps every item to a group number through per-class lookup
 * tables, using the class stored by SetSortData, so weapons and armor rank differently per base
 * class. Settings live in fields and can be changed between Sort calls.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SolteRex;

public class ItemSort
{
    public enum DisplaySortType {
        Obtain,
        Rarity,
        EquipCost,
        ItemCategory,
    }

    e_Class nowClass;
    DisplaySortType sortType;
    bool ascending;
    bool prevailLockItem;

    public ItemSort(e_Class nowClass, DisplaySortType sortType, bool ascending, bool prevailLockItem) {
        SetSortData(nowClass, sortType, ascending, prevailLockItem);
    }

    public e_Class SelectClass {
        get { return nowClass; }
    }

    public DisplaySortType SelectSorType {
        get { return sortType; }
    }

    public bool NowAscending {
        get { return ascending; }
    }

    public bool NowPrevailLockItem {
        get { return prevailLockItem; }
    }

    public void SetSortData(e_Class nowClass, DisplaySortType sortType, bool ascending, bool prevailLockItem) {
        this.nowClass = nowClass;
        this.sortType = sortType;
        this.ascending = ascending;
        this.prevailLockItem = prevailLockItem;
    }

    /// <summary>
    /// Builds a new list and leaves itemList in its original order; an empty input returns a fresh
    /// empty list.
    /// </summary>
    public List<ItemInstance> Sort(List<ItemInstance> itemList) {
        if (!itemList.Any())
            return new List<ItemInstance>();

        IEnumerable<ItemInstance> result;
        switch (sortType) {
            case DisplaySortType.Obtain:
                result = ObtainAscendingOrderSort(itemList);
                break;
            case DisplaySortType.Rarity:
                result = RarityAscendingOrderSort(itemList);
                break;
            case DisplaySortType.EquipCost:
                result = EquipCostAscendingOrderSort(itemList);
                break;
            case DisplaySortType.ItemCategory:
                result = ItemCategoryAscendingOrderSort(itemList);
                break;
            // An unknown sort type keeps the list in its given order.
            default:
                result = itemList;
                break;
        }

        // Descending is the ascending result reversed, so items with equal keys also come out in
        // reverse order. Example: ascending A(1), B(2), C(2) becomes C, B, A.
        if(!ascending)
            result = result.Reverse().ToList();

        // OrderBy on !IsLocked puts locked items (key false) before unlocked ones (key true).
        // Being stable, it keeps the order chosen above inside each group, whether ascending or
        // descending.
        if (prevailLockItem) {
            result = result.OrderBy(x => !x.IsLocked);
        }

        return result.ToList();
    }

    IEnumerable<ItemInstance> ObtainAscendingOrderSort(List<ItemInstance> itemList) {
        // Sorts by UniqueId masked with uint.MaxValue, so only its low 32 bits decide the order.
        return itemList.OrderBy(x => x.UniqueId & uint.MaxValue);
    }

    IEnumerable<ItemInstance> RarityAscendingOrderSort(List<ItemInstance> itemList) {
        // Effective order: Grade first, then MasteryType, then SrcData.Cost, then Level as the
        // last tie-breaker.
        return itemList.OrderBy(x => x.Level).OrderBy(x => x.SrcData.Cost).OrderBy(x => x.SrcData.MasteryType).OrderBy(x=>x.Grade);
    }

    IEnumerable<ItemInstance> EquipCostAscendingOrderSort(List<ItemInstance> itemList) {
        // Effective order: SrcData.Cost first, then Grade, then MasteryType, then Level.
        return itemList.OrderBy(x => x.Level).OrderBy(x => x.SrcData.MasteryType).OrderBy(x=>x.Grade).OrderBy(x => x.SrcData.Cost);
    }

    IEnumerable<ItemInstance> ItemCategoryAscendingOrderSort(List<ItemInstance> itemList) {
        // Effective order: category number from the lambda, then Cost, then Grade, then Level.
        // Numbers keep the groups apart: weapons 1 to 11 (20 if unlisted), armor 21 to 29 (30 if
        // unlisted mastery), accessories 31 to 34 (40), materials 41 to 43 (50), anything else
        // 100. Example: for a Fighter an Axe gets 1, a Heavy Helm 21 and a Ring 32, so they appear
        // in that order.
        return itemList.OrderBy(x => x.Level).OrderBy(x => x.Grade).OrderBy(x => x.SrcData.Cost).OrderBy(x => {
            if (x.SrcData.IsWeapon) {
                return WeaponSort(x, nowClass);
            } else if (x.SrcData.IsArmor) {
                return ArmorSort(x, nowClass);
            } else if (x.SrcData.IsAccessory) {
                return AccessorySortNo(x.SrcData.Category);
            } else if (x.SrcData.IsMaterial) {
                return MaterialSortNo(x.SrcData.Category);
            } else {
                return 100;
            }
        }).ToList();
    }

    /// <summary>
    /// Folds each advanced class into its base class: Berserk and Knight to Fighter, Assassin and
    /// Hunter to Rogue, Archmage and Summoner to Mage. Any other value is returned unchanged.
    /// </summary>
    static e_Class ConvertBaseClass(e_Class now) {
        switch (now) {
            case e_Class.Fighter:
            case e_Class.Berserk:
            case e_Class.Knight:
                return e_Class.Fighter;
            case e_Class.Rogue:
            case e_Class.Assassin:
            case e_Class.Hunter:
                return e_Class.Rogue;
            case e_Class.Mage:
            case e_Class.Archmage:
            case e_Class.Summoner:
                return e_Class.Mage;
        }

        return now;
    }

    /// <summary>
    /// Picks the weapon table for the base class of playerClass; a class outside the three base
    /// groups gives 20 for every weapon.
    /// </summary>
    static int WeaponSort(ItemInstance item, e_Class playerClass) {
        var baseClass = ConvertBaseClass(playerClass);

        switch (baseClass) {
            case e_Class.Fighter:
                return FighterWeaponSortNo(item.SrcData.MasteryType);
            case e_Class.Rogue:
                return RogueWeaponSortNo(item.SrcData.MasteryType);
            case e_Class.Mage:
                return MageWeaponSortNo(item.SrcData.MasteryType);
        }
        return 20;
    }

    /// <summary>
    /// Same routing as WeaponSort, passing the category too; a class outside the three groups also
    /// yields 20.
    /// </summary>
    static int ArmorSort(ItemInstance item, e_Class playerClass) {
        var baseClass = ConvertBaseClass(playerClass);

        switch (baseClass) {
            case e_Class.Fighter:
                return FighterArmorSortNo(item.SrcData.MasteryType, item.SrcData.Category);
            case e_Class.Rogue:
                return RogueArmorSortNo(item.SrcData.MasteryType, item.SrcData.Category);
            case e_Class.Mage:
                return MageArmorSortNo(item.SrcData.MasteryType, item.SrcData.Category);
        }
        return 20;
    }

    //戦士の武器ソートNo
    static int FighterWeaponSortNo(e_MasteryType type)
    {
        // Each class table ranks the same eleven mastery types 1 to 11 in its own order. For
        // example, Axe is 1 for Fighter, 5 for Rogue and 11 for Mage. Any other type gets 20.
        switch (type)
        {
            case e_MasteryType.Axe:            return 1;
            case e_MasteryType.Sword:         return 2;
            case e_MasteryType.Dagger:        return 3;
            case e_MasteryType.GUN:           return 4;
            case e_MasteryType.FORCE:         return 5;
            case e_MasteryType.HERO_KNIFE:    return 6;
            case e_MasteryType.Staff:         return 7;
            case e_MasteryType.Spear:         return 8;
            case e_MasteryType.KATANA:        return 9;
            case e_MasteryType.Crossbow:      return 10;
            case e_MasteryType.FIST:          return 11;
        }
        return 20;
    }

    //盗賊の武器ソートNo
    static int RogueWeaponSortNo(e_MasteryType type)
    {
        switch (type)
        {
            case e_MasteryType.KATANA:        return 1;
            case e_MasteryType.Spear:         return 2;
            case e_MasteryType.HERO_KNIFE:    return 3;
            case e_MasteryType.Sword:         return 4;
            case e_MasteryType.Axe:            return 5;
            case e_MasteryType.Crossbow:      return 6;
            case e_MasteryType.GUN:           return 7;
            case e_MasteryType.Dagger:        return 8;
            case e_MasteryType.FORCE:         return 9;
            case e_MasteryType.Staff:         return 10;
            case e_MasteryType.FIST:          return 11;
        }
        return 20;
    }

    //魔術師の武器ソートNo
    static int MageWeaponSortNo(e_MasteryType type)
    {
        switch (type)
        {
            case e_MasteryType.FIST:          return 1;
            case e_MasteryType.Crossbow:      return 2;
            case e_MasteryType.Staff:         return 3;
            case e_MasteryType.KATANA:        return 4;
            case e_MasteryType.Spear:         return 5;
            case e_MasteryType.Sword:         return 6;
            case e_MasteryType.HERO_KNIFE:    return 7;
            case e_MasteryType.GUN:           return 8;
            case e_MasteryType.Dagger:        return 9;
            case e_MasteryType.FORCE:         return 10;
            case e_MasteryType.Axe:            return 11;
        }

        return 20;
    }

    static int FighterArmorSortNo(e_MasteryType type, e_ItemCategory category)
    {
        // The class's own armor mastery comes first. Within each mastery, Helm, Armor and any
        // other category take three consecutive numbers: Heavy Helm 21, Heavy Armor 22, Heavy of
        // any other category 23. An unlisted mastery gets 30.
        switch (type)
        {
            case e_MasteryType.Heavy:
                if(category == e_ItemCategory.Helm)     return 21;          //鎧 頭
                else if (category == e_ItemCategory.Armor)    return 22;      //鎧 体
                else                                return 23;
            case e_MasteryType.Light:
                if (category == e_ItemCategory.Helm)     return 24;          //隠密鎧 頭
                else if (category == e_ItemCategory.Armor)    return 25;      //隠密鎧 体
                else                                return 26;
            case e_MasteryType.Robe:
                if (category == e_ItemCategory.Helm)     return 27;          //魔導鎧 頭
                else if (category == e_ItemCategory.Armor)    return 28;      //魔導鎧 体
                else                                return 29;
        }

        return 30;
    }

    static int RogueArmorSortNo(e_MasteryType type, e_ItemCategory category)
    {
        switch (type)
        {
            case e_MasteryType.Light:
                if(category == e_ItemCategory.Helm)    return 21;          //隠密鎧 頭
                else if (category == e_ItemCategory.Armor)   return 22;      //隠密鎧 体
                else                                return 23;
            case e_MasteryType.Robe:
                if(category == e_ItemCategory.Helm)    return 24;          //魔導鎧 頭
                else if (category == e_ItemCategory.Armor)   return 25;      //魔導鎧 体
                else                                return 26;
            case e_MasteryType.Heavy:
                if(category == e_ItemCategory.Helm)    return 27;          //鎧 頭
                else if (category == e_ItemCategory.Armor)   return 28;      //鎧 体
                else                                return 29;
        }

        return 30;
    }

    static int MageArmorSortNo(e_MasteryType type, e_ItemCategory category)
    {
        switch (type)
        {
            case e_MasteryType.Robe:
                if (category == e_ItemCategory.Helm) return 21;          //魔導鎧 頭
                else if(category == e_ItemCategory.Armor)   return 22;    //魔導鎧 体
                else return 23;
            case e_MasteryType.Heavy:
                if (category == e_ItemCategory.Helm) return 24;          //鎧 頭
                else if(category == e_ItemCategory.Armor)   return 25;    //鎧 体
                else return 26;
            case e_MasteryType.Light:
                if (category == e_ItemCategory.Helm) return 27;          //隠密鎧 頭
                else if(category == e_ItemCategory.Armor)   return 28;    //隠密鎧 体
                else return 29;
        }

        return 30;
    }
    
    //アクセサリーソートNo
    static int AccessorySortNo(e_ItemCategory category) {
        // Accessories follow the armor range at 31 to 34; other categories fall to 40, still ahead
        // of materials.
        switch (category) {
            case e_ItemCategory.Necklace:       return 31;
            case e_ItemCategory.Ring:     return 32;
            case e_ItemCategory.Wrist:      return 33;
            case e_ItemCategory.Belt:      return 34;
        }

        return 40;
    }

    //マテリアルソートNo
    static int MaterialSortNo(e_ItemCategory category) {
        // Materials take 41 to 43 and other categories 50, all below the 100 given to items in no
        // group.
        switch (category) {
            case e_ItemCategory.SynthesisMaterial:      return 41;
            case e_ItemCategory.EvoFusionMaterial:       return 42;
            case e_ItemCategory.GoldMaterial:       return 43;
        }

        return 50;
    }
}
