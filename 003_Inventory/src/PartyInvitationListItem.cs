/*
 * Displays one received party invitation and reports the two clicks on it. setInvitation fills in
 * the inviter's name, level, class and message, and keeps the invitation. The player button then
 * raises onPlayerButton with the inviter's id. The accept button raises onAcceptButton with the
 * stored invitation.
 */
using System;
using Aiming.IteratorTasks;
using SolteRex;
using UnityEngine;

public class PartyInvitationListItem : MonoBehaviour
{
	[SerializeField] private UILabelButton playerButton;
	[SerializeField] private GameObject     acceptButton;
	[SerializeField] private UISysFontLabel levelLabel;
	[SerializeField] private UISysFontLabel classLabel;
	[SerializeField] private ClassIcon      classIcon;
	[SerializeField] private UISysFontLabel messageLabel;
	
	private InvitationInformation invitation;

	/// <summary>
	/// Both events start with an empty handler, so they can be raised without a null check.
	/// </summary>
	public event Action<CharacterUID      > onPlayerButton = (CharacterUID       uid) => {};
	public event Action<InvitationInformation> onAcceptButton = (InvitationInformation _) => {};

	private void Start()
	{
		// The lambda reads this.invitation when clicked, so it sends whatever setInvitation stored
		// last.
		UIClickListener.Get(acceptButton.gameObject).onClick += (GameObject x) => onAcceptButton(this.invitation);
		UIClickListener.Get(playerButton.gameObject).onClick += (GameObject x) => this.onPlayerButton_();
	}

	public void setInvitation(InvitationInformation invitation)
	{
		UISysFontLabel label = playerButton.FindChildAs<UISysFontLabel>("Label");
		// Names longer than eight characters are cut to eight, so a ten-letter name keeps its
		// first eight letters.
		string inviterName = invitation.invitingPlayer.name.Length > 8 ? invitation.invitingPlayer.name.Substring(0, 8) : invitation.invitingPlayer.name;
		label.Text = inviterName;
		// Guild members get green and others get orange. The disabled and pressed tints below are
		// about 0.7 and 0.5 of these.
		label.color = !invitation.isGuildMember ? new Color(1f, 0.63f, 0f, 1) : new Color(0.2f, 1f, 0f, 1);
		playerButton.labelDefaultColor = !invitation.isGuildMember ? new Color(1f, 0.63f, 0f, 1) : new Color(0.2f, 1f, 0f, 1);
		playerButton.labelHoverColor = !invitation.isGuildMember ? new Color(1f, 0.63f, 0f, 1) : new Color(0.2f, 1f, 0f, 1);
		playerButton.labelDisabledColor = !invitation.isGuildMember ? new Color(0.7f, 0.44f, 0f, 1) : new Color(0.14f, 0.7f, 0f, 1);
		playerButton.labelPressedColor = !invitation.isGuildMember ? new Color(0.5f, 0.3f, 0f, 1) : new Color(0.1f, 0.5f, 0f, 1);
		levelLabel.Text =
			string.Format(MessageDataLoader.Instance.GetString(MessageDataSheetNames.GILD, new MessageDataId(1, 4, 1)), invitation.invitingPlayer.level.Value.ToString());
		// The last part of the message id is one more than the class type, so class type 0 reads
		// entry 1.
		classLabel.Text = MessageDataLoader.Instance.GetString(MessageDataSheetNames.SHAP, new MessageDataId(0, 2, (uint) (1 + invitation.invitingPlayer.classType)));
		classIcon.ClassType = invitation.invitingPlayer.classType;
		messageLabel.Text = invitation.wordForInvitation;
        this.invitation = invitation;
	}

	public void setAcceptButtonEnabled(bool enabled)
	{
		acceptButton.GetComponent<UILabelButton>().isEnabled = enabled;
	}

	private void onPlayerButton_()
	{
		onPlayerButton(this.invitation.invitingPlayer.player);
	}

	private void onAcceptButton_(InvitationInformation inv)
	{
		onAcceptButton(inv);
	}
}
