/*
 * Classes 0 to 5 with Num 6; None is 7, so the default zero is Male_Fighter.
 */
namespace SolteRex
{
    public enum e_PlayerClass
    {
        Male_Fighter,
        Female_Fighter,
        Male_Rogue,
        Female_Rogue,
        Male_Mage,
        Female_Mage,
        Num,
        None
    }
}
