/*
 * Shows the rank range a map requires, either as a single label when the range runs from O up to
 * S, or as one rank icon for each rank from the maximum down to the minimum. The two public
 * setters differ only in which icon prefab they use.
 */
using System.Collections.Generic;
using SolteRex;
using UnityEngine;

public class PVPMapSelectConditionsPanel : MonoBehaviour
{
	[SerializeField]
	private UITable iconTable;

	[SerializeField]
	private PvPRankIcon normalIconPrefab;

	[SerializeField]
	private PvPRankIcon eventIconPrefab;

	[SerializeField]
	private UISysFontLabel allwaysEnterableLabel;

	/// <summary>
	/// Ordered from highest to lowest; the icon loop walks this order.
	/// </summary>
	private static readonly List<PvPRank> displayRanks = new List<PvPRank>
	{
		PvPRank.SRank,
		PvPRank.ARank,
		PvPRank.BRank,
		PvPRank.CRank,
		PvPRank.DRank
	};

	/// <summary>
	/// Each call clears the icons left by the previous build.
	/// </summary>
	private void ClearGridItems()
	{
		for (int i = 0; i < this.iconTable.children.Count; i++)
		{
			UnityEngine.Object.Destroy(this.iconTable.children[i].gameObject);
			this.iconTable.children[i].transform.parent = null;
		}
	}

	public void SetNormalRank(PvPRank min, PvPRank max)
	{
		this.BuildIcon(min, max, this.normalIconPrefab);
	}

	public void SetEventRank(PvPRank min, PvPRank max)
	{
		this.BuildIcon(min, max, this.eventIconPrefab);
	}

	private void BuildIcon(PvPRank min, PvPRank max, PvPRankIcon prefab)
	{
		this.ClearGridItems();
		// Arguments are passed as (max, min), the order the helper takes.
		if (PVPRankConditionHelper.IsAllwaysEnterable(max, min))
		{
			this.allwaysEnterableLabel.enabled = true;
			return;
		}
		this.allwaysEnterableLabel.enabled = false;
		int num = 0;
		using (List<PvPRank>.Enumerator enumerator = PVPMapSelectConditionsPanel.displayRanks.GetEnumerator())
		{
			while (enumerator.MoveNext())
			{
				PvPRank pvPRank = enumerator.Current;
				// Icons start at max and continue until min; with max A and min C this makes A, B
				// and C, named item00 to item02. If min is not in the list the icons run on to D,
				// and if max is not in the list no icons are made.
				if (num != 0 || pvPRank == max)
				{
					PvPRankIcon pvPRankIcon = prefab.InstantiateAsChildOf(this.iconTable.gameObject);
					pvPRankIcon.name = string.Format("item{0:00}", num++);
					pvPRankIcon.SetRank(new PvPRank?(pvPRank));
					if (pvPRank == min)
					{
						break;
					}
				}
			}
		}
		this.iconTable.Reposition();
	}
}
