/*
 * Time kinds 0 to 2; Num equals 3, the count before it.
 */
namespace SolteRex
{
    public enum e_MagicEffectTimeType
    {
        None,
        RealTime,
        LoginTime,
        Num,
    }
}
