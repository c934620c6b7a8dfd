/*
 * Drives the main scene's move from picking a map to arriving on it, and the preload that follows
 * the arrival. Opening a map builds a map view controller whose selection callback sends a stamina
 * check, guarded by DoesTappedAreaIcon so only one check is pending at a time; the stamina, potion
 * and confirm replies reset that guard and remove the pair of stamina/potion handlers. The confirm
 * reply shows yes/no dialogs and then sends a party destination choice or a warp request.
 * Darken.Push before a request is paired with a Darken.Pop in the matching reply handler. The
 * preload reply queues model, hair and map loads, runs them two at a time while counting progress,
 * then tells the server the warp has finished.
 */
using Aiming.IteratorTasks;
using Garvoria;
using SolteRex;
using System;
using System.Collections.Generic;
using System.Linq;
using BattleUI;
using UIAPGauge;
using UnityEngine;

public sealed partial class MainScene : MonoBehaviour
{
    /// <summary>
    /// Nothing opens unless prevFloorId resolves to a map and that map's ParentAreaId resolves to
    /// an area; both lookups must succeed before the controller is created.
    /// </summary>
    private void OpenAreaMapReceived(GmsvRequestOpenAreaMap param)
    {
        var prevMapId = param.prevFloorId;

        if (AreaMapDataLoader.Instance.Maps.TryGetValue(prevMapId, out var dstMap)
            && AreaMapDataLoader.Instance.Areas.TryGetValue(dstMap.ParentAreaId, out var dstArea))
        {
            StartCoroutine(CreateMapViewControllerAsync()
                .ContinueWithTask(_ =>
                {
                    // GetOrDefault gives null when dstMap.NextMapId is not in Maps, and that null
                    // case is handled by both checks below.
                    var nextMap =
                        AreaMapDataLoader.Instance.Maps.GetOrDefault(dstMap.NextMapId);

                    //ボスマップはエリア情報を表示せず直接飛ぶ
                    if (nextMap != null && nextMap.BossMap)
                    {
                        // The guard is cleared first so the direct boss warp is not dropped by
                        // sendGmsvResponseToRequestWarp if an earlier tap left it set.
                        DoesTappedAreaIcon = false;
                        sendGmsvResponseToRequestWarp(nextMap.Id, param.isParty);
                        // No selection is needed, so the controller is closed at once; returning
                        // Task.Empty lets the continuation chain complete normally.
                        _.Close();
                        return Task.Empty();
                    }

                    _.OnMapSelected += sendGmsvResponseToRequestWarp;
                    // Closing the map leads to the encountered players dialog, which ends in a
                    // return to town whether or not any players are listed.
                    _.OnClickClose += (m) =>
                    {
                        OpenEncounteredPlayersDialog(_.transform.parent.gameObject);
                    };
                    _.IsLeader = param.isLeader;
                    _.IsParty = param.isParty;

                    // If dstMap is itself a boss map or has no next map, only the world map is
                    // shown; otherwise the area window for dstArea is opened on top of it, focused
                    // on prevMapId.
                    if (dstMap.BossMap || nextMap == null)
                        return _.OpenWorldMapAsync(param.showingBreakup);
                    else
                        return _.OpenWorldMapAsync(param.showingBreakup)
                            .ContinueWithTask(mv =>
                                mv.OpenAreaWindowAsync(dstArea, prevMapId, param.showingBreakup));
                }));
        }
    }

    public void OpenWorldMap()
    {
        // Resetting the guard here lets a map the user opens send a selection even if an earlier
        // check never got a reply.
        DoesTappedAreaIcon = false;
        StartCoroutine(CreateMapViewControllerAsync()
            .ContinueWithTask(m =>
            {
                m.OnMapSelected += sendGmsvResponseToRequestWarp;
                return m.OpenWorldMapAsync();
            }));
    }

