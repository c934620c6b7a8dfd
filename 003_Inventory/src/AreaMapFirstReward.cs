/*
 * Fills a list of reward slots from an optional money amount and an array of commodities. Each
 * slot is an object with "Icon" and "Label" children. SetRewards puts the money in the first slot
 * when it fits, pairs the following slots with the commodities in order, and deactivates every
 * slot past those assigned.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public class AreaMapFirstReward : MonoBehaviour
{
	[SerializeField]
	private List<GameObject> RewardIconLabelPairs;

	private static void SetValue(GameObject view, global::SolteRex.e_CommodityCategory category, string value)
	{
		UIIconSprite uIIconSprite = view.FindChildAs<UIIconSprite>("Icon");
		// An icon lookup failure is only logged, so the label below is still written.
		try
		{
			uIIconSprite.SetIcon(e_IconType.Mini, CommodityIcon.GetMiniIconId(category, null));
		}
		catch (Exception message)
		{
			Debug.Log(message);
		}
		UISysFontLabel uISysFontLabel = view.FindChildAs<UISysFontLabel>("Label");
		uISysFontLabel.Text = value;
	}

	private static void SetValue(GameObject view, global::SolteRex.t_Commodity commodity, string value)
	{
		UIIconSprite uIIconSprite = view.FindChildAs<UIIconSprite>("Icon");
		try
		{
			uIIconSprite.SetIcon(e_IconType.Mini, CommodityIcon.GetMiniIconId(commodity));
		}
		catch (Exception message)
		{
			Debug.Log(message);
		}
		UISysFontLabel uISysFontLabel = view.FindChildAs<UISysFontLabel>("Label");
		uISysFontLabel.Text = value;
	}

	private static void Hide(GameObject pair)
	{
		pair.SetActive(value: false);
	}

	private static void SetMoneyReward(GameObject pair, uint rewardMoney)
	{
		SetValue(pair, global::SolteRex.e_CommodityCategory.Money, rewardMoney.ToString("#,0"));
	}

	public static void SetCommodityReward(GameObject pair, global::SolteRex.t_Commodity commodity)
	{
		string text = CommodityName.GetName(commodity);
		// A commodity with an empty name leaves its slot untouched and still active.
		if (string.Empty != text)
		{
			SetValue(pair, commodity, text);
		}
	}

	public void SetRewards(uint? rewardMoney, global::SolteRex.t_Commodity[] commodities)
	{
		global::SolteRex.t_Commodity[] array = commodities ?? new global::SolteRex.t_Commodity[0];
		// Money is shown only when it leaves room for every commodity. With 3 slots and 3
		// commodities it is dropped; with 2 commodities it takes slot 0.
		bool flag = rewardMoney.HasValue && array.Length < RewardIconLabelPairs.Count;
		if (flag)
		{
			SetMoneyReward(RewardIconLabelPairs[0], rewardMoney.Value);
		}
		int num = (flag ? 1 : 0);
		foreach (Tuple<GameObject, global::SolteRex.t_Commodity> item in EnumerableExtensions.Zip<GameObject, global::SolteRex.t_Commodity>(RewardIconLabelPairs.Skip(num), array))
		{
			SetCommodityReward(item.Item1, item.Item2);
		}
		// With more commodities than slots, this skips past the end and hides nothing.
		foreach (GameObject item2 in RewardIconLabelPairs.Skip(num + array.Length))
		{
			Hide(item2);
		}
	}
}
