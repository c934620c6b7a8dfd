/*
 * Lists the players this party can invite, as returned by the game server, lets the user tick any
 * of them and sends one invitation request with a typed message. Start loads the guild list. Each
 * tab change flips isGuildTab and calls Reload, which pushes the darken overlay, subscribes a
 * handler and sends the matching request. The handler unsubscribes itself, rebuilds the grid
 * through ReloadList and pops the overlay. Ticking an item re-evaluates the Invite button, and
 * Invite opens a text dialog whose confirm button sends one SendingInvitation per checked item.
 */
using System.Linq;
using System.Collections.Generic;
using UnityEngine;
using SolteRex;
using Aiming.IteratorTasks;

public class PartyInvitingListWindow : Window
{
    [SerializeField]
    private UISysFontLabel noDataLabel;
    [SerializeField]
    private UISysFontLabel messageLabel;
    [SerializeField]
    private UIGrid grid;
    [SerializeField]
    private UIButton closeButton;
    [SerializeField]
    private PartyInvitingListItem itemPrefab;
    [SerializeField]
    private MypageWindow myPageWindowPrefab;
    [SerializeField]
    private SuspendForLoadScreen waiter;
    [SerializeField]
    private UIButton updateButton;
    [SerializeField]
    private UIButton guildTabButton;
    [SerializeField]
    private UIButton friendTabButton;
    [SerializeField]
    private UIButton selectAllButton;
    [SerializeField]
    private UIButton deselectAllButton;
    [SerializeField]
    private UIButton inviteButton;

    /// <summary>
    /// Stays null until the first server response arrives. Each ReloadList call replaces it with a
    /// new list, and the select, invite and send steps all read it.
    /// </summary>
    private List<PartyInvitingListItem> items;
    /// <summary>
    /// Built in Awake from waiter. Every Push in Reload is matched by the Pop in whichever receive
    /// handler runs.
    /// </summary>
    private DarkenStack darken;

    /// <summary>
    /// Chooses which request Reload sends and is passed to each item. It starts true to match
    /// Start, which leaves the guild tab disabled as the active one.
    /// </summary>
    private bool isGuildTab = true;

    /// <summary>
    /// メッセージウィンドウで使用するメッセージテキスト
    /// パーティーの行き先が決まっているときに
    /// 追加でセットしたい文章を設定
    /// </summary>
    public string DestinationMessage { private get; set; }

    /// <summary>
    /// パーティーの行き先の設定
    /// </summary>
    public t_LobbyDestination Destination { private get; set; }

    /// <summary>
    /// 行き先が設定されているかどうか
    /// </summary>
    public bool AlreadySetDestination { private get; set; }

    /// <summary>
    /// ウィンドウを閉じる前に
    /// Windowから対象のコンポーネントを取得し
    /// ライフサイクルで再開を行う
    /// </summary>
    public System.Action onClose = () => { };

    private void Awake()
    {
        // The close button also answers the Android back key. onClose runs before Close, while
        // this window still exists.
        UIMixedEventListener
            .Get(closeButton.gameObject)
            .SetClickOrAndroidback(_ =>
            {
                onClose();
                Close();
            });

        // The isPressed argument is ignored, so any press event reaches the handler. The
        // isGuildTab check inside each tab handler stops a repeat event from reloading again.
        UIClickListener
           .Get(friendTabButton.gameObject)
           .onPress += (_, isPressed) =>
           {
               PressFriendTab();
           };

        UIClickListener
           .Get(guildTabButton.gameObject)
           .onPress += (_, isPressed) =>
           {
               PressGuildTab();
           };

        UIClickListener
           .Get(selectAllButton.gameObject)
           .onClick += (_) =>
           {
               ClickSelectAll();
           };

        UIClickListener
           .Get(deselectAllButton.gameObject)
           .onClick += (_) =>
           {
               ClickDeselectAll();
           };

        UIClickListener
           .Get(inviteButton.gameObject)
           .onClick += (_) =>
           {
               Invite();
           };

        UIClickListener
           .Get(updateButton.gameObject)
           .onClick += (_) =>
           {
               Reload();
           };

        // The grid and the empty label both stay hidden until the first response decides which one
        // to show.
        noDataLabel.Text = MessageSheet.PartyInvitingListWindow.NothingBody();
        grid.gameObject.SetActive(false);
        noDataLabel.gameObject.SetActive(false);

        darken = new DarkenStack(waiter);

        // If the overlay times out, the game returns to the title screen instead of waiting
        // further.
        darken.OnTimeout += _ => MainSystem.Instance.ReturnTitleByTimeouted();
    }

