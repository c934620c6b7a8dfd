/*
 * Skill reset results Success, Failure and NothingToReset, valued 0 to 2.
 */
namespace SolteRex
{
    public enum ResultToResetSkills
    {
        Success,
        Failure,
        NothingToReset,
    }
}
