/*
 * Races where Top and DemiHuman both equal 1, so they compare equal; Beast through Demon follow as
 * 2 to 10.
 */
namespace SolteRex
{
    public enum e_Race
    {
        None,
        Top,
        DemiHuman = 1,
        Beast,
        Dragon,
        MagicMonster,
        Undead,
        Devil,
        Object,
        Tower,
        Mechanical,
        Demon,
        /// <summary>
        /// Num is 11, and the POPORI members after it take 12 to 19.
        /// </summary>
        Num,
        A_POPORI_RACE_HUMAN,
        POPORI_RACE_BIRD,
        POPORI_RACE_BUG,
        POPORI_RACE_ELF,
        POPORI_RACE_FEA,
        POPORI_RACE_HUMAN,
        POPORI_RACE_PLANT,
        POPORI_RACE_SPECIALREACE,
    }
}
