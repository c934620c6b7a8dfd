/*
 * Birthday registration results: InvalidValue is 0, Unknown is 1.
 */
namespace SolteRex
{
    public enum RegisterUserBirthdayResult
    {
        InvalidValue,
        Unknown,
    }
}
