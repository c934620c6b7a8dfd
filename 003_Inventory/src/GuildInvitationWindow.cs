/*
 * Runs four guild-invitation dialogs: sending an invitation with a message, cancelling a sent
 * invitation, and accepting or declining a received one. Each flow follows the same path. A public
 * Open method stores the caller's callback, and a private method builds a confirm dialog; the last
 * three flows first fetch the other character's page data to get a name. The confirm button calls
 * a Send method that subscribes a handler on CGmClCli.Instance, sends the request, closes the
 * dialog and darkens the waiter. The Recv handler then unsubscribes, clears the waiter and turns
 * the result code into a message. The four callback fields are the only shared state.
 */
using System;
using System.Linq;
using SolteRex;
using UnityEngine;

public class GuildInvitationWindow
{
    /// <summary>
    /// Callback for the send flow, set by OpenInvitationWindow and invoked only on Success; every
    /// call site checks it for null, so leaving it unset just skips the call.
    /// </summary>
    System.Action RecvGmsvGuildInvitationResultAction;
    /// <summary>
    /// Callback for the cancel flow, set by OpenInvitationCancelWindow and invoked only when the
    /// cancel result is Success.
    /// </summary>
    System.Action RecvGmsvGuildInvitationCancelResultAction;
    /// <summary>
    /// Callback for the accept flow, invoked on Success and also on ErrorNotFindInvitation, so the
    /// caller hears about an invitation that no longer exists.
    /// </summary>
    System.Action RecvGmsvInvitationAssentResultAction;
    /// <summary>
    /// Callback for the decline flow, invoked on Success and on ErrorNotFindInvitation, which share
    /// one branch in the handler.
    /// </summary>
    System.Action RecvGmsvInvitationRejectResultAction;

    /// <summary>
    /// The callback is stored before the dialog opens because it is read only later, in the result
    /// handler, after the server replies. A second call replaces the first callback.
    /// </summary>
    public void OpenInvitationWindow(CharacterUID characterUID, System.Action action)
    {
        RecvGmsvGuildInvitationResultAction = action;
        InvitationWindow(characterUID);
    }

    void InvitationWindow(CharacterUID characterUID)
    {
        var common = GuildCommonParameterByClient.Instance;
        // maxChars of 30 matches the length check in SendInvitation, so the input field and the
        // send step apply the same limit.
        var inputWindowParam = new CommonWindow.TextInputDialogCreateParam()
        {
            parent = MainScene.Instance.Anchor.gameObject,
            offsetZ = -300f,
            title = common.GetMessage(GuildUseMessageId.MessageID.InvitationWindowTitle),
            mainText = common.GetMessage(GuildUseMessageId.MessageID.InvitationWindowMessage),
            maxChars = 30,
            buttons = new[]
            {
                new CommonWindow.ButtonCreateParam() {
                    // Only the confirm button leads to a request; the other button closes the
                    // dialog and nothing is sent.
                    text = common.GetMessage(GuildUseMessageId.MessageID.ButtonTrue),
                    onButtonClicked = (w) =>
                    {
                        // characterUID is captured by the lambda, which is how the target reaches
                        // the send step once the user confirms.
                        SendInvitation(w, characterUID);
                    },
                },
                new CommonWindow.ButtonCreateParam() {
                    text = common.GetMessage(GuildUseMessageId.MessageID.ButtonFalse),
                    onButtonClicked = (w) =>
                    {
                        w.CloseDestroyDialogBackground();
                    },
                },
            }.ToList(),
            initialText = common.GetMessage(GuildUseMessageId.MessageID.InvitationWindowInput),
        };

        // Creation runs as a coroutine on a runner built from the shared parameter instance, so
        // this method returns before the dialog is shown.
        CommonWindow.CreateAsync(inputWindowParam).Start(new CoroutineRunner(common));
    }
    
