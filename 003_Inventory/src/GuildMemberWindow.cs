/*
 * Shows a guild's member list and lets the guild master banish a member or hand the master role to
 * another member, each through two confirmation dialogs before a request goes to the server
 * through CGmClCli. Awake subscribes three result handlers on CGmClCli.Instance and OnDestroy
 * removes them, so server replies reach this window only while it exists. A member-list result
 * rebuilds _guildData, fetches mypage data for every member, and then DoRefreshMemberList fills
 * the scroll list, calling addItem once per member with the master first. Banish and change
 * results show a two-second dialog. On success they request the member list again and reload
 * GuildCache, so the list is rebuilt through the same member-list path.
 */
using System.Collections;
using System.Collections.Generic;
using SolteRex;
using System.Linq;
using Aiming.IteratorTasks;
using UnityEngine;
using Task = Aiming.IteratorTasks.Task;

public sealed class GuildMemberWindow : ListWindow
{
    /// <summary>
    /// Replaced on every member-list result. The banish and change success paths read its guildUID
    /// to request the list again, so they depend on a member-list result having arrived before
    /// them.
    /// </summary>
    GuildData _guildData;
    /// <summary>
    /// Keys into messageIds. Every key looked up in this file must have an entry there, because the
    /// dictionary indexer throws KeyNotFoundException for a missing key.
    /// </summary>
    private enum message
    {
        pageName,
        level,
        greet,
        Reject,
        Change,
        WindowTitle,
        WindowChangeMessage,
        WindowChangeMessageCaution,
        WindowChengeReMessage,
        WindowChangeTimeMessage,
        WindowRejectMessage,
        WindowRejectReMessage,
        WindowRejectTimeMessage,
        Yes,
        No,
        Error,
        ErrorChangeGuildMasterGuildIsNotFound,
        ErrorChangeGuildMasterNotGuildMember,
        ErrorChangeGuildMasterNotRequestorIsGuildMaster,
        ErrorBanishGuildMemberGuildIsNotFound,
        ErrorBanishGuildMemberNotGuildMember,
        ErrorBanishGuildMemberNotRequestorIsGuildMaster,
    }

    /// <summary>
    /// Maps each message key to a MessageDataId, which is resolved against the GILD sheet through
    /// MessageDataLoader. The keys are typed ValueWrapper&lt;message&gt;, but the entries and
    /// lookups use bare enum values, so the language relies on an implicit conversion from message
    /// to ValueWrapper&lt;message&gt;.
    /// </summary>
    private static readonly Dictionary<ValueWrapper<message>, MessageDataId>
        messageIds = new Dictionary<ValueWrapper<message>, MessageDataId>
        {
            { message.pageName, new MessageDataId(1u, 4u, 901u) },
            { message.level, new MessageDataId(1u, 4u, 1u) },
            { message.greet, new MessageDataId(0u, 4u, 20u) },
            { message.Reject, new MessageDataId(0u, 4u, 17u) },
            { message.Change, new MessageDataId(0u, 4u, 19u) },
            { message.Yes, new MessageDataId(0u, 4u, 1u) },
            { message.No, new MessageDataId(0u, 4u, 2u) },
            { message.Error, new MessageDataId(1u, 4u, 8u) },
            { message.ErrorChangeGuildMasterGuildIsNotFound, new MessageDataId(1u, 4u, 1027u) },
            { message.ErrorChangeGuildMasterNotRequestorIsGuildMaster, new MessageDataId(1u, 4u, 1028u) },
            { message.ErrorChangeGuildMasterNotGuildMember, new MessageDataId(1u, 4u, 1029u) },
            { message.ErrorBanishGuildMemberGuildIsNotFound, new MessageDataId(1u, 4u, 1030u) },
            { message.ErrorBanishGuildMemberNotRequestorIsGuildMaster, new MessageDataId(1u, 4u, 1031u) },
            { message.ErrorBanishGuildMemberNotGuildMember, new MessageDataId(1u, 4u, 1032u) },
            { message.WindowTitle , new MessageDataId(0u, 4u, 5u)} ,
            { message.WindowChangeMessage , new MessageDataId(1u, 4u, 1023u)} ,
            { message.WindowChangeMessageCaution , new MessageDataId(1u, 4u, 1033u)} ,
            { message.WindowChengeReMessage , new MessageDataId(1u, 4u, 1025u)} ,
            { message.WindowChangeTimeMessage , new MessageDataId(1u, 4u, 1024u)} ,
            { message.WindowRejectMessage , new MessageDataId(1u, 4u, 1021u)} ,
            { message.WindowRejectReMessage , new MessageDataId(1u, 4u, 1026u)} ,
            { message.WindowRejectTimeMessage , new MessageDataId(1u, 4u, 1022u)} ,
        };

