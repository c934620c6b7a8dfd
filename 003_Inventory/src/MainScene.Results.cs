/*
 * Handles the mission result flow of the main scene and unhooks the scene from the game client
 * when it is destroyed. Several events each set a bit in `_resultOpenFlag`: the server's result
 * info, the server's open request, the end of the clear or fail animation, and the player
 * confirming the dialog behind the result button. Each path then calls `ResultOpenCheck`. Only
 * when the flag equals `All` does that method load the dropped treasure box cache and open either
 * the normal dungeon result window or the wave dungeon one. `_isResultWindowOpen` makes sure that
 * opening happens at most once.
 */
using System.Linq;

public sealed partial class MainScene : UnityEngine.MonoBehaviour
{
    /// <summary>
    /// Undoes the scene's server subscriptions and clears shared state so that nothing outside the
    /// scene keeps calling into or pointing at this destroyed object.
    /// </summary>
    private void OnDestroy()
    {
        UnityEngine.Debug.Log("MainScene OnDestroy");
        CGmClCli instance = CGmClCli.Instance;
        if (null != instance)
        {
            // Each line removes one handler with `Delegate.Remove`. Delegate equality compares
            // both target and method, so a freshly built delegate over the same method of this
            // instance matches and removes the one added earlier. The cast back is needed because
            // `Remove` returns a plain `Delegate`.
            instance.OnRecvGmsvReturnTownByCompulsionNotify = (SolteRex.CGmClCliBase.DelegateTypeGmsvReturnTownByCompulsionNotify)System.Delegate.Remove(instance.OnRecvGmsvReturnTownByCompulsionNotify, new SolteRex.CGmClCliBase.DelegateTypeGmsvReturnTownByCompulsionNotify(RecvGmsvReturnTownByCompulsionNotify));
            instance.OnRecvGmsvShowLoginBonusCondition = (SolteRex.CGmClCliBase.DelegateTypeGmsvShowLoginBonusCondition)System.Delegate.Remove(instance.OnRecvGmsvShowLoginBonusCondition, new SolteRex.CGmClCliBase.DelegateTypeGmsvShowLoginBonusCondition(ShowLoginBonusWindow));
            instance.OnRecvGmsvConfirmWarpToAreaMap = (SolteRex.CGmClCliBase.DelegateTypeGmsvConfirmWarpToAreaMap)System.Delegate.Remove(instance.OnRecvGmsvConfirmWarpToAreaMap, new SolteRex.CGmClCliBase.DelegateTypeGmsvConfirmWarpToAreaMap(ConfirmWarpToAreaMap));
            instance.OnRecvGmsvGuildLobbyEntryFailure = (SolteRex.CGmClCliBase.DelegateTypeGmsvGuildLobbyEntryFailure)System.Delegate.Remove(instance.OnRecvGmsvGuildLobbyEntryFailure, new SolteRex.CGmClCliBase.DelegateTypeGmsvGuildLobbyEntryFailure(RecvGmsvGuildLobbyEntryFailure));
            instance.OnRecvGmsvAppointmentTimeNotify = (SolteRex.CGmClCliBase.DelegateTypeGmsvAppointmentTimeNotify)System.Delegate.Remove(instance.OnRecvGmsvAppointmentTimeNotify, new SolteRex.CGmClCliBase.DelegateTypeGmsvAppointmentTimeNotify(RecvGmsvAppointmentTimeNotify));
            instance.OnRecvGmsvPlayerAppear = (SolteRex.CGmClCliBase.DelegateTypeGmsvPlayerAppear)System.Delegate.Remove(instance.OnRecvGmsvPlayerAppear, new SolteRex.CGmClCliBase.DelegateTypeGmsvPlayerAppear(PlayerAppearReceived));
            instance.OnRecvGmsvResponseToRequestWarp = (SolteRex.CGmClCliBase.DelegateTypeGmsvResponseToRequestWarp)System.Delegate.Remove(instance.OnRecvGmsvResponseToRequestWarp, new SolteRex.CGmClCliBase.DelegateTypeGmsvResponseToRequestWarp(RecvGmsvResponseToRequestWarp));
            instance.OnRecvGmsvReturnToTown = (SolteRex.CGmClCliBase.DelegateTypeGmsvReturnToTown)System.Delegate.Remove(instance.OnRecvGmsvReturnToTown, new SolteRex.CGmClCliBase.DelegateTypeGmsvReturnToTown(ReturnToTownReceived));
            instance.OnRecvGmsvReturnToGuildTop = (SolteRex.CGmClCliBase.DelegateTypeGmsvReturnToGuildTop)System.Delegate.Remove(instance.OnRecvGmsvReturnToGuildTop, new SolteRex.CGmClCliBase.DelegateTypeGmsvReturnToGuildTop(ReturnToGuildTopReceived));
            instance.OnRecvGmsvWarp = (SolteRex.CGmClCliBase.DelegateTypeGmsvWarp)System.Delegate.Remove(instance.OnRecvGmsvWarp, new SolteRex.CGmClCliBase.DelegateTypeGmsvWarp(WarpReceived));
            instance.OnRecvGmsvRequestOpenAreaMap = (SolteRex.CGmClCliBase.DelegateTypeGmsvRequestOpenAreaMap)System.Delegate.Remove(instance.OnRecvGmsvRequestOpenAreaMap, new SolteRex.CGmClCliBase.DelegateTypeGmsvRequestOpenAreaMap(OpenAreaMapReceived));
            instance.OnRecvGmsvOpenResultWindowRequest = (SolteRex.CGmClCliBase.DelegateTypeGmsvOpenResultWindowRequest)System.Delegate.Remove(instance.OnRecvGmsvOpenResultWindowRequest, new SolteRex.CGmClCliBase.DelegateTypeGmsvOpenResultWindowRequest(OpenResultReceived));
            instance.OnRecvGmsvResultInfo = (SolteRex.CGmClCliBase.DelegateTypeGmsvResultInfo)System.Delegate.Remove(instance.OnRecvGmsvResultInfo, new SolteRex.CGmClCliBase.DelegateTypeGmsvResultInfo(ResultInfoReceived));
            instance.OnRecvGmsvPreloadData = (SolteRex.CGmClCliBase.DelegateTypeGmsvPreloadData)System.Delegate.Remove(instance.OnRecvGmsvPreloadData, new SolteRex.CGmClCliBase.DelegateTypeGmsvPreloadData(PreloadDataReceived));
            instance.OnRecvGmsvOccur = (SolteRex.CGmClCliBase.DelegateTypeGmsvOccur)System.Delegate.Remove(instance.OnRecvGmsvOccur, new SolteRex.CGmClCliBase.DelegateTypeGmsvOccur(OccurReceived));
            instance.OnRecvGmsvLobbyMemberStatus = (SolteRex.CGmClCliBase.DelegateTypeGmsvLobbyMemberStatus)System.Delegate.Remove(instance.OnRecvGmsvLobbyMemberStatus, new SolteRex.CGmClCliBase.DelegateTypeGmsvLobbyMemberStatus(InitializeLobby));
            instance.OnRecvGmsvReceiveQuestRewardReply = (SolteRex.CGmClCliBase.DelegateTypeGmsvReceiveQuestRewardReply)System.Delegate.Remove(instance.OnRecvGmsvReceiveQuestRewardReply, new SolteRex.CGmClCliBase.DelegateTypeGmsvReceiveQuestRewardReply(ReceiveQuestRewardReply));
            instance.OnRecvGmsvAcceptQuestReply = (SolteRex.CGmClCliBase.DelegateTypeGmsvAcceptQuestReply)System.Delegate.Remove(instance.OnRecvGmsvAcceptQuestReply, new SolteRex.CGmClCliBase.DelegateTypeGmsvAcceptQuestReply(ReceiveAcceptQuestReply));
            instance.OnRecvGmsvAutoAcceptedQuest = (SolteRex.CGmClCliBase.DelegateTypeGmsvAutoAcceptedQuest)System.Delegate.Remove(instance.OnRecvGmsvAutoAcceptedQuest, new SolteRex.CGmClCliBase.DelegateTypeGmsvAutoAcceptedQuest(ReceiveAutoAcceptedQuest));
            instance.OnRecvGmsvClearableQuestNotify = (SolteRex.CGmClCliBase.DelegateTypeGmsvClearableQuestNotify)System.Delegate.Remove(instance.OnRecvGmsvClearableQuestNotify, new SolteRex.CGmClCliBase.DelegateTypeGmsvClearableQuestNotify(ReceiveClearableQuestNotify));
            instance.OnRecvGmsvClearedQuestConditionalNotify = (SolteRex.CGmClCliBase.DelegateTypeGmsvClearedQuestConditionalNotify)System.Delegate.Remove(instance.OnRecvGmsvClearedQuestConditionalNotify, new SolteRex.CGmClCliBase.DelegateTypeGmsvClearedQuestConditionalNotify(ReceiveClearedQuestConditionalNotify));
            instance.OnRecvGmsvResultToSelectNextDestinationOfParty = (SolteRex.CGmClCliBase.DelegateTypeGmsvResultToSelectNextDestinationOfParty)System.Delegate.Remove(instance.OnRecvGmsvResultToSelectNextDestinationOfParty, new SolteRex.CGmClCliBase.DelegateTypeGmsvResultToSelectNextDestinationOfParty(RecieveGmsvResultToSelectNextDestinationOfParty));
            instance.OnRecvGmsvWaitByLeaderInDungeon = (SolteRex.CGmClCliBase.DelegateTypeGmsvWaitByLeaderInDungeon)System.Delegate.Remove(instance.OnRecvGmsvWaitByLeaderInDungeon, new SolteRex.CGmClCliBase.DelegateTypeGmsvWaitByLeaderInDungeon(ShowWaitingByLeaderInDungeon));
            instance.OnRecvGmsvReturnToTownRequestResponse = (SolteRex.CGmClCliBase.DelegateTypeGmsvReturnToTownRequestResponse)System.Delegate.Remove(instance.OnRecvGmsvReturnToTownRequestResponse, new SolteRex.CGmClCliBase.DelegateTypeGmsvReturnToTownRequestResponse(RecvGmsvReturnToTownRequestResponse));
            instance.OnRecvGmsvFailToEnterToPvPLobby = (SolteRex.CGmClCliBase.DelegateTypeGmsvFailToEnterToPvPLobby)System.Delegate.Remove(instance.OnRecvGmsvFailToEnterToPvPLobby, new SolteRex.CGmClCliBase.DelegateTypeGmsvFailToEnterToPvPLobby(ReceiveFailToEnterToPvPLobby));
            instance.OnRecvGmsvFailToEnterFloorAfterCleared = (SolteRex.CGmClCliBase.DelegateTypeGmsvFailToEnterFloorAfterCleared)System.Delegate.Remove(instance.OnRecvGmsvFailToEnterFloorAfterCleared, new SolteRex.CGmClCliBase.DelegateTypeGmsvFailToEnterFloorAfterCleared(ReceiveFailToEnterFloorAfterCleared));
            instance.OnRecvGmsvChaseWarpState = (SolteRex.CGmClCliBase.DelegateTypeGmsvChaseWarpState)System.Delegate.Remove(instance.OnRecvGmsvChaseWarpState, new SolteRex.CGmClCliBase.DelegateTypeGmsvChaseWarpState(ReceiveChaseWarpState));
            instance.OnRecvGmsvKickingOutOfLobbyByAutomation = (SolteRex.CGmClCliBase.DelegateTypeGmsvKickingOutOfLobbyByAutomation)System.Delegate.Remove(instance.OnRecvGmsvKickingOutOfLobbyByAutomation, new SolteRex.CGmClCliBase.DelegateTypeGmsvKickingOutOfLobbyByAutomation(ReceiveKickingOutOfLobbyByAutomation));
            // This handler and the two raid final result ones below are bound to other objects.
            // Removal only matches a delegate with that same target, so these fields must still
            // reference the objects used when subscribing.
            instance.OnRecvGmsvAnnouncementSchedule = (SolteRex.CGmClCliBase.DelegateTypeGmsvAnnouncementSchedule)System.Delegate.Remove(instance.OnRecvGmsvAnnouncementSchedule, new SolteRex.CGmClCliBase.DelegateTypeGmsvAnnouncementSchedule(announceReceiver.ReceiveAnnoucement));
            instance.OnRecvGmsvNotifyDyingDemonLordHuman = (SolteRex.CGmClCliBase.DelegateTypeGmsvNotifyDyingDemonLordHuman)System.Delegate.Remove(instance.OnRecvGmsvNotifyDyingDemonLordHuman, new SolteRex.CGmClCliBase.DelegateTypeGmsvNotifyDyingDemonLordHuman(ReceiveNotifyDyingDemonLordHuman));
            instance.OnRecvGmsvDisableToControllForTeleport = (SolteRex.CGmClCliBase.DelegateTypeGmsvDisableToControllForTeleport)System.Delegate.Remove(instance.OnRecvGmsvDisableToControllForTeleport, new SolteRex.CGmClCliBase.DelegateTypeGmsvDisableToControllForTeleport(ReceiveDisableToControllForTeleport));
            instance.OnRecvGmsvEnableToControllForTeleport = (SolteRex.CGmClCliBase.DelegateTypeGmsvEnableToControllForTeleport)System.Delegate.Remove(instance.OnRecvGmsvEnableToControllForTeleport, new SolteRex.CGmClCliBase.DelegateTypeGmsvEnableToControllForTeleport(ReceiveEnableToControllForTeleport));
            instance.OnRecvGmsvFixedCameraPoint = (SolteRex.CGmClCliBase.DelegateTypeGmsvFixedCameraPoint)System.Delegate.Remove(instance.OnRecvGmsvFixedCameraPoint, new SolteRex.CGmClCliBase.DelegateTypeGmsvFixedCameraPoint(FixedCameraPoint));
            instance.OnRecvGmsvSetCameraDistance = (SolteRex.CGmClCliBase.DelegateTypeGmsvSetCameraDistance)System.Delegate.Remove(instance.OnRecvGmsvSetCameraDistance, new SolteRex.CGmClCliBase.DelegateTypeGmsvSetCameraDistance(SetCameraDistance));
            instance.OnRecvGmsvFadeOutByTeleportGrid = (SolteRex.CGmClCliBase.DelegateTypeGmsvFadeOutByTeleportGrid)System.Delegate.Remove(instance.OnRecvGmsvFadeOutByTeleportGrid, new SolteRex.CGmClCliBase.DelegateTypeGmsvFadeOutByTeleportGrid(FadeOutByTeleportGrid));
            instance.OnRecvGmsvFadeInByTeleportGrid = (SolteRex.CGmClCliBase.DelegateTypeGmsvFadeInByTeleportGrid)System.Delegate.Remove(instance.OnRecvGmsvFadeInByTeleportGrid, new SolteRex.CGmClCliBase.DelegateTypeGmsvFadeInByTeleportGrid(FadeInByTeleportGrid));
            instance.OnRecvGmsvUnlockedSlotList = (SolteRex.CGmClCliBase.DelegateTypeGmsvUnlockedSlotList)System.Delegate.Remove(instance.OnRecvGmsvUnlockedSlotList, new SolteRex.CGmClCliBase.DelegateTypeGmsvUnlockedSlotList(UpdateUnlockedSlots));
            instance.OnRecvGmsvPvPWatchWarpFailure = (SolteRex.CGmClCliBase.DelegateTypeGmsvPvPWatchWarpFailure)System.Delegate.Remove(instance.OnRecvGmsvPvPWatchWarpFailure, new SolteRex.CGmClCliBase.DelegateTypeGmsvPvPWatchWarpFailure(ReceiveGmsvPvPWatchWarpFailure));
            instance.OnRecvGmsvRaidTimeoutResult = (SolteRex.CGmClCliBase.DelegateTypeGmsvRaidTimeoutResult)System.Delegate.Remove(instance.OnRecvGmsvRaidTimeoutResult, new SolteRex.CGmClCliBase.DelegateTypeGmsvRaidTimeoutResult(RecvRaidTimeoutResult));
            instance.OnRecvGmsvRaidFinalResult = (SolteRex.CGmClCliBase.DelegateTypeGmsvRaidFinalResult)System.Delegate.Remove(instance.OnRecvGmsvRaidFinalResult, new SolteRex.CGmClCliBase.DelegateTypeGmsvRaidFinalResult(raidFinalResultWindowController.ShowRaidFinalResult));
            // This handler is a static method, so the match depends on the method alone, with no
            // instance target.
            instance.OnRecvGmsvEntryingRaidBattleFailureForWarp = (SolteRex.CGmClCliBase.DelegateTypeGmsvEntryingRaidBattleFailureForWarp)System.Delegate.Remove(instance.OnRecvGmsvEntryingRaidBattleFailureForWarp, new SolteRex.CGmClCliBase.DelegateTypeGmsvEntryingRaidBattleFailureForWarp(Raid.EntryingFailure.ReceiveEntryingRaidBattleFailureForWarp));
            instance.OnRecvGmsvNotifyRaidFinalResultError = (SolteRex.CGmClCliBase.DelegateTypeGmsvNotifyRaidFinalResultError)System.Delegate.Remove(instance.OnRecvGmsvNotifyRaidFinalResultError, new SolteRex.CGmClCliBase.DelegateTypeGmsvNotifyRaidFinalResultError(raidFinalResultWindowController.RecvNotifyRaidFinalResultError));
            instance.OnRecvGmsvIsGachaTutorialCheckResult = (SolteRex.CGmClCliBase.DelegateTypeGmsvIsGachaTutorialCheckResult)System.Delegate.Remove(instance.OnRecvGmsvIsGachaTutorialCheckResult, new SolteRex.CGmClCliBase.DelegateTypeGmsvIsGachaTutorialCheckResult(OnRecvGmsvIsGachaTutorialCheckResult));
            instance.OnRecvGmsvRaidDamageReachedNotification = (SolteRex.CGmClCliBase.DelegateTypeGmsvRaidDamageReachedNotification)System.Delegate.Remove(instance.OnRecvGmsvRaidDamageReachedNotification, new SolteRex.CGmClCliBase.DelegateTypeGmsvRaidDamageReachedNotification(RecvNofiticationDamageReached));
            instance.OnRecvGmsvRaidObtainDamageRewardNotification = (SolteRex.CGmClCliBase.DelegateTypeGmsvRaidObtainDamageRewardNotification)System.Delegate.Remove(instance.OnRecvGmsvRaidObtainDamageRewardNotification, new SolteRex.CGmClCliBase.DelegateTypeGmsvRaidObtainDamageRewardNotification(RecvNotificationDamageRewardObtained));
            instance.OnRecvGmsvOverMaxStamina = (SolteRex.CGmClCliBase.DelegateTypeGmsvOverMaxStamina)System.Delegate.Remove(instance.OnRecvGmsvOverMaxStamina, new SolteRex.CGmClCliBase.DelegateTypeGmsvOverMaxStamina(RecieveGmsvOverMaxStamina));
            instance.OnRecvGmsvNotEnoughStamina = (SolteRex.CGmClCliBase.DelegateTypeGmsvNotEnoughStamina)System.Delegate.Remove(instance.OnRecvGmsvNotEnoughStamina, new SolteRex.CGmClCliBase.DelegateTypeGmsvNotEnoughStamina(RecieveGmsvNotEnoughStamina));
        }
        // Clears the continue data and the stored result info on the `MainSystem` singleton, which
        // outlives this scene, so the next scene does not see this scene's leftover values.
        if (MainSystem.Instance != null)
        {
            MainSystem.Instance.OccursWhenContinue = null;
            MainSystem.Instance.IsMissionClearedWhenContinue = false;
            MainSystem.Instance.IsMissionFailedWhenContinue = false;
            MainSystem.Instance.ResultInfo = null;
        }
        // Each owned helper is disposed and then nulled, so a second pass through this code skips
        // it.
        if (battleUI != null)
        {
            battleUI.Dispose();
            battleUI = null;
        }
        if (this.PvPController != null)
        {
            this.PvPController.Dispose();
            this.PvPController = null;
        }
        if (apAnimationReserverOnServerWarp != null)
        {
            apAnimationReserverOnServerWarp.Dispose();
            apAnimationReserverOnServerWarp = null;
        }
        // Clears the static accessor so that code such as `OnClick_ResultOpen`, which reads
        // `MainScene.Instance`, no longer reaches the destroyed scene.
        Instance = null;
    }

