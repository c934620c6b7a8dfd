/*
 * Runs one client session with the game server and routes the server's messages into the rest of
 * the game. The constructor makes itself the static Instance, which cleans up and disposes any
 * earlier session. It then wires the error, disconnect and packet handlers and builds a
 * NetworkUpdater that runs base.Update, the traffic meter and the heartbeat on each MainSystem
 * update, before it starts connecting. The server's Accept packet triggers the account login
 * request, and the login replies set AccountLoginResult. The recv overrides pass the other
 * messages on to COwnPlayerData, scene loads, dialogs, chat and tutorials. Cleanup runs on
 * disconnect and when the session is replaced or released; it tears down the updater and the
 * overlay hook.
 */
using UnityEngine;
using System;
using System.Text;
using SolteRex;
using System.Linq;

public sealed class CGmClCli : CGmClCliBase
{
    //---------------------------------------------------------------------------------
    //【CGmClCli】
    //---------------------------------------------------------------------------------
    public CGmClCli(string hostname, int port, string signedTemporaryToken, bool reconnect, ulong accountUID)
    {
        // Goes through the Instance setter, so any earlier session is suppressed, cleaned up and
        // disposed before this one registers its handlers.
        Instance = this;
        this.OnError += DumpError;
        this.OnDisconnected += Cleanup;
        this.OnRecvPacket += DoDispatch;
        this.signedKey = signedTemporaryToken;
        this.reconnect = reconnect;
        // The raw ulong is cast to AccountUID here, while the unconverted value is what gets
        // written to saved data under "lastusedaccount".
        this.accoundUID = (AccountUID)accountUID;
        ClientSavedData.WriteUInt64("lastusedaccount", accountUID);
        NoahUnity.Noah.Instance.SetGUID(accoundUID.ToString());

        if (_networkUpdater != null)
        {
            _networkUpdater.Dispose();
        }
        _networkUpdater = new NetworkUpdater();
        // These three handlers run in subscription order on each updater tick: base.Update first,
        // then the traffic meter, then the heartbeat check. A throttle set through
        // SetNetworkShackle delays all three together.
        _networkUpdater.OnUpdate += base.Update;
        _networkUpdater.OnUpdate += UpdateFlow;
        _networkUpdater.OnUpdate += CheckAlive;
        MainSystem.Instance.OnDestroyed += Destroyed;

        // The callback logs an error but still sets HasConnected and hooks the traffic overlay,
        // whether or not e is null. Cleanup reverses both.
        this.BeginConnect(hostname, port, (_, e) =>
        {
            if (e != null)
            {
                Debug.LogError(e);
            }
            HasConnected = true;
            OnScreenTextRenderer.Instance.GenerateOnScreenText += ShowFlow;
        });
    }



    /// <summary>
    /// Holds at most one live session. Replacing or clearing it tears down the previous one in the
    /// setter.
    /// </summary>
    public static CGmClCli Instance
    {
        get
        {
            return _Instance;
        }
        private set
        {
            // Assigning the current instance again does nothing, so the live session is never
            // disposed by re-assignment.
            if (_Instance == value)
            {
                return;
            }
            if (_Instance != null)
            {
                // A disconnect notice is suppressed only when a new session takes over. Clearing
                // to null through ReleaseInstance lets Cleanup show the close notify unless it was
                // already suppressed.
                if (value != null)
                {
                    _Instance.SuppressDisconnectedDialog();
                }
                _Instance.Cleanup();
                _Instance.Dispose();
            }
            _Instance = value;
        }
    }



    public AccountUID accoundUID { get; private set; }


    public LoginType AccountLoginResult { get; private set; }

    public bool HasConnected { get; private set; }

    /// <summary>
    /// True only for a fresh normal login. After recvGmsvContinueLoginOK sets LoginType.Continue,
    /// this is false even while connected.
    /// </summary>
    public bool IsLogin
    {
        get
        {
            return this.HasConnected && this.AccountLoginResult == LoginType.Normal;
        }
    }

    public void ReleaseInstance()
    {
        Instance = null;
    }

    public void SuppressDisconnectedDialog()
    {
        _suppressDisconnectedDialog = true;
    }

