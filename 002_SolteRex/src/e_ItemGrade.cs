/*
 * Item grades numbered 0 for Common to 10 for GodRarePlus in declaration order.
 */
namespace SolteRex
{
	public enum e_ItemGrade
	{
		Common,
		UnCommon,
		UnCommonPlus,
		Rare,
		RarePlus,
		SuperRare,
		SuperRarePlus,
		UltraRare,
		UltraRarePlus,
		GodRare,
		GodRarePlus,
	}
}