    /// <summary>
    /// Subscribes only after base.Awake. When CGmClCli.Instance is null, no handler is attached and
    /// this window never receives member-list, change or banish results.
    /// </summary>
    protected override void Awake()
    {
        base.Awake();
        if (CGmClCli.Instance != null)
        {
            CGmClCli.Instance.OnRecvGmsvGuildMemberListResult += recvGmsvGuildMemberListResult;
            CGmClCli.Instance.OnRecvGmsvChangeGuildMasterResult += recvGmsvChangeGuildMasterResult;
            CGmClCli.Instance.OnRecvGmsvBanishGuildMemberResult += recvGmsvBanishGuildMemberResult;
        }
    }

    /// <summary>
    /// Only calls WindowOpen from the base class. Nothing follows it, so its result does not change
    /// what Start does.
    /// </summary>
    private void Start()
    {
        if (!WindowOpen()) return; // window not opened
    }

    /// <summary>
    /// Removes exactly the three handlers added in Awake before base.OnDestroy runs, so later
    /// server results are not delivered to this destroyed window.
    /// </summary>
    protected override void OnDestroy()
    {
        if (CGmClCli.Instance != null)
        {
            CGmClCli.Instance.OnRecvGmsvGuildMemberListResult -= recvGmsvGuildMemberListResult;
            CGmClCli.Instance.OnRecvGmsvChangeGuildMasterResult -= recvGmsvChangeGuildMasterResult;
            CGmClCli.Instance.OnRecvGmsvBanishGuildMemberResult -= recvGmsvBanishGuildMemberResult;
        }
        base.OnDestroy();
    }

    //ギルドメンバーリストのリクエストを送る
    public void sendGmsvGuildMemberListRequest(GuildID guildUID)
    {
        // Only guildID is set on the request. The reply does not come back as a return value; it
        // arrives asynchronously in recvGmsvGuildMemberListResult.
        GmsvGuildMemberListRequest request = new GmsvGuildMemberListRequest();
        request.guildID = guildUID;
        CGmClCli.Instance.sendGmsvGuildMemberListRequest(request);
    }

    //拒否ボタンを押したときの最初のウィンドウ表示
    private void ShowRejectWindow(SolteRex.CharacterUID rejectMemberUID)
    {
        // Fetches the target's mypage data first, so the dialog can insert the member's name into
        // the WindowRejectMessage format string. The dialog is built inside OnComplete, so nothing
        // appears until the fetch finishes.
        this._mypageData.FetchMypageDataAsync(rejectMemberUID)
            .OnComplete(mr =>
            {
                //コモンウィンドウ表示
                CommonWindow.BasicDialogCreateParam DlgParam = new CommonWindow.BasicDialogCreateParam();
                // Each dialog in this file is parented to this window's parent rather than to the
                // window itself, and each uses the same offsetZ of -300.
                DlgParam.parent = base.gameObject.transform.parent.gameObject;
                DlgParam.offsetZ = -300.0f;
                DlgParam.title =
                    MessageDataLoader.Instance.GetString(MessageDataSheetNames.GILD,
                        messageIds[message.WindowTitle]);
                DlgParam.mainText = string.Format(MessageDataLoader.Instance.GetString(MessageDataSheetNames.GILD,
                    messageIds[message.WindowRejectMessage]), mr.Result.m_name);
                DlgParam.buttons = new CommonWindow.ButtonCreateParam[]
                {
                    new CommonWindow.ButtonCreateParam
                    {
                        text = MessageDataLoader.Instance.GetString(MessageDataSheetNames.GILD,
                            messageIds[message.Yes]),
                        onButtonClicked = w =>
                        {
                            // Yes only closes this dialog and opens the final confirmation. The
                            // banish request is sent by the second dialog's Yes, so two
                            // confirmations are needed.
                            w.CloseDestroyDialogBackground();
                            ReShowRejectWindow(rejectMemberUID);
                        },
                    },
                    new CommonWindow.ButtonCreateParam
                    {
                        text = MessageDataLoader.Instance.GetString(MessageDataSheetNames.GILD,
                            messageIds[message.No]),
                        onButtonClicked = w => { w.CloseDestroyDialogBackground(); },
                    },
                }.ToList();
                // The dialog task runs on a CoroutineRunner built for this component, like every
                // task started in this file.
                CommonWindow.CreateAsync(DlgParam).Start(new CoroutineRunner(this));
            })
            .Start(new CoroutineRunner(this));
    }


