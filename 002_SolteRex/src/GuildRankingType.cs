/*
 * Separates normal guild rankings from event ones, valued 0 and 1.
 */
namespace SolteRex
{
    public enum GuildRankingType
    {
        Normal,
        Event,
    }
}
