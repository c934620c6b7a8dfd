/*
 * Plays the gacha reveal. For each prize it draws a direction by the prize's item grade, shows
 * only the matching stage, fills in the icon and name, and waits showSeconds before moving on.
 * Animation reads GachaDirectionLoader.Instance directly, so it relies on LoadAnimationDataAsync
 * having finished first.
 */
using System.Collections;
using System.Collections.Generic;
using Aiming.IteratorTasks;
using SolteRex;
using UnityEngine;

/// <summary>
/// ガチャの演出。景品ごとに等級で演出 (DirectionSrc) を抽選してその舞台を表示し、
/// 景品のアイコンと名前を一定時間見せる。
/// </summary>
public class GachaAnimation : MonoBehaviour
{
	/// <summary>
	/// DirectionSrc.StageKind ごとの舞台
	/// </summary>
	[SerializeField]
	private GameObject[] stages = new GameObject[0];
	[SerializeField]
	private ItemIcon prizeIcon;
	[SerializeField]
	private UISysFontLabel prizeNameLabel;
	[SerializeField]
	private float showSeconds = 1.5f;

	/// <summary>
	/// 演出データの読み込みを待ってからこのプレハブを返す
	/// </summary>
	public Task<GachaAnimation> LoadAnimationDataAsync()
	{
		return new Task(WaitLoading()).Select(() => this);
	}

	private static IEnumerator WaitLoading()
	{
		// Also waits while the loader instance does not exist yet.
		while (GachaDirectionLoader.Instance == null || GachaDirectionLoader.Instance.Loading)
			yield return null;
	}

	public Task<GachaAnimation> InstantiateShowAsync(GameObject parent)
	{
		return this.InstantiateAsChildOf(parent).OpenDialogAsync();
	}

	public IEnumerator Animation(IEnumerable<GachaPrize> prizes)
	{
		foreach (var prize in prizes)
		{
			var direction = GachaDirectionLoader.Instance.LotteryDirection(ItemRarityUtility.calcItemGrade(prize.commodity));
			for (var i = 0; i < stages.Length; i++)
				stages[i].SetActive(direction != null && i == direction.StageKind);
			prizeIcon.SetByCommodity(prize.commodity);
			prizeNameLabel.Text = CommodityName.GetName(prize.commodity);
			// Uses scaled Time.time, so the wait stretches out when Time.timeScale is lowered.
			var end = Time.time + showSeconds;
			while (Time.time < end)
				yield return null;
		}
	}
}
