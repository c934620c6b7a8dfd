/*
 * Clear ranks where Min and Max share values 1 and 5 with One and Five, so Min to Max leaves out
 * None.
 */
namespace SolteRex
{
    public enum e_MissionClearRank
    {
        None,
        One,
        Two,
        Three,
        Four,
        Five,
        Min = 1,
        Max = 5
    }
}