    /// <summary>
    /// Called after each flag change. It does nothing until every required bit is present, so the
    /// order in which info, request and effect arrive does not matter. `_isResultWindowOpen` is set
    /// before the async load starts, so a second call while the cache is still loading cannot open
    /// a second window. Because nothing here resets that flag, later calls stay no-ops.
    /// </summary>
    private void ResultOpenCheck()
    {
        if (_resultOpenFlag == MainScene.e_ResultOpenFlag.All && !_isResultWindowOpen)
        {
            _isResultWindowOpen = true;
            // The cache load runs as a task on a coroutine runner tied to this MonoBehaviour. The
            // window is only chosen once the loaded cache is available.
            DroppedTreasureBoxCache.Load(false).OnComplete(delegate (Aiming.IteratorTasks.Task<DroppedTreasureBoxCache> x)
           {
               // A result without a wave count goes to the normal dungeon window. A wave result
               // needs the `WaveDungeonController` singleton, and if that is missing only an error
               // is logged, so no result window appears.
               if (!_resultInfo.hasWaveCount)
               {
                   OpenNormalDungeonResultWindow(x.Result);
               }
               else if (null != WaveDungeonController.Instance)
               {
                   WaveDungeonController.Instance.ShowResultWindow(x.Result, _resultInfo);
               }
               else
               {
                   UnityEngine.Debug.LogError("WaveDungeonController Is null!!");
               }
               // Once a result window has been opened, the button that opened it is destroyed and
               // the field is nulled, so `MissionResultButton` then returns null.
               if (null != _resultButton)
               {
                   UnityEngine.Object.Destroy(_resultButton.gameObject);
                   _resultButton = null;
               }
           }).Start(new CoroutineRunner(this));
        }
    }