    //最終確認ウィンドウ
    private void ReShowRejectWindow(SolteRex.CharacterUID rejectMemberUID)
    {
        //コモンウィンドウ表示
        CommonWindow.BasicDialogCreateParam DlgParam = new CommonWindow.BasicDialogCreateParam();
        DlgParam.parent = base.gameObject.transform.parent.gameObject;
        DlgParam.offsetZ = -300.0f;
        DlgParam.title =
            MessageDataLoader.Instance.GetString(MessageDataSheetNames.GILD, messageIds[message.WindowTitle]);
        DlgParam.mainText =
            MessageDataLoader.Instance.GetString(MessageDataSheetNames.GILD,
                messageIds[message.WindowRejectReMessage]);
        // This is the second and final dialog. Its text takes no name argument, so no fetch is
        // needed before it is shown.
        DlgParam.buttons = new CommonWindow.ButtonCreateParam[]
        {
            new CommonWindow.ButtonCreateParam
            {
                text = MessageDataLoader.Instance.GetString(MessageDataSheetNames.GILD, messageIds[message.Yes]),
                onButtonClicked = w =>
                {
                    // The dialog closes before the request is sent. The request carries only the
                    // target's characterUID. The outcome arrives later in
                    // recvGmsvBanishGuildMemberResult.
                    w.CloseDestroyDialogBackground();
                    //拒否処理
                    CGmClCli.Instance.sendGmsvBanishGuildMemberRequest(new GmsvBanishGuildMemberRequest()
                    {
                        characterUID = rejectMemberUID,
                    });
                },
            },
            new CommonWindow.ButtonCreateParam
            {
                text = MessageDataLoader.Instance.GetString(MessageDataSheetNames.GILD, messageIds[message.No]),
                onButtonClicked = w => { w.CloseDestroyDialogBackground(); },
            },
        }.ToList();
        CommonWindow.CreateAsync(DlgParam).Start(new CoroutineRunner(this));
    }


