/*
 * Minimap icon kinds where None is zero and so the default.
 */
namespace SolteRex
{
    public enum e_MinimapIcon
    {
        None,
        Tower,
        BigTower,
        MiniTower,
        Player
    }
}
