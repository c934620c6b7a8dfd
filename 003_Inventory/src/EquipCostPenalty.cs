/*
 * Computes a load ratio of capacity divided by cost when the cost exceeds the capacity, and scales
 * values by it with rounding up. For example, capacity 80 and cost 100 give 0.8, so
 * ApplyPenalty(37) returns ceil(29.6) = 30.
 */
using SolteRex;
using System;

// 부하율 계산
public sealed class EquipCostPenalty
{
	/// <summary>
	/// Zero means no penalty, because IsPutPenalty only accepts positive ratios.
	/// </summary>
	double costOverAdjust;
	double costOverAdjustLeftWeapon;

	public EquipCostPenalty(ushort playerCostCapacity, ushort equipCost, ushort leftWeaponCost = 0)
	{
		costOverAdjust = 0;
		costOverAdjustLeftWeapon = 0;
		if ( equipCost != 0 && equipCost > playerCostCapacity )
		{
			costOverAdjust = ( ( double )playerCostCapacity / equipCost );
		}
		if (leftWeaponCost != 0 && leftWeaponCost > playerCostCapacity)
		{
			costOverAdjustLeftWeapon = ((double)playerCostCapacity / leftWeaponCost);
		}
	}

	public bool IsPutPenalty(double adjust)
	{
		return adjust > 0;
	}

	public double ApplyPenalty(double value, bool leftWeapon = false )
	{
		// The left-weapon ratio wins when it is set; otherwise the general ratio applies, even for
		// the left weapon.
		if ( leftWeapon && IsPutPenalty(costOverAdjustLeftWeapon) )
			return Math.Ceiling(costOverAdjustLeftWeapon * value);
		if ( IsPutPenalty(costOverAdjust) )
			return Math.Ceiling(costOverAdjust * value);
		return value;
	}
}
