/*
 * Wraps one map's grid data. The constructor copies the grid bytes and instantiates the map's
 * mesh, collision and water parts under a new Root object. Positions become grid centers through
 * ToGridPos and array indices through GetGridIndex and ToIndex. Reads outside the map yield 0,
 * white ambient or INVALID. Grid flags are changed on the copy, and team-specific rectangles are
 * searched in order.
 */
using UnityEngine;
using System.Collections.Generic;
using SolteRex;

/// <summary>
/// シーンに置いたマップ一つ。グリッドは 0.5 単位の正方形で、マップ中央が原点、
/// 番号は x + y * Width (y は z 方向)。
/// </summary>
public sealed class MapGeometry
{
	public const float GridSize = 0.5f;

	/// <summary> 線分が通るグリッド一つ </summary>
	public sealed class Grid
	{
		public Vector3 center;
	}

	private readonly CMapDataBase data;
	private readonly byte[] grids;
	private t_TeamSpecificGrid[] teamSpecificGrids = new t_TeamSpecificGrid[0];

	public int Width { get { return data.m_width; } }
	public int Height { get { return data.m_height; } }
	public Texture2D Minimap { get { return data.m_aMinimap; } }
	public GameObject Root { get; private set; }

	public MapGeometry(MapResource resource)
	{
		data = resource.Data;
		// バリケードで書き換えるので複製する
		grids = (byte[])data.m_aGridInfo.Clone();
		Root = new GameObject("Map");
		var parts = new List<Transform> { resource.Mesh, resource.BaseCollision, resource.WallCollision, resource.Water, resource.WaterRefract, resource.WaterReflect };
		if (resource.Objects != null) parts.AddRange(resource.Objects);
		foreach (var part in parts) {
			// Null parts are skipped, and each copy is parented to Root.
			if (part != null) Object.Instantiate(part).parent = Root.transform;
		}
	}

	/// <summary> pos を含むグリッドの中心 </summary>
	public static Vector3 ToGridPos(Vector3 pos)
	{
		// Rounds to the nearest multiple of 0.5. For example, x 0.3 gives floor(1.1) = 1, so the
		// center is 0.5; x 0.2 gives floor(0.9) = 0, so the center is 0.
		return new Vector3(Mathf.Floor(pos.x / GridSize + 0.5f) * GridSize, 0f, Mathf.Floor(pos.z / GridSize + 0.5f) * GridSize);
	}

	/// <summary> from から to へ進むとき通るグリッドを順に返す (from のグリッドが最初) </summary>
	public static IEnumerable<Grid> ListPassingGrids(Vector3 from, Vector3 to)
	{
		from.y = to.y = 0f;
		var steps = Mathf.Max(1, (int)Mathf.Ceil((to - from).magnitude / (GridSize * 0.25f)));
		// NaN never compares equal, so the first grid is always returned.
		var last = new Vector3(float.NaN, 0f, 0f);
		for (int i = 0; i <= steps; i++) {
			var center = ToGridPos(Vector3.Lerp(from, to, (float)i / steps));
			if (center == last) continue;
			last = center;
			yield return new Grid { center = center };
		}
	}

	/// <summary> グリッドの列 (x) と行 (y) </summary>
	public Vector2 GetGridIndex(Vector3 pos)
	{
		var c = ToGridPos(pos);
		// With Width 10, x 0 gives column 5 and x -2.5 gives column 0.
		return new Vector2(Mathf.Floor(c.x / GridSize + Width * 0.5f), Mathf.Floor(c.z / GridSize + Height * 0.5f));
	}

	private int ToIndex(Vector3 pos)
	{
		var g = GetGridIndex(pos);
		int x = (int)g.x, y = (int)g.y;
		// A position outside the map returns -1, which GetGridAt treats as 0.
		return x < 0 || y < 0 || x >= Width || y >= Height ? -1 : x + y * Width;
	}

	/// <summary> MapDataGridInfo のビット。マップ外は 0 </summary>
	public byte GetGridAt(int index) { return index < 0 || index >= grids.Length ? (byte)0 : grids[index]; }
	public byte GetGridAt(Vector3 pos) { return GetGridAt(ToIndex(pos)); }

	/// <summary> 範囲 (グリッド番号) のビットを立てる/落とす </summary>
	public void SetGridFlag(t_AllocatableRectObject rect, byte flag, bool on)
	{
		for (int y = rect.m_y; y < rect.m_y + rect.m_v && y < Height; y++) {
			for (int x = rect.m_x; x < rect.m_x + rect.m_h && x < Width; x++) {
				// Setting flag 4 on a byte of 1 gives 5, and clearing it gives 1 again. The loops
				// stop at Width and Height.
				if (on) grids[x + y * Width] |= flag; else grids[x + y * Width] &= (byte)~flag;
			}
		}
	}

	public Vector4 GetAmbientColorAt(Vector3 pos)
	{
		var i = ToIndex(pos);
		// With no ambient data, or a point outside the map, the result is opaque white.
		if (data.m_aAmbient == null || i < 0 || i >= data.m_aAmbient.Length) return new Vector4(1f, 1f, 1f, 1f);
		Color c = data.m_aAmbient[i];
		return new Vector4(c.r, c.g, c.b, c.a);
	}

	public void SetTeamSpecificGridData(t_TeamSpecificGrid[] gridData)
	{
		teamSpecificGrids = gridData;
	}

	/// <summary> 陣営専用グリッドの陣営。無ければ INVALID </summary>
	public e_CharGroup GetTeamSpecificGroup(Vector3 pos)
	{
		var g = GetGridIndex(pos);
		foreach (var t in teamSpecificGrids) {
			var r = t.m_tRect;
			// The first rectangle containing the grid wins. Bounds are inclusive at m_x and m_y
			// and exclusive at m_x + m_h and m_y + m_v.
			if (g.x >= r.m_x && g.x < r.m_x + r.m_h && g.y >= r.m_y && g.y < r.m_y + r.m_v) return (e_CharGroup)t.m_charGroup;
		}
		return e_CharGroup.INVALID;
	}
}
