/*
 * A Unity component that shows one guild invitation. Its setters fill the labels and store the
 * guild and inviter IDs. Awake fills the accept and reject button captions from the GILD message
 * sheet and routes each button click to a private handler, which raises a public event with the
 * stored IDs. Until setGuildName and setInvitationFromPlayer run, those events carry the zero IDs
 * set when the fields are created.
 */
using System;
using System.Collections.Generic;
using SolteRex;
using UnityEngine;

public class GuildInvitationMessageOneUI
	: MonoBehaviour
{
	[SerializeField]
	private GameObject guildNameButton;
	[SerializeField]
	private GameObject guildMemberListButton;
	[SerializeField]
	private GameObject invitationFromPlayerButton;
	[SerializeField]
	private GameObject assentButton;
	[SerializeField]
	private GameObject rejectButton;
	[SerializeField]
	private UISysFontLabel guildMemberLabel;
	[SerializeField]
	private UISysFontLabel invitationFromPlayerLabel;
	[SerializeField]
	private UISysFontLabel invitationDate;
	[SerializeField]
	private UISysFontLabel InvitationDateLabel;
	[SerializeField]
	private UISysFontLabel invitationMessage;

	/// <summary>
	/// Holds zero until setGuildName stores the real ID; the guild-name, member-list, accept and
	/// reject events all report this value.
	/// </summary>
	private GuildID guildUID = new GuildID(0);
	/// <summary>
	/// Reported by onInvitationFromPlayerButton, and zero until setInvitationFromPlayer runs.
	/// </summary>
	private CharacterUID invitationFromPlayerUID = new CharacterUID(0);

	/// <summary>
	/// Each event starts with an empty handler, so the click handlers can invoke it with no
	/// subscriber without a NullReferenceException.
	/// </summary>
	public event Action<GuildID>		onGuildNameButton = (uid) => { };
	public event Action<GuildID>		onGuildMemberListButton = (uid) => { };
	public event Action<CharacterUID>	onInvitationFromPlayerButton = (uid) => { };
	public event Action<GuildID, string>	onAssentButton = (uid, formInvitationName) => { };
	public event Action<GuildID, string>	onRejectButton = (uid, fromInvitationName) => { };

	/// <summary>
	/// Keys for messageIds, one for each localised text this component shows.
	/// </summary>
	enum message
	{
		Member,
		MemberButton,
		InvitationFromPlayer,
		InvitationDate,

		AssentButton,
		RejectButton
	}

	/// <summary>
	/// Every localised string here is fetched from the GILD sheet by the MessageDataId mapped to
	/// its enum value.
	/// </summary>
	static readonly Dictionary<ValueWrapper<GuildInvitationMessageOneUI.message>, MessageDataId> messageIds
		= new Dictionary<ValueWrapper<message>, MessageDataId>
	{
		{ new ValueWrapper<GuildInvitationMessageOneUI.message>(message.Member), new MessageDataId(1, 4, 2) },
		{ new ValueWrapper<GuildInvitationMessageOneUI.message>(message.MemberButton), new MessageDataId(0, 4, 8) },
		{ new ValueWrapper<GuildInvitationMessageOneUI.message>(message.InvitationFromPlayer), new MessageDataId(1, 4, 802) },
		{ new ValueWrapper<GuildInvitationMessageOneUI.message>(message.InvitationDate), new MessageDataId(1, 4, 803) },

		{ new ValueWrapper<GuildInvitationMessageOneUI.message>(message.AssentButton), new MessageDataId(0, 4, 15) },
		{ new ValueWrapper<GuildInvitationMessageOneUI.message>(message.RejectButton), new MessageDataId(0, 4, 16) }
	};

	/// <summary>
	/// setInvitationDate counts its argument in seconds from this point, so a value of 86400
	/// becomes midnight of 1970-01-02.
	/// </summary>
	private static readonly DateTime basisDate = new DateTime(1970, 1, 1, 0, 0, 0);

	/// <summary>
	/// The null checks only write to the log, so later lines in Awake still run.
	/// </summary>
	private void Awake()
	{
		if (null == guildNameButton) {
			Debug.LogError("guildNameButton is null");
		}
		if (null == guildMemberListButton) {
			Debug.LogError("guildMemberListButton is null");
		}
		if (null == invitationFromPlayerButton) {
			Debug.LogError("invitationFromPlayerButton is null");
		}
		if (null == assentButton) {
			Debug.LogError("assentButton is null");
		}
		if (null == rejectButton) {
			Debug.LogError("rejectButton is null");
		}
		if (null == guildMemberLabel) {
			Debug.LogError("guildMemberLabel is null");
		}
		if (null == invitationFromPlayerLabel) {
			Debug.LogError("invitationFromPlayerLabel is null");
		}
		if (null == invitationDate) {
			Debug.LogError("invitationDate is null");
		}
		if (null == InvitationDateLabel) {
			Debug.LogError("invitationDateLabel is null");
		}
		if ( null == invitationMessage){
			Debug.LogError("invitationMessage is null");
		}

		// The button captions are set once here because they do not depend on any invitation data.
		UISysFontLabel assentLabel = assentButton.FindChildObject("Label").GetComponent<UISysFontLabel>();
		assentLabel.Text = MessageDataLoader.Instance.GetString( MessageDataSheetNames.GILD, messageIds[new ValueWrapper<message>(message.AssentButton)]);
		UIClickListener.Get(assentButton.gameObject).onClick += (x) => { onAssentButton_(); };

		UISysFontLabel rejectLabel = rejectButton.FindChildObject("Label").GetComponent<UISysFontLabel>();
		rejectLabel.Text = MessageDataLoader.Instance.GetString( MessageDataSheetNames.GILD, messageIds[new ValueWrapper<message>(message.RejectButton)]);
		UIClickListener.Get(rejectButton.gameObject).onClick += (x) => { onRejectButton_(); };

		UIClickListener.Get(guildNameButton.gameObject).onClick += (x) => { onGuildNameButton_(); };
		UIClickListener.Get(guildMemberListButton).onClick += (x) => { onGuildMemberListButton_(); };
		UIClickListener.Get(invitationFromPlayerButton.gameObject).onClick += (x) => { onInvitationFromPlayerButton_(); };
	}

	/// <summary>
	/// Names longer than 8 characters are cut, so "Adventurers" shows as "Adventur".
	/// </summary>
	public void setGuildName( string name, GuildID uid )
	{
		UISysFontLabel guildNameLabel = guildNameButton.FindChildObject("Label").GetComponent<UISysFontLabel>();
		guildNameLabel.Text = name.Length > 8 ? name.Substring(0, 8) : name;
		guildUID = uid;
	}

	public void setGuildMember( uint now, uint max )
	{
		// The sheet string is used as a format string, with now as {0} and max as {1}, so 12 and
		// 30 fill those two places.
		guildMemberLabel.Text = string.Format(MessageDataLoader.Instance.GetString( MessageDataSheetNames.GILD, messageIds[new ValueWrapper<message>(message.Member)]), now, max);

		UISysFontLabel guildMemberButtonLabel = guildMemberListButton.FindChildObject("Label").GetComponent<UISysFontLabel>();
		guildMemberButtonLabel.Text = MessageDataLoader.Instance.GetString( MessageDataSheetNames.GILD, messageIds[new ValueWrapper<message>(message.MemberButton)]);
	}

	public void setInvitationFromPlayer( string name, CharacterUID uid )
	{
		// Only the caption in front of the inviter's name comes from the sheet; the name itself
		// goes on the button label below.
		invitationFromPlayerLabel.Text = MessageDataLoader.Instance.GetString( MessageDataSheetNames.GILD, messageIds[new ValueWrapper<message>(message.InvitationFromPlayer)]);

		UISysFontLabel invitationFromPlayerNameLabel = invitationFromPlayerButton.FindChildObject("Label").GetComponent<UISysFontLabel>();
		invitationFromPlayerNameLabel.Text = name.Length > 8 ? name.Substring(0, 8) : name;
		invitationFromPlayerUID = uid;
	}

	public void setInvitationDate( uint date )
	{
		// AddSeconds on the epoch turns the uint seconds count into a DateTime, which the clock
		// synchronizer turns into elapsed-time text.
		DateTime targetDate = basisDate.AddSeconds(date);

		InvitationDateLabel.Text = MessageDataLoader.Instance.GetString( MessageDataSheetNames.GILD, messageIds[new ValueWrapper<message>(message.InvitationDate)]);
		invitationDate.Text = MainSystem.Instance.ClockSynchronizer.ToDisplayStringTimeAgo(targetDate);
	}

	public void setInvitationMessage(string message)
	{
		// The message is cut to 20 characters, so a 25-character message loses its last 5.
		invitationMessage.Text = message.Length > 20 ? message.Substring(0, 20) : message;
	}

	/// <summary>
	/// The private handlers connect the click listeners set up in Awake to the public events,
	/// adding the stored IDs as arguments.
	/// </summary>
	void onGuildNameButton_()
	{
		onGuildNameButton(guildUID);
	}

	void onGuildMemberListButton_()
	{
		onGuildMemberListButton(guildUID);
	}

	void onInvitationFromPlayerButton_()
	{
		onInvitationFromPlayerButton(invitationFromPlayerUID);
	}

	void onAssentButton_()
	{
		// The name passed along is read back from the inviter button label, so it is the
		// 8-character shortened form shown on screen.
		onAssentButton(guildUID, invitationFromPlayerButton.FindChildObject("Label").GetComponent<UISysFontLabel>().Text);
	}

	void onRejectButton_()
	{
		// Sends the same guild ID and displayed inviter name as the accept handler, only on the
		// reject event.
		onRejectButton(guildUID, invitationFromPlayerButton.FindChildObject("Label").GetComponent<UISysFontLabel>().Text);
	}
}