    private void Start()
    {
        // When WindowOpen returns false, Start stops here, so no list is requested and the buttons
        // keep their editor state.
        if (!WindowOpen())
            return;

        // The guild tab is the active one, so its button is disabled. Invite stays disabled until
        // an item is checked.
        guildTabButton.isEnabled = false;
        inviteButton.isEnabled = false;
        isGuildTab = true;
        Reload();
    }

    protected override void OnDestroy()
    {
        CGmClCli.Instance.OnRecvGmsvPossibleInvitedGuildMembers
            -= this.ReceivePossibleInvitedGuildMembers;
        CGmClCli.Instance.OnRecvGmsvPossibleInvitedFriendsWithoutGuildMembers
            -= this.ReceivePossibleInvitedFriends;
        base.OnDestroy();
    }


    /// <summary>
    /// リロード処理
    /// </summary>
    private void Reload()
    {
        // The overlay is pushed before the request is sent, and only the receive handler pops it.
        // A request that never gets an answer leaves it pushed.
        darken.Push();
        if (isGuildTab)
        {
            // The handler is subscribed before the request goes out, so the response cannot arrive
            // with no listener. The handler removes itself, so each Reload adds it again.
            CGmClCli.Instance.OnRecvGmsvPossibleInvitedGuildMembers += this.ReceivePossibleInvitedGuildMembers;
            CGmClCli.Instance.sendGmsvRequestToPossibleInvitedGuildMembers(
                new GmsvRequestToPossibleInvitedGuildMembers());
        }
        else
        {
            CGmClCli.Instance.OnRecvGmsvPossibleInvitedFriendsWithoutGuildMembers += this.ReceivePossibleInvitedFriends;
            CGmClCli.Instance.sendGmsvRequestToPossibleInvitedFriendsWithoutGuildMembers(
                new GmsvRequestToPossibleInvitedFriendsWithoutGuildMembers());
        }
    }

    ///<summary>
    /// リスト再設定
    /// </summary>
    /// <param name="players"></param>
    private void ReloadList(List<CharacterUID> players)
    {
        // An empty result hides the grid and shows the no-data text. Nothing is left to select, so
        // both select buttons and Invite are disabled.
        if (players.Count == 0)
        {
            grid.gameObject.SetActive(false);
            noDataLabel.gameObject.SetActive(true);
            selectAllButton.isEnabled = false;
            deselectAllButton.isEnabled = false;
            items = new List<PartyInvitingListItem>();
            inviteButton.isEnabled = false;
        }
        else
        {
            // The list is replaced with the new players here; an empty result clears it above and
            // disables Invite.
            items = new List<PartyInvitingListItem>();
            grid.gameObject.SetActive(true);
            noDataLabel.gameObject.SetActive(false);
            // Old rows drop their ShowMyPage subscription and are detached before Destroy. Unity
            // destroys objects only at the end of the frame, so detaching keeps them out of the
            // Reposition call below.
            grid.GetComponentsInChildren<PartyInvitingListItem>().ForEach(child =>
            {
                child.onPlayerButton -= ShowMyPage;
                child.transform.parent = null;
                Destroy(child.gameObject);
            });

            // count only gives the rows their names, Item0, Item1 and so on, in the order the
            // players arrived.
            var count = 0;
            foreach (var player in players)
            {
                var item = itemPrefab.InstantiateAsChildOf(grid);

                item.onPlayerButton += ShowMyPage;
                item.RemovePanel();
                item.name = "Item" + count.ToString();
                // The tab flag tells the row whether this player came from the guild list or the
                // friend list.
                item.setPossibleInvitedPlayer(player,isGuildTab);

                // Every checkbox change re-runs PossibleToInvitation, so Invite follows the
                // current selection.
                item.onCheck += () => PossibleToInvitation();

                items.Add(item);
                count++;
            }
            // sorted makes the grid order its children before Reposition lays them out. After that
            // the select buttons become usable.
            grid.sorted = true;
            grid.Reposition();
            selectAllButton.isEnabled = true;
            deselectAllButton.isEnabled = true;
        }
    }

