/*
 * Two sexes, so Num is 2.
 */
namespace SolteRex
{
    public enum e_Sex
    {
        Male,
        Female,
        Num
    }
}
