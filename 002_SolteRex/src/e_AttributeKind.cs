/*
 * Attributes run from Fire at 1 to Wind at 4, with Top, Last and Num bounding them; Dark starts at
 * 6.
 */
namespace SolteRex
{
    public enum e_AttributeKind
    {
        None,
        Top,
        Fire = 1,
        Water,
        Earth = 3,
        Wind,
        Num,
        Last = 4,
        Dark = 6,
        SOIL,
        attribute_type_light,
    }
}
