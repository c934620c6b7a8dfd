/*
 * Drives the in-game revival dialog: on Awake it subscribes to three server replies on the
 * CGmClCli singleton and calls startRevival. startRevival either shows the ticket-use window when
 * the player holds revival tickets, or asks the server for VL point figures and shows the
 * point-use or point-purchase window depending on the reply. Each request sent here is paired with
 * darken.Push, and the handler for the matching reply calls darken.Pop; if darken times out,
 * revivalRequest decides between a retry dialog and a return to title. The right button of the
 * revival windows leads to a treasure-box window when dropped boxes are cached, otherwise to a
 * town-return request. A successful revival or town-return reply runs closeWindow, which raises
 * OnClose and destroys the object, and OnDestroy removes the subscriptions.
 */
using System.Linq;
using UnityEngine;
using Aiming.IteratorTasks;
using Garvoria;
using SolteRex;

public class RevivalWindow : MonoBehaviour
{
    #region property
    /// <summary>
    /// 復活しない場合
    /// </summary>
    public event System.Action OnClose = () => {};

    /// <summary>
    /// Searches the children of windowTitle on every access; setActive and the treasure window's
    /// back button read these repeatedly rather than caching them.
    /// </summary>
    private UISlicedSprite windowTitleBack { get { return windowTitle.GetComponentInChildren<UISlicedSprite>(); } }
    private UISysFontLabel windowTitleLabel { get { return windowTitle.GetComponentInChildren<UISysFontLabel>(); } }


    /// <summary>
    /// ChatSystemの位置調整の為に使用
    /// </summary>
    private Chat.ChatSystem ChatSystem
    {
        // Looked up through MainScene on each read, so the two reads in Awake and closeWindow each
        // perform a fresh search; a null result just skips the position adjustment.
        get
        {
            // Chatシステムを見つけるだけなので、保持はしない

            //note ここに来た時は必ずゲームシーンのため
            return MainScene.Instance.Anchor.GetComponentInChildren<Chat.ChatSystem>();
        }
    }

    /// <summary>
    /// 共通ダイアログ作成の共通部分
    /// </summary>
    /// <param name="title"></param>
    /// <param name="text"></param>
    /// <returns></returns>
    private Task<CommonWindow> CreateBasicDialogAsync(string title, string text)
    {
        // Builds a button-less dialog parented to this window at offsetZ -10. Callers chain the
        // returned task and Start it, as the timeout handler does.
        var Param = new CommonWindow.BasicDialogCreateParam
        {
            parent = gameObject,
            offsetZ = -10.0f,
            title = title,
            mainText = text,
        };

        return CommonWindow.CreateAsync(Param);
    }
	#endregion

