/*
 * Pass number replies where SUCCESS is 0 and ERROR_UNKNOWN is 5.
 */
namespace SolteRex
{
    public enum e_ReplyPassNumberDungeonRoom
    {
        SUCCESS,
        ERROR_NOT_ROOM,
        ERROR_MEMBER_OBER,
        ERROR_NOT_CAN_WARP,
        ERROR_NOT_LIMIT_SETTING,
        ERROR_UNKNOWN,
        /// <summary>
        /// The qualification errors follow ERROR_UNKNOWN as 6 and 7.
        /// </summary>
        ERROR_NOT_QUALIFIED_LIGHT_LUCK,
        ERROR_NOT_QUALIFIED_STATUS,
    }
}
