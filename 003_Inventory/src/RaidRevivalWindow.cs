/*
 * Runs a timed revival prompt. Given a deadline, it checks the player's revival ticket count and
 * either offers ticket use or asks the server whether VL points can pay, then rewires the single
 * action button for ticket use, VL point use or purchase. Each server request pushes onto a
 * DarkenStack and the matching response handler pops it, so a non-zero count marks a call in
 * flight. Update refreshes the countdown, the confirmation window used in the last 30 seconds, and
 * any deferred close request. Close raises OnClose and destroys the object, and OnDestroy raises
 * OnDestroyWindow and unsubscribes the network handlers.
 */
using System;
using System.Linq;
using UnityEngine;
using Aiming.IteratorTasks;
using SolteRex;
using Raid;


/// <summary>
/// 復活導線ウィンドウ
/// </summary>
public class RaidRevivalWindow : MonoBehaviour
{
    #region フィールド


    /// <summary>
    /// 町に帰る
    /// </summary>
    [SerializeField]
    private UIImageLabelButton goTownButton;


    /// <summary>
    /// 復活する
    /// </summary>
    [SerializeField]
    private UIImageLabelButton goActionButton;


    /// <summary>
    /// 確認ウィンドウのプレハブ
    /// </summary>
    [SerializeField]
    private GameObject admonitionWindowPrefab;


    /// <summary>
    /// 主なメッセージのラベル
    /// </summary>
    [SerializeField]
    private UISysFontLabel mainMessageLabel;


    /// <summary>
    /// 具体的なメッセージのラベル
    /// </summary>
    [SerializeField]
    private UISysFontLabel concreteMessageLabel;


    /// <summary>
    /// ウィンドウ表示制限時間のラベル
    /// </summary>
    [SerializeField]
    private UISysFontLabel limitTimeLabel;


    /// <summary>
    /// 通信待ち（画面のダークニング開始／解除用）
    /// </summary>
    [SerializeField]
    private SuspendForLoadScreen waiter;


    /// <summary>
    /// Vライン購入ウィンドウプレハブ
    /// </summary>
    /// <remarks>
    /// 必ずアタッチすること
    /// </remarks>
    [SerializeField]
    private ChargeVLPointController purchaseVLPointWindowPrefab;


    /// <summary>
    /// ウィンドウの閉じる要求が発生している？
    /// </summary>
    private bool closeWindowRequested;


    /// <summary>
    /// Vラインの購入ウィンドウをオープンしている？
    /// </summary>
    private bool isOpeningVLPurchaseWindow;
    #endregion


    #region アクセサ
    /// <summary>
    /// 外部ウィンドウが閉じられた？
    /// </summary>
    public event System.Action OnClose = () => { };


    /// <summary>
    /// ウィンドウが破棄された？
    /// </summary>
    public event System.Action OnDestroyWindow = () => { };


    /// <summary>
    /// 利用可能な制限時間
    /// </summary>
    public DateTime LimitTime { get; private set; }


    /// <summary>
    /// 必要ポイント
    /// </summary>
    public VLPoint RequirePoint { get; private set; }


    /// <seealso cref="RaidRevivalWindow.RequirePoint"/>
    public VLPoint UsablePoint { get; private set; }


    /// <summary>
    /// 復活申請している？
    /// </summary>
    public bool RevivalRequest { get; private set; }


    /// <summary>
    /// 画面ダークニングスタック
    /// </summary>
    public DarkenStack Darken { get; private set; }


    /// <summary>
    /// 確認ウィンドウ
    /// </summary>
    public GameObject AdmonitionWindow { get; private set; }


    /// <summary>
    /// サーバとの通信中？
    /// </summary>
    private bool WaitingResponeFromServer
    {
        get
        {
            // True while the darken stack holds any entry. The request senders push one entry and
            // the response handlers pop one, so this tracks outstanding server calls from this
            // window.
            return 0 < Darken.Count;
        }
    }

    #endregion



    #region モノビヘイビア規定


