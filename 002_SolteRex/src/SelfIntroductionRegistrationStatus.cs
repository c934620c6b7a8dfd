/*
 * Self-introduction registration outcomes, with Success at 0 and InvalidCharacter at 4.
 */
namespace SolteRex
{
    public enum SelfIntroductionRegistrationStatus
    {
        Success,
        ContainsNGWord,
        UnknownError,
        Conflict,
        InvalidCharacter,
    }
}
