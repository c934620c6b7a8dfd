/*
 * Displays a gem's icon and name. A name containing "?" recolors both the label and the icon.
 */
using System;
using SolteRex;
using UnityEngine;

public class GemInfo : MonoBehaviour
{
	[SerializeField]
	private UISysFontLabel label;

	[SerializeField]
	private UISprite icon;

	public void SetInformation(string iconSprite, string name)
	{
		this.IconName = iconSprite;
		this.Name = name;
	}

	public string IconName
	{
		set
		{
			this.icon.spriteName = value;
			// An empty name hides the icon; any other name shows it.
			if (value == string.Empty)
			{
				this.icon.enabled = false;
			}
			else
			{
				this.icon.enabled = true;
			}
		}
	}

	public string Name
	{
		set
		{
			this.label.Text = value;
			// If the name has no "?", the current label and icon colors are left as they are.
			if (value.IndexOf("?") != -1)
			{
				this.label.color = CommonParameterLoader.Instance.getColorData(e_CommonParameter_Color.COLOR_E_GUEST_CHAR_USER_MESSAGE);
				this.icon.color = CommonParameterLoader.Instance.getColorData(e_CommonParameter_Color.COLOR_E_GRAY);
			}
		}
	}
}
