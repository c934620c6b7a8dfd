/*
 * Equip request outcomes numbered from Success at 0; the two upper-case names follow UnknownErr as
 * 9 and 10.
 */
namespace SolteRex
{
	public enum e_EquipItemResultSV
	{
		Success,
		IncorrectUID,
		NoFreeSlot,
		CapacityOver,
		EmptyRightHanded,
		TwoHandedWithSield,
		TwoHandedWithLeftHanded,
		DifferentTypeWeaponEquipment,
		UnknownErr,
		EQUIPITEM_RESULT_NONE,
		EQUIPITEM_RESULT_NOT_TWOHANDED,
	}
}