    /// <summary>
    /// Monoビヘイビアの規定メソッド
    /// </summary>
    private void Awake()
    {
        // Missing serialized references are only logged, and Awake carries on past them.
        if (null == goTownButton) { Debug.LogError("goTownButton is null"); }
        if (null == goActionButton) { Debug.LogError("goActionButton is null"); }
        if (null == mainMessageLabel) { Debug.LogError("mainMessageLabel is null"); }
        if (null == concreteMessageLabel) { Debug.LogError("concreteMessageLabel is null"); }
        if (null == limitTimeLabel) { Debug.LogError("limitTimeLabel is null"); }
        if (null == waiter) { Debug.LogError("waiter is null"); }
        if (null == purchaseVLPointWindowPrefab) { Debug.LogError("purchaseVLPointWindowPrefab is null"); }
        if (null == admonitionWindowPrefab) { Debug.LogError("admonitionWindowPrefab is null"); }


        // A tick count of zero lies far before any server time, so until OpenRevivalWindow sets a
        // real deadline, Update sees the time as expired and disables the action button.
        LimitTime = new DateTime(0);
        RequirePoint = new VLPoint(0);
        UsablePoint = new VLPoint(0);
        // The stack wraps the waiter, which darkens the screen while requests are pending, and it
        // raises OnTimeout when a pushed request takes too long.
        Darken = new DarkenStack(waiter);
        RevivalRequest = false;
        AdmonitionWindow = null;

        // The town button is wired once here, while the action button's handler is reassigned by
        // each Open...Window variant.
        UIClickListener.Get(goTownButton.gameObject).onClick = x => goTown();
        Darken.OnTimeout += _ => DarkenTimeOut();

        // With no client instance, no handlers are attached, so no server response can reach this
        // window.
        if (CGmClCli.Instance != null)
        {
            CGmClCli.Instance.OnRecvGmsvReturnToTown += ReturnToTownReceived;
            CGmClCli.Instance.OnRecvGmsvResponseRevival += ResponseRevivalReceived;
            CGmClCli.Instance.OnRecvGmsvResponseReviveByVLPoint += RecvResponseReviveByVLPoint;
        }
    }


    /// <summary>
    /// Monoビヘイビアの規定メソッド
    /// </summary>
    private void OnDestroy()
    {
        // This is raised before the handlers are removed, and it fires on every destruction path,
        // including Close.
        OnDestroyWindow();

        if (CGmClCli.Instance != null)
        {
            CGmClCli.Instance.OnRecvGmsvReturnToTown -= ReturnToTownReceived;
            CGmClCli.Instance.OnRecvGmsvResponseRevival -= ResponseRevivalReceived;
            CGmClCli.Instance.OnRecvGmsvResponseReviveByVLPoint -= RecvResponseReviveByVLPoint;
        }
    }


    /// <summary>
    /// ウィンドウを閉じる
    /// </summary>
    public void Close()
    {
        // OnClose fires first, and Destroy completes after the current frame, which then triggers
        // OnDestroy.
        OnClose();
        Destroy(gameObject);
    }


    /// <summary>
    /// Monoビヘイビアの規定メソッド
    /// </summary>
    private void Update()
    {
        // The remaining time is measured against the synchronized server clock, not the device
        // clock.
        var rest = LimitTime.Subtract(MainSystem.Instance.ClockSynchronizer.ServerClock);
        if (TimeSpan.Zero <= rest)
        {
            // Only the Minutes and Seconds components are shown: 95 seconds left displays "1:35",
            // and 1 hour 5 minutes would display "5:00".
            limitTimeLabel.Text
                = string.Format("{0}:{1:00}"
                   , rest.Minutes
                   , rest.Seconds);
        }
        else
        {
            // Past the deadline the label keeps its last value and the action button is disabled.
            rest = TimeSpan.Zero;
            goActionButton.isEnabled = false;
        }


        // Called with no action, so it only refreshes a confirmation window that already exists
        // and never creates one.
        UpdateAdmonitionWindow();
        // Carries out a close deferred by RequestToCloseWindow once no request is pending and the
        // purchase window is closed.
        checkCloseWindowRequest();
    }