    /// <summary>
    /// Shows the first clear reward view before the result window, but only when the first reward
    /// flag is set and there is something to show. For example, with the flag set, money 0 and an
    /// empty reward array, the condition is false and the result window opens directly.
    /// </summary>
    private void OpenNormalDungeonResultWindow(DroppedTreasureBoxCache cache)
    {
        if (_resultInfo.m_getFirstReward && (0u != _resultInfo.m_rewardMoney || _resultInfo.m_rewards.Length > 0))
        {
            var frw = UnityExtensions.InstantiateAsChildOf(this.firstRewardViewPrefab, this.Anchor);
            // `Vector3.back * 20` puts the reward view at local z -20, while the result window
            // sits at z -5.
            frw.transform.localPosition = UnityEngine.Vector3.back * 20f;
            frw.Set(this._resultInfo.m_rewardMoney, this._resultInfo.m_rewards);
            // The normal result window is only created when the reward view closes, so the two
            // windows appear one after the other, never together.
            frw.OnCloseWindow += delegate ()
           {
               var ndrw = UnityExtensions.InstantiateAsChildOf(this.normalDungeonResultWindowPrefab, this.Anchor);
               ndrw.transform.localPosition = new UnityEngine.Vector3(0f, 0f, -5f);
               ndrw.showResult(cache, this._resultInfo);
           };
        }
        else
        {
            var ndrw = UnityExtensions.InstantiateAsChildOf(this.normalDungeonResultWindowPrefab, this.Anchor);
            ndrw.transform.localPosition = new UnityEngine.Vector3(0f, 0f, -5f);
            ndrw.showResult(cache, this._resultInfo);
        }
    }

