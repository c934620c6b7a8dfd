/*
 * Weapon kinds 0 to 35; they match e_MasteryType by name and number only from None through Staff.
 */
namespace SolteRex
{
    public enum e_WeaponType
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
        /// <summary>
        /// BladeX is 12 here but 16 in e_MasteryType, because that enum puts Shield, Heavy, Light
        /// and Robe first.
        /// </summary>
        BladeX,
        AxeX,
        MaceX,
        DaggerX,
        WandX,
        /// <summary>
        /// The members from Bow on take 17 to 35, and there is no Num member.
        /// </summary>
        Bow,
        Daggers,
        Fists,
        Gun,
        Katana,
        Lance,
        LocalConquestAxe,
        LocalConquestDagger,
        LocalConquestMace,
        LocalConquestSword,
        LocalConquestWand,
        MagicBookLight,
        MagicCircleLight,
        Nunchaku,
        Scythe,
        ShortSwords,
        StaffLight,
        Sticks,
        Unarmed,
    }
}
