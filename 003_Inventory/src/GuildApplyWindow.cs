/*
 * Drives the two guild application flows on the client: sending a join request with a short
 * message, and withdrawing a pending request. Each flow opens a dialog through CommonWindow. Its
 * confirm button subscribes a result handler on the CGmClCli singleton, sends the request and
 * darkens the shared waiter screen. When the reply arrives, the handler unsubscribes itself and
 * asks GuildCommonParameterByClient to clear the waiter after its one-second delay. It then runs
 * the callback stored by the Open method, only on success, and shows a dialog with the message
 * matching the result code. The callback fields belong to the instance, so a later Open call on
 * the same object replaces the earlier callback.
 */
using System;
using System.Linq;

using UnityEngine;

using SolteRex;

public class GuildApplyWindow
{
    /// <summary>
    /// Callback stored by OpenApplyEntryWindow and read by both join reply handlers; it runs only
    /// when the reply reports success, and may be null.
    /// </summary>
    private System.Action RecvGmsvApplyGuildResultAction;
    /// <summary>
    /// Callback stored by OpenApplyCancelWindow; it runs only on a successful cancel reply, and may
    /// be null.
    /// </summary>
    private System.Action RecvGmsvCancelApplyGuildResultAction;

    //------------------
    //加入申請
    //------------------

    public GuildApplyWindow()
    {
    }


    /// <summary>
    /// サーバから送られてきた実際の応募関係の表示項目を表すID
    /// </summary>
    static readonly MessageDataId successToAssentingApplicationId = new MessageDataId(1, 12, 25);

    /// <summary>
    /// サーバから送られてきた実際の応募関係の表示項目を表すID
    /// </summary>
    static readonly MessageDataId notFoundGuildToAssentingApplicationId = new MessageDataId(1, 12, 23);

    /// <summary>
    /// サーバから送られてきた実際の応募関係の表示項目を表すID
    /// </summary>
    static readonly MessageDataId memberMaxToAssentingApplicationId = new MessageDataId(1, 12, 22);

    #region メソッドを定義
    /// <summary>
    /// Entry point for the join flow. The callback is stored before the dialog opens because the
    /// reply handlers read it later, not this method.
    /// </summary>
    public void OpenApplyEntryWindow(GuildID guildID, System.Action action = null)
    {
        RecvGmsvApplyGuildResultAction = action;
        ApplyEntryWindow(guildID);
    }

    // 決定ボタンを押して入力文字列表示(入力確認)設定ボタンを生成
    private void ApplyEntryWindow(GuildID guildUID)
    {
        // The singleton supplies every localized text and hosts the runner that builds the dialog,
        // so it must already exist in the scene when this is called.
        var gcpbc = GuildCommonParameterByClient.Instance;

        {
            var w = new CommonWindow.TextInputDialogCreateParam();
            w.parent = MainScene.Instance.Anchor.gameObject;
            // Same -300 depth offset as every other dialog built by the guild window classes.
            w.offsetZ = -300.0f;

            w.title = gcpbc.GetMessage(GuildUseMessageId.MessageID.ApplyEntryWindowTitle);
            w.mainText = gcpbc.GetMessage(GuildUseMessageId.MessageID.ApplyEntryWindowMessage);
            w.buttons = new[]{
                new CommonWindow.ButtonCreateParam(){
                    text = gcpbc.GetMessage(GuildUseMessageId.MessageID.ButtonConfirm),
                    onButtonClicked = w_ =>
                    {
                        // Confirm does not close the dialog here. SendApplyEntry closes it only
                        // after the text passes the length check, so an over-long entry leaves the
                        // dialog open for editing.
                        SendApplyEntry(w_, guildUID);
                    }
                },
                new CommonWindow.ButtonCreateParam(){
                    text = gcpbc.GetMessage(GuildUseMessageId.MessageID.ButtonCancel),
                    onButtonClicked = w_ =>
                    {
                        w_.CloseDestroyDialogBackground();
                    },
                }
            }.ToList();
            // The dialog's own limit is 30 characters; SendApplyEntry checks the same 30 again
            // before sending.
            w.maxChars = 30;
            // The input box starts with preset text from the message table, so confirming without
            // editing sends that text as the application message.
            w.initialText = gcpbc.GetMessage(GuildUseMessageId.MessageID.ApplyEntryWindowInput);
            w.textBoxHeight = 64;
            w.multiLine = true;
            CommonWindow.CreateAsync(w).Start(new CoroutineRunner(gcpbc));
        }
    }

