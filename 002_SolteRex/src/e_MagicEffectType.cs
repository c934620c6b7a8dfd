/*
 * Effect kinds 0 to 3, with None as the default zero; Num is 4.
 */
namespace SolteRex
{
    public enum e_MagicEffectType
    {
        None,
        BonusEffect,
        AbnormalState,
        PassiveSkill,
        Num
    }
}
