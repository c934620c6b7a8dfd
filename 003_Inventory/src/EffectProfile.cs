/*
 * Shows an effect's name and icon; setting IconName to an empty string hides the icon, and Show
 * toggles both.
 */
using UnityEngine;

public class EffectProfile : MonoBehaviour
{
	[SerializeField]
	private UISysFontLabel effectName;

	[SerializeField]
	private UISprite effectIcon;

	public void Start()
	{
		this.RemovePanel<EffectProfile>();
	}

	public void Show(bool enabled)
	{
		this.effectIcon.enabled = enabled;
		this.effectName.enabled = enabled;
	}

	public string Name
	{
		set
		{
			this.effectName.Text = value;
		}
	}

	public string IconName
	{
		set
		{
			this.effectIcon.spriteName = value;
			// A non-empty name leaves the icon's enabled state unchanged, so Show decides whether
			// it is visible.
			if (string.Empty == value)
			{
				this.effectIcon.enabled = false;
			}
		}
	}
}
