/*
 * Three outcomes of an invitation existence check, valued 0 to 2.
 */
namespace SolteRex
{
    public enum InvitationExistenceResult
    {
        FullMember,
        NoExistence,
        Existence,
    }
}
