/*
 * Results of joining a guild for the tutorial, valued 0 to 2.
 */
namespace SolteRex
{
    public enum ResultOfJoiningGuildForTutorial
    {
        RemovingGuild,
        MaxNumGuild,
        NotAllowingToJoin,
    }
}
