/*
 * Tutorial step order runs from GATE_OPEN at 0 to RETURN_TOWN at 3, bounded by BF at -1 and AF at
 * 4.
 */
namespace SolteRex
{
    public enum TutorialOrder
    {
        TUTORIAL_ORDER_ST,
        TUTORIAL_ORDER_BF = -1,
        TUTORIAL_ORDER_GATE_OPEN = 0,
        TUTORIAL_ORDER_DESTROY_BOX = 1,
        TUTORIAL_ORDER_TREASURE_BOX = 2,
        TUTORIAL_ORDER_RETURN_TOWN = 3,
        TUTORIAL_ORDER_AF = 4,
        /// <summary>
        /// ED shares 3 with RETURN_TOWN and CNT shares 4 with AF, so each pair compares equal.
        /// </summary>
        TUTORIAL_ORDER_ED = 3,
        TUTORIAL_ORDER_CNT = 4,
        TUTORIAL_ORDER_ = 5,
    }
}
