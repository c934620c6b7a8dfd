/*
 * Kinds of action history entries; the fifteen members are numbered 0 to 14, and appending new
 * ones leaves earlier values unchanged.
 */
namespace SolteRex
{
    public enum e_ActionHistoryKind
    {
        GuildAppendMember,
        GuildRemoveMember,
        StateGuildMster,
        GetItem,
        CompleteItem,
        WinPVP,
        LosePVP,
        DrawPVP,
        GuildLevel,
        StartRaid,
        WinRaid,
        LoseRaid,
        EvoFusion,
        CompleteGuildMission,
        ReDrawLotsBonus,
    }
}