    /// <summary>
    /// Checks the typed message, then registers for the reply and sends the request with the target
    /// and message.
    /// </summary>
    void SendInvitation(CommonWindow w, CharacterUID characterUID)
    {
        var common = GuildCommonParameterByClient.Instance;
        
        //文章の文字数を比べ、制限を超えているとエラーを返す。
        if (w.InputText.Length > 30)
        {
            // The actual length is formatted into the limit message, e.g. a 31-character message
            // shows 31. Returning here keeps the input dialog open so the text can be edited.
            string text;
            text = string.Format(common.GetMessage(GuildUseMessageId.MessageID.ErrorCharacterLimit), w.InputText.Length.ToString());
            common.ErrorDialogWindow(text);
            return;
        }
        var sv = CGmClCli.Instance;
        // The handler is subscribed before the request is sent so it is in place when the reply
        // arrives. The handler removes itself on receipt, so each subscription serves one reply.
        sv.OnRecvGmsvGuildInvitationResult += RecvGmsvGuildInvitationResult;

        GmsvGuildInvitationRequest param = new GmsvGuildInvitationRequest();
        param.toCharacterUID = characterUID;
        param.message = w.InputText;
        CGmClCli.Instance.sendGmsvGuildInvitationRequest(param);

        // The dialog closes only after the request is sent. The darkened waiter stays until
        // RecvGmsvGuildInvitationResult calls WaiterClear.
        w.CloseDestroyDialogBackground();
        common.Waiter.Darken();
    }
    
    /// <summary>
    /// Handles the server's answer to the invitation request: unsubscribes, clears the waiter, and
    /// then either reports success or picks an error message.
    /// </summary>
    void RecvGmsvGuildInvitationResult(GmsvGuildInvitationResult param)
    {
        var sv = CGmClCli.Instance;
        sv.OnRecvGmsvGuildInvitationResult -= RecvGmsvGuildInvitationResult;
        var common = GuildCommonParameterByClient.Instance;
        // Clears the waiter darkened in SendInvitation before any result dialog appears.
        common.WaiterClear();

        string text = string.Empty;
        // param.ret is cast to the result enum; a value with no named case goes to default.
        switch ((e_GuildInvitationResult)param.ret)
        {
            case e_GuildInvitationResult.Success:
                // The callback runs at once, before the name fetch below finishes, so it runs
                // before the success dialog appears.
                if (RecvGmsvGuildInvitationResultAction != null)
                {
                    RecvGmsvGuildInvitationResultAction.Invoke();
                }
                // The success message needs the invited character's name, so page data for
                // param.toCharacterUID is fetched and the timed dialog is shown when the fetch
                // completes.
                MyPageData.Instance.FetchMypageDataAsync(param.toCharacterUID)
                    .OnComplete(mr =>
                    {
                        common.TimeDialogWindow(string.Format(common.GetMessage(GuildUseMessageId.MessageID.InvitationSuccess),
                            mr.Result.m_name));
                    }).Start(new CoroutineRunner(common));
                // Returning skips the shared ErrorDialogWindow call after the switch.
                return;
            case e_GuildInvitationResult.ErrorAlreadyGuildMember:
                // The already-member message includes a guild name read from
                // GuildCache.Load(false), so the error dialog is shown inside OnComplete and the
                // shared error dialog is bypassed.
                GuildCache.Load(false)
                    .OnComplete(x =>
                    {
                        text = string.Format(common.GetMessage(GuildUseMessageId.MessageID.ErrorInvitationAlready), x.Result.guildData.guildName);
                        common.ErrorDialogWindow(text);
                    })
                    .Start(new CoroutineRunner(common));
                return;
            case e_GuildInvitationResult.ErrorCharacterDeleted:
                // The remaining cases only choose a message and break to the single
                // ErrorDialogWindow call after the switch.
                text = common.GetMessage(GuildUseMessageId.MessageID.ErrorInvitationCharacterDeleted);
                break;
            case e_GuildInvitationResult.DoGuildOrBeGuildMember:
                text = common.GetMessage(GuildUseMessageId.MessageID.ErrorInvitationAlreadyGuildMember);
                break;
            case e_GuildInvitationResult.ErrorCharacterLimit:
                text = common.GetMessage(GuildUseMessageId.MessageID.ErrorCharacterLimit);
                break;
            case e_GuildInvitationResult.ErrorMemberMaxNum:
                text = common.GetMessage(GuildUseMessageId.MessageID.ErrorInvitationMemberMax);
                break;
            case e_GuildInvitationResult.ErrorNGWord:
                text = common.GetMessage(GuildUseMessageId.MessageID.ErrorNGWord);
                break;
            case e_GuildInvitationResult.ErrorOneself:
                text = common.GetMessage(GuildUseMessageId.MessageID.ErrorInvitationOneself);
                break;
            case e_GuildInvitationResult.ErrorOther:
                text = common.GetMessage(GuildUseMessageId.MessageID.ErrorUnknown);
                // ErrorOther and default show the same unknown-error text, but their different log
                // lines tell a reported other-error apart from a code with no case.
                Debug.LogError("Error : GmsvGuildInvitationResult ret = unknown");
                break;
            default:
                text = common.GetMessage(GuildUseMessageId.MessageID.ErrorUnknown);
                Debug.LogError("Error : GmsvGuildInvitationResult ret not found");
                break;
        }
        // Every case that breaks ends here, so each of them produces exactly one error dialog.
        common.ErrorDialogWindow(text);
    }
    