    /// <summary>
    /// Subscribed to OnRecvPacket. It handles Accept and HeartBeat itself and passes every other id
    /// with its buffer to base.Dispatch.
    /// </summary>
    void DoDispatch(int messageId, byte[] buf)
    {
        switch (messageId)
        {
            case (int)SolteRex.ProtocolId.Accept:
                {
                    {
                        Debug.Log("Accept");

                        // The login request is sent only once the server accepts the connection.
                        // It carries the token and the reconnect flag stored by the constructor.
                        var gmsv = new GmsvTryAccountLogin();
                        gmsv.signedTemporaryToken = signedKey;
                        gmsv.continueing = reconnect;
                        gmsv.deviceKind = MainSystem.Instance.GameDeviceKind;
                        sendGmsvTryAccountLogin(gmsv);
                    }
                }
                break;
            case (int)SolteRex.ProtocolId.HeartBeat:
                {
                    Debug.Log("heart beat recieved");
                    // Echoes the heartbeat back with an empty payload, the same packet CheckAlive
                    // sends on its own timer.
                    SendRaw((int)SolteRex.ProtocolId.HeartBeat, new byte[0]);
                }
                break;
            default:
                {
                    base.Dispatch(messageId, buf);
                }
                break;
        }
    }

    protected override int recvGmsvAccountLoginOK(GmsvAccountLoginOK param)
    {
        AccountLoginResult = LoginType.Normal;
        return 0;
    }

    protected override int recvGmsvContinueLoginOK(GmsvContinueLoginOK param)
    {
        AccountLoginResult = LoginType.Continue;

        {
            COwnPlayerData.CreateInstance(param.character, param.invitationCode);
            MainSystem.Instance.LoadLevel("Main", param, SolteRex.TipsConditionType.OnLogin);
        }
        return 0;
    }

    /// <summary>
    /// A cross-server warp closes this connection without the disconnect dialog and logs in again
    /// on the last used address for param.whom. Without a stored address it loads the start scene
    /// instead.
    /// </summary>
    protected override int recvGmsvInterserverWarp(GmsvInterserverWarp param)
    {
        SuppressDisconnectedDialog();
        this.CloseAtNextUpdate();

        var serverAddress = TitleScene.LastUsedAddress;
        if (serverAddress == null)
        {
            MainSystem.Instance.LoadLevel(MainSystem.StartSceneName, null);
        }
        else
        {
            Debug.Log("reconnect");
            // The third argument is an enumerator over a three-element array of nulls. The lambda
            // returns to the title with a system message.
            TitleScene.DoLogin(CGmClCli.HeartbeatSpan, serverAddress, param.whom, new object[3].GetEnumerator(), () =>
            {
                MainSystem.Instance.ReturnTitleByDisconnected(
                    MessageDataLoader.Instance.GetString(MessageDataSheetNames.SYSM, new MessageDataId(180, 0, 2)));
            });
            MainSystem.Instance.Fader.StartFadeOut();
        }

        return 0;
    }

    /// <summary>
    /// Another login took over this session. The connection closes quietly, and a global dialog
    /// shows the overridden message.
    /// </summary>
    protected override int recvGmsvKillSessionByOverridden(GmsvKillSessionByOverridden param)
    {
        SuppressDisconnectedDialog();
        this.CloseAtNextUpdate();

        new CommonWindow.BasicDialogCreateParam
        {
            parent = CommonWindow.FindGlobalUIAnchor(),
            offsetZ = -500f,
            mainText = MessageData.LoginOverridden,
            buttons = new[]
            {
                new CommonWindow.ButtonCreateParam
                {
                    text = "OK",
                    onButtonClicked = w =>
                    {
                        // On OK, the title scene is loaded with the last used address, or the
                        // start scene is loaded when there is none. The fade starts and the dialog
                        // closes in either case.
                        var serverAddress = TitleScene.LastUsedAddress;
                        if (serverAddress == null)
                        {
                            MainSystem.Instance.LoadLevel(MainSystem.StartSceneName, null);
                        }
                        else
                        {
                            MainSystem.Instance.LoadLevel("Title", serverAddress);
                        }
                        MainSystem.Instance.Fader.StartFadeOut();
                        w.CloseDestroyDialogBackground();
                    },
                },
            }.ToList(),
        }.CreateAsync().RunInGlobalContext();
        return 0;
    }


