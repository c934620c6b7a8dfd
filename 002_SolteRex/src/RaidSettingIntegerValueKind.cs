/*
 * Keys for integer raid settings; the nine members are numbered 0 to 8 in declaration order, so
 * inserting one shifts every later value.
 */
namespace SolteRex
{
    public enum RaidSettingIntegerValueKind
    {
        MaxRaidPoint,
        AutoRecoveryDuration,
        TotalBattleMinutes,
        OnceBattleMinutes,
        EntryableListMaxNum,
        RaidMaxPlayerNum,
        RemainingTimeShownInEntryableList,
        RaidFinalResultOpenWaitTime,
        ConditionDamageValueForKillCount,
    }
}