    /// <summary>
    /// The first call sets the guard and sends the check; further calls return at once until one of
    /// the reply handlers clears it.
    /// </summary>
    private void sendGmsvResponseToRequestWarp(MapId mapId, bool isParty)
    {
        if(DoesTappedAreaIcon)
        {
            return;
        }
        DoesTappedAreaIcon = true;
        var req = new GmsvHaveNeedfulStaminaOfSelectedAreaMap
        {
            m_cuid = COwnPlayerData.Instance.Uid,
            m_mapId = mapId,
            m_isParty = isParty
        };
        if (CGmClCli.Instance == null)
        {
            return;
        }
        var cli = CGmClCli.Instance;
        // Whichever of these two replies arrives, its handler removes both subscriptions, so
        // repeated selections do not stack handlers on the client.
        cli.OnRecvGmsvStaminaPaymentInformation += RecvGmsvStaminaPaymentInformation;
        cli.OnRecvGmsvConfirmUseAPPotion += RecvGmsvConfirmUseAPPotion;
        CGmClCli.Instance.sendGmsvHaveNeedfulStaminaOfSelectedAreaMap(req);
    }

    /// <summary>
    /// Server reply approving a warp. For a non-boss or missing NextMap the user confirms through a
    /// dialog; for a boss NextMap the warp request is sent at once with no dialog.
    /// </summary>
    public void ConfirmWarpToAreaMap(GmsvConfirmWarpToAreaMap message)
    {
        var mapId = message.m_mapId;

        MessageDataSheet menuPhrase1 = MessageDataLoader.Instance.FindSheet(MessageDataSheetNames.SYSM);
        if (NextMap == null || !NextMap.BossMap)
        {
            // The two format arguments are the target map's name and its Stamina cost, taken from
            // the same Maps entry as mapSrcData.
            var messege_dialog = string.Format(menuPhrase1.GetString(new MessageDataId(120, 0, 16)), AreaMapDataLoader.Instance.Maps[mapId].Name, (AreaMapDataLoader.Instance.Maps[mapId].Stamina));

            var mapSrcData = AreaMapDataLoader.Instance.Maps[mapId];
            // Runs only after the user accepts. The Darken pushed here is popped by
            // RecieveGmsvResultToSelectNextDestinationOfParty for a party, or by WarpReceived or a
            // failed RecvGmsvResponseToRequestWarp when alone.
            Action onConfirm = () =>
            {
                Darken.Push();

                if (message.m_isParty)
                {
                    CGmClCli.Instance.OnRecvGmsvResultToSelectNextDestinationOfParty += RecieveGmsvResultToSelectNextDestinationOfParty;
                    CGmClCli.Instance.sendGmsvSelectNextDestinationOfParty(new GmsvSelectNextDestinationOfParty
                    {
                        mapId = mapId
                    });
                }
                else
                {
                    // Any earlier reserver is disposed before being replaced, so only one holds a
                    // pending stamina value, built from this map's Stamina.
                    if (apAnimationReserverOnServerWarp != null)
                        apAnimationReserverOnServerWarp.Dispose();

                    apAnimationReserverOnServerWarp = new AnimationReserverOnServerWarp(mapSrcData.Stamina);

                    CGmClCli.Instance.sendGmsvRequestWarp(new GmsvRequestWarp
                    {
                        m_uid = COwnPlayerData.Instance.Uid,
                        m_uMapId = mapId
                    });
                }
            };
            Basic2ButtonDialog.CreateSimpleYesNoDialog(
                menuPhrase1.GetString(new MessageDataId(1, 1, 0)),
                messege_dialog,
                500,
                () =>
                {
                    // With showCautionDialog set, a second yes/no dialog must also be accepted
                    // before onConfirm runs.
                    if (message.showCautionDialog)
                    {
                        Basic2ButtonDialog.CreateSimpleYesNoDialog(
                        DungeonRoomMessageId.GetMessage(DungeonRoomMessageId.MessageID.CaptionConfirm),
                        DungeonRoomMessageId.GetMessage(DungeonRoomMessageId.MessageID.CautionMessage),
                        500,
                        onConfirm);
                    }
                    else
                    {
                        onConfirm();
                    }
                });
        }
        else
        {
            Darken.Push();

            CGmClCli.Instance.sendGmsvRequestWarp(new GmsvRequestWarp
            {
                m_uid = COwnPlayerData.Instance.Uid,
                m_uMapId = mapId
            });
        }

        // This cleanup runs in both branches right after the dialog is created, not after the user
        // answers it.
        DoesTappedAreaIcon = false;
        var cli = CGmClCli.Instance;
        cli.OnRecvGmsvStaminaPaymentInformation -= RecvGmsvStaminaPaymentInformation;
        cli.OnRecvGmsvConfirmUseAPPotion -= RecvGmsvConfirmUseAPPotion;
    }

