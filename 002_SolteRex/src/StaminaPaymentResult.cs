/*
 * Stamina payment result with two values: Success is 0, Error is 1.
 */
namespace SolteRex
{
    public enum StaminaPaymentResult
    {
        Success,
        Error,
    }
}
