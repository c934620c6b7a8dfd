/*
 * Shows one gacha's lineup screen: its name, banner, time limit, the player's balance for its
 * payment type, and one or two price buttons that lead to a confirm dialog, the draw animation and
 * a result window. Awake subscribes to four server replies and sends the requests; each reply
 * stores a value and sets a flag, and Update waits for the VL point, ticket and greeting point
 * flags before drawing the balance and buttons once. Setup must have stored Data before the gacha
 * list reply arrives, because that handler filters by Data.id. Each refresh pushes the shared
 * Darken overlay, and the reply handlers and Update pop it.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Aiming.IteratorTasks;
using UnityEngine;
using SolteRex;

/// <summary>
/// The four ticket counts are read from local player data, while VL points, greeting points and the
/// gacha list come from server replies.
/// </summary>
public class LineupGachaWindow : Window {
    [SerializeField] private WebWindow webWindowPrefab;
    [SerializeField] private ChargeVLPointController paymentWindowPrefab;
    [SerializeField] private LineupGachaWindowButtonItem buttonItemPrefab;
    [SerializeField] private GachaAnimation animationPrefab;
    [SerializeField] private GachaResultWindow resultWindowPrefab;
    [SerializeField] private RequiredPurchaseDialog requiredPurchaseDialogPrefab;
    [SerializeField] private GachaConfirmDialog confirmDialogPrefab;

    [SerializeField] private GameObject buttonClose;
    [SerializeField] private GameObject time;
    [SerializeField] private GameObject buttonPayment;
    [SerializeField] private UISysFontLabel buttonPaymentLabel;
    [SerializeField] private UISysFontLabel haveNumLabel;
    [SerializeField] private UISysFontLabel gachaNameLabel;
    [SerializeField] private UISysFontLabel gotoLineupLabel;
    [SerializeField] private UISysFontLabel timeLabel;
    [SerializeField] private UIStateSprite haveNumState;
    [SerializeField] private UISprite banner;
    
    public GachaForClient Data { private set; get; }
    public VLPoint VLPoint { private set; get; }
    public VLPoint GratisVLPoint { private set; get; }
    public GreetingPoint GreetingPoint { private set; get; }
    public int GoldTicketCount { private set; get; }
    public int SilverTicketCount { private set; get; }
    public int BronzeTicketCount { private set; get; }
    public int EventTicketCount { private set; get; }
    /// <summary>
    /// Set by Update once the other three flags are true, so the balance and buttons are built only
    /// once per refresh.
    /// </summary>
    public bool FinishInitialize { private set; get; }
    public bool FinishInitializeVC { private set; get; }
    public bool FinishInitializeTicket { private set; get; }
    public bool FinishInitializeGreetingPoint { private set; get; }
    public UIMixedEventListener ConfirmButtonListener { private set; get; }

    /// <summary>
    /// Slots for the price buttons: x of -194, 0 or 194 picks left, center or right, and y of -190
    /// (Up) or -230 (Down) depends on whether any button reported isDisable.
    /// </summary>
    Vector3 rightPositionUp = new Vector3(194, -190, -10);
    Vector3 rightPositionDown = new Vector3(194, -230, -10);
    Vector3 leftPositionUp = new Vector3(-194, -190, -10);
    Vector3 leftPositionDown = new Vector3(-194, -230, -10);
    Vector3 centerPositionUp = new Vector3(0, -190, -10);
    Vector3 centerPositionDown = new Vector3(0, -230, -10);

	/// <summary>
	/// Balances start at zero so GetHaveNum and the labels have values before any reply arrives.
	/// </summary>
	void Awake() {
        this.CheckSerializeField();
        ConfirmButtonListener = UIMixedEventListener.Get(buttonClose);
        ConfirmButtonListener.SetClickOrAndroidback((GameObject _) => this.Close());
        
        UIClickListener.Get(buttonPayment).onClick += OpenPaymentWindow;
        // Both the banner and its parent open the lineup page, so a click on either one works.
        UIClickListener.Get(banner.gameObject).onClick += OpenWebWindow;
        UIClickListener.Get(banner.transform.parent.gameObject).onClick += OpenWebWindow;

        buttonPaymentLabel.Text = GachaUseMessage.GetMessage(GachaUseMessage.MessageID.ButtonPayment);
        time.SetActive(false);
        buttonPayment.SetActive(false);
        
        VLPoint = new VLPoint(0);
        GratisVLPoint = new VLPoint(0);
        GreetingPoint = new GreetingPoint(0);
        GoldTicketCount = 0;
        SilverTicketCount = 0;
        BronzeTicketCount = 0;
        EventTicketCount = 0;

        // Without a client instance nothing is subscribed or requested, the flags stay false and
        // Update never builds the buttons.
        if (CGmClCli.Instance != null) {
            CGmClCli.Instance.OnRecvGmsvGachaList += OnRecvGmsvGachaList;
            CGmClCli.Instance.OnRecvGmsvReferenceVLPointReply += OnRecvVLPoint;
            CGmClCli.Instance.OnRecvGmsvReferenceVLPointFailure += OnRecvVLPointFailure;
            CGmClCli.Instance.OnRecvGmsvGreetingPoint += OnRecvGreetingPoint;
            AllRefresh();
        }
    }

    /// <summary>閉じたときに呼ばれる</summary>
    public event Action AfterCloseEvent = delegate { };

    /// <summary>
    /// Subscribers run before the window finishes closing, through the empty default delegate, so
    /// raising the event needs no null check.
    /// </summary>
    protected override void OnClose() {
        AfterCloseEvent();
    }

    /// <summary>
    /// Unsubscribes the same four handlers added in Awake, so a reply arriving after destruction
    /// does not reach this window.
    /// </summary>
    protected override void OnDestroy() {
        if (CGmClCli.Instance != null) {
            CGmClCli.Instance.OnRecvGmsvGachaList -= OnRecvGmsvGachaList;
            CGmClCli.Instance.OnRecvGmsvReferenceVLPointReply -= OnRecvVLPoint;
            CGmClCli.Instance.OnRecvGmsvReferenceVLPointFailure -= OnRecvVLPointFailure;
            CGmClCli.Instance.OnRecvGmsvGreetingPoint -= OnRecvGreetingPoint;
        }
    }
    
    protected override void Update() {
        if (FinishInitialize) {
            // 初期化が終了していれば処理を何もしない
            return;
        }
        // VCRefresh clears only the VL flag, so after a top-up this check waits for the VL reply
        // alone, because the ticket and greeting flags are still true from before.
        if (!FinishInitializeVC || !FinishInitializeTicket || !FinishInitializeGreetingPoint) {
            // 全ての物が初期化し終わっていなければ処理を行わない
            return;
        }
        UpdateHaveNumUI();
        UpdateButtonUI();
        FinishInitialize = true;
        MainScene.Instance.Darken.Pop();
	}

    /// <summary>
    /// Clears every flag before sending, so Update cannot build the UI from balances left over from
    /// the previous refresh.
    /// </summary>
    void AllRefresh() {
        FinishInitialize = false;
        FinishInitializeVC = false;
        FinishInitializeTicket = false;
        FinishInitializeGreetingPoint = false;

        // Tickets come from local data, so their flag is set here at once and does not wait for a
        // reply.
        UpdateGachaTickets();

        CGmClCli.Instance.sendGmsvRequestGachaList(null);
        CGmClCli.Instance.sendGmsvReferenceVLPointRequest(null);
        CGmClCli.Instance.sendGmsvRequestGreetingPoint(null);

        // AllRefresh is the only caller that leads to two pops, one from OnRecvGmsvGachaList and
        // one from Update, so it pushes twice here.
        MainScene.Instance.Darken.Push();
        MainScene.Instance.Darken.Push();
    }

    /// <summary>
    /// Used after the payment window closes: only the VL balance is fetched again, with one push
    /// that Update pops when the reply arrives.
    /// </summary>
    void VCRefresh() {
        FinishInitialize = false;
        FinishInitializeVC = false;
        
        CGmClCli.Instance.sendGmsvReferenceVLPointRequest(null);

        MainScene.Instance.Darken.Push();
    }

    private void OnRecvVLPoint(GmsvReferenceVLPointReply param) {
        VLPoint = param.point;
        GratisVLPoint = param.gratisPoint;
        FinishInitializeVC = true;
    }

    /// <summary>
    /// On failure the balances keep their old values and the flag is still set, so Update can
    /// finish and release the overlay after the dialog shows.
    /// </summary>
    private void OnRecvVLPointFailure(GmsvReferenceVLPointFailure _) {
        var param = new CommonWindow.BasicDialogCreateParam {
            parent = MainScene.Instance.Anchor.gameObject,
            offsetZ = -500.0f,
            title = GachaUseMessage.GetMessage(GachaUseMessage.MessageID.RecvVLPointFailureTitle), 
            mainText = GachaUseMessage.GetMessage(GachaUseMessage.MessageID.RecvVLPointFailureMessage),
            buttons = new[] { 
                new CommonWindow.ButtonCreateParam {
                    text = GachaUseMessage.GetMessage(GachaUseMessage.MessageID.RecvVLPointFailureButton),
                    onButtonClicked = w => w.CloseDestroyDialogBackground()
                },
            }.ToList(),
        };
        CommonWindow.CreateAsync(param).Start(new CoroutineRunner(MainScene.Instance));
        FinishInitializeVC = true;
    }    

    private void OnRecvGreetingPoint(GmsvGreetingPoint param) {
        GreetingPoint = param.point;
        FinishInitializeGreetingPoint = true;
    }

    /// <summary>
    /// First throws when no entry has the current id, and then the pop below is skipped; the reply
    /// must contain this gacha.
    /// </summary>
    private void OnRecvGmsvGachaList(GmsvGachaList param) {
        var gachas = param.gachas.ToList().Where(g => g.id == Data.id).ToList();
        Setup(gachas.First());
        MainScene.Instance.Darken.Pop();
    }

    /// <summary>
    /// Can be called directly and again from each gacha list reply; each call rebuilds the price
    /// buttons from the new price lists.
    /// </summary>
    public void Setup(GachaForClient data) {
        Data = data;
        gachaNameLabel.Text = MessageDataLoader.Instance.GetString(MessageDataSheetNames.GACH, new MessageDataId(data.id.Value));
        gotoLineupLabel.Text = GachaUseMessage.GetMessage(GachaUseMessage.MessageID.GotoLineup);
        if (NewGachaWindow.IsEventGacha(data)) {
            var now = MainSystem.Instance.ClockSynchronizer.ServerClock;
            var end = NewGachaWindow.GetEndTime(data);
            // The time row is shown only while the server clock is before the end time, and the
            // label shows the remaining span; once the end has passed, the row stays as it was.
            if (now < end) {
                time.SetActive(true);
                timeLabel.Text = NewGachaWindow.GetTimeLimitDisplay(end - now);
            }
        }
        
        var gachaSrcData = GachaDataLoader.Instance.Find(data.id);
        // An empty image URL leaves the banner sprite unchanged.
        if (string.Empty != gachaSrcData.lineupImageUrl) {
            StartCoroutine(NewGachaWindow.GetTexture(gachaSrcData.lineupImageUrl, banner, new Vector3(736.0f, 280.0f, 0.0f)));
        }
        UpdateButtonUI();
    }

    private void UpdateGachaTickets() {
        var ticketDic = COwnPlayerData.Instance.CountableItems;
        // When the item table is null, the counts keep their earlier values (zero after Awake),
        // and the flag is still set.
        if (ticketDic != null) {
            GoldTicketCount = (int)ticketDic.GetOr(TicketKind.GoldGacha, 0);
            SilverTicketCount = (int)ticketDic.GetOr(TicketKind.SilverGacha, 0);
            BronzeTicketCount = (int)ticketDic.GetOr(TicketKind.BronzeGacha, 0);
            EventTicketCount = (int)ticketDic.GetOr(TicketKind.EventGacha, 0);
        }
        FinishInitializeTicket = true;
    }
    
    /// <summary>
    /// Picks the label icon and text for the gacha's payment type. Points use "#,0", so 12345 shows
    /// as "12,345"; ticket counts use "0", with no grouping.
    /// </summary>
    private void UpdateHaveNumUI() { 
        var type = NewGachaWindow.GetGachaPaymentType(Data);
        switch (type) {
            case GachaPaymentType.VLPoint:
                // Only the VL point type shows the top-up button; no branch here hides it again.
                buttonPayment.SetActive(true);
                haveNumState.State = 0;
                // Paid and gratis VL points are summed, so 100 paid plus 50 gratis shows "150".
                haveNumLabel.Text = (VLPoint + GratisVLPoint).Value.ToString("#,0");
                break;
            case GachaPaymentType.GreetingPoint:
                haveNumState.State = 1;
                haveNumLabel.Text = GreetingPoint.Value.ToString("#,0");
                break;
            case GachaPaymentType.GoldTicket:
                haveNumState.State = (int)GachaPaymentType.GoldTicket;
                haveNumLabel.Text = GoldTicketCount.ToString("0");
                break;
            case GachaPaymentType.SilverTicket:
                haveNumState.State = (int)GachaPaymentType.SilverTicket;
                haveNumLabel.Text = SilverTicketCount.ToString("0");
                break;
            case GachaPaymentType.BronzeTicket:
                haveNumState.State = (int)GachaPaymentType.BronzeTicket;
                haveNumLabel.Text = BronzeTicketCount.ToString("0");
                break;
            case GachaPaymentType.EventTicket:
                haveNumState.State = (int)GachaPaymentType.EventTicket;
                haveNumLabel.Text = EventTicketCount.ToString("0");
                break;
            // Tutorial leaves the icon and label as they were.
            case GachaPaymentType.Tutorial:
                break;
            default:
                Debug.LogError("error GachaPaymentType : " + type);
                break;
        }
    }

    /// <summary>
    /// Uses the same type mapping as UpdateHaveNumUI, but returns a number that the price checks
    /// compare with a price amount; Tutorial and unknown types count as zero.
    /// </summary>
    public int GetHaveNum()
    {
        var type = NewGachaWindow.GetGachaPaymentType(Data);
        switch (type)
        {
            case GachaPaymentType.VLPoint:
                return (VLPoint + GratisVLPoint).Value;
            case GachaPaymentType.GreetingPoint:
                return GreetingPoint.Value;
            case GachaPaymentType.GoldTicket:
                return GoldTicketCount;
            case GachaPaymentType.SilverTicket:
                return SilverTicketCount;
            case GachaPaymentType.BronzeTicket:
                return BronzeTicketCount;
            case GachaPaymentType.EventTicket:
                return EventTicketCount;
            case GachaPaymentType.Tutorial:
            default:
                return 0;
        }
    }
    
    private void UpdateButtonUI()
    {
        // Old buttons are found by the default clone name of the prefab, so each rebuild removes
        // the previous set before creating new ones.
        var buttonItemName = buttonItemPrefab.name + "(Clone)";
        // 生成済みのゲームオブジェクトを削除し再生成
        foreach (Transform child in gameObject.transform)
        {
            if (buttonItemName == child.gameObject.name)
            {
                Destroy(child.gameObject);
            }
        }
        
        var priceLists = Data.priceLists;
        // With two lists, the one with the smaller count goes left in orange and the larger goes
        // right in red; for counts 10 and 1, the list of 1 is Item1. On equal counts,
        // priceLists[1] becomes Item1.
        if (priceLists.Count() == 2) {
            var buttons = priceLists[0].count >= priceLists[1].count ? 
                                     Tuple.Create(priceLists[1], priceLists[0]) :
                                     Tuple.Create(priceLists[0], priceLists[1]);
            var priceButton1 = buttonItemPrefab.InstantiateAsChildOf(gameObject);
            var isDisable1 = SetButton(priceButton1, buttons.Item1, LineupGachaWindowButtonItem.ButtonType.Orange);

            var priceButton2 = buttonItemPrefab.InstantiateAsChildOf(gameObject);
            var isDisable2 = SetButton(priceButton2, buttons.Item2, LineupGachaWindowButtonItem.ButtonType.Red);

            // ボタンが表示を切り替えるボタンが表示されない場合
            if (isDisable1 == false && isDisable2 == false) {
                priceButton1.transform.localPosition = leftPositionUp;
                priceButton2.transform.localPosition = rightPositionUp;
            } else {
                priceButton1.transform.localPosition = leftPositionDown;
                priceButton2.transform.localPosition = rightPositionDown;
            }
            priceButton1.gameObject.SetActive(true);
            priceButton2.gameObject.SetActive(true);
        }
        else if (priceLists.Count() == 1) {
            var priceButton1 = buttonItemPrefab.InstantiateAsChildOf(gameObject);
            var isDisable1 = SetButton(priceButton1, priceLists[0], priceLists[0].count == 1 ? LineupGachaWindowButtonItem.ButtonType.Orange : LineupGachaWindowButtonItem.ButtonType.Toggle);
            if (isDisable1) {
                priceButton1.transform.localPosition = centerPositionDown;
            } else {
                priceButton1.transform.localPosition = centerPositionUp;
            }
            priceButton1.gameObject.SetActive(true);
        }
    }

    /// <summary>
    /// Returns the flag from the button item's own Setup. Enabled state is decided separately here,
    /// from the player's holdings and the draw limit.
    /// </summary>
    private bool SetButton(LineupGachaWindowButtonItem priceButton, GachaPriceListForClient priceList, LineupGachaWindowButtonItem.ButtonType type) {
        var isDisable = priceButton.Setup(priceList, type);
        priceButton.PaymentButtonClick += OnPaymentButtonClick;
        // Kept hidden until the caller has set its position, then shown.
        priceButton.gameObject.SetActive(false);

        // Picks which price applies. The first price is the starting pick; a later price with
        // remaining discounts replaces it if it ends sooner, or else if its discounted amount is
        // lower. Aggregate throws on an empty price array.
        var d = priceList.prices.Aggregate((acc, p) => p.remainingDiscountCount == 0 ? acc :
                                                       p.endsAt < acc.endsAt        ? p :
                                                       p.afterDiscountAmount < acc.afterDiscountAmount ? p : acc);
        // With prices A (no discount left, amount 300) and B (2 left, ends sooner, discounted
        // 150), B is picked and the amount is 150.
        var amount = d.remainingDiscountCount == 0 ? d.amount : d.afterDiscountAmount;
        // VL point buttons stay enabled when the balance is short, because the click then offers a
        // purchase dialog instead.
        if (d.paymentType != GachaPaymentType.VLPoint && GetHaveNum() < amount) {
            priceButton.Button.isEnabled = false;
        }
        if (d.drawLimit.drawLimitNum > 0 && // 回数制限があり
            d.drawLimit.drawCount == d.drawLimit.drawLimitNum) { // 残り回数が0
            priceButton.Button.isEnabled = false;
        }
        
        return isDisable;
    }

    private void OpenWebWindow(GameObject g) {
        var webWindow = webWindowPrefab.InstantiateAsChildOf(MainScene.Instance.Anchor);
        webWindow.Title = GachaUseMessage.GetMessage(GachaUseMessage.MessageID.WebWindowTitle);
        webWindow.Uri = GachaDataLoader.Instance.Find(Data.id).lineupUrl;
        webWindow.transform.localPosition = new Vector3(0, 0, -300);
    }

    /// <summary>
    /// When the purchase window closes, VCRefresh fetches the VL balance again, so the label and
    /// buttons show the new amount.
    /// </summary>
    public void OpenPaymentWindow(GameObject g) {
        var window = paymentWindowPrefab.InstantiateAsChildOf(MainScene.Instance.Anchor);
        window.OnClose += VCRefresh;
        StartCoroutine(window.OpenWindowAsync(offsetZ: -100.0f));
    }

    /// <summary>
    /// Only logs each missing reference; it does not stop the window from running.
    /// </summary>
    private void CheckSerializeField() {
        if (null == webWindowPrefab) {
            Debug.LogError("webWindowPrefab is null");
        }
        if (null == paymentWindowPrefab) {
            Debug.LogError("paymentWindowPrefab is null");
        }
        if (null == buttonItemPrefab) {
            Debug.LogError("buttonItemPrefab is null");
        }
        if (null == animationPrefab) {
            Debug.LogError("animationPrefab is null");
        }
        if (null == resultWindowPrefab) {
            Debug.LogError("resultWindowPrefab is null");
        }
        if (null == requiredPurchaseDialogPrefab) {
            Debug.LogError("requiredPurchaseDialogPrefab is null");
        }
        if (null == confirmDialogPrefab) {
            Debug.LogError("confirmDialogPrefab is null");
        }
        if (null == buttonClose) {
            Debug.LogError("buttonClose is null");
        }
        if (null == time) {
            Debug.LogError("time is null");
        }
        if (null == buttonPayment) {
            Debug.LogError("buttonPayment is null");
        }
        if (null == buttonPaymentLabel) {
            Debug.LogError("buttonPaymentLabel is null");
        }
        if (null == haveNumLabel) {
            Debug.LogError("haveNumLabel is null");
        }
        if (null == haveNumState) {
            Debug.LogError("haveNumState is null");
        }
        if (null == gachaNameLabel) {
            Debug.LogError("gachaNameLabel is null");
        }
        if (null == gotoLineupLabel) {
            Debug.LogError("gotoLineupLabel is null");
        }
        if (null == timeLabel) {
            Debug.LogError("timeLabel is null");
        }
        if (null == banner) {
            Debug.LogError("banner is null");
        }
    }

    /// <summary>
    /// Repeats the price choice from SetButton, so the amount checked here matches the one the
    /// button was judged by.
    /// </summary>
    void OnPaymentButtonClick(GachaPriceListForClient priceList) {
        var price = priceList.prices.Aggregate((acc, p) => p.remainingDiscountCount == 0 ? acc :
                                                       p.endsAt < acc.endsAt        ? p :
                                                       p.afterDiscountAmount < acc.afterDiscountAmount ? p : acc);
        var amount = price.remainingDiscountCount == 0 ? price.amount : price.afterDiscountAmount;
        // 所持数が足りなければ不足ポイント窓へ
        if (GetHaveNum() < amount) {
            OpenShortagePointWindow(price.paymentType);
        }
        // 足りていれば確認窓へ
        else {
            // The dialog is placed 50 units toward the camera so it draws in front of this window.
            confirmDialogPrefab.InstantiateShowAsync(gameObject, Data.id, priceList.priceId, price, gachaNameLabel.Text, GetHaveNum()).OnComplete(t => {
                var dialog = t.Result;
                dialog.gameObject.transform.localPosition += Vector3.back * 50.0f;
                dialog.OnSubmit = prizes => {
                    // Refreshes the balances and gacha list first, then plays the result for the
                    // prizes the dialog returned.
                    AllRefresh();
                    StartCoroutine(DoGachaDrawResult(prizes));
                };
            }).Start(new CoroutineRunner(MainScene.Instance));
        }
    }

    /// <summary>
    /// With prizes, the overlay covers the loading of the animation data, is popped once the
    /// animation object exists, and the animation is then played and closed. An empty prize list
    /// skips the animation. Either way, the result window opens when the task completes.
    /// </summary>
    private Task DoGachaDrawResult(IEnumerable<GachaPrize> prizes) {
        Task task = null;
        if (prizes.Count() > 0) {
            MainScene.Instance.Darken.Push();
            task = animationPrefab
            .LoadAnimationDataAsync()
            .ContinueWithTask(pre => pre.InstantiateShowAsync(gameObject))
            .ContinueWithTask(d => {
                MainScene.Instance.Darken.Pop();
                return new Task(d.Animation(prizes)).Select(() => d);
            })
            .ContinueWith(d => d.CloseDestroyDialogAsync());
        }
        else {
            task = Task.Empty();
        }
        task.OnComplete(_ => {
            // The result title inserts the shown gacha name into the result message format.
            var title = string.Format(GachaUseMessage.GetMessage(GachaUseMessage.MessageID.ResultGachaName), gachaNameLabel.Text);

            var resultWindow = resultWindowPrefab.InstantiateAsChildOf(MainScene.Instance.Anchor.gameObject);
            resultWindow.transform.localPosition = Vector3.back * 500;
            resultWindow.Setup(title, prizes);
        });
        return task;
    }

    /// <summary>
    /// VL point shortage opens the purchase dialog, whose purchase button opens the same payment
    /// window as the top-up button. Other payment types get a basic dialog with a message for
    /// either a greeting point or a ticket shortage.
    /// </summary>
    private void OpenShortagePointWindow(GachaPaymentType type) {
        if (type == GachaPaymentType.VLPoint) {
            var dialog = requiredPurchaseDialogPrefab.InstantiateAsChildOf(MainScene.Instance.Anchor.gameObject);
            dialog.transform.localPosition = Vector3.back * 500;
            dialog.OnClickPurchase += () => OpenPaymentWindow(gameObject);
        }
        else {
            var sh = MessageDataLoader.Instance.FindSheet(MessageDataSheetNames.SYSM);
            string ticketName;
            {
                ticketName = type == GachaPaymentType.GreetingPoint ? 
                    GachaWindowExtension.ToDisplayName(GachaValidation.GreetingPointShortage) : GachaWindowExtension.ToDisplayName(GachaValidation.TicketShortage);
            }
            var dialog = BasicDialog.Instantiate(500.0f);
            dialog.Setup(
                sh.GetString(new MessageDataId(160u, 0u, 0u)),
                ticketName,
                sh.GetString(new MessageDataId(1u, 0u, 8u)),
                _ => dialog.Close(),
                SysFont.Alignment.Center);
        }
    }
}
