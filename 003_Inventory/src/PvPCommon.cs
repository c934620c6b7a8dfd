/*
 * Computes the upper bound of the level band used for PvP matching.
 */
using SolteRex;

public static class PvPCommon
{
	private static CharacterLevel one = new CharacterLevel(1u);

	/// <summary>
	/// マッチング可能なレベルの上限を取得
	/// </summary>
	/// <param name="level">自貴族レベル</param>
	/// <param name="max">最大貴族レベル</param>
	/// <param name="range">マッチング可能レベルの幅</param>
	public static CharacterLevel CalcMatchingLimitLevel( CharacterLevel level, CharacterLevel max, CharacterLevel range ) {

		CharacterLevel calc = range - one;
		// With integer division, level 23 and range 10 give 20 + 9 = 29.
		CharacterLevel limitlevel = level / range * range + calc;
		limitlevel = max > limitlevel ? limitlevel : max;

		// A limit one below max snaps to max, e.g. 49 becomes 50.
		return (limitlevel + one == max) ? max : limitlevel;
	}

}
