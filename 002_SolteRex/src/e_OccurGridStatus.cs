/*
 * Grid states where NotEnable (0) and Disabled (2) are separate values.
 */
namespace SolteRex
{
    public enum e_OccurGridStatus
    {
        NotEnable,
        Enable,
        Disabled
    }
}
