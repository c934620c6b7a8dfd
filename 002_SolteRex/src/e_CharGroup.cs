/*
 * Character groups; PvP teams A to D span 2 to 5, between Before at 1 and After at 6.
 */
namespace SolteRex
{
    public enum e_CharGroup
    {
        NormalNpc,
        NormalNeutrality,
        NormalPlayer,
        PvP_Team_Begin = 2,
        PvP_Team_Before = 1,
        /// <summary>
        /// PvP_Team_A shares the value 2 with NormalPlayer and PvP_Team_Begin.
        /// </summary>
        PvP_Team_A = 2,
        PvP_Team_B = 3,
        PvP_Team_C = 4,
        PvP_Team_D = 5,
        PvP_Team_After = 6,
        PvP_Team_Count = 4,
        Num = 5,
        Blue = 7,
        DROP_ITEM,
        INVALID,
        MONSTER,
        OTHER,
    }
}
