/*
 * Nine battle UI anchor positions, from Center at 0 through BottomLeft at 8.
 */
namespace SolteRex
{
    public enum e_BattleUIAnchorType
    {
        Center,
        Right,
        Left,
        Top,
        Bottom,
        TopRight,
        TopLeft,
        BottomRight,
        BottomLeft,
    }
}