    #region Unity lifecycle
	private void Awake()
	{
		// These checks only log; Awake carries on, so a missing reference surfaces later when the
		// field is first used.
		if(null == btLeft)           { Debug.LogError("btLeft is null"); }
		if(null == btRight)          { Debug.LogError("btRight is null"); }
		if(null == messageLabel)           { Debug.LogError("MessageLabel is null"); }
        if(null == warningLabel)          { Debug.LogError("WarningLabel is null"); }
        if(null == treasureBoxList)       { Debug.LogError("treasureBoxList is null"); }
        if(null == treasureBoxBackground) { Debug.LogError("treasureBoxBackground is null"); }
        if(null == treasureWarningLabel)  { Debug.LogError("labelDownMessage is null"); }
        if(null == treasureBoxScrollbar)  { Debug.LogError("treasureBoxScrollbar is null"); }
        if(null == windowTitle)      { Debug.LogError("windowTitle is null"); }
        if(null == goTimer)          { Debug.LogError("goTimer is null"); }
        if(null == chargeVLPointViewPrefab) { Debug.LogError("chargeVLPointViewPrefab is null"); }
        
        // darken is the wait indicator shared by every request in this class, and it is built on
        // the serialized waiter. Its OnTimeout handler branches on revivalRequest: true after a
        // revival request, false after goTown, and initially false because the field is never set
        // before the first query.
        darken = new DarkenStack(waiter);
        darken.OnTimeout += stackKeepMessage => {
            // タイムアップ
            if( revivalRequest )
            {
                // 復活リクエスト中の場合、一時的にコモンダイアログを表示
                // ダイアログを消してから、通信リトライを呼ぶ
                darken.PopAsync().OnComplete( task =>
                {
                    // コモンメッセージリストを綺麗に作る手段が無いので、仕方ないから直打ち
                    var messages = MessageDataLoader.Instance.FindSheet(MessageDataSheetNames.SYSM);

                    // 終了時間に達した時のブロードキャストメッセージを直接使っている
                    var task1 = CreateBasicDialogAsync(messages.GetString(new MessageDataId(1, 1, 2)), messages.GetString(new MessageDataId(5, 1, 16)));
                    // After the informational dialog appears, DelayTask(3f) waits, then the retry
                    // prompt opens and the informational dialog is closed. The prompt is created
                    // before the close is awaited, so for a moment both dialogs exist.
                    task1.DelayTask(3f)
                        .ContinueWithTask( ( CommonWindow w ) =>
                        {
                            // 復活リトライ
                            revivalRetry();
                            return w.CloseDestroyDialogAsync();
                        } ).Start( new CoroutineRunner(this) );
                } ).Start( new CoroutineRunner(this) );
            }
            else
            {
                // 通信待ちだった場合、直接タイトルに戻る
                MainSystem.Instance.ReturnTitleByTimeouted();
            }
        };

        // 共通の受信処理を登録
        CGmClCli.Instance.OnRecvGmsvResponseRevival += ResponseRevivalReceived;
        // Town帰還の受信処理を登録
        CGmClCli.Instance.OnRecvGmsvReturnToTown += ReturnToTownReceived;
        // VLポイント通信受信処理を登録
        CGmClCli.Instance.OnRecvGmsvResponseReviveByVLPoint += RecvResponseReviveByVLPoint;

        // Runs only after the three reply handlers above are subscribed, so a reply to the first
        // request cannot arrive before its handler is in place.
        startRevival();

        // Chat positions are adjusted once at open and again in closeWindow, so the chat layout
        // follows the window's presence.
        if (ChatSystem != null)
        {
            ChatSystem.AdjustPositions();
        }
    }

    /// <summary>
    /// 復活リトライを促す処理
    /// </summary>
    private void revivalRetry()
    {
        // Two-button prompt at offsetZ -100: the first button closes it and reruns startRevival
        // from scratch, which re-reads the ticket count; the second closes it and goes to the
        // title.
        var messages = MessageDataLoader.Instance.FindSheet(MessageDataSheetNames.WNDW);
        var Param = new CommonWindow.BasicDialogCreateParam
        {
            parent = gameObject,
            offsetZ = -100.0f,
            mainText = messages.GetString(new MessageDataId(3, 1, 700)),
            buttons = new[] {
                new CommonWindow.ButtonCreateParam {
                    text = messages.GetString(new MessageDataId(3, 1, 701)),
                    onButtonClicked = w => {
                        // 同じダイアログを閉じ、復活をやり直す
                        w.CloseDestroyDialogAsync().OnComplete(_ =>
                            startRevival()
                        ).Start(new CoroutineRunner(this));
                    },
                },
                            new CommonWindow.ButtonCreateParam {
                    text = messages.GetString(new MessageDataId(3, 1, 702)),
                    onButtonClicked = w => {
                        // ダイアログを閉じてタイトルに戻る
                        w.CloseDestroyDialogAsync().OnComplete(_ => MainSystem.Instance.GoToTitle()).Start(new CoroutineRunner(this));
                    },
                },
            }.ToList(),
        };
        // The prompt is created through a task started on this component's coroutine runner, so it
        // depends on this object staying alive until the dialog appears.
        CommonWindow.CreateAsync(Param).Start(new CoroutineRunner(this));
    }

