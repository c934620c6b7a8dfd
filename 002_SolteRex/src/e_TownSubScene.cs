/*
 * Sub-scenes numbered 0 to 2, with Top as the default.
 */
namespace SolteRex
{
    public enum e_TownSubScene
    {
        Top,
        Guild,
        GuildByKicked
    }
}
