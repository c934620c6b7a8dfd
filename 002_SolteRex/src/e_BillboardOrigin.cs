/*
 * Billboard origin points Center, Top, Bottom and Forward, valued 0 to 3.
 */
namespace SolteRex
{
    public enum e_BillboardOrigin
    {
        Center,
        Top,
        Bottom,
        Forward,
    }
}
