/*
 * Three hit kinds numbered 0 to 2, with Reduce as the default.
 */
namespace SolteRex
{
    public enum e_MultiHitType
    {
        Reduce,
        Pears,
        Range
    }
}
