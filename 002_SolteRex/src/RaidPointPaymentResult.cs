/*
 * Outcomes of paying raid points: Success, AlreadyFull and Error, valued 0 to 2.
 */
namespace SolteRex
{
    public enum RaidPointPaymentResult
    {
        Success,
        AlreadyFull,
        Error,
    }
}
