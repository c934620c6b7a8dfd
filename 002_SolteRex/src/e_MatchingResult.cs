/*
 * Matching outcomes with Success as zero, so a default value reads as success.
 */
namespace SolteRex
{
    public enum e_MatchingResult
    {
        Success,
        RoomIsFull,
        ShutOut,
        Kicked,
        MatchingClosed,
        Failed_IssuedPassNumber,
        Unknown,
        MISSING,
        NOT_HAS_GUILD,
        /// <summary>
        /// Members after Unknown number 7 to 9.
        /// </summary>
        PARTY_LOBBY_OR_TRAINING_KW,
    }
}