    /// <summary>
    /// 招待可能であるかの判定
    /// </summary>
    private void PossibleToInvitation()
    {
        // Any returns false for an empty list, so Invite is enabled only while at least one row is
        // checked.
        inviteButton.isEnabled =
            items.Any(x => x.IsChecked);
    }

    /// <summary>
    /// マイページを見る
    /// </summary>
    /// <param name="uid"></param>
    private void ShowMyPage(CharacterUID uid)
    {
        // The page is created under this window's parent, so it is a sibling and not a child.
        var win = myPageWindowPrefab.InstantiateAsChildOf(transform.parent.gameObject);
        // Its z shifts by this window's z plus 10. For example, a window at z = -20 moves a prefab
        // at z = 0 to z = -10.
        win.transform.localPosition += new Vector3(0, 0, transform.localPosition.z + 10f);
        var page = win.GetComponent<MypageWindow>();
        // The coroutine is started on the page component, so it is tied to the new window and not
        // to this one, which is closed next.
        page.StartCoroutine(page.ShowPageAsync(uid));

        this.Close(page);
    }

    /// <summary>
    /// 【ギルドメンバー】ギルド未加入プレイヤーの招待可能プレイヤーリストの受信
    /// </summary>
    /// <param name="param"></param>
    private void ReceivePossibleInvitedGuildMembers(GmsvPossibleInvitedGuildMembers param)
    {
        // The handler unsubscribes before rebuilding, so a later response of the same type does
        // not rebuild the list again. ToList gives ReloadList the List it expects.
        CGmClCli.Instance.OnRecvGmsvPossibleInvitedGuildMembers -= this.ReceivePossibleInvitedGuildMembers;
        ReloadList(param.members.ToList());

        darken.Pop();
    }

    /// <summary>
    /// 【ギルド未加入】フレンドリストのうち、ギルド未加入プレイヤーの招待可能プレイヤーリストの受信
    /// </summary>
    /// <param name="param"></param>
    private void ReceivePossibleInvitedFriends(GmsvPossibleInvitedFriendsWithoutGuildMembers param)
    {
        CGmClCli.Instance.OnRecvGmsvPossibleInvitedFriendsWithoutGuildMembers -= this.ReceivePossibleInvitedFriends;
        ReloadList(param.friends.ToList());

        darken.Pop();
    }

    /// <summary>
    /// 招待
    /// </summary>
    private void Invite()
    {
        // The input dialog is parented to this window at offsetZ -50 and accepts at most 20
        // characters.
        CommonWindow.CreateAsync( 
            new CommonWindow.TextInputDialogCreateParam
            {
                parent = gameObject,
                    offsetZ = -50f,
                    title = MessageSheet.InvitingMessageInputDialog.Title(),
                    mainText = MessageSheet.InvitingMessageInputDialog.Body(),
                    buttons =
                    new[]
                    {
                new CommonWindow.ButtonCreateParam()
                {
                    // On confirm, the message is read from the dialog's "Input/Label" child label
                    // and sent, and then the dialog closes.
                    text = MessageSheet.TwoButtonWindow.Button.Determination(),
                        onButtonClicked = w =>
                        {
                            SendInvitation(
                                w.FindChildAs<UISysFontLabel>("Input/Label").Text);
                            w.CloseDestroyDialogBackground();
                        }
                    },
                new CommonWindow.ButtonCreateParam()
                {
                    text = MessageSheet.TwoButtonWindow.Button.Cancel(),
                        onButtonClicked = w =>
                        {
                            w.CloseDestroyDialogBackground();
                        }
                    }
                    }.ToList(),
                    maxChars = 20,
            })
            .OnComplete(task =>
            {
                var w = task.Result;
                // Once the dialog exists, its box is prefilled with the default or destination
                // text and focused for typing.
                w.TextBox.text = InvitingDefaultMessage();
                w.TextBox.selected = true;
            })
            .Start(new CoroutineRunner(this));
    }

