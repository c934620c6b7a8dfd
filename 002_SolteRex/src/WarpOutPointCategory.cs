/*
 * Warp-out point category: Start is 0, Respawn is 1.
 */
namespace SolteRex
{
    public enum WarpOutPointCategory
    {
        Start,
        Respawn,
    }
}
