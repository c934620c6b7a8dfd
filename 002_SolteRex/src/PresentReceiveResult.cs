/*
 * Outcomes of receiving a present; each non-success value is a distinct power of two, from 1 to
 * 64.
 */
namespace SolteRex
{
    public enum PresentReceiveResult
    {
        Success,
        NotFoundPresent,
        IllegalItemType,
        IllegalItem = 4,
        FilledItemBox = 8,
        UpperLimitOnPoint = 16,
        UpperLimitOnTicket = 32,
        AlreadyHaveRaidKey = 64,
    }
}
