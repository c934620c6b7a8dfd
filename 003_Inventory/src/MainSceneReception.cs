/*
 * Builds the scene's overlay windows (revival windows, lobby command panel, dialogs, faders, debug
 * panel) under Anchor, and reacts to server messages about lobby entry, chase warps, teleport
 * fades and camera settings. Several server handlers share one dialog pattern: wait for other
 * common windows, create a CommonWindow, wait again, then hand the chain to StartOrEnqueue with a
 * priority so dialogs show one after another. The teleport handlers share the lazily created
 * teleportFader and the fading/faded flags. A fade-out runs only when neither flag is set, and a
 * fade-in runs only after a finished fade-out.
 */
using System.Collections;
using System.Collections.Generic;
using Aiming.IteratorTasks;
using SolteRex;
using UnityEngine;
using System.Linq;

public sealed partial class MainScene : MonoBehaviour {
  public BackTownDialog InstantiateBackTownDialog()
  {
    // StartCoroutine runs the iterator up to its first yield before it returns, so t.Result is
    // read after only that first step has run.
    var t = _backTownDialogPrefab.InstantiateShowAsync(Anchor.gameObject);
    StartCoroutine(t);
    return t.Result;
  }

  /// <summary>
  /// The window sits at z -100 under Anchor. The chat system is realigned when the window opens,
  /// and again through OnClose when it closes.
  /// </summary>
  public RevivalWindow InstantiateRevivalWindow() {
    var w = _revivalWindow.InstantiateAsChildOf(Anchor);
    w.transform.localPosition = new Vector3(0, 0, -100.0f);
    var chat = Anchor.GetComponentInChildren<Chat.ChatSystem>();
    if (chat != null) {
      chat.AdjustPositions();
      w.OnClose += () => chat.AdjustPositions();
    }
    return w;
  }

  /// <summary>
  /// The chat is looked up by the child name "ChatSystem". When no child has that name, the window
  /// is returned without any chat changes.
  /// </summary>
  public RaidRevivalWindow InstantiateRaidRevivalWindow() {
    var w = _raidRevivalWindow.InstantiateAsChildOf(Anchor);
    w.transform.localPosition = new Vector3(0, 0, -100.0f);
    var chat = Anchor.transform.FindChild("ChatSystem");
    if (chat == null) {
      return w;
    }
    // The chat is moved to z -110, ten units past the window's -100. The OnClose handler puts it
    // back at z 0, not at whatever z it had before.
    chat.localPosition = new Vector3(chat.localPosition.x, chat.localPosition.y, -110.0f);
    w.OnClose += () =>
      chat.localPosition = new Vector3(chat.localPosition.x, chat.localPosition.y, 0.0f);
    return w;
  }

  /// <summary>
  /// Follows the same steps as the raid revival window: place the window at z -100, push the chat
  /// to z -110, and restore the chat to z 0 on close.
  /// </summary>
  public PvPRevivalWindow InstantiatePvPRevivalWindow() {
    var w = _PvPRevivalWindow.InstantiateAsChildOf(Anchor);
    w.transform.localPosition = new Vector3(0, 0, -100.0f);
    var chat = Anchor.transform.FindChild("ChatSystem");
    if (chat == null) {
      return w;
    }
    chat.localPosition = new Vector3(chat.localPosition.x, chat.localPosition.y, -110.0f);
    w.OnClose += () =>
      chat.localPosition = new Vector3(chat.localPosition.x, chat.localPosition.y, 0.0f);
    return w;
  }

  /// <summary>
  /// Team A maps to the human chat type and team B to the demon chat type. Any other group logs an
  /// error and falls back to the human type.
  /// </summary>
  static e_ChatTypeKind CharGroup2PvPChatType(e_CharGroup group)
  {
    switch (group) {
    case e_CharGroup.PvP_Team_A:
      return e_ChatTypeKind.E_CTK_PVP_HUMAN;
    case e_CharGroup.PvP_Team_B:
      return e_ChatTypeKind.E_CTK_PVP_DEMON;
    default:
      Debug.LogError(string.Format("unknown group:{0}", group));
      return e_ChatTypeKind.E_CTK_PVP_HUMAN;
    }
  }

