/*
 * Top-level item categories, Equipment through Money, valued 0 to 4.
 */
namespace SolteRex
{
    public enum ItemGlobalCategory
    {
        Equipment,
        Gem,
        Ticket,
        Point,
        Money,
    }
}
