/*
 * Shows the joined guild's name. When closed, it raises OnClose and then destroys itself.
 */
using System;
using UnityEngine;

/// <summary>
/// ギルド加入チュートリアルで、加入したギルドを知らせるウィンドウ.
/// </summary>
public class JoiningGuildTutorialJoiningWindow : MonoBehaviour
{
	[SerializeField]
	private UISysFontLabel guildNameLabel;
	[SerializeField]
	private GameObject closeButton;

	/// <summary>閉じたとき</summary>
	public event Action OnClose = () => { };

	public string GuildName
	{
		set { guildNameLabel.Text = value; }
	}

	private void Awake()
	{
		UIClickListener.Get(closeButton).onClick += Close;
	}

	private void Close(GameObject go)
	{
		// OnClose runs before Destroy is requested, so handlers still see a live window.
		OnClose();
		Destroy(gameObject);
	}
}
