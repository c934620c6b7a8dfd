/*
 * Ranks characters by squared XZ distance from the own player, nearest first; the non-generic
 * Compare throws on non-CChar arguments, then defers to the typed one.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class CCharDistanceComparer : IComparer, IComparer<CChar>
{
	int IComparer.Compare(object x, object y)
	{
		CChar chX = x as CChar;
		CChar chY = y as CChar;
		if (chX == null || chY == null)
		{
			throw new ArgumentException();
		}
		return Compare(chX, chY);
	}

	public int Compare(CChar chX, CChar chY)
	{
		float num;
		if (chX == null)
		{
			// A null character takes a fixed large squared distance, so it sorts after nearer
			// ones.
			num = 1.6777216E+07f;
		}
		else
		{
			Vector3 vector = CharManager.Instance.OwnPlayer.PositionXZ - chX.PositionXZ;
			num = vector.sqrMagnitude;
		}
		float num2;
		if (chY == null)
		{
			num2 = 1.6777216E+07f;
		}
		else
		{
			Vector3 vector2 = CharManager.Instance.OwnPlayer.PositionXZ - chY.PositionXZ;
			num2 = vector2.sqrMagnitude;
		}
		if (num > num2)
		{
			return 1;
		}
		if (num < num2)
		{
			return -1;
		}
		return 0;
	}
}