    /// <summary>
    /// Marks the server's open request as received and checks whether the result window can open
    /// yet.
    /// </summary>
    private void OpenResultReceived(SolteRex.GmsvOpenResultWindowRequest param)
    {
        this._resultOpenFlag |= MainScene.e_ResultOpenFlag.Request;
        this.ResultOpenCheck();
    }

    private void ResultInfoReceived(SolteRex.GmsvResultInfo param)
    {
        // The info must be stored before its bit is set and the check runs, because
        // `ResultOpenCheck` and the windows read `_resultInfo`.
        this._resultInfo = param;
        this._resultOpenFlag |= MainScene.e_ResultOpenFlag.RecvInfo;
        this.ResultOpenCheck();
    }

    /// <summary>
    /// Copies the server's tutorial state into scene properties.
    /// `FinishInitializeGachaTutorialCheck` is set last, so once it reads true the other two values
    /// are already in place.
    /// </summary>
    private void OnRecvGmsvIsGachaTutorialCheckResult(SolteRex.GmsvIsGachaTutorialCheckResult param)
    {
        IsClearedMissionForestFlag = param.isClearedMissionForestFlag;
        IsGachaTutorialAccountCharaFinish = param.isGachaTutorialAccountCharaFinishFlag;
        FinishInitializeGachaTutorialCheck = true;
    }

