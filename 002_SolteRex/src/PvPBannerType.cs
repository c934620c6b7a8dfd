/*
 * PvP banner colours Green, Red and Blue, valued 0 to 2.
 */
namespace SolteRex
{
    public enum PvPBannerType
    {
        Green,
        Red,
        Blue,
    }
}
