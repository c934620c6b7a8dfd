/*
 * Kind of equipment request: Equip 0, Remove 1, Swap 2.
 */
namespace SolteRex
{
	public enum e_EquipRequestType
	{
		Equip,
		Remove,
		Swap,
	}
}
