/*
 * Result of changing to the same class: Success is 0, Failure is 1.
 */
namespace SolteRex
{
    public enum ResultToChangingSameClass
    {
        Success,
        Failure,
    }
}