  public ChargeVLPointController InstantiateChargeVLPointView(UIAnchor anchor)
  {
    var view = _chargeVLPointViewPrefab.InstantiateAsChildOf(anchor);
    // The prefab's own local z is passed as the dialog's depth. The view is returned at once,
    // while the open animation keeps running as a coroutine.
    StartCoroutine(view.OpenDialogAsync(_chargeVLPointViewPrefab.transform.localPosition.z));
    return view;
  }

  /// <summary>
  /// The command panel is created only while lobbyCommand is null. The party-or-guild prefab choice
  /// is therefore made on the first call only, and later calls just refresh the members on the
  /// existing panel.
  /// </summary>
  void InitializeLobby(GmsvLobbyMemberStatus param)
  {
    if (lobbyCommand == null) {
      if (param.m_partyLobby) {
        lobbyCommand = _partyLobbyCommandPrefab.InstantiateAsChildOf(Anchor.gameObject);
        lobbyCommand.transform.localPosition = new Vector3(0f, 0f, 20f);
      } else {
        lobbyCommand = _lobbyCommandPrefab.InstantiateAsChildOf(Anchor.gameObject);
        lobbyCommand.transform.localPosition = new Vector3(0f, 0f, 20f);
      }
    }
    lobbyCommand.SetMembers(param);
  }

  /// <summary>
  /// Only lobby indices 0, 1 and 2 are sent. Because index is unsigned, anything at 3 or above is
  /// the only rejected case, and it just logs a warning.
  /// </summary>
  void TryToEnterLobby(uint index)
  {
    if (index >= 3) {
      Debug.LogWarning("There are no enterable lobbies.");
      return;
    }
    var cli = CGmClCli.Instance;
    var param = new GmsvGuildLobbyEntryRequest {
      m_lobbyIndex = index,
    };
    cli.sendGmsvGuildLobbyEntryRequest(param);
  }

  void RecvGmsvGuildLobbyEntryFailure(GmsvGuildLobbyEntryFailure x)
  {
    // Pops one darken level first, so the overlay is lifted even before the leader's data arrives.
    Darken.Pop();

    // The leader's page data is fetched only to get the leader's name. A null result gives an
    // empty name, and the message is still shown.
    MyPageData.Instance.FetchMypageDataAsync(x.m_leaderCUID).OnComplete(mypage => {
      var data = mypage.Result;
      var name = data == null ? string.Empty : data.m_name;
      // This generic message is the default. It is replaced when the reason is Kicked,
      // NOT_HAS_GUILD, MISSING or PARTY_LOBBY_OR_TRAINING_KW.
      var reason_message = MessageDataLoader.Instance.GetString(MessageDataSheetNames.GILD, new MessageDataId(1, 4, 8));
      if (x.m_reason == e_MatchingResult.Kicked) {
        // The remaining kick time is split into minutes and seconds. For example, 125 gives
        // minutes = 2 and seconds = 125 - 120 = 5.
        var time = (int)x.m_kickedRemainingTime;
        var minutes = time / 60;
        var seconds = time - minutes * 60;
        reason_message = string.Format(MessageDataLoader.Instance.GetString(MessageDataSheetNames.GILD, new MessageDataId(1, 4, 501)), name, minutes, seconds);
      } else if (x.m_reason == e_MatchingResult.NOT_HAS_GUILD) {
        reason_message = string.Format(MessageDataLoader.Instance.GetString(MessageDataSheetNames.GILD, new MessageDataId(1, 4, 502)), name);
      } else if (x.m_reason == e_MatchingResult.MISSING) {
        reason_message = string.Format(MessageDataLoader.Instance.GetString(MessageDataSheetNames.GILD, new MessageDataId(1, 4, 503)), name);
      } else if (x.m_reason == e_MatchingResult.PARTY_LOBBY_OR_TRAINING_KW) {
        reason_message = string.Format(MessageDataLoader.Instance.GetString(MessageDataSheetNames.SYS2, new MessageDataId(18, 3, 7)), name);
      }
      var dialog = BasicDialog.Instantiate(300);
      dialog.Setup(
          MessageDataLoader.Instance.GetString(MessageDataSheetNames.SYSM,
                                               new MessageDataId(1, 1, 0)),
          reason_message,
          MessageDataLoader.Instance.GetString(MessageDataSheetNames.SYSM,
                                              new MessageDataId(1, 0, 10)),
          _ => dialog.Close());
    }).Start(new CoroutineRunner(this));
  }