    /// <summary>
    /// 招待カスタムメッセージ作成＆招待句送信要求
    /// </summary>
    /// <param name="message">カスタムメッセージ</param>
    private void SendInvitation(string message)
    {
        // Collects one entry for each checked row.
        var vector = new List<SendingInvitation>();

        // A single destination object is shared by every invitation. With no Destination set, it
        // is sent with its field defaults.
        var destination = new DestinationFromPartyLobby();
        if (Destination != null)
        {
            destination.dungeonId = Destination.m_dungeonId;
            destination.mapId = Destination.m_mapId;
        }

        // The checked state is read at the moment of confirming, not when the dialog opened.
        foreach (var item in items.Where(x => x.IsChecked))
        {
            vector.Add(new SendingInvitation
            {
                destination = destination,
                    invitedPlayer = item.invitedPlayer,
                    wordForInvitation = message
            });
        }
        // All invitations go out together in one request to the server.
        CGmClCli.Instance.sendGmsvInviteToParty(
            new GmsvInviteToParty
            {
                invitations = vector.ToArray(),
            });
    }

    /// <summary>
    /// デフォルトしようされるメッセージの作成
    /// </summary>
    /// <returns></returns>
    private string InvitingDefaultMessage()
    {
        // Returns DestinationMessage only when AlreadySetDestination is true. In that case the
        // result is whatever the caller assigned, which is null if nothing was assigned.
        return
            AlreadySetDestination == true ?
            DestinationMessage :
            MessageSheet.InvitingMessageInputDialog.DefaultMessage()
            ;
    }

    /// <summary>
    /// 全員を選択
    /// </summary>
    private void ClickSelectAll()
    {
        // items stays null until the first list has been received, so these buttons do nothing
        // before then.
        if (items != null)
        {
            // Setting IsChecked on every row does not call PossibleToInvitation here.
            items.ForEach(x => x.IsChecked = true);
        }
    }

    /// <summary>
    /// 全員選択解除
    /// </summary>
    private void ClickDeselectAll()
    {
        if (items != null)
        {
            items.ForEach(x => x.IsChecked = false);
        }
    }

    /// <summary>
    /// フレンドリストタブ選択
    /// </summary>
    private void PressFriendTab()
    {
        // Acts only when the guild tab is active. It swaps which tab button is disabled and loads
        // the friend list.
        if (isGuildTab == true)
        {
            friendTabButton.isEnabled = false;
            guildTabButton.isEnabled = true;
            isGuildTab = false;
            Reload();
        }
    }

    /// <summary>
    /// ギルドメンバータブ選択
    /// </summary>
    private void PressGuildTab()
    {
        // The mirror of PressFriendTab, acting only when the friend tab is active.
        if (isGuildTab == false)
        {
            friendTabButton.isEnabled = true;
            guildTabButton.isEnabled = false;
            isGuildTab = true;
            Reload();
        }
    }

    /// <summary>
    /// メッセージ
    /// </summary>
    private class MessageSheet
    {
        /// <summary>
        /// The sheet is looked up by name on every call, and GetString turns the three numbers into
        /// one MessageDataId within that sheet.
        /// </summary>
        private static MessageDataSheet Sheet(string sheet) =>
            MessageDataLoader.Instance.FindSheet(new MessageDataSheetName(sheet));
        private static string GetString(string sheet, uint upper, uint middle, uint lower) =>
            Sheet(sheet).GetString(new MessageDataId(upper, middle, lower));

