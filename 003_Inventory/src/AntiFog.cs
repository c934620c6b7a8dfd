/*
 * Moves scene fog just beyond the attached camera's far clip plane while that camera renders,
 * saving the fog distances in OnPreRender and restoring them in OnPostRender so other cameras keep
 * theirs.
 */
using UnityEngine;

[RequireComponent(typeof(Camera))]
public sealed class	AntiFog
:	MonoBehaviour
{
	/// <summary>
	/// このカメラの描画中だけ FOG をファークリップより奥へ移すため、元の設定を保持する
	/// </summary>
	float	prevFogStart;
	float	prevFogEnd;
	
	void	OnPreRender()
	{
		prevFogStart	= RenderSettings.fogStartDistance;
		prevFogEnd		= RenderSettings.fogEndDistance;
		
		
		RenderSettings.fogStartDistance	= GetComponent<Camera>().farClipPlane;
		RenderSettings.fogEndDistance	= GetComponent<Camera>().farClipPlane + 1.0f;
	}
	
	void	OnPostRender()
	{
		RenderSettings.fogStartDistance	= prevFogStart;
		RenderSettings.fogEndDistance	= prevFogEnd;
	}
}
