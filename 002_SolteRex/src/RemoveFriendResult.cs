/*
 * Outcomes of removing a friend: Success, PlayerNotFound and NotFriend, valued 0 to 2.
 */
namespace SolteRex
{
    public enum RemoveFriendResult
    {
        Success,
        PlayerNotFound,
        NotFriend,
    }
}
