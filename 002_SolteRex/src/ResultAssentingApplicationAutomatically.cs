/*
 * Outcomes of automatically assenting to a guild application, with RET_MY_GUILD last at 5.
 */
namespace SolteRex
{
    public enum ResultAssentingApplicationAutomatically
    {
        Success,
        NotFoundGuild,
        FirstGuild,
        MemberMax,
        Unknown,
        RET_MY_GUILD,
    }
}
