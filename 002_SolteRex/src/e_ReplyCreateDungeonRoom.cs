/*
 * Create replies with SUCCESS as 0 and every other member a failure.
 */
namespace SolteRex
{
    public enum e_ReplyCreateDungeonRoom
    {
        SUCCESS,
        ERROR_NOT_TOWN,
        ERROR_NOT_DUNGEON_DATA,
        ERROR_NOT_CAN_WARP,
        ERROR_NOT_EMIT_PASSNOMBER,
        ERROR_NOT_STAMINA,
        ERROR_NG_WORD,
        ERROR_UNKNOWN,
        /// <summary>
        /// After ERROR_UNKNOWN (7), the Failure members take 8 to 12.
        /// </summary>
        FailureLevel,
        FailureParam,
        FailureParty,
        FailureParty2,
        FailureRecord,
    }
}
