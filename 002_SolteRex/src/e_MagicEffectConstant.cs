/*
 * Holds one named number; cast it to int to use it, giving 8.
 */
namespace SolteRex
{
    public enum e_MagicEffectConstant
    {
        MaximumAttach = 8,
    }
}
