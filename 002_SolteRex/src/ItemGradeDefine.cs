/*
 * Holds one item grade constant, HighestGrade, which equals 10.
 */
namespace SolteRex
{
    public enum ItemGradeDefine
    {
        HighestGrade = 10,
    }
}