    #endregion



    #region メソッド

    /// <summary>
    /// 復活導線ウィンドウを開く
    /// </summary>
    /// <param name="limitTime">復活可能な制限時間</param>
    public void OpenRevivalWindow(DateTime limitTime)
    {
        // The deadline is stored before the early returns, so the countdown runs even when player
        // data is missing.
        LimitTime = limitTime;


        //復活券を持っているか、見る
        if (null == COwnPlayerData.Instance) { return; }


        // The same dictionary instance as the player's data is read, so the insert below changes
        // shared inventory state.
        var items = COwnPlayerData.Instance.CountableItems;
        if (null == items) { return; }


        ValueWrapper<int> ticketValue = null;
        // With no revival ticket entry, a zero-count wrapper is added, so later lookups, such as
        // the one in OpenRevivalTicketWindow, find it.
        if (!items.TryGetValue(TicketKind.Revival, out ticketValue))
        {
            items[TicketKind.Revival] = new ValueWrapper<int>(0);
            ticketValue = items[TicketKind.Revival];
        }


        // With at least one ticket the ticket prompt is shown at once; otherwise the server is
        // queried, and the VL prompt appears only when RecvResponseReviveByVLPoint runs.
        if (ticketValue.Value > 0)
        {
            //復活券を持っているなら
            OpenRevivalTicketWindow();
        }
        else
        {
            //持ってないなら
            SendTryToReviveByVLPoint();
        }
    }


    /// <summary>
    /// 復活チケット使用を推奨する復活導線ウィンドウ
    /// </summary>
    private void OpenRevivalTicketWindow()
    {
        goActionButton.label.Text = RaidMessages.GetMessage(RaidMessages.MessageID.RevivailWindow_GoRevivalButton);
        // Replaces any previous action handler, so the button always performs the variant shown
        // last.
        UIClickListener.Get(goActionButton.gameObject).onClick = x => UseRevaivalTicket();


        //復活チケット数を取得
        if (null == COwnPlayerData.Instance) { return; }


        var countableItems = COwnPlayerData.Instance.CountableItems;
        if (null == countableItems) { return; }


        // ticketCount is the ValueWrapper itself, not its Value, and is passed as the format
        // argument. When reached from OpenRevivalWindow, the entry is guaranteed to exist.
        var ticketCount
            = countableItems.FirstOrDefault(x => x.Key == TicketKind.Revival)
              .Value;


        mainMessageLabel.Text = RaidMessages.GetMessage(RaidMessages.MessageID.RevivailWindow_UseRevivalTicket);
        concreteMessageLabel.Text = string.Format( RaidMessages.GetMessage( RaidMessages.MessageID.RevivailWindow_HaveRevivalTicket ), ticketCount );
    }


    /// <summary>
    /// Vライン使用を推奨する復活導線ウィンドウ
    /// </summary>
    private void OpenRevivalVLPointWindow()
    {
        goActionButton.label.Text = RaidMessages.GetMessage(RaidMessages.MessageID.RevivailWindow_GoRevivalButton);
        UIClickListener.Get(goActionButton.gameObject).onClick = x => UseVLPoint();


        mainMessageLabel.Text = RaidMessages.GetMessage(RaidMessages.MessageID.RevivailWindow_UseVLPoint);
        // The format receives the required points first and the usable points second, both taken
        // from the last successful server check.
        concreteMessageLabel.Text = string.Format( RaidMessages.GetMessage( RaidMessages.MessageID.RevivailWindow_HaveVLPoint ), RequirePoint.ToString(), UsablePoint.ToString() );
    }


    /// <summary>
    /// Vライン購入を推奨する復活導線ウィンドウ
    /// </summary>
    private void OpenPurchaseVLPointWindow()
    {
        // Only the main message is replaced, and the concrete message label keeps whatever text it
        // had before.
        goActionButton.label.Text = RaidMessages.GetMessage(RaidMessages.MessageID.RevivailWindow_GoPurchaseButton);
        UIClickListener.Get(goActionButton.gameObject).onClick = x => PurchaseVLPoint();


        mainMessageLabel.Text = RaidMessages.GetMessage(RaidMessages.MessageID.RevivailWindow_PurchaseVLPointMessage);
    }


