/*
 * Its only member, DebugCommand, is 0 and also the default value.
 */
namespace SolteRex
{
    public enum e_PlayerEjectKind
    {
        DebugCommand
    }
}
