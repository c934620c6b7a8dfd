/*
 * Navigation kinds 0 to 2; Window is the default zero.
 */
namespace SolteRex
{
    public enum e_NaviType
    {
        Window,
        Arrow,
        TUTORIAL,
    }
}
