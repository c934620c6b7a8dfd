/*
 * Names two guild flags, valued 0 and 1 in declaration order.
 */
namespace SolteRex
{
    public enum GuildFlag
    {
        TUTORIAL_DOING,
        AUTOMATIC_JOINABLE,
    }
}
