/*
 * Prerequisite kinds are valued 0 to 7, and NoCondition stands apart at 99.
 */
namespace SolteRex
{
    public enum PrerequisiteCategory
    {
        PlayerLevel,
        PlayerClass,
        MissionClearLevel,
        HasVisitedSpecifiedMap,
        HasClearedSpecifiedQuest,
        IsAccountFlagSet,
        IsPlayerFlagSet,
        HasSpecifiedItem,
        NoCondition = 99,
    }
}
