/*
 * Members are numbered from 0 in declaration order, so Sword has the lowest value and Unknown the
 * highest; inserting a member shifts the value of every member after it.
 */
namespace Storage
{
    /// <summary>
    /// 装備の種別ソート順 (weapons, shield, accessories, armors, then Unknown)
    /// </summary>
    public enum SortGroup
    {
        Sword,
        Axe,
        Mace,
        Dagger,
        Wand,
        TwoHandSword,
        TwoHandAxe,
        TwoHandMace,
        Spear,
        Crossbow,
        TwoHandWand,
        Shield,
        Ring,
        Belt,
        Necklace,
        Bracelet,
        HeavyHelm,
        HeavyBody,
        HeavyBottom,
        LightHelm,
        LightBody,
        LightBottom,
        ClothHelm,
        ClothBody,
        ClothBottom,
        Unknown,
    }
}