    /// <summary>
    /// One-shot handler: it unsubscribes itself, clears the guard and pops the Darken pushed in
    /// onConfirm for the party path.
    /// </summary>
    private void RecieveGmsvResultToSelectNextDestinationOfParty(GmsvResultToSelectNextDestinationOfParty param)
    {
        CGmClCli.Instance.OnRecvGmsvResultToSelectNextDestinationOfParty -= RecieveGmsvResultToSelectNextDestinationOfParty;
        DoesTappedAreaIcon = false;
        Darken.Pop();
    }

    /// <summary>
    /// Only resets the guard and removes both stamina/potion handlers; no dialog or Darken change
    /// happens here.
    /// </summary>
    private void RecieveGmsvOverMaxStamina(GmsvOverMaxStamina param)
    {
        DoesTappedAreaIcon = false;
        var cli = CGmClCli.Instance;
        cli.OnRecvGmsvStaminaPaymentInformation -= RecvGmsvStaminaPaymentInformation;
        cli.OnRecvGmsvConfirmUseAPPotion -= RecvGmsvConfirmUseAPPotion;
    }

    /// <summary>
    /// Same cleanup as the over-max case, leaving the map open for another selection.
    /// </summary>
    private void RecieveGmsvNotEnoughStamina(GmsvNotEnoughStamina param)
    {
        DoesTappedAreaIcon = false;
        var cli = CGmClCli.Instance;
        cli.OnRecvGmsvStaminaPaymentInformation -= RecvGmsvStaminaPaymentInformation;
        cli.OnRecvGmsvConfirmUseAPPotion -= RecvGmsvConfirmUseAPPotion;
    }

    /// <summary>
    /// The dialog is parented to Instance.Anchor with offsetZ -10 and run in the global context
    /// rather than on this scene's coroutines.
    /// </summary>
    private void ShowWaitingByLeaderInDungeon(GmsvWaitByLeaderInDungeon param)
    {
        MessageDataSheet sysmSheet = MessageDataLoader.Instance.FindSheet(MessageDataSheetNames.SYSM);
        var createParam = new CommonWindow.BasicDialogCreateParam
        {
            parent = Instance.Anchor.gameObject,
            title = sysmSheet.GetString(new MessageDataId(90, 2, 5)),
            mainText = sysmSheet.GetString(new MessageDataId(90, 2, 4)),
            offsetZ = -10f,
        };
        CommonWindow.CreateAsync(createParam).RunInGlobalContext();
    }

    /// <summary>
    /// Removes both handlers, so the potion handler cannot also fire later for the same request.
    /// </summary>
    private void RecvGmsvStaminaPaymentInformation(GmsvStaminaPaymentInformation param)
    {
        DoesTappedAreaIcon = false;
        var cli = CGmClCli.Instance;
        cli.OnRecvGmsvConfirmUseAPPotion -= RecvGmsvConfirmUseAPPotion;
        cli.OnRecvGmsvStaminaPaymentInformation -= RecvGmsvStaminaPaymentInformation;
    }

    /// <summary>
    /// Mirror of RecvGmsvStaminaPaymentInformation; either reply ends the pending check.
    /// </summary>
    private void RecvGmsvConfirmUseAPPotion(GmsvConfirmUseAPPotion param)
    {
        DoesTappedAreaIcon = false;
        var cli = CGmClCli.Instance;
        cli.OnRecvGmsvConfirmUseAPPotion -= RecvGmsvConfirmUseAPPotion;
        cli.OnRecvGmsvStaminaPaymentInformation -= RecvGmsvStaminaPaymentInformation;
    }

    /// <summary>
    /// Only failures are handled here: the result is logged and the Darken from onConfirm is
    /// popped; on success WarpReceived pops it instead.
    /// </summary>
    private void RecvGmsvResponseToRequestWarp(GmsvResponseToRequestWarp Param)
    {
        if (e_RequestWarpResult.Success != Param.m_result)
        {
            Debug.LogError("WarpError:" + Param.m_result);
            Darken.Pop();
        }
    }

