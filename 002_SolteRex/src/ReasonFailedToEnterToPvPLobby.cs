/*
 * Reasons that entering a PvP lobby fails: FinishedContest is 0, MATCO_NGID_NOT_FOUND is 1.
 */
namespace SolteRex
{
    public enum ReasonFailedToEnterToPvPLobby
    {
        FinishedContest,
        MATCO_NGID_NOT_FOUND,
    }
}
