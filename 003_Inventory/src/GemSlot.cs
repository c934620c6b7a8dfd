/*
 * Shows one gem socket: the attached gem's icon, or an empty-socket sprite chosen by category,
 * plus a selection frame that is toggled separately.
 */
using SolteRex;
using UnityEngine;

/// <summary>
/// 宝玉スロットの表示。子の "Icon" に装着した宝玉のアイコン、空のときは "Empty" に
/// カテゴリー (武器用/防具用) ごとの空きスロット画像を出す。"Select" は選択枠。
/// </summary>
public class GemSlot : MonoBehaviour
{
	[SerializeField]
	private UIIconSprite icon;
	[SerializeField]
	private UISprite empty;
	[SerializeField]
	private GameObject select;
	[SerializeField]
	private string weaponGemSpriteName;
	[SerializeField]
	private string armorGemSpriteName;

	public void SetCategory(GemCategory category)
	{
		// Any category other than WeaponGem uses the armor sprite.
		empty.spriteName = category == GemCategory.WeaponGem ? weaponGemSpriteName : armorGemSpriteName;
	}

	/// <summary>
	/// MulId.Zero は未装着
	/// </summary>
	public void SetIconId(MulId iconId)
	{
		// Exactly one of icon and empty is enabled at any time.
		var attached = iconId != MulId.Zero;
		icon.IconId = iconId;
		icon.enabled = attached;
		empty.enabled = !attached;
	}

	public void SetSelect(bool selected)
	{
		select.SetActive(selected);
	}
}
