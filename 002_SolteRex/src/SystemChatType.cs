/*
 * Kinds of system chat message, from PlaneText at 0 through PvPMatchingLevel.
 */
namespace SolteRex
{
    public enum SystemChatType
    {
        PlaneText,
        GuildBonusUnlock,
        KickingOutOfLobbyByAutomation,
        PvPMatchingLevel,
    }
}