    //拒否受け取った担ったら
    private void recvGmsvBanishGuildMemberResult(GmsvBanishGuildMemberResult param)
    {
        // Each known result code maps to its own message, shown for 2 seconds. Any code not listed
        // falls through to the generic Error message.
        switch (param.ret)
        {
            case e_BanishGuildMemberResult.Success:
                // On success the banished member's name is fetched again by UID for the timed
                // message. The list request and GuildCache.Load(true) run inside the same
                // OnComplete, so the list is refreshed only after that name fetch finishes.
                this._mypageData.FetchMypageDataAsync(param.characterUID)
                    .OnComplete(mr =>
                    {
                        TimeDialogWindow(
                            string.Format(
                                MessageDataLoader.Instance.GetString(MessageDataSheetNames.GILD,
                                    messageIds[message.WindowRejectTimeMessage]), mr.Result.m_name), 2.0f);
                        // Requests the list again using the stored guildUID. The reply goes
                        // through recvGmsvGuildMemberListResult, which rebuilds every row, so the
                        // banished member drops out once the server no longer lists them.
                        sendGmsvGuildMemberListRequest(_guildData.guildUID);
                        GuildCache.Load(true).Start(new CoroutineRunner(this));
                    })
                    .Start(new CoroutineRunner(this));
                break;
            //ギルドが見つからなかった
            case e_BanishGuildMemberResult.ErrorGuildIsNotFound:
                TimeDialogWindow(MessageDataLoader.Instance.GetString(MessageDataSheetNames.GILD,
                    messageIds[message.ErrorBanishGuildMemberGuildIsNotFound]), 2.0f);
                break;
            //対象がギルドメンバーではない(元々いない)
            case e_BanishGuildMemberResult.ErrorNotGuildMember:
                TimeDialogWindow(MessageDataLoader.Instance.GetString(MessageDataSheetNames.GILD,
                    messageIds[message.ErrorBanishGuildMemberNotGuildMember]), 2.0f);
                break;
            //実施者がギルドマスターではない
            case e_BanishGuildMemberResult.ErrorNotRequestorIsGuildMaster:
                TimeDialogWindow(MessageDataLoader.Instance.GetString(MessageDataSheetNames.GILD,
                    messageIds[message.ErrorBanishGuildMemberNotRequestorIsGuildMaster]), 2.0f);
                break;
            default:
                //エラー
                TimeDialogWindow(MessageDataLoader.Instance.GetString(MessageDataSheetNames.GILD,
                    messageIds[message.Error]), 2.0f);
                break;
        }
    }
    //変更ボタンを押したときの最初のウィンドウ表示
    private void ShowChangeWindow(SolteRex.CharacterUID newMasterUID)
    {
        //ギルドメンバーの名前表示
        this._mypageData.FetchMypageDataAsync(newMasterUID)
            .OnComplete(mr =>
            {
                //コモンウィンドウ表示
                CommonWindow.BasicDialogCreateParam DlgParam = new CommonWindow.BasicDialogCreateParam();
                // Same parenting and offset as the reject dialogs, so both flows place their
                // dialogs the same way.
                DlgParam.parent = base.gameObject.transform.parent.gameObject;
                DlgParam.offsetZ = -300.0f;
                DlgParam.title =
                    MessageDataLoader.Instance.GetString(MessageDataSheetNames.GILD,
                        messageIds[message.WindowTitle]);
                DlgParam.mainText = string.Format(MessageDataLoader.Instance.GetString(MessageDataSheetNames.GILD,
                    messageIds[message.WindowChangeMessage]), mr.Result.m_name);
                // Only the first change dialog sets cautionText. The reject dialogs and the final
                // change dialog do not.
                DlgParam.cautionText = MessageDataLoader.Instance.GetString(MessageDataSheetNames.GILD,
                    messageIds[message.WindowChangeMessageCaution]);
                DlgParam.buttons = new CommonWindow.ButtonCreateParam[]
                {
                    new CommonWindow.ButtonCreateParam
                    {
                        text = MessageDataLoader.Instance.GetString(MessageDataSheetNames.GILD,
                            messageIds[message.Yes]),
                        onButtonClicked = w =>
                        {
                            w.CloseDestroyDialogBackground();
                            // As with banishing, Yes here only opens the final confirmation. The
                            // change request is sent from ReShowChangeWindow.
                            ReShowChangeWindow(newMasterUID);
                        },
                    },
                    new CommonWindow.ButtonCreateParam
                    {
                        text = MessageDataLoader.Instance.GetString(MessageDataSheetNames.GILD,
                            messageIds[message.No]),
                        onButtonClicked = w => { w.CloseDestroyDialogBackground(); },
                    },
                }.ToList();
                CommonWindow.CreateAsync(DlgParam).Start(new CoroutineRunner(this));
            })
            .Start(new CoroutineRunner(this));
    }

    //最終確認ウィンドウ
    private void ReShowChangeWindow(SolteRex.CharacterUID newMasterUID)
    {
        //コモンウィンドウ表示
        CommonWindow.BasicDialogCreateParam DlgParam = new CommonWindow.BasicDialogCreateParam();
        DlgParam.parent = base.gameObject.transform.parent.gameObject;
        DlgParam.offsetZ = -300.0f;
        DlgParam.title =
            MessageDataLoader.Instance.GetString(MessageDataSheetNames.GILD, messageIds[message.WindowTitle]);
        DlgParam.mainText =
            MessageDataLoader.Instance.GetString(MessageDataSheetNames.GILD, messageIds[message.WindowChengeReMessage]);
        DlgParam.buttons = new CommonWindow.ButtonCreateParam[]
        {
            new CommonWindow.ButtonCreateParam
            {
                text = MessageDataLoader.Instance.GetString(MessageDataSheetNames.GILD, messageIds[message.Yes]),
                onButtonClicked = w =>
                {
                    // Closes the dialog, then sends a request that carries only newGuildMaster.
                    // The result is handled in recvGmsvChangeGuildMasterResult.
                    w.CloseDestroyDialogBackground();
                    //変更処理
                    CGmClCli.Instance.sendGmsvChangeGuildMasterRequest(new GmsvChangeGuildMasterRequest()
                    {
                        newGuildMaster = newMasterUID,
                    });
                },
            },
            new CommonWindow.ButtonCreateParam
            {
                text = MessageDataLoader.Instance.GetString(MessageDataSheetNames.GILD, messageIds[message.No]),
                onButtonClicked = w => { w.CloseDestroyDialogBackground(); },
            },
        }.ToList();
        CommonWindow.CreateAsync(DlgParam).Start(new CoroutineRunner(this));
    }


