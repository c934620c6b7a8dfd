/*
 * PvP matching kinds rating, battle_power and UC, valued 0 to 2.
 */
namespace SolteRex
{
    public enum PvPMatchingKind
    {
        rating,
        battle_power,
        UC,
    }
}
