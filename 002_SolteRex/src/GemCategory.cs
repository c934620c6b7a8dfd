/*
 * Lists three gem categories, numbered 0 to 2 in declaration order.
 */
namespace SolteRex
{
    public enum GemCategory
    {
        WeaponGem,
        ArmorGem,
        Wearing,
    }
}