    /// <summary>
    /// The result button currently shown. It is null before `ShowResultButton` runs and after
    /// `ResultOpenCheck` destroys the button.
    /// </summary>
    public OpenResultWindow MissionResultButton
    {
        get
        {
            return this._resultButton;
        }
    }

    /// <summary>
    /// Creates the result button from the prefab under `Anchor`. In Unity, assigning
    /// `transform.parent` keeps the world position and so rewrites the local one. The prefab's
    /// local position is therefore saved first, shifted 5 along forward, and written back after
    /// reparenting, with the scale reset to one.
    /// </summary>
    public OpenResultWindow InstantiateResultButton()
    {
        var reuslt = UnityExtensions.Instantiate<OpenResultWindow>(this._resultButtonPrefab);
        var position = reuslt.transform.localPosition + UnityEngine.Vector3.forward * 5f;
        reuslt.transform.parent = this.Anchor.transform;
        reuslt.transform.localScale = UnityEngine.Vector3.one;
        reuslt.transform.localPosition = position;
        return reuslt;
    }

    /// <summary>
    /// Creates the button and adds two click handlers to its background sprite: the caller's
    /// handler first, then one that hides the main menu. The mission result tutorial starts as soon
    /// as the button is shown, not when it is clicked.
    /// </summary>
    public void ShowResultButton(UIClickListener.VoidDelegate onClick)
    {
        this._resultButton = this.InstantiateResultButton();
        UIClickListener.Get(UnityExtensions.FindChildAs<UISprite>(this._resultButton, new[] { "BackgroundScaler/Background" }).gameObject).onClick += onClick;
        UIClickListener.Get(UnityExtensions.FindChildAs<UISprite>(this._resultButton, new[] { "BackgroundScaler/Background" }).gameObject).onClick += delegate (UnityEngine.GameObject _)
   {
       this.MainMenu.Hide();
   };
        TutorialFactory.CreateAndRun(TutorialFactory.TutorialID.MISSION_RESULT);
    }

