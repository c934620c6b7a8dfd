/*
 * Outcomes of inviting to a party lobby; Success is 2, not 0.
 */
namespace SolteRex
{
    public enum InvitingToPartyLobbyResult
    {
        NGWord,
        Nobody,
        Success,
    }
}
