/*
 * Adds a uint draw to System.Random that truncates NextDouble times maxValue, giving 0 to maxValue
 * minus one.
 */
using System;

public static class DotNetExtensions
{
	public static uint NextU(this Random random, uint maxValue)
	{
		return (uint)(random.NextDouble() * maxValue);
	}
}
