/*
 * Which side requests the raid final result: RaidMap or BattleRecord.
 */
namespace SolteRex
{
    public enum RaidFinalResultRequestor
    {
        RaidMap,
        BattleRecord,
    }
}
