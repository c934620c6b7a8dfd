/*
 * Mastery kinds where Num equals 21, the count of members from None to WandX.
 */
namespace SolteRex
{
    public enum e_MasteryType
    {
        None,
        Sword,
        Axe,
        Mace,
        Dagger,
        Wand,
        TwoHandSword,
        TwoHandAxe,
        Hammer,
        Spear,
        Crossbow,
        Staff,
        Shield,
        Heavy,
        Light,
        Robe,
        BladeX,
        AxeX,
        MaceX,
        DaggerX,
        WandX,
        Num,
        /// <summary>
        /// Members after Num take 22 to 26, so they fall outside any range that stops at Num.
        /// </summary>
        FIST,
        FORCE,
        GUN,
        HERO_KNIFE,
        KATANA,
    }
}