    //ギルドマスター変更受け取ったら
    private void recvGmsvChangeGuildMasterResult(GmsvChangeGuildMasterResult param)
    {
        switch (param.ret)
        {
            case e_ChangeMasterResult.Success:
                // Fetches the new master's name by the UID echoed in the result, then refreshes
                // the list and GuildCache in the same order as the banish success path. After the
                // refresh, addItem recomputes the master-only buttons, so the previous master
                // loses reject and change.
                this._mypageData.FetchMypageDataAsync(param.newGuildMaster)
                    .OnComplete(mr =>
                    {
                        TimeDialogWindow(
                            string.Format(
                                MessageDataLoader.Instance.GetString(MessageDataSheetNames.GILD,
                                    messageIds[message.WindowChangeTimeMessage]), mr.Result.m_name), 2.0f);
                        sendGmsvGuildMemberListRequest(_guildData.guildUID);
                        GuildCache.Load(true).Start(new CoroutineRunner(this));
                    })
                    .Start(new CoroutineRunner(this));
                break;
            //ギルドが見つからなかった
            case e_ChangeMasterResult.ErrorGuildIsNotFound:
                TimeDialogWindow(MessageDataLoader.Instance.GetString(MessageDataSheetNames.GILD,
                    messageIds[message.ErrorChangeGuildMasterGuildIsNotFound]), 2.0f);
                break;
            //対象がギルドメンバーではない(元々いない)
            case e_ChangeMasterResult.ErrorNotGuildMember:
                TimeDialogWindow(MessageDataLoader.Instance.GetString(MessageDataSheetNames.GILD,
                    messageIds[message.ErrorChangeGuildMasterNotGuildMember]), 2.0f);
                break;
            //実施者がギルドマスターではない
            case e_ChangeMasterResult.ErrorNotRequestorIsGuildMaster:
                TimeDialogWindow(MessageDataLoader.Instance.GetString(MessageDataSheetNames.GILD,
                    messageIds[message.ErrorChangeGuildMasterNotRequestorIsGuildMaster]), 2.0f);
                break;

            default:
                TimeDialogWindow(MessageDataLoader.Instance.GetString(MessageDataSheetNames.GILD,
                    messageIds[message.Error]), 2.0f);
                break;
        }
    }

    //ギルドメンバーリスト受け取ったら
    private void recvGmsvGuildMemberListResult(GmsvGuildMemberListResult param)
    {
        // Builds GuildData from the reply with a newly constructed t_GuildBonusInfo. The reply's
        // memberInfo is copied into a new list by ToList.
        _guildData = new GuildData(param.guildInfo, new t_GuildBonusInfo(), param.memberInfo.ToList());
        // Finds the GuildPageBase child of this object by name and takes its GuildPageBaseUI to
        // show the guild name before member details load.
        var guildPageBaseUI = gameObject
            .FindChildObject("GuildPageBase")
            .GetComponent<GuildPageBaseUI>();
        guildPageBaseUI.setGuildName(_guildData.guildName);
        var guildMemberList = _guildData.getGuildMemberList();
        // Fetches mypage data for all members in one call, keyed by characterUID.
        // DoRefreshMemberList then runs as a Unity coroutine with the resulting dictionary. Any
        // member missing from that dictionary is handled in addItem by blanking its row.
        var result = _mypageData.FetchMypageDataAsync(guildMemberList.Select(m => m.characterUID).ToList());
        result
            .OnComplete(mr => { StartCoroutine(DoRefreshMemberList(mr.Result)); })
            .Start(new CoroutineRunner(this));
    }
    /// <summary>
    /// Shows a dialog with only main text and no buttons. Once it is created, the task waits time
    /// seconds and then calls CloseDestroyDialogAsync on the created window. Every caller in this
    /// file passes 2.0f.
    /// </summary>
    private void TimeDialogWindow(string mainText_, float time)
    {
        CommonWindow.BasicDialogCreateParam DlgParam = new CommonWindow.BasicDialogCreateParam();
        DlgParam.parent = base.gameObject.transform.parent.gameObject;
        DlgParam.offsetZ = -300.0f;
        DlgParam.mainText = mainText_;
        CommonWindow.CreateAsync(DlgParam)
            .DelayTask(time)
            .ContinueWithTask(x => x.CloseDestroyDialogAsync())
            .Start(new CoroutineRunner(this));
    }



