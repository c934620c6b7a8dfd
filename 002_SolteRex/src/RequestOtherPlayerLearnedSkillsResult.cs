/*
 * Outcomes of requesting another player's learned skills, valued 0 to 2.
 */
namespace SolteRex
{
    public enum RequestOtherPlayerLearnedSkillsResult
    {
        Success,
        NotFound,
        UnknownError,
    }
}
