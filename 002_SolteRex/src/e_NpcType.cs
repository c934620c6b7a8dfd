/*
 * NPC kinds numbered 0 to 4; Normal is the default zero.
 */
namespace SolteRex
{
    public enum e_NpcType
    {
        Normal,
        Boss,
        Unique,
        RaidBoss,
        TREASUREBOX,
    }
}