    /// <summary>
    /// Clears the scroll list and denotativeCharacterUIDList, then yields one frame with yield
    /// return null before adding new rows.
    /// </summary>
    private IEnumerator DoRefreshMemberList(Dictionary<CharacterUID, t_MypageData> members)
    {
        UIPageScrollList pagescroll = memberPanel.FindChildAs<UIPageScrollList>("PageScrollList");
        pagescroll.Clear();
        denotativeCharacterUIDList.Clear();
        yield return null;

        // The first pass adds only the master, so the master's row always comes first. The second
        // pass adds everyone else in getGuildMemberList order. For example, with members A, M
        // (master) and B, the rows come out as M, A, B.
        foreach (t_GuildMemberInfo x in _guildData.getGuildMemberList())
            if (_guildData.guildMasterID == x.characterUID)
                addItem(pagescroll, members, x);
        foreach (t_GuildMemberInfo x in _guildData.getGuildMemberList())
            if (_guildData.guildMasterID == x.characterUID)
                //頭出しなのでスキップ
                continue;
            else
                addItem(pagescroll, members, x);

        // Greet-to-all is disabled and greyed when the member list has fewer than 2 entries. With
        // 2 or more it is re-enabled and set back to white, because the same button is reused
        // across refreshes.
        GameObject greetToAllButton = this.FindChildObject("GreetToAllButton");
        if (_guildData.getGuildMemberList().Count() < 2)
        {
            greetToAllButton.GetComponent<BoxCollider>().enabled = false;
            greetToAllButton.FindChildAs<UISprite>("Background").color = Color.gray;
            greetToAllButton.FindChildAs<UISysFontLabel>("Label").color = Color.gray;
        }
        else
        {
            greetToAllButton.GetComponent<BoxCollider>().enabled = true;
            greetToAllButton.FindChildAs<UISprite>("Background").color = Color.white;
            greetToAllButton.FindChildAs<UISysFontLabel>("Label").color = Color.white;
        }
        // onClick is assigned with =, not +=, so each refresh replaces the previous handler. The
        // handler passes every fetched mypage value to GreetToAll.
        UIClickListener.Get(greetToAllButton).onClick =
            _ => { GreetToAll(members.Values.AsEnumerable<t_MypageData>()); };
    }