    /// <summary>
    /// 復活処理を開始
    /// </summary>
    private void startRevival()
    {
        // ローカル保持のプレイヤーデータを取得します
        var own = COwnPlayerData.Instance;
        // Without local player data nothing is sent and nothing is shown, so the window stays in
        // whatever state it had.
        if (own == null || own.CountableItems == null) {
            return;
        }
        
        // If no revival-ticket entry exists, a zero entry is written into the shared
        // CountableItems dictionary. That mutates player data, and it lets openRevivalTicketWindow
        // find the key later.
        var items = own.CountableItems;
        ValueWrapper<int> ticketCount = null;
        if (!items.TryGetValue(TicketKind.Revival, out ticketCount)) {
            items[TicketKind.Revival] = new ValueWrapper<int>(0);
            ticketCount = items[TicketKind.Revival];
        }
        // Example: Value 2 opens the ticket window immediately with no server round trip. Value 0
        // sends the VL point query, and the window stays hidden until RecvResponseReviveByVLPoint
        // picks the next window.
        if (ticketCount.Value > 0)
        {
            // 復活チケットを使用する
            openRevivalTicketWindow();
        }
        else
        {
            // VLポイント取得から始める
            CGmClCli.Instance.sendGmsvTryToReviveByVLPoint(new GmsvTryToReviveByVLPoint());

            // リプライが返ってくるまで待ち
            darken.Push();
        }
    }

    /// <summary>
    /// Undoes the three subscriptions made in Awake, so a destroyed window no longer receives
    /// replies through the singleton.
    /// </summary>
    private void OnDestroy()
    {
        // 共通の受信処理を解除
        CGmClCli.Instance.OnRecvGmsvResponseReviveByVLPoint -= RecvResponseReviveByVLPoint;
        CGmClCli.Instance.OnRecvGmsvReturnToTown -= ReturnToTownReceived;
        CGmClCli.Instance.OnRecvGmsvResponseRevival -= ResponseRevivalReceived;
    }

    /// <summary>
    /// Refreshes the countdown each frame from server time. Once RemainingTime goes negative the
    /// label is no longer written and keeps its last text.
    /// </summary>
    private void Update()
    {
        var ts = RemainingTime;
        if (System.TimeSpan.Zero <= ts)
        {
            // Formats the TimeSpan's Minutes and Seconds components with two-digit padding, e.g.
            // 95 seconds left gives 01:35.
            goTimer.transform.FindChildAs<UISysFontLabel>("Label").Text = 
                string.Format(messageTimer, ts.Minutes, ts.Seconds);
        }
    }
	#endregion

    #region open window
    /// <summary>
    /// 復活チケットを使用するウィンドウ?を開く
    /// </summary>
    private void openRevivalTicketWindow()
    {
        // Re-enables the left button's collider and white background in case an earlier window
        // state changed them.
        btLeft.FindChildAs<UISprite>("Background").color = Color.white;
        btLeft.GetComponent<Collider>().enabled = true;
        warningLabel.enabled = true;
        windowType = e_windowType.TicketUse;
        // Remembered so that the treasure window's back button, through goBackWindow, can reopen
        // this same view.
        prevWindow = openRevivalTicketWindow;

        // ダイアログを開いた時
        // 必要な物・・・通常メッセージ(num:3), チケットを使用メッセージ(num:101), 町に戻る(num:2), 持っている復活チケットスロット
        var messages = MessageDataLoader.Instance.GetString(sheet, messageIdTopTicketUse);

        // 左クリック時は、復活チケットを使用する
        UIClickListener.Get(btLeft.gameObject).onClick = x => { revivalUseRevivalTicket(); };

        // 右クリック時は、町に帰る
        UIClickListener.Get(btRight.gameObject).onClick = x => { goTownOrOpenTreasureBoxWindow(); };

        // The click handlers are already assigned when this check returns early, but the labels
        // are not refreshed and the window is not shown.
        var ownerData = COwnPlayerData.Instance;
        if (ownerData == null || ownerData.CountableItems == null) {
            return;
        }

        var items = ownerData.CountableItems;
        // FirstOrDefault yields a default pair with a null Value when no ticket entry exists;
        // startRevival normally inserts the entry before this runs.
        ValueWrapper<int> ticketCount = items.FirstOrDefault(x => x.Key == SolteRex.TicketKind.Revival).Value;

        // 表示設定
        btLeft.FindChildAs<UISysFontLabel>("Label").Text = MessageDataLoader.Instance.GetString(sheet, messageIdGoRevival);
        btRight.FindChildAs<UISysFontLabel>("Label").Text = MessageDataLoader.Instance.GetString(sheet, messageIdGoBackTown);
        // The ticket-use message is a format string whose {0} receives the ticket wrapper's string
        // form.
        messageLabel.Text = string.Format(messages, ticketCount);

        setActive(true);
    }

