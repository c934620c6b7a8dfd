using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq.Expressions;
using UnityEngine;
using Aiming.IteratorTasks;

/// <summary>
/// 確率抽選（ダイスロール）
/// </summary>
public static class Dist
{
	/// <summary>
	/// <paramref name="lotteryObjs"/>の中からランダムでアイテムをひとつ選出して返す。
	/// <paramref name="lotterySelector"/>にはその要素がどれだけ返ってきやすいかを抽出する方法と、条件を指定してください。
	/// どの要素も選択されなかった場合は default(TElem) を返します。
	/// </summary>
	/// <example>
	/// <code>
	/// var loginBonusTicketTable = new List<GachaTable>
	/// {
	///		new GachaTable { GachaItemTypeId = 1, ItemValue = 100/*ritu=20.0%*/ },
	///		new GachaTable { GachaItemTypeId = 2, ItemValue = 50/*ritu=10/0%*/ },
	///		new GachaTable { GachaItemTypeId = 3, ItemValue = 2/*ritu=0.5%*/ },
	///		new GachaTable { GachaItemTypeId = 4, ItemValue = 398/*ritu=79.5%*/ }
	/// };
	/// var currrent = Dist.LotteryOrDefault(loginBonusTicketTable, t => t.ItemValue);
	/// // currrent は loginBonusTicketTable の中からランダムで選出されたアイテム
	/// </code>
	/// </example>
	public static TElem LotteryOrDefault<TElem>(IList<TElem> lotteryObjs, Func<TElem, uint> lotterySelector, Func<TElem, bool> ignorePredicate)
	{
		// The weight sum is a uint, so totals above uint.MaxValue wrap around.
		uint totalLottery = 0;

		var localLotterys = new List<Tuple<int, uint>>();

		for (int i = 0, count = lotteryObjs.Count; i < count; i++)
		{
			TElem obj = lotteryObjs[i];

			// Ignored elements and zero-weight elements are never drawn.
			if (ignorePredicate(obj))
			{
				continue;
			}

			uint localLottery = lotterySelector(obj);
			if (localLottery == 0)
			{
				continue;
			}

			// The original index is stored so that the element is returned from the caller's list.
			localLotterys.Add(Tuple.Create(i, localLottery));

			totalLottery += localLottery;
		}

		// An empty list, all ignored, or all zero weights logs an error and yields default.
		if (totalLottery == 0)
		{
			Debug.LogError("totalLottery == 0. lottery is failed.");
			return default(TElem);
		}

		// The roll is in [0, total). With weights 100, 50, 2, 398 the total is 550; a roll of 120
		// passes the first entry, leaving 20, which is below 50, so the second entry wins.
		uint selRatio = (uint)(lotteryRandom.NextDouble() * totalLottery);

		foreach (var kvp in localLotterys)
		{
			var localLottery = kvp.Item2;
			if (selRatio < localLottery)
			{
				return lotteryObjs[kvp.Item1];
			}
			else
			{
				selRatio -= localLottery;
			}
		}

		// Reached only if the roll is not below the total.
		throw new System.Exception("Lottery logic is illegal.");
	}

	static System.Random lotteryRandom = new System.Random();

	/// <param name="lotterySelector">
	/// この<see cref="Func"/>の返り値の分だけ確率が高くなる。
	/// </param>
	/// <param name="ignorePredicate">
	/// 含めないキャンセルしたい要素がある場合は、条件を書いてください
	/// </param>
	/// <returns>
	/// <paramref name="lotteryObjs"/>の中から抽選した値。
	/// <paramref name="lotteryObjs"/>の要素数が0の場合は、TElemのデフォルト値が返却
	/// </returns>
	public static TElem LotteryOrDefault<TElem>(
		IList<TElem> lotteryObjs,
		Func<TElem, uint> lotterySelector)
	{
		return LotteryOrDefault(lotteryObjs, lotterySelector, _ => false);
	}

	/// <param name="lotteryObjs">
	/// この要素数分のLotteryが行われ、返却値は0から(<see cref="lotteryObjs"/>の要素数 - 1)
	/// </param>
	/// <returns>
	/// <paramref name="lotteryObjs"/>の中から抽選した値。
	/// <paramref name="lotteryObjs"/>の要素数が0の場合は、TElemのデフォルト値が返却
	/// </returns>
	public static uint LotteryOrDefault(IList<uint> lotteryObjs)
	{
		// The weight is the element itself, and the drawn element's value is returned, not its
		// index.
		return LotteryOrDefault(lotteryObjs, x => x, _ => false);
	}
}
