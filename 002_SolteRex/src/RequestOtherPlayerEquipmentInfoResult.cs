/*
 * Outcomes of requesting another player's equipment, valued 0 to 6; each invalid-data case names
 * which equipment data failed.
 */
namespace SolteRex
{
    public enum RequestOtherPlayerEquipmentInfoResult
    {
        Success,
        TargetPlayerIsNotFound,
        TargetPlayerEquipmentDataIsInvalid,
        TargetPlayerSubEquipmentDataIsInvalid,
        TargetPlayerDressingEquipmentDataIsInvalid,
        TargetPlayerSubEquipmentUnlockDataIsInvalid,
        UnknownError,
    }
}
