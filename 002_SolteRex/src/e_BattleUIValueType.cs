/*
 * Value types for battle UI entries, from Int at 0 through TEXT_ALPHA at 5.
 */
namespace SolteRex
{
    public enum e_BattleUIValueType
    {
        Int,
        Float,
        String,
        MulID,
        Bool,
        TEXT_ALPHA,
    }
}