    /// <summary>
    /// アカウントポイントを使用する復活ウィンドウ?を開く
    /// </summary>
    private void openRevivalAccountPointWindow()
    {
        // Same button reset as the ticket view, because this view may follow the treasure window
        // or the purchase view.
        btLeft.FindChildAs<UISprite>("Background").color = Color.white;
        btLeft.GetComponent<Collider>().enabled = true;
        warningLabel.enabled = true;
        windowType = e_windowType.AccountPointUse;
        prevWindow = openRevivalAccountPointWindow;

        // ダイアログを開いた時 メッセージは固定なのでそのまま設定
        // 左クリック時は、アカウントポイントで復活する
        UIClickListener.Get(btLeft.gameObject).onClick = x => { revivalUseAccountPoint(); };

        // 右クリック時は、町に帰る
        UIClickListener.Get(btRight.gameObject).onClick = x => { goTownOrOpenTreasureBoxWindow();  };

        btLeft.FindChildAs<UISysFontLabel>("Label").Text = MessageDataLoader.Instance.GetString(sheet, messageIdGoRevival);
        btRight.FindChildAs<UISysFontLabel>("Label").Text = MessageDataLoader.Instance.GetString(sheet, messageIdGoBackTown);
        // This plain text is immediately replaced by the formatted version below, so the formatted
        // string is what is displayed.
        messageLabel.Text = MessageDataLoader.Instance.GetString(sheet, messageIdTopAccountPointUse);
        // アカウントポイントを反映する
        messageLabel.Text = string.Format(MessageDataLoader.Instance.GetString(sheet, messageIdTopAccountPointUse), requirePoint.ToString(), usablePoint.ToString());
    
        setActive(true);
    }

    /// <summary>
    /// アカウントポイントを購入する復活ウィンドウ?を開く
    /// </summary>
    private void openPurchaseAccountPointWindow()
    {
        // Unlike the other two revival views, the left button's background and collider are not
        // touched here.
        warningLabel.enabled = true;
        windowType = e_windowType.AccountPointPurchase;
        prevWindow = openPurchaseAccountPointWindow;

        // ダイアログを開いた時 メッセージは固定なのでそのまま設定
        // 左クリック時は、アカウントポイントを購入する
        UIClickListener.Get(btLeft.gameObject).onClick = x => { purchaseAccountPoint(); };

        // 右クリック時は、町に帰る
        UIClickListener.Get(btRight.gameObject).onClick = x => { goTownOrOpenTreasureBoxWindow();  };

        btLeft.FindChildAs<UISysFontLabel>("Label").Text = MessageDataLoader.Instance.GetString(sheet, messageIdGoPurchase);
        btRight.FindChildAs<UISysFontLabel>("Label").Text = MessageDataLoader.Instance.GetString(sheet, messageIdGoBackTown);
        messageLabel.Text = MessageDataLoader.Instance.GetString(sheet, messageIdTopAccountPointPurchase);

        setActive(true);
    }

    /// <summary>
    /// 宝箱のウィンドウを開きます
    /// </summary>
    private void openTreasureBoxWindow(CTreasureBox treasureBoxes)
    {
        // The warning label is hidden only here; each revival view turns it back on.
        warningLabel.enabled = false;
        windowType = e_windowType.TreasureBox;

        // 左クリック時は、町に戻る。
        UIClickListener.Get(btLeft.gameObject).onClick = _ => { goTown();  };
        // 右クリック時は、前のウィンドウに戻る
        UIClickListener.Get(btRight.gameObject).onClick = _ => { 
            // Restores the message label and hides the title background before reopening whichever
            // revival view prevWindow holds. Because prevWindow is not changed by this window,
            // going back never returns to the treasure view.
            messageLabel.enabled = true;
            // タイトルを見えないようにする
            windowTitleBack.alpha = 0f;
            windowTitleLabel.color = Color.black;
            goBackWindow();
        };

        // The left button becomes the confirmation for returning to town, using the Yes and No
        // texts.
        btLeft.FindChildAs<UISprite>("Background").color = Color.white;
        btLeft.GetComponent<Collider>().enabled = true;        
        btLeft.FindChildAs<UISysFontLabel>("Label").Text = MessageDataLoader.Instance.GetString(sheet, messageIdYes);
        btRight.FindChildAs<UISysFontLabel>("Label").Text = MessageDataLoader.Instance.GetString(sheet, messageIdNo);
        
        // 行動するので無効
        messageLabel.Text = string.Empty;
        // Hidden so the treasure list occupies the message area; the back button re-enables it.
        messageLabel.enabled = false;

        // タイトルを見えるようにする
        windowTitleBack.alpha = 1f;
        windowTitleLabel.color = Color.white;

        // setActive runs after windowType is set to TreasureBox, so the list, background, warning
        // and scrollbar are active before SetTreasureBoxList fills them.
        setActive(true);

        // 宝箱のウィンドウ設定を行う
        treasureBoxList.SetTreasureBoxList(treasureBoxes);
    }

