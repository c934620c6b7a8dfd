/*
 * Runs a serial-code redemption flow made of chained dialogs. Open stores the MonoBehaviour that
 * runs every dialog coroutine, subscribes to the server's enabled-to-input reply and sends the
 * query; that reply opens either the code input dialog or the third-failure dialog. The input
 * dialog's OK button subscribes to the authentication result and sends the code, and the result
 * handler opens the success dialog or one error dialog chosen by the result. Each handler removes
 * itself before acting, so one request gets one reply, and every Retry or invalid-code OK button
 * loops back to the input dialog. All dialog text is looked up in the static messages table
 * through message<T>.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using UnityEngine;
using SolteRex;

public class SerialCodeWindow
{
    /// <summary>
    /// Sheet holding the serial-code dialog texts; it is used for every table row except the OK
    /// button rows.
    /// </summary>
    private static readonly MessageDataSheetName sheetCODE = MessageDataSheetNames.CODE;
    /// <summary>
    /// Sheet used only for the shared OK button text, at id (1, 1, 0), in the success, invalid-code
    /// and third-failure rows.
    /// </summary>
    private static readonly MessageDataSheetName sheetSYSM = MessageDataSheetNames.SYSM;
    /// <summary>
    /// Passed as offsetZ to every dialog this class opens, so all of them sit at the same depth
    /// under MainScene's anchor.
    /// </summary>
    private static readonly float childOffsetZ = -50f;
    /// <summary>
    /// Used in three places that must agree: the input dialog's maxChars, the exact-length check
    /// before sending, and FormatDisplayedSerialCode's split into four blocks of four.
    /// </summary>
    private const uint serialCodeLength = 16;

    /// <summary>
    /// Each dialog enum starts at its own hundred (0, 100, 200, 300, 400, 500, 600), so the values
    /// cast to int never clash as keys in one shared messages table.
    /// </summary>
    private enum InputWindow
    {
        Title = 0,
        Message,
        Caution,
        DefaultText,
        OK,
        Cancel
    }

    /// <summary>
    /// Table rows subtract the base to get the last MessageDataId part: Title 100 - 100 = 0,
    /// Message 101 - 100 = 1; the OK row uses the SYSM sheet instead.
    /// </summary>
    private enum SuccessWindow
    {
        Title = 100,
        Message,
        OK
    }

    /// <summary>
    /// This enum has a Code member, but the table has no row for it, and Message is mapped to the
    /// literal index 1 rather than 202 - 200.
    /// </summary>
    private enum InvalidCodeWindow
    {
        Title = 200,
        Code,
        Message,
        OK
    }

    /// <summary>
    /// Its Title is 400 even though it is declared before the 300 enum; the table rows subtract
    /// 400, so Caution 402 maps to index 2 of group 5.
    /// </summary>
    private enum ThirdFailureWindow
    {
        Title = 400,
        Message,
        Caution,
        OK
    }

    /// <summary>
    /// Values 300 to 304 become indexes 0 to 4 of group 6, including the Retry and Cancel button
    /// captions.
    /// </summary>
    private enum AlreadyUsedCodeWindow
    {
        Title = 300,
        Code,
        Message,
        Retry,
        Cancel
    }

    /// <summary>
    /// Values 500 to 505 map to indexes 0 to 5 of group 3.
    /// </summary>
    private enum NoExistenceCodeWindow
    {
        Title = 500,
        Code,
        Message,
        Caution,
        Retry,
        Cancel
    }

    /// <summary>
    /// Values 600 to 605 map to indexes 0 to 5 of group 7; the Caution text is later used as a
    /// format string for the expiry time.
    /// </summary>
    private enum ExpiringFailureWindow
    {
        Title = 600,
        Code,
        Message,
        Caution,
        Retry,
        Cancel
    }

    // メッセージテーブル ＞ [キー：ValueWrapper<int>(ラベル), 値：Tuple(MessageDataSheetName, MessageDataId)]
    private static Dictionary<ValueWrapper<int>, Tuple<MessageDataSheetName, MessageDataId>> messages = new Dictionary<ValueWrapper<int>, Tuple<MessageDataSheetName, MessageDataId>> {
        {new ValueWrapper<int>((int)InputWindow.Title), Tuple.Create(sheetCODE, new MessageDataId(40, 1, (uint)InputWindow.Title))},
        {new ValueWrapper<int>((int)InputWindow.Message), Tuple.Create(sheetCODE, new MessageDataId(40, 1, (uint)InputWindow.Message))},
        {new ValueWrapper<int>((int)InputWindow.Caution), Tuple.Create(sheetCODE, new MessageDataId(40, 1, (uint)InputWindow.Caution))},
        {new ValueWrapper<int>((int)InputWindow.DefaultText), Tuple.Create(sheetCODE, new MessageDataId(40, 1, (uint)InputWindow.DefaultText))},
        {new ValueWrapper<int>((int)InputWindow.OK), Tuple.Create(sheetCODE, new MessageDataId(40, 1, (uint)InputWindow.OK))},
        {new ValueWrapper<int>((int)InputWindow.Cancel), Tuple.Create(sheetCODE, new MessageDataId(40, 1, (uint)InputWindow.Cancel))},
        
        {new ValueWrapper<int>((int)SuccessWindow.Title), Tuple.Create(sheetCODE, new MessageDataId(40, 2, (uint)SuccessWindow.Title - 100))},
        {new ValueWrapper<int>((int)SuccessWindow.Message), Tuple.Create(sheetCODE, new MessageDataId(40, 2, (uint)SuccessWindow.Message - 100))},
        {new ValueWrapper<int>((int)SuccessWindow.OK), Tuple.Create(sheetSYSM, new MessageDataId(1, 1, 0))}, // "OK" from xmls

        {new ValueWrapper<int>((int)InvalidCodeWindow.Title), Tuple.Create(sheetCODE, new MessageDataId(40, 4, (uint)InvalidCodeWindow.Title - 200))},
        {new ValueWrapper<int>((int)InvalidCodeWindow.Message), Tuple.Create(sheetCODE, new MessageDataId(40, 4, 1))},
        {new ValueWrapper<int>((int)InvalidCodeWindow.OK), Tuple.Create(sheetSYSM, new MessageDataId(1, 1, 0))}, // "OK" from xmls

        {new ValueWrapper<int>((int)ThirdFailureWindow.Title), Tuple.Create(sheetCODE, new MessageDataId(40, 5, (uint)ThirdFailureWindow.Title - 400))},
        {new ValueWrapper<int>((int)ThirdFailureWindow.Message), Tuple.Create(sheetCODE, new MessageDataId(40, 5, (uint)ThirdFailureWindow.Message - 400))},
        {new ValueWrapper<int>((int)ThirdFailureWindow.Caution), Tuple.Create(sheetCODE, new MessageDataId(40, 5, (uint)ThirdFailureWindow.Caution - 400))},
        {new ValueWrapper<int>((int)ThirdFailureWindow.OK), Tuple.Create(sheetSYSM, new MessageDataId(1, 1, 0))},

        {new ValueWrapper<int>((int)AlreadyUsedCodeWindow.Title), Tuple.Create(sheetCODE, new MessageDataId(40, 6, (uint)AlreadyUsedCodeWindow.Title - 300))},
        {new ValueWrapper<int>((int)AlreadyUsedCodeWindow.Code), Tuple.Create(sheetCODE, new MessageDataId(40, 6, (uint)AlreadyUsedCodeWindow.Code - 300))},
        {new ValueWrapper<int>((int)AlreadyUsedCodeWindow.Message), Tuple.Create(sheetCODE, new MessageDataId(40, 6, (uint)AlreadyUsedCodeWindow.Message - 300))},
        {new ValueWrapper<int>((int)AlreadyUsedCodeWindow.Retry), Tuple.Create(sheetCODE, new MessageDataId(40, 6, (uint)AlreadyUsedCodeWindow.Retry - 300))},
        {new ValueWrapper<int>((int)AlreadyUsedCodeWindow.Cancel), Tuple.Create(sheetCODE, new MessageDataId(40, 6, (uint)AlreadyUsedCodeWindow.Cancel - 300))},

        {new ValueWrapper<int>((int)NoExistenceCodeWindow.Title), Tuple.Create(sheetCODE, new MessageDataId(40, 3, (uint)NoExistenceCodeWindow.Title - 500))},
        {new ValueWrapper<int>((int)NoExistenceCodeWindow.Code), Tuple.Create(sheetCODE, new MessageDataId(40, 3, (uint)NoExistenceCodeWindow.Code - 500))},
        {new ValueWrapper<int>((int)NoExistenceCodeWindow.Message), Tuple.Create(sheetCODE, new MessageDataId(40, 3, (uint)NoExistenceCodeWindow.Message - 500))},
        {new ValueWrapper<int>((int)NoExistenceCodeWindow.Caution), Tuple.Create(sheetCODE, new MessageDataId(40, 3, (uint)NoExistenceCodeWindow.Caution - 500))},
        {new ValueWrapper<int>((int)NoExistenceCodeWindow.Retry), Tuple.Create(sheetCODE, new MessageDataId(40, 3, (uint)NoExistenceCodeWindow.Retry - 500))},
        {new ValueWrapper<int>((int)NoExistenceCodeWindow.Cancel), Tuple.Create(sheetCODE, new MessageDataId(40, 3, (uint)NoExistenceCodeWindow.Cancel - 500))},

        {new ValueWrapper<int>((int)ExpiringFailureWindow.Title), Tuple.Create(sheetCODE, new MessageDataId(40, 7, (uint)ExpiringFailureWindow.Title - 600))},
        {new ValueWrapper<int>((int)ExpiringFailureWindow.Code), Tuple.Create(sheetCODE, new MessageDataId(40, 7, (uint)ExpiringFailureWindow.Code - 600))},
        {new ValueWrapper<int>((int)ExpiringFailureWindow.Message), Tuple.Create(sheetCODE, new MessageDataId(40, 7, (uint)ExpiringFailureWindow.Message - 600))},
        {new ValueWrapper<int>((int)ExpiringFailureWindow.Caution), Tuple.Create(sheetCODE, new MessageDataId(40, 7, (uint)ExpiringFailureWindow.Caution - 600))},
        {new ValueWrapper<int>((int)ExpiringFailureWindow.Retry), Tuple.Create(sheetCODE, new MessageDataId(40, 7, (uint)ExpiringFailureWindow.Retry - 600))},
        {new ValueWrapper<int>((int)ExpiringFailureWindow.Cancel), Tuple.Create(sheetCODE, new MessageDataId(40, 7, (uint)ExpiringFailureWindow.Cancel - 600))},
    };

    /// <summary>
    /// Turns any enum member into its int through IConvertible.ToInt32, wraps it as the table key
    /// and returns the loaded string; for example, NoExistenceCodeWindow.Caution becomes 503, which
    /// maps to sheet CODE, id (40, 3, 3). Only members that have a row in messages can be passed;
    /// InvalidCodeWindow.Code has none.
    /// </summary>
    private static string message<T>(T id) where T:IConvertible
    {
        return MessageDataLoader.Instance.GetString(messages[(ValueWrapper<int>)id.ToInt32(null)]);
    }
    
    /// <summary>
    /// Shown when authentication returns Success; its only button closes the dialog and ends the
    /// flow.
    /// </summary>
    private void OpenSuccessWindow()
    {
        CommonWindow.BasicDialogCreateParam param = new CommonWindow.BasicDialogCreateParam
        {
            parent = MainScene.Instance.Anchor.gameObject,
            offsetZ = SerialCodeWindow.childOffsetZ,
            title = message(SuccessWindow.Title),
            mainText = message(SuccessWindow.Message),
            buttons = new[] {
                new CommonWindow.ButtonCreateParam {
                    text = message(SuccessWindow.OK),
                    onButtonClicked = (_) => {
                        _.CloseDestroyDialogBackground();
                    }
                }
            }.ToList()
        };
        
        // Each dialog runs as a coroutine on a runner built over this.parent, so Open must have
        // stored a parent before any window opens.
        CommonWindow.CreateAsync(param).Start(new CoroutineRunner(this.parent));
    }

    /// <summary>
    /// Maps each failure result to its dialog; code and expiringTime are used only by the dialogs
    /// that display them. A result matching none of the five branches opens no dialog, which leaves
    /// the user with nothing on screen.
    /// </summary>
    private void OpenErrorWindow(e_ResultToAuthenticateSerialCode r, SerialCode code, ServerTime expiringTime)
    {
        if (r == e_ResultToAuthenticateSerialCode.AlreadyUsed)
            OpenAlreadyUsedCodeWindow(code);
        else if (r == e_ResultToAuthenticateSerialCode.ThirdFailure)
            OpenThirdFailureWindow();
        else if (r == e_ResultToAuthenticateSerialCode.Invalid)
            OpenInvalidCodeWindow();
        else if (r == e_ResultToAuthenticateSerialCode.NoExistence)
            OpenNoExistenceCodeWindow(code);
        else if (r == e_ResultToAuthenticateSerialCode.ExpiringFailure)
            OpenExpiringFailureWindow(code, expiringTime);
    }

    /// <summary>
    /// The entry point of each attempt; it is reopened by Retry buttons and by the invalid-code OK
    /// button, and each time it builds a fresh dialog.
    /// </summary>
    private void OpenInputWindow()
    {
        // maxChars, fitMaxChars and onlyAlphabetAndNumber limit the field to 16 letters and
        // digits, so a length check is still needed because shorter input can be confirmed.
        CommonWindow.TextInputDialogCreateParam param = new CommonWindow.TextInputDialogCreateParam
        {
            parent = MainScene.Instance.Anchor.gameObject,
            minimumSize = CodeInputWindowStyle.MinimumSize,
            textAreaSizeMax = CodeInputWindowStyle.TextAreaSizeMax,
            offsetZ = SerialCodeWindow.childOffsetZ,
            title = message(InputWindow.Title),
            mainText = message(InputWindow.Message),
            initialText = message(InputWindow.DefaultText),
            maxChars = (int)serialCodeLength,
            fitMaxChars = true,
            onlyAlphabetAndNumber = true,
            keyboardType = UISysFontInput.KeyboardType.ASCIICapable,
            textBoxCaptionAlign = SysFont.Alignment.CenterMiddle,
            textBoxWidth = CodeInputWindowStyle.TextBoxWidth,
            buttons = new[] {
                new CommonWindow.ButtonCreateParam {
                    text = message(InputWindow.OK),
                    onButtonClicked = (w) => {
                        // Counts the characters of the entered text. Only exactly 16 characters
                        // reach the server; for example, 15 characters open the invalid-code
                        // dialog instead, whose OK returns here.
                        if(w.InputText.Count() == serialCodeLength) {
                            // Subscribes before sending, so a reply that arrives right after the
                            // send is not missed; OpenWindowWithResultToInput removes this handler
                            // again on the first reply.
                            CGmClCli.Instance.OnRecvGmsvResultToAuthenticateSerialCode += OpenWindowWithResultToInput;
                            GmsvRequestToAuthenticateSerialCode gmsv = new GmsvRequestToAuthenticateSerialCode();
                            gmsv.serialCode = new SerialCode(w.InputText);
                            CGmClCli.Instance.sendGmsvRequestToAuthenticateSerialCode(gmsv);
                        }
                        else
                            OpenInvalidCodeWindow();
                        
                        // Runs after both branches, so the input dialog closes whether the code
                        // was sent or rejected locally.
                        w.CloseDestroyDialogBackground();
                    }
                },
                new CommonWindow.ButtonCreateParam {
                    text = message(InputWindow.Cancel),
                    onButtonClicked = (w) => {
                        w.CloseDestroyDialogBackground();
                    }
                }
            }.ToList()
        };
        // Set after the initializer; the three failure dialogs with two buttons use the same 250
        // width.
        param.buttonWidth = 250;
        
        CommonWindow.CreateAsync(param).Start(new CoroutineRunner(this.parent));
    }

    /// <summary>
    /// Returns the code as four dash-joined blocks for display; for example, "ABCD1234EFGH5678"
    /// gives "ABCD-1234-EFGH-5678". Any other length returns an empty string, so the error dialog
    /// shows a blank code line rather than throwing.
    /// </summary>
    private string FormatDisplayedSerialCode(SerialCode code)
    {
        string plainCode = code.ToString();
        List<string> blocks = new List<string>();
        if(plainCode.Length == serialCodeLength)
        {
            for(int i = 0; i < 4; i++)
            {
                // Block starts are 0, 4, 8 and 12, and each Substring takes 4 characters, which
                // together cover all 16.
                int e = i * 4;
                blocks.Add(plainCode.Substring(e, 4));
            }
            return String.Join("-", blocks.ToArray());
        }
        return string.Empty;
    }

    /// <summary>
    /// Reached from two paths: an authentication result of ThirdFailure, and an enabled-to-input
    /// reply with enabled false. It has no Retry, so the flow ends here.
    /// </summary>
    private void OpenThirdFailureWindow()
    {
        CommonWindow.BasicDialogCreateParam param = new CommonWindow.BasicDialogCreateParam
        {
            parent = MainScene.Instance.Anchor.gameObject,
            offsetZ = SerialCodeWindow.childOffsetZ,
            title = message(ThirdFailureWindow.Title),
            mainText = message(ThirdFailureWindow.Message),
            cautionText = message(ThirdFailureWindow.Caution),
            buttons = new[] {
                new CommonWindow.ButtonCreateParam {
                    text = message(ThirdFailureWindow.OK),
                    onButtonClicked = (_) => {
                        _.CloseDestroyDialogBackground();
                    }
                }
            }.ToList()
        };
        
        CommonWindow.CreateAsync(param).Start(new CoroutineRunner(this.parent));
    }

    /// <summary>
    /// Shows the code the server reported as already used, with Retry and Cancel buttons.
    /// </summary>
    private void OpenAlreadyUsedCodeWindow(SerialCode code)
    {
        CommonWindow.FailedInputCodeParam param = new CommonWindow.FailedInputCodeParam
        {
            parent = MainScene.Instance.Anchor.gameObject,
            offsetZ = SerialCodeWindow.childOffsetZ,
            title = message(AlreadyUsedCodeWindow.Title),
            code = FormatDisplayedSerialCode(code),
            headerText = message(AlreadyUsedCodeWindow.Code),
            mainText = message(AlreadyUsedCodeWindow.Message),
            buttons = new[] {
                new CommonWindow.ButtonCreateParam {
                    text = message(AlreadyUsedCodeWindow.Retry),
                    onButtonClicked = (_) => {
                        // The new input dialog is opened before this one closes; both calls happen
                        // in the same click handler.
                        OpenInputWindow();
                        _.CloseDestroyDialogBackground();
                    }
                },
                new CommonWindow.ButtonCreateParam {
                    text = message(AlreadyUsedCodeWindow.Cancel),
                    onButtonClicked = (_) => {
                        _.CloseDestroyDialogBackground();
                    }
                }
            }.ToList()
        };
        param.buttonWidth = 250;
        // Enlarges the formatted code text; the other two failure dialogs with a code use the same
        // 40 size.
        param.codeFontSize = 40;
        
        CommonWindow.CreateAsync(param).Start(new CoroutineRunner(this.parent));
    }

    /// <summary>
    /// Same layout as the already-used dialog, with an extra caution line.
    /// </summary>
    private void OpenNoExistenceCodeWindow(SerialCode code)
    {
        CommonWindow.FailedInputCodeParam param = new CommonWindow.FailedInputCodeParam
        {
            parent = MainScene.Instance.Anchor.gameObject,
            offsetZ = SerialCodeWindow.childOffsetZ,
            title = message(NoExistenceCodeWindow.Title),
            code = FormatDisplayedSerialCode(code),
            headerText = message(NoExistenceCodeWindow.Code),
            mainText = message(NoExistenceCodeWindow.Message),
            cautionText = message(NoExistenceCodeWindow.Caution),
            buttons = new[] {
                new CommonWindow.ButtonCreateParam {
                    text = message(NoExistenceCodeWindow.Retry),
                    onButtonClicked = (_) => {
                        OpenInputWindow();
                        _.CloseDestroyDialogBackground();
                    }
                },
                new CommonWindow.ButtonCreateParam {
                    text = message(NoExistenceCodeWindow.Cancel),
                    onButtonClicked = (_) => {
                        _.CloseDestroyDialogBackground();
                    }
                }
            }.ToList()
        };
        param.buttonWidth = 250;
        param.codeFontSize = 40;
        
        CommonWindow.CreateAsync(param).Start(new CoroutineRunner(this.parent));
    }

    /// <summary>
    /// Same layout as the other code-failure dialogs, but the caution text carries the expiry time
    /// sent with the result.
    /// </summary>
    private void OpenExpiringFailureWindow(SerialCode code, ServerTime time)
    {
        // Converts the server's expiry value to a DateTime through the clock synchronizer before
        // it is formatted for display.
        DateTime expireTime = MainSystem.Instance.ClockSynchronizer.GetServerTime(time);
        CommonWindow.FailedInputCodeParam param = new CommonWindow.FailedInputCodeParam
        {
            parent = MainScene.Instance.Anchor.gameObject,
            offsetZ = SerialCodeWindow.childOffsetZ,
            title = message(ExpiringFailureWindow.Title),
            code = FormatDisplayedSerialCode(code),
            headerText = message(ExpiringFailureWindow.Code),
            mainText = message(ExpiringFailureWindow.Message),
            cautionText = String.Format(message(ExpiringFailureWindow.Caution), expireTime),
            buttons = new[] {
                new CommonWindow.ButtonCreateParam {
                    text = message(ExpiringFailureWindow.Retry),
                    onButtonClicked = (_) => {
                        OpenInputWindow();
                        _.CloseDestroyDialogBackground();
                    }
                },
                new CommonWindow.ButtonCreateParam {
                    text = message(ExpiringFailureWindow.Cancel),
                    onButtonClicked = (_) => {
                        _.CloseDestroyDialogBackground();
                    }
                }
            }.ToList()
        };
        param.buttonWidth = 250;
        param.codeFontSize = 40;
        
        CommonWindow.CreateAsync(param).Start(new CoroutineRunner(this.parent));
    }

    /// <summary>
    /// Opened both for local length failures and for an Invalid result from the server; its OK
    /// button sends the user back to input.
    /// </summary>
    private void OpenInvalidCodeWindow()
    {
        CommonWindow.BasicDialogCreateParam param = new CommonWindow.BasicDialogCreateParam
        {
            parent = MainScene.Instance.Anchor.gameObject,
            offsetZ = SerialCodeWindow.childOffsetZ,
            title = message(InvalidCodeWindow.Title),
            mainText = message(InvalidCodeWindow.Message),
            buttons = new[] {
                new CommonWindow.ButtonCreateParam {
                    text = message(InvalidCodeWindow.OK),
                    onButtonClicked = (_) => {
                        OpenInputWindow();
                        _.CloseDestroyDialogBackground();
                    }
                }
            }.ToList()
        };
        
        CommonWindow.CreateAsync(param).Start(new CoroutineRunner(this.parent));
    }

    private void OpenWindowWithResultToInput(GmsvResultToAuthenticateSerialCode r)
    {
        // Removing the handler first means each submission's += is matched by one -=, so handlers
        // do not pile up across retries and each reply opens only one dialog.
        CGmClCli.Instance.OnRecvGmsvResultToAuthenticateSerialCode -= OpenWindowWithResultToInput;
        // Any result other than Success goes to OpenErrorWindow, along with the code and expiry
        // time echoed in the reply.
        if(r.result == e_ResultToAuthenticateSerialCode.Success)
            OpenSuccessWindow();
        else
            OpenErrorWindow(r.result, r.serialCode, r.expiringTime);
    }

    /// <summary>
    /// Handles the reply to Open's query about whether input is allowed.
    /// </summary>
    private void OpenWindowWithSwitchedEnabledToInput(GmsvEnabledToInputSerialCode r)
    {
        // Unsubscribes at once, so a later call to Open adds a fresh single handler instead of a
        // second one.
        CGmClCli.Instance.OnRecvGmsvEnabledToInputSerialCode -= OpenWindowWithSwitchedEnabledToInput;
        if(r.enabled)
            OpenInputWindow();
        else
            OpenThirdFailureWindow();
    }

    /// <summary>
    /// Set by Open and shared by every dialog's CoroutineRunner, including dialogs opened much
    /// later from button callbacks.
    /// </summary>
    private MonoBehaviour parent;
    /// <summary>
    /// Must be the first call. It stores the parent and subscribes before sending the request, so
    /// the reply cannot arrive without a handler; the input dialog opens only when that reply says
    /// enabled.
    /// </summary>
    public void Open(MonoBehaviour parent)
    {
        this.parent = parent;
        CGmClCli.Instance.OnRecvGmsvEnabledToInputSerialCode += OpenWindowWithSwitchedEnabledToInput;
        CGmClCli.Instance.sendGmsvTellEnabledToInputSerialCode(new GmsvTellEnabledToInputSerialCode());
    }

    public SerialCodeWindow() { }
}