    #region InvitationCancelWindow

    /// <summary>
    /// Entry point of the cancel flow; it stores the callback and then opens the confirm dialog.
    /// </summary>
    public void OpenInvitationCancelWindow(CharacterUID characterUID, System.Action action)
    {
        RecvGmsvGuildInvitationCancelResultAction = action;
        InvitationCancelWindow(characterUID);
    }
    
    void InvitationCancelWindow(CharacterUID characterUID)
    {
        var common = GuildCommonParameterByClient.Instance;
        // The confirm text names the invited character, so page data for characterUID is fetched
        // first and the dialog is built inside OnComplete. Two coroutines run one after the other.
        MyPageData.Instance.FetchMypageDataAsync(characterUID)
            .OnComplete(mr =>
            {
                var dialogParam = new CommonWindow.BasicDialogCreateParam()
                {
                    parent = MainScene.Instance.Anchor.gameObject,
                    offsetZ = -300f,
                    title = common.GetMessage(GuildUseMessageId.MessageID.InvitationCancelWindowTitle),
                    mainText = string.Format(common.GetMessage(GuildUseMessageId.MessageID.InvitationCancelWindowMessage),
                        mr.Result.m_name),
                    buttons = new[]
                    {
                        new CommonWindow.ButtonCreateParam() {
                            text = common.GetMessage(GuildUseMessageId.MessageID.ButtonTrue),
                            onButtonClicked = (w) =>
                            {
                                // Confirm sends the cancel request for the same characterUID that
                                // was used to fetch the name.
                                SendInvitationCancel(w, characterUID);
                            },
                        },
                        new CommonWindow.ButtonCreateParam() {
                            text = common.GetMessage(GuildUseMessageId.MessageID.ButtonFalse),
                            onButtonClicked = (w) =>
                            {
                                w.CloseDestroyDialogBackground();
                            },
                        },
                    }.ToList(),
                };

                CommonWindow.CreateAsync(dialogParam).Start(new CoroutineRunner(common));
            })
            .Start(new CoroutineRunner(common));
    }

    
    /// <summary>
    /// Follows the same order as SendInvitation (subscribe, send, close, darken) but has no text
    /// check, since the request carries only the target.
    /// </summary>
    void SendInvitationCancel(CommonWindow w, CharacterUID characterUID)
    {
        var common = GuildCommonParameterByClient.Instance;
        
        var sv = CGmClCli.Instance;
        sv.OnRecvGmsvGuildInvitationCancelResult += RecvGmsvGuildInvitationCancelResult;

        GmsvGuildInvitationCancelRequest param = new GmsvGuildInvitationCancelRequest();
        param.toCharacterUID = characterUID;
        CGmClCli.Instance.sendGmsvGuildInvitationCancelRequest(param);
        
        w.CloseDestroyDialogBackground();
        common.Waiter.Darken();
    }
    
