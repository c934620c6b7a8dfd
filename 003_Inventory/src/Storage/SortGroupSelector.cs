/*
 * Works out the sort group of an item from its source data. A missing source or a non-equipment
 * item gives Unknown. Weapons are grouped by weapon type. All other equipment goes through the
 * armor path: shields first, then the four accessory categories, then mastery type combined with
 * the helm, body or bottom category. Any combination not matched ends as Unknown.
 */
using SolteRex;

namespace Storage
{
    public static class SortGroupSelector
    {
        public static SortGroup GetSortGroup(ItemSrcId id)
        {
            var src = ItemSrcDataLoader.Instance.Find(id);

            // Short-circuiting keeps GlobalCategory from being read when the lookup returned null.
            if (src == null || src.GlobalCategory != ItemGlobalCategory.Equipment)
            {
                return SortGroup.Unknown;
            }

            if (src.IsWeapon)
            {
                return GetWeaponSortGroup(src);
            }

            return GetArmorSortGroup(src);
        }

        private static SortGroup GetWeaponSortGroup(ItemSrc src)
        {
            // Most weapon types map to the group of the same name, but Hammer becomes TwoHandMace
            // and Staff becomes TwoHandWand. Unlisted types give Unknown.
            switch (src.WeaponType)
            {
                case e_WeaponType.Sword: return SortGroup.Sword;
                case e_WeaponType.Axe: return SortGroup.Axe;
                case e_WeaponType.Mace: return SortGroup.Mace;
                case e_WeaponType.Dagger: return SortGroup.Dagger;
                case e_WeaponType.Wand: return SortGroup.Wand;
                case e_WeaponType.TwoHandSword: return SortGroup.TwoHandSword;
                case e_WeaponType.TwoHandAxe: return SortGroup.TwoHandAxe;
                case e_WeaponType.Hammer: return SortGroup.TwoHandMace;
                case e_WeaponType.Spear: return SortGroup.Spear;
                case e_WeaponType.Crossbow: return SortGroup.Crossbow;
                case e_WeaponType.Staff: return SortGroup.TwoHandWand;
                default: return SortGroup.Unknown;
            }
        }

        private static SortGroup GetArmorSortGroup(ItemSrc src)
        {
            // Shields are checked first, so they never reach the accessory or mastery checks.
            if (src.IsShield)
            {
                return SortGroup.Shield;
            }

            // An accessory whose category is not one of these four does not return here. It falls
            // through to the mastery switch.
            if (src.IsAccessory)
            {
                switch (src.Category)
                {
                    case e_ItemCategory.Ring: return SortGroup.Ring;
                    case e_ItemCategory.Belt: return SortGroup.Belt;
                    case e_ItemCategory.Necklace: return SortGroup.Necklace;
                    // Wrist accessories are grouped as Bracelet.
                    case e_ItemCategory.Wrist: return SortGroup.Bracelet;
                }
            }

            // Only Heavy, Light and Robe mastery are grouped, and Robe maps to the Cloth groups. A
            // category other than Helm, Armor or Fold breaks out to Unknown.
            switch (src.MasteryType)
            {
                case e_MasteryType.Heavy:
                    switch (src.Category)
                    {
                        case e_ItemCategory.Helm: return SortGroup.HeavyHelm;
                        case e_ItemCategory.Armor: return SortGroup.HeavyBody;
                        case e_ItemCategory.Fold: return SortGroup.HeavyBottom;
                    }
                    break;

                case e_MasteryType.Light:
                    switch (src.Category)
                    {
                        case e_ItemCategory.Helm: return SortGroup.LightHelm;
                        case e_ItemCategory.Armor: return SortGroup.LightBody;
                        case e_ItemCategory.Fold: return SortGroup.LightBottom;
                    }
                    break;

                case e_MasteryType.Robe:
                    switch (src.Category)
                    {
                        case e_ItemCategory.Helm: return SortGroup.ClothHelm;
                        case e_ItemCategory.Armor: return SortGroup.ClothBody;
                        case e_ItemCategory.Fold: return SortGroup.ClothBottom;
                    }
                    break;
            }

            return SortGroup.Unknown;    
        }
    }
}