    private void SendApplyEntry(CommonWindow w, GuildID guildUID)
    {
        var gcpbc = GuildCommonParameterByClient.Instance;

        // 入力チェック
        if (w.InputText.Length > 30)
        {
            // Example: a 31-character entry formats the limit error with "31", shows it with the
            // error title, and returns without subscribing or sending.
            var message = string.Format(gcpbc.GetMessage(GuildUseMessageId.MessageID.ErrorCharacterLimit), w.InputText.Length.ToString());
            gcpbc.ErrorDialogWindow(message);
            return;
        }

        var instance = CGmClCli.Instance;
        // Both handlers are attached because the reply may come as either message type. Each
        // handler detaches both, so the first reply to arrive ends the wait and the other handler
        // never fires for this request.
        instance.OnRecvGmsvApplyGuildResult += this.RecvGmsvApplyGuildResult;
        instance.OnRecvGmsvResultAssentingApplicationAutomatically += this.RecvResultAssentingApplicationAutomatically;

        GmsvApplyGuildRequest req = new GmsvApplyGuildRequest();
        req.guildID = guildUID;
        req.message = w.InputText;
        // The send comes after subscribing, so a reply cannot arrive before a handler is attached.
        CGmClCli.Instance.sendGmsvApplyGuildRequest(req);

        w.CloseDestroyDialogBackground();

        // The waiter stays darkened until one of the reply handlers calls WaiterClear.
        gcpbc.Waiter.Darken();
    }


    /// <summary>
    /// Handles the normal apply reply. Detaching both handlers first means only one result dialog
    /// is shown per request.
    /// </summary>
    private void RecvGmsvApplyGuildResult(GmsvApplyGuildResult param)
    {
        var instance = CGmClCli.Instance;
        instance.OnRecvGmsvApplyGuildResult -= this.RecvGmsvApplyGuildResult;
        instance.OnRecvGmsvResultAssentingApplicationAutomatically -= this.RecvResultAssentingApplicationAutomatically;

        var gcpbc = GuildCommonParameterByClient.Instance;
        gcpbc.WaiterClear();

        // Starts empty, so a result code not listed below still reaches DialogWindow, with empty
        // text.
        string message = string.Empty;
        switch (param.ret)
        {
            case e_AppendApplyRep.Success:
                {
                    // The success callback runs before the confirmation dialog is created.
                    if (this.RecvGmsvApplyGuildResultAction != null)
                    {
                        this.RecvGmsvApplyGuildResultAction();
                    }

                    // The success text receives the guild name from the reply as its format
                    // argument.
                    message = string.Format(gcpbc.GetMessage(GuildUseMessageId.MessageID.ApplyEntrySuccess), param.guildName);
                }
                break;

            case e_AppendApplyRep.ErrorGuildIsNotFound:
                {
                    // 対象ギルドが見つからない
                    message = gcpbc.GetMessage(GuildUseMessageId.MessageID.ErrorNotFoundGuild);
                }
                break;

            case e_AppendApplyRep.ErrorMemberMax:
                {
                    // ギルドメンバーが既に人数いっぱい
                    message = gcpbc.GetMessage(GuildUseMessageId.MessageID.ErrorApplyMemberMax);
                }
                break;

            case e_AppendApplyRep.ErrorAlreadyApply:
                {
                    // 既に申請している
                    message = gcpbc.GetMessage(GuildUseMessageId.MessageID.ErrorAlreadyApply);
                }
                break;

            case e_AppendApplyRep.ErrorNotAloneGuild:
                {
                    // 自分が既にギルドに加入している
                    message = gcpbc.GetMessage(GuildUseMessageId.MessageID.ErrorNotAloneGuild);
                }
                break;

            case e_AppendApplyRep.ErrorContainsNGWord:
                {
                    // 禁止ワードが含まれていた
                    message = gcpbc.GetMessage(GuildUseMessageId.MessageID.ErrorNGWord);
                }
                break;

            case e_AppendApplyRep.ErrorOther:
                {
                    // エラー
                    message = gcpbc.GetMessage(GuildUseMessageId.MessageID.ErrorUnknown);
                }
                break;

            case e_AppendApplyRep.ErrorMyGuildApply:
                {
                    // 属している自ギルドに申請した
                    message = gcpbc.GetMessage(GuildUseMessageId.MessageID.ErrorMyGuildApply);
                }
                break;
        }

        // Every branch, error or not, goes through DialogWindow, so failures here show the normal
        // title rather than the error title.
        gcpbc.DialogWindow(message);
    }

    /// <summary>
    /// Handles the reply for an application that was approved automatically. On success it runs the
    /// same stored join callback as a normal successful apply does.
    /// </summary>
    private void RecvResultAssentingApplicationAutomatically(GmsvResultAssentingApplicationAutomatically param)
    {
        var instance = CGmClCli.Instance;
        instance.OnRecvGmsvApplyGuildResult -= this.RecvGmsvApplyGuildResult;
        instance.OnRecvGmsvResultAssentingApplicationAutomatically -= this.RecvResultAssentingApplicationAutomatically;

        var gcpbc = GuildCommonParameterByClient.Instance;
        gcpbc.WaiterClear();

        string message = string.Empty;
        switch (param.result)
        {
            case ResultAssentingApplicationAutomatically.Success:
                {
                    if (this.RecvGmsvApplyGuildResultAction != null)
                    {
                        this.RecvGmsvApplyGuildResultAction();
                    }

                    // These texts come from the GILD sheet of MessageDataLoader by the static ids
                    // above, not from GuildUseMessageId like the other messages in this class.
                    message = MessageDataLoader.Instance.GetString(MessageDataSheetNames.GILD, successToAssentingApplicationId);
                }
                break;

            case ResultAssentingApplicationAutomatically.NotFoundGuild:
                message = MessageDataLoader.Instance.GetString(MessageDataSheetNames.GILD, notFoundGuildToAssentingApplicationId);
                break;

            case ResultAssentingApplicationAutomatically.MemberMax:
                message = MessageDataLoader.Instance.GetString(MessageDataSheetNames.GILD, memberMaxToAssentingApplicationId);
                break;

            // RET_MY_GUILD shares the generic unknown-error text with Unknown.
            case ResultAssentingApplicationAutomatically.Unknown:
            case ResultAssentingApplicationAutomatically.RET_MY_GUILD:
                {
                    // エラー
                    message = gcpbc.GetMessage(GuildUseMessageId.MessageID.ErrorUnknown);
                }
                break;
        }

        gcpbc.DialogWindow(message);
    }
    #endregion


