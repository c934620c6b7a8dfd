/*
 * Shows the gacha selection window, with Rare, Ticket and Normal tabs each listing gachas from the
 * server alongside the player's matching currency or ticket holdings. Awake wires the buttons and
 * subscribes to server replies, and Start or AllRefresh sends the requests and darkens the screen.
 * Each reply handler stores its data and raises a completion flag. Update waits until all four
 * flags are set, then rebuilds the UI once and pops the darkening. Tab clicks change CurrentPage
 * and rebuild the item list, the holdings panel and the tab sprites. Static helpers pick a gacha's
 * latest-ending price list to derive its end time, payment type and event status, and they also
 * format remaining time and load banner textures.
 */
using SolteRex;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public class NewGachaWindow : Window
{

    public enum IconState
    {
        VLPoint,
        GreetingPoint,
        TicketGold,
        TicketSilver,
        TicketBronze,
        TicketEvent,
    }

    public enum TabKind
    {
        Rare,
        Normal,
        Ticket,
    }

    private enum TabState
    {
        On, Off
    }

    /// <summary>
    /// Page that is selected when the window opens, set in Awake.
    /// </summary>
    private const TabKind TopPage = TabKind.Rare;
  
    [SerializeField]
    private ChargeVLPointController paymentWindowPrefab;

    [SerializeField]
    private LineupGachaWindow lineupGachaWindowPrefab;

    [SerializeField]
    private NewGachaWindowItem gachaItemPrefab;

    [SerializeField]
    private GameObject buttonClose;

    [SerializeField]
    private GameObject buttonPayment;

    /// <summary>
    /// Holdings panel for the Rare tab, showing the combined paid and gratis VL points.
    /// </summary>
    [SerializeField]
    private GameObject haveVC;

    /// <summary>
    /// Holdings panel for the Ticket tab, showing gold, silver, bronze and event ticket counts.
    /// </summary>
    [SerializeField]
    private GameObject haveTicket;

    /// <summary>
    /// Holdings panel for the Normal tab, showing the greeting point and money totals.
    /// </summary>
    [SerializeField]
    private GameObject haveNormal;

    [SerializeField]
    private GameObject tabNormal;

    [SerializeField]
    private GameObject tabRare;

    [SerializeField]
    private GameObject tabTicket;

    [SerializeField]
    private UIStateSprite tabNormalState;

    [SerializeField]
    private UIStateSprite tabRareState;

    [SerializeField]
    private UIStateSprite tabTicketState;

    [SerializeField]
    private UISlicedSprite tabNormalEventIcon;

    [SerializeField]
    private UISlicedSprite tabRareEventIcon;

    [SerializeField]
    private UISlicedSprite tabTicketEventIcon;

    [SerializeField]
    private UISysFontLabel tabNormalLabel;

    [SerializeField]
    private UISysFontLabel tabRareLabel;

    [SerializeField]
    private UISysFontLabel tabTicketLavel;

    [SerializeField]
    private UISysFontLabel buttonPaymentLabel;

    [SerializeField]
    private UISysFontLabel haveVCLabel;

    [SerializeField]
    private UISysFontLabel haveTicketGoldLabel;

    [SerializeField]
    private UISysFontLabel haveTicketSilverLabel;

    [SerializeField]
    private UISysFontLabel haveTicketBronzeLabel;

    [SerializeField]
    private UISysFontLabel haveTicketEventLabel;

    [SerializeField]
    private UISysFontLabel haveGreetingPointLabel;

    [SerializeField]
    private UISysFontLabel haveMoneyLabel;

    /// <summary>
    /// Parent of the instantiated gacha item rows; UpdateGachasUI clears it and refills it for the
    /// current page.
    /// </summary>
    [SerializeField]
    private UITable table;

    [SerializeField]
    private UIDraggablePanel scrollList;
    
    public TabKind CurrentPage{ get; private set; }
    public int GoldTicketCount{ get; private set; }
    public int SilverTicketCount{ get; private set; }
    public int BronzeTicketCount{ get; private set; }
    public int EventTicketCount{ get; private set; }
    public VLPoint VLPoint { get; private set; }
    public VLPoint GratisVLPoint { get; private set; }

    public GreetingPoint GreetingPoint { get; private set; }

    /// <summary>
    /// FinishInitialize becomes true only after Update has seen the four partial flags below set
    /// and has rebuilt the UI. AllRefresh clears all of them, and VCRefresh clears only this one
    /// and the VC flag.
    /// </summary>
    public bool FinishInitialize { get; private set; }

    public bool FinishInitializeVC { get; private set; }

    public bool FinishInitializeTicket { get; private set; }

    public bool FinishInitializeGreetingPoint { get; private set; }

    public bool FinishInitializeGachaList { get; private set; }

    public List<GachaForClient> NormalGachas { get; private set; }

    public List<GachaForClient> RareGachas { get; private set; }

    public List<GachaForClient> TicketGachas { get; private set; }

    public UIMixedEventListener ConfirmButtonListener { get; private set; }

    /// <summary>
    /// Event icons start hidden because no gacha list has arrived yet; UpdateTabUI re-enables them
    /// from the received lists. Server callbacks are subscribed here, before Start sends any
    /// request, so no reply can arrive unhandled. OnDestroy removes the same handlers.
    /// </summary>
    private void Awake()
    {
        CheckSerializeField();
        tabNormalEventIcon.enabled = false;
        tabRareEventIcon.enabled = false;
        tabTicketEventIcon.enabled = false;

        tabNormalLabel.Text = GachaUseMessage.GetMessage(GachaUseMessage.MessageID.TabNormal);
        tabRareLabel.Text = GachaUseMessage.GetMessage(GachaUseMessage.MessageID.TabRare);
        tabTicketLavel.Text = GachaUseMessage.GetMessage(GachaUseMessage.MessageID.TabTicket);
        buttonPaymentLabel.Text = GachaUseMessage.GetMessage(GachaUseMessage.MessageID.ButtonPayment);

        ConfirmButtonListener = UIMixedEventListener.Get(buttonClose);
        // The close button reacts both to a click and to the Android back key.
        ConfirmButtonListener.SetClickOrAndroidback(
            _ => Close(null)
        );

        UIClickListener.Get(buttonPayment).onClick += OpenPaymentWindow;

        UIClickListener.Get(tabNormal).onClick += OnClickTabNormal;
        UIClickListener.Get(tabRare).onClick += OnClickTabRare;
        UIClickListener.Get(tabTicket).onClick += OnClickTabTicket;

        GoldTicketCount = 0;
        SilverTicketCount = 0;
        BronzeTicketCount = 0;
        EventTicketCount = 0;
        VLPoint = new VLPoint(0);
        GratisVLPoint = new VLPoint(0);
        GreetingPoint = new GreetingPoint(0);

        FinishInitialize = false;
        FinishInitializeVC = false;
        FinishInitializeTicket = false;
        FinishInitializeGreetingPoint = false;
        FinishInitializeGachaList = false;
        CurrentPage = TopPage;

        // Hidden until UpdateTabUI shows it for the Rare tab.
        buttonPayment.SetActive(false);

        if(CGmClCli.Instance != null)
        {
            CGmClCli.Instance.OnRecvGmsvGachaList += OnRecvGmsvGachaList;
            CGmClCli.Instance.OnRecvGmsvReferenceVLPointReply += OnRecvVLPoint;
            CGmClCli.Instance.OnRecvGmsvReferenceVLPointFailure += OnRecvVLPointFailure;
            CGmClCli.Instance.OnRecvGmsvGreetingPoint += OnRecvGreetingPoint;
        }
    }

    /// <summary>
    /// Stops the Tutorial coroutine and any dialog coroutines, then unsubscribes the four handlers
    /// added in Awake so a destroyed window receives no further server replies.
    /// </summary>
    protected override void OnDestroy()
    {
        StopAllCoroutines();
        MainScene.Instance.MainMenu.GetGuide().GuideCheck(e_GuideKind.GachaInit, false);
        if(CGmClCli.Instance != null)
        {
            CGmClCli.Instance.OnRecvGmsvGachaList -= OnRecvGmsvGachaList;
            CGmClCli.Instance.OnRecvGmsvReferenceVLPointReply -= OnRecvVLPoint;
            CGmClCli.Instance.OnRecvGmsvReferenceVLPointFailure -= OnRecvVLPointFailure;
            CGmClCli.Instance.OnRecvGmsvGreetingPoint -= OnRecvGreetingPoint;
        }
    }

    /// <summary>
    /// The tutorial coroutine is started by name, so StopAllCoroutines in OnDestroy can still end
    /// it.
    /// </summary>
    private void Start()
    {
        if (IsTutorial)
        {
            StartCoroutine("Tutorial");
        }
        AllRefresh();
    }

    /// <summary>
    /// Requests every data source again. Ticket counts are read locally and set their flag at once,
    /// while the other three flags wait for server replies. The Darken push here is matched by the
    /// single pop in Update once all flags are set.
    /// </summary>
    private void AllRefresh()
    {
        FinishInitialize = false;
        FinishInitializeVC = false;
        FinishInitializeTicket = false;
        FinishInitializeGreetingPoint = false;
        FinishInitializeGachaList = false;

        UpdateGachaTickets();
        CGmClCli.Instance.sendGmsvRequestGachaList(null);
        CGmClCli.Instance.sendGmsvReferenceVLPointRequest(null);
        CGmClCli.Instance.sendGmsvRequestGreetingPoint(null);

        MainScene.Instance.Darken.Push();
    }

    /// <summary>
    /// Used after the payment window closes. Only the VL point is requested again, and the ticket,
    /// greeting point and gacha list flags stay true, so one VL reply is enough to let Update
    /// rebuild the UI and pop the darken.
    /// </summary>
    private void VCRefresh()
    {
        FinishInitialize = false;
        FinishInitializeVC = false;
        CGmClCli.Instance.sendGmsvReferenceVLPointRequest(null);
        MainScene.Instance.Darken.Push();
    }

    /// <summary>
    /// Polls each frame and does nothing once FinishInitialize is set. The first frame on which all
    /// four partial flags are true triggers exactly one UI rebuild and one Darken pop.
    /// </summary>
    protected override void Update()
    {
        if(FinishInitialize){
            return;
        }

        if(!FinishInitializeVC ||
           !FinishInitializeTicket ||
           !FinishInitializeGreetingPoint ||
           !FinishInitializeGachaList) 
        {
            return;
        }

        UpdateUIs();
        FinishInitialize = true;
        MainScene.Instance.Darken.Pop();
    }
    
    /// <summary>
    /// Waits frame by frame for MainScene's gacha tutorial check. It stops if the account tutorial
    /// is already finished, and it runs the window tutorial and notifies the server only when the
    /// forest mission flag is not cleared.
    /// </summary>
    private IEnumerator Tutorial(){
        while (!MainScene.Instance.FinishInitializeGachaTutorialCheck)
        {
            yield return null;
        }

        if (MainScene.Instance.IsGachaTutorialAccountCharaFinish)
        {
            yield break;
        }

        if (!MainScene.Instance.IsClearedMissionForestFlag)
        {
            TutorialFactory.CreateAndRun(TutorialFactory.TutorialID.TUTORIAL_GACHA_WINDOW);
            CGmClCli.Instance.sendGmsvStartGachaTutorial(new GmsvStartGachaTutorial());
        }
    }

    /// <summary>
    /// Counts absent from the map fall back to 0. If the map itself is null, the previous counts
    /// are kept. The flag is set in both cases so initialization can complete.
    /// </summary>
    private void UpdateGachaTickets(){
        var map = COwnPlayerData.Instance.CountableItems;
        if (map != null){
            GoldTicketCount = (int)map.GetOr(TicketKind.GoldGacha, 0);
            SilverTicketCount = (int)map.GetOr(TicketKind.SilverGacha, 0);
            BronzeTicketCount = (int)map.GetOr(TicketKind.BronzeGacha, 0);
            EventTicketCount = (int)map.GetOr(TicketKind.EventGacha, 0);

        }
        FinishInitializeTicket = true;
    }

    /// <summary>
    /// Order matters here. UpdateHaveNumUI runs before UpdateTabUI, so the tab sprites still mark
    /// the previously shown page, and that page's holdings panel is the one hidden.
    /// </summary>
    private void UpdateUIs(){
        UpdateGachasUI();
        UpdateGachaTickets();
        UpdateHaveNumUI();
        UpdateTabUI();
    }


    private void OnClickTabNormal(GameObject g){
        CurrentPage = TabKind.Normal;
        UpdateUIs();
    }

    private void OnClickTabRare(GameObject g){
        CurrentPage = TabKind.Rare;
        UpdateUIs();
    }

    private void OnClickTabTicket(GameObject g){
        CurrentPage = TabKind.Ticket;
        UpdateUIs();
    }

    /// <summary>
    /// The payment window is parented to the scene anchor. Closing it triggers VCRefresh so the
    /// displayed VL total reflects any purchase.
    /// </summary>
    private void OpenPaymentWindow(GameObject g){
        ChargeVLPointController window = paymentWindowPrefab.InstantiateAsChildOf(MainScene.Instance.Anchor);
        window.OnClose += () => VCRefresh();
        StartCoroutine(window.OpenWindowAsync(-100));
    }

    /// <summary>
    /// Compares the gacha's end time with the server clock. A gacha that is still open gets a
    /// lineup window placed 200 units in front, and closing that window rebuilds the UI. An expired
    /// gacha instead gets a dialog whose button reloads everything through AllRefresh.
    /// </summary>
    private void OpenLineupGachaWindow(GachaForClient data){
        var now = MainSystem.Instance.ClockSynchronizer.ServerClock;
        var endTime = GetEndTime(data);
        if (endTime > now){
            var window = lineupGachaWindowPrefab.InstantiateAsChildOf(MainScene.Instance.Anchor);
            window.transform.localPosition = gameObject.transform.position + new Vector3(0, 0, -200);
            var c = window.GetComponent<LineupGachaWindow>();
            c.AfterCloseEvent += () => UpdateUIs();
            c.Setup(data);
        }else{
            var dialog = new CommonWindow.BasicDialogCreateParam{
                parent = MainScene.Instance.Anchor.gameObject,
                offsetZ = -500,
                title = GachaUseMessage.GetMessage(GachaUseMessage.MessageID.TimeLimitOverTitle),
                mainText = GachaUseMessage.GetMessage(GachaUseMessage.MessageID.TimeLimitOverMessage),
                buttons = new[]{
                    new CommonWindow.ButtonCreateParam{
                        text = GachaUseMessage.GetMessage(GachaUseMessage.MessageID.TimeLimitOverButton),
                        onButtonClicked = w => {
                            AllRefresh();
                            w.CloseDestroyDialogBackground();
                        },
                    },
                }.ToList(),
            };
            CommonWindow.CreateAsync(dialog).Start(new CoroutineRunner(this));
        }
    }

    /// <summary>
    /// Looks the id up only in RareGachas. An id found only in the other tab lists is logged as an
    /// error and nothing opens.
    /// </summary>
    public void OpenLineupGachaWindow(GachaId gachaId){
        var data = RareGachas.FirstOrDefault(g => g.id == gachaId);
        if(data == null){
            Debug.LogError(gachaId + " is not contained gachaLineup!");
            return;
        }
        OpenLineupGachaWindow(data);
    }

    /// <summary>
    /// Splits the server list by gachaWindowTabKind. A gacha lands in a list only when its tab kind
    /// matches and it has at least one price list, because the Any predicate ignores the individual
    /// list. The three queries are independent, so each kind goes to exactly one tab list.
    /// </summary>
    private void OnRecvGmsvGachaList(GmsvGachaList param){
        RareGachas = param.gachas.ToList().Where(g => g.priceLists.ToList().Any(l => GachaWindowTabKind.Special == g.gachaWindowTabKind)).ToList();
        TicketGachas = param.gachas.ToList().Where(g => g.priceLists.ToList().Any(l => g.gachaWindowTabKind == GachaWindowTabKind.Ticket)).ToList();
        NormalGachas = param.gachas.ToList().Where(g => g.priceLists.ToList().Any(l => g.gachaWindowTabKind == GachaWindowTabKind.Normal)).ToList();
        FinishInitializeGachaList = true;
    }

    private void OnRecvVLPoint(GmsvReferenceVLPointReply param){
        VLPoint = param.point;
        GratisVLPoint = param.gratisPoint;
        FinishInitializeVC = true;
    }

    /// <summary>
    /// Shows an error dialog and still sets the VC flag, so Update can finish initialization and
    /// pop the darken using the VL values already held.
    /// </summary>
    private void OnRecvVLPointFailure(GmsvReferenceVLPointFailure a)
    {
        var dialog = new CommonWindow.BasicDialogCreateParam{
            parent = MainScene.Instance.Anchor.gameObject,
            offsetZ = -500,
            title = GachaUseMessage.GetMessage(GachaUseMessage.MessageID.RecvVLPointFailureTitle),
            mainText = GachaUseMessage.GetMessage(GachaUseMessage.MessageID.RecvVLPointFailureMessage),
            buttons = new[]{
                new CommonWindow.ButtonCreateParam{
                    text = GachaUseMessage.GetMessage(GachaUseMessage.MessageID.RecvVLPointFailureButton),
                    onButtonClicked = w => {
                        w.CloseDestroyDialogBackground();
                    },
                },
            }.ToList(),
        };
        CommonWindow.CreateAsync(dialog).Start(new CoroutineRunner(this));

        FinishInitializeVC = true;
    }

    private void OnRecvGreetingPoint(GmsvGreetingPoint param){
        GreetingPoint = param.point;
        FinishInitializeGreetingPoint = true;
    }

    /// <summary>
    /// True while the player flag for the gacha select tutorial is not yet set.
    /// </summary>
    public static bool IsTutorial{
        get{ return !TutorialFactory.IsPlayerFlag(PlayerFlag.GachaSelectTutorial);}
    }

    /// <summary>
    /// Each tab's event icon appears when any gacha in that tab counts as an event gacha. Every tab
    /// that is On is switched Off first, and then only CurrentPage is switched On. The payment
    /// button is hidden with the Rare tab and shown again only when Rare is current.
    /// </summary>
    private void UpdateTabUI(){
        tabRareEventIcon.enabled = IsTabEventGacha(TabKind.Rare);
        tabTicketEventIcon.enabled = IsTabEventGacha(TabKind.Ticket);
        tabNormalEventIcon.enabled = IsTabEventGacha(TabKind.Normal);
        
        if(tabNormalState.State == (int)TabState.On){
            tabNormalState.State = (int)TabState.Off;
        }
        if(tabTicketState.State == (int)TabState.On){
            tabTicketState.State = (int)TabState.Off;
        }
        if(tabRareState.State == (int)TabState.On){
            tabRareState.State = (int)TabState.Off;
            buttonPayment.SetActive(false);
        }

        switch(CurrentPage){
            case TabKind.Rare:
                tabRareState.State = (int)TabState.On;
                buttonPayment.SetActive(true);
                break;
            case TabKind.Ticket:
                tabTicketState.State = (int)TabState.On;
                break;
            case TabKind.Normal:
                tabNormalState.State = (int)TabState.On;
                break;
            default:
                Debug.LogError("error kind not found!!" + CurrentPage);
            break;
        }
    }

    /// <summary>
    /// The previously active panel is found from the tab sprites, which UpdateTabUI has not yet
    /// updated. The "#,0" format inserts group separators, so 12345 becomes "12,345".
    /// </summary>
    private void UpdateHaveNumUI(){
        if(tabNormalState.State == (int)TabState.On){
            haveNormal.SetActive(false);
        }
        if(tabTicketState.State == (int)TabState.On){
            haveTicket.SetActive(false);
        }
        if(tabRareState.State == (int)TabState.On){
            haveVC.SetActive(false);
        }

        switch(CurrentPage){
            case TabKind.Rare:
                haveVC.SetActive(true);
                haveVCLabel.Text = (VLPoint + GratisVLPoint).Value.ToString("#,0");
                break;
            // The ticket tab shows the holdings panel with each ticket count.
            case TabKind.Ticket:
                haveTicket.SetActive(true);
                haveTicketGoldLabel.Text = GoldTicketCount.ToString();
                haveTicketSilverLabel.Text = SilverTicketCount.ToString();
                haveTicketBronzeLabel.Text = BronzeTicketCount.ToString();
                haveTicketEventLabel.Text = EventTicketCount.ToString();
                break;
            case TabKind.Normal:
                haveNormal.SetActive(true);
                haveGreetingPointLabel.Text = GreetingPoint.Value.ToString("#,0");
                haveMoneyLabel.Text = COwnPlayerData.Instance.Money.ToString("#,0");
                break;
            default:
                Debug.LogError("error kind not found!!" + CurrentPage);
                break;
        }
    }

    /// <summary>
    /// Destroys every existing row and then instantiates one row per gacha of the current page,
    /// numbered from 0. Unity's Destroy takes effect at the end of the frame, so the old rows still
    /// exist while the new ones are added. The scroll position is reset afterwards.
    /// </summary>
    private void UpdateGachasUI(){
        foreach (var item in table.transform){
            Destroy(((Transform)item).gameObject);
        }

	    switch(CurrentPage){
            case TabKind.Rare:
                for(int i = 0; i < RareGachas.Count; i ++){
                    SetUIs(RareGachas[i], i);
                }
                break;
            case TabKind.Ticket:
                for(int i = 0; i < TicketGachas.Count; i ++){
                    SetUIs(TicketGachas[i], i);
                }
                break;
            case TabKind.Normal:
                for(int i = 0; i < NormalGachas.Count; i ++){
                    SetUIs(NormalGachas[i], i);
                }
                break;
            default:
                Debug.LogError("error kind not found!!" + CurrentPage);
            break;
        }
        
        scrollList.ResetPosition();
        table.repositionNow = true;
    }

    /// <summary>
    /// Returns true as soon as one gacha of the tab qualifies as an event, and false for an empty
    /// list.
    /// </summary>
    private bool IsTabEventGacha(TabKind kind){
        var gachas = new List<GachaForClient>();

        switch(kind){
            case TabKind.Rare:
                gachas = RareGachas;
                break;
            case TabKind.Ticket:
                gachas = TicketGachas;
                break;
            case TabKind.Normal:
                gachas = NormalGachas;
                break;
            default:
                Debug.LogError("error kind not found!!" + CurrentPage);
            break;
        }
        
	    foreach(var data in gachas){
            if(IsEventGacha(data)){
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// Uses the price list with the latest end time. With two lists and equal maxima the second is
    /// chosen. A gacha counts as an event when its span from earliest start to latest end is under
    /// 365 days, so a 30-day span gives true and a 400-day span gives false.
    /// </summary>
    public static bool IsEventGacha(GachaForClient data){
        var priceList = data.priceLists;
        var lastPriceList = new GachaPriceListForClient();
        if (priceList.Count() == 1){
            lastPriceList = priceList[0];
        }else if (priceList.Count() == 2){
            var maxEndTime1 = priceList[0].prices.Max(p => p.endsAt);
            var maxEndTime2 = priceList[1].prices.Max(p => p.endsAt);

            lastPriceList = (maxEndTime1 > maxEndTime2) ? priceList[0] : priceList[1];
        }

        var startUts = FromLocalTime(lastPriceList.prices.Min(p => p.startsAt));
        var lastUts  = FromLocalTime(lastPriceList.prices.Max(p => p.endsAt));
        if ((lastUts - startUts).Days >= 365){
            return false;
        }
        return true;
    }

    /// <summary>
    /// Same list selection as IsEventGacha, returning the latest endsAt of that list converted to
    /// local time.
    /// </summary>
    public static DateTime GetEndTime(GachaForClient data){
        var priceList = data.priceLists;
        var lastPriceList = new GachaPriceListForClient();
        if (priceList.Count() == 1){
            lastPriceList = priceList[0];
        }else if (priceList.Count() == 2){
            var maxEndTime1 = priceList[0].prices.Max(p => p.endsAt);
            var maxEndTime2 = priceList[1].prices.Max(p => p.endsAt);

            lastPriceList = (maxEndTime1 > maxEndTime2) ? priceList[0] : priceList[1];
        }
        return FromLocalTime(lastPriceList.prices.Max(p => p.endsAt));
    }

    /// <summary>
    /// Returns the payment type of the first price in the latest-ending price list.
    /// </summary>
    public static GachaPaymentType GetGachaPaymentType(GachaForClient data){
        var priceList = data.priceLists;
        var lastPriceList = new GachaPriceListForClient();
        if (priceList.Count() == 1){
            lastPriceList = priceList[0];
        }else if (priceList.Count() == 2){
            var maxEndTime1 = priceList[0].prices.Max(p => p.endsAt);
            var maxEndTime2 = priceList[1].prices.Max(p => p.endsAt);

            lastPriceList = (maxEndTime1 > maxEndTime2) ? priceList[0] : priceList[1];
        }
        return (lastPriceList.prices.First().paymentType);
    }

    /// <summary>
    /// Converts the server time value through UnixTime.FromUnixTime and then into the device's
    /// local time zone.
    /// </summary>
    public static DateTime FromLocalTime(ServerTime serverTime)
    {
        return UnixTime.FromUnixTime(serverTime.Value).ToLocalTime();
    }

    /// <summary>
    /// Each row is pushed 10 units forward and named with a zero-padded index, so index 3 gives
    /// "03_item" and index 12 gives "12_item". Clicking a row's banner calls OpenLineupGachaWindow
    /// with that row's gacha data.
    /// </summary>
    private void SetUIs(GachaForClient data, int index)
    {
        var item = gachaItemPrefab.InstantiateAsChildOf(table.gameObject);
        if (null == item) { return; }
        item.RemovePanel();
        item.transform.localPosition += new Vector3(0, 0, -10);
        item.name = string.Format("{0:00}_item", index);
        var itemComponent = item.GetComponent<NewGachaWindowItem>();
        itemComponent.Setup(data);
        itemComponent.ClickBanner += OpenLineupGachaWindow;
        table.Reposition();
    }

    /// <summary>
    /// Yields until the download completes. On a request error it logs and leaves the banner
    /// untouched. The using block disposes the request after the texture is applied.
    /// </summary>
    public static IEnumerator GetTexture(string url, UISprite _banner, Vector3 size)
    {
        using (var www = new WWW(url)){
            yield return www;
            if (!string.IsNullOrEmpty(www.error)){
                Debug.LogError(www.error);
                yield break;
            }
            SetTexture(www.texture, _banner, size);
        }
    }

    public static void SetTexture(Texture2D texture, UISprite _banner, Vector3 size)
    {
        _banner.SetTextureAsBanner(texture, size);
    }

    /// <summary>
    /// A zero span gives an empty string. Otherwise one minute is added before choosing the largest
    /// non-zero unit, so the display rounds up. For example, 2h59m30s becomes 3h0m30s and shows the
    /// hour label with 3, and 45 seconds becomes 1m45s and shows the minute label with 1.
    /// </summary>
    public static string GetTimeLimitDisplay(TimeSpan time){

        var result = string.Empty;
        
        if(time == new TimeSpan()){
            return result;
        }
        // The TimeSpan constructor carries overflowing minutes into hours, so 59+1 minutes becomes
        // one extra hour.
        var tmp = new TimeSpan(time.Days, time.Hours, time.Minutes + 1, time.Seconds);
        if (tmp.Days > 0){
            result = string.Format(
                GachaUseMessage.GetMessage(GachaUseMessage.MessageID.TimeLimitLabel_Day),
                tmp.Days);
        }else if (tmp.Hours > 0){
            result = string.Format(
                GachaUseMessage.GetMessage(GachaUseMessage.MessageID.TimeLimitLabel_Hour),
                tmp.Hours);
        }else if (tmp.Minutes > 0){
            result = string.Format(
                GachaUseMessage.GetMessage(GachaUseMessage.MessageID.TimeLimitLabel_Minute),
                tmp.Minutes);
        }
        return result;
    }

    /// <summary>
    /// Logs one error per missing inspector reference. It does not stop Awake, so later uses of a
    /// missing reference still fail.
    /// </summary>
    private void CheckSerializeField(){
        if(null == paymentWindowPrefab) { Debug.LogError("paymentWindowPrefab is null"); }
        if(null == gachaItemPrefab) { Debug.LogError("gachaItemPrefab is null"); }
        if(null == lineupGachaWindowPrefab) { Debug.LogError("lineupGachaWindowPrefab is null"); }
        if(null == buttonClose) { Debug.LogError("buttonClose is null"); }
        if(null == buttonPayment) { Debug.LogError("buttonPayment is null"); }
        if(null == haveVC) { Debug.LogError("haveVC is null"); }
        if(null == haveTicket) { Debug.LogError("haveTicket is null"); }
        if(null == haveNormal) { Debug.LogError("haveNormal is null"); }
        if(null == haveMoneyLabel) { Debug.LogError("haveMoneyLabel is null"); }
        if(null == tabNormal) { Debug.LogError("tabNormal is null"); }
        if(null == tabRare) { Debug.LogError("tabRare is null"); }
        if(null == tabTicket) { Debug.LogError("tabTicket is null"); }
        if(null == tabNormalState) { Debug.LogError("tabNormalState is null"); }
        if(null == tabRareState) { Debug.LogError("tabRareState is null"); }
        if(null == tabTicketState) { Debug.LogError("tabTicketState is null"); }
        if(null == tabNormalEventIcon) { Debug.LogError("tabNormalEventIcon is null"); }
        if(null == tabRareEventIcon) { Debug.LogError("tabRareEventIcon is null"); }
        if(null == tabTicketEventIcon) { Debug.LogError("tabTicketEventIcon is null"); }
        if(null == tabNormalLabel) { Debug.LogError("tabNormalLabel is null"); }
        if(null == tabRareLabel) { Debug.LogError("tabRareLabel is null"); }
        if(null == tabTicketLavel) { Debug.LogError("tabTicketLavel is null"); }
        if(null == buttonPaymentLabel) { Debug.LogError("buttonPaymentLabel is null"); }
        if(null == haveVCLabel) { Debug.LogError("haveVCLabel is null"); }
        if(null == haveTicketGoldLabel) { Debug.LogError("haveTicketGoldLabel is null"); }
        if(null == haveTicketSilverLabel) { Debug.LogError("haveTicketSilverLabel is null"); }
        if(null == haveTicketBronzeLabel) { Debug.LogError("haveTicketBronzeLabel is null"); }
        if(null == haveTicketEventLabel) { Debug.LogError("haveTicketEventLabel is null"); }
        if(null == haveGreetingPointLabel) { Debug.LogError("haveGreetingPointLabel is null"); }
        if(null == table) { Debug.LogError("table is null"); }
        if(null == scrollList) { Debug.LogError("scrollList is null"); }
    }

}