    /// <summary>
    /// Plays the mission clear animation and, when it ends, only records the `EndedEffect` bit.
    /// Unlike `OnMissionClear`, it neither requests nor checks opening, so another path has to call
    /// `ResultOpenCheck` later.
    /// </summary>
    private void ShowMissionClear()
    {
        UnityEngine.GameObject go = UnityExtensions.InstantiateAsChildOf(UnityEngine.Resources.Load("Prefab/MissionClear") as UnityEngine.GameObject, this.Anchor.gameObject);
        // Moves the animation 200 units along negative z from the prefab's local position under
        // `Anchor`.
        go.transform.localPosition += -UnityEngine.Vector3.forward * 200f;
        UISpriteAnimationEventHandler eventHandler = go.GetComponent<UISpriteAnimationEventHandler>();
        eventHandler.OnAnimationEnd += delegate (UIBaseAnimationEventHandler obj)
       {
           this._resultOpenFlag |= MainScene.e_ResultOpenFlag.EndedEffect;
       };
    }

    /// <summary>
    /// Plays the mission clear animation. When it ends, this marks both the effect and the request
    /// bits and tries to open the result window, so here the server's open request message is not
    /// needed.
    /// </summary>
    private void OnMissionClear()
    {
        UnityEngine.GameObject go = UnityExtensions.InstantiateAsChildOf(UnityEngine.Resources.Load("Prefab/MissionClear") as UnityEngine.GameObject, this.Anchor.gameObject);
        go.transform.localPosition += -UnityEngine.Vector3.forward * 200f;
        UISpriteAnimationEventHandler eventHandler = go.GetComponent<UISpriteAnimationEventHandler>();
        eventHandler.OnAnimationEnd += delegate (UIBaseAnimationEventHandler obj)
       {
           this._resultOpenFlag |= MainScene.e_ResultOpenFlag.EndedEffect;
           this._resultOpenFlag |= MainScene.e_ResultOpenFlag.Request;
           this.ResultOpenCheck();
           this.MainMenu.Hide();
           TutorialFactory.CreateAndRun(TutorialFactory.TutorialID.MISSION_RESULT);
       };
    }

