namespace SolteRex
{
    public enum TipsConditionType
    {
        /// <summary>
        /// Member names kept as written; Param is 0.
        /// </summary>
        Param,
        OnLogin,
        FirstGameStart,
        UnRegisteredSmartict,
        CS,
        None,
        PlayerLevel,
        TIPS_CONDITION_ALL,
        TYPE_INVALID,
    }
}