    /// <summary>
    /// Fetches recent encounters for the own player. With at least one, the dialog is shown, its
    /// buttons wired, and the town warp waits until the dialog is destroyed; with none, the town
    /// warp starts at once.
    /// </summary>
    public void OpenEncounteredPlayersDialog(GameObject anchor)
    {
        MyPageData.Instance.FetchEncounterDataAsync(COwnPlayerData.Instance.Uid)
            .OnComplete(encounter =>
            {
                if (encounter.Result.Count() > 0)
                {

                    _mypageWindowPrefab.RecentlyEncounteredPlayersDialogPrefab.InstantiateShowAsync(anchor, COwnPlayerData.Instance.Uid)
                        .OnComplete(t =>
                        {
                            // The greeting prefab and default message are resolved once and shared
                            // by both greet callbacks.
                            SendGreetingDialog mypagePrefab = _mypageWindowPrefab.SendAllGreetingDialogPrefab;
                            var defaultMessage = MessageDataLoader.Instance.GetString(MessageDataSheetNames.SYSM, new MessageDataId(110, 1, 9));
                            // A single greeting wraps the one player in a one-element array so it
                            // uses the same InstantiateShowAsync as greet-all.
                            t.Result.OnClickGreetButton += (m_ =>
                            {
                                StartCoroutine(
                                    mypagePrefab.InstantiateShowAsync(
                                        t.Result.gameObject, new t_MypageData[] { m_ }, defaultMessage)
                                );
                            });
                            t.Result.OnClickGreetAllButton += (ms =>
                            {
                                StartCoroutine(
                                    mypagePrefab.InstantiateShowAsync(
                                        t.Result.gameObject, ms, defaultMessage)
                                );
                            });
                            t.Result.OnClickFriendRequestButton += (m, onSuccess) =>
                            {
                                Friend.SendFriendRequest(m.m_cuid, m.m_name, onSuccess);
                            };
                        })
                        .ContinueWithTask(w => TaskExtension.WaitDestroy(Task.Empty(), w))
                        .OnComplete(t =>
                        {
                            WarpToTownFromEncounteredPlayersDialog();
                        })
                        .RunInGlobalContext();
                }
                else
                {
                    WarpToTownFromEncounteredPlayersDialog();
                }
            })
            .RunInGlobalContext();
    }

    /// <summary>
    /// Fades out, sends the request and pushes Darken; ReturnToTownReceived or a failed
    /// RecvGmsvReturnToTownRequestResponse pops it.
    /// </summary>
    void WarpToTownFromEncounteredPlayersDialog()
    {
        MainSystem.Instance.Fader.StartFadeOut();
        CGmClCli.Instance.sendGmsvReturnToTownRequest(new GmsvReturnToTownRequest { });
        Darken.Push();
    }

    void RecvGmsvReturnToTownRequestResponse(GmsvReturnToTownRequestResponse param)
    {
        // On failure the Darken is popped and a one-button dialog is shown whose button closes the
        // dialog and its background.
        if (!param.result)
        {
            Debug.LogWarning("return to town failed");
            Darken.Pop();

            var createParam = new CommonWindow.BasicDialogCreateParam
            {
                parent = Instance.Anchor.gameObject,
                mainText = MessageDataLoader.Instance.GetString(MessageDataSheetNames.PVP_, new MessageDataId(0, 5, 0)),
                offsetZ = -10f,
                buttons = new List<CommonWindow.ButtonCreateParam>
                {
                    new CommonWindow.ButtonCreateParam
                    {
                        text = MessageDataLoader.Instance.GetString(MessageDataSheetNames.SYSM,new MessageDataId(1, 1, 0)),
                        onButtonClicked = (w)=>{
                            w.CloseDestroyDialogBackground();
                        }
                    }
                }
            };
            CommonWindow.CreateAsync(createParam).RunInGlobalContext();
        }
    }

    /// <summary>
    /// Pops the Darken pushed before a warp request, ending the blocked state.
    /// </summary>
    void WarpReceived(GmsvWarp a)
    {
        Darken.Pop();
    }

    void ReturnToGuildTopReceived(GmsvReturnToGuildTop a)
    {
        Darken.Pop();
    }
    void ReturnToTownReceived(GmsvReturnToTown a)
    {
        Darken.Pop();
    }