    /// <summary>
    /// Vラインを使った復活試行の結果が届いた
    /// </summary>
    /// <param name="param">結果のパラメータ</param>
    private void RecvResponseReviveByVLPoint(GmsvResponseReviveByVLPoint param)
    {
        // On success the server's required and usable point counts are stored before the VL prompt
        // formats them; otherwise the purchase prompt is shown.
        if (param.success)
        {
            RequirePoint = param.requirePoint;
            UsablePoint = param.usablePoint;

            OpenRevivalVLPointWindow();
        }
        else
        {
            OpenPurchaseVLPointWindow();
        }

        // Pops the entry pushed by SendTryToReviveByVLPoint, after the button has been rewired.
        Darken.Pop();
    }
    #endregion


    /// <summary>
    /// 町へ帰りたい
    /// </summary>
    private void goTown()
    {
        // ReturnToTownReceived pops this push and closes. Clearing RevivalRequest makes a timeout
        // here send the game to title through DarkenTimeOut.
        CGmClCli.Instance.sendGmsvReturnToTownRequest(new GmsvReturnToTownRequest());
        Darken.Push();
        RevivalRequest = false;
    }


    /// <summary>
    /// 復活チケットを使って復活したい
    /// </summary>
    private void UseRevaivalTicket()
    {
        //制限時間を過ぎていないか確認
        var rest = LimitTime.Subtract(MainSystem.Instance.ClockSynchronizer.ServerClock);
        // Guards clicks landing between Update frames. At exactly zero remaining time the choice
        // is still allowed.
        if (TimeSpan.Zero > rest)
        {
            //時間切れなら選択できない
            return;
        }


        // Depending on the time left, the ticket revival is sent immediately or only after
        // confirmation.
        OpenAdmonitionWindow(SendUseRevivalTicket);
    }


    /// <summary>
    /// Vラインによる復活したい
    /// </summary>
    private void UseVLPoint()
    {
        //制限時間を過ぎていないか確認
        var rest = LimitTime.Subtract(MainSystem.Instance.ClockSynchronizer.ServerClock);
        if (TimeSpan.Zero > rest)
        {
            //時間切れなら選択できない
            return;
        }


        // Same path as the ticket case, but the account-point request is sent instead.
        OpenAdmonitionWindow(SendUseVLPoint);
    }


    /// <summary>
    /// Vラインを購入したい
    /// </summary>
    private void PurchaseVLPoint()
    {
        //制限時間を過ぎていないか確認
        var rest = LimitTime.Subtract(MainSystem.Instance.ClockSynchronizer.ServerClock);
        // Same deadline guard, so an expired prompt cannot open the purchase window.
        if (TimeSpan.Zero > rest)
        {
            //時間切れなら選択できない
            return;
        }


        //Vライン購入ウィンドウを開く
        var chargeWindow = purchaseVLPointWindowPrefab.InstantiateAsChildOf(gameObject);
        // When the purchase window closes, the server is re-queried only if time strictly remains,
        // so the prompt reflects any newly bought points. The flag is cleared either way, which
        // lets a deferred close go ahead.
        chargeWindow.OnClose+=()=>
        {
            //復活導線ウィンドウを更新
            var restForNewWindow = LimitTime.Subtract(MainSystem.Instance.ClockSynchronizer.ServerClock);
            if (restForNewWindow > TimeSpan.Zero)
            {
                SendTryToReviveByVLPoint();
            }

            isOpeningVLPurchaseWindow = false;
        };
        StartCoroutine(chargeWindow.OpenWindowAsync(-200));
        // While set, this blocks immediate closing in RequestToCloseWindow and
        // checkCloseWindowRequest.
        isOpeningVLPurchaseWindow = true;
    }
    
    
    /// <summary>
    /// 復活リクエストを送信
    /// </summary>
    private void SendUseRevivalTicket()
    {
        // Sends the request with no kind set, while the VL variant below sets AccountPoint.
        CGmClCli.Instance.sendGmsvRequestRevival(new GmsvRequestRevival());


        Darken.Push();
        // Setting this makes a darken timeout show the retry dialog instead of returning to title.
        RevivalRequest = true;
    }