    /// <summary>
    /// windowを表示/非表示を設定する
    /// </summary>
    /// <param name="flag"></param>
    private void setActive(bool flag)
    {
        // コンポーネント自身を非アクティブ化,アクティブ化
        NGUITools.SetActive(gameObject, flag);

        // TreasureBoxWindow内で使用するコンポーネントの表示を切替
        var enabledTreasureWindow = windowType == e_windowType.TreasureBox && flag;
        // windowType must be assigned before setActive is called, since these toggles read it.
        // Example: TreasureBox with flag true shows the treasure parts and puts the title at
        // x=-200; any other type, or flag false, hides them and uses x=0.
        treasureBoxBackground.gameObject.SetActive(enabledTreasureWindow);
        treasureBoxList.gameObject.SetActive(enabledTreasureWindow);
        treasureWarningLabel.gameObject.SetActive(enabledTreasureWindow);
        treasureBoxScrollbar.SetActive(enabledTreasureWindow);
        // The title text also switches between the treasure and normal sheet entries on the same
        // condition.
        windowTitleLabel.Text = MessageDataLoader.Instance.GetString(sheet, enabledTreasureWindow ? messageIdTitleTreasureBox : messageIdTitleNormal);
        windowTitleLabel.transform.localPosition = enabledTreasureWindow ? treasureTitlePosition : normalTitlePosition;
        
        // Records the requested state; isActive reports this flag rather than querying the
        // GameObject.
        activeFlag = flag;
    }
    public bool isActive { get { return activeFlag; } }
    #endregion

    #region Request Revival
    /// <summary>
    /// 復活リクエストを送信し、通信エフェクトを表示する
    /// </summary>
    private void revivalUseRevivalTicket()
    {
        // 何もしない＝復活チケットを使用する
        var param = new GmsvRequestRevival();
        // A request with default fields is sent, and the ticket path relies on that default; only
        // the account-point path sets m_eRevivalKind.
        CGmClCli.Instance.sendGmsvRequestRevival(param);

        // 復活リクエストの通信中待ち
        darken.Push();

        // Set so that a darken timeout while this request is pending shows the retry dialog
        // instead of returning to title.
        revivalRequest = true;
    }

    /// <summary>
    /// アカウントポイントで復活リクエストを送信し、通信エフェクトを表示する
    /// </summary>
    private void revivalUseAccountPoint()
    {
        var param = new GmsvRequestRevival();

        // アカウントポイントを使用する
        param.m_eRevivalKind = e_RevivalKind.AccountPoint;
        // Same request message, but marked as an account-point revival; the reply arrives in
        // ResponseRevivalReceived just as for the ticket path.
        CGmClCli.Instance.sendGmsvRequestRevival(param);

        // 復活リクエストの通信中待ち
        darken.Push();
    
        revivalRequest = true;
    }

    /// <summary>
    /// 「復活を再試行、町に戻る」それぞれのボタンを用意する
    /// </summary>
    private void RetryOrGoTown(string text)
    {
        // Failure dialog at offsetZ -100: Retry restarts at startRevival, so a ticket or point
        // balance that changed in the meantime picks the next window afresh.
        var Param = new CommonWindow.BasicDialogCreateParam
        {
            parent = gameObject,
            offsetZ = -100.0f,
            title = MessageDataLoader.Instance.GetString(sheet, messageIdFailed),
            mainText = text,
            buttons = new[] {
                new CommonWindow.ButtonCreateParam {
                    text = MessageDataLoader.Instance.GetString(sheet, messageIdRetry),
                    onButtonClicked = w => {
                        w.CloseDestroyDialogAsync().OnComplete(_ => 
                            // Retryボタンが押されたら、その時のウィンドウを閉じて再度アクティベートする
                            startRevival()
                        ).Start(new CoroutineRunner(this));
                    },
                },
                            new CommonWindow.ButtonCreateParam {
                    text = MessageDataLoader.Instance.GetString(sheet, messageIdGoBackTown),
                    onButtonClicked = w => {
                        // The "back to town" button closes this dialog, then a treasure-box
                        // check or a return to town follows.
                        w.CloseDestroyDialogAsync().OnComplete(_ => goTownOrOpenTreasureBoxWindow()).Start(new CoroutineRunner(this));
                    },
                },
            }.ToList(),
        };
        CommonWindow.CreateAsync(Param).Start(new CoroutineRunner(this));
    }
    #endregion

