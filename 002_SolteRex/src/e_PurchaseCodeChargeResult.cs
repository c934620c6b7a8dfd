/*
 * Charge outcomes where Success is 0 and AlreadyUsed is 1, while failure codes start at 100 and
 * rise by one each.
 */
namespace SolteRex
{
    public enum e_PurchaseCodeChargeResult
    {
        Success,
        AlreadyUsed,
        /// <summary>
        /// Values run from Failure at 100 to ERROR_INVALID_PARAMETER_VALUE at 117.
        /// </summary>
        Failure = 100,
        VerifyReceiptNoResponse,
        InvalidReceipt,
        UnpackVerifyResultFailure,
        UnpackReplyReceiptFailure,
        NoProduct,
        LoadReceiptFailure,
        UpdateReceiptIllegal,
        UpdateVLPointFailure,
        UnpackOrderFailure,
        PackageNameMissmatch,
        InvalidSignature,
        NoLoginStatus,
        InvalidLoginStatus,
        GenerateRoutineFailure,
        InsertFailure,
        ChargeFailure,
        ERROR_INVALID_PARAMETER_VALUE,
    }
}