  /// <summary>
  /// Only MATCO_NGID_NOT_FOUND gets a text. For any other reason the dialog shows an empty main
  /// text with just the button.
  /// </summary>
  public void ReceiveFailToEnterToPvPLobby(GmsvFailToEnterToPvPLobby param)
  {
    Darken.Pop();
    var errorMessage = string.Empty;
    if (param.reason == ReasonFailedToEnterToPvPLobby.MATCO_NGID_NOT_FOUND) {
      errorMessage = MessageDataLoader.Instance.GetString(
          MessageDataSheetNames.PVP_, new MessageDataId(1, 4, 0));
    }
    // Waits before creating the dialog so it doesn't overlap an open common window. Waits again
    // afterwards so the chain finishes only when this dialog has closed too.
    var commonDialog = TaskExtension.VoidTask().WaitForOtherCommonWindow().ContinueWithTask(() => CommonWindow.CreateAsync(
      new CommonWindow.BasicDialogCreateParam() {
        parent = Instance.Anchor.gameObject,
        offsetZ = -100f,
        mainText = errorMessage,
        buttons = new List<CommonWindow.ButtonCreateParam>() {
          new CommonWindow.ButtonCreateParam() {
            text = MessageDataLoader.Instance.GetString(MessageDataSheetNames.SYSM, new MessageDataId(1, 1, 0)),
            onButtonClicked = (CommonWindow w) => w.CloseDestroyDialogBackground(),
          },
        },
      }
    )).WaitForOtherCommonWindow();
    // The empty continuation ends the dialog chain with a plain task. The result is queued at the
    // EnteringAfterMissionCleared priority rather than shown directly.
    var nextWindowTask = ContinueNextWindowTaskOrEmpty(commonDialog.ContinueWithTask(() => Task.Empty()));
    StartOrEnqueue(new PriorityWindow(PriorityWindow.Priority.EnteringAfterMissionCleared, nextWindowTask));
  }
  void TryToEnterPartyLobby()
  {
    // Darken is pushed before the request. The PvP lobby failure handler pops it again.
    Darken.Push();
    var cli = CGmClCli.Instance;
    // The request always uses matching key 0.
    var param = new GmsvEnterToPartyLobby {
      key = new MatchingKey(0)
    };
    cli.sendGmsvEnterToPartyLobby(param);
  }

  void ReceiveFailToEnterFloorAfterCleared(GmsvFailToEnterFloorAfterCleared param)
  {
    // Same wait/create/wait chain as the other failure dialogs, with a title and an OK-style
    // button. It is queued at the FinishedContestPvPLobby priority.
    var commonDialog = TaskExtension.VoidTask().WaitForOtherCommonWindow()
                                       .ContinueWithTask(() => CommonWindow.CreateAsync(
      new CommonWindow.BasicDialogCreateParam() {
        parent = Instance.Anchor.gameObject,
        offsetZ = -100f,
        title = MessageDataLoader.Instance.GetString(MessageDataSheetNames.SYS2, new MessageDataId(1, 0, 0)),
        mainText = MessageDataLoader.Instance.GetString(MessageDataSheetNames.SYS2, new MessageDataId(1, 0, 1)),
        buttons = new List<CommonWindow.ButtonCreateParam>() {
          new CommonWindow.ButtonCreateParam() {
            text = MessageDataLoader.Instance.GetString(MessageDataSheetNames.SYSM, new MessageDataId(1, 0, 10)),
            onButtonClicked = _ => _.CloseDestroyDialogBackground(),
          },
        },
      }
    )).WaitForOtherCommonWindow();
    var nextWindowTask = ContinueNextWindowTaskOrEmpty(commonDialog.ContinueWithTask(() => Task.Empty()));
    StartOrEnqueue(new PriorityWindow(PriorityWindow.Priority.FinishedContestPvPLobby, nextWindowTask));
  }