    /// <summary>
    /// One-shot handler that pops Darken whatever the result; only a Success result suppresses the
    /// client's disconnected dialog and then goes to the title.
    /// </summary>
    void RecvGmsvCharLogoutRep(GmsvCharLogoutRep param)
    {
        var cli = CGmClCli.Instance;
        cli.OnRecvGmsvCharLogoutRep -= RecvGmsvCharLogoutRep;
        Darken.Pop();

        if (param.m_result != e_LogoutResult.Success)
        {
            return;
        }

        CGmClCli.Instance.SuppressDisconnectedDialog();

        MainSystem.Instance.GoToTitle();
    }

    void OccurReceived(GmsvOccur param)
    {
        // リスナー一覧チェック
        OccurEventDelegate listener;
        // A listener registered for the occurred id is told whether the trigger flag is nonzero.
        if (OccurEventListeners.TryGetValue(new MulId(param.m_occuredId), out listener))
        {
            listener(param.m_triggerStateFlag != 0);
        }

        // 仕様が複雑なため雑に処理する
        if (param.m_triggerStateFlag == 32u)
        {
            // The cleared mission cache is reloaded and the town menu disabled; 1.5 seconds later
            // the clear tutorial is created for the current map.
            StartCoroutine(ClearedMissionCache.Load(true));
            OnMissionClear();
            DisableTownMenu();

            StartCoroutine(
                TaskExtension.DelayTask(Task.Empty(), 1.5f).ContinueWithTask(()=> TutorialFactory.CreateOnClear(Anchor, CurrentMap.Id))
            );
        }
        else if(param.m_triggerStateFlag == 2048u)
        {
            OnMissionFailed();
            DisableTownMenu();
        }
    }