    #region ResponseRevivalReceived

    /// <summary>
    /// GmPC0109受信
    /// </summary>
    /// <param name="param"></param>
    private void ResponseRevivalReceived(GmsvResponseRevival param)
    {
        // リプライを受け取った、ウィンドウを表示する
        darken.Pop();

        // Pop runs before the branch, so every error path releases the wait before its dialog
        // appears.
        switch (param.error)
        {
            // Only this result closes the window; every other result shows RetryOrGoTown.
            case e_RevivalError.None:
                // エラーが無いので正常に復活する
                closeWindow();
                break;
            case e_RevivalError.RevivalTicketShortage:
                // チケットが存在しない
                RetryOrGoTown(MessageDataLoader.Instance.GetString(sheet, messageIdTicketShortage));
                break;
            case e_RevivalError.AccountPointShortage:
                // 累積ポイントが足りない
                RetryOrGoTown(MessageDataLoader.Instance.GetString(sheet, messageIdAccountPointShortage));
                break;
            case e_RevivalError.DoneTutorial:
                // チュートリアル受注済み
                RetryOrGoTown(MessageDataLoader.Instance.GetString(sheet, messageIdDoneTutorial));
                break;
            case e_RevivalError.InvalidKind:
                // 復活種別が不正
                RetryOrGoTown(MessageDataLoader.Instance.GetString(sheet, messageIdInvalidKind));
                break;
            // Other and any unrecognized value reuse the invalid-kind message; only the
            // unrecognized case is also logged.
            case e_RevivalError.Other:
                RetryOrGoTown(MessageDataLoader.Instance.GetString(sheet, messageIdInvalidKind));
                break;
            default:
                Debug.LogError("unknown error type:" + param.error);
                RetryOrGoTown(MessageDataLoader.Instance.GetString(sheet, messageIdInvalidKind));
                break;
        }
    }
    #endregion

    #region purchaseAccount

    /// <summary>
    /// VLポイント購入画面へ
    /// </summary>
    private void purchaseAccountPoint()
    {
        // The charge view is created as a child of this window, so destroying this window also
        // removes it.
        var chargeView = chargeVLPointViewPrefab.InstantiateAsChildOf(gameObject);

        // When the purchase view closes, reopenRevivalWindow asks the server for point figures
        // again, so the next view reflects any points bought.
        chargeView.OnClose += reopenRevivalWindow;
        StartCoroutine(chargeView.OpenWindowAsync(-200.0f));
    }

    /// <summary>
    /// VLポイント購入画面が閉じられたら呼ばれる。
    /// </summary>
    private void reopenRevivalWindow()
    {
        // Same query as startRevival's zero-ticket path, and its reply goes to
        // RecvResponseReviveByVLPoint.
        CGmClCli.Instance.sendGmsvTryToReviveByVLPoint(new GmsvTryToReviveByVLPoint());

        darken.Push();
    }

    /// <summary>
    ///  VLPoint通信の受信処理
    /// </summary>
    /// <param name="reseponse"></param>
    private void RecvResponseReviveByVLPoint(GmsvResponseReviveByVLPoint reseponse)
    {
        // VLポイント通知を受けたら、データの保持、復活ウィンドウ表示処理
        if (reseponse.success)
        {
            // Both values must be stored before the account-point view opens, because that view
            // formats them into its message.
            requirePoint = reseponse.requirePoint;
            usablePoint = reseponse.usablePoint;
            openRevivalAccountPointWindow();
        }
        else
        {
            // Any unsuccessful reply leads to the purchase view, whatever its cause.
            openPurchaseAccountPointWindow();
        }
        // Released after the next view is chosen, matching the Push made with each VL point query.
        darken.Pop();
    }
    #endregion

