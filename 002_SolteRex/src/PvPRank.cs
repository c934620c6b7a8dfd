/*
 * PvP ranks run from SRank at 0 to ORank at 5; NoneRank is 999.
 */
namespace SolteRex
{
    public enum PvPRank
    {
        SRank,
        ARank,
        BRank,
        CRank,
        DRank,
        ORank,
        NoneRank = 999,
    }
}