    /// <summary>
    /// Sets the updater's WaitSpan. For example, 0.5 seconds lets the network handlers fire at most
    /// once per half second of wall clock, and null removes the limit. It has no effect once
    /// Cleanup has dropped the updater.
    /// </summary>
    public void SetNetworkShackle(TimeSpan? ts = null)
    {
        if (_networkUpdater != null)
        {
            _networkUpdater.WaitSpan = ts;
        }
    }
    //---------------------------------------------------------------------------------
    //【Update】
    //	<What to do>This will automatically execute once per game logic cycle.
    //---------------------------------------------------------------------------------
    void CheckAlive()
    {
        // lastHeartbeatTime starts at 0, so the first heartbeat goes out once Time.time passes 10
        // seconds and then every 10 seconds after that. It also depends on the updater actually
        // ticking.
        if (lastHeartbeatTime + HeartbeatSpan < Time.time)
        {
            SendRaw((int)SolteRex.ProtocolId.HeartBeat, new byte[0]);
            lastHeartbeatTime = Time.time;
        }
    }

    string ShowFlow()
    {
        return flowText;
    }

    void UpdateFlow()
    {
        // Rates are recomputed only after more than one second and treat the counters as byte
        // counts. Example: 5000 received over 1.25 s gives 5000/1.25*8/1000 = 32.00 kbps. The
        // counters reset on each read.
        var elapsedTime = Time.time - lastFlowUpdated;
        if (1.0f < elapsedTime)
        {
            flowText = String.Format("[recv:{0:0.00}kbps send:{1:0.00}kbps]\n",
                GetAndResetRecvFlow() / elapsedTime * 8.0f / 1000.0f,
                GetAndResetSendFlow() / elapsedTime * 8.0f / 1000.0f
            );
            lastFlowUpdated = Time.time;
        }
    }

    void DumpError(Exception e)
    {
        Debug.LogError(e);
    }
    //---------------------------------------------------------------------------------
    //【Cleanup】
    //---------------------------------------------------------------------------------
    void Cleanup()
    {
        if (_networkUpdater != null)
        {
            _networkUpdater.Dispose();
            _networkUpdater = null;
        }

        {
            var main = MainSystem.Instance;
            if (main != null && _suppressDisconnectedDialog == false)
            {
                // Skipped when a warp, an overridden login or a replacement session has already
                // suppressed the dialog, or when MainSystem is gone.
                main.ShowCloseNotify();
            }
        }
        {
            if (OnScreenTextRenderer.Instance != null)
            {
                OnScreenTextRenderer.Instance.GenerateOnScreenText -= ShowFlow;
            }
        }

        HasConnected = false;

        Debug.Log("Connection closed");
    }

    /// <summary>
    /// Subscribed to MainSystem.OnDestroyed. The error logger is removed before CloseImmediate, so
    /// errors raised while closing are not logged through DumpError.
    /// </summary>
    void Destroyed()
    {
        OnError -= DumpError;

        this.CloseImmediate();
    }

    protected override int recvGmsvPlayerStatusChanged(GmsvPlayerStatusChanged param)
    {
        COwnPlayerData.Instance.OnRecvUpdatePlayerStatus(param);

        return 0;
    }

    protected override int recvGmsvCharLoginRep(GmsvCharLoginRep param)
    {
        // A player data instance is created only on success. On failure nothing changes and the
        // handler still returns 0.
        if (param.m_success == true)
        {
            COwnPlayerData.CreateInstance(param.m_uid, param.m_invitationCode);
        }

        return 0;
    }
    protected override int recvGmsvWarp(GmsvWarp param)
    {
        MainSystem.Instance.LoadLevel("Main", param, SolteRex.TipsConditionType.Param);
        return 0;
    }
    protected override int recvGmsvServerCommandListResult(GmsvServerCommandListResult param)
    {
        CDebugCommandMgr.ReceiveServerDebugCommandNameList(param);
        return 0;
    }
    protected override int recvGmsvReturnToTown(GmsvReturnToTown param)
    {
        MainSystem.Instance.LoadLevel("Main", param.warpParameter, SolteRex.TipsConditionType.Param);
        return 0;
    }

    protected override int recvGmsvReturnToGuildTop(GmsvReturnToGuildTop param)
    {
        MainSystem.Instance.LoadLevel("Main", param.warpParameter, SolteRex.TipsConditionType.Param);

        return 0;
    }

