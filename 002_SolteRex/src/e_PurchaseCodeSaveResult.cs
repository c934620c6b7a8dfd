/*
 * Save outcomes use 0 to 2 for non-failures and 100 upward for failures.
 */
namespace SolteRex
{
    public enum e_PurchaseCodeSaveResult
    {
        Success,
        AlreadySaved,
        Overwrite,
        Failure = 100,
        VerifyReceiptNoResponse,
        InvalidReceipt,
        UnpackVerifyResultFailure,
        UnpackReplyReceiptFailure,
        IdentifierMissmatch,
        /// <summary>
        /// NoProduct is 106 here but 105 in the charge result, so the two enums don't convert by
        /// number.
        /// </summary>
        NoProduct,
        NoLoginStatus,
        InvalidLoginStatus,
        GenerateRoutineFailure,
        SaveReceiptFailure
    }
}