    /// <summary>
    /// Handles the cancel reply in the same way as the invitation reply: unsubscribe, clear the
    /// waiter, then show success or an error.
    /// </summary>
    void RecvGmsvGuildInvitationCancelResult(GmsvGuildInvitationCancelResult param)
    {
        var sv = CGmClCli.Instance;
        sv.OnRecvGmsvGuildInvitationCancelResult -= RecvGmsvGuildInvitationCancelResult;
        var common = GuildCommonParameterByClient.Instance;
        common.WaiterClear();
        
        string text = string.Empty;
        switch ((e_GuildInvitationCancelResult)param.ret)
        {
            case e_GuildInvitationCancelResult.Success:
                if (RecvGmsvGuildInvitationCancelResultAction != null)
                {
                    RecvGmsvGuildInvitationCancelResultAction.Invoke();
                }
                // On success the character's name is fetched from param.toCharacterUID for the
                // timed success message, and return skips the error dialog.
                MyPageData.Instance.FetchMypageDataAsync(param.toCharacterUID)
                    .OnComplete(mr =>
                    {
                        common.TimeDialogWindow(
                            string.Format(common.GetMessage(GuildUseMessageId.MessageID.InvitationCancelWindowSuccess),
                                mr.Result.m_name));
                    }).Start(new CoroutineRunner(common));
                return;
            // Each error case here selects its own message and breaks to the shared
            // ErrorDialogWindow call.
            case e_GuildInvitationCancelResult.ErrorGuildIsNotFound:
                text = common.GetMessage(GuildUseMessageId.MessageID.ErrorNotFoundGuild);
                break;
            case e_GuildInvitationCancelResult.ErrorInvitationIsNotFound:
                text = common.GetMessage(GuildUseMessageId.MessageID.ErrorInvitationIsNotFound);
                break;
            case e_GuildInvitationCancelResult.ErrorInvitationNotYou:
                text = common.GetMessage(GuildUseMessageId.MessageID.ErrorInvitationNotYou);
                // 招待しているユーザー以外がキャンセル処理を実行 : エラー
                break;
            case e_GuildInvitationCancelResult.ErrorOther:
                text = common.GetMessage(GuildUseMessageId.MessageID.ErrorUnknown);
                break;
            default:
                Debug.LogError("GmsvGuildInvitationCancelResult : ErrorUnknown");
                break;
        }
        common.ErrorDialogWindow(text);
    }

    #endregion
    
    #region InvitationAssentWindow

    /// <summary>
    /// Entry point of the accept flow. The caller supplies the main and caution texts, and
    /// windowMainMessage is used as a format string whose first placeholder receives the fetched
    /// character name.
    /// </summary>
    public void OpenInvitationAssentWindow(GuildID guildID, CharacterUID characterUID, string windowMainMessage,
        string windowCautionMessage, System.Action action)
    {
        RecvGmsvInvitationAssentResultAction = action;
        InvitationAssentWindow(guildID, characterUID, windowMainMessage, windowCautionMessage);
    }
    
    void InvitationAssentWindow(GuildID guildID, CharacterUID characterUID, string windowMainMessage,
        string windowCautionMessage)
    {
        var common = GuildCommonParameterByClient.Instance;
        // The name comes from page data for characterUID, which is used only for display; the
        // request later carries guildID alone.
        MyPageData.Instance.FetchMypageDataAsync(characterUID)
            .OnComplete(mr =>
            {
                var dialogParam = new CommonWindow.BasicDialogCreateParam()
                {
                    parent = MainScene.Instance.Anchor.gameObject,
                    offsetZ = -300f,
                    title = common.GetMessage(GuildUseMessageId.MessageID.TextAffirmation),
                    mainText = string.Format(windowMainMessage, mr.Result.m_name),
                    cautionText = windowCautionMessage,
                    buttons = new[]
                    {
                        new CommonWindow.ButtonCreateParam() {
                            text = common.GetMessage(GuildUseMessageId.MessageID.ButtonTrue),
                            onButtonClicked = (w) =>
                            {
                                // Only guildID is passed on, because the accept request identifies
                                // the invitation by the inviting guild.
                                SendInvitationAssent(w, guildID);
                            },
                        },
                        new CommonWindow.ButtonCreateParam() {
                            text = common.GetMessage(GuildUseMessageId.MessageID.ButtonFalse),
                            onButtonClicked = (w) =>
                            {
                                w.CloseDestroyDialogBackground();
                            },
                        },
                    }.ToList(),
                };

                CommonWindow.CreateAsync(dialogParam).Start(new CoroutineRunner(common));
            })
            .Start(new CoroutineRunner(common));
    }

    /// <summary>
    /// Subscribes to the accept result, sends the request with fromGuildID, closes the dialog and
    /// darkens the waiter until the reply arrives.
    /// </summary>
    void SendInvitationAssent(CommonWindow w, GuildID guildID)
    {
        var common = GuildCommonParameterByClient.Instance;
        
        var sv = CGmClCli.Instance;
        sv.OnRecvGmsvInvitationAssentResult += RecvGmsvInvitationAssentResult;

        GmsvInvitationAssentRequest param = new GmsvInvitationAssentRequest();
        param.fromGuildID = guildID;
        CGmClCli.Instance.sendGmsvInvitationAssentRequest(param);
        
        w.CloseDestroyDialogBackground();
        common.Waiter.Darken();
    }
    