    /// <summary>
    /// Adds the UID to denotativeCharacterUIDList before the row is created. The UID is therefore
    /// recorded even when AddChild returns null and the rest of the row setup is skipped.
    /// </summary>
    private void addItem(UIPageScrollList pagescroll, Dictionary<CharacterUID, t_MypageData> members, t_GuildMemberInfo x)
    {
        denotativeCharacterUIDList.Add(x.characterUID);
        UIDragPanelContents memberPrefab_ = pagescroll.AddChild<UIDragPanelContents>(memberPrefab);
        if (memberPrefab_ == null)
            return;

        // Destroys the UIPanel component on the newly added row if it has one.
        UIPanel newItemPanel = memberPrefab_.GetComponent<UIPanel>();
        if (newItemPanel != null)
            Destroy(newItemPanel);

        UISysFontLabel classLabel = memberPrefab_.FindChildAs<UISysFontLabel>("ClassLabel");
        ClassIcon classIcon = memberPrefab_.FindChildAs<ClassIcon>("ClassIcon");
        UISysFontLabel gpLabel = memberPrefab_.FindChildAs<UISysFontLabel>("GPLabel");
        UISysFontLabel levelLabel = memberPrefab_.FindChildAs<UISysFontLabel>("LevelLabel");
        UISysFontLabel introduction = memberPrefab_.FindChildAs<UISysFontLabel>("Introduction");
        GameObject memberButton = memberPrefab_.FindChildObject("MemberButton");
        GameObject rejectButton = memberPrefab_.FindChildObject("RejectButton");
        GameObject changeButton = memberPrefab_.FindChildObject("ChangeButton");
        // Online state and last online date are set to empty on every row, whether or not data was
        // found.
        memberPrefab_.FindChildAs<UISysFontLabel>("OnlineState").Text = string.Empty;
        memberPrefab_.FindChildAs<UISysFontLabel>("LastOnlineDate").Text = string.Empty;
        // When no mypage data came back for this member, every text field is emptied and no click
        // handlers are attached. The name, reject and change buttons then do nothing for that row.
        if (!members.TryGetValue(x.characterUID, out var memberData))
        {
            levelLabel.Text = string.Empty;
            classLabel.Text = string.Empty;
            introduction.Text = string.Empty;
            gpLabel.Text = string.Empty;
            memberButton.FindChildAs<UISysFontLabel>("Label").Text = string.Empty;
        }
        else
        {
            levelLabel.Text =
                string.Format(
                MessageDataLoader.Instance.GetString(MessageDataSheetNames.GILD, messageIds[message.level]),
                    memberData.m_level);
            // m_class is cast to e_Class once for the display name and again for the icon, so the
            // label and the icon always show the same class.
            classLabel.Text = ((e_Class)memberData.m_class).ToDisplayName();
            classIcon.ClassType = (e_Class)memberData.m_class;
            introduction.Text = memberData.m_comment;
            gpLabel.Text = "99999";
            memberButton.FindChildAs<UISysFontLabel>("Label").Text = memberData.m_name;
            // Handlers are added with += on a freshly created row. Each lambda captures x, so each
            // button acts on its own row's characterUID.
            UIClickListener.Get(memberButton).onClick += _ => ShowMyPage(x.characterUID);
            UIClickListener.Get(rejectButton).onClick += _ => ShowRejectWindow(x.characterUID);
            UIClickListener.Get(changeButton).onClick += _ => ShowChangeWindow(x.characterUID);
        }
        var ownerPlayerData = COwnPlayerData.Instance;
        //ギルドマスター
        //かつ自分以外
        bool yes = _guildData.guildMasterID == ownerPlayerData.Uid;
        yes = yes && _guildData.guildMasterID != x.characterUID;
        // Disabled buttons get this dark grey, RGB 0.2 at full alpha, on both background and
        // label. Enabled buttons get white.
        Color color = new Color(0.2f, 0.2f, 0.2f, 1.0f);
        rejectButton.GetComponent<UIButton>().isEnabled = yes;
        rejectButton.FindChildAs<UISlicedSprite>("Background").color = (!yes) ? color : Color.white;
        rejectButton.FindChildAs<UISysFontLabel>("Label").color = (!yes) ? color : Color.white;
        changeButton.GetComponent<UIButton>().isEnabled = yes;
        changeButton.FindChildAs<UISlicedSprite>("Background").color = (!yes) ? color : Color.white;
        changeButton.FindChildAs<UISysFontLabel>("Label").color = (!yes) ? color : Color.white;

        // The button captions are set on every row whether or not mypage data was found.
        rejectButton.FindChildAs<UISysFontLabel>("Label").Text =
            MessageDataLoader.Instance.GetString(MessageDataSheetNames.GILD, messageIds[message.Reject]);
        changeButton.FindChildAs<UISysFontLabel>("Label").Text =
            MessageDataLoader.Instance.GetString(MessageDataSheetNames.GILD, messageIds[message.Change]);

        // On the master's row the UIImageButton component is enabled and the UIButton disabled.
        // Every other row gets the reverse.
        bool isMaster = _guildData.guildMasterID == x.characterUID;
        UIButton memberButton_ = memberButton.GetComponent<UIButton>();
        UIImageButton memberButtonImg = memberButton.GetComponent<UIImageButton>();
        memberButton_.enabled = !isMaster;
        memberButtonImg.enabled = isMaster;
    }
}
