/*
 * Lays out active children sorted by comparer, or by ordinal name when there is none. Cells fill
 * along a line up to maxPerLine, then move on to the next line.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

/// <summary>
/// 子を comparer の順に並べるグリッド(comparer が無ければ名前順)
/// </summary>
public class OrderedGrid : UIGrid
{
	public Comparison<Transform> comparer;

	/// <summary>
	/// new hides UIGrid.Reposition, so a call made through a UIGrid reference still runs the base
	/// layout.
	/// </summary>
	public new void Reposition()
	{
		var list = transform.Cast<Transform>().Where(t => t.gameObject.activeSelf).ToList();
		list.Sort(comparer ?? ((x, y) => string.CompareOrdinal(x.name, y.name)));
		for (var i = 0; i < list.Count; i++)
		{
			// With maxPerLine 3, index 4 gets a = 1 and b = 1, so Horizontal places it at
			// (cellWidth, -cellHeight). A maxPerLine of 0 keeps everything on one line.
			var a = maxPerLine > 0 ? i % maxPerLine : i;
			var b = maxPerLine > 0 ? i / maxPerLine : 0;
			var t = list[i];
			var z = t.localPosition.z;
			t.localPosition = arrangement == Arrangement.Horizontal
				? new Vector3(cellWidth * a, -cellHeight * b, z)
				: new Vector3(cellWidth * b, -cellHeight * a, z);
		}
	}
}
