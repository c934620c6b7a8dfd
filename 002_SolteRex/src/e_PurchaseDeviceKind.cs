/*
 * Device kinds 0 to 2, with iPhone as the default zero.
 */
namespace SolteRex
{
    public enum e_PurchaseDeviceKind
    {
        iPhone,
        Android,
        Other
    }
}
