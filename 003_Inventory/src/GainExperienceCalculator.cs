/*
 * Computes the experience an item yields as synthesis material. The total is the sum of three
 * unsigned parts: a sell-price term, the item's own experience scaled by a common parameter, and a
 * bonus from its enabled and sealed equipment slots. The overload for several materials adds up
 * the per-item totals.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SolteRex;

public static class GainExperienceCalculator
{
	/// <summary>
	/// アイテムの基礎経験値量を算出する
	/// </summary>
	private static uint	CalcBaseGainExperience( ItemInstance item )
	{
		// extexp = ( sellprice - 10 ) ÷ 50 ＋ 10
		return (uint)Math.Ceiling( 10.0 + ( item.SrcData.SellPrice - 10.0 ) / 50.0 );
	}


	/// <summary>
	/// アイテム（素材）経験値量を算出する
	/// </summary>
	private static uint	CalcGainExperienceFromExperience( ItemInstance item )
	{
		// GetAddExp = 素材キャラ取得経験値  ＊  アイテム経験値取得係数
		return (uint)( item.Exp *
					CommonParameterLoader.Instance.getFloatData(
							e_CommonParameter_Float.ADD_EXP_PER_ITEM_EXP
						)
			);
	}

	/// <summary>
	/// ボーナス枠による経験値取得量を算出する
	/// </summary>
	private static uint CalcBonusGainExperience( ItemInstance item )
	{
		// Uses the same price curve as the base term, scaled by the effect's coefficient and the
		// slot rate; a price of 510 gives 10 + 500/50 = 20 before scaling.
		Func<double, double, double, double> calculate = (double price, double expCoefficient, double rate) => {
			return (10 + (price - 10) / 50) * expCoefficient * rate;
		};
		
		Func<CEquipmentSlot, double, double> inner = (CEquipmentSlot slot, double rate) => {
			MagicEffectSrc effectSrc = slot.BonusEffect.MagicEffect;
			
			// Slot price is constraint level × 100 × sell rate; for example, level 3 at rate 0.5
			// gives 150.
			double price = effectSrc.ConstraintLv * 100 * effectSrc.SellRate;
			
			return calculate( price, effectSrc.ExpCoefficient, rate );
		};
		
		CommonParameterLoader	l = CommonParameterLoader.Instance;
		// Enabled slots use the effect factor and sealed slots the wait factor, and the combined
		// sum is rounded up only once.
		return (uint)Math.Ceiling(
				item.SealedEquipmentSlots.Aggregate(
						item.EnableEquipmentSlots.Aggregate(
								0.0d,
								(e, s) => e + inner( s, l.getFloatData( e_CommonParameter_Float.ADD_SKILL_FACTOR_EFFECT ) )
							),
						(e, s) => e + inner( s, l.getFloatData( e_CommonParameter_Float.ADD_SKILL_FACTOR_WAIT ) )
					)
			);
	}

	/// <summary>
	/// 獲得できる経験値量を全て算出する
	/// </summary>
	public static uint CalcTotalGainExperience( ItemInstance item )
	{
		return  CalcBaseGainExperience( item ) +
				CalcGainExperienceFromExperience	( item ) +
				CalcBonusGainExperience		( item );
		
	}

	/// <summary>
	/// 複数の素材から獲得できる経験値量を算出する
	/// </summary>
	public static uint CalcTotalGainExperience( IEnumerable<ItemInstance> materials )
	{
		uint expNum = 0;
		foreach( var material in materials )
		{
			expNum += CalcTotalGainExperience( material );
		}
		return expNum;
	}
}
