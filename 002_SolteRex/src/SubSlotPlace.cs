/*
 * Four sub slot positions, First through Fourth, valued 0 to 3.
 */
namespace SolteRex
{
    public enum SubSlotPlace
    {
        First,
        Second,
        Third,
        Fourth,
    }
}
