/*
 * Computes the synthesis cost as (level + 1) × constraint level × a common coefficient × (1 −
 * guild bonus), rounded up and then multiplied by the material count; a null item costs 0.
 */
using SolteRex;
using System;



public static class RequiredPriceCalculator
	{

	/// <summary>
	/// 指定したアイテムを指定した素材数で最大レベルまで強化するのに必要なお金を算出する
	/// </summary>
	/// <returns>The synthesis price.</returns>
	/// <param name="baseItem">Base item.</param>
	/// <param name="materialsNum">Materials number.</param>
    public static uint CalcSynthesisPrice(ItemInstance baseItem, int materialsNum, float guildBonus)
	{
		if( baseItem == null )
		{
			return 0;
		}
        var level = baseItem.Level;
        var constraintLv = baseItem.SrcData.ConstraintLv;
        var coefficient = CommonParameterLoader.Instance.getFloatData(e_CommonParameter_Float.SYNTHESIS_STRENGTHENING_COST_COEFFICIENT);

        return (uint)(Math.Ceiling((level + 1d) * (double)constraintLv * (double)coefficient * (1f - guildBonus)) * materialsNum);
    }
}
