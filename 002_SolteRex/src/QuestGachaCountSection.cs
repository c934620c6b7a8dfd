/*
 * Quest gacha count sections are valued 0 to 3, with None at -999.
 */
namespace SolteRex
{
    public enum QuestGachaCountSection
    {
        None = -999,
        All = 0,
        Ticket = 1,
        Rare = 2,
        Normal = 3,
    }
}
