/*
 * Runs the invitation-code dialog flow against the game server. Open asks the server whether the
 * code window may be shown, and each reply handler unsubscribes itself from CGmClCli before
 * acting, so one request gets one handling. A successful open shows the text input. An 8-character
 * entry is sent as a check request in the title scene or as an input request elsewhere. The reply
 * leads to the success dialog, after the caller's callback, or to an error dialog. Retry paths
 * reopen the input, buttons that end the flow raise OnClose, and all dialog text comes from the
 * messages table through message().
 */
using Garvoria;
using SolteRex;
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public class InvitationWindow
{
    /// <summary>
    /// Each dialog's text ids are enum members with their own base value (Input 0, Success 100,
    /// InputFailed 200, Registered 300, Limited 400, WrongCode 500), so all of them can share one
    /// int-keyed messages table without key collisions; new members must stay inside their block's
    /// range.
    /// </summary>
    enum SuccessWindow
    {
        Title = 100,
        Message,
        OK,
    }
    enum InputWindow
    {
        Title = 0,
        Message,
        Caution,
        DefaultText,
        OK,
        Cancel,
        Skip,
    }
    enum InputFailedWindow
    {
        Title = 200,
        Message,
        OK,
        SubText,
    }
    enum WrongCodeWindow
    {
        Title = 500,
        Code,
        Message,
        Caution,
        Retry,
        OKVerTitle,
        OKVerMenu,
    }
    enum RegisteredWindow
    {
        Title = 300,
        Message,
        OK
    }
    enum LimitedWindow
    {
        Title = 400,
        Message,
        Caution,
        ReturnToTitle,
        GameStart,
        OK
    }
    /// <summary>
    /// isTitleScene, callback and parent are set by Open and read by every later dialog and reply
    /// handler; parent is the MonoBehaviour that runs each dialog's creation coroutine, so Open
    /// must run before any dialog is built.
    /// </summary>
    private bool isTitleScene;
    private Action<InvitationCode> callback;
    private MonoBehaviour parent;
    /// <summary>
    /// Starts as an empty lambda so raising it with no subscribers does not throw; raised by every
    /// button that ends the flow and by Open's early exit.
    /// </summary>
    public event Action OnClose = () => { };
    /// <summary>
    /// These two are declared above messages because static initializers run in text order; if
    /// moved below it, the dictionary would be built with default sheet values.
    /// </summary>
    static readonly MessageDataSheetName sheetCODE = MessageDataSheetNames.CODE;
    static readonly MessageDataSheetName sheetSYSM = MessageDataSheetNames.SYSM;

    /// <summary>
    /// Passed as offsetZ to every dialog this class creates.
    /// </summary>
    static readonly float childOffsetZ = -50.0f;

    /// <summary>
    /// Converts the enum member to its int through IConvertible, wraps it in
    /// ValueWrapper&lt;int&gt;, looks up the sheet and id pair and loads the string; for example
    /// SuccessWindow.OK is 102, which maps to sheet SYSM, id (1, 1, 0). A member missing from the
    /// table makes the Dictionary indexer throw KeyNotFoundException.
    /// </summary>
    static string message<T>(T id) where T : IConvertible
    {
        return MessageDataLoader.Instance.GetString(InvitationWindow.messages[(ValueWrapper<int>)id.ToInt32(null)]);
    }
    /// <summary>
    /// Several keys share one string: InputWindow.Cancel and WrongCodeWindow.OKVerMenu both use
    /// SYSM (1, 0, 2), and all four OK buttons except the input and wrong-code ones use SYSM (1, 1,
    /// 0).
    /// </summary>
    static Dictionary<ValueWrapper<int>, Tuple<MessageDataSheetName, MessageDataId>> messages = new Dictionary<ValueWrapper<int>, Tuple<MessageDataSheetName, MessageDataId>>
    {
        { new ValueWrapper<int>((int)InputWindow.Title), Tuple.Create(sheetCODE, new MessageDataId(10, 1, 0)) },
        { new ValueWrapper<int>((int)InputWindow.Message), Tuple.Create(sheetCODE, new MessageDataId(10, 1, 1)) },
        { new ValueWrapper<int>((int)InputWindow.Caution), Tuple.Create(sheetCODE, new MessageDataId(10, 1, 2)) },
        { new ValueWrapper<int>((int)InputWindow.DefaultText), Tuple.Create(sheetCODE, new MessageDataId(10, 1, 3)) },
        { new ValueWrapper<int>((int)InputWindow.OK), Tuple.Create(sheetCODE, new MessageDataId(10, 1, 4)) },
        { new ValueWrapper<int>((int)InputWindow.Cancel), Tuple.Create(sheetSYSM, new MessageDataId(1, 0, 2)) },
        { new ValueWrapper<int>((int)InputWindow.Skip), Tuple.Create(sheetCODE, new MessageDataId(10, 1, 5)) },
        { new ValueWrapper<int>((int)SuccessWindow.Title), Tuple.Create(sheetCODE, new MessageDataId(10, 2, 0)) },
        { new ValueWrapper<int>((int)SuccessWindow.Message), Tuple.Create(sheetCODE, new MessageDataId(10, 2, 1)) },
        { new ValueWrapper<int>((int)SuccessWindow.OK), Tuple.Create(sheetSYSM, new MessageDataId(1, 1, 0)) },
        { new ValueWrapper<int>((int)WrongCodeWindow.Title), Tuple.Create(sheetCODE, new MessageDataId(10, 3, 0)) },
        { new ValueWrapper<int>((int)WrongCodeWindow.Code), Tuple.Create(sheetCODE, new MessageDataId(10, 3, 1)) },
        { new ValueWrapper<int>((int)WrongCodeWindow.Message), Tuple.Create(sheetCODE, new MessageDataId(10, 3, 2)) },
        { new ValueWrapper<int>((int)WrongCodeWindow.Caution), Tuple.Create(sheetCODE, new MessageDataId(10, 3, 3)) },
        { new ValueWrapper<int>((int)WrongCodeWindow.Retry), Tuple.Create(sheetCODE, new MessageDataId(10, 3, 4)) },
        { new ValueWrapper<int>((int)WrongCodeWindow.OKVerTitle), Tuple.Create(sheetCODE, new MessageDataId(10, 3, 5)) },
        { new ValueWrapper<int>((int)WrongCodeWindow.OKVerMenu), Tuple.Create(sheetSYSM, new MessageDataId(1, 0, 2)) },
        { new ValueWrapper<int>((int)RegisteredWindow.Title), Tuple.Create(sheetCODE, new MessageDataId(10, 6, 0)) },
        { new ValueWrapper<int>((int)RegisteredWindow.Message), Tuple.Create(sheetCODE, new MessageDataId(10, 6, 1)) },
        { new ValueWrapper<int>((int)RegisteredWindow.OK), Tuple.Create(sheetSYSM, new MessageDataId(1, 1, 0)) },
        { new ValueWrapper<int>((int)LimitedWindow.Title), Tuple.Create(sheetCODE, new MessageDataId(10, 5, 0)) },
        { new ValueWrapper<int>((int)LimitedWindow.Message), Tuple.Create(sheetCODE, new MessageDataId(10, 5, 1)) },
        { new ValueWrapper<int>((int)LimitedWindow.Caution), Tuple.Create(sheetCODE, new MessageDataId(10, 5, 2)) },
        { new ValueWrapper<int>((int)LimitedWindow.ReturnToTitle), Tuple.Create(sheetCODE, new MessageDataId(10, 5, 3)) },
        { new ValueWrapper<int>((int)LimitedWindow.GameStart), Tuple.Create(sheetCODE, new MessageDataId(10, 5, 4)) },
        { new ValueWrapper<int>((int)LimitedWindow.OK), Tuple.Create(sheetSYSM, new MessageDataId(1, 1, 0)) },
        { new ValueWrapper<int>((int)InputFailedWindow.Title), Tuple.Create(sheetCODE, new MessageDataId(10, 4, 0)) },
        { new ValueWrapper<int>((int)InputFailedWindow.Message), Tuple.Create(sheetCODE, new MessageDataId(10, 4, 1)) },
        { new ValueWrapper<int>((int)InputFailedWindow.OK), Tuple.Create(sheetSYSM, new MessageDataId(1, 1, 0)) },
        { new ValueWrapper<int>((int)InputFailedWindow.SubText), Tuple.Create(sheetCODE, new MessageDataId(10, 1, 6)) },
    };

    /// <summary>
    /// Handles the reply to Open's request. It unsubscribes itself first, so a later Open that
    /// subscribes again is not handled twice. On failure no code has been typed yet, so an empty
    /// code is passed on.
    /// </summary>
    void OpenWindowReceiver(GmsvOpenInvitationCodeWindowResult r)
    {
        var cli = CGmClCli.Instance;
        cli.OnRecvGmsvOpenInvitationCodeWindowResult -= OpenWindowReceiver;

        if (r.result == e_InvitationCodeOperationResult.Success)
        {
            OpenInputWindow();
        }
        else
        {
            OpenErrorWindow(r.result, new InvitationCode(string.Empty));
        }
    }

    /// <summary>
    /// Used only in the title scene. On success the callback gets the code returned in the reply,
    /// not the typed text, and only then is the success dialog shown; a null callback is skipped.
    /// </summary>
    void CheckReceiver(GmsvCheckInvitationCodeResult r)
    {
        var cli = CGmClCli.Instance;
        cli.OnRecvGmsvCheckInvitationCodeResult -= CheckReceiver;

        if (r.result != e_InvitationCodeOperationResult.Success)
        {
            OpenErrorWindow(r.result, r.code);
            return;
        }
        if (callback != null)
        {
            callback(r.code);
        }
        OpenSuccessWindow();
    }

    /// <summary>
    /// Same handling as CheckReceiver, for the request sent outside the title scene.
    /// </summary>
    void InputReceiver(GmsvInputInvitationCodeResult r)
    {
        var cli = CGmClCli.Instance;
        cli.OnRecvGmsvInputInvitationCodeResult -= InputReceiver;
       
        if (r.result != e_InvitationCodeOperationResult.Success)
        {
            OpenErrorWindow(r.result, r.code);
            return;
        }
        if (callback != null)
        {
            callback(r.code);
        }
        OpenSuccessWindow();
    }

    /// <summary>
    /// The success dialog ends the flow: its single button closes it and raises OnClose.
    /// </summary>
    void OpenSuccessWindow()
    {
        CommonWindow.BasicDialogCreateParam basicDialogCreateParam = new CommonWindow.BasicDialogCreateParam
        {
            parent = CommonWindow.FindGlobalUIAnchor(),
            offsetZ = childOffsetZ,
            title = message(SuccessWindow.Title),
            mainText = message(SuccessWindow.Message),
            buttons = new[] {
                new CommonWindow.ButtonCreateParam {
                    text = message(SuccessWindow.OK),
                    onButtonClicked = window => {
                        window.CloseDestroyDialogBackground();
                        OnClose();
                    }
                }
            }.ToList()
        };
        CommonWindow.CreateAsync(basicDialogCreateParam).Start(new CoroutineRunner(parent));
    }

    /// <summary>
    /// Entry is limited to 8 ASCII letters or digits; the caution line appears only in the title
    /// scene, and the additional text reuses the InputFailed sub-text.
    /// </summary>
    void OpenInputWindow()
    {
        CommonWindow.TextInputDialogCreateParam inputWindow = new CommonWindow.TextInputDialogCreateParam
        {
            parent = CommonWindow.FindGlobalUIAnchor(),
            minimumSize = CodeInputWindowStyle.MinimumSize,
            textAreaSizeMax = CodeInputWindowStyle.TextAreaSizeMax,
            offsetZ = childOffsetZ,
            title = message(InputWindow.Title),
            mainText = message(InputWindow.Message),
            cautionText = isTitleScene ? message(InputWindow.Caution) : string.Empty,
            initialText = message(InputWindow.DefaultText),
            additionalText = message(InputFailedWindow.SubText),
            maxChars = 8,
            fitMaxChars = true,
            onlyAlphabetAndNumber = true,
            keyboardType = UISysFontInput.KeyboardType.ASCIICapable,
            textBoxCaptionAlign = SysFont.Alignment.CenterMiddle,
            textBoxWidth = CodeInputWindowStyle.TextBoxWidth,
            buttons = new[] {
                new CommonWindow.ButtonCreateParam{
                    text = message(InputWindow.OK),
                    onButtonClicked = w =>
                    {
                        // Exactly 8 characters are required; a shorter entry, say 5 characters,
                        // opens the input-failed dialog instead. The reply handler is subscribed
                        // before the request is sent.
                        if (w.InputText.Count() == 8)
                        {
                            if (isTitleScene)
                            {
                                var cli = CGmClCli.Instance;
                                cli.OnRecvGmsvCheckInvitationCodeResult += CheckReceiver;
                                GmsvCheckInvitationCodeRequest r = new GmsvCheckInvitationCodeRequest
                                {
                                    code = new InvitationCode(w.InputText)
                                };
                                CGmClCli.Instance.sendGmsvCheckInvitationCodeRequest(r);
                            }
                            else
                            {
                                var cli = CGmClCli.Instance;
                                cli.OnRecvGmsvInputInvitationCodeResult += InputReceiver;
                                GmsvInputInvitationCodeRequest r = new GmsvInputInvitationCodeRequest
                                {
                                    code = new InvitationCode(w.InputText)
                                };
                                CGmClCli.Instance.sendGmsvInputInvitationCodeRequest(r);
                            }
                        }
                        else
                        {
                            OpenInputFailedWindow();
                        }
                        // The input dialog closes after either branch; the server's reply opens
                        // its own dialog later.
                        w.CloseDestroyDialogBackground();
                    }
                },
                new CommonWindow.ButtonCreateParam
                {
                    text = message(isTitleScene ? InputWindow.Skip : InputWindow.Cancel),
                    onButtonClicked = w =>
                    {
                        w.CloseDestroyDialogBackground();
                        OnClose();
                    }
                }
            }.ToList(),
            buttonWidth = 250,
        };
        CommonWindow.CreateAsync(inputWindow).Start(new CoroutineRunner(parent));
    }

    /// <summary>
    /// Maps a failed result to its dialog, passing on the code it concerns; any other result value
    /// opens no dialog here.
    /// </summary>
    void OpenErrorWindow(e_InvitationCodeOperationResult r, InvitationCode code)
    {
        if (r == e_InvitationCodeOperationResult.Registered)
        {
            OpenRegisteredWindow(code);
        }
        else if (r == e_InvitationCodeOperationResult.Limited)
        {
            OpenLimitedWindow(code);
        }
        else if (r == e_InvitationCodeOperationResult.WrongCode)
        {
            OpenWrongCodeWindow(code);
        }
    }

    /// <summary>
    /// Single OK button closes the dialog and ends the flow.
    /// </summary>
    void OpenRegisteredWindow(InvitationCode code)
    {
        CommonWindow.BasicDialogCreateParam basicDialogCreateParam = new CommonWindow.BasicDialogCreateParam
        {
            parent = CommonWindow.FindGlobalUIAnchor(),
            offsetZ = childOffsetZ,
            title = message(RegisteredWindow.Title),
            mainText = message(RegisteredWindow.Message),
            buttons = new[] {
                new CommonWindow.ButtonCreateParam{
                    text = message(RegisteredWindow.OK),
                    onButtonClicked = w => {
                        w.CloseDestroyDialogBackground();
                        OnClose();
                    }
                },
            }.ToList(),
        };
        CommonWindow.CreateAsync(basicDialogCreateParam).Start(new CoroutineRunner(parent));
    }

    /// <summary>
    /// Outside the title scene the dialog has one OK button; in the title scene that list is
    /// replaced by one GameStart-labelled button with the same close-and-OnClose action, and the
    /// caution text is added.
    /// </summary>
    void OpenLimitedWindow(InvitationCode code)
    {
        var buttons = new[] {
            new CommonWindow.ButtonCreateParam {
                text = message(LimitedWindow.OK),
                onButtonClicked = w => {
                    w.CloseDestroyDialogBackground();
                    OnClose();
                }
            }
        }.ToList();

        if (isTitleScene)
        {
            buttons = new[] {
                new CommonWindow.ButtonCreateParam{
                    text = message(LimitedWindow.GameStart),
                    onButtonClicked = w => {
                        w.CloseDestroyDialogBackground();
                        OnClose();
                    }
                },
            }.ToList();
        }

        var basicDialogCreateParam = new CommonWindow.BasicDialogCreateParam
        {
            parent = CommonWindow.FindGlobalUIAnchor(),
            offsetZ = childOffsetZ,
            title = message(LimitedWindow.Title),
            mainText = message(LimitedWindow.Message),
            cautionText = isTitleScene ? message(LimitedWindow.Caution) : string.Empty,
            buttons = buttons,
            buttonWidth = 250
        };
        CommonWindow.CreateAsync(basicDialogCreateParam).Start(new CoroutineRunner(parent));
    }

    /// <summary>
    /// Shows the rejected code at font size 40. Retry opens a new input dialog before closing this
    /// one, so the flow continues without OnClose; the other button's label depends on the scene
    /// and ends the flow.
    /// </summary>
    void OpenWrongCodeWindow(InvitationCode code)
    {
        var failedInputCodeParam = new CommonWindow.FailedInputCodeParam
        {
            parent = CommonWindow.FindGlobalUIAnchor(),
            offsetZ = childOffsetZ,
            title = message(WrongCodeWindow.Title),
            code = code.ToString(),
            headerText = message(WrongCodeWindow.Code),
            mainText = message(WrongCodeWindow.Message),
            cautionText = message(WrongCodeWindow.Caution),
            buttons = new[] {
                new CommonWindow.ButtonCreateParam{
                    text = message(WrongCodeWindow.Retry),
                    onButtonClicked = w => {
                        OpenInputWindow();
                        w.CloseDestroyDialogBackground();
                    }
                },
                new CommonWindow.ButtonCreateParam{
                    text = isTitleScene ? message(WrongCodeWindow.OKVerTitle) : message(WrongCodeWindow.OKVerMenu),
                    onButtonClicked = w => {
                        w.CloseDestroyDialogBackground();
                        OnClose();
                    }
                }
            }.ToList(),
            buttonWidth = 300,
            codeFontSize = 40
        };
        CommonWindow.CreateAsync(failedInputCodeParam).Start(new CoroutineRunner(parent));
    }

    /// <summary>
    /// The OK button returns to a fresh input dialog rather than ending the flow, so OnClose is not
    /// raised here.
    /// </summary>
    void OpenInputFailedWindow()
    {
        var basicDialogCreateParam = new CommonWindow.BasicDialogCreateParam
        {
            parent = CommonWindow.FindGlobalUIAnchor(),
            offsetZ = childOffsetZ,
            title = message(InputFailedWindow.Title),
            mainText = message(InputFailedWindow.Message),
            buttons = new[] {
                new CommonWindow.ButtonCreateParam{
                    text = message(InputFailedWindow.OK),
                    onButtonClicked = w =>
                    {
                        OpenInputWindow();
                        w.CloseDestroyDialogBackground();
                    }
                },
            }.ToList()
        };
        CommonWindow.CreateAsync(basicDialogCreateParam).Start(new CoroutineRunner(parent));
    }

    /// <summary>
    /// Entry point. When the MainSystem flag checked first is set, it ends at once through OnClose
    /// without contacting the server. Otherwise it stores the scene, callback and coroutine host
    /// for later dialogs, sends the open request and subscribes OpenWindowReceiver for its reply.
    /// </summary>
    public void Open(MonoBehaviour parent, bool isTitleScene, Action<InvitationCode> callback)
    {
        if (MainSystem.Instance.IsAppleReviewMode)
        {
            OnClose();
            return;
        }
        this.isTitleScene = isTitleScene;
        this.callback = callback;
        this.parent = parent;
        var r = new GmsvOpenInvitationCodeWindowRequest();
        CGmClCli.Instance.sendGmsvOpenInvitationCodeWindowRequest(r);
        var cli = CGmClCli.Instance;
        cli.OnRecvGmsvOpenInvitationCodeWindowResult += OpenWindowReceiver;
    }
}
