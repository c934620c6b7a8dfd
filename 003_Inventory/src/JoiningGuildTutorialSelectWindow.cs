/*
 * Shows one guild's details during the guild-joining tutorial. The write-only properties forward
 * each value to TutorialGuildInfo. The join button raises OnJoining with GuildID. Both buttons
 * hide Fading and close the dialog.
 */
using SolteRex;
using System;
using UnityEngine;

internal class JoiningGuildTutorialSelectWindow : MonoBehaviour
{
	[SerializeField]
	private TutorialGuildInfo info;

	[SerializeField]
	private GameObject consideringButton;

	[SerializeField]
	private GameObject joiningButton;

	[SerializeField]
	private GameObject Fading;

	/// <summary>
	/// Starts as an empty lambda, so raising it without subscribers does not throw.
	/// </summary>
	public event Action<GuildID> OnJoining = (guildID) => { };

	/// <summary>
	/// Must be set before the join button is clicked; otherwise OnJoining receives the default
	/// value.
	/// </summary>
	public GuildID GuildID { get; set; }

	public string GuildName
	{
		set
		{
			info.GuildName = value;
		}
	}

	public string Introduction
	{
		set
		{
			info.Introduction = value;
		}
	}

	public string GuildLevel
	{
		set
		{
			info.GuildLevel = value;
		}
	}

	public string GuildMemberNum
	{
		set
		{
			info.GuildMemberNum = value;
		}
	}

	public string Style
	{
		set
		{
			info.Style = value;
		}
	}

	public string Timing
	{
		set
		{
			info.Timing = value;
		}
	}

	private void Awake()
	{
		if (consideringButton == null)
		{
			Debug.LogError("consideringButton == null");
		}

		if (joiningButton == null)
		{
			Debug.LogError("joiningButton == null");
		}

		if (info == null)
		{
			Debug.LogError("info == null");
		}

		UIClickListener.Get(consideringButton).onClick += OnClickConsideringButton;
		UIClickListener.Get(joiningButton).onClick += OnClickJoiningButton;
	}

	private void OnClickConsideringButton(GameObject go)
	{
		Fading.SetActive(false);

		this.CloseDestroyDialogBackground();
	}

	private void OnClickJoiningButton(GameObject go)
	{
		// The event is raised before the fade object is hidden and the dialog closes.
		OnJoining(GuildID);

		Fading.SetActive(false);

		this.CloseDestroyDialogBackground();
	}
}