  void ReceiveKickingOutOfLobbyByAutomation(GmsvKickingOutOfLobbyByAutomation param)
  {
    // The message text is read once, before the chain starts, and captured by the dialog creation
    // lambda.
    var error_message = MessageDataLoader.Instance.GetString(MessageDataSheetNames.SYSM, new MessageDataId(120, 0, 21));
    var commonDialog = TaskExtension.VoidTask().WaitForOtherCommonWindow()
                                       .ContinueWithTask(() => CommonWindow.CreateAsync(
      new CommonWindow.BasicDialogCreateParam {
        parent = Instance.Anchor.gameObject,
        offsetZ = -100f,
        mainText = error_message,
        buttons = new List<CommonWindow.ButtonCreateParam> {
          new CommonWindow.ButtonCreateParam {
            text = MessageDataLoader.Instance.GetString(MessageDataSheetNames.SYSM, new MessageDataId(1, 1, 0)),
            onButtonClicked = (CommonWindow w) => w.CloseDestroyDialogBackground(),
          },
        },
      }
    )).WaitForOtherCommonWindow();
    var nextWindowTask = ContinueNextWindowTaskOrEmpty(commonDialog.ContinueWithTask(() => Task.Empty()));
    StartOrEnqueue(new PriorityWindow(PriorityWindow.Priority.FinishedContestPvPLobby, nextWindowTask));
  }

