/*
 * Shows one player's profile page and lets the viewer act on it. DoShowPage loads the profile,
 * greetings and relation data together, then the guild name and the 3D character model, and then
 * fills the labels and switches buttons by whether the page belongs to the local player. Server
 * replies for class changes, PvP ratings, chat blocking and another player's equipment arrive as
 * CGmClCli events; some handlers unsubscribe themselves after one reply, and OnDestroy removes the
 * rest. The shared DarkenStack is pushed around each wait and popped when it ends, so pushes and
 * pops must stay paired. The `loading` flag and `currentTargetUid` gate most button handlers.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Aiming.IteratorTasks;
using SolteRex;

public sealed class MypageWindow : Window
{
    /// <summary>
    /// Prefab for the recently-encountered-players dialog that OpenGreetMessageWindow instantiates;
    /// the read-only property below exposes it to other windows.
    /// </summary>
    [SerializeField] RecentlyEncounteredPlayersDialog _recentlyEncounteredPlayersDialogPrefab;
    public RecentlyEncounteredPlayersDialog RecentlyEncounteredPlayersDialogPrefab { get { return _recentlyEncounteredPlayersDialogPrefab; } }
    [SerializeField] RecentMessagesDialog _recentMessagesDialogPrefab;
    /// <summary>
    /// Two prefabs of the same SendGreetingDialog type: DoAllGreet uses this one for sending to
    /// many players, and DoGreet uses the next one for a single player.
    /// </summary>
    [SerializeField] SendGreetingDialog _sendAllGreetingDialogPrefab;
    public SendGreetingDialog SendAllGreetingDialogPrefab { get { return _sendAllGreetingDialogPrefab; } }
    [SerializeField] SendGreetingDialog _sendGreetingDialogPrefab;
    public SendGreetingDialog SendGreetingDialogPrefab { get { return _sendGreetingDialogPrefab; } }

    [SerializeField] GuildDetail _guildDetailPrefab;
    /// <summary>
    /// Resolved in Start into the `_waitingIcon` panel, which DoShowPage enables while the
    /// character model loads.
    /// </summary>
    [SerializeField] UIPrefabEstablisher _waitingIconEstablisher = null;
    /// <summary>
    /// Hidden in Awake and shown only when the server reports that the local player can class up.
    /// It is destroyed once a class change succeeds, so later code must not rely on it existing.
    /// </summary>
    [SerializeField] GameObject _classupIcon = null;
    [SerializeField] ClassUpWindow _classupWindow = null;
    [SerializeField] ClassChangeWindow _classChangeWindow = null;
    [SerializeField] ClassIcon _classIcon = null;
    [SerializeField] GameObject _classChangeIcon = null;
    [SerializeField] UISysFontLabel _classLabel = null;
    /// <summary>
    /// Deactivated in Start and activated only to play the class-change animation; the result panel
    /// is created in its OnAnimationEnd handler.
    /// </summary>
    [SerializeField] UIBaseAnimationEventHandler _classupAnimHandler;
    [SerializeField] ClassUpResultPanel _classupResultAnimHandler;
    [SerializeField] ClassChangeResultPanel _classChangeResultAnimHandler;

    [SerializeField]UIButton _manipulateButton;
    [SerializeField]FriendListWindow _friendListWindowPrefab;

    /// <summary>
    /// The ticket and guild point buttons are hidden in Awake and shown by DoShowPage only on the
    /// local player's own page.
    /// </summary>
    [SerializeField] GameObject _ticketButton;
    [SerializeField] GameObject _ticketWindow;

    [SerializeField] UIButton _guildPointButton;
    [SerializeField] GuildPointListWindow _guildPointWindow;

    /// <summary>
    /// Passed into PvPRatingReport when ratings arrive; their SpriteEnabled state decides whether
    /// the rating collider stays clickable.
    /// </summary>
    [SerializeField] PvPRankIcon pvpNormalRankIcon = null;
    [SerializeField] PvPRankIcon pvpEventRankIcon = null;

    [SerializeField] PvPRatingDetailWindow ratingDetails;

    /// <summary>
    /// Shown only when viewing another player; clicking it requests that player's equipment and
    /// switches to `_otherPlayerEquipView`.
    /// </summary>
    [SerializeField] GameObject _showEquipButton = null;
    [SerializeField] UIPanel    _profilePanel = null;
    /// <summary>
    /// Its refresh start and end events push and pop the darken stack (wired in Awake).
    /// </summary>
    [SerializeField] OtherPlayerEquipmentViewController _otherPlayerEquipView = null;

    [SerializeField] GameObject gachaPaymentRecordsButton;
    [SerializeField] GachaRecordWindow recordWindowPrefab;

    /// <summary>
    /// Taken from `_waitingIconEstablisher` in Start, so DoShowPage must not touch it before Start
    /// has run.
    /// </summary>
    UIPanel _waitingIcon;
    /// <summary>
    /// Created in Start; DoShowPage waits while it is null, so a page load requested early stalls
    /// until Start assigns it.
    /// </summary>
    CharShape model;
    /// <summary>
    /// Set to MyPageData.Instance in Awake and used for every profile, greeting and relation fetch.
    /// </summary>
    MyPageData _cache;
    /// <summary>
    /// Assigned only near the end of DoShowPage, after all loads succeed. Until the first page
    /// finishes it is null, and during a later load it still holds the previous player, which is
    /// why many handlers check it first.
    /// </summary>
    CharacterUID currentTargetUid;
    /// <summary>
    /// Set only by the first successful DoShowPage and kept for every later page.
    /// </summary>
    CharacterUID originationTarget;
    /// <summary>
    /// Copied from the loaded profile; the copy-ID button writes it to the clipboard.
    /// </summary>
    CharacterID currentTargetCharacterId;
    /// <summary>
    /// True while DoShowPage runs. It lets only one load run at a time, and name-label clicks in
    /// the message dialog are ignored while it is set.
    /// </summary>
    bool loading;
    /// <summary>
    /// Shared screen-dimming stack from MainScene. Every Push in this class is matched by a Pop on
    /// its completion path.
    /// </summary>
    DarkenStack darken;
    PvPRatingReport pvpNormalRating;
    PvPRatingReport pvpEventRating;
    
    /// <summary>
    /// Bit flags for the four reply kinds of another player's equipment; `_receivedData` collects
    /// them until all four bits are set.
    /// </summary>
    [System.Flags]
    public enum OtherPlayerEquippedInfoType
    {
        Equipment = 1 << 1,
        SubEquip  = 1 << 2,
        SubEquipUnlockSlots = 1 << 3,
        Dressing  = 1 << 4,
    }
    /// <summary>
    /// ORed by ReceiveOtherEquipData as each equipment reply arrives. DoShowEquipView waits for 2 |
    /// 4 | 8 | 16 = 30.
    /// </summary>
    OtherPlayerEquippedInfoType _receivedData = 0;

    public static readonly float offsetZforChild = -130.0f;

    public bool Loading { get { return loading; } }

    /// <summary>
    /// True until the first FlipEquipView. While true, the show-equipment button sends a server
    /// request; afterwards it only flips the view.
    /// </summary>
    private bool initializeStatus = true;
    /// <summary>
    /// Set from the target's guild name lookup in DoShowPage (false when the result reports
    /// FirstGuild). It blocks the guild detail button and greys out the invite button.
    /// </summary>
    bool allowedGuildDetail;
    /// <summary>
    /// Last changeable-higher-classes reply. DoOpenClassUpWindow polls it until its two class
    /// entries differ.
    /// </summary>
    GmsvResponseChangeableHigherClasses _changeableClassUpParam;

    /// <summary>
    /// Last changeable-same-classes reply, read by OpenClassChangeWindow as the before and after
    /// classes.
    /// </summary>
    GmsvResponseChangeableSameClasses _changeableClassParam;

    /// <summary>
    /// Set while DoOpenClassUpWindow is waiting, so repeated clicks do not start a second copy of
    /// the coroutine.
    /// </summary>
    bool requestOpenClassupWindow;

    /// <summary>
    /// Creates a plain text dialog at z -20. It is parented to this window unless another parent is
    /// given.
    /// </summary>
    Task<CommonWindow> CreateBasicDialogAsync(string text, GameObject parent = null)
    {
        var param = new CommonWindow.BasicDialogCreateParam();
        param.parent     = parent ?? gameObject;
        param.offsetZ    = -20.0f;
        param.mainText   = text;
        return CommonWindow.CreateAsync(param);
    }

    /// <summary>
    /// Called by the confirm button of the self-introduction input dialog. Text over 20 characters
    /// only shows a warning. Otherwise it subscribes a one-shot reply handler, sends the text, dims
    /// the screen and closes the input dialog; the handler undims and reacts to the server status.
    /// </summary>
    void SendDescription(CommonWindow w)
    {
        string description = w.InputText;
        // Declared before it is assigned so the lambda can refer to itself and unsubscribe on the
        // first reply.
        CGmClCliBase.DelegateTypeGmsvSetSelfIntroductionTextReply dlg = null;
        MessageDataSheet sheet;
        // Matches the 20-character maxChars of the input dialog. For example, 21 characters
        // produce a warning whose formatted message includes 21, and nothing is sent.
        if(description.Length > 20)
        {
            sheet = MessageDataLoader.Instance.FindSheet(MessageDataSheetNames.SYSM);
            ShowWarningDialog(string.Format(sheet.GetString(new MessageDataId(70, 0, 2)), description.Length));
            return;
        }
        dlg = delegate(GmsvSetSelfIntroductionTextReply param)
        {
            CGmClCli.Instance.OnRecvGmsvSetSelfIntroductionTextReply -= dlg;
            // Unity's overloaded equality makes a destroyed window compare equal to null, so a
            // reply that arrives after the window is gone is dropped once the handler has
            // unsubscribed.
            if(this == null) return;
            sheet = MessageDataLoader.Instance.FindSheet(MessageDataSheetNames.SYSM);
            switch(param.m_status)
            {
                case SelfIntroductionRegistrationStatus.Success :
                {
                    // Undims, shows a confirmation dialog, waits 3 seconds, then closes it, all
                    // tied to this window through the CoroutineRunner.
                    darken.PopAsync().ContinueWithTask(() => CreateBasicDialogAsync(MessageDataLoader.Instance.GetString(MessageDataSheetNames.SYSM, new MessageDataId(70, 0, 4))))
                    .DelayTask(3f).ContinueWithTask(b => b.CloseDestroyDialogAsync()).Start(new CoroutineRunner(this));
                    // The description label is updated at once, without waiting for the
                    // confirmation dialog to finish.
                    this._profilePanel.FindChildAs<UISysFontLabel>("DescriptionLabel").Text = description;
                }
                break;
                case SelfIntroductionRegistrationStatus.InvalidCharacter :
                {
                    // Undims first, then shows a warning with a sheet message for invalid
                    // characters.
                    darken.PopAsync().OnComplete(_ =>ShowWarningDialog(sheet.GetString(new MessageDataId(70, 0, 3)))).Start(new CoroutineRunner(this));
                }
                break;
                case SelfIntroductionRegistrationStatus.Conflict :
                {
                    // On conflict the input dialog is reopened with the submitted text and "error"
                    // as its additional text, so the player can edit and resend.
                    darken
                    .PopAsync()
                    .OnComplete(t => ShowUpdateDescriptionDialog(description, "error"))
                    .Start(new CoroutineRunner(this));
                }
                break;
            }
        };
        CGmClCli.Instance.OnRecvGmsvSetSelfIntroductionTextReply += dlg;
        CGmClCli.Instance.sendGmsvSetSelfIntroductionText(new GmsvSetSelfIntroductionText(){ m_text = description });
        // Pushed after the request is sent; the Success, InvalidCharacter and Conflict branches of
        // the reply handler pop it.
        darken.Push();
        w.CloseDestroyDialogBackground();
    }

    /// <summary>
    /// Single-button warning dialog at z -60 under this window. The title and the button label use
    /// the same sheet message.
    /// </summary>
    void ShowWarningDialog(string text)
    {
        var sheet = MessageDataLoader.Instance.FindSheet(MessageDataSheetNames.SYSM);
        CommonWindow.BasicDialogCreateParam param = new CommonWindow.BasicDialogCreateParam()
        {
            parent   = this.gameObject,
            offsetZ = -60.0f,
            title   = sheet.GetString(new MessageDataId(1, 1, 0)),
            mainText = text,
            buttons = new[]
            {
                new CommonWindow.ButtonCreateParam()
                {
                    text = sheet.GetString(new MessageDataId(1, 1, 0)),
                    onButtonClicked = d => d.CloseDestroyDialogBackground()
                }
            }.ToList()
        };
        CommonWindow.CreateAsync(param).Start(new CoroutineRunner(this));
    }

    /// <summary>
    /// Opens the self-introduction editor, but only on the local player's own page. Confirm sends
    /// through SendDescription, cancel just closes, and `addText` fills the dialog's additional
    /// text line.
    /// </summary>
    void ShowUpdateDescriptionDialog(string initText, string addText)
    {
        // The null check comes first, so nothing is compared against the local UID before a page
        // has loaded.
        if(currentTargetUid == null || currentTargetUid != COwnPlayerData.Instance.Uid)
            { return; }
        var sheet = MessageDataLoader.Instance.FindSheet(MessageDataSheetNames.SYSM);
        CommonWindow.TextInputDialogCreateParam param = new CommonWindow.TextInputDialogCreateParam()
        {
            parent   = this.gameObject,
            offsetZ  = -10.0f,
            title    = sheet.GetString(new MessageDataId(70, 0, 0)),
            mainText = sheet.GetString(new MessageDataId(70, 0, 1)),
            maxChars = 20,
            textBoxWidth = 600,
            buttons  = new[]
            {
                new CommonWindow.ButtonCreateParam()
                {
                    text = sheet.GetString(new MessageDataId(1, 0, 3)),
                    onButtonClicked = SendDescription
                },
                new CommonWindow.ButtonCreateParam()
                {
                    text = sheet.GetString(new MessageDataId(1, 0, 2)),
                    onButtonClicked = w => w.CloseDestroyDialogBackground()
                },
            }.ToList(),
            additionalText = addText
        };
        // After the dialog exists, its text box is pre-filled with `initText` and given focus.
        CommonWindow.CreateAsync(param).OnComplete(tw => { tw.Result.TextBox.text = initText;  tw.Result.TextBox.selected = true; } ).Start(new CoroutineRunner(this));
    }

    /// <summary>
    /// Created once in Awake; the invite button reuses it for every invitation.
    /// </summary>
    GuildInvitationWindow GuildInvitationWindow {get ; set;}

    /// <summary>このページを開いたウィンドウ(開いた側が入れる)</summary>
    public Window Parent { get; set; }

    /// <summary>閉じたときに呼ばれる</summary>
    public event Action AfterCloseEvent = delegate { };

    /// <summary>
    /// Raises AfterCloseEvent. It starts as an empty delegate, so raising it never needs a null
    /// check.
    /// </summary>
    protected override void OnClose()
    {
        AfterCloseEvent();
    }

    /// <summary>
    /// Removes the CGmClCli handlers added in Awake and the PvP rating handler. The
    /// higher-class-possible handler may already be gone, which removing it again tolerates. The
    /// class-up coroutine is stopped by the same string name it was started with.
    /// </summary>
    protected override void OnDestroy()
    {
        CGmClCli.Instance.OnRecvGmsvTellPossibleToChangeToHigherClass -= OnRecvGmsvTellPossibleToChangeToHigherClass;
        CGmClCli.Instance.OnRecvGmsvResponseChangeableHigherClasses -= OnRecvGmsvResponseChangeableHigherClasses;
        CGmClCli.Instance.OnRecvGmsvResponseChangingToHigherClass -= RecvGmsvResponseChangingToHigherClass;
        CGmClCli.Instance.OnRecvGmsvPvPRatingPoints -= ReceivePvPRatingPoints;
        
        CGmClCli.Instance.OnRecvGmsvResponseChangeableSameClasses -= OnRecvGmsvResponseChangeableSameClasses;
        CGmClCli.Instance.OnRecvGmsvResponseChangingSameClass     -= OnRecvGmsvResponseChangingSameClass;

        StopCoroutine("DoOpenClassUpWindow");

        base.OnDestroy();
    }

    /// <summary>
    /// Wires every button once, hides the controls that depend on the target until DoShowPage
    /// decides, and subscribes to the class change events. The target UIDs start as null.
    /// </summary>
    void Awake()
    {
        this.darken = MainScene.Instance.Darken;
        _classupIcon.SetActive(false);
        this.GuildInvitationWindow = new GuildInvitationWindow();
        _cache = MyPageData.Instance;
        // The close button and the Android back key first leave the equipment view if it is
        // showing; only from the profile do they close the window.
        UIMixedEventListener.Get(this.FindChildObject("CloseButton")).SetClickOrAndroidback(_ =>
        {
            if (this.IsEnabledEquipView)
            {
                this.FlipEquipView(false);
            }
            else
            {
                MainScene.Instance.MainMenu.GetGuide().GuideCheck(SolteRex.e_GuideKind.FriendRequest, false);
                this.Close();
            }
        });
        // Greeting is disabled for the local player's own page. The target's profile is fetched
        // again and passed to DoGreet, with a "GreetRoot" child at z -20 as the parent of the
        // dialog.
        UIClickListener.Get(_profilePanel.FindChildObject("DoGreetButton")).onClick = _ =>
        {
            if(currentTargetUid == null || currentTargetUid == COwnPlayerData.Instance.Uid)
                { return; }
            _cache.FetchMypageDataAsync(currentTargetUid).OnComplete(t =>
            {
                var go = NGUITools.AddChild(this.gameObject);
                go.gameObject.name                    = "GreetRoot";
                go.transform.localPosition            = new Vector3(0, 0, -20.0f);
                this.DoGreet(go, new[] { t.Result });
            }).Start(new CoroutineRunner(this));
        };
        // Loads the local guild and refuses the invitation if the current target is already in its
        // member list; otherwise it opens the invitation window for the target.
        UIClickListener.Get(_profilePanel.FindChildObject("InviteButton")).onClick = _ =>
        {
            if(currentTargetUid == COwnPlayerData.Instance.Uid)
                { return; }
            GuildCache.Load(false).OnComplete(x =>
            {
                var common = GuildCommonParameterByClient.Instance;
                foreach (var member in x.Result.guildData.getGuildMemberList())
                {
                    if (member.characterUID == this.currentTargetUid)
                    {
                        common.ErrorDialogWindow(common.GetMessage(GuildUseMessageId.MessageID.ErrorInvitationAlreadyGuildMember));
                        return;
                    }
                }
                this.GuildInvitationWindow.OpenInvitationWindow(this.currentTargetUid, () => { });
            }).Start(new CoroutineRunner(this));
        };
        UIClickListener.Get(_profilePanel.FindChildObject("UpdateDescriptionButton")).onClick += _ =>
        {
            ShowUpdateDescriptionDialog(this._profilePanel.FindChildAs<UISysFontLabel>("DescriptionLabel").Text, string.Empty);
        };
        // Guild detail opens only when a target is loaded, its guild is not the FirstGuild case,
        // and the guild label is not empty. The creator gets this window's Close as a callback and
        // is placed at this window's z.
        UIClickListener.Get(_profilePanel.FindChildObject("GuildButton")).onClick += _ =>
        {
            if (currentTargetUid == null) return;
            if (!allowedGuildDetail) return;
            if (_profilePanel.FindChildAs<UISysFontLabel>("GuildButton", "Label").Text == string.Empty) { return; }
            var creator = new GuildDetailCreator(_guildDetailPrefab, Close, gameObject.transform.parent.gameObject, new Vector3(0, 0, this.transform.localPosition.z));
            creator.ShowGuildDetail(currentTargetUid);
        };
        UIClickListener.Get(_profilePanel.FindChildObject("ViewMessagesButton")).onClick += _ =>
        {
            OpenMessageWindow();
        };
        // Fetches the target's greetings and opens the page of the first entry's greeter, in the
        // order the cache returns them, closing this window in favour of the new one. It runs as a
        // coroutine on this object.
        UIClickListener.Get(_profilePanel.FindChildObject("LastMessengerButton")).onClick += _ =>
        {           
            var loader = _cache.FetchGreetDataAsync(currentTargetUid).OnComplete(g =>
            {
                var dat = g.Result.FirstOrDefault();
                if(dat == null)
                    { return; }
                var my = MainScene.Instance.OpenMypage(dat.m_greeterCUID);
                this.Close(my);
            });
            this.StartCoroutine(loader);
        };
        // Replaces this window with the friend request list window.
        UIClickListener.Get(_profilePanel.FindChildObject("ViewFriendRequestButton")).onClick += _ =>
        {
            var window = MainScene.Instance.OpenFriendRequestListWindow();
            this.Close(window);
        };
        // Opens a vertical two-button menu at z -400 under the parent: copy ID puts
        // `currentTargetCharacterId` on the clipboard and shows a confirmation at the global UI
        // anchor; cancel just closes.
        UIClickListener.Get(_manipulateButton.gameObject).onClick += _ =>
        {
            var buttons         = new List<CommonWindow.ButtonCreateParam>();
            buttons.Add(new CommonWindow.ButtonCreateParam()
            {
                text = MessageData.ManipulateWindow.CopyID,
                onButtonClicked = w =>
                {
                    Clipboard.text = currentTargetCharacterId.ToString();
                    w.CloseDestroyDialogBackground();
                    CommonWindow.BasicDialogCreateParam param = new CommonWindow.BasicDialogCreateParam()
                    {
                        parent   = CommonWindow.FindGlobalUIAnchor(),
                        offsetZ  = -400.0f,
                        mainText = MessageData.IDCopiedMessage.Message,
                        buttons = new[]
                        {
                            new CommonWindow.ButtonCreateParam()
                            {
                                text = MessageData.IDCopiedMessage.CloseButton,
                                onButtonClicked = wi => wi.CloseDestroyDialogBackground()
                            }
                        }.ToList()
                    };
                    CommonWindow.CreateAsync(param).Start(new CoroutineRunner(this));
                },
            });
            buttons.Add(new CommonWindow.ButtonCreateParam()
            {
                text = MessageData.ManipulateWindow.Cancel,
                onButtonClicked = w => w.CloseDestroyDialogBackground()
            });
            CommonWindow.VerticalAlignedButtonDialogCreateParam param = new CommonWindow.VerticalAlignedButtonDialogCreateParam()
            {
                parent    = this.gameObject.transform.parent.gameObject,
                offsetZ   = -400.0f,
                buttons   = buttons,
                buttonWidth = 300,
            };
            CommonWindow.CreateAsync(param).Start(new CoroutineRunner(this));
        };

        // The click target is the icon's parent. Its collider stays disabled until a same-class
        // reply with at least one class enables it.
        UIClickListener.Get(_classChangeIcon.transform.parent.gameObject).onClick += _ =>
        {
            this.OpenClassChangeWindow();
        };        

        // Both buttons are hidden until DoShowPage knows whether the page is the local player's.
        UIClickListener.Get(_showEquipButton).onClick += OnClickShowEquipmentButton;
        _showEquipButton.SetActive(false);
        UIClickListener.Get(gachaPaymentRecordsButton).onClick += OnClickGachaPaymentRecordsButton;
        gachaPaymentRecordsButton.SetActive(false);

        _ticketButton.SetActive(false);
        _guildPointButton.gameObject.SetActive(false);

        this.originationTarget = this.currentTargetUid = null;

        NGUITools.SetActive(_classIcon.gameObject, false);
        _profilePanel.FindChildObject("DoGreetButton").SetActive(false);
        _profilePanel.FindChildObject("InviteButton").SetActive(false);
        _profilePanel.FindChildObject("FriendButton").SetActive(false);
        _profilePanel.FindChildObject("ViewFriendRequestButton").SetActive(false);

        // The first handler unsubscribes itself once it has handled a reply on the local player's
        // own page; the other four stay subscribed until OnDestroy.
        CGmClCli.Instance.OnRecvGmsvTellPossibleToChangeToHigherClass += OnRecvGmsvTellPossibleToChangeToHigherClass;
        CGmClCli.Instance.OnRecvGmsvResponseChangeableHigherClasses   += OnRecvGmsvResponseChangeableHigherClasses;
        CGmClCli.Instance.OnRecvGmsvResponseChangingToHigherClass     += RecvGmsvResponseChangingToHigherClass;

        CGmClCli.Instance.OnRecvGmsvResponseChangeableSameClasses     += OnRecvGmsvResponseChangeableSameClasses;
        CGmClCli.Instance.OnRecvGmsvResponseChangingSameClass         += OnRecvGmsvResponseChangingSameClass;

        _classChangeIcon.transform.parent.GetComponent<Collider>().enabled = false;
        _classChangeIcon.SetActive(false);

        // Dims the screen while the equipment view refreshes; the end event undims it.
        _otherPlayerEquipView.OnRefreshStart += () => { 
            this.darken.Push();
        };
        _otherPlayerEquipView.OnRefreshEnd += () => {
            this.darken.Pop();
        };
    }

    /// <summary>
    /// Builds the display model and points the rotating projector and swipe rotator at it. If
    /// WindowOpen() fails it returns first, and `model` stays null.
    /// </summary>
    void Start()
    {
        if (!this.WindowOpen())
            return;
        _waitingIcon = _waitingIconEstablisher.GetGameObject().GetComponent<UIPanel>();
        model = new GameObject("Model").AddComponent<CharShape>();
        this.FindChildAs<ModelProjector>("RotatingProjector").Target = this.model.gameObject;
        this.FindChildAs<SwipeRotator>("RotatingProjector").RotateTarget = this.model.gameObject;

        _classupAnimHandler.gameObject.SetActive(false);
        // Removes the class-up balloon found under the parent's MainMenu, because this window
        // shows its own class-up icon.
        var ballon = this.transform.parent.FindChildObject("MainMenu/ClassUpBalloon");
        GameObject.Destroy(ballon);

        // Re-centres the window in x and y but keeps its z depth.
        this.gameObject.transform.localPosition = new Vector3(0, 0, this.gameObject.transform.localPosition.z);

        TutorialFactory.CreateAndRun(TutorialFactory.TutorialID.MYPAGE_WINDOW);
    }

    /// <summary>
    /// Shows the send-to-all greeting dialog for every given player.
    /// </summary>
    void DoAllGreet(GameObject parent, IEnumerable<t_MypageData> ms)
    {
        this._sendAllGreetingDialogPrefab.InstantiateShowAsync(parent, ms, MessageDataLoader.Instance.GetString(MessageDataSheetNames.SYSM, new MessageDataId(110, 1, 2))).RunInGlobalContext();
    }

    /// <summary>
    /// Shows the single-player greeting dialog. More than one entry is logged as an error and
    /// nothing is shown.
    /// </summary>
    void DoGreet(GameObject parent, IEnumerable<t_MypageData> ms)
    {
        if (ms.Count() > 1)
        {
            Debug.LogError("my page data is over count");
            return;
        }
        this._sendGreetingDialogPrefab.InstantiateShowAsync(parent, ms, MessageDataLoader.Instance.GetString(MessageDataSheetNames.SYSM, new MessageDataId(110, 1, 2))).RunInGlobalContext();
    }

    /// <summary>
    /// Opens the recently-encountered-players dialog for the current target and wires its events.
    /// Opening another page closes `parentWindow`, or this window if none was given, and destroys
    /// the dialog. A successful friend request calls the dialog's own success callback and then the
    /// optional `onClickFriendRequestButton`.
    /// </summary>
    public void OpenGreetMessageWindow(GameObject parent, Window parentWindow = null, System.Action onClickFriendRequestButton = null)
    {
        if (this.currentTargetUid == null)
            { return; }
        var task = this._recentlyEncounteredPlayersDialogPrefab
        .InstantiateShowAsync(parent, this.currentTargetUid)
        .ContinueWithTask(d =>
        {
            d.BeforeOpenMypageWindow += (MypageWindow m) =>
            {
                if (parentWindow == null)
                {
                    this.Close(m);
                }
                else
                {
                    parentWindow.Close(m);
                }
                GameObject.Destroy(d.gameObject);
            };
            d.OnClickGreetButton += (t_MypageData m) =>
            {
                this.DoGreet(d.gameObject, new[] { m });
            };
            d.OnClickFriendRequestButton += (m, onSuccess) =>
            {
                Friend.SendFriendRequest(m.m_cuid, m.m_name, () =>
                    {
                        onSuccess();
                        if (null != onClickFriendRequestButton)
                            onClickFriendRequestButton();
                    });
            };
            d.OnClickGreetAllButton += ms =>
            {
                this.DoAllGreet(d.gameObject, ms);
            };
            // The chain finishes by creating the greeting tutorial after the dialog is set up.
            return TutorialFactory.Create(TutorialFactory.TutorialID.GREET);
        });
        task.RunInGlobalContext();
    }

    /// <summary>
    /// Tells the server to clear three guide notifications, then under a dim opens the
    /// recent-messages dialog for the target and ends with the greeting tutorial. Clicking a name
    /// opens that greeter's page and destroys the dialog.
    /// </summary>
    public void OpenMessageWindow()
    {
        if (this.currentTargetUid == null)
            { return; }

        var guideDeleteRequest = new GmsvDeleteGuideNotifyInvitationCodeRequest();
        guideDeleteRequest.type = new System.Collections.Generic.List<e_GuideType>()
        {
            e_GuideType.CheckMyPageGreetingLog,
            e_GuideType.CheckMyPage,
            e_GuideType.MyPageSignatureEdit,
        }.ToArray();

        CGmClCli.Instance.sendGmsvDeleteGuideNotifyInvitationCodeRequest( guideDeleteRequest );

        var task = this.darken.PushAsync()
        .ContinueWithTask(() => this._recentMessagesDialogPrefab.InstantiateShowAsync(this.gameObject, this.currentTargetUid))
        .ContinueWithTask(d =>
        {
            d.OnClickNameLabel += m =>
            {
                // Ignored while a page load is running, because DoShowPage would otherwise wait on
                // `loading`.
                if (this.loading)
                    { return; }
                var my = MainScene.Instance.OpenMypage(m.m_greeterCUID);
                this.Close(my);
                GameObject.Destroy(d.gameObject);
            };
            return this.darken.PopAsync();
        }).ContinueWithTask(() => TutorialFactory.Create(TutorialFactory.TutorialID.GREET));

        this.StartCoroutine(task);
    }

    /// <summary>
    /// Wraps DoShowPage in a Task whose result is this window, so a caller can chain on the
    /// finished page.
    /// </summary>
    public Task<MypageWindow> ShowPageAsync(CharacterUID uid)
    {
        var task = new Task(this.DoShowPage(uid));
        var ret = task.Select(() => this);
        return ret;
    }

    /// <summary>
    /// Loads and shows `uid`'s page while the screen is dimmed. Steps: wait for any earlier load
    /// and for Start; fetch profile, greetings and relations together; fetch the guild name;
    /// rebuild the model; fill labels and buttons; send the follow-up server requests. A missing
    /// profile closes the window and shows an error.
    /// </summary>
    IEnumerator DoShowPage(CharacterUID uid)
    {
        this.darken.Push();

        // Serialises loads: a second call waits here until the first clears `loading`, and any
        // call waits until Start has created `model`.
        while(this.loading || null == this.model)
            { yield return 0; }

        this.loading = true;

        var sheet = MessageDataLoader.Instance.FindSheet(MessageDataSheetNames.SYSM);
        // The three fetches start together and run under one WhenAllTask.
        var loadMypage = _cache.FetchMypageDataAsync(uid);
        var loadGreet = _cache.FetchGreetDataAsync(uid);
        var loadRelation = _cache.FetchRelationsAsync(uid);
        {
            var task = Task.WhenAllTask(loadMypage, loadGreet, loadRelation);
            while (task.ThrowIfError().MoveNext())
            {
                // Stops waiting as soon as the profile fetch finishes with no result, without
                // waiting for the greeting and relation fetches.
                if (loadMypage.IsCompleted && loadMypage.Result == null)
                    { break; }
                yield return task.Current;
            }
        }
        var myPage = loadMypage.Result;
        // The loading flag is reset and the dim popped before the error dialog is shown, so the
        // parent is usable again. The dialog is parented to this window's parent, because this
        // window is closing.
        if(myPage == null)
        {
            this.loading = false;
            this.Close();
            this.darken.Pop();
            var parameter = new CommonWindow.BasicDialogCreateParam()
            {
                parent   = this.gameObject.transform.parent.gameObject,
                offsetZ  = -400.0f,
                mainText = sheet.GetString(new MessageDataId(70, 0, 13)),
                buttons = new[]
                {
                    new CommonWindow.ButtonCreateParam()
                    {
                        text = sheet.GetString(new MessageDataId(1, 1, 0)),
                        onButtonClicked = w => w.CloseDestroyDialogBackground()
                    }
                }.ToList()
            };
            CommonWindow.CreateAsync(parameter).Start(new CoroutineRunner(this));
            yield break;
        }

        // Newest greeting by m_insertTime, or null when the target has none.
        var newGreet = loadGreet.Result.OrderByDescending(x => x.m_insertTime).FirstOrDefault();
        var guildButton = _profilePanel.FindChildAs<UILabelButton>("GuildButton");
        var guildNameLabel = guildButton.FindChildAs<UISysFontLabel>("Label");
        // When the result reports FirstGuild, guild detail is blocked and the button shows the
        // tutorial guild name in the disabled colour; otherwise it shows the real guild name.
        var gl = GuildNameCache.LoadAsync(myPage.m_cuid, false).OnComplete(t =>
        {
            this.allowedGuildDetail = !t.Result.FirstGuild;
            if (!this.allowedGuildDetail)
            {
                guildButton.isEnabled = false;
                var disableColor = CommonParameterLoader.Instance.getColorData(e_CommonParameter_Color.Button_Disable);
                guildNameLabel.color = disableColor;
                guildNameLabel.Text = MessageData.TutorialGuild.Name;
            }
            else
            {
                guildNameLabel.Text = t.Result.GuildName;
            }
        });
        // Waited on before going on, because `allowedGuildDetail` is read further down for the
        // invite button.
        while (gl.ThrowIfError().MoveNext()) { yield return gl.Current; }

        _waitingIcon.enabled = true;
        {
            // The model stays hidden while its shape and standing animation load. It is shown
            // again together with its evo equipment effect, and the waiting icon turns off at the
            // same time.
            var loader = Task.Empty()
            .OnComplete(t => model.RendererEnabled = false)
            .ContinueWithTask(() => model.SetShapeAsync(CharShapeDataLoader.Instance.GenerateCharShape(myPage.m_style, myPage.m_showingEquipments)))
            .ContinueWithTask(() => model.SetPredefinedAnimationAsync(e_Animation.Stand))
            .OnComplete(t =>
            {
                model.SetEvoEquipmentEffect(myPage.m_showingEquipments.m_evoEquipmentEffectId, e_EffectOccuredBy.Environment);
                model.RendererEnabled = true;
                _waitingIcon.enabled = false;
            });
            while (loader.ThrowIfError().MoveNext()) { yield return loader.Current; }
        }

        ClockSynchronizer syn = MainSystem.Instance.ClockSynchronizer;

        _profilePanel.FindChildAs<UISysFontLabel>("PlayerNameLabel").Text = myPage.m_name;
        _profilePanel.FindChildAs<UISysFontLabel>("PlayerIdLabel").Text = "ID:" + myPage.m_characterId.ToString();
        currentTargetCharacterId = myPage.m_characterId;
        _profilePanel.FindChildAs<UISysFontLabel>("LevelLabel").Text = "Lv" + myPage.m_level;
        _profilePanel.FindChildAs<UISysFontLabel>("DescriptionLabel").Text = myPage.m_comment;
        this.FindChildAs<UISysFontLabel>("BattlePower/Text").Text = myPage.m_battlePower.ToString();
        // The target switches only here, after every load above has succeeded.
        this.currentTargetUid = uid;

        _otherPlayerEquipView.SetStatus(uid, myPage.m_name, myPage.m_level, (e_Class)myPage.m_class);

        if (this.originationTarget == null)
        {
            originationTarget = uid;
        }

        // Greet, invite and friend buttons show for other players; the friend request list and
        // editing the description are only for the local player's own page.
        _profilePanel.FindChildObject("DoGreetButton").SetActive(this.currentTargetUid != COwnPlayerData.Instance.Uid);
        _profilePanel.FindChildObject("InviteButton").SetActive(this.currentTargetUid != COwnPlayerData.Instance.Uid);
        _profilePanel.FindChildObject("ViewFriendRequestButton").SetActive(this.currentTargetUid == COwnPlayerData.Instance.Uid);
        // Looks up the relation to `uid` in the fetched relations and wires the friend button to
        // match.
        SetFriendButtonEvent(loadRelation.Result[uid], uid, myPage.m_name);

        _profilePanel.FindChildObject("FriendButton").SetActive(this.currentTargetUid != COwnPlayerData.Instance.Uid);
        _profilePanel.FindChildAs<UILabelButton>("UpdateDescriptionButton").isEnabled = this.currentTargetUid == COwnPlayerData.Instance.Uid;

        // Clicks on class change controls are decided later by server replies; this only shows the
        // target's class icon and name.
        setClass(((e_Class)myPage.m_class));

        // Both class queries are sent for every page. The reply handlers ignore replies that
        // arrive while another player's page is shown.
        CGmClCli.Instance.sendGmsvIsPossibleToChangeToHigherClass(new GmsvIsPossibleToChangeToHigherClass());
        CGmClCli.Instance.sendGmsvRequestChangeableSameClasses(null);

        var encountersButton = _profilePanel.FindChildObject("ViewEncountersButton");

        // On the local player's own page the encounters button opens a friend list window as a
        // sibling at this window's depth and closes this one in its favour. Elsewhere the chat
        // block state of the target is queried instead.
        if(this.currentTargetUid == COwnPlayerData.Instance.Uid)
        {
            encountersButton.SetActive(true);
            UIClickListener.Get(encountersButton).onClick += 
                _ =>
                {
                    if(this.currentTargetUid == null)
                        { return; }
                    var window = UnityExtensions.InstantiateAsChildOf(_friendListWindowPrefab, this.transform.parent.gameObject);
                    window.OnClickGreetButton += (myPageData) =>
                    {
                        DoGreet(window.gameObject, new[] { myPageData });
                    };
                    window.OnClickRecentlyEncounteredPlayersButton += () =>
                    {
                        this.OpenGreetMessageWindow(window.gameObject, window, () =>
                            {
                                // After a friend request from the encountered-players dialog
                                // succeeds, the friend list reloads.
                                window.Reload();
                            });
                    };
                    window.transform.localPosition += new Vector3(0, 0, this.transform.localPosition.z);
                    this.Close(window);
                };
        }
        else
        {
           SendConfirmationToChatBlock();
        }
        SendGmsvRequestPvPRatingPoints(uid);

        // For other players, invitation is greyed out when the target's guild lookup reported
        // FirstGuild.
        if (!this.allowedGuildDetail && this.currentTargetUid != COwnPlayerData.Instance.Uid)
        {
            var inviteButton = _profilePanel.FindChildAs<UILabelButton>("InviteButton");
            inviteButton.isEnabled = false;
            Color disableColor = CommonParameterLoader.Instance.getColorData(e_CommonParameter_Color.Button_Disable);
            _profilePanel.FindChildAs<UISysFontLabel>("InviteButton", "UISysFontLabel").color = disableColor;
        }

        _showEquipButton.SetActive(this.currentTargetUid != COwnPlayerData.Instance.Uid);
        gachaPaymentRecordsButton.SetActive(this.currentTargetUid == COwnPlayerData.Instance.Uid);

        // The last-greeting area is reset to white, empty and visible on each load, because this
        // window can show several pages in turn.
        var encounterCounterNameLabel = _profilePanel.FindChildAs<UISysFontLabel>("LastMessageLabel");
        var lastMessengerLabel = _profilePanel.FindChildAs<UISysFontLabel>("LastMessengerButton", "Label");
        var lastMessageDateLabel = _profilePanel.FindChildAs<UISysFontLabel>("LastDateLabel");
        var lastMessagerButton = _profilePanel.FindChildObject("LastMessengerButton");
        var greyOutSprite = _profilePanel.FindChildAs<UISprite>("LastMessengerButton", "Background");
        
        greyOutSprite.spriteName="button_name";
        NGUITools.SetActive(lastMessagerButton, true);
        lastMessagerButton.SetActive(true);
        NGUITools.SetActive(lastMessageDateLabel.gameObject, true);

        lastMessengerLabel.color = new Color(1f, 1f, 1f,1f);
        lastMessengerLabel.Text = string.Empty;
        encounterCounterNameLabel.color = new Color(1f, 1f, 1f,1f);
        encounterCounterNameLabel.Text = string.Empty;

        // Without any greeting, the sender button is hidden and a sheet message is shown in red.
        if(newGreet == null)
        {
            NGUITools.SetActive(lastMessagerButton, false);
            encounterCounterNameLabel.color = Color.red;
            encounterCounterNameLabel.Text = sheet.GetString(new MessageDataId(70, 0, 12));
        }
        else if (newGreet.m_name == string.Empty)
        {
            darken.Push();
            _cache.FetchMypageDataAsync(newGreet.m_greeterCUID).OnComplete(x =>
            {
                if(x.Result == null || x.Result.m_name == string.Empty || x.Result.m_deleted)
                {
                    lastMessagerButton.SetActive(false);
                    lastMessengerLabel.color = Color.red;
                    lastMessengerLabel.Text =  sheet.GetString(new MessageDataId(70, 0, 11));
                    encounterCounterNameLabel.Text = newGreet.m_message;
                    if(newGreet.m_privateFlag)
                    {
                        // Private greetings are drawn in orange, RGB (255, 160, 0).
                        encounterCounterNameLabel.color = new Color(255.0f/255.0f, 160.0f/255.0f, 0.0f/255.0f, 255.0f/255.0f);
                    }
                    greyOutSprite.spriteName = "com_player_delete";
                }
                else
                {
                    if(newGreet.m_privateFlag)
                    {
                        encounterCounterNameLabel.color = new Color(255.0f/255.0f, 160.0f/255.0f, 0.0f/255.0f, 255.0f/255.0f);
                    }
                    lastMessengerLabel.Text = x.Result.m_name;
                    encounterCounterNameLabel.Text = newGreet.m_message;
                    // The stored insert time is converted to server time and shown as a relative
                    // "time ago" string.
                    lastMessageDateLabel.Text = syn.ToDisplayStringTimeAgo(syn.GetServerTime(newGreet.m_insertTime));
                }
                darken.Pop();
            }).RunInGlobalContext();
        }
        else
        {
            if(newGreet.m_privateFlag)
            {
                encounterCounterNameLabel.color = new Color(255.0f/255.0f, 160.0f/255.0f, 0.0f/255.0f, 255.0f/255.0f);
            }
            lastMessengerLabel.Text = newGreet.m_name;
            encounterCounterNameLabel.Text = newGreet.m_message;
            lastMessageDateLabel.Text = syn.ToDisplayStringTimeAgo(syn.GetServerTime(newGreet.m_insertTime));
        }

        // Ticket and guild point windows open only on the local player's own page; they are
        // created as children of this window at their prefab positions.
        if(this.currentTargetUid != null && this.currentTargetUid == COwnPlayerData.Instance.Uid)
        {
            _ticketButton.SetActive(true);
            UIClickListener.Get(_ticketButton).onClick += (x) =>
            {
                var go = _ticketWindow.InstantiateAsChildOf(this.gameObject);
                go.transform.localPosition = _ticketWindow.transform.localPosition;
            };
            _guildPointButton.gameObject.SetActive(true);
            UIClickListener.Get(_guildPointButton.gameObject).onClick += (x) =>
            {
                var go = _guildPointWindow.InstantiateAsChildOf(this.gameObject);
                go.Setup(currentTargetUid);
                go.transform.localPosition = _guildPointWindow.transform.localPosition;
            };
        }
        else
        {
            _ticketButton.SetActive(false);
            _guildPointButton.gameObject.SetActive(false);
        }

        if(this.currentTargetUid != COwnPlayerData.Instance.Uid)
        {
            if(TutorialFactory.IsPlayerFlag(PlayerFlag.TUTORIAL_ADVENTURE_SET_PARTY))
            {
                // On another player's page, the tutorial for that page runs once the party-setup
                // tutorial flag is set.
                TutorialFactory.CreateAndRun(TutorialFactory.TutorialID.OTHER_PLAYER_MYPAGE_WINDOW);
            }
        }

        this.loading = false;
        this.darken.Pop();
    }

    /// <summary>
    /// Writes the new relation into the shared cache and rewires the friend button for it.
    /// </summary>
    public void UpdateRelation(Relation relation, CharacterUID cuid, string name)
    {
        _cache.UpdateRelation(cuid, relation);
        SetFriendButtonEvent(relation,cuid,name);
    }

    /// <summary>
    /// Sets the friend button's label and replaces its click handler (plain assignment, not `+=`).
    /// Each action moves the state on when it succeeds: notFriend → sendingRequest, friendship →
    /// notFriend, sendingRequest → notFriend. Any other relation value leaves the button as it was.
    /// </summary>
    void SetFriendButtonEvent(Relation relation, CharacterUID cuid,string name)
    {
        var friendButton = _profilePanel.FindChildAs<UILabelButton>("FriendButton");
        var friendButtonLabel = friendButton.label.GetComponent<UISysFontLabel>();
        switch(relation)
        {
            case Relation.notFriend:
                friendButtonLabel.Text = MessageData.FriendButton.FriendRequest;
                UIClickListener.Get(friendButton.gameObject).onClick = delegate(GameObject _){
                    Friend.SendFriendRequest(cuid,name,()=>{
                        this.UpdateRelation(Relation.sendingRequest,cuid,name);
                    });
                };
                break;
            case Relation.friendship:
                friendButtonLabel.Text = MessageData.FriendButton.RemoveFriend;
                UIClickListener.Get(friendButton.gameObject).onClick = delegate(GameObject _){
                    Friend.RemoveFriend(cuid,name,()=>{
                        this.UpdateRelation(Relation.notFriend,cuid,name);
                    });
                };
                break;
            case Relation.sendingRequest:
                friendButtonLabel.Text = MessageData.FriendButton.DeclineRequest;
                UIClickListener.Get(friendButton.gameObject).onClick = delegate(GameObject _){
                    Friend.DeclineFriendRequest(cuid,name,DeclineFriendRequestReason.Decline,()=>{
                        this.UpdateRelation(Relation.notFriend,cuid,name);
                    });
                };
                break;
        }
    }

    /// <summary>
    /// Shows the class icon and sets the icon type and the display name to `_class`.
    /// </summary>
    void setClass(e_Class _class)
    {
        NGUITools.SetActive(_classIcon.gameObject, true);
        _classIcon.ClassType = _class;
        _classLabel.Text = _class.ToDisplayName();
    }

    /// <summary>
    /// Acts only on the local player's own page: toggles the class-up icon and, when class-up is
    /// possible, asks for the selectable classes. On other pages it returns before unsubscribing,
    /// so it stays subscribed for a later reply.
    /// </summary>
    void OnRecvGmsvTellPossibleToChangeToHigherClass(GmsvTellPossibleToChangeToHigherClass param)
    {
        if(this.currentTargetUid != COwnPlayerData.Instance.Uid)
            { return; }
        _classupIcon.gameObject.SetActive(param.possible);
        if (param.possible)
        {
            CGmClCli.Instance.sendGmsvRequestChangeableHigherClasses(new GmsvRequestChangeableHigherClasses());
        }
        CGmClCli.Instance.OnRecvGmsvTellPossibleToChangeToHigherClass -= OnRecvGmsvTellPossibleToChangeToHigherClass;
    }

    /// <summary>
    /// Starts the wait-then-open coroutine unless one is already waiting.
    /// </summary>
    public void OpenClassUpWindow()
    {
        if (!this.requestOpenClassupWindow)
        {
            StartCoroutine("DoOpenClassUpWindow");
        }
    }
    /// <summary>
    /// Stores the reply for DoOpenClassUpWindow and hooks the class-up icon to open the window.
    /// </summary>
    void OnRecvGmsvResponseChangeableHigherClasses(GmsvResponseChangeableHigherClasses param)
    {
        this._changeableClassUpParam = param;
        UIClickListener.Get(_classupIcon.gameObject).onClick += _ =>
        {
            OpenClassUpWindow();
        };
    }

    /// <summary>
    /// Keeps the screen dimmed until a class-up reply exists with its two class entries different,
    /// then opens the class-up window at z -200 with them. A first-time player also gets a guide
    /// adventure and a tutorial report to the server.
    /// </summary>
    IEnumerator DoOpenClassUpWindow()
    {
        requestOpenClassupWindow = true;
        darken.Push();
        while (true)
        {
            // Entries 0 and 1 are the class before and the class after; equal entries mean there
            // is nothing to offer yet, so the loop keeps polling.
            if (_changeableClassUpParam != null && _changeableClassUpParam.classes[0] != _changeableClassUpParam.classes[1])
                { break; }
            yield return null;
        }
        darken.Pop();
        ClassUpWindow window = _classupWindow.InstantiateAsChildOf(this.gameObject);
        window.transform.localPosition = Vector3.back * 200.0f;

        window.Setup(_changeableClassUpParam.classes[0], _changeableClassUpParam.classes[1]);
        requestOpenClassupWindow = false;

        if (!TutorialFactory.IsPlayerFlag(PlayerFlag.TUTORIAL_CLASS_UP_READ) && !TutorialFactory.TutorialClassUpFlag.flag)
        {
            MainScene.Instance.AdventureFactory.Create(MainScene.Instance.Anchor.gameObject, new Vector3(0.0f, 0.0f, -400.0f)).Run(new MessageDataId(1, 4, 200));
            CGmClCli.Instance.sendGmsvTutorialCompletionReport( new GmsvTutorialCompletionReport() { TutorialCompletionReportID = TutorialCompletionReport.OPEN_WINDOW_CLASS_UP } );
        }
    }

    /// <summary>
    /// Opens the class change window with the current and target classes from the last same-class
    /// reply. The icon that calls this is only clickable after that reply has arrived.
    /// </summary>
    void OpenClassChangeWindow()
    {
        ClassChangeWindow window = _classChangeWindow.InstantiateAsChildOf(this.gameObject);
        window.transform.localPosition = Vector3.back * 200.0f;

        window.Setup(_changeableClassParam.classes[0], _changeableClassParam.classes[1]);
        requestOpenClassupWindow = false;
    }

    /// <summary>
    /// On success the class-up icon is destroyed and the new class icon animation plays. When it
    /// ends, the new class is applied and a result panel is shown at z -100.
    /// </summary>
    void RecvGmsvResponseChangingToHigherClass(GmsvResponseChangingToHigherClass result)
    {
        if (result.success)
        {
            GameObject.Destroy(_classupIcon);
            _classupAnimHandler.gameObject.SetActive(true);
            _classupAnimHandler.FindChildAs<ClassIcon>("IconScaler/Icon").ClassType = result.afterClass;
            _classIcon.GetComponent<TweenAlpha>().Play(true);
            _classupAnimHandler.Anim.Play();
            _classupAnimHandler.OnAnimationEnd += (UIBaseAnimationEventHandler obj) =>
            {
                this.setClass(result.afterClass);
                _classIcon.GetComponent<UISprite>().color = Color.white;
                ClassUpResultPanel window = _classupResultAnimHandler.InstantiateAsChildOf(this.gameObject);
                window.gameObject.transform.localPosition = Vector3.back * 100.0f;
                
                window.SetUp(result);
            };
        }
    }

    /// <summary>
    /// Ignores rating replies for other players and unsubscribes after the first match. If neither
    /// rank icon has a sprite, the rating collider is disabled; otherwise a click opens a detail
    /// window with the normal and event ratings whose schedule can be found.
    /// </summary>
    void ReceivePvPRatingPoints(GmsvPvPRatingPoints param)
    {
        if (param.cuid != this.currentTargetUid) return;
        CGmClCli.Instance.OnRecvGmsvPvPRatingPoints -= ReceivePvPRatingPoints;

        this.pvpNormalRating = new PvPRatingReport(PvPContestKind.Usual, this.pvpNormalRankIcon, param.ratings);
        this.pvpEventRating = new PvPRatingReport(PvPContestKind.Event, this.pvpEventRankIcon, param.ratings);
        
        GameObject collider = gameObject.FindChildObject("RatingCollider");

        if (!this.pvpNormalRankIcon.SpriteEnabled && !this.pvpEventRankIcon.SpriteEnabled)
        {
            collider.GetComponent<BoxCollider>().enabled = false;
        }
        else
        {
            UIClickListener.Get(collider).onClick += (_) =>
            {
                if (this.ratingDetails == null)
                {
                    Debug.Log("Don't assign ratingDetails");
                    return;
                }

                PvPRatingDetailWindow window = this.ratingDetails.InstantiateAsChildOf(this.gameObject);
                window.transform.localPosition = new Vector3(0.0f, 0.0f, -50.0f);

                MessageDataSheetName sheet = MessageDataSheetNames.PVP_;
                PvPRatingData data;
                PvPScheduleContestCli schedule;

                // Each rating row is filled only when both its data and its schedule exist; a
                // missing one leaves that row unset before the window shrinks to its content.
                data = this.pvpNormalRating.GetRatingData();
                if (data != null)
                {
                    schedule = PvPScheduleLoader.Instance.Find(data.scheduleId);
                    if (schedule != null)
                    {
                        window.SetNormalRating(
                            param.cuid,
                            data.scheduleId,
                            data.rank,
                            data.ratingPoint,
                            MessageDataLoader.Instance.GetString(sheet, schedule.NameID),
                            data.pointRankData);
                    }
                }
                data = this.pvpEventRating.GetRatingData();
                if (data != null)
                {
                    schedule = PvPScheduleLoader.Instance.Find(data.scheduleId);
                    if (schedule != null)
                    {
                        window.SetEventRating(
                            param.cuid,
                            data.scheduleId,
                            data.rank,
                            data.ratingPoint,
                            MessageDataLoader.Instance.GetString(sheet, schedule.NameID),
                            data.pointRankData);
                    }
                }
                window.Shrink();
            };
        }
    }

    /// <summary>
    /// Only for the local player's own page: the class change icon and its collider are enabled
    /// when at least one class is offered, and the reply is kept for OpenClassChangeWindow.
    /// </summary>
    void OnRecvGmsvResponseChangeableSameClasses(GmsvResponseChangeableSameClasses param)
    {
        if (this.currentTargetUid != COwnPlayerData.Instance.Uid)
            { return; }
        var col = this._classChangeIcon.transform.parent.GetComponent<Collider>() as BoxCollider;

        var isEnableButton = param.classes.Count() != 0;  
        col.enabled = isEnableButton;
        _classChangeIcon.SetActive(isEnableButton);

        this._changeableClassParam = param;
    }

    /// <summary>
    /// Same animation as a class-up, but the result panel gets only the new class. The class change
    /// icon is disabled after the animation, and MainScene's action button is refreshed at once if
    /// both exist.
    /// </summary>
    void OnRecvGmsvResponseChangingSameClass(GmsvResponseChangingSameClass param)
    {
        if (param.result == ResultToChangingSameClass.Success)
        {
            GameObject.Destroy(_classupIcon);
            _classupAnimHandler.gameObject.SetActive(true);
            _classupAnimHandler.FindChildAs<ClassIcon>("IconScaler/Icon").ClassType = param.afterClass;
            _classIcon.GetComponent<TweenAlpha>().Play(true);
            _classupAnimHandler.Anim.Play();
            _classupAnimHandler.OnAnimationEnd += (UIBaseAnimationEventHandler obj) =>
            {
                this.setClass(param.afterClass);
                _classIcon.GetComponent<UISprite>().color = Color.white;
                ClassChangeResultPanel window = _classChangeResultAnimHandler.InstantiateAsChildOf(this.gameObject);
                window.gameObject.transform.localPosition = Vector3.back * 100.0f;

                window.SetUp(param.afterClass);

                var col = this._classChangeIcon.transform.parent.GetComponent<Collider>();
                col.enabled = false;
                _classChangeIcon.SetActive(false);
            };

            var main = MainScene.Instance;
            if (null != main)
            {
                var btn = main.ActionButton;
                if (null != btn)
                {
                    btn.Refresh(true);
                }
            }
        }
    }

    /// <summary>
    /// Requests the gacha payment records, opens the record window at z -50 and dims the screen;
    /// the window calls `darkenRemover` to undim.
    /// </summary>
    void OnClickGachaPaymentRecordsButton(GameObject _)
    {
        CGmClCli.Instance.sendGmsvRequestGachaPaymentRecords(null);
        var window = this.recordWindowPrefab.InstantiateAsChildOf(gameObject);
        window.transform.localPosition = new Vector3(0.0f, 0.0f, -50.0f);
        MainScene.Instance.Darken.Push();
        window.darkenRemover = () => { 
            MainScene.Instance.Darken.Pop();
        };
    }

    /// <summary>
    /// Disables the chat block button until the server says whether the target is blocked; the
    /// one-shot reply handler enables it again.
    /// </summary>
    void SendConfirmationToChatBlock()
    {
        var blockButton = this._profilePanel.FindChildAs<UILabelButton>("ChatBlockButton");
        blockButton.isEnabled = false;
        CGmClCli.Instance.OnRecvGmsvConfirmationToChatBlockResult += OnRecvGmsvConfirmationToChatBlockResult;
        CGmClCli.Instance.sendGmsvConfirmationToChatBlock(new GmsvConfirmationToChatBlock(){ confirmCUID = this.currentTargetUid });
    }

    /// <summary>
    /// Sets the label, background state and click handler by the block state. A blocked target gets
    /// an unblock action; an unblocked one gets a confirmation dialog before blocking. Handlers are
    /// assigned with `=`, so each reply replaces the previous action.
    /// </summary>
    void OnRecvGmsvConfirmationToChatBlockResult(GmsvConfirmationToChatBlockResult param)
    {
        CGmClCli.Instance.OnRecvGmsvConfirmationToChatBlockResult -= OnRecvGmsvConfirmationToChatBlockResult;
        var blockButton = this._profilePanel.FindChildAs<UILabelButton>("ChatBlockButton");
        blockButton.label.GetComponent<UISysFontLabel>().Text = param.isBlocked ? Chat.ChatUseMessage.GetMessage(Chat.ChatUseMessage.MessageID.MyPateUnBlockButton) : Chat.ChatUseMessage.GetMessage(Chat.ChatUseMessage.MessageID.MyPageBlockButton);
        blockButton.gameObject.SetActive(true);
        blockButton.isEnabled = true;
        if(param.isBlocked)
        {
            blockButton.transform.FindChildAs<UIStateSprite>("Background").State = 0;
            UIClickListener.Get(blockButton.gameObject).onClick = _ => { this.SendResetChatBlockRequest(this.currentTargetUid); };
        }
        else
        {
            blockButton.transform.FindChildAs<UIStateSprite>("Background").State = 1;
            UIClickListener.Get(blockButton.gameObject).onClick = _ =>
                {
                    var basicDialog = Basic2ButtonDialog.Instantiate(300.0f);
                    var buttonOK = new Basic2ButtonDialog.ButtonParamater(){Text = Chat.ChatUseMessage.GetMessage(Chat.ChatUseMessage.MessageID.ChatBlockConfirmOK), ButtonCallBack = (GameObject go)=>{SendChatBlockRequest(currentTargetUid);basicDialog.Close();} };
                    var buttonCancel = new Basic2ButtonDialog.ButtonParamater(){Text = Chat.ChatUseMessage.GetMessage(Chat.ChatUseMessage.MessageID.ChatBlockConfirmCancel), ButtonCallBack = (GameObject go)=>{basicDialog.Close();} };
                    basicDialog.Setup(Chat.ChatUseMessage.GetMessage(Chat.ChatUseMessage.MessageID.ChatBlockConfirmTitle),Chat.ChatUseMessage.GetMessage(Chat.ChatUseMessage.MessageID.ChatBlockConfirmText),buttonOK,buttonCancel,SysFont.Alignment.Center);
                };
        }
    }

    /// <summary>
    /// Sends the block request and dims the screen until the one-shot result handler pops it.
    /// </summary>
    void SendChatBlockRequest(CharacterUID blockedCUID)
    {
        CGmClCli.Instance.OnRecvGmsvChatBlockRequestResult += OnRecvGmsvChatBlockRequestResult;
        CGmClCli.Instance.sendGmsvChatBlockRequest(new GmsvChatBlockRequest()
        {
            blockedCUID = blockedCUID
        });
        this.darken.Push();
    }
    /// <summary>
    /// Shows success or failure texts. Closing the dialog queries the block state again, so the
    /// button shows the new state.
    /// </summary>
    void OnRecvGmsvChatBlockRequestResult(GmsvChatBlockRequestResult param)
    {
        CGmClCli.Instance.OnRecvGmsvChatBlockRequestResult -= OnRecvGmsvChatBlockRequestResult;
        this.darken.Pop();
        var dialog = BasicDialog.Instantiate(300.0f);
        dialog.Setup(
            param.success ? Chat.ChatUseMessage.GetMessage(Chat.ChatUseMessage.MessageID.ChatBlockSuccessTitle):Chat.ChatUseMessage.GetMessage(Chat.ChatUseMessage.MessageID.ChatBlockFailedTitle),
            param.success ? Chat.ChatUseMessage.GetMessage(Chat.ChatUseMessage.MessageID.ChatBlockSuccessText):Chat.ChatUseMessage.GetMessage(Chat.ChatUseMessage.MessageID.ChatBlockFailedText),
            param.success ? Chat.ChatUseMessage.GetMessage(Chat.ChatUseMessage.MessageID.ChatBlockSuccessConfirm):Chat.ChatUseMessage.GetMessage(Chat.ChatUseMessage.MessageID.ChatBlockFailedConfirm),
            (GameObject go) => { 
                SendConfirmationToChatBlock();
                dialog.Close();
            },
            SysFont.Alignment.Center
        );
    }

    /// <summary>
    /// Sends the unblock request and dims the screen until the one-shot result handler pops it.
    /// </summary>
    void SendResetChatBlockRequest(CharacterUID resetCUID)
    {
        CGmClCli.Instance.OnRecvGmsvResetChatBlockingRequestResult += OnRecvGmsvResetChatBlockingRequestResult;
        CGmClCli.Instance.sendGmsvResetChatBlockingRequest(new GmsvResetChatBlockingRequest(){blockedCUID = resetCUID});
        this.darken.Push();
    }
    /// <summary>
    /// Shows the unblock result and queries the block state again when it is closed, which flips
    /// the button back.
    /// </summary>
    void OnRecvGmsvResetChatBlockingRequestResult(GmsvResetChatBlockingRequestResult param)
    {
        CGmClCli.Instance.OnRecvGmsvResetChatBlockingRequestResult -= OnRecvGmsvResetChatBlockingRequestResult;
        this.darken.Pop();
        var dialog = BasicDialog.Instantiate(300.0f);
        dialog.Setup(
            Chat.ChatUseMessage.GetMessage(Chat.ChatUseMessage.MessageID.ChatBlockResetTitle),
            Chat.ChatUseMessage.GetMessage(Chat.ChatUseMessage.MessageID.ChatBlockResetText),
            Chat.ChatUseMessage.GetMessage(Chat.ChatUseMessage.MessageID.ChatBlockResetConfirm),
            (GameObject go) => { 
                SendConfirmationToChatBlock();
                dialog.Close();
            },
            SysFont.Alignment.Center
        );
    }

    /// <summary>
    /// The first click subscribes the four equipment reply handlers, requests the target's
    /// equipment and dims the screen; DoShowEquipView later flips the view and undims. Once the
    /// view has been shown, clicks only flip it back.
    /// </summary>
    void OnClickShowEquipmentButton(GameObject _)
    {
        if (!this.initializeStatus)
        {
            this.FlipEquipView(true);
            return;
        }

        if (CGmClCli.Instance == null)
        {
            Debug.LogError("CGmClCli.Instance is null in sendGmsvRequestPlayerEquipment");
            return;
        }
        AttachEquipmentInfoReciever();

        CGmClCli.Instance.sendGmsvRequestOtherPlayerEquipmentInfo(new GmsvRequestOtherPlayerEquipmentInfo() { targetUID = this.currentTargetUid });
        this.darken.Push();
    }

    /// <summary>
    /// The getter reads the panel component's `enabled`, while the setter activates or deactivates
    /// the panel's whole GameObject.
    /// </summary>
    bool IsEnabledProfilePanel 
    { 
        get 
        { 
            return this._profilePanel.enabled;
        } 
        set
        {
            SetActivePanelRecursively(this._profilePanel, value);
        }
    }

    void SetActivePanelRecursively(UIPanel rootPanel, bool isEnabled)
    {
        rootPanel.gameObject.SetActive(isEnabled);
    }

    /// <summary>
    /// Only the main equipment reply starts the wait for all four parts; the other three replies
    /// just record their flag.
    /// </summary>
    void OnRecvGmsvReplyOtherPlayerEquipment(GmsvReplyOtherPlayerEquipment param)
    {
        this._otherPlayerEquipView.OnRecvGmsvReplyOtherPlayerEquipment(param);

        ReceiveOtherEquipData(OtherPlayerEquippedInfoType.Equipment);

        this.ShowEquipView(); 
    }

    void OnRecvGmsvReplyOtherPlayerSubEquipment(GmsvReplyOtherPlayerSubEquipment param)
    {
        this._otherPlayerEquipView.OnRecvGmsvReplyOtherPlayerSubEquipment(param);
        ReceiveOtherEquipData(OtherPlayerEquippedInfoType.SubEquip);
    }

    void OnRecvGmsvReplyOtherPlayerDressingEquipment(GmsvReplyOtherPlayerDressingEquipment param)
    {
        this._otherPlayerEquipView.OnRecvGmsvReplyOtherPlayerDressingEquipment(param);
        ReceiveOtherEquipData(OtherPlayerEquippedInfoType.Dressing);
    }
    
    void OnRecvGmsvReplyOtherPlayerSubEquipmentUnlockSlots(GmsvReplyOtherPlayerSubEquipmentUnlockSlots param)
    {
        this._otherPlayerEquipView.OnRecvGmsvReplyOtherPlayerSubEquipmentUnlockSlots(param);
        ReceiveOtherEquipData(OtherPlayerEquippedInfoType.SubEquipUnlockSlots);
    }
    bool IsEnabledEquipView { get { return _otherPlayerEquipView.IsEnabled; } }
    /// <summary>
    /// Restarts by name so only one waiting coroutine exists, even if the main equipment reply
    /// arrives twice.
    /// </summary>
    void ShowEquipView()
    {
        this.StopCoroutine("DoShowEquipView");
        this.StartCoroutine("DoShowEquipView");
    }

    /// <summary>
    /// 見た目装備表示に切り替える。
    /// </summary>
    /// <param name="show">If set to <c>true</c> show.</param>
    void FlipEquipView(bool show)
    {
        // Shows either the profile or the equipment view, never both. On the first call it also
        // refreshes the equipment status, detaches the reply handlers and clears
        // `initializeStatus`, so later clicks do not re-request.
        var profilePanelEnabled = !show;
        IsEnabledProfilePanel = profilePanelEnabled;

        var equipViewEnabled = show;
        _otherPlayerEquipView.IsEnabled = equipViewEnabled;

        if (this.initializeStatus)
        {
            _otherPlayerEquipView.UpdateStatus();
            DetachEquipmentInfoReciever();

            initializeStatus = false;
        }
    }

    /// <summary>
    /// Adds one reply kind to the received set; a repeated kind leaves the set unchanged.
    /// </summary>
    void ReceiveOtherEquipData(OtherPlayerEquippedInfoType kind)
    {
        _receivedData |= kind;
     }

    /// <summary>
    /// Waits until all four reply kinds are recorded (value 30), then shows the equipment view and
    /// pops the dim pushed by OnClickShowEquipmentButton.
    /// </summary>
    IEnumerator DoShowEquipView()
    {
        while (_receivedData != (OtherPlayerEquippedInfoType.Equipment | OtherPlayerEquippedInfoType.SubEquip | OtherPlayerEquippedInfoType.SubEquipUnlockSlots | OtherPlayerEquippedInfoType.Dressing))
        {
            yield return 0;
        }

        this.FlipEquipView(true);

        this.darken.Pop();
    }

    /// <summary>
    /// Subscribes the four equipment reply handlers; DetachEquipmentInfoReciever removes the same
    /// four.
    /// </summary>
    void AttachEquipmentInfoReciever()
    {
        CGmClCli.Instance.OnRecvGmsvReplyOtherPlayerEquipment                   += OnRecvGmsvReplyOtherPlayerEquipment;
        CGmClCli.Instance.OnRecvGmsvReplyOtherPlayerSubEquipment                += OnRecvGmsvReplyOtherPlayerSubEquipment;
        CGmClCli.Instance.OnRecvGmsvReplyOtherPlayerDressingEquipment           += OnRecvGmsvReplyOtherPlayerDressingEquipment;
        CGmClCli.Instance.OnRecvGmsvReplyOtherPlayerSubEquipmentUnlockSlots     += OnRecvGmsvReplyOtherPlayerSubEquipmentUnlockSlots;
    }

    void DetachEquipmentInfoReciever()
    {
        CGmClCli.Instance.OnRecvGmsvReplyOtherPlayerEquipment                   -= OnRecvGmsvReplyOtherPlayerEquipment;
        CGmClCli.Instance.OnRecvGmsvReplyOtherPlayerSubEquipment                -= OnRecvGmsvReplyOtherPlayerSubEquipment;
        CGmClCli.Instance.OnRecvGmsvReplyOtherPlayerDressingEquipment           -= OnRecvGmsvReplyOtherPlayerDressingEquipment;
        CGmClCli.Instance.OnRecvGmsvReplyOtherPlayerSubEquipmentUnlockSlots     -= OnRecvGmsvReplyOtherPlayerSubEquipmentUnlockSlots;
    }

    /// <summary>
    /// Subscribes the rating handler before sending, so the reply cannot arrive unhandled; the
    /// handler filters by cuid and unsubscribes itself.
    /// </summary>
    void SendGmsvRequestPvPRatingPoints(CharacterUID targetUID)
    {
        CGmClCli.Instance.OnRecvGmsvPvPRatingPoints += ReceivePvPRatingPoints;
        
        CGmClCli.Instance.sendGmsvRequestPvPRatingPoints(new GmsvRequestPvPRatingPoints()
        {
            cuid = targetUID
        });
    }

    // MessageData
    private static class MessageData
    {
        // SheetNames
        private static readonly MessageDataSheetName SYSM = MessageDataSheetNames.SYSM;
        private static readonly MessageDataSheetName SYS2 = MessageDataSheetNames.SYS2;
        private static readonly MessageDataSheetName GILD = MessageDataSheetNames.GILD;

        /// <summary>
        /// Each property below looks up its string on every access.
        /// </summary>
        private static string message(MessageDataSheetName sheet, MessageDataId id)
        {
            return MessageDataLoader.Instance.GetString(sheet, id);
        }

        // 文字列
        public static class ManipulateWindow
        {
            public static string CopyID { get { return message(SYS2, new MessageDataId(6, 0, 0)); } }
            public static string Cancel { get { return message(SYSM, new MessageDataId(1, 0, 2)); } }
        }

        public static class IDCopiedMessage
        {
            public static string Message { get { return message(SYS2, new MessageDataId(6, 0, 3)); } }
            public static string CloseButton { get { return message(SYSM, new MessageDataId(1, 1, 0)); } }
        }

        public static class FriendButton
        {
            public static string FriendRequest { get { return message(SYSM, new MessageDataId(70, 0, 14)); } }
            public static string RemoveFriend { get { return message(SYSM, new MessageDataId(70, 0, 15)); } }
            public static string DeclineRequest { get { return message(SYSM, new MessageDataId(70, 0, 16)); } }
        }

        public static class TutorialGuild
        {
            /// <summary>
            /// The tutorial guild's name is shown on the guild button when the target's guild
            /// result reports FirstGuild.
            /// </summary>
            private static readonly MessageDataId tutorialGuildNameId = new MessageDataId(1, 12, 4);
            public static string Name { get { return message(GILD, tutorialGuildNameId); } }
        }
    }
}
