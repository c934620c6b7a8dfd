/*
 * Where a received present goes, with Fail last at 4.
 */
namespace SolteRex
{
    public enum PresentDestination
    {
        Inventory,
        PresentBox,
        Storage,
        TemporaryTreasureEquipmentsStorage,
        Fail,
    }
}