    /// <summary>
    /// Plays the mission failed animation. When it ends, this sets the same two bits as a clear and
    /// then tries to open the result window.
    /// </summary>
    private void OnMissionFailed()
    {
        UnityEngine.GameObject go = UnityExtensions.InstantiateAsChildOf(UnityEngine.Resources.Load("Prefab/Raid/MissionFailed") as UnityEngine.GameObject, this.Anchor.gameObject);
        go.transform.localPosition += -UnityEngine.Vector3.forward * 200f;
        UISpriteAnimationEventHandler eventHandler = go.GetComponent<UISpriteAnimationEventHandler>();
        eventHandler.OnAnimationEnd += delegate (UIBaseAnimationEventHandler obj)
       {
           this._resultOpenFlag |= MainScene.e_ResultOpenFlag.EndedEffect;
           this._resultOpenFlag |= MainScene.e_ResultOpenFlag.Request;
           // In a wave dungeon, the game over window is shown first and the result check runs from
           // its callback. The main menu is hidden right away in both branches, without waiting
           // for that window.
           if (IsWaveDungeon)
           {
               WaveDungeonController.Instance.ShowGameOverWindow(delegate ()
               {
                   this.ResultOpenCheck();
               });
           }
           else
           {
               this.ResultOpenCheck();
           }
           this.MainMenu.Hide();
       };
    }

