/*
 * Edits the guild introduction text. OpenIntroductionEditWindow stores a success callback and
 * opens a text input dialog prefilled from the UISysFontLabel on the given object. The yes button
 * checks the 30-character limit, closes the dialog, subscribes the reply handler on CGmClCli,
 * sends the new text and darkens the waiter. The reply handler unsubscribes itself and clears the
 * waiter after a delay. On success it runs the callback and shows a self-closing message; on
 * failure it shows an error dialog for the reported result.
 */
using System;
using System.Linq;

using UnityEngine;

using SolteRex;

public class GuildIntroductionWindow
{
    /// <summary>
    /// Set on each OpenIntroductionEditWindow call and run only on a successful reply.
    /// </summary>
    private System.Action RecvGmsvChangeGuildIntroductionResultAction;
    //------------------
    //自己紹介編集
    //------------------

    #region メソッドを定義

    public void OpenIntroductionEditWindow(GameObject obj, System.Action action)
    {
        RecvGmsvChangeGuildIntroductionResultAction = action;

        EditIntroductionWindow(obj);
    }

    // 決定ボタンを押して入力文字列表示(入力確認)設定ボタンを生成
    private void EditIntroductionWindow(GameObject obj)
    {
        var gcpbc = GuildCommonParameterByClient.Instance;

        {
            var w = new CommonWindow.TextInputDialogCreateParam();
            w.parent = MainScene.Instance.Anchor.gameObject;
            w.offsetZ = -300.0f;

            w.title = gcpbc.GetMessage(GuildUseMessageId.MessageID.IntroductionEditTitle);
            w.mainText = GuildCommonParameterByClient.Instance.GetMessage(GuildUseMessageId.MessageID.IntroductionEditMainText);
            w.buttons = new[]{
                new CommonWindow.ButtonCreateParam(){
                    text = gcpbc.GetMessage(GuildUseMessageId.MessageID.ButtonTrue),
                    onButtonClicked = SendIntroduction,
                },
                new CommonWindow.ButtonCreateParam(){
                    text = gcpbc.GetMessage(GuildUseMessageId.MessageID.ButtonFalse),
                    onButtonClicked = w_ =>
                    {
                        w_.CloseDestroyDialogBackground();
                    },
                }
            }.ToList();
            // The same 30-character limit is checked again in SendIntroduction before anything is
            // sent.
            w.maxChars = 30;

            // Once the dialog exists, its text box is filled with the label's current text and
            // selected, so editing starts from the introduction already shown. obj must carry a
            // UISysFontLabel for this step.
            CommonWindow.CreateAsync(w).OnComplete(tw =>
            {
                tw.Result.TextBox.text = obj.GetComponent<UISysFontLabel>().Text;
                tw.Result.TextBox.selected = true;
            }).Start(new CoroutineRunner(GuildCommonParameterByClient.Instance));
        }
    }

    private void SendIntroduction(CommonWindow w)
    {
        // 入力チェック
        if (w.InputText.Length > 30)
        {
            // Example: a 35-character entry formats the limit error with "35", shows it with the
            // error title and returns, leaving the input dialog open.
            var message = string.Format(GuildCommonParameterByClient.Instance.GetMessage(GuildUseMessageId.MessageID.ErrorCharacterLimit), w.InputText.Length.ToString());
            GuildCommonParameterByClient.Instance.ErrorDialogWindow(message);
            return;
        }

        // Unlike the join flow, the dialog is closed here before the handler is subscribed and the
        // request is sent.
        w.CloseDestroyDialogBackground();

        var instance = CGmClCli.Instance;
        instance.OnRecvGmsvChangeGuildIntroductionResult += this.RecvGmsvChangeGuildIntroductionResult;
        GmsvChangeGuildIntroductionRequest req = new GmsvChangeGuildIntroductionRequest();
        req.newGuildIntroduction = w.InputText;

        CGmClCli.Instance.sendGmsvChangeGuildIntroductionRequest(req);

        // Stays darkened until RecvGmsvChangeGuildIntroductionResult calls WaiterClear.
        GuildCommonParameterByClient.Instance.Waiter.Darken();
    }

    private void RecvGmsvChangeGuildIntroductionResult(GmsvChangeGuildIntroductionResult param)
    {
        var instance = CGmClCli.Instance;
        instance.OnRecvGmsvChangeGuildIntroductionResult -= this.RecvGmsvChangeGuildIntroductionResult;

        var gcpbc = GuildCommonParameterByClient.Instance;
        gcpbc.WaiterClear();

        string message = string.Empty;
        switch (param.ret)
        {
            case e_GuildChangeTextResult.Success:
                {
                    // Success runs the callback first, then shows the timed dialog and returns, so
                    // the error dialog at the end is skipped.
                    if (this.RecvGmsvChangeGuildIntroductionResultAction != null)
                    {
                        this.RecvGmsvChangeGuildIntroductionResultAction();
                    }

                    message = GuildCommonParameterByClient.Instance.GetMessage(GuildUseMessageId.MessageID.IntroductionEditOkMessage);
                    GuildCommonParameterByClient.Instance.TimeDialogWindow(message);
                    return;
                }

            // Each failure code picks its own text, and all of them are shown with the error title
            // through ErrorDialogWindow.
            case e_GuildChangeTextResult.ContainWhiteSpace:
                {
                    message = gcpbc.GetMessage(GuildUseMessageId.MessageID.ErrorContainWhiteSpace);
                }
                break;

            case e_GuildChangeTextResult.NGWord:
                {
                    message = gcpbc.GetMessage(GuildUseMessageId.MessageID.ErrorNGWord);
                }
                break;

            case e_GuildChangeTextResult.NumberOnly:
                {
                    message = gcpbc.GetMessage(GuildUseMessageId.MessageID.ErrorCharacterOverlap);
                }
                break;

            case e_GuildChangeTextResult.RET_ERROR_RENAME_ONLY_SIGN:
                {
                    message = gcpbc.GetMessage(GuildUseMessageId.MessageID.ErrorNumberOnly);
                }
                break;

            case e_GuildChangeTextResult.CharacterLimit:
                {
                    message = gcpbc.GetMessage(GuildUseMessageId.MessageID.ErrorCharacterLimit);
                }
                break;

            default:
                {
                    message = gcpbc.GetMessage(GuildUseMessageId.MessageID.ErrorUnknown);
                    // Codes not listed above also log the received code to the Unity console.
                    Debug.LogError("error RecvGmsvChangeGuildIntroductionResult ret : " + param.ret);
                }
                break;
        }

        gcpbc.ErrorDialogWindow(message);
    }
    #endregion
}
