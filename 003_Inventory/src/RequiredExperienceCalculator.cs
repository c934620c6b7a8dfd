using System;
using SolteRex;


/// <summary>
/// 各アイテムに必要な経験値を計算するクラス
/// </summary>
public static class RequiredExperienceCalculator
{
	/// <summary>
	/// 次のレベルに到達するまでの差分の経験値を計算する。
	/// </summary>
	/// <returns>差分の経験値</returns>
	/// <param name="level">Level.</param>
	/// <param name="constraintLevel">Constraint level.</param>
	/// <param name="price">Price.</param>
	static double CalcDifferenceBetweenExperience (double level, double constraintLevel, double price)
	{
		// Reads a per-level table value. The calculation formula is ceil((10 + (price-10)/50) ×
		// basic) + floor((constraintLv × multiple)^(1 + level × coefficient)).
		var basicValue = GetBasicValue (level);
		// extexp計算
		var extexp = Math.Ceiling (
			( 10f + (price - 10f) / 50f)
			* basicValue
		);
		// bonus計算
		var levelBonusMultiple = CommonParameterLoader.Instance.getFloatData (e_CommonParameter_Float.LV_BONUS_MULTIPLE);
		var levelBonusCoefficient = CommonParameterLoader.Instance.getFloatData (e_CommonParameter_Float.LV_BONUS_COEFFICIENT);
		var bonus = Math.Floor(Math.Pow(constraintLevel * levelBonusMultiple, 1 + level * levelBonusCoefficient));

		return extexp + bonus;
	}

	/// <summary>
	/// 引数で指定したレベルにおける基礎値を算出する
	/// </summary>
	static uint GetBasicValue(double level)
	{
		// The level is turned into an int parameter key by offsetting it by 35, so level 0 reads
		// key 35.
		return (uint)CommonParameterLoader.Instance.getIntData(
						(e_CommonParameter_Int)(int)(35 + level)
					);
	}

	/// <summary>
	/// アイテムの次のレベルに到達するまでの残りの経験値を計算する
	/// </summary>
	/// <returns>残りの経験値</returns>
	/// <param name="item">経験値を計算したいアイテム</param>
	public static uint CalcRequiredExperienceToNextLevel (ItemInstance item)
	{
		return CalcRequiredExperienceToTargetLevel (item, item.Level);
	}

	/// <summary>
	/// アイテムの前のレベルに到達するまでの経験値を計算する
	/// </summary>
	/// <returns>経験値</returns>
	/// <param name="item">経験値を計算したいアイテム</param>
	public static uint CalcRequiredExperienceToPrevLevel (ItemInstance item)
	{
		// If Level is 0, there is no previous level, so no experience is returned.
		if (item.Level == 0)
			return 0;
		return CalcRequiredExperienceToTargetLevel (item, item.Level - 1);
	}

	/// <summary>
	/// 引数で指定したレベルに到達するまでに必要な経験値を算出する
	/// </summary>
	/// <returns>経験値の差分値</returns>
	/// <param name="item">経験値を計算したいアイテム</param>
	/// <param name="targetLevel">レベルアップを計算したいレベル</param>
	public static uint CalcRequiredExperienceToTargetLevel (ItemInstance item, uint targetLevel)
	{
		var constraintLv = item.SrcData.ConstraintLv;
		var price = item.SrcData.SellPrice;
		double exp = 0;
		// Sums the steps from level 0 up to and including targetLevel, capped at MaxLevel. The
		// next-level total therefore includes the step for the current level.
		for (double i = 0; i <= item.MaxLevel && i <= targetLevel; ++i)
		{
			exp += CalcDifferenceBetweenExperience (i, constraintLv, price);
		}
		
		return (uint)exp;
	}
	
	/// <summary>
	/// アイテムが指定した経験値によって上昇するレベルを算出する
	/// </summary>
	/// <returns>レベル</returns>
	/// <param name="item">経験値を獲得するアイテム</param>
	/// <param name="afterExp">獲得する経験値</param>
	public static uint CalcAfterLevel (ItemInstance item, uint afterExp)
	{
		var constraintLv = item.SrcData.ConstraintLv;
		var price = item.SrcData.SellPrice;
		double exp = 0;
		double i = 0;
		for (; i < item.MaxLevel; ++i)
		{
			exp += CalcDifferenceBetweenExperience (i, constraintLv, price);
			
			// Returns the first level whose running total exceeds afterExp. If the total never
			// exceeds it, the result is MaxLevel.
			if (exp > afterExp)
				break;
		}
		
		return (uint)i;
	}
}