    /// <summary>
    /// Handles the accept reply: unsubscribes and clears the waiter first, then maps the result
    /// code.
    /// </summary>
    void RecvGmsvInvitationAssentResult(GmsvInvitationAssentResult param)
    {
        var sv = CGmClCli.Instance;
        sv.OnRecvGmsvInvitationAssentResult -= RecvGmsvInvitationAssentResult;
        var common = GuildCommonParameterByClient.Instance;
        common.WaiterClear();
        
        string text = string.Empty;
        switch ((e_InvitationAssentOrRejectResult)param.ret)
        {
            case e_InvitationAssentOrRejectResult.Success:
                if (RecvGmsvInvitationAssentResultAction != null)
                {
                    RecvGmsvInvitationAssentResultAction.Invoke();
                }
                // The success message formats two values: the name from page data for
                // param.fromCharacterUID, and param.fromGuildName taken directly from the reply.
                MyPageData.Instance.FetchMypageDataAsync(param.fromCharacterUID)
                    .OnComplete(mr =>
                    {
                        common.TimeDialogWindow(
                            string.Format(common.GetMessage(GuildUseMessageId.MessageID.InvitationAssentWindowSuccess),
                                mr.Result.m_name, param.fromGuildName));
                    }).Start(new CoroutineRunner(common));
                return;
            case e_InvitationAssentOrRejectResult.ErrorGuildIsNotFound:
                text = common.GetMessage(GuildUseMessageId.MessageID.ErrorNotFoundGuild);
                break;
            case e_InvitationAssentOrRejectResult.SelfGuildSpecified:
                Debug.LogError("error : first guild invitation rep");
                break;
            case e_InvitationAssentOrRejectResult.ErrorMemberMax:
                text = common.GetMessage(GuildUseMessageId.MessageID.ErrorInvitationMemberMaxNot);
                break;
            // The invitation was not found, but the callback is still invoked so the caller can
            // react, and then the error dialog is shown.
            case e_InvitationAssentOrRejectResult.ErrorNotFindInvitation:
                text = common.GetMessage(GuildUseMessageId.MessageID.ErrorInvitationNotFind);
                if (RecvGmsvInvitationAssentResultAction != null)
                {
                    RecvGmsvInvitationAssentResultAction.Invoke();
                }
                break;
            case e_InvitationAssentOrRejectResult.ErrorInvitationRunning:
                text = common.GetMessage(GuildUseMessageId.MessageID.ErrorInvitationRunning);
                break;
            case e_InvitationAssentOrRejectResult.ErrorOther:
                text = common.GetMessage(GuildUseMessageId.MessageID.ErrorUnknown);
                break;
            default:
                Debug.LogError("ecvGmsvInvitationAssentResult : ErrorUnknown");
                break;
        }
        common.ErrorDialogWindow(text);
    }
    
    #endregion
    
    #region InvitationRejectWindow
    /// <summary>
    /// Entry point of the decline flow; it stores the callback and opens a confirm dialog that
    /// names the inviting character.
    /// </summary>
    public void OpenInvitationRejectWindow(GuildID guildID, CharacterUID characterUID,
        System.Action action)
    {
        RecvGmsvInvitationRejectResultAction = action;
        InvitationRejectWindow(guildID, characterUID);
    }
    