    #region window control
    /// <summary>
    /// １つ前のウィンドウに戻る
    /// </summary>
    private void goBackWindow()
    {
        // Calls whichever revival view last set prevWindow; if none has, the initial delegate does
        // nothing.
        prevWindow();
    }

    /// <summary>
    /// ウィンドウを閉じる
    /// </summary>
    private void closeWindow()
    {
        // Chatの表示位置調整
        if (ChatSystem != null)
        {
            ChatSystem.AdjustPositions();
        }
        // OnClose starts as an empty delegate, so it can be raised without a null check. It fires
        // after a successful revival and after the town-return reply alike.
        OnClose();

        // Destroying the object triggers OnDestroy, which removes the reply subscriptions.
        Destroy(gameObject);
    }

    /// <summary>
    /// Townに（死んだまま）戻る
    /// </summary>
    private void goTown()
    {
        // 自キャラ情報取得
        COwnPlayer own = CharManager.Instance.OwnPlayer;
        // Without an own player the lost-box message, effect and model hiding are skipped, but the
        // town-return request is still sent.
        if( own != null )
        {
            // 宝箱紛失時のメッセージ表示
            DroppedTreasureBoxCache.Load(false).OnComplete( c =>
            {
                // 宝箱情報を渡すだけなので
                // DroppedTreasureBoxCacheは取得しても意味はない。
                own.treasureBoxLostMessage(c.Result);
            } ).Start(new CoroutineRunner(this));

            //残像のようなエフェクト再生
            EffectGenerator.Instance.Play(new EffectId(7, 184, 1), (EffectPlayPosition)own.Model);

            // Hides the character model right after the effect starts playing on it.
            own.Model.RendererEnabled = false;
        }

        // Town帰還処理開始
        CGmClCli.Instance.sendGmsvReturnToTownRequest(new GmsvReturnToTownRequest());

        // Town帰還処理リプライ待ち
        darken.Push();

        // Cleared so a timeout during the town-return wait goes straight to title instead of
        // offering a revival retry.
        revivalRequest = false;
    }

    /// <summary>
    /// GmPC0063受信
    /// </summary>
    /// <param name="param"></param>
    private void ReturnToTownReceived(GmsvReturnToTown _)
    {
        // リプライを受け取った、ウィンドウを表示する
        darken.Pop();

        // Town帰還処理完了のためクローズ
        closeWindow();
    }

    /// <summary>
    /// 宝箱があれば宝箱のウィンドウを開き、なければTownへ
    /// </summary>
    private void goTownOrOpenTreasureBoxWindow()
    {
        DroppedTreasureBoxCache.Load(false).OnComplete( c =>
        {
            // The cache is loaded every time this runs, so the choice between the treasure window
            // and town reflects the current drops.
            var boxes = c.Result.droppedTreasureBoxes;
            // Example: with any cached box the player sees the treasure list and must confirm with
            // the left button; with none, goTown sends the return request immediately.
            if( boxes.HasAnyTreasureBoxes )
            {
                // 宝箱の表示
                openTreasureBoxWindow(boxes);
            }
            else
            {
                // Townへ帰還する
				goTown();
            }
        } ).Start( new CoroutineRunner(this) );
    }
    #endregion

	#region property
	/// <summary>
	/// 制限時間
	/// </summary>
    public System.DateTime LimitTime { set; get; }

    /// <summary>
    /// 残り時間
    /// </summary>
    public System.TimeSpan RemainingTime { get { return LimitTime.Subtract(MainSystem.Instance.ClockSynchronizer.ServerClock); } }
	#endregion

	#region field
	/// <summary>
	/// Serialized references checked in Awake; the click handlers on both buttons are reassigned
	/// each time a view opens.
	/// </summary>
	[SerializeField] private UIButtonColor btLeft = default;			// 左ボタン
	[SerializeField] private UIButtonColor btRight = default;			// 右ボタン
    [SerializeField] private GameObject windowTitle = default;		    // タイトル表示用オブジェクト
	[SerializeField] private UISysFontLabel messageLabel = default;         // メッセージ表示用
	[SerializeField] private UISysFontLabel warningLabel = default;          // 宝箱紛失時非表示用メッセージ表示用
    [SerializeField] private UISysFontLabel treasureWarningLabel = default; // 宝箱ウィンドウ表示時の宝箱アイテムの注意書き
    [SerializeField] private UISprite treasureBoxBackground = default;
    [SerializeField] private RevivalWindowTreasureBoxList treasureBoxList = default;
    [SerializeField] private GameObject treasureBoxScrollbar = default;
    [SerializeField] private GameObject goTimer = default;                 // 通信制限時間表示用オブジェクト
    /// <summary>
    /// Passed to DarkenStack in Awake, so it must be assigned before Awake runs.
    /// </summary>
    [SerializeField] private SuspendForLoadScreen waiter = default;
    /// <summary>
    /// Prefab instantiated anew on each purchase attempt.
    /// </summary>
    [SerializeField] private ChargeVLPointController chargeVLPointViewPrefab = default;

