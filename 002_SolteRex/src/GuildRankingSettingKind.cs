/*
 * Keys guild ranking settings; its only member, UpperLimitShowingNewIcon, is 0.
 */
namespace SolteRex
{
    public enum GuildRankingSettingKind
    {
        UpperLimitShowingNewIcon,
    }
}
