/*
 * Billboard renderer that holds an icon sprite list and has static helpers to draw icons. DrawIcon
 * asks IconDataLoader for the icon's renderer and UV rectangle, then pushes one centered white
 * quad.
 */
using System.Collections.Generic;
using UnityEngine;
using SolteRex;

/// <summary>
/// アイコンのビルボードレンダラー
/// </summary>
public sealed class IconBillboardRenderer : BillboardRenderer
{
	private List<UIAtlas.Sprite> spriteList = new List<UIAtlas.Sprite>();

	/// <summary>テクスチャとスプライト一覧の控え</summary>
	public IconTextureCache textureCache;

	/// <summary>アイコンのスプライト一覧(名前は ID 文字列)</summary>
	public IEnumerable<UIAtlas.Sprite> SpriteList { get { return spriteList; } }

	public void SetSpriteList(List<UIAtlas.Sprite> list)
	{
		spriteList = list;
	}

	public static void DrawIcon(e_IconType type, MulId id, Vector3 pos, float scale)
	{
		IconBillboardRenderer renderer = IconDataLoader.Instance.GetBillboardRenderer(type, id);
		Rect rect = IconDataLoader.Instance.GetUVFromIconId(type, id);
		
		// UVs are packed as (xMin, yMin, xMax, yMax), and the scale is used for both axes, so
		// scale 2 gives size (2, 2).
		renderer.Push(
			e_BillboardOrigin.Center,
			pos,
			Color.white,
			new Vector4(rect.xMin, rect.yMin, rect.xMax, rect.yMax),
			0,
			Vector2.one * scale);
	}
	
	public static void DrawIcon(e_IconType type, MulId id, Vector3 pos)
	{
		DrawIcon(type, id, pos, 1);
	}
}
