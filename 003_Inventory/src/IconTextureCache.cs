/*
 * Asset holding one texture, its sprite list and a material for icon billboards.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// アイコンビルボード用のテクスチャとスプライト一覧の控え(描画用マテリアルは複製側に持たせる)
/// </summary>
public class IconTextureCache : ScriptableObject
{
	public Texture MainTexture;
	public List<UIAtlas.Sprite> CacheSpriteList;
	public Material Material;
}
