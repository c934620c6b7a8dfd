/*
 * Unknown is -1, so default(e_ItemOperateResult) is Success at 0, not Unknown; the Possible_To_
 * values run 1–14.
 */
namespace SolteRex
{
	public enum e_ItemOperateResult
	{
		Unknown = -1,
		Success,
		Possible_To_Lost,
		Possible_To_Load,
		Possible_To_ItemSrcId,
		Possible_To_SlotLimit,
		Possible_To_Space,
		Possible_To_Type,
		Possible_To_EquipRegion,
		Possible_To_Job,
		Possible_To_Level,
		Possible_To_Sex,
		Possible_To_Guild,
		Possible_To_BazzarNow,
		Possible_To_TradeNow,
		Possible_To_Use
	}
}
