/*
 * Four terms numbered 0 to 3; K and F alternate, so the low bit tells them apart.
 */
namespace SolteRex
{
    public enum e_MagicEffectTerm
    {
        K0,
        F0,
        K1,
        F1,
    }
}
