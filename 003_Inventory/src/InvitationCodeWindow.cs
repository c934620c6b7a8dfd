/*
 * Displays the player's own invitation code together with localized title, description and
 * captions. The copy button writes a formatted text containing the code to the clipboard and opens
 * a small dialog confirming the copy. The close button runs the close-and-destroy task on this
 * component's coroutine runner. The nested MessageData class groups every text lookup by the
 * window that uses it, and each property fetches from MessageDataLoader again on every read.
 */
using System.Linq;
using Aiming.IteratorTasks;
using SolteRex;
using UnityEngine;

public class InvitationCodeWindow : MonoBehaviour {
	[SerializeField]
	private UISysFontLabel title;

	[SerializeField]
	private UISysFontLabel mainText;

	[SerializeField]
	private UISysFontLabel subText;

	[SerializeField]
	private UISysFontLabel invitationCode;

	[SerializeField]
	private UISysFontLabel invitationCodeSub;
	
	[SerializeField]
	private UIButtonColor copyButton;

	[SerializeField]
	private UISysFontLabel copyButtonLabel;

	[SerializeField]
	private UIButtonColor closeButton;

	[SerializeField]
	private UISysFontLabel closeButtonLabel;

	/// <summary>
	/// Texts come from CODE group 10, 0, except the two close captions, which come from SYSM and
	/// use different IDs.
	/// </summary>
	private static class MessageData
	{
		private static readonly MessageDataSheetName CODE = MessageDataSheetNames.CODE;
		private static readonly MessageDataSheetName SYSM = MessageDataSheetNames.SYSM;

		public static class InvitationWindow
		{
			public static string Title
			{
				get { return InvitationCodeWindow.MessageData.message (CODE, new MessageDataId (10, 0, 0)); }
			}

			public static string MainText
			{
				get { return InvitationCodeWindow.MessageData.message (CODE, new MessageDataId (10, 0, 1)); }
			}

			public static string InvitationCode
			{
				get { return InvitationCodeWindow.MessageData.message (CODE, new MessageDataId (10, 0, 2)); }
			}

			public static string Copy
			{
				get { return InvitationCodeWindow.MessageData.message (CODE, new MessageDataId (10, 0, 3)); }
			}

			public static string Close
			{
				get { return InvitationCodeWindow.MessageData.message (SYSM, new MessageDataId (1, 0, 8)); }
			}

			public static string CopyText
			{
				get { return InvitationCodeWindow.MessageData.message (CODE, new MessageDataId (10, 0, 4)); }
			}

			public static string SubText
			{
				get { return InvitationCodeWindow.MessageData.message (CODE, new MessageDataId (10, 0, 6)); }
			}
		}

		public static class CopyWindow
		{
			public static string MainText
			{
				get{ return InvitationCodeWindow.MessageData.message (CODE, new MessageDataId (10, 0, 5)); }
			}

			public static string Close
			{
				get{ return InvitationCodeWindow.MessageData.message (SYSM, new MessageDataId (1, 1, 0)); }
			}
		}

		private static string message(MessageDataSheetName sheet, MessageDataId id)
		{
			return MessageDataLoader.Instance.GetString (sheet, id);
		}
	}

	void Awake() {
		title.Text = MessageData.InvitationWindow.Title;
		mainText.Text = MessageData.InvitationWindow.MainText;
		// The code shown comes from player data, not from a message sheet.
		invitationCode.Text = COwnPlayerData.Instance.InvitationCode.ToString ();
		invitationCodeSub.Text = MessageData.InvitationWindow.InvitationCode;
		copyButtonLabel.Text = MessageData.InvitationWindow.Copy;
		closeButtonLabel.Text = MessageData.InvitationWindow.Close;
		subText.Text = MessageData.InvitationWindow.SubText;

		UIClickListener.Get(copyButton.gameObject).onClick = x => {
			// CopyText is a format string that receives the invitation code as its only argument.
			Clipboard.text = string.Format(MessageData.InvitationWindow.CopyText, COwnPlayerData.Instance.InvitationCode.ToString ());
			// The dialog is parented to the global UI anchor at z -300, not under this window.
			CommonWindow.CreateAsync (new CommonWindow.BasicDialogCreateParam {
				parent = CommonWindow.FindGlobalUIAnchor (),
				offsetZ = -300f,
				mainText = MessageData.CopyWindow.MainText,
				buttons = new[]{
					new CommonWindow.ButtonCreateParam {
						text = MessageData.CopyWindow.Close, 
						onButtonClicked = wi => {
							// This closes and destroys only the copy dialog. The invitation window
							// stays open.
							wi.CloseDestroyDialogBackground();
						}
					}
				}.ToList()
			}).Start (new CoroutineRunner (this));
		};

		UIClickListener.Get(closeButton.gameObject).onClick = x => {
			this.CloseDestroyDialogAsync ().Start (new CoroutineRunner (this));
		};
	}
}
