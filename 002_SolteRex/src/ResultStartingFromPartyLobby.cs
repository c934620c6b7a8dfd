/*
 * Outcomes of starting from a party lobby; Success is last, at 5.
 */
namespace SolteRex
{
    public enum ResultStartingFromPartyLobby
    {
        NotLobby,
        MissingDestination,
        NotArrivedMembers,
        ClearedOnetimeDungeon,
        NotEnoughPvPPlayers,
        Success,
    }
}
