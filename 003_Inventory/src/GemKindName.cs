/*
 * A selectable gem-kind entry in a list that shares one parent transform. SetGemKindData fills in
 * the name and icon, and SetCategory chooses whether the weapon or the armor back sprite is shown.
 * When this entry is selected, OnSelect clears the highlight on its active siblings, highlights
 * itself and raises onSelect with its KindId.
 */
using System;
using SolteRex;
using UnityEngine;

public class GemKindName : MonoBehaviour
{
	[SerializeField]
	private UISysFontLabel nameLabel;

	[SerializeField]
	private UIIconSprite icon;

	[SerializeField]
	private UISlicedSprite unselectedSprite;

	[SerializeField]
	private UISlicedSprite selectedSprite;

	[SerializeField]
	private UISprite weaponGemIconBack;

	[SerializeField]
	private UISprite armorGemIconBack;

	private GemCategory currentCategory;

	public GemKindId KindId { get; private set; }

	public event Action<GemKindId> onSelect;

	public void SetGemKindData(GemKindId kindId, MulId iconId)
	{
		this.KindId = kindId;
		this.icon.IconId = iconId;
		this.nameLabel.Text = GemMessageData.GetGemKindName(kindId);
	}

	/// <summary>
	/// Categories other than WeaponGem and ArmorGem leave both back sprites as they were. When the
	/// entry is active, both glows are reset to the frame sprite.
	/// </summary>
	public void SetCategory(GemCategory category)
	{
		this.currentCategory = category;
		switch (this.currentCategory)
		{
		case GemCategory.WeaponGem:
			this.weaponGemIconBack.enabled = true;
			this.armorGemIconBack.enabled = false;
			break;
		case GemCategory.ArmorGem:
			this.armorGemIconBack.enabled = true;
			this.weaponGemIconBack.enabled = false;
			break;
		}
		if (!base.gameObject.activeSelf)
		{
			return;
		}
		this.armorGemIconBack.GetComponent<GemIconBack>().Glow(false);
		this.weaponGemIconBack.GetComponent<GemIconBack>().Glow(false);
	}

	/// <summary>
	/// Loops over every child of the parent, skipping inactive ones, this entry and children
	/// without a GemKindName. Each remaining sibling is unhighlighted before this entry is
	/// highlighted.
	/// </summary>
	private void OnSelect(bool selected)
	{
		foreach (object obj in base.transform.parent)
		{
			Transform transform = (Transform)obj;
			if (transform.gameObject.activeSelf)
			{
				if (!(transform == base.transform))
				{
					GemKindName component = transform.GetComponent<GemKindName>();
					if (!(component == null))
					{
						component.Set(false);
					}
				}
			}
		}
		this.Set(true);
		if (this.onSelect != null)
		{
			this.onSelect(this.KindId);
		}
	}

	/// <summary>
	/// Does nothing while the entry is inactive. It glows only the back sprite of the current
	/// category, and swaps the selected and unselected sprites only when both are assigned.
	/// </summary>
	public void Set(bool enabled)
	{
		if (!base.gameObject.activeSelf)
		{
			return;
		}
		switch (this.currentCategory)
		{
		case GemCategory.WeaponGem:
			this.weaponGemIconBack.gameObject.GetComponent<GemIconBack>().Glow(enabled);
			break;
		case GemCategory.ArmorGem:
			this.armorGemIconBack.gameObject.GetComponent<GemIconBack>().Glow(enabled);
			break;
		}
		if (this.unselectedSprite != null && this.selectedSprite != null)
		{
			this.selectedSprite.enabled = enabled;
			this.unselectedSprite.enabled = !enabled;
		}
	}
}
