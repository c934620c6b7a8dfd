/*
 * Lists the party invitations sent to the player and lets them open an inviter's page or accept an
 * invitation. Each server exchange follows the same pattern: push the darken overlay, subscribe a
 * handler, then send the request. When the reply arrives, the handler unsubscribes itself and pops
 * the overlay, so each subscription handles one reply. Reload fetches the list and rebuilds the
 * grid. Accepting shows a dialog for the result, and on success its first button asks the server
 * to warp to the party lobby.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Aiming.IteratorTasks;
using SolteRex;
using UnityEngine;

public class PartyInvitationListWindow : Window
{
    public Action onClose = () => {};
	
    [SerializeField] private UISysFontLabel noDataLabel;
    [SerializeField] private UISysFontLabel messageLabel;
    [SerializeField] private UIGrid          grid;
    [SerializeField] private UIButton        updateButton;
    [SerializeField] private UIButton        closeButton;
    [SerializeField] private PartyInvitationListItem itemPrefab;
    [SerializeField] private MypageWindow myPageWindowPrefab;
    [SerializeField] private SuspendForLoadScreen waiter;
    /// <summary>
    /// Shows the wait screen while a request is pending. A timeout sends the game back to the title
    /// screen.
    /// </summary>
    private DarkenStack darken;

    private void Awake()
    {
		// The close button calls onClose, closes with no follow-up window, and then runs the party
		// guide check.
		UIClickListener.Get(closeButton .gameObject).onClick += _ => { this.onClose(); Close(null); MainScene.Instance.MainMenu.GetGuide().GuideCheck(e_GuideKind.PARTY, false); };
		UIClickListener.Get(updateButton.gameObject).onClick += _ => this.Reload();
        this.noDataLabel.Text = MessageSheet.PartyInvitationListWindow.NothingInvitationBody();
        // Both the grid and the empty-list label stay hidden until the first reply decides which
        // one to show.
        this.grid.gameObject.SetActive(false);
        noDataLabel.gameObject.SetActive(false);
        darken = new DarkenStack(waiter);
        darken.OnTimeout += (_) => MainSystem.Instance.ReturnTitleByTimeouted();
    }

	private void Start()
	{
        if (!this.WindowOpen()) return;
        this.Reload();
	}

    protected override void OnDestroy()
    {
        // Removes the accept-result handler and any list handler still waiting for its reply.
        CGmClCli.Instance.OnRecvGmsvAcceptInvitationResult -= this.ReceiveResultToAcceptInvitation;
        CGmClCli.Instance.OnRecvGmsvInvitationToMe -= this.ReloadList;
        base.OnDestroy();
    }

    private void Reload()
    {
        darken.Push();
        // The handler is subscribed just before sending. ReloadList removes itself, and OnDestroy
        // removes it if the window goes away before the reply arrives.
        CGmClCli.Instance.OnRecvGmsvInvitationToMe += this.ReloadList;
        CGmClCli.Instance.sendGmsvRequestInvitationToMe(new GmsvRequestInvitationToMe());
    }
	private void ReloadList(GmsvInvitationToMe param)
	{
        CGmClCli.Instance.OnRecvGmsvInvitationToMe -= this.ReloadList;
        darken.Pop();
        var list = param.invitations.ToList();
        if (list.Count == 0)
        {
            this.grid.gameObject.SetActive(false);
            this.noDataLabel.gameObject.SetActive(true);
        }
        else
        {
            this.grid.gameObject.SetActive(true);
            // Below, subtracting invitingTime from int.MaxValue makes the ascending OrderBy put
            // the newest first. Times 200 and 100 give keys MaxValue-200 and MaxValue-100, so 200
            // comes first.
            this.noDataLabel.gameObject.SetActive(false);
            
            // 日時が遅い順に並んでいると良さそうなので、ソート
            list = list.OrderBy(x => int.MaxValue - x.invitingTime.Value).ToList();
            
            // 一旦削除
            this.grid.GetComponentsInChildren<PartyInvitationListItem>().ForEach(child => {
                // Each old row is unhooked from ShowMyPage and detached before Destroy. Destroy
                // only takes effect at the end of the frame, so without detaching, Reposition
                // below would still lay out the old rows.
                child.onPlayerButton -= this.ShowMyPage;
                child.transform.parent = null;
                GameObject.Destroy(child.gameObject);
            }); 

            // 再構築
            int index = 0;
            foreach (var invitation in list)
            {
                var v = this.itemPrefab.InstantiateAsChildOf(this.grid);
				v.onPlayerButton += this.ShowMyPage;
				v.onAcceptButton += this.AcceptInvitation;
				v.RemovePanel();
                // Each row is named Item plus its index, because the sorted grid orders its
                // children by name.
                v.name = "Item" + index;
                v.setInvitation(invitation);
                index++;
            }

            this.grid.sorted = true;
            this.grid.Reposition();
        }
	}
	
	private void ShowMyPage(CharacterUID uid)
	{
		// The page window is created beside this one, under the same parent, and moved by this
		// window's z position.
		var mypage = this.myPageWindowPrefab.InstantiateAsChildOf(this.transform.parent.gameObject);
		mypage.transform.localPosition += new Vector3(0, 0, transform.localPosition.z);
		var mypageWindow = mypage.GetComponent<MypageWindow>();
		// The loading coroutine runs on the new window, so it keeps running after this window
		// closes. Close receives the page window as its argument.
		mypageWindow.StartCoroutine(mypageWindow.ShowPageAsync(uid));
        this.Close(mypageWindow);
	}

	private void AcceptInvitation(InvitationInformation invitation)
	{
        // This uses the same push, subscribe and send pattern as Reload. The invitation is
        // identified by its inviter and invitation time.
        darken.Push();
        CGmClCli.Instance.OnRecvGmsvAcceptInvitationResult += this.ReceiveResultToAcceptInvitation;
        CGmClCli.Instance.sendGmsvAcceptInvitation(new GmsvAcceptInvitation
        {
            invitingPlayer = invitation.invitingPlayer.player,
            invitingTime   = invitation.invitingTime,
        });
	}
	private void ReceiveResultToAcceptInvitation(GmsvAcceptInvitationResult param)
	{
        CGmClCli.Instance.OnRecvGmsvAcceptInvitationResult -= this.ReceiveResultToAcceptInvitation;
        
        darken.Pop();
        
        // These stay empty and success stays false if the result is none of the three cases below,
        // giving a dialog with no text or buttons.
        string title = "";
        string mainText = "";
        var    btns  = new List<string>();
        bool   success = false;
        
        switch (param.result)
            {
            case AcceptingInvitationResult.FullMember:
                title = MessageSheet.WarningWindow.Title();
                mainText = MessageSheet.FullLobbyWarningDialog.Body(param.invitingPlayer.name);
                btns.Add(MessageSheet.WarningWindow.Button.Confirmation());
                break;
            case AcceptingInvitationResult.Invalid:
                title = MessageSheet.WarningWindow.Title();
                mainText = MessageSheet.InvalidInvitationWarningDialog.Body();
                btns.Add(MessageSheet.WarningWindow.Button.Confirmation());
                break;
            case AcceptingInvitationResult.Success:
                title = MessageSheet.YesOrNoWindow.Title();
                mainText = MessageSheet.SuccessToAcceptInvitationDialog.Body(param.invitingPlayer.name);
                btns.Add(MessageSheet.YesOrNoWindow.Button.Yes());
                btns.Add(MessageSheet.YesOrNoWindow.Button.No());
                success = true;
                break;
            }
        // The dialog is placed under this window's parent, offset -300 on z, with red text for any
        // result other than Success.
        CommonWindow.BasicDialogCreateParam dialogParam = new CommonWindow.BasicDialogCreateParam();
        dialogParam.parent   = this.gameObject.transform.parent.gameObject;
        dialogParam.offsetZ  = -300f;
        dialogParam.title    = title;
        dialogParam.mainText = mainText;
        dialogParam.textColor = (!success ? Color.red : Color.white);
        // Buttons are built from the text list, and the index i tells which one was pressed.
        dialogParam.buttons  = btns.Select((text, i) => {
            CommonWindow.ButtonCreateParam bcp = new CommonWindow.ButtonCreateParam();
            bcp.text             = text;
            bcp.onButtonClicked = (w) => {
                // Only Yes on a Success dialog sends the warp request, using the key and
                // destination from the result, and that branch leaves the dialog open. No, and the
                // confirmation button of a warning, close the dialog. A warning also reloads the
                // list.
                if (success && i == 0)
                {
                    CGmClCli.Instance.sendGmsvWarpToPartyLobbyWithAcceptance(new GmsvWarpToPartyLobbyWithAcceptance {
                        key = param.key,
                        invitingPlayer = param.invitingPlayer.player,
                        destination = param.destination,
                    });
                }
                else
                {
                    MirrorzExtensions.CloseDestroyDialogBackground(w);
                    if (!success)
					{
                        this.Reload();
					}
                }
			};
            return bcp;
        }).ToList();
        CommonWindow.CreateAsync(dialogParam).Start(new CoroutineRunner(this));
	}

	/// <summary>
	/// Maps each piece of window text to a message sheet name and a three-part id. Each dialog
	/// class derives from the window kind whose title and buttons it uses, so those static members
	/// can also be reached through it.
	/// </summary>
	class MessageSheet
	{
        private static MessageDataSheet Sheet(string sheet)
        {
            return MessageDataLoader.Instance.FindSheet(new MessageDataSheetName(sheet));
        }
        private static string GetString(string sheet, uint upper, uint middle, uint lower)
        {
            return Sheet(sheet).GetString(new MessageDataId(upper, middle, lower));
        }

		public class ConfirmationWindow
		{
			public static string Title()
			{
				return GetString("SYSM", 1, 1, 0);
			}
            public class Button
            {
                public static string Confirmation()
                {
                    return GetString("SYSM", 1, 1, 0);
                }
            }
        }
        public class WarningWindow
        {
			public static string Title()
			{
				return GetString("SYSM", 1, 1, 1);
			}
            public class Button
            {
                public static string Confirmation()
                {
                    return GetString("SYSM", 1, 1, 0);
                }
            }
        }
		public class YesOrNoWindow
		{
			public static string Title()
			{
				return GetString("SYSM", 1, 1, 0);
			}
            public class Button
			{
				public static string Yes()
				{
					return GetString("SYSM", 1, 0, 0);
				}
				public static string No()
				{
					return GetString("SYSM", 1, 0, 1);
				}
			}
        }
        
		public class PartyInvitationListWindow
		{
			public static string NothingInvitationBody()
			{
				return GetString("SYS2", 18, 3, 2);
			}
        }
        public class EnterToLobbyConfirmationDialog : ConfirmationWindow
        {
            public static string Body(string invitingPlayerName)
            {
                return string.Format(GetString("SYS2", 18, 3, 3), invitingPlayerName);
            }
        }
        public class FullLobbyWarningDialog : WarningWindow
        {
            public static string Body(string invitingPlayerName)
            {
                return string.Format(GetString("SYS2", 18, 3, 4), invitingPlayerName);
            }
        }
        public class InvalidInvitationWarningDialog : WarningWindow
        {
            public static string Body()
            {
                return GetString("SYS2", 18, 3, 5);
            }
        }
        public class SuccessToAcceptInvitationDialog : YesOrNoWindow
        {
            public static string Body(string invitingPlayerName)
            {
                return string.Format(GetString("SYS2", 18, 3, 3), invitingPlayerName);
            }
        }
	}
}
