/*
 * Raid key use outcomes; Error is -1, so Success is 0 and NoOccurrence is 5.
 */
namespace SolteRex
{
    public enum UseRaidKeyResult
    {
        Error = -1,
        Success,
        Failed_Not_Contain_Key,
        Failed_Already_Generated,
        Failed_UnclearMap_Wild,
        Full,
        NoOccurrence,
    }
}