    /// <summary>
    /// Reads the World group's current usable flags, turns off only the Town item and writes them
    /// back, so the other items keep their state.
    /// </summary>
    private void DisableTownMenu()
    {
        CMainMenuGroup worldGroup = this.MainMenu.GetGroup(CMainMenu.Group.World);
        CMainMenu.GroupFlags disables = worldGroup.GetUsable();
        disables[CMainMenu.Item.Town] = false;
        worldGroup.SetUsable(disables);
    }

    /// <summary>
    /// Click handler for the result button. It asks the player to confirm before the request bit is
    /// set.
    /// </summary>
    private void OnClick_ResultOpen(UnityEngine.GameObject go)
    {
        // Does nothing unless the flag has the bit with value 4 set. In that case the collider is
        // left enabled and the button can be tapped again.
        if ((4 & (int)this._resultOpenFlag) == 0)
        {
            return;
        }
        MessageDataSheet sysmDataSheet = MessageDataLoader.Instance.FindSheet(MessageDataSheetNames.SYSM);
        // This is false when there is no next map. Otherwise it is true only for a boss map while
        // a dead player exists, and that chooses which message the dialog shows.
        var nextMapIsBossAndPlayerIsDead = this.NextMap != null && this.NextMap.BossMap && CharManager.Instance.ExistDeadPlayer;
        // The collider is turned off before the dialog appears, which blocks repeated taps. If the
        // result window is already open the method returns here and the button stays disabled.
        go.GetComponent<UnityEngine.Collider>().enabled = false;
        if (this._isResultWindowOpen)
        {
            return;
        }
        // The button list starts with two null entries so that indices 0 and 1 can be filled in
        // below.
        CommonWindow.BasicDialogCreateParam param = new CommonWindow.BasicDialogCreateParam()
        {
            parent = MainScene.Instance.Anchor.gameObject,
            offsetZ = -300f,
            title = sysmDataSheet.GetString(new SolteRex.MessageDataId((uint)1, (uint)1, (uint)0)),
            mainText = sysmDataSheet.GetString(nextMapIsBossAndPlayerIsDead ? new SolteRex.MessageDataId((uint)200, (uint)0, (uint)3) : new SolteRex.MessageDataId((uint)50, (uint)0, (uint)11)),
            buttons = new CommonWindow.ButtonCreateParam[]
            {
                null as CommonWindow.ButtonCreateParam,
                null as CommonWindow.ButtonCreateParam
            }.ToList()
        };
        // The first button confirms. It sets the request bit, runs the open check and then closes
        // the dialog.
        param.buttons[0] = new CommonWindow.ButtonCreateParam()
        {
            text = sysmDataSheet.GetString(new SolteRex.MessageDataId((uint)1, (uint)0, (uint)0)),
            onButtonClicked = delegate (CommonWindow w)
           {
               this._resultOpenFlag |= MainScene.e_ResultOpenFlag.Request;
               this.ResultOpenCheck();
               MirrorzExtensions.CloseDestroyDialogBackground(w);
           }
        };
        // The second button cancels. It closes the dialog and turns the collider back on, so the
        // result button can be tapped again.
        param.buttons[1] = new CommonWindow.ButtonCreateParam()
        {
            text = sysmDataSheet.GetString(new SolteRex.MessageDataId((uint)1, (uint)0, (uint)1)),
            onButtonClicked = delegate (CommonWindow w)
           {
               MirrorzExtensions.CloseDestroyDialogBackground(w);
               go.GetComponent<UnityEngine.Collider>().enabled = true;
           }
        };
        // The dialog is built asynchronously on a coroutine runner tied to this scene.
        CommonWindow.CreateAsync(param).Start(new CoroutineRunner(this));
    }

    /// <summary>
    /// Plain read and write access to `doesTappedAreaIcon`, with no side effects.
    /// </summary>
    public bool DoesTappedAreaIcon
    {
        get
        {
            return this.doesTappedAreaIcon;
        }
        set
        {
            this.doesTappedAreaIcon = value;
        }
    }
}