    /// <summary>
    /// Collects every load task first, then sets the progress total, so all tasks must be added
    /// before StartLoad on LoadProgressCounter.
    /// </summary>
    void PreloadDataReceived(GmsvPreloadData param)
    {
        Debug.Log("PreloadDataReceived - start");

        var tasks = new List<Task>();

        AssetBundleLoader.Instance.StartLoad();

        // Counts one finished task toward progress, unless the asset bundle loader has reported an
        // error.
        Action complete = () =>
        {
            if (AssetBundleLoader.Instance.HasError)
                return;
            LoadProgressCounter.Increment();
        };

        foreach (var itemData in param.m_itemSrcIds.Select(id => ItemSrcDataLoader.Instance.Find(id)).DropNull())
        {
            // Item model ids are adjusted to the player's gender before loading; unknown item ids
            // are dropped by DropNull.
            tasks.Add(ModelCache.Instance.LoadAsync(CharShapeDataLoader.AdjustModelIdByGender(itemData.ModelId, param.m_playersSex)));
        }
        {
            var modelIds = param.m_modelIds.ToList();

            // One fixed model id is always added to the server's list.
            modelIds.Add((new MulId(1, 0, 10950).Value));

            // Each weapon type adds both its right-hand and left-hand dummy weapon models.
            foreach (var type in param.m_allWeaponTypes)
            {
                modelIds.Add(CharShape.RightHandDummyWeaponModelId(type).Value);
                modelIds.Add(CharShape.LeftHandDummyWeaponModelId(type).Value);
            }

            // Zero ids are dropped and duplicates removed: for example [5, 0, 5, 7] loads 5 and 7
            // once each. Ids queued by enqueue or the hair loop are not deduplicated against
            // these.
            foreach (var id in modelIds.Where(x => x != 0).Distinct().Select(id => new MulId(id)))
                tasks.Add(ModelCache.Instance.LoadAsync(id));

            // Skips zero ids, which shape parts may hold when a slot is empty.
            Action<uint> enqueue = (id) =>
            {
                if (id != 0)
                {
                    tasks.Add(ModelCache.Instance.LoadAsync(new MulId(id)));
                }
            };
            // NPC shapes from the server plus the human base shapes each queue their hierarchy and
            // five part models; shape ids that are not found are skipped.
            foreach (var id in param.m_npcShapeIds.Concat(CharShapeDataLoader.Instance.HumanBaseShapeIds))
            {
                var shape = CharShapeDataLoader.Instance.FindShape(id);
                if (shape == null)
                    continue;
                enqueue(shape.m_hierarchyId);
                enqueue(shape.m_miFace.m_id);
                enqueue(shape.m_miUpper.m_id);
                enqueue(shape.m_miLower.m_id);
                enqueue(shape.m_miLeft.m_id);
                enqueue(shape.m_miRight.m_id);
            }
            foreach (var hair in CharShapeDataLoader.Instance.HairStylesM.Concat(CharShapeDataLoader.Instance.HairStylesF))
            {
                tasks.Add(ModelCache.Instance.LoadAsync(new MulId(hair.m_data)));
            }

            // Loading the map resource and building the map count as a single task.
            tasks.Add(
                MapResourceLoader.Instance.LoadAsync(CurrentMap.MapDataId)
                .ContinueWithTask(r => BuildMapAsync(r))
            );

            // The total is taken from tasks.Count, so it includes the map task and matches the
            // number of complete calls expected.
            LoadProgressCounter.StartLoad(tasks.Count());

            MainScene.Instance.Anchor.FindChildAs<DroppedTreasureBoxWindow>("MainMenu", "UnderFrame", "DroppedTreasureBoxList").ResetTreasureBoxIcon();

            // Each task is wrapped to call complete, with at most two running at once. If the
            // asset bundle loader reports an error, the final block stops early and no finish
            // message is sent.
            Task.WhenAllTaskWithMaxConcurrent(2, tasks.Select(x => x.OnComplete(_ => complete())).ToArray()).OnComplete(t =>
            {
                if (AssetBundleLoader.Instance.HasError)
                    return;

                // In town, a login bonus is requested only once the OpenLobby flag is set, and the
                // gacha tutorial check is always requested.
                if (IsTown())
                {
                    if (TutorialFactory.IsPlayerFlag(PlayerFlag.OpenLobby))
                    {
                        CGmClCli.Instance.sendGmsvTakeLoginBonus(new GmsvTakeLoginBonus());
                    }
                    CGmClCli.Instance.sendGmsvIsGachaTutorialCheckRequest(null);
                }

                if (IsTown() || IsLobby())
                {
                    // The guild cache is loaded only while cache is null, and the field is filled
                    // when the load completes.
                    if (null == cache)
                    {
                        GuildCache.Load(true)
                        .OnComplete(x =>
                        {
                            cache = x.Result;
                        })
                        .Start(new CoroutineRunner(this));
                    }
                }

                if (Instance != null && Instance.CurrentMap != null)
                {
                    // A battle UI is built only when the current map has a nonzero BattleUISetId.
                    var cuiid = Instance.CurrentMap.BattleUISetId;
                    if(cuiid!=null && cuiid.Value!=0)
                       battleUI = new BattleUI.BattleUI(_anchor.gameObject, cuiid);
                }
                    
                if (IsPvPMap())
                {
                    // PvPController is told whether no battle UI was created for this map.
                    PvPController = new PvPController(battleUI == null);
                }

                // A null continueLogin means a normal warp, answered with GmsvFinishWarp;
                // otherwise the continue flow is finished instead.
                if (continueLogin == null)
                {
                    CGmClCli.Instance.sendGmsvFinishWarp(new GmsvFinishWarp { m_success = true });
                }
                else
                {
                    CGmClCli.Instance.sendGmsvContinueFinish(new GmsvContinueFinish { });
                }

                Debug.Log("PreloadDataReceived - finish");
            }).Start(new CoroutineRunner(this));
        }
    }

    private void SetChatActivate(bool active)
    {
        // Does nothing when no ChatSystem child exists under the anchor.
        var chat = _anchor.transform.FindChildAs<Chat.ChatSystem>("ChatSystem");
        if (chat == null)
        {
            return;
        }
        chat.SetButtonEnabled(active);
    }

    private void InitializeWatching()
    {
        // The watching menu is placed at z 20 under the anchor and given the prefab's name; the
        // camera controller is added beside it.
        var watchingMenu = _watchingMenuPrefab.InstantiateAsChildOf(Anchor.gameObject);
        watchingMenu.transform.localPosition = new Vector3(0f, 0f, 20f);
        watchingMenu.name = _watchingMenuPrefab.name;

        _watchingCameraControllerPrefab.InstantiateAsChildOf(Anchor.gameObject);
    }

    private void ChangeWatchUIMode()
    {
        // Hides the main menu and disables the chat buttons for watch mode.
        MainMenu.gameObject.SetActive(false);
        SetChatActivate(false);
    }
}