    protected override int recvGmsvGuildLobbyKicked(GmsvGuildLobbyKicked param)
    {
        MainSystem.Instance.LoadLevel("Main", param.warpParameter, SolteRex.TipsConditionType.Param);

        return 0;
    }

    /// <summary>
    /// Overwrites the amount for that one ticket name and adds the name if it is new. It does
    /// nothing if CountableItems is not yet set.
    /// </summary>
    protected override int recvGmsvNoticeTicket(GmsvNoticeTicket param)
    {
        var countableItems = COwnPlayerData.Instance.CountableItems;
        if (countableItems != null)
        {
            countableItems[param.ticket.name] = new ValueWrapper<int>(param.ticket.amount);
        }

        return 0;
    }

    /// <summary>
    /// Replaces each listed ticket's amount but keeps names the server did not list. It returns -1
    /// without calling the base handler when there is no item table.
    /// </summary>
    protected override int recvGmsvSynchronizeTickets(GmsvSynchronizeTickets param)
    {
        var countableItems = COwnPlayerData.Instance.CountableItems;
        if (countableItems == null)
        {
            return -1;
        }

        foreach (var data in param.tickets)
        {
            countableItems[data.name] = new ValueWrapper<int>(data.amount);
        }

        return base.recvGmsvSynchronizeTickets(param);
    }

    /// <summary>
    /// Only logs the result. Every value except None is logged as an error, and the handler returns
    /// 0 in all cases.
    /// </summary>
    protected override int recvGmsvResponseRevival(GmsvResponseRevival param)
    {
        switch (param.error)
        {
            case e_RevivalError.None:
                {
                    Debug.Log("revival errpr is none.");
                }
                break;
            case e_RevivalError.RevivalTicketShortage:
                {
                    Debug.LogError("revival ticket shortage.");
                }
                break;
            case e_RevivalError.AccountPointShortage:
                {
                    Debug.LogError("account point shortage.");
                }
                break;
            case e_RevivalError.NotDied:
                {
                    Debug.LogError("not died.");
                }
                break;
            case e_RevivalError.DoneTutorial:
                {
                    Debug.LogError("I've already done the tutorial.");
                }
                break;
            case e_RevivalError.InvalidKind:
                {
                    Debug.LogError("invalid kind");
                }
                break;
            default:
                {
                    Debug.LogError("response revival param error.");
                }
                break;
        }

        return 0;
    }

    /// <summary>
    /// Either of these two ids in a dropped-box sync starts the treasure tutorial.
    /// </summary>
    static readonly TreasureBoxId brondTutorialBoxId = new TreasureBoxId(1, 200, 100);
    static readonly TreasureBoxId silverTutorialBoxId = new TreasureBoxId(1, 200, 101);

    /// <summary>
    /// Any match in the synced list starts GET_TREASURE once for the whole message. An empty list
    /// starts nothing.
    /// </summary>
    protected override int recvGmsvSyncDroppedTreasureBoxes(GmsvSyncDroppedTreasureBoxes param)
    {
        var boxes = param.m_TreasureBoxes;
        var hasTutorialBox = boxes
            .Any(x => x.m_TreasureBoxId == brondTutorialBoxId || x.m_TreasureBoxId == silverTutorialBoxId);

        if (hasTutorialBox)
        {
            TutorialFactory.CreateAndRun(TutorialFactory.TutorialID.GET_TREASURE);
        }

        return 0;
    }

    /// <summary>
    /// Returns -1 when the sender is not a character known locally and -2 when its name is empty.
    /// Otherwise it posts one area chat line per box whose category allows chat notification.
    /// </summary>
    protected override int recvGmsvGotTreasureBoxBroadcast(GmsvGotTreasureBoxBroadcast param)
    {
        var character = CharManager.Instance.Find(param.m_SenderUID);
        if (character == null)
        {
            return -1;
        }
        var senderName = character.Name;
        if (senderName == String.Empty)
        {
            return -2;
        }
        var tbDataLoader = TreasureBoxDataLoader.Instance;
        var playerData = COwnPlayerData.Instance;
        foreach (var got in param.m_GotBoxes)
        {
            var entry = tbDataLoader.Find(got.m_TreasureBoxId);
            var boxName = MessageData.TreasureBoxName(entry.m_TreasureBoxNameId);
            var category = tbDataLoader.FindCategorySetting(entry.m_CategoryID);
            if (category == null || !category.DoChatNotifyOnGet)
            {
                continue;
            }
            // The format string receives the sender name, the box name and the count, in that
            // order.
            var text = string.Format(MessageData.GettingDroppedTreasureBox, senderName, boxName, got.m_GotNum);
            playerData.ChatMessageManager.AddSystemMessage(new Chat.SystemChatLog(ChatGroup.Area, text));
        }
        return 0;
    }

