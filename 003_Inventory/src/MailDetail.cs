/*
 * Shows one mail's detail in a panel. Setup stores the ID, dims the scene and asks the server for
 * the mail, and the reply fills the labels and enables the delete and copy buttons. Deleting goes
 * through a confirmation dialog and then a delete request; a successful reply raises OnMailDeleted
 * and destroys the panel. Each server round trip pushes MainScene's Darken before sending and pops
 * it in the matching result handler, which also detaches itself. Copying puts the shown body text
 * on the clipboard and shows a one-button notice.
 */
using System;
using Garvoria;
using SolteRex;
using UnityEngine;

public class MailDetail : MonoBehaviour
{
	[SerializeField]
	private UISysFontLabel TitleLabel;

	[SerializeField]
	private UISysFontLabel SenderLabel;

	[SerializeField]
	private UISysFontLabel TextLabel;

	[SerializeField]
	private UISysFontLabel TimeStampLabel;

	[SerializeField]
	private UIButtonBase DeleteButton;

	[SerializeField]
	private UIButtonBase CloseButton;

	[SerializeField]
	private UIButtonBase CopyClipBoardButton;

	/// <summary>
	/// Set by Setup, then reused by the delete request and passed to OnMailDeleted.
	/// </summary>
	private MailID	mailID;

	public delegate void MailDeletedEventHandler(MailID target);

	public event MailDeletedEventHandler	OnMailDeleted;


	/// <summary>
	/// Puts the date on one line and the time on the next in the timestamp label.
	/// </summary>
	private static readonly string timestampFormat = "yyyy/MM/dd" + System.Environment.NewLine + "HH:mm";

	void Start()
	{
		UIMixedEventListener.Get(CloseButton.gameObject).SetClickOrAndroidback(
			delegate {UnityEngine.GameObject.Destroy(this.gameObject);}
		);

		// Delete and copy stay disabled until the detail reply arrives, so neither acts on an
		// empty panel.
		this.DeleteButton.isEnabled = false;
		UIClickListener.Get(DeleteButton.gameObject).onClick	+= ConfirmSendDeleteRequest;

		this.CopyClipBoardButton.isEnabled = false;
		UIClickListener.Get(this.CopyClipBoardButton.gameObject).onClick  += this.CopyMailTextToClipBoard;


		this.TitleLabel.Text = string.Empty;
		this.SenderLabel.Text = string.Empty;
		this.TextLabel.Text = string.Empty;
		this.TimeStampLabel.Text = string.Empty;
	}

	public void Setup(MailID mailID)
	{
		this.mailID = mailID;
		MainScene.Instance.Darken.Push();

		// The handler is attached before the request is sent, so it is in place when the result
		// comes back.
		CGmClCli.Instance.OnRecvGmsvGetMailDetailResult	+= OnRecvGmsvGetMailDetailResult;
		CGmClCli.Instance.sendGmsvGetMailDetailRequest(new GmsvGetMailDetailRequest() { mailID = mailID });
	}

	private void OnRecvGmsvGetMailDetailResult(GmsvGetMailDetailResult result)
	{
		// Detaching first makes the handler run once per request.
		CGmClCli.Instance.OnRecvGmsvGetMailDetailResult	-= OnRecvGmsvGetMailDetailResult;

		this.TitleLabel.Text = result.title;
		this.SenderLabel.Text = result.sender;
		this.TextLabel.Text = result.text;
		this.TimeStampLabel.Text = MainSystem.Instance.ClockSynchronizer.GetServerTime(result.receiveTime).ToString(timestampFormat);

		this.DeleteButton.isEnabled = true;
		this.CopyClipBoardButton.isEnabled = true;
		MainScene.Instance.Darken.Pop();
	}

	private void ConfirmSendDeleteRequest(GameObject a)
	{
		// The first button sends the delete and closes the dialog, and the second only closes it.
		var dialog = Basic2ButtonDialog.Instantiate(100f);
		dialog.Setup(
			string.Empty,
			MessageDataLoader.Instance.GetString(MessageDataSheetNames.SYS2, new MessageDataId(29, 1, 2000)),
			new Basic2ButtonDialog.ButtonParamater()
			{
				Text = MessageDataLoader.Instance.GetString(MessageDataSheetNames.SYSM, new MessageDataId(1, 0, 0)),
				ButtonCallBack = (go) => { this.SendDeleteRequest(go); dialog.Close(); }
			},
			new Basic2ButtonDialog.ButtonParamater()
			{
				Text = MessageDataLoader.Instance.GetString(MessageDataSheetNames.SYSM, new MessageDataId(1, 0, 1)),
				ButtonCallBack = (go) => { dialog.Close();} ,
			});
	}

	private void SendDeleteRequest(GameObject go)
	{
		MainScene.Instance.Darken.Push();
		CGmClCli.Instance.OnRecvGmsvDeleteMailResult	+= OnRecvGmsvDeleteMailResult;
		CGmClCli.Instance.sendGmsvDeleteMailRequest(new GmsvDeleteMailRequest() { mailID = this.mailID });
	}

	private void OnRecvGmsvDeleteMailResult(GmsvDeleteMailResult result)
	{
		// One request takes one result: the handler detaches and Darken is popped either way; on
		// failure the detail stays open.
		CGmClCli.Instance.OnRecvGmsvDeleteMailResult	-= OnRecvGmsvDeleteMailResult;
		MainScene.Instance.Darken.Pop();
		if(result.success)
		{
			// Listeners get the deleted ID before the panel is destroyed.
			this.OnMailDeleted(this.mailID);
			GameObject.Destroy(this.gameObject);
		}
	}

	private void CopyMailTextToClipBoardConfirm()
	{
		var dialog = BasicDialog.Instantiate(100f);
		dialog.Setup(
			string.Empty,
			MessageDataLoader.Instance.GetString(MessageDataSheetNames.SYS2, new MessageDataId(29, 1, 1000)),
			MessageDataLoader.Instance.GetString(MessageDataSheetNames.SYSM, new MessageDataId(1, 0, 10)),
			(go) => dialog.Close() );
	}

	private void CopyMailTextToClipBoard(GameObject go)
	{
		Clipboard.text = this.TextLabel.Text;
		this.CopyMailTextToClipBoardConfirm();
	}

}