    /// <summary>
    /// 復活リクエストを送信
    /// </summary>
    private void SendUseVLPoint()
    {
        CGmClCli.Instance.sendGmsvRequestRevival(new GmsvRequestRevival()
        {
            m_eRevivalKind = e_RevivalKind.AccountPoint,
        });


        Darken.Push();
        RevivalRequest = true;
    }


    /// <summary>
    /// Vラインによる復活可能かリクエストを送信
    /// </summary>
    private void SendTryToReviveByVLPoint()
    {
        // The reply arrives in RecvResponseReviveByVLPoint, which pops this entry.
        CGmClCli.Instance.sendGmsvTryToReviveByVLPoint(new GmsvTryToReviveByVLPoint());
        Darken.Push();
    }


    /// <summary>
    /// 確認ウィンドウを開いて処理を実行する
    /// </summary>
    /// <param name="function">命令</param>
    private void OpenAdmonitionWindow(Action function)
    {
        var rest = LimitTime.Subtract(MainSystem.Instance.ClockSynchronizer.ServerClock);
        var limit = TimeSpan.FromSeconds(30);


        // The confirmation is used only with 30 seconds or less left. For example, with 45 seconds
        // left the action runs at once, and with 20 seconds left the confirmation window is
        // created with the action bound to its button.
        if (limit >= rest)
        {
            //N秒以内なら開く
            UpdateAdmonitionWindow(function);
        }
        else
        {
            function();
        }
    }


    /// <summary>
    /// 確認ウィンドウを更新
    /// </summary>
    /// <param name="function">命令</param>
    /// <remarks>命令がnullならウィンドウ開くだけ</remarks>
    private void UpdateAdmonitionWindow(Action function = null)
    {
        //確認ウィンドウが未生成なら
        if (null == AdmonitionWindow && function != null)
        {
            // The window is created once and reused. It is moved 100 units along negative z
            // relative to this window.
            AdmonitionWindow = admonitionWindowPrefab.InstantiateAsChildOf(gameObject);
            AdmonitionWindow.transform.localPosition += new Vector3(0, 0, -100);


            // These locals hide the fields of the same name and refer to the confirmation window's
            // own children.
            var goActionButton = AdmonitionWindow.FindChildObject("goActionButton");
            var goTownButton = AdmonitionWindow.FindChildObject("goTownButton");
            AdmonitionWindow.FindChildAs<UISysFontLabel>("Title").Text = RaidMessages.GetMessage(RaidMessages.MessageID.RevivailWindow_SecondsAgoWindowTitle);
            goActionButton.GetComponentInChildren<UISysFontLabel>().Text = RaidMessages.GetMessage(RaidMessages.MessageID.RevivailWindow_GoRevivalButton);
            goTownButton.GetComponentInChildren<UISysFontLabel>().Text = RaidMessages.GetMessage(RaidMessages.MessageID.RevivailWindow_GoTownButton);


            // The confirmation window's town button also goes through goTown, so its request is
            // darkened and ended by ReturnToTownReceived.
            UIClickListener.Get(goActionButton).onClick = x => function();
            UIClickListener.Get(goTownButton).onClick = x => goTown();
        }
        else if (null != AdmonitionWindow && function != null)
        {
            // For an existing window only the action is rebound, so the latest requested action
            // replaces the earlier one.
            UIClickListener.Get(AdmonitionWindow.FindChildObject("goActionButton")).onClick = x => function();
        }


        //制限時間超過で、復活ボタンを無効化して、ボタンの色を変更する
        if (null != AdmonitionWindow)
        {
            // At or past the deadline the action button is greyed and its collider disabled so it
            // cannot be clicked, and the countdown shows "0:00".
            var rest = LimitTime.Subtract(MainSystem.Instance.ClockSynchronizer.ServerClock);
            if (TimeSpan.Zero >= rest)
            {
                rest = TimeSpan.Zero;


                var goActionButton = AdmonitionWindow.FindChildObject("goActionButton");
                goActionButton.GetComponentInChildren<UISlicedSprite>().color = Color.gray;
                goActionButton.GetComponentInChildren<UISysFontLabel>().color = Color.gray;
                goActionButton.GetComponentInChildren<BoxCollider>().enabled = false;
            }


            // Texts are reassigned on every call, and Update makes that happen each frame while
            // the window exists.
            AdmonitionWindow.FindChildAs<UISysFontLabel>("Message").Text = RaidMessages.GetMessage(RaidMessages.MessageID.RevivailWindow_SecondsAgoWindowMessage);
            AdmonitionWindow.FindChildAs<UISysFontLabel>("LimitTime", "Label").Text = RaidMessages.GetMessage(RaidMessages.MessageID.RevivailWindow_LimitTimeMessage);
            AdmonitionWindow.FindChildAs<UISysFontLabel>("LimitTime", "Time").Text
                = string.Format("{0}:{1:00}", rest.Minutes, rest.Seconds);
        }
    }