    void InvitationRejectWindow(GuildID guildID, CharacterUID characterUID)
    {
        var common = GuildCommonParameterByClient.Instance;
        // As in the other flows, the name fetch finishes before the dialog is built, because the
        // message text needs the name.
        MyPageData.Instance.FetchMypageDataAsync(characterUID)
            .OnComplete(mr =>
            {
                var dialogParam = new CommonWindow.BasicDialogCreateParam()
                {
                    parent = MainScene.Instance.Anchor.gameObject,
                    offsetZ = -300f,
                    title = common.GetMessage(GuildUseMessageId.MessageID.TextAffirmation),
                    mainText = string.Format(common.GetMessage(GuildUseMessageId.MessageID.InvitationRejectWindowMessage), mr.Result.m_name),
                    buttons = new[]
                    {
                        new CommonWindow.ButtonCreateParam() {
                            text = common.GetMessage(GuildUseMessageId.MessageID.ButtonTrue),
                            onButtonClicked = (w) =>
                            {
                                // guildID is the only value sent; characterUID served only to look
                                // up the name for the dialog text.
                                SendInvitationReject(w, guildID);
                            },
                        },
                        new CommonWindow.ButtonCreateParam() {
                            text = common.GetMessage(GuildUseMessageId.MessageID.ButtonFalse),
                            onButtonClicked = (w) =>
                            {
                                w.CloseDestroyDialogBackground();
                            },
                        },
                    }.ToList(),
                };

                CommonWindow.CreateAsync(dialogParam).Start(new CoroutineRunner(common));
            })
            .Start(new CoroutineRunner(common));
    }

    /// <summary>
    /// Same order as the other Send methods: the handler is subscribed before the request goes out,
    /// and the waiter stays darkened until the reply.
    /// </summary>
    void SendInvitationReject(CommonWindow w,GuildID guildID)
    {
        var common = GuildCommonParameterByClient.Instance;
        
        var sv = CGmClCli.Instance;
        sv.OnRecvGmsvInvitationRejectResult += RecvGmsvInvitationRejectResult;

        GmsvInvitationRejectRequest param = new GmsvInvitationRejectRequest();
        param.fromGuildID = guildID;
        CGmClCli.Instance.sendGmsvInvitationRejectRequest(param);
        
        w.CloseDestroyDialogBackground();
        common.Waiter.Darken();
    }
    
    /// <summary>
    /// Handles the decline reply: unsubscribes, clears the waiter and maps the code. Only the cases
    /// that break show an error dialog.
    /// </summary>
    void RecvGmsvInvitationRejectResult(GmsvInvitationRejectResult param)
    {
        var sv = CGmClCli.Instance;
        sv.OnRecvGmsvInvitationRejectResult -= RecvGmsvInvitationRejectResult;
        var common = GuildCommonParameterByClient.Instance;
        common.WaiterClear();
        
        string text = string.Empty;
        switch ((e_InvitationAssentOrRejectResult)param.ret)
        {
            // Success and ErrorNotFindInvitation share this branch. An invitation that is already
            // gone counts as already declined, for example from another device, so both run the
            // callback and show the success message.
            case e_InvitationAssentOrRejectResult.Success:
            // すでに拒否処理済み。即終了してよし multi端末を考慮して呼び出す
            case e_InvitationAssentOrRejectResult.ErrorNotFindInvitation:
                if (RecvGmsvInvitationRejectResultAction != null)
                {
                    RecvGmsvInvitationRejectResultAction.Invoke();
                }
                MyPageData.Instance.FetchMypageDataAsync(param.fromCharacterUID)
                    .OnComplete(mr =>
                    {
                        common.TimeDialogWindow(
                            string.Format(common.GetMessage(GuildUseMessageId.MessageID.InvitationRejectWindowSuccess),
                                mr.Result.m_name));
                    })
                    .Start(new CoroutineRunner(common));
                // Returning skips the shared error dialog for both outcomes that count as a
                // decline.
                return;
            case e_InvitationAssentOrRejectResult.ErrorGuildIsNotFound:
                text = common.GetMessage(GuildUseMessageId.MessageID.ErrorNotFoundGuild);
                break;
            case e_InvitationAssentOrRejectResult.SelfGuildSpecified:
                Debug.LogError("error : first guild invitation rep");
                break;
            // Unlike the accept flow, ErrorMemberMax here logs and shows the unknown-error message
            // rather than a message of its own.
            case e_InvitationAssentOrRejectResult.ErrorMemberMax:
                Debug.LogError("error : guild max member num invitation rep");
                text = common.GetMessage(GuildUseMessageId.MessageID.ErrorUnknown);
                break;
            case e_InvitationAssentOrRejectResult.ErrorOther:
                text = common.GetMessage(GuildUseMessageId.MessageID.ErrorUnknown);
                break;
            default:
                Debug.LogError("RecvGmsvInvitationRejectResult : ErrorUnknown");
                break;
        }
        // The cases that break reach this single error dialog call.
        common.ErrorDialogWindow(text);
    }
    #endregion
}
