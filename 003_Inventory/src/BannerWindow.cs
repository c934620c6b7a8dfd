/*
 * Shows the Banner found among its children. When that banner finishes, or none exists, it fires
 * onClose and destroys itself.
 */
using System;
using UnityEngine;

/// <summary>
/// バナーを出すウィンドウ(子の Banner に種類を渡して表示し、閉じたら破棄する)
/// </summary>
public class BannerWindow : MonoBehaviour
{
	public event Action onClose = () => { };

	public void ShowBannerWindow(Banner.bannerKind kind)
	{
		var banner = GetComponentInChildren<Banner>();
		if (banner == null)
		{
			onClose();
			Destroy(gameObject);
			return;
		}
		banner.ShowBanner(kind, () =>
		{
			onClose();
			Destroy(gameObject);
		});
	}
}