    /// <summary>
    /// ダークニングタイムアウトした
    /// </summary>
    private void DarkenTimeOut()
    {
        // RevivalRequest is set by the revival senders and cleared by goTown, so a timeout during
        // a VL check or a town return takes the title branch.
        if (RevivalRequest)
        {//復活リクエスト中のタイムアウトなら
            // The darken entry is popped first, then a notice dialog is shown. After DelayTask(3),
            // the timeout window opens and the notice is closed and destroyed.
            Darken.PopAsync().OnComplete(_ =>
            {
                //せめて、通信が止まったことを表示しておく
                CommonWindow.CreateAsync(new CommonWindow.BasicDialogCreateParam
                {
                    parent = gameObject,
                    offsetZ = -10,
                    title = RaidMessages.GetMessage(RaidMessages.MessageID.RevivailWindow_TimeOutTitle),
                    mainText = RaidMessages.GetMessage(RaidMessages.MessageID.RevivailWindow_GetSessionRetry)
                })
                .DelayTask(3)
                .ContinueWithTask(w => { OpenTimeOutWindow(); return w.CloseDestroyDialogAsync(); })
                .Start(new CoroutineRunner(this));
            }).Start(new CoroutineRunner(this));
        }
        else
        {//サーバから値が帰ってこない場合はタイムアウト
            MainSystem.Instance.ReturnTitleByTimeouted();
        }
    }


    /// <summary>
    /// 町へ帰るが受信された
    /// </summary>
    /// <param name="a">受信データ</param>
    private void ReturnToTownReceived(GmsvReturnToTown a)
    {
        // Pops the push made by goTown, then closes this window.
        Darken.Pop();
        Close();
    }


    /// <summary>
    /// 復活申請結果を受信した
    /// </summary>
    /// <param name="param">受信データ</param>
    private void ResponseRevivalReceived(GmsvResponseRevival param)
    {
        // Popping before the switch releases the darken on every result, including unknown errors.
        Darken.Pop();

        switch (param.error)
        {
            case e_RevivalError.None://成功
                // Only success closes the window, and every other result offers a retry through
                // RevivalRetry.
                Close();
            break;
            case e_RevivalError.InvalidKind://無効な復活方法
                RevivalRetry(RaidMessages.GetMessage( RaidMessages.MessageID.RevivailWindow_RevivailInvalidKind ));
            break;
            case e_RevivalError.RevivalTicketShortage://チケットが足りない
                RevivalRetry(RaidMessages.GetMessage( RaidMessages.MessageID.RevivailWindow_RevivailTicketShortage ));
            break;
            case e_RevivalError.AccountPointShortage://アカウントポイントが足りない
                RevivalRetry(RaidMessages.GetMessage( RaidMessages.MessageID.RevivailWindow_RevivailAccountPointShortage ));
            break;
            case e_RevivalError.DoneTutorial://すでにチュートリアルを完了した
                RevivalRetry(RaidMessages.GetMessage( RaidMessages.MessageID.RevivailWindow_RevivailDoneTutorial ));
            break;
            default:
                // Unknown error values are logged and then handled like InvalidKind.
                Debug.LogError("unknown error type:"+param.error);
                RevivalRetry(RaidMessages.GetMessage( RaidMessages.MessageID.RevivailWindow_RevivailInvalidKind ));
            break;
        }
    }