  void ReceiveChaseWarpState(GmsvChaseWarpState param)
  {
    // Any previous chase-warp dialog is closed and forgotten first, so at most one such dialog is
    // tracked in _chaseWarpStateDialog at a time.
    if (_chaseWarpStateDialog != null && _chaseWarpStateDialog.gameObject != null) {
      _chaseWarpStateDialog.CloseDestroyDialogBackground();
      _chaseWarpStateDialog = null;
    }
    // All chase-warp texts, and their button labels, come from this one sheet.
    var sysmSheet = MessageDataLoader.Instance.FindSheet(MessageDataSheetNames.SYSM);
    switch (param.state) {
    case e_ChaseWarpState.Start:
      // The Start dialog has no buttons. It stays open until the next chase-warp state message
      // closes it at the top of this method.
      CommonWindow.CreateAsync(new CommonWindow.BasicDialogCreateParam {
        parent = Instance.Anchor.gameObject,
        offsetZ = -100f,
        mainText = sysmSheet.GetString(new MessageDataId(185, 0, 0))
      }).OnComplete(t => {
        // The field is set only once creation completes. A state message that arrives before that
        // finds the field null and can't close this dialog.
        _chaseWarpStateDialog = t.Result;
      }).Start(new CoroutineRunner(this));
      break;
    case e_ChaseWarpState.NotFound:
      // NotFound and NotFoundForLeader differ only in their message id. Both can be dismissed by
      // the user.
      CommonWindow.CreateAsync(new CommonWindow.BasicDialogCreateParam {
        parent = Instance.Anchor.gameObject,
        offsetZ = -100f,
        mainText = sysmSheet.GetString(new MessageDataId(185, 0, 1)),
        buttons = new List<CommonWindow.ButtonCreateParam> {
          new CommonWindow.ButtonCreateParam {
            text = sysmSheet.GetString(new MessageDataId(1, 0, 10)),
            onButtonClicked = _ => _.CloseDestroyDialogBackground(),
          }
        },
      }).OnComplete(t => {
        _chaseWarpStateDialog = t.Result;
      }).Start(new CoroutineRunner(this));
      break;
    case e_ChaseWarpState.NotFoundForLeader:
      CommonWindow.CreateAsync(new CommonWindow.BasicDialogCreateParam {
        parent = Instance.Anchor.gameObject,
        offsetZ = -100f,
        mainText = sysmSheet.GetString(new MessageDataId(185, 0, 2)),
        buttons = new List<CommonWindow.ButtonCreateParam> {
          new CommonWindow.ButtonCreateParam {
            text = sysmSheet.GetString(new MessageDataId(1, 0, 10)),
            onButtonClicked = _ => _.CloseDestroyDialogBackground(),
          }
        }
      }).OnComplete(t => {
        _chaseWarpStateDialog = t.Result;
      }).Start(new CoroutineRunner(this));
      break;
    case e_ChaseWarpState.Found:
      // Like Start, the Found dialog has no buttons and is closed by the next state message.
      CommonWindow.CreateAsync(new CommonWindow.BasicDialogCreateParam {
        parent = Instance.Anchor.gameObject,
        offsetZ = -100f,
        mainText = sysmSheet.GetString(new MessageDataId(185, 0, 3))
      }).OnComplete(t => {
        _chaseWarpStateDialog = t.Result;
      }).Start(new CoroutineRunner(this));
      break;
    // For a dismissed dungeon room, the button starts a fade-out, asks the server to return to
    // town and pushes darken, all before closing the dialog. States without a case show nothing,
    // but any previous dialog has still been closed.
    case e_ChaseWarpState.DungeonRoomDismiss:
      CommonWindow.CreateAsync(new CommonWindow.BasicDialogCreateParam {
        parent = Instance.Anchor.gameObject,
        offsetZ = -100f,
        mainText = sysmSheet.GetString(new MessageDataId(130, 0, 13)),
        buttons = new List<CommonWindow.ButtonCreateParam> {
          new CommonWindow.ButtonCreateParam {
            text = sysmSheet.GetString(new MessageDataId(1, 0, 10)),
            onButtonClicked = w => {
              MainSystem.Instance.Fader.StartFadeOut();
              CGmClCli.Instance.sendGmsvReturnToTownRequest(new GmsvReturnToTownRequest());
              Darken.Push();
              w.CloseDestroyDialogBackground();
            }
          }
        }
      }).OnComplete(t => {
        _chaseWarpStateDialog = t.Result;
      }).Start(new CoroutineRunner(this));
      break;
    }
  }

  void ReceiveNotifyDyingDemonLordHuman(GmsvNotifyDyingDemonLordHuman param)
  {
    // The adventure is placed at z -400 under Anchor. Once it completes, the server is told the
    // notice window closed; that step is skipped when no client instance exists.
    AdventureFactory.Create(Anchor.gameObject, new Vector3(0, 0, -400))
                    .OnComplete(_ => {
                      var cli = CGmClCli.Instance;
                      if (cli != null) {
                        cli.sendGmsvCloseNotifingToDieDemonLordHumanWindow(
                            new GmsvCloseNotifingToDieDemonLordHumanWindow());
                      }
                    }).Run(new MessageDataId(1, 2, 4400));
  }

  public UIPanel CreateFadingOutForStartingRaid()
  {
    // The caller owns the returned panel; this scene keeps no reference to it.
    return fadeOutForStartingRaidPrefab.InstantiateAsChildOf(Anchor);
  }

