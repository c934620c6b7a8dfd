/*
 * Treasure box source: Drop is 0, Player is 1.
 */
namespace SolteRex
{
    public enum TreasureBoxType
    {
        Drop,
        Player,
    }
}
