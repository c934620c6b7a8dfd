/*
 * Holds the player's bulk-select settings in a lazily created singleton. The constructor fills
 * them from values saved under the "AutoSelectRange" header, and the two predicates test items or
 * grades against them.
 */
using SolteRex;

/// <summary>
/// まとめて選ぶ(売却・合成の素材・宝箱の中身)ときの範囲の設定(端末に残す)
/// </summary>
public sealed class AutoSelectRangeManager
{
	private const string FileNameHeader = "AutoSelectRange";
	private const int RarityLimitKey = 0;
	private const int TreasureRarityLimitKey = 1;
	private const int DoNotTreasureResultAutoSelectKey = 2;

	private static AutoSelectRangeManager instance;

	public static AutoSelectRangeManager Instance
	{
		get { return instance ?? (instance = new AutoSelectRangeManager()); }
	}

	private AutoSelectRangeManager()
	{
		// These defaults stay when a saved value is missing or its text does not parse as an
		// e_ItemGrade name or number.
		RarityLimit = e_ItemGrade.UnCommonPlus;
		TreasureRarityLimit = e_ItemGrade.UnCommonPlus;
		var saved = SettingValueManager.LoadWithoutNull(new[] { RarityLimitKey, TreasureRarityLimitKey, DoNotTreasureResultAutoSelectKey }, s => s, FileNameHeader);
		string v;
		e_ItemGrade grade;
		if (saved.TryGetValue(RarityLimitKey, out v) && System.Enum.TryParse(v, out grade))
		{
			RarityLimit = grade;
		}
		if (saved.TryGetValue(TreasureRarityLimitKey, out v) && System.Enum.TryParse(v, out grade))
		{
			TreasureRarityLimit = grade;
		}
		// Only the exact text "True" (bool.TrueString) turns this on. A missing key or a
		// lower-case "true" leaves it off.
		DoNotTreasureResultAutoSelect = saved.TryGetValue(DoNotTreasureResultAutoSelectKey, out v) && v == bool.TrueString;
	}

	/// <summary>装備をまとめて選ぶときのレア度の上限</summary>
	public e_ItemGrade RarityLimit { get; set; }

	/// <summary>宝箱の中身をまとめて選ぶときのレア度の上限</summary>
	public e_ItemGrade TreasureRarityLimit { get; set; }

	/// <summary>宝箱を開けた結果でまとめて選ばないか</summary>
	public bool DoNotTreasureResultAutoSelect { get; set; }

	/// <summary>
	/// まとめて選んでよい装備か: ロックされておらず、レア度が上限以下
	/// </summary>
	public bool IsIncludedAutoSelectRange(ItemInstance item)
	{
		// A null item is never included. Grades compare by enum order, so with the default
		// UnCommonPlus limit, any grade at or below it qualifies if unlocked.
		return item != null && !item.IsLocked && item.Grade.Value <= RarityLimit;
	}

	/// <summary>
	/// 宝箱の中身でまとめて選んでよいレア度か
	/// </summary>
	public bool IsTreasureAutoSelectRange(e_ItemGrade grade)
	{
		// While DoNotTreasureResultAutoSelect is set, this returns false for every grade.
		return !DoNotTreasureResultAutoSelect && grade <= TreasureRarityLimit;
	}
}