        /// <summary>
        /// 確認
        /// </summary>
        public class ConfirmationWindow
        {
            /// <summary>
            /// タイトル
            /// </summary>
            public static string Title() =>
                GetString("SYSM", 1, 1, 0);
            /// <summary>
            /// The title and this button both resolve to the same id, SYSM 1-1-0.
            /// </summary>
            public class Button
            {
                /// <summary>
                /// 確認
                /// </summary>
                public static string Confirmation() =>
                    GetString("SYSM", 1, 1, 0);
            }
        }
        /// <summary>
        /// 警告
        /// </summary>
        public class WarningWindow
        {
            /// <summary>
            /// タイトル
            /// </summary>
            public static string Title() =>
                GetString("SYSM", 1, 1, 1);
            /// <summary>
            /// The warning title uses SYSM 1-1-1, while its button reuses the confirmation text,
            /// SYSM 1-1-0.
            /// </summary>
            public class Button
            {
                /// <summary>
                /// 確認
                /// </summary>
                public static string Confirmation() =>
                    GetString("SYSM", 1, 1, 0);
            }
        }

        /// <summary>
        /// Shared labels for two-button dialogs, all from the SYSM sheet under 1-0.
        /// </summary>
        public class TwoButtonWindow
        {
            public class Button
            {
                /// <summary>
                /// はい
                /// </summary>
                public static string Yes() =>
                    GetString("SYSM", 1, 0, 0);
                /// <summary>
                /// いいえ
                /// </summary>
                public static string No() =>
                    GetString("SYSM", 1, 0, 1);
                /// <summary>
                /// 決定
                /// </summary>
                public static string Determination() =>
                    GetString("SYSM", 1, 0, 3);
                /// <summary>
                /// キャンセル
                /// </summary>
                public static string Cancel() =>
                    GetString("SYSM", 1, 0, 2);
            }
        }
        /// <summary>
        /// Shares this window's name but only supplies the empty-list text, which is loaded in
        /// Awake.
        /// </summary>
        public class PartyInvitingListWindow
        {
            /// <summary>
            /// 該当者なし本文
            /// </summary>
            public static string NothingBody() =>
                GetString("SYS2", 18, 2, 6);
        }

        /// <summary>
        /// Because this class derives from TwoButtonWindow, its nested Button class is also
        /// reachable as InvitingMessageInputDialog.Button.
        /// </summary>
        public class InvitingMessageInputDialog : TwoButtonWindow
        {
            /// <summary>
            /// タイトル
            /// </summary>
            public static string Title() =>
                GetString("SYS2", 18, 2, 13);
            /// <summary>
            /// メッセージ
            /// </summary>
            public static string Body() =>
                GetString("SYS2", 18, 2, 14);
            /// <summary>
            /// デフォルト招待テキスト
            /// </summary>
            public static string DefaultMessage() =>
                GetString("SYS2", 18, 2, 17);
        }

        /// <summary>
        /// Builds invitation texts from SYS2 18-2 ids 15 to 17 by formatting them with an area and
        /// map, or with a single name. WithoutDestination uses the same id as DefaultMessage.
        /// </summary>
        public sealed class InvitationMessages
        {
            /// <summary>
            /// Uses the map id's upper and middle parts with lower set to 0 to look up the area
            /// name in the AREA sheet.
            /// </summary>
            public static string FindAreaName(MapId id) =>
                GetString("AREA", id.Upper, id.Middle, 0);
            /// <summary>
            /// 行き先設定あり、地域設定なし
            /// </summary>
            /// <returns></returns>
            public static string WithDestination(string area, string map) =>
                string.Format(GetString("SYS2", 18, 2, 15), area, map);
            /// <summary>
            /// 行き先設定あり
            /// </summary>
            /// <param name="name"></param>
            /// <returns></returns>
            public static string WithDestination(string name) =>
                string.Format(GetString("SYS2", 18, 2, 16), name);
            /// <summary>
            /// 行き先設定なし
            /// </summary>
            /// <returns></returns>
            public static string WithoutDestination() =>
                string.Format(GetString("SYS2", 18, 2, 17));
        }
    }
}