    protected override int recvGmsvOccur(GmsvOccur param)
    {
        MainSystem.Instance.ReceiveOccur(param);
        return 0;
    }

    protected override int recvGmsvResultInfo(GmsvResultInfo param)
    {
        MainSystem.Instance.ResultInfo = param;
        return 0;
    }

    protected override int recvGmsvOpenResultWindowRequest(GmsvOpenResultWindowRequest param)
    {
        return 0;
    }
    protected override int recvGmsvAddExp(GmsvAddExp param)
    {
        COwnPlayerData.Instance.OnRecvGmsvAddExp(param);
        return 0;
    }

    protected override int recvGmsvEquipCostNotify(GmsvEquipCostNotify param)
    {
        COwnPlayerData.Instance.OnRecvGmsvEquipCostNotify(param);
        return 0;
    }

    protected override int recvGmsvPlayerFlagNotify(GmsvPlayerFlagNotify param)
    {
        COwnPlayerData.Instance.OnRecvGmsvPlayerFlagNotify(param);
        return 0;
    }

    protected override int recvGmsvStaminaNotify(GmsvStaminaNotify param)
    {
        COwnPlayerData.Instance.OnRecvGmsvStaminaNotify(param);
        return 0;
    }

    protected override int recvGmsvOrderNavi(GmsvOrderNavi param)
    {
        TutorialFactory.CreateByNaviId(param.naviId);
        return base.recvGmsvOrderNavi(param);
    }

    protected override int recvGmsvPvPMatchingCancel(GmsvPvPMatchingCancel param)
    {
        return PvPReacts.recvGmsvPvPMatchingCancel(param);
    }

    protected override int recvGmsvReferenceVLPointReply(GmsvReferenceVLPointReply param)
    {
        Debug.Log("reference vlpoint :" + param.point + " vc / " + param.gratisPoint + " fc" );
        return 0;
    }

    protected override int recvGmsvReferenceVLPointFailure(GmsvReferenceVLPointFailure param)
    {
        Debug.Log("reference vlpoint failure");
        return 0;
    }
    /// <summary>
    /// In a wave dungeon the next stage is requested at once. Otherwise a confirmation dialog on
    /// the main scene's anchor sends the same request when its button is pressed.
    /// </summary>
    protected override int recvGmsvCompleteDungeon(GmsvCompleteDungeon param)
    {
        if (MainScene.Instance != null && MainScene.Instance.IsWaveDungeon)
        {
            var request = new GmsvGoToNextStage();
            this.sendGmsvGoToNextStage(request);
            return 0;
        }

        new CommonWindow.BasicDialogCreateParam
        {
            parent = MainScene.Instance.Anchor.gameObject,
            offsetZ = -250f,
            title = MessageData.ConfirmationCaption,
            mainText = string.Format(MessageData.CompletionDungeon,
                    MessageData.DungeonName(new MessageDataId(param.dungeonId.Value))),
            buttons = new[]
            {
                new CommonWindow.ButtonCreateParam
                {
                    text = MessageData.ConfirmationCaption,
                    onButtonClicked = w =>
                    {
                        // The dialog is closed before the next-stage request is sent.
                        w.CloseDestroyDialogBackground();

                        var request = new GmsvGoToNextStage();
                        this.sendGmsvGoToNextStage(request);
                    },
                },
            }.ToList(),
        }.CreateAsync().Start(new CoroutineRunner(MainScene.Instance.Anchor));
        return 0;
    }

    #region サーバー時間周辺


    /// <summary>
    /// The clock reply is dropped silently when there is no MainSystem or no clock synchronizer.
    /// </summary>
    protected override int recvGmsvServerClockResult(GmsvServerClockResult param)
    {
        if (MainSystem.Instance == null)
        {
            return 0;
        }
        if (MainSystem.Instance.ClockSynchronizer == null)
        {
            return 0;
        }

        MainSystem.Instance.ClockSynchronizer.RecvGmsvServerClockResult(param);
        return 0;
    }