    /// <summary>
    /// 再復活申請を選択させるウィンドウ
    /// </summary>
    private void RevivalRetry(string message)
    {
        // Retry closes the dialog and reruns OpenRevivalWindow with the same deadline, repeating
        // the ticket check. The town choice sends a return request through goTown.
        CommonWindow.CreateAsync(new CommonWindow.BasicDialogCreateParam
        {
            parent = gameObject,
            offsetZ = -200,
            title = RaidMessages.GetMessage( RaidMessages.MessageID.RevivailWindow_RevivailFailed ),
            mainText = message,


            buttons = new[]
            {
                new CommonWindow.ButtonCreateParam
                {
                    text = RaidMessages.GetMessage( RaidMessages.MessageID.RevivailWindow_RevivailRetry ),
                    onButtonClicked = w=>w.CloseDestroyDialogAsync().OnComplete(_=>OpenRevivalWindow(LimitTime)).Start(new CoroutineRunner(this))
                },
                new CommonWindow.ButtonCreateParam
                {
                    text = RaidMessages.GetMessage( RaidMessages.MessageID.RevivailWindow_GoTownButton ),
                    onButtonClicked = w=>goTown()
                },
            }.ToList(),
        })
        .Start(new CoroutineRunner(this));
    }


    /// <summary>
    /// タイムアウトした場合のウィンドウを表示する
    /// </summary>
    private void OpenTimeOutWindow()
    {
        // Shown after a timed-out revival request. Retry reruns OpenRevivalWindow with the stored
        // deadline, and the other button closes the dialog and then calls GoToTitle.
        CommonWindow.CreateAsync(new CommonWindow.BasicDialogCreateParam
        {
            parent = gameObject,
            offsetZ = -200,
            mainText = RaidMessages.GetMessage( RaidMessages.MessageID.RevivailWindow_TimeOutMessage ),


            buttons = new[]
            {
                new CommonWindow.ButtonCreateParam
                {
                    text = RaidMessages.GetMessage( RaidMessages.MessageID.RevivailWindow_TimeOutRetryButton ),
                    onButtonClicked = w=>w.CloseDestroyDialogAsync().OnComplete(_=>OpenRevivalWindow(LimitTime)).Start(new CoroutineRunner(this))
                },
                new CommonWindow.ButtonCreateParam
                {
                    text = RaidMessages.GetMessage( RaidMessages.MessageID.RevivailWindow_TimeOutGoTitleButton ),
                    onButtonClicked = w=>w.CloseDestroyDialogAsync().OnComplete(_=>MainSystem.Instance.GoToTitle()).Start(new CoroutineRunner(this))
                },
            }.ToList(),
        })
        .Start(new CoroutineRunner(this));
    }


    /// <summary>
    /// ウィンドウを閉じるのを申請する
    /// </summary>
    public void RequestToCloseWindow()
    {
        // Closes now only if no request is pending and the purchase window is closed; otherwise it
        // sets a flag that Update checks every frame.
        if (!WaitingResponeFromServer && !isOpeningVLPurchaseWindow)
        {
            Close();
        }
        else
        {
            closeWindowRequested = true;
        }
    }


    /// <summary>
    /// ウィンドウ閉じる申請を確認
    /// </summary>
    private void checkCloseWindowRequest()
    {
        if (closeWindowRequested && !WaitingResponeFromServer && !isOpeningVLPurchaseWindow)
        {
            // The flag is cleared before Close, so a deferred request is carried out only once.
            closeWindowRequested = false;
            Close();
        }
    }
}