    /// <summary>
    /// Created in Awake and shared by every request and reply handler in this class.
    /// </summary>
    private DarkenStack darken;
    private bool revivalRequest; // 復活リクエストか帰還リクエストかのフラグ
	/// <summary>
	/// Title x-offsets chosen by setActive: 0 for the revival views, -200 for the treasure view.
	/// </summary>
	private static readonly Vector3 normalTitlePosition = new Vector3(0, 0, -1.0f);
	private static readonly Vector3 treasureTitlePosition = new Vector3(-200f, 0, -1.0f);
    private bool activeFlag;
    /// <summary>
    /// Filled only by a successful VL point reply; they stay at 0 until then and are shown by the
    /// account-point view.
    /// </summary>
    private VLPoint requirePoint = new VLPoint(0);
    private VLPoint usablePoint = new VLPoint(0);
    /// <summary>
    /// Set by each open method before setActive reads it. None holds only until the first view
    /// opens.
    /// </summary>
    private e_windowType windowType = e_windowType.None;
    /// <summary>
    /// Starts as a no-op and is replaced by each revival view's own open method.
    /// </summary>
    private System.Action prevWindow = () => {};
	 #endregion

	#region constant field
	/// <summary>
	/// Every id below, except those in the timeout handler and revivalRetry, is read from this
	/// single sheet.
	/// </summary>
	private static readonly MessageDataSheetName sheet = MessageDataSheetNames.WNDW;
	private static readonly MessageDataId messageIdTitleNormal = new MessageDataId(3, 1, 5);
	private static readonly MessageDataId messageIdTitleTreasureBox = new MessageDataId(3, 1, 0);
	private static readonly MessageDataId messageIdGoRevival = new MessageDataId(3, 1, 6);
	private static readonly MessageDataId messageIdGoBackTown = new MessageDataId(3, 1, 2);
    private static readonly MessageDataId messageIdGoPurchase = new MessageDataId(3, 1, 7);
	private static readonly MessageDataId messageIdYes = new MessageDataId(0, 0, 4);
	private static readonly MessageDataId messageIdNo = new MessageDataId(0, 0, 5);
	private static readonly MessageDataId messageIdTopTicketUse = new MessageDataId(3, 1, 101);
	private static readonly MessageDataId messageIdTopAccountPointUse = new MessageDataId(3, 1, 102);
	private static readonly MessageDataId messageIdTopAccountPointPurchase = new MessageDataId(3, 1, 103);
	private static readonly MessageDataId messageIdFailed = new MessageDataId(3, 1, 500);
	private static readonly MessageDataId messageIdRetry = new MessageDataId(3, 1, 501);
	private static readonly MessageDataId messageIdTicketShortage = new MessageDataId(3, 1, 502);
	private static readonly MessageDataId messageIdAccountPointShortage = new MessageDataId(3, 1, 503);
	private static readonly MessageDataId messageIdDoneTutorial = new MessageDataId(3, 1, 504);
    private static readonly MessageDataId messageIdInvalidKind = new MessageDataId(3, 1, 505);
	/// <summary>
	/// Two zero-padded fields for minutes and seconds, used by Update.
	/// </summary>
	private static readonly string messageTimer = "{0:00}:{1:00}";
	#endregion

    #region window type
    /// <summary>
    /// The numeric values are not used by the code shown; only equality checks against TreasureBox
    /// are made.
    /// </summary>
    private enum e_windowType
    {
        None = -1,
        TicketUse = 0,
        AccountPointUse = 1,
        AccountPointPurchase = 2,
        TreasureBox = 3,
    }
    #endregion
}
