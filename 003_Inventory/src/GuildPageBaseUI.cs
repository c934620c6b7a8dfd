/*
 * Frame shared by guild pages that shows the guild and page names and routes the close button to
 * onCloseButton.
 */
using System;
using UnityEngine;

/// <summary>
/// ギルド系ページ共通の枠 (ギルド名, ページ名, 閉じるボタン)
/// </summary>
public class GuildPageBaseUI : MonoBehaviour
{
	[SerializeField] private UISysFontLabel guildNameLabel;
	[SerializeField] private UISysFontLabel pageNameLabel;
	[SerializeField] private GameObject closeButton;

	/// <summary>閉じるボタン (Android の戻るキーも同じ)</summary>
	public Action onCloseButton;

	private void Awake()
	{
		// The null check runs at click time, so onCloseButton may be assigned after Awake or left
		// unset.
		UIMixedEventListener.Get(closeButton).SetClickOrAndroidback(_ => { if (onCloseButton != null) onCloseButton(); });
	}

	public void setGuildName(string name) { guildNameLabel.Text = name; }

	public void setPageName(string name) { pageNameLabel.Text = name; }

	public void setPageNameDisp(bool disp) { NGUITools.SetActive(pageNameLabel.gameObject, disp); }
}
