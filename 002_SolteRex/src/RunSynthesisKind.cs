/*
 * Synthesis outcome kind: NormalSuccess is 0, GreatSuccess is 1.
 */
namespace SolteRex
{
    public enum RunSynthesisKind
    {
        NormalSuccess,
        GreatSuccess,
    }
}
