/*
 * Lobby start outcomes, numbered 0 to 13 in declaration order.
 */
namespace SolteRex
{
    public enum LobbyStartFailureKind
    {
        NotLobby,
        NotExistPlayer,
        MissingData,
        NotArrivedMembers,
        ClearedOnetimeDungeon,
        NotEnoughPvPPlayers,
        NotPvPRankMismatch,
        NotSittingDungeon,
        SupportOnly,
        /// <summary>
        /// NoProblem is 9, not 0, so a default value reads as NotLobby.
        /// </summary>
        NoProblem,
        LobbyStartFailureKind_ExclusiveControl,
        LobbyStartFailureKind_InvalidPass,
        LobbyStartFailureKind_InvalidPvP,
        LobbyStartFailureKind_PartialTutorialClear,
    }
}