    #endregion

    /// <summary>
    /// Reasons other than Banned and NotFoundAccount show the plain "Login Failed" text and leave
    /// AccountLoginResult unchanged. Every failure returns to the title dialog.
    /// </summary>
    protected override int recvGmsvLoginFailed(GmsvLoginFailed param)
    {
        if (MainSystem.Instance == null)
        {
            return 0;
        }

        var message = "Login Failed";
        switch (param.reason)
        {
            case e_LoginFailedReason.Banned:
                {
                    message = BeginMessageDataLoader.Instance.GetMessage("AccountBanned");

                    AccountLoginResult = LoginType.AccountBanned;
                }
                break;
            case e_LoginFailedReason.NotFoundAccount:
                {
                    message = BeginMessageDataLoader.Instance.GetMessage("AccountNotFound");

                    AccountLoginResult = LoginType.AccountNotFound;
                }
                break;
        }
        MainSystem.Instance.ReturnToTitleDialog(message);
        return 0;
    }

    /// <summary>
    /// The confirmation caption serves as both title and button text. Pressing it clears the main
    /// scene's tapped-area flag before the dialog closes.
    /// </summary>
    protected override int recvGmsvOverMaxStamina(GmsvOverMaxStamina param)
    {
        var okText = MessageData.ConfirmationCaption;
        var dialog = BasicDialog.Instantiate(500f);
        dialog.Setup(okText, MessageData.ShortageStamina, okText, _ =>
        {
            MainScene.Instance.DoesTappedAreaIcon = false;
            dialog.CloseDestroyDialogBackground();
        }, SysFont.Alignment.Center);
        return 0;
    }
    /// <summary>
    /// The opening movie is set up before the CharCreate scene is loaded with the slot number as an
    /// int.
    /// </summary>
    protected override int recvGmsvBeginCharacterCreate(GmsvBeginCharacterCreate param)
    {
        // サーバからの指示でシーンが切り替わる。
        PlayMovieAtTimeOfDestruction.Create(Movies.OpeningBossDead);
        MainSystem.Instance.LoadLevel("CharCreate", (int)param.slotNo);

        return base.recvGmsvBeginCharacterCreate(param);
    }

    protected override int recvGmsvPvPSchedule(GmsvPvPSchedule param)
    {
        PvPSchedule.OnRecvGmsvPvPSchedule(param);
        return 0;
    }

    /// <summary>
    /// Ejects are ignored outside the main scene. One aimed at another uid returns the protocol
    /// error code. When no own player data exists, the uid check is skipped and the game returns to
    /// the title.
    /// </summary>
    protected override int recvGmsvCharEjected(GmsvCharEjected param)
    {
        if (null == MainScene.Instance)
        {
            Debug.LogWarning("[eject] not main scene "
                + "param:" + param.uid + " "
                + "kind:" + param.kind);
            return 0;
        }
        if (COwnPlayerData.Instance != null && param.uid != COwnPlayerData.Instance.Uid)
        {
            Debug.LogWarning("[eject]different character "
                + "param:" + param.uid + " "
                + "own:" + COwnPlayerData.Instance.Uid + " "
                + "kind:" + param.kind);
            return (int)e_ProtocolError.Error;
        }

        var message = MessageData.DisconnectAndGoingToTitle;
        MainSystem.Instance.ReturnToTitleDialog(message);
        return 0;
    }

    /// <summary>
    /// The action button is refreshed only when resetting skills succeeded, and only if the main
    /// scene and its button exist.
    /// </summary>
    protected override int recvGmsvResponseChangingToHigherClass(GmsvResponseChangingToHigherClass param)
    {
        if (param.resultToResetSkills == ResultToResetSkills.Success)
        {
            var main = MainScene.Instance;
            if (null != main)
            {
                var ab = main.ActionButton;
                if (null != ab)
                {
                    ab.Refresh(true);
                }
            }
        }
        return base.recvGmsvResponseChangingToHigherClass(param);
    }

    /// <summary>
    /// Each property looks its text up through MessageDataLoader on every access. Nothing is
    /// cached, so the loader must be ready whenever a handler reads one.
    /// </summary>
    static class MessageData
    {
        static readonly MessageDataId confirmationCaptionId = new MessageDataId(1, 1, 0);
        public static string ConfirmationCaption
        {
            get
            {
                return MessageDataLoader.Instance.GetString(MessageDataSheetNames.SYSM, confirmationCaptionId);
            }
        }

