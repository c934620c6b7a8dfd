/*
 * Entry replies numbered by position from SUCCESS (0) to WRONG_PARAMETER (21).
 */
namespace SolteRex
{
    public enum e_ReplyEntryDungeonRoom
    {
        SUCCESS,
        ERROR_NOT_ROOM,
        ERROR_NOT_DUNGEON_DATA,
        ERROR_AUTO_SELECT_NOT_ROOMS,
        ERROR_MEMBER_OVER,
        ERROR_LIMIT_LEVEL,
        ERROR_LIMIT_BATTLE_POWER,
        ERROR_DISAGREEMENT_PASSNUMBER,
        ERROR_NOT_CAN_WARP,
        ERROR_NOT_STAMINA,
        ERROR_UNKNOWN,
        /// <summary>
        /// Members below ERROR_UNKNOWN (10) come first; the later ones run 11 to 21, so inserting
        /// any member shifts the numbers of all that follow.
        /// </summary>
        CLOSING_TAILSKIP,
        DIRTY_DATA,
        ENTRY_OVER_FOR_DUNGEON,
        ERROR_ERASED_MATCHING,
        ERROR_QUALIFICATION_NOT_REACHED_LIGHT_LUCK,
        ERROR_QUALIFICATION_NOT_REACHED_STATUS,
        ERROR_QUEST_CENTER_CONDITION,
        HAVE_NOT_AUTHORITY,
        OPENING_TAILSKIP,
        ROOM_UNAVAILABLE,
        WRONG_PARAMETER,
    }
}
