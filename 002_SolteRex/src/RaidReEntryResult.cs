/*
 * Outcomes of re-entering a raid; Success is 0 and Finished is 4.
 */
namespace SolteRex
{
    public enum RaidReEntryResult
    {
        Success,
        NotEnoughRaidPoint,
        NotOnRaidFloor,
        NotFoundRaidBattle,
        Finished,
    }
}
