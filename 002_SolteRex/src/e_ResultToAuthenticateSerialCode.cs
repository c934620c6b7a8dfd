/*
 * Serial code outcomes where Success is the default zero.
 */
namespace SolteRex
{
    public enum e_ResultToAuthenticateSerialCode
    {
        Success,
        NoExistence,
        AlreadyUsed,
        Invalid,
        ThirdFailure,
        ExpiringFailure,
    }
}