    //--------------申請キャンセル------------------

    #region メソッドを定義
    public void OpenApplyCancelWindow(GuildID guildID, string name, System.Action action = null)
    {
        // The callback is kept for RecvGmsvCancelApplyGuildResult; name is used only to fill the
        // confirmation text.
        RecvGmsvCancelApplyGuildResultAction = action;
        ApplyCancelWindow(guildID, name);
    }

    // 申請キャンセルウインドウ
    private void ApplyCancelWindow(GuildID guildUID, string name)
    {
        var gcpbc = GuildCommonParameterByClient.Instance;

        {
            var w = new CommonWindow.BasicDialogCreateParam();
            w.parent = MainScene.Instance.Anchor.gameObject;
            w.offsetZ = -300.0f;

            w.title = gcpbc.GetMessage(GuildUseMessageId.MessageID.ApplyCancelWindowTitle);
            // The guild name is inserted into the confirmation text as its format argument.
            w.mainText = string.Format(gcpbc.GetMessage(GuildUseMessageId.MessageID.ApplyCancelWindowMessage), name);
            w.buttons = new[]{
                new CommonWindow.ButtonCreateParam(){
                    text = gcpbc.GetMessage(GuildUseMessageId.MessageID.ButtonTrue),
                    onButtonClicked = w_ =>
                    {
                        // The yes button closes the dialog before sending, unlike the join dialog,
                        // because there is no input to validate.
                        w_.CloseDestroyDialogBackground();
                        SendApplyCancel(w_, guildUID);
                    }
                },
                new CommonWindow.ButtonCreateParam(){
                    text = gcpbc.GetMessage(GuildUseMessageId.MessageID.ButtonFalse),
                    onButtonClicked = w_ =>
                    {
                        w_.CloseDestroyDialogBackground();
                    },
                }
            }.ToList();
            CommonWindow.CreateAsync(w).Start(new CoroutineRunner(gcpbc));
        }
    }

    private void SendApplyCancel(CommonWindow w, GuildID guildUID)
    {
        // Here the local named gcpbc holds the client connection singleton, not
        // GuildCommonParameterByClient.
        var gcpbc = CGmClCli.Instance;
        gcpbc.OnRecvGmsvCancelApplyGuildResult += this.RecvGmsvCancelApplyGuildResult;

        GmsvCancelApplyGuildRequest req = new GmsvCancelApplyGuildRequest();
        // Only one handler is attached before this send, since the cancel reply is handled through
        // a single event.
        CGmClCli.Instance.sendGmsvCancelApplyGuildRequest(req);

        // Cleared again by RecvGmsvCancelApplyGuildResult through WaiterClear.
        GuildCommonParameterByClient.Instance.Waiter.Darken();
    }

    private void RecvGmsvCancelApplyGuildResult(GmsvCancelApplyGuildResult param)
    {
        var instance = CGmClCli.Instance;
        instance.OnRecvGmsvCancelApplyGuildResult -= this.RecvGmsvCancelApplyGuildResult;

        var gcpbc = GuildCommonParameterByClient.Instance;
        gcpbc.WaiterClear();

        string message = string.Empty;
        switch (param.ret)
        {
            case e_RejectApplyResult.Success:
                {
                    //正常キャンセル終了
                    message = gcpbc.GetMessage(GuildUseMessageId.MessageID.ApplyCancelSuccess);

                    // In this handler the success text is picked before the callback runs; either
                    // way the callback runs before the dialog appears.
                    if (this.RecvGmsvCancelApplyGuildResultAction != null)
                    {
                        this.RecvGmsvCancelApplyGuildResultAction();
                    }
                }
                break;

            case e_RejectApplyResult.RET_ERROR:
                {
                    //申請してない
                    message = gcpbc.GetMessage(GuildUseMessageId.MessageID.ErrorNotApplyCancel);
                }
                break;

            // Any other code gets the generic unknown-error text.
            default:
                {
                    //エラー
                    message = gcpbc.GetMessage(GuildUseMessageId.MessageID.ErrorUnknown);
                }
                break;
        }

        // Cancel results use the self-closing TimeDialogWindow. It has no title and no button, and
        // it closes after the two-second delay.
        gcpbc.TimeDialogWindow(message);
    }
    #endregion
}
