/*
 * Notice kinds numbered 0 to 6; Decrease is 3, right after the three Increase kinds.
 */
namespace SolteRex
{
    public enum e_VariationNoticeType
    {
        IncreaseByApply,
        IncreaseByInvitation,
        IncreaseByAutomatic,
        Decrease,
        VariaType_Join,
        VariaType_MoveEnd,
        VariaType_MoveStart,
    }
}