        static readonly MessageDataId loginOverriddenId = new MessageDataId(180, 0, 4);
        public static string LoginOverridden
        {
            get
            {
                return MessageDataLoader.Instance.GetString(MessageDataSheetNames.SYSM, loginOverriddenId);
            }
        }

        static readonly MessageDataId gettingDroppedTreasureBoxId = new MessageDataId(200, 0, 6);
        public static string GettingDroppedTreasureBox
        {
            get
            {
                return MessageDataLoader.Instance.GetString(MessageDataSheetNames.FORM, gettingDroppedTreasureBoxId);
            }
        }
        /// <summary>
        /// Reads from the ITEM sheet through FindContent and its Value, unlike the other lookups,
        /// which use GetString.
        /// </summary>
        public static string TreasureBoxName(MessageDataId treasureBoxNameId)
        {
            return MessageDataLoader.Instance.FindContent(MessageDataSheetNames.ITEM, treasureBoxNameId).Value;
        }

        static readonly MessageDataId completionDungeonId = new MessageDataId(90, 2, 3);
        public static string CompletionDungeon
        {
            get
            {
                return MessageDataLoader.Instance.GetString(MessageDataSheetNames.SYSM, completionDungeonId);
            }
        }

        public static string DungeonName(MessageDataId dungeonNameId)
        {
            return MessageDataLoader.Instance.GetString(MessageDataSheetNames.AREA, dungeonNameId);
        }

        static readonly MessageDataId shortageStaminaId = new MessageDataId(220, 0, 2);
        public static string ShortageStamina
        {
            get
            {
                return MessageDataLoader.Instance.GetString(MessageDataSheetNames.SYSM, shortageStaminaId);
            }
        }

        static readonly MessageDataId disconnectAndGoingToTitleId = new MessageDataId(180, 1, 0);
        public static string DisconnectAndGoingToTitle
        {
            get
            {
                return MessageDataLoader.Instance.GetString(MessageDataSheetNames.SYSM, disconnectAndGoingToTitleId);
            }
        }
    }

    #region network helper

    /// <summary>
    /// Subscribes to MainSystem.OnUpdate when built and unsubscribes on Dispose, in both cases only
    /// if MainSystem exists at that moment.
    /// </summary>
    class NetworkUpdater : IDisposable
    {
        public NetworkUpdater()
        {
            if (null != MainSystem.Instance)
            {
                MainSystem.Instance.OnUpdate += Update;
            }
        }

        /// <summary>
        /// The empty default delegate lets Update invoke OnUpdate with no null check.
        /// </summary>
        public event Action OnUpdate = () => { };

        public void Dispose()
        {
            if (null != MainSystem.Instance)
            {
                MainSystem.Instance.OnUpdate -= Update;
            }
        }

        public void Update()
        {
            // With a WaitSpan set, ticks before NextUpdateTime return early. The first tick runs
            // at once because NextUpdateTime starts null. Example: with 200 ms, a run at time t
            // skips all ticks until t+200 ms.
            if (this.WaitSpan != null)
            {
                if (this.NextUpdateTime != null && DateTime.Now < this.NextUpdateTime)
                {
                    return;
                }
                this.NextUpdateTime = this.WaitSpan != null
                    ? (DateTime?)(DateTime.Now + this.WaitSpan)
                    : null;
            }

            this.OnUpdate();
        }

        /// <summary>
        /// Null disables throttling. A NextUpdateTime left over from an earlier span is not
        /// consulted while this is null.
        /// </summary>
        public TimeSpan? WaitSpan { get; set; }
        DateTime? NextUpdateTime { get; set; }
    }

    #endregion

    /// <summary>
    /// Measured in seconds against Time.time, and also passed to TitleScene.DoLogin on an
    /// interserver warp.
    /// </summary>
    const float HeartbeatSpan = 10.0f;
    static CGmClCli _Instance;
    bool _suppressDisconnectedDialog;
    string signedKey;
    bool reconnect;
    CGmClCli.NetworkUpdater _networkUpdater = null;
    float lastHeartbeatTime;
    string flowText = String.Empty;
    float lastFlowUpdated;
}
