/*
 * Receipt states Saved, Used and Confirmed as 0, 1 and 2.
 */
namespace SolteRex
{
    public enum e_PurchaseCodeReceipt
    {
        Saved,
        Used,
        Confirmed
    }
}
