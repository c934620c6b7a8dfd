/*
 * Tells whether a guild ranking is entered by guild or individual.
 */
namespace SolteRex
{
    public enum GuildRankingParticipateType
    {
        Guild,
        Individual,
    }
}
