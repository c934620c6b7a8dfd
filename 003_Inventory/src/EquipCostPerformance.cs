/*
 * Shows a label and backing sprite with capacity as a percentage of total cost, only while the
 * total exceeds the capacity. For example, capacity 90 and total 100 show 90%. The value is
 * clamped to 1–99, so capacity 199 and total 200 round to 100 and show 99.
 */
using System;
using UnityEngine;

public class EquipCostPerformance : MonoBehaviour
{
	[SerializeField]
	UISysFontLabel costPerformanceLabel;
	[SerializeField]
	UISprite costPerformanceBack;

	static string titleText;
	static string showText;

	void Awake()
	{
		// Hidden until the first computation, which runs once the strings are loaded.
		SetLabel(false);
		COwnPlayerData.Instance.OnChangedEquipCost += SetEquipCostPerformance;
		titleText = MessageDataLoader.Instance.GetString(MessageDataSheetNames.SYS2, new SolteRex.MessageDataId(5,0,7));
		showText = MessageDataLoader.Instance.GetString(MessageDataSheetNames.SYS2, new SolteRex.MessageDataId(5, 0, 8));
		SetEquipCostPerformance(COwnPlayerData.Instance.EquipTotalCost, COwnPlayerData.Instance.EquipCostCapacity);
	}

	void OnDestroy()
	{
		COwnPlayerData.Instance.OnChangedEquipCost -= SetEquipCostPerformance;
	}

	void SetEquipCostPerformance(ushort total, ushort capacity)
	{
		var rate = 0.0;
		if ( total != 0 && total > capacity ) {
			rate = ( ( double )capacity / total );
		}

		// A rate of zero means not over capacity, so the label and background are hidden.
		if ( rate > 0 ) {
			SetLabel(true);
			var pRate = Math.Round(rate * 100);
			if ( pRate >= 100 ) {
				pRate = 99;
			} else if ( pRate <= 0 ) {
				pRate = 1;
			}
			costPerformanceLabel.Text = string.Format("{0} {1}% {2}", titleText, pRate, showText);
		} else {
			SetLabel(false);
		}
	}

	void SetLabel(bool enable)
	{
		costPerformanceLabel.enabled = enable;
		costPerformanceBack.enabled = enable;
	}
}