  void ReceiveDisableToControllForTeleport(GmsvDisableToControllForTeleport param)
  {
    // The fader is created once and reused. Enabling its collider here is undone only by the
    // enable-control handler, which turns the collider off while leaving the object active.
    if (teleportFader == null) {
      teleportFader = _fadeOutForTeleportPrefab.InstantiateAsChildOf(Anchor);
    }
    teleportFader.gameObject.SetActive(true);
    var boxCollider = teleportFader.GetComponent<BoxCollider>();
    if (boxCollider != null) {
      boxCollider.enabled = true;
    }
    var panel = teleportFader.FindChildAs<UIPanelAlphaImmediate>("Panel");
    if (panel != null) {
      // Alpha 0 keeps the fader invisible; here it only holds the collider.
      panel.Alpha = 0.0f;
    }
    // Held stick and button input is released so nothing stays pressed while control is disabled.
    this.VirtualStick.ForceRelease();
    this.ActionButton.ForceRelease();
  }

  /// <summary>
  /// Only the fader's BoxCollider is disabled here. The fader object stays active, and the disable
  /// path turns the collider back on.
  /// </summary>
  void ReceiveEnableToControllForTeleport(GmsvEnableToControllForTeleport param)
  {
    if (teleportFader != null) {
      var boxCollider = teleportFader.GetComponent<BoxCollider>();
      if (boxCollider != null) {
        boxCollider.enabled = false;
      }
    }
  }
  void ReceiveGmsvPvPWatchWarpFailure(GmsvPvPWatchWarpFailure param)
  {
    var watchResultMessages = new Dictionary<e_PvPWatchWarpFailure, MessageDataId> {
      {e_PvPWatchWarpFailure.NoExistFloor, new MessageDataId(3, 3, 2) },
      {e_PvPWatchWarpFailure.Error, new MessageDataId(3, 3, 4) },
    };
    var result = param.result;
    // Results missing from the table fall back to Error, so the indexer later on never throws
    // KeyNotFoundException.
    if (!watchResultMessages.ContainsKey(result)) result = e_PvPWatchWarpFailure.Error; 

    var sysmSheet = MessageDataLoader.Instance.FindSheet(MessageDataSheetNames.SYSM);
    var pvpSheet = MessageDataLoader.Instance.FindSheet(MessageDataSheetNames.PVP_);
    var commonDialog = TaskExtension.VoidTask().WaitForOtherCommonWindow()
                                       .ContinueWithTask(() => CommonWindow.CreateAsync(
      new CommonWindow.BasicDialogCreateParam() {
        parent = Instance.Anchor.gameObject,
        offsetZ = -100f,
        mainText = pvpSheet.GetString(watchResultMessages[result]),
        buttons = new List<CommonWindow.ButtonCreateParam> {
          new CommonWindow.ButtonCreateParam {
            text = sysmSheet.GetString(new MessageDataId(1, 0, 10)),
            onButtonClicked = (CommonWindow w) => w.CloseDestroyDialogBackground(),
          },
        },
      }
    )).WaitForOtherCommonWindow();
    var nextWindowTask = ContinueNextWindowTaskOrEmpty(commonDialog.ContinueWithTask(() => Task.Empty()));
    StartOrEnqueue(new PriorityWindow(PriorityWindow.Priority.FinishedContestPvPLobby, nextWindowTask));
  }

  /// <summary>
  /// Creates the fader on first use, otherwise reactivates it. Alpha is reset to 0 so the fade
  /// always starts from transparent.
  /// </summary>
  void FadeOutByTeleportGrid(GmsvFadeOutByTeleportGrid param)
  {
    if (teleportFader == null) {
      teleportFader = _fadeOutForTeleportPrefab.InstantiateAsChildOf(Anchor);
    } else {
      teleportFader.gameObject.SetActive(true);
    }
    var panel = teleportFader.FindChildAs<UIPanelAlphaImmediate>("Panel");
    if (panel != null) {
      panel.Alpha = 0.0f;
    }
    // The duration arrives in milliseconds and is turned into seconds; for example, 500 becomes
    // 0.5.
    new Task(DoFadeOutByTeleportGrid(param.fadingOutDuration.Value / 1000.0f)).RunInGlobalContext();
  }

