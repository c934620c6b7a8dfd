using SolteRex;

public static class PVPRankConditionHelper
{
	/// <summary>
	/// True only for the widest range, O up to S, which the panel shows as a label instead of
	/// icons.
	/// </summary>
	public static bool IsAllwaysEnterable(PvPRank max, PvPRank min)
	{
		return min == PvPRank.ORank && max == PvPRank.SRank;
	}

	/// <summary>
	/// Ranks grow toward the lower ones, so max ≤ player ≤ min. For example, with max B and min D,
	/// the ranks B, C and D can enter.
	/// </summary>
	public static bool IsEnterable(PvPRank requiredRankMax, PvPRank requiredRankMin, PvPRank playerRank)
	{
		return requiredRankMax <= playerRank && playerRank <= requiredRankMin;
	}
}
