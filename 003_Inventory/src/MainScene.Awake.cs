/*
 * Sets up the main scene when it wakes, but only if a MainSystem already exists. It first builds
 * the shared pieces: the window priority queue, the DarkenStack and the raid result controller. It
 * then registers this scene as the singleton and reads the inter-scene parameter to tell a
 * continue-login entry from a plain warp. Next it subscribes scene handlers to the game-server
 * receive events. It then loads the target floor's map, music and preload data, and wires each
 * main-menu click to a window or a server request. The order matters: Darken must exist before the
 * controller and menu handlers capture it, and warpInfo must be set before the floor lookup.
 */
using System;
using System.Collections.Generic;
using Aiming.IteratorTasks;
using Garvoria.EffectX;
using SolteRex;
using Raid;
using UnityEngine;

public sealed partial class MainScene : MonoBehaviour
{
    private void Awake()
    {
        // When no MainSystem exists, the start scene is loaded and Awake returns at once. Every
        // later step dereferences MainSystem.Instance, so none of them may run in that case.
        if (MainSystem.Instance == null)
        {
            Application.LoadLevel(MainSystem.StartSceneName);
            return;
        }

        // Each camera that NGUITools reports as active is registered with FollowCamera's UI camera
        // cache, once per camera.
        foreach (var camera in NGUITools.FindActive<Camera>())
        {
            FollowCamera.AddCameraForUICameraCache(camera);
        }

        // Input starts blocked, and nothing in this method unblocks it.
        InputBlock = true;

        // 優先度付きキュー作成.
        windowQueue = new PriorityQueue<PriorityWindow>();

        // The DarkenStack is built before anything that captures it: the raid result controller,
        // the town handler and the logout handler. When it times out, the game returns to the
        // title with a disconnection message taken from the SYSM sheet.
        Darken = new DarkenStack(_waiter);
        Darken.OnTimeout += (_) =>
        {
            MainSystem.Instance.ReturnTitleByDisconnected(
                MessageDataLoader.Instance.GetString(MessageDataSheetNames.SYSM, new MessageDataId(180, 0, 2)));
        };

        // A missing revival window is only logged; Awake carries on with the null field.
        if (null == _revivalWindow)
        {
            Debug.LogError("_revivalWindow is null");
        }

        if (null == _raidRevivalWindow)
        {
            Debug.LogError("_raidRevivalWindow is null");
        }

        // A second MainScene throws here. Instance is assigned only after this check, so the
        // existing registration is kept.
        if (Instance != null)
        {
            throw new DuplicatedSingletonInstanceException();
        }

        Instance = this;

        // The parameter may be a continue-login message, which carries its own warp, or a bare
        // GmsvWarp. The `as` casts give null for any other type, so continueLogin and warpInfo can
        // both end up null.
        continueLogin = MainSystem.Instance.InterSceneParameter as GmsvContinueLoginOK;
        warpInfo =
            continueLogin != null
            ? continueLogin.warp
            : MainSystem.Instance.InterSceneParameter as GmsvWarp;

        // Mission result flags only take effect on a continue-login entry. For example, if
        // IsMissionClearedWhenContinue is true but the parameter was a plain GmsvWarp,
        // isMissionClearedWhenContinue is set to false and _resultInfo is not copied. If both
        // flags are set, the cleared one wins because of the else-if.
        if (MainSystem.Instance.IsMissionClearedWhenContinue ||
            MainSystem.Instance.IsMissionFailedWhenContinue)
        {
            bool resultBroadcastBeforeWarp = (null != continueLogin);

            if (resultBroadcastBeforeWarp)
            {
                if (null != MainSystem.Instance.ResultInfo)
                {
                    _resultInfo = MainSystem.Instance.ResultInfo;
                }
            }

            if (MainSystem.Instance.IsMissionClearedWhenContinue)
            {
                isMissionClearedWhenContinue = resultBroadcastBeforeWarp;
            }
            else if (MainSystem.Instance.IsMissionFailedWhenContinue)
            {
                isMissionFailedWhenContinue = resultBroadcastBeforeWarp;
            }
        }

        // These one-shot values on MainSystem are cleared whatever branch ran above, so they are
        // never seen by a later scene entry.
        MainSystem.Instance.IsMissionFailedWhenContinue = false;
        MainSystem.Instance.IsMissionClearedWhenContinue = false;
        MainSystem.Instance.ResultInfo = null;

        // The controller shares Darken, and it must exist before the raid final result and raid
        // error events below are bound to its methods.
        raidFinalResultWindowController =
            new RaidFinalResultWindowController(raidFinalResultWindowPrefab, Darken);

        ShowQuestEffectQuestNo = new QuestNo(0);

        // ゲームサーバ受信ハンドラをセットする.
        CGmClCli.Instance.OnRecvGmsvOccur += OccurReceived;
        // Each handler is added with += on the CGmClCli singleton; nothing in this method removes
        // any of them.
        CGmClCli.Instance.OnRecvGmsvPreloadData += PreloadDataReceived;
        CGmClCli.Instance.OnRecvGmsvOpenResultWindowRequest += OpenResultReceived;
        CGmClCli.Instance.OnRecvGmsvResultInfo += ResultInfoReceived;
        CGmClCli.Instance.OnRecvGmsvRequestOpenAreaMap += OpenAreaMapReceived;
        CGmClCli.Instance.OnRecvGmsvWarp += WarpReceived;
        CGmClCli.Instance.OnRecvGmsvReturnToGuildTop += ReturnToGuildTopReceived;
        CGmClCli.Instance.OnRecvGmsvReturnToTown += ReturnToTownReceived;
        CGmClCli.Instance.OnRecvGmsvResponseToRequestWarp += RecvGmsvResponseToRequestWarp;
        CGmClCli.Instance.OnRecvGmsvPlayerAppear += PlayerAppearReceived;
        CGmClCli.Instance.OnRecvGmsvAppointmentTimeNotify += RecvGmsvAppointmentTimeNotify;
        CGmClCli.Instance.OnRecvGmsvGuildLobbyEntryFailure += RecvGmsvGuildLobbyEntryFailure;
        CGmClCli.Instance.OnRecvGmsvReturnTownByCompulsionNotify += RecvGmsvReturnTownByCompulsionNotify;
        CGmClCli.Instance.OnRecvGmsvReceiveQuestRewardReply += ReceiveQuestRewardReply;
        CGmClCli.Instance.OnRecvGmsvAcceptQuestReply += ReceiveAcceptQuestReply;
        CGmClCli.Instance.OnRecvGmsvAutoAcceptedQuest += ReceiveAutoAcceptedQuest;
        CGmClCli.Instance.OnRecvGmsvClearedQuestConditionalNotify += ReceiveClearedQuestConditionalNotify;
        CGmClCli.Instance.OnRecvGmsvClearableQuestNotify += ReceiveClearableQuestNotify;
        CGmClCli.Instance.OnRecvGmsvShowLoginBonusCondition += ShowLoginBonusWindow;
        CGmClCli.Instance.OnRecvGmsvWaitByLeaderInDungeon += ShowWaitingByLeaderInDungeon;
        CGmClCli.Instance.OnRecvGmsvReturnToTownRequestResponse += RecvGmsvReturnToTownRequestResponse;
        CGmClCli.Instance.OnRecvGmsvFailToEnterToPvPLobby += ReceiveFailToEnterToPvPLobby;
        CGmClCli.Instance.OnRecvGmsvFailToEnterFloorAfterCleared += ReceiveFailToEnterFloorAfterCleared;
        CGmClCli.Instance.OnRecvGmsvChaseWarpState += ReceiveChaseWarpState;
        CGmClCli.Instance.OnRecvGmsvKickingOutOfLobbyByAutomation += ReceiveKickingOutOfLobbyByAutomation;
        CGmClCli.Instance.OnRecvGmsvNotifyDyingDemonLordHuman += ReceiveNotifyDyingDemonLordHuman;
        CGmClCli.Instance.OnRecvGmsvDisableToControllForTeleport += ReceiveDisableToControllForTeleport;
        CGmClCli.Instance.OnRecvGmsvEnableToControllForTeleport += ReceiveEnableToControllForTeleport;
        CGmClCli.Instance.OnRecvGmsvFixedCameraPoint += FixedCameraPoint;
        CGmClCli.Instance.OnRecvGmsvSetCameraDistance += SetCameraDistance;
        CGmClCli.Instance.OnRecvGmsvFadeOutByTeleportGrid += FadeOutByTeleportGrid;
        CGmClCli.Instance.OnRecvGmsvFadeInByTeleportGrid += FadeInByTeleportGrid;
        CGmClCli.Instance.OnRecvGmsvUnlockedSlotList += UpdateUnlockedSlots;
        CGmClCli.Instance.OnRecvGmsvPvPWatchWarpFailure += ReceiveGmsvPvPWatchWarpFailure;
        CGmClCli.Instance.OnRecvGmsvRaidTimeoutResult += RecvRaidTimeoutResult;
        // The raid final result and its error notice go straight to the controller built above
        // rather than to MainScene methods.
        CGmClCli.Instance.OnRecvGmsvRaidFinalResult += raidFinalResultWindowController.ShowRaidFinalResult;
        CGmClCli.Instance.OnRecvGmsvEntryingRaidBattleFailureForWarp += EntryingFailure.ReceiveEntryingRaidBattleFailureForWarp;
        CGmClCli.Instance.OnRecvGmsvNotifyRaidFinalResultError += raidFinalResultWindowController.RecvNotifyRaidFinalResultError;
        CGmClCli.Instance.OnRecvGmsvIsGachaTutorialCheckResult += OnRecvGmsvIsGachaTutorialCheckResult;
        CGmClCli.Instance.OnRecvGmsvRaidDamageReachedNotification += RecvNofiticationDamageReached;
        CGmClCli.Instance.OnRecvGmsvRaidObtainDamageRewardNotification += RecvNotificationDamageRewardObtained;
        CGmClCli.Instance.OnRecvGmsvOverMaxStamina += RecieveGmsvOverMaxStamina;
        CGmClCli.Instance.OnRecvGmsvNotEnoughStamina += RecieveGmsvNotEnoughStamina;

        // With a warp, the floor map comes from m_floorId and the server's preload data is set up.
        // Without one, only the fader's fade-in starts.
        if (warpInfo != null)
        {
            CurrentMap = AreaMapDataLoader.Instance.Maps[warpInfo.m_charWarp.m_floorId];
            IsWaveDungeon = false;
            // A dungeon id of 0 skips the dungeon lookup. An unknown id yields null from
            // GetOrDefault, so IsWaveDungeon stays false. Only a WAVE-mode dungeon gets a wave
            // controller, created as a child of this object and given the dungeon data.
            if (warpInfo.m_dungeonId != 0)
            {
                var dungeon = AreaMapDataLoader.Instance.Dungeons.GetOrDefault(warpInfo.m_dungeonId);
                if (dungeon != null && dungeon.DungeonMode == e_DungeonMode.WAVE)
                {
                    var waveDungeonController = waveDungeonControllerPrefab.InstantiateAsChildOf(gameObject);
                    waveDungeonController.SetDungeonData(dungeon);
                    IsWaveDungeon = true;
                }
            }

            // Players of the Opening class get no map theme here (the opening movie starts it).
            if (COwnPlayerData.Instance.PlayerClass != e_Class.Opening)
            {
                // The theme played is the BGM id of the CurrentMap just looked up.
                SoundManager.Instance.PlayTheme(CurrentMap.BgmId);
            }

            // A fresh warp asks the server for preload data by floor UID and watch flag; the reply
            // arrives through PreloadDataReceived, which was subscribed above. A continue-login
            // already carries its preload data, so the same handler is called directly with it.
            if (null == continueLogin)
            {
                CGmClCli.Instance.sendGmsvRequestPreloadData(new GmsvRequestPreloadData
                {
                    m_floorUID = warpInfo.m_charWarp.m_floorUID,
                    m_isWatching = IsWatchMap()
                });
            }
            else
            {
                PreloadDataReceived(continueLogin.preload);
            }

            // The floor clock origin is set to the server time carried by the warp.
            MainSystem.Instance.ClockSynchronizer.FloorTimeOrigin = warpInfo.m_charWarp.m_serverTime;
        }
        else
        {
            MainSystem.Instance.Fader.StartFadeIn();
        }

        // This subscription comes after the warp handling rather than with the other receive
        // handlers above.
        CGmClCli.Instance.OnRecvGmsvLobbyMemberStatus += InitializeLobby;

        // The cleared-mission cache load runs as a Unity coroutine on this scene.
        StartCoroutine(ClearedMissionCache.Load(false));

        // Town click: in a PvP map a confirmation dialog appears first. Elsewhere the dropped
        // treasure boxes are checked; if any exist the back-town dialog is shown instead, and
        // otherwise run executes directly.
        MainMenu.OnClickTown += () =>
        {
            System.Action run = () =>
            {
                // When the own player exists, its dropped treasure box cache is loaded on a
                // CoroutineRunner and the result is handed to treasureBoxLostMessage. The
                // return-to-town request is sent whether or not the player exists.
                var p = CharManager.Instance.OwnPlayer;
                if (p != null)
                {
                    DroppedTreasureBoxCache.Load(false).OnComplete(x =>
                    {
                        p.treasureBoxLostMessage(x.Result);
                    }).Start(new CoroutineRunner(this));
                }

                CGmClCli.Instance.sendGmsvReturnToTownRequest(new GmsvReturnToTownRequest());

                // Each run pushes one more Darken level after sending the request.
                Darken.Push();
            };

            if (IsPvPMap())
            {
                // ヤメる確認ダイアログ.
                CommonWindow.BasicDialogCreateParam param = new CommonWindow.BasicDialogCreateParam
                {
                    parent = Anchor.gameObject,
                    offsetZ = -1.0f,
                    mainText = MessageDataLoader.Instance.GetString(
                            MessageDataSheetNames.PVP_, new MessageDataId(200, 0, 0)),
                    buttons = new List<CommonWindow.ButtonCreateParam>
                    {
                        new CommonWindow.ButtonCreateParam
                        {
                            // The first button confirms: it runs the return sequence and then
                            // closes the dialog. The second button only closes it.
                            text = MessageDataLoader.Instance.GetString(
                                MessageDataSheetNames.WNDW, new MessageDataId(0, 0, 4)),
                            onButtonClicked = (w) =>
                            {
                                run();
                                w.CloseDestroyDialogBackground();
                            }
                        },
                        new CommonWindow.ButtonCreateParam
                        {
                            text = MessageDataLoader.Instance.GetString(
                                MessageDataSheetNames.WNDW, new MessageDataId(0, 0, 5)),
                            onButtonClicked = (w) => w.CloseDestroyDialogBackground()
                        }
                    }
                };

                // The dialog is built asynchronously and driven by this MonoBehaviour through a
                // CoroutineRunner.
                CommonWindow.CreateAsync(param).Start(new CoroutineRunner(this));
            }
            else
            {
                // The cache result decides the branch: any dropped box diverts to the back-town
                // dialog, so run is not reached from this path.
                DroppedTreasureBoxCache.Load(false).OnComplete(c =>
                {
                    CTreasureBox treasureBoxes = c.Result.droppedTreasureBoxes;
                    if (treasureBoxes.HasAnyTreasureBoxes)
                    {
                        InstantiateBackTownDialog();
                    }
                    else
                    {
                        run();
                    }
                }).Start(new CoroutineRunner(this));
            }
        };

        MainMenu.OnClickMap += () => OpenWorldMap();
        MainMenu.OnClickEquip += () => OpenInventoryWindow(Inventory.InventoryRootWindow.PageType.Equip);
        MainMenu.OnClickSynthesis += () => OpenInventoryWindow(Inventory.InventoryRootWindow.PageType.Synthesis);
        MainMenu.OnClickGem += () => OpenInventoryWindow(Inventory.InventoryRootWindow.PageType.Gem);
        MainMenu.OnClickStorage += () => OpenInventoryWindow(Inventory.InventoryRootWindow.PageType.Storage);
        MainMenu.OnClickDungeon += () => OpenDungeonListWindow();
        MainMenu.OnClickPartyLobby += () => TryToEnterPartyLobby();
        MainMenu.OnClickMypage += () => OpenMypage(COwnPlayerData.Instance.Uid);
        MainMenu.OnClickSkill += () => OpenSkillWindow();
        MainMenu.OnClickTreasureBox += () => OpenTreasureBoxWindow();
        // Logout sends the request first, then subscribes the reply handler, then pushes Darken.
        MainMenu.OnClickLogout += () =>
        {
            CGmClCli.Instance.sendGmsvCharLogout(new GmsvCharLogout
            {
                m_uid = COwnPlayerData.Instance.Uid
            });

            CGmClCli.Instance.OnRecvGmsvCharLogoutRep += RecvGmsvCharLogoutRep;

            Darken.Push();
        };
        MainMenu.OnClickLobby += (roomNo) => TryToEnterLobby(roomNo);
        MainMenu.OnClickMember += () =>
        {
            // The guild cache is loaded first so that the guild UID is available for the member
            // list request.
            GuildCache.Load(false).OnComplete(x =>
            {
                GameObject guildMemberWindow =
                    guildMemberPrefab.InstantiateAsChildOf(Anchor);

                guildMemberWindow.GetComponent<GuildMemberWindow>().
                sendGmsvGuildMemberListRequest(x.Result.guildData.guildUID);

                // Windows opened from the menu sit at negative z relative to Anchor: -100 here,
                // -30 and -10 further down. Using += keeps the prefab's own x and y.
                guildMemberWindow.transform.localPosition +=
                    new Vector3(0.0f, 0.0f, -100.0f);
            }).Start(new CoroutineRunner(this));
        };
        MainMenu.OnClickCharaSearch += () =>
        {
            GameObject charaSearch = null;
            charaSearch = charaSearchPrefab.InstantiateAsChildOf(Anchor);
            charaSearch.transform.localPosition +=
                new Vector3(0.0f, 0.0f, -100.0f);
        };
        MainMenu.OnClickGuildSearch += () => ShowGuildSearchWindow();
        MainMenu.OnClickDropout += () => GuildCache.Load(false).OnComplete(x => DropoutWindow()).Start(new CoroutineRunner(this));
        MainMenu.OnClickDetail += () => GuildCache.Load(false).OnComplete(x =>
        {
            // When there is no guild data, no detail window is created.
            if (x.Result.guildData == null) return;

            var creator =
                new GuildDetailCreator(guildDetailPrefab.GetComponent<GuildDetail>(),
                                       null, Anchor.gameObject, new Vector3(0, 0, -100));
            creator.ShowGuildDetail(x.Result.guildData.guildUID);
        }).Start(new CoroutineRunner(this));
        MainMenu.OnClickRanking += () => OpenGuildRankingWindow();
        MainMenu.OnClickGuildSetting += () =>
        {
            // A missing prefab is only logged; the instantiate call below still runs.
            if (null == guildSettingPrefab)
            {
                Debug.LogError("guildSettingPrefab is null");
            }

            GameObject guildSetting = null;
            guildSetting = guildSettingPrefab.InstantiateAsChildOf(Anchor);
            guildSetting.transform.localPosition +=
                new Vector3(0.0f, 0.0f, -100.0f);
        };
        MainMenu.OnClickInvitationList += () =>
        {
            if (null == guildInvitationListPrefab)
            {
                Debug.LogError("guildInvitationListPrefab is null");
            }

            GameObject invitationList = null;
            invitationList = guildInvitationListPrefab.InstantiateAsChildOf(Anchor);
            invitationList.transform.localPosition +=
                new Vector3(0.0f, 0.0f, -100.0f);
        };
        MainMenu.OnClickMission += () =>
        {
            GameObject msg = null;
            msg = guildInvitationMessagePrefab.InstantiateAsChildOf(Anchor);
            msg.transform.localPosition +=
                new Vector3(0.0f, 0.0f, -100.0f);
        };
        MainMenu.OnClickQuest += () => OpenQuestWindow();
        MainMenu.OnClickShop += () => InstantiateChargeVLPointView(Anchor);
        MainMenu.OnClickGacha += () =>
        {
            // The gacha window is placed at the Anchor origin with no z offset.
            var go = _newGachaWindowPrefab.InstantiateAsChildOf(Anchor).transform;

            go.localPosition = new Vector3(0.0f, 0.0f, 0.0f);
        };
        MainMenu.OnClickCode += () =>
        {
            var codeWindow = _codeWindowPrefab.InstantiateAsChildOf(Anchor);
            // Each instantiated window is renamed to a fixed name.
            codeWindow.name = "CodeWindow";
            codeWindow.transform.localPosition = new Vector3(0f, 0f, -30f);
        };
        MainMenu.OnClickSetting += () =>
        {
            var settingWindow = _settingWindowPrefab.InstantiateAsChildOf(Anchor);
            settingWindow.name = "SettingWindow";
            settingWindow.transform.localPosition = new Vector3(0.0f, 0.0f, -30.0f);
        };
        MainMenu.OnClickCoinShop += () =>
        {
            var coinShopWindow = _coinShopWindowPrefab.InstantiateAsChildOf(Anchor);
            coinShopWindow.transform.localPosition = new Vector3(0.0f, 0.0f, -30.0f);
        };
        MainMenu.OnClickHelp += () =>
        {
            // The help URI is looked up under "HelpURI" with no query parameter.
            var uri = new URIResourceLoader().GetURI("HelpURI", null);

            OpenHelpWindow(uri);
        };
        MainMenu.OnClickInquiry += () =>
        {
            // The key is built from the text "AccountUID=<account>&CUID=<character>", for example
            // "AccountUID=12&CUID=34". That text is UTF-8 encoded, Base64 encoded, prefixed with
            // SaltForWebAPI, and finally URL-escaped, because Base64 output can contain '+', '/'
            // and '='.
            var key = WWW.EscapeURL(
                        WebWindow.SaltForWebAPI + Convert.ToBase64String(
                            System.Text.Encoding.UTF8.GetBytes(
                                String.Format("AccountUID={0}&CUID={1}",
                                              CGmClCli.Instance.accoundUID.ToString(),
                                              COwnPlayerData.Instance.Uid.ToString()))));

            var resource = new URIResourceLoader();
            // The escaped key is passed to the URI loader as the "key" query pair of the inquiries
            // URI.
            var uri = resource.GetURI("InquiriesURI",
                                      new KeyValuePair<string, string>("key", key));

            // The web view's title comes from the MENU message sheet.
            OpenWebView(
                MessageDataLoader.Instance.GetString(
                    MessageDataSheetNames.MENU, new MessageDataId(10, 1, 0)), uri);
        };
        MainMenu.OnClickPresent += () =>
        {
            var mailWindow = _presentBoxPrefab.InstantiateAsChildOf(Anchor);
            mailWindow.name = "PresentBoxWindow";
            mailWindow.transform.localPosition = new Vector3(0.0f, 0.0f, -10.0f);
        };
        MainMenu.OnClickPost += () =>
        {
            var postWindow = _mailPostPrefab.InstantiateAsChildOf(Anchor);
            postWindow.name = "MailPostWindow";
            // Vector3.back * 10 is (0, 0, -10), the same depth as the present box window.
            postWindow.transform.localPosition = Vector3.back * 10;
        };

        // デバッグコマンド入力切替.
        var open = DebugSuite.Instance.GetOptionEnabled("DebugCommandEnabled", false);
        // The debug command control is created only when the "DebugCommandEnabled" option is on;
        // it defaults to false.
        if (open)
        {
            InstantiateDebugCommandControl();
        }

        // The PvP schedule is pulled when a banner can be shown or when the scene is a lobby.
        if (PvPBannerController.ShowableBanner || IsLobby())
        {
            PvPSchedule.Pull();
        }

        // Watch-mode setup runs only on watch maps, the same check used for the preload request.
        if (IsWatchMap())
        {
            InitializeWatching();
        }

        // Raid maps also get the realtime ranking view under Anchor.
        if (IsRaidMap())
        {
            raidRealtimeRankingPrefab.InstantiateAsChildOf(Anchor.gameObject);
        }

        // The announcement receiver wraps the announcer, and its schedule handler is the last
        // subscription made in Awake.
        announceReceiver = new AnnouncementReceiver(announcer);
        CGmClCli.Instance.OnRecvGmsvAnnouncementSchedule += announceReceiver.ReceiveAnnoucement;
    }
}
