/*
 * Tip display conditions, from Param at 0 through TIPS_CONDITION_ALL at 5.
 */
namespace SolteRex
{
    public enum TipsConditionType
    {
        Param,
        OnLogin,
        FirstGameStart,
        UnRegisteredSmartict,
        PlayerLevel,
        TIPS_CONDITION_ALL,
    }
}
