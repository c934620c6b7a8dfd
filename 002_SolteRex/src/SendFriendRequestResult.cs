/*
 * Outcomes of sending a friend request, from Success at 0 through NGWord at 6.
 */
namespace SolteRex
{
    public enum SendFriendRequestResult
    {
        Success,
        IsOffline,
        PlayerNotFound,
        LimitOnTheNumberOfFriendList,
        AlreadySending,
        CharacterLimit,
        NGWord,
    }
}
