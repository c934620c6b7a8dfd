namespace SolteRex
{
    /// <summary>
    /// Skill use outcomes from Success (0) to UnknownError (9).
    /// </summary>
    public enum e_UseSkillResult
    {
        Success,
        /// <summary>
        /// Each member after Success stands for a refused use.
        /// </summary>
        NotUsable,
        NotSuitableEquipment,
        WaitingCoolTime,
        ShortageMP,
        PutSkillRestrictions,
        SkillUsing,
        CanNotOperate,
        ImpossibleCombination,
        UnknownError
    }
}