  void FadeInByTeleportGrid(GmsvFadeInByTeleportGrid param)
  {
    // Without a fader no fade-out has happened, so there is nothing to fade in from.
    if (teleportFader == null) {
      return;
    }
    teleportFader.gameObject.SetActive(true);
    new Task(DoFadeInByTeleportGrid(param.fadingInDuration.Value / 1000.0f)).RunInGlobalContext();
  }

  IEnumerator DoFadeOutByTeleportGrid(float transitionTime)
  {
    // The while only exits early, like an if. A fade-out is skipped while another fade runs, or
    // while the screen is already faded.
    while (fading || faded) {
      yield break;
    }
    // Both flags are set before the null checks. The fade-in may start only once faded is true and
    // fading has gone back to false.
    fading = true;
    faded = true;
    if (teleportFader == null) {
      yield break;
    }
    var panel = teleportFader.FindChildAs<UIPanelAlphaImmediate>("Panel");
    if (panel == null) {
      yield break;
    }
    var startTime = Time.time;
    // Alpha follows elapsed time over duration. For example, 0.25 s into a 0.5 s fade gives 0.5.
    // Clearing fading elsewhere ends the loop early. With a zero duration the loop is skipped.
    while (fading && Time.time < startTime + transitionTime) {
      panel.Alpha = Mathf.Min(1.0f, (Time.time - startTime) / transitionTime);
      yield return null;
    }
    // Snaps to fully opaque whether the loop timed out, was cut short or never ran.
    panel.Alpha = 1.0f;
    fading = false;
  }

  IEnumerator DoFadeInByTeleportGrid(float transitionTime)
  {
    // A fade-in runs only after a fade-out has finished: faded set and no fade in progress.
    while (fading || !faded) {
      yield break;
    }
    fading = true;
    faded = true;
    if (teleportFader == null) {
      yield break;
    }
    var panel = teleportFader.FindChildAs<UIPanelAlphaImmediate>("Panel");
    if (panel == null) {
      yield break;
    }
    var startTime = Time.time;
    while (fading && Time.time < startTime + transitionTime) {
      // Alpha runs in reverse. For example, 0.25 s into a 0.5 s fade gives 1 - 0.5 = 0.5, clamped
      // at 0.
      panel.Alpha = Mathf.Max(0.0f, 1.0f - (Time.time - startTime) / transitionTime);
      yield return null;
    }
    // Ends with both flags cleared, which allows the next fade-out.
    panel.Alpha = 0.0f;
    fading = false;
    faded = false;
  }

  void FixedCameraPoint(GmsvFixedCameraPoint param)
  {
    // The camera position is requested from the server's coordinates unchanged.
    CameraPosition.Request(new Vector3(param.x, param.y, param.z));
  }

  void SetCameraDistance(GmsvSetCameraDistance param)
  {
    // Does nothing when the main camera has no FollowCamera component.
    var followCamera = Camera.main.GetComponent<FollowCamera>();
    if (followCamera != null) {
      followCamera.cameraDistance = param.distance;
    }
  }

  public void InstantiateDebugCommandControl()
  {
    // Keeps at most one debug panel: if any instance exists, nothing is created.
    var component = FindObjectOfType<DebugCommandControl>();
    if (component) {
      return;
    }
    var obj = debugCommandControlPrefab.InstantiateAsChildOf(Anchor);
    obj.gameObject.transform.localPosition = new Vector3(280, 170, -20);
    // The object is given the prefab's name, rather than keeping any name it got when
    // instantiated.
    obj.name = debugCommandControlPrefab.name;
  }

  public void DestroyDebugCommandControl()
  {
    // Destroys the game object of every instance found, not just the one this scene created.
    var components = FindObjectsOfType<DebugCommandControl>();
    foreach (var c in components) {
      Destroy(c.gameObject);
    }
  }
}
