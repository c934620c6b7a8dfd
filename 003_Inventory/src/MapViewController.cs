/*
 * Drives a map screen that slides in over the display, shows the world map or an area window, and
 * slides out and destroys itself on close. InitAsync loads the cleared-mission cache once, and
 * both open methods wait on it before they show areas or build an area window. When this client is
 * a party member but not the leader, a red label blinks until the leader's choice arrives.
 * Game-server callbacks hooked in Awake and unhooked in OnDestroy show result dialogs and turn
 * tapping back on through the AllowingTap flag, which is shared with the world map view.
 */
using System.Linq;

public sealed class MapViewController
    : UnityEngine.MonoBehaviour
{
    /// <summary>
    /// Message id on the SYSM sheet, used as the format string that takes the destination map name
    /// in ShowNotArrivedMembers.
    /// </summary>
    private readonly static SolteRex.MessageDataId NOT_ARRIVED_MEMBER_MESSAGE_ID = new SolteRex.MessageDataId(0x82u, 0u, 12u);

    private readonly static SolteRex.MessageDataId BREAKUP_PARTY_MESSAGE_ID = new SolteRex.MessageDataId(0x82u, 0u, 13u);

    /// <summary>
    /// Used both as the dialog title and as the button text in the party dialogs.
    /// </summary>
    private readonly static SolteRex.MessageDataId CONFIRM_MESSAGE_ID = new SolteRex.MessageDataId(1u, 1u, 0u);

    private const float SLIDE_TIME = 0.3f;

    /// <summary>
    /// Same red as LABEL_INVISIBLE; the wait label blinks by switching alpha between 1 and 0.
    /// </summary>
    private readonly static UnityEngine.Color LABEL_VISIBLE = new UnityEngine.Color(1f, 0f, 0f, 1f);

    private readonly static UnityEngine.Color LABEL_INVISIBLE = new UnityEngine.Color(1f, 0f, 0f, 0f);

    /// <summary>
    /// Where the wait label is shown: Invalid means hidden and not blinking, World keeps its
    /// authored position, Area moves it to the local origin.
    /// </summary>
    private enum BlinkStatus
        : int
    {
        Invalid,
        World,
        Area
    }

    [UnityEngine.SerializeField]
    private UnityEngine.GameObject m_AreaWindowPrefab;

    [UnityEngine.SerializeField]
    private WorldMapView m_WorldMapView;

    [UnityEngine.SerializeField]
    private UnityEngine.GameObject m_WaitDecision;

    /// <summary>
    /// Starts as an empty delegate, so ReceiveBreakUpParty can invoke it without a null check.
    /// </summary>
    public UIEventListener.VoidDelegate OnWaitCancelled = delegate {};

    /// <summary>
    /// Set by the caller before opening; together with IsLeader it decides whether the open methods
    /// enter the decision-wait state.
    /// </summary>
    [System.NonSerialized]
    public bool IsParty;

    [System.NonSerialized]
    public bool IsLeader;

    private MapViewController.BlinkStatus m_CurrentWaitBlinkStatus;

    /// <summary>
    /// Authored local position of the wait object, captured in Awake and restored when the blink
    /// status becomes World.
    /// </summary>
    private UnityEngine.Vector3 m_WaitOriginalPosition;

    /// <summary>
    /// Display resolution read in Awake; sizes the box collider and sets how far the open slide
    /// moves.
    /// </summary>
    private UnityEngine.Vector2 m_ScreenSize = UnityEngine.Vector2.zero;

    /// <summary>
    /// Filled at the end of BeginInit; it is read only after InitAsync completes.
    /// </summary>
    private ClearedMissionCache m_ClearedCache;

    /// <summary>
    /// m_IsStarted makes BeginInit run once; m_IsLoading lets later InitAsync calls wait for that
    /// first run.
    /// </summary>
    private bool m_IsStarted;

    private bool m_IsLoading;

    private bool m_AllowingTap = true;

    private bool doesTappedAreaIcon;

    public event System.Action<SolteRex.MapId, bool> OnMapSelected = delegate{};

    /// <summary>
    /// Has no default handler, so the back button can tell whether anyone subscribed; with no
    /// subscriber it calls Close itself.
    /// </summary>
    public event System.Action<MapViewController> OnClickClose;

    public UIMixedEventListener WorldBackListener
    {
        get;
        private set;
    }

    public bool IsDecisionWaiting
    {
        get;
        private set;
    }

    /// <summary>
    /// Setting this also sets the world map view's flag, so this controller and the map view always
    /// take the same tap state.
    /// </summary>
    private bool AllowingTap
    {
        get
        {
            return m_AllowingTap;
        }
        set
        {
            m_AllowingTap = value;
            m_WorldMapView.AllowingTap = value;
        }
    }

    /// <summary>
    /// Looked up again on every access; gives null when there is no wait object.
    /// </summary>
    private UISysFontLabel WaitDecisionLabel
    {
        get
        {
            return m_WaitDecision != null ? m_WaitDecision.GetComponentInChildren<UISysFontLabel>() : null;
        }
    }

    public bool DoesTappedAreaIcon
    {
        get
        {
            return this.doesTappedAreaIcon;
        }
        set
        {
            this.doesTappedAreaIcon = value;
        }
    }

    /// <summary>
    /// Does nothing when the status is unchanged. The blink coroutine is started only on a change
    /// from Invalid, so a World to Area change only moves the label.
    /// </summary>
    private void UpdateWaitBlinkStatus(MapViewController.BlinkStatus status)
    {
        if (status != m_CurrentWaitBlinkStatus)
        {
            if (status == MapViewController.BlinkStatus.Invalid)
            {
                StopCoroutine(ExecuteBlinkWaitDecision());
                SetWaitDecisionVisible(isVisible: false);
            }
            else
            {
                bool flag = status == MapViewController.BlinkStatus.World;
                // World restores the authored position; Area keeps only the authored z and puts x
                // and y at 0.
                m_WaitDecision.transform.localPosition = ((!flag) ? new UnityEngine.Vector3(0f, 0f, m_WaitOriginalPosition.z) : m_WaitOriginalPosition);
                if (m_CurrentWaitBlinkStatus == MapViewController.BlinkStatus.Invalid)
                {
                    StartCoroutine(ExecuteBlinkWaitDecision());
                }
            }
            m_CurrentWaitBlinkStatus = status;
        }
    }

    /// <summary>
    /// The first call starts BeginInit and clears m_IsLoading when it completes. Later calls wait
    /// while m_IsLoading is true, and every call resolves to this controller.
    /// </summary>
    public Aiming.IteratorTasks.Task<MapViewController> InitAsync()
    {
        if (m_IsStarted)
        {
            return Aiming.IteratorTasks.Task.Empty().WaitWhile(() => m_IsLoading).Select((System.Func<MapViewController>)(() => this));
        }
        m_IsLoading = true;
        m_IsStarted = true;
        return new Aiming.IteratorTasks.Task(BeginInit()).OnComplete((System.Action<Aiming.IteratorTasks.Task>)delegate
        {
            m_IsLoading = false;
        }).Select((System.Func<MapViewController>)(() => this));
    }

    public Aiming.IteratorTasks.Task<MapViewController> OpenWorldMapAsync(bool showingBreakup = false)
    {
        // A party member that is not the leader waits for the leader's decision; this flag also
        // keeps the blink loop running.
        IsDecisionWaiting = (IsParty && !IsLeader);
        if (IsDecisionWaiting)
        {
            UpdateWaitBlinkStatus(MapViewController.BlinkStatus.World);
        }
        if (showingBreakup)
        {
            ShowToBreakUpParty();
        }
        // Runs after initialization and the background image load, in that order, before it shows
        // areas.
        return InitAsync().ContinueWithTask(delegate (MapViewController initialized)
        {
            Aiming.IteratorTasks.Task<MapViewController> result = new Aiming.IteratorTasks.Task(m_WorldMapView.LoadBackgroundImage()).ContinueWithTask<MapViewController>(() => Aiming.IteratorTasks.Task.Return(initialized));
            return result;
        }).OnComplete(delegate
        {
            // Areas are drawn from the cleared-map cache, which is why InitAsync must finish
            // first.
            WorldBackListener.Enabled = true;
            m_WorldMapView.ShowAreas(m_ClearedCache.ClearedMaps.Values);
            // Slides the panel down by one display height; with a display height of 640 the target
            // y is -640. The full-screen collider is turned off only when the slide ends.
            TweenPosition.Begin(gameObject, 0.3f, new UnityEngine.Vector3(0f, -m_ScreenSize.y * 1f, base.transform.localPosition.z)).onFinished = delegate
            {
                GetComponent<UnityEngine.Collider>().enabled = false;
            };
        });
    }

    /// <summary>
    /// Like OpenWorldMapAsync, but it builds a new AreaWindow after initialization, and while the
    /// window is open the wait label is moved to the Area position.
    /// </summary>
    public Aiming.IteratorTasks.Task<MapViewController> OpenAreaWindowAsync(AreaInfoSrcData areaInfo, SolteRex.MapId prevMapId, bool showingBreakup = false)
    {
        IsDecisionWaiting = (IsParty && !IsLeader);
        if (IsDecisionWaiting)
        {
            UpdateWaitBlinkStatus(MapViewController.BlinkStatus.Area);
        }
        if (showingBreakup)
        {
            ShowToBreakUpParty();
        }
        return InitAsync().OnComplete(delegate
        {
            UnityEngine.GameObject gameObject = m_AreaWindowPrefab.InstantiateAsChildOf(m_WorldMapView.gameObject);
            AreaWindow component = gameObject.GetComponent<AreaWindow>();
            UnityEngine.Vector3 zero = UnityEngine.Vector3.zero;
            // The window's z is 10 less than the map view's MaxBackIconPosition z; for example, 0
            // gives -10.
            zero.z = m_WorldMapView.MaxBackIconPosition.z - 10f;
            component.transform.localPosition = zero;
            component.Initialize(this, m_ClearedCache, areaInfo);
            m_WorldMapView.SetApGaugeVisible(isVisible: true);
            // On close the AP gauge is hidden again. The wait label goes back to World only if it
            // is still at Area, so a finished or cancelled wait stays Invalid.
            component.OnCloseWindow += delegate
            {
                m_WorldMapView.SetApGaugeVisible(isVisible: false);
                if (m_CurrentWaitBlinkStatus == MapViewController.BlinkStatus.Area)
                {
                    UpdateWaitBlinkStatus(MapViewController.BlinkStatus.World);
                }
            };
        });
    }

    /// <summary>
    /// Slides back to y 0 and then destroys the whole game object, so this controller must not be
    /// used after this call.
    /// </summary>
    public void StartTweenForClose()
    {
        TweenPosition.Begin(gameObject, 0.3f, new UnityEngine.Vector3(0f, 0f, base.transform.localPosition.z)).onFinished = delegate
        {
            UnityEngine.Object.Destroy(gameObject);
        };
    }

    /// <summary>
    /// Turns the full-screen collider back on, then reports the map and whether this client is a
    /// party leader.
    /// </summary>
    public void SelectMap(SolteRex.MapId id)
    {
        GetComponent<UnityEngine.Collider>().enabled = true;
        this.OnMapSelected(id, IsParty && IsLeader);
    }

    /// <summary>
    /// Stops the wait blink before it slides out and destroys the object.
    /// </summary>
    public void Close()
    {
        GetComponent<UnityEngine.Collider>().enabled = true;
        UpdateWaitBlinkStatus(MapViewController.BlinkStatus.Invalid);
        StartTweenForClose();
    }

    /// <summary>
    /// Subscribes eight game-server handlers and two map view events; OnDestroy removes the same
    /// ones, and every handler added here needs a matching removal there.
    /// </summary>
    private void Awake()
    {
        CGmClCli instance = CGmClCli.Instance;
        instance.OnRecvGmsvResultToSelectNextDestinationOfParty = (SolteRex.CGmClCliBase.DelegateTypeGmsvResultToSelectNextDestinationOfParty)System.Delegate.Combine(instance.OnRecvGmsvResultToSelectNextDestinationOfParty, (SolteRex.CGmClCliBase.DelegateTypeGmsvResultToSelectNextDestinationOfParty)ReceiveResultToSelectNextDestinationOfParty);
        CGmClCli instance2 = CGmClCli.Instance;
        instance2.OnRecvGmsvBreakUpParty = (SolteRex.CGmClCliBase.DelegateTypeGmsvBreakUpParty)System.Delegate.Combine(instance2.OnRecvGmsvBreakUpParty, (SolteRex.CGmClCliBase.DelegateTypeGmsvBreakUpParty)ReceiveBreakUpParty);
        UnityEngine.GameObject gameObject = UnityExtensions.FindChildObject(this, "WorldMap", "BackButton");
        // On a lobby map the back button text is replaced by a message from the SYSM sheet.
        if (MainScene.Instance.CurrentMap.LobbyMap)
        {
            SysFontLabelMessageDataReader componentInChildren = gameObject.GetComponentInChildren<SysFontLabelMessageDataReader>();
            componentInChildren.SheetName = "SYSM";
            componentInChildren.TextId = new SolteRex.MessageDataId(1u, 0u, 4u);
        }
        WorldBackListener = UIMixedEventListener.Get(gameObject);
        // When taps are blocked, the press is ignored and control goes back through onReEnable.
        // Otherwise taps are blocked before Close or OnClickClose runs, so a second tap cannot
        // trigger it twice.
        WorldBackListener.SetClickOrAndroidbackSync(delegate (UnityEngine.GameObject _, System.Action onReEnable)
        {
            if (!AllowingTap)
            {
                onReEnable();
                return;
            }
            AllowingTap = false;
            if (this.OnClickClose == null)
            {
                Close();
            }
            else
            {
                this.OnClickClose(this);
            }
        });
        UIClickListener.Get(gameObject.gameObject).onPress = (UIClickListener.BoolDelegate)System.Delegate.Combine(UIClickListener.Get(gameObject.gameObject).onPress, (UIClickListener.BoolDelegate)OnPressChangeLabelColor);
        UICameraAspectRatioAdjuster component = UnityEngine.GameObject.Find("UI Root (2D)").GetComponent<UICameraAspectRatioAdjuster>();
        // The root UI adjuster's display resolution sizes the box collider to cover the whole
        // display and is later used as the slide distance.
        m_ScreenSize = component.DisplayResolution;
        (GetComponent<UnityEngine.Collider>() as UnityEngine.BoxCollider).size = new UnityEngine.Vector3(m_ScreenSize.x, m_ScreenSize.y, 0f);
        m_WorldMapView.OnStartToTapProcess += new System.Action(StartToTapProcessOnMap);
        m_WorldMapView.OnFinishToTapProcess += new System.Action(FinishToTapProcessOnMap);
        IsDecisionWaiting = false;
        // Must run before any UpdateWaitBlinkStatus call, because the World position is restored
        // from this value.
        m_WaitOriginalPosition = m_WaitDecision.transform.localPosition;
        CGmClCli instance3 = CGmClCli.Instance;
        instance3.OnRecvGmsvConfirmWarpToAreaMap = (SolteRex.CGmClCliBase.DelegateTypeGmsvConfirmWarpToAreaMap)System.Delegate.Combine(instance3.OnRecvGmsvConfirmWarpToAreaMap, (SolteRex.CGmClCliBase.DelegateTypeGmsvConfirmWarpToAreaMap)ReceiveConfirmWarpToAreaMap);
        CGmClCli instance4 = CGmClCli.Instance;
        instance4.OnRecvGmsvStaminaPaymentInformation = (SolteRex.CGmClCliBase.DelegateTypeGmsvStaminaPaymentInformation)System.Delegate.Combine(instance4.OnRecvGmsvStaminaPaymentInformation, (SolteRex.CGmClCliBase.DelegateTypeGmsvStaminaPaymentInformation)ReceiveStaminaPaymentInformation);
        CGmClCli instance5 = CGmClCli.Instance;
        instance5.OnRecvGmsvConfirmUseAPPotion = (SolteRex.CGmClCliBase.DelegateTypeGmsvConfirmUseAPPotion)System.Delegate.Combine(instance5.OnRecvGmsvConfirmUseAPPotion, (SolteRex.CGmClCliBase.DelegateTypeGmsvConfirmUseAPPotion)ReceiveConfirmUseAPPotion);
        CGmClCli instance6 = CGmClCli.Instance;
        instance6.OnRecvGmsvOverMaxStamina = (SolteRex.CGmClCliBase.DelegateTypeGmsvOverMaxStamina)System.Delegate.Combine(instance6.OnRecvGmsvOverMaxStamina, (SolteRex.CGmClCliBase.DelegateTypeGmsvOverMaxStamina)ReceiveGmsvOverMaxStamina);
        CGmClCli instance7 = CGmClCli.Instance;
        instance7.OnRecvGmsvNotEnoughStamina = (SolteRex.CGmClCliBase.DelegateTypeGmsvNotEnoughStamina)System.Delegate.Combine(instance7.OnRecvGmsvNotEnoughStamina, (SolteRex.CGmClCliBase.DelegateTypeGmsvNotEnoughStamina)RecvNotEnoughStamina);
        CGmClCli instance8 = CGmClCli.Instance;
        instance8.OnRecvGmsvConfirmDestinationAtGuildLobby = (SolteRex.CGmClCliBase.DelegateTypeGmsvConfirmDestinationAtGuildLobby)System.Delegate.Combine(instance8.OnRecvGmsvConfirmDestinationAtGuildLobby, (SolteRex.CGmClCliBase.DelegateTypeGmsvConfirmDestinationAtGuildLobby)ReceiveConfirmDestinationAtGuildLobby);
    }

    /// <summary>
    /// Steps the cache load up to three times by hand. If the load is still unfinished after that,
    /// it darkens the wait screen and runs the load to completion. It then waits out the fade,
    /// clears the screen and waits out that fade too.
    /// </summary>
    private System.Collections.IEnumerator BeginInit()
    {
        SuspendForLoadScreen waiter = this.FindChildAs<SuspendForLoadScreen>("Waiter");
        Aiming.IteratorTasks.Task<ClearedMissionCache> cache = ClearedMissionCache.Load(false);
        // The && stops at the first MoveNext that returns false: a load that finishes on its
        // second step never darkens the screen.
        if (cache.MoveNext() && cache.MoveNext() && cache.MoveNext())
        {
            waiter.Darken();
            while (cache.MoveNext())
            {
                yield return cache.Current;
            }
            while (waiter.Fading)
            {
                yield return null;
            }
            waiter.Clear();
            while (waiter.Fading)
            {
                yield return null;
            }
        }
        // Result is read whether or not the loading screen was shown.
        m_ClearedCache = cache.Result;
    }

    /// <summary>
    /// While the back button is pressed its Label turns the common BrightBlue, and it turns white
    /// on release.
    /// </summary>
    private void OnPressChangeLabelColor(UnityEngine.GameObject go, bool pressed)
    {
        go.FindChildAs<UISysFontLabel>("Label").color = (pressed ? CommonParameterLoader.Instance.getColorData(SolteRex.e_CommonParameter_Color.BrightBlue) : UnityEngine.Color.white);
    }

    /// <summary>
    /// The map view raises these events around its own tap handling, so taps here stay blocked
    /// while it works.
    /// </summary>
    private void StartToTapProcessOnMap()
    {
        AllowingTap = false;
    }

    private void FinishToTapProcessOnMap()
    {
        AllowingTap = true;
    }

    /// <summary>
    /// The server responses below end a tap sequence: each turns tapping back on, and most also
    /// clear DoesTappedAreaIcon.
    /// </summary>
    private void ReceiveConfirmWarpToAreaMap(SolteRex.GmsvConfirmWarpToAreaMap param)
    {
        AllowingTap = true;
    }

    /// <summary>
    /// UIAPRecovery takes over the payment confirmation before taps are turned back on.
    /// </summary>
    private void ReceiveStaminaPaymentInformation(SolteRex.GmsvStaminaPaymentInformation param)
    {
        DoesTappedAreaIcon = false;
        new UIAPRecovery().ConfirmPayVP(param);
        AllowingTap = true;
    }

    private void ReceiveConfirmUseAPPotion(SolteRex.GmsvConfirmUseAPPotion param)
    {
        DoesTappedAreaIcon = false;
        new UIAPRecovery().ConfirmUseAPPotion(param);
        AllowingTap = true;
    }

    private void ReceiveGmsvOverMaxStamina(SolteRex.GmsvOverMaxStamina param)
    {
        DoesTappedAreaIcon = false;
        AllowingTap = true;
    }

    private void ReceiveConfirmDestinationAtGuildLobby(SolteRex.GmsvConfirmDestinationAtGuildLobby param)
    {
        DoesTappedAreaIcon = false;
        AllowingTap = true;
    }

    /// <summary>
    /// Besides turning taps back on, shows a caution dialog whose OK button only closes the dialog.
    /// </summary>
    private void RecvNotEnoughStamina(SolteRex.GmsvNotEnoughStamina param)
    {
        DoesTappedAreaIcon = false;
        AllowingTap = true;
        BasicDialog dialog = BasicDialog.Instantiate(500f);
        dialog.Setup(DungeonRoomMessageId.GetMessage(DungeonRoomMessageId.MessageID.CaptionCaution), DungeonRoomMessageId.GetMessage(DungeonRoomMessageId.MessageID.NotEnoughAP), DungeonRoomMessageId.GetMessage(DungeonRoomMessageId.MessageID.ButtonOk), delegate
        {
            dialog.Close();
        }, SysFont.Alignment.Center);
    }

    /// <summary>
    /// Mirrors Awake; without these removals the singleton client would keep calling this destroyed
    /// component.
    /// </summary>
    private void OnDestroy()
    {
        CGmClCli instance = CGmClCli.Instance;
        instance.OnRecvGmsvResultToSelectNextDestinationOfParty = (SolteRex.CGmClCliBase.DelegateTypeGmsvResultToSelectNextDestinationOfParty)System.Delegate.Remove(instance.OnRecvGmsvResultToSelectNextDestinationOfParty, (SolteRex.CGmClCliBase.DelegateTypeGmsvResultToSelectNextDestinationOfParty)ReceiveResultToSelectNextDestinationOfParty);
        CGmClCli instance2 = CGmClCli.Instance;
        instance2.OnRecvGmsvBreakUpParty = (SolteRex.CGmClCliBase.DelegateTypeGmsvBreakUpParty)System.Delegate.Remove(instance2.OnRecvGmsvBreakUpParty, (SolteRex.CGmClCliBase.DelegateTypeGmsvBreakUpParty)ReceiveBreakUpParty);
        CGmClCli instance3 = CGmClCli.Instance;
        instance3.OnRecvGmsvConfirmWarpToAreaMap = (SolteRex.CGmClCliBase.DelegateTypeGmsvConfirmWarpToAreaMap)System.Delegate.Remove(instance3.OnRecvGmsvConfirmWarpToAreaMap, (SolteRex.CGmClCliBase.DelegateTypeGmsvConfirmWarpToAreaMap)ReceiveConfirmWarpToAreaMap);
        CGmClCli instance4 = CGmClCli.Instance;
        instance4.OnRecvGmsvStaminaPaymentInformation = (SolteRex.CGmClCliBase.DelegateTypeGmsvStaminaPaymentInformation)System.Delegate.Remove(instance4.OnRecvGmsvStaminaPaymentInformation, (SolteRex.CGmClCliBase.DelegateTypeGmsvStaminaPaymentInformation)ReceiveStaminaPaymentInformation);
        CGmClCli instance5 = CGmClCli.Instance;
        instance5.OnRecvGmsvConfirmUseAPPotion = (SolteRex.CGmClCliBase.DelegateTypeGmsvConfirmUseAPPotion)System.Delegate.Remove(instance5.OnRecvGmsvConfirmUseAPPotion, (SolteRex.CGmClCliBase.DelegateTypeGmsvConfirmUseAPPotion)ReceiveConfirmUseAPPotion);
        CGmClCli instance6 = CGmClCli.Instance;
        instance6.OnRecvGmsvConfirmDestinationAtGuildLobby = (SolteRex.CGmClCliBase.DelegateTypeGmsvConfirmDestinationAtGuildLobby)System.Delegate.Remove(instance6.OnRecvGmsvConfirmDestinationAtGuildLobby, (SolteRex.CGmClCliBase.DelegateTypeGmsvConfirmDestinationAtGuildLobby)ReceiveConfirmDestinationAtGuildLobby);
        CGmClCli instance7 = CGmClCli.Instance;
        instance7.OnRecvGmsvOverMaxStamina = (SolteRex.CGmClCliBase.DelegateTypeGmsvOverMaxStamina)System.Delegate.Remove(instance7.OnRecvGmsvOverMaxStamina, (SolteRex.CGmClCliBase.DelegateTypeGmsvOverMaxStamina)ReceiveGmsvOverMaxStamina);
        CGmClCli instance8 = CGmClCli.Instance;
        instance8.OnRecvGmsvNotEnoughStamina = (SolteRex.CGmClCliBase.DelegateTypeGmsvNotEnoughStamina)System.Delegate.Remove(instance8.OnRecvGmsvNotEnoughStamina, (SolteRex.CGmClCliBase.DelegateTypeGmsvNotEnoughStamina)RecvNotEnoughStamina);
        m_WorldMapView.OnStartToTapProcess -= new System.Action(StartToTapProcessOnMap);
        m_WorldMapView.OnFinishToTapProcess -= new System.Action(FinishToTapProcessOnMap);
    }

    /// <summary>
    /// Always resets the label to transparent first, so a blink cycle shown again starts hidden.
    /// </summary>
    private void SetWaitDecisionVisible(bool isVisible)
    {
        if (WaitDecisionLabel != null)
        {
            WaitDecisionLabel.color = LABEL_INVISIBLE;
        }
        m_WaitDecision.SetActive(isVisible);
    }

    /// <summary>
    /// Runs while IsDecisionWaiting is true and toggles the label once per second: visible at 1 s,
    /// hidden at 2 s, visible at 3 s. When the loop ends, the label is left transparent.
    /// </summary>
    private System.Collections.IEnumerator ExecuteBlinkWaitDecision()
    {
        SetWaitDecisionVisible(isVisible: true);
        bool isShown = true;
        // IsDecisionWaiting must already be true when this starts, or the loop ends at once; the
        // open methods set it before UpdateWaitBlinkStatus.
        while (IsDecisionWaiting)
        {
            yield return new UnityEngine.WaitForSeconds(1f);
            if (WaitDecisionLabel != null)
            {
                WaitDecisionLabel.color = (isShown ? LABEL_VISIBLE : LABEL_INVISIBLE);
            }
            isShown = !isShown;
        }
        if (WaitDecisionLabel != null)
        {
            WaitDecisionLabel.color = LABEL_INVISIBLE;
        }
    }

    private void ReceiveResultToSelectNextDestinationOfParty(SolteRex.GmsvResultToSelectNextDestinationOfParty param)
    {
        // Wraps the dialog coroutine in a task run through RunInGlobalContext instead of starting
        // it on this component.
        new Aiming.IteratorTasks.Task(ShowNotArrivedMembers(param)).RunInGlobalContext();
    }

    /// <summary>
    /// Builds a message holding the destination map name, fetches page data for the listed players,
    /// and shows their names one per line inside the framed text of a dialog.
    /// </summary>
    private System.Collections.IEnumerator ShowNotArrivedMembers(SolteRex.GmsvResultToSelectNextDestinationOfParty param)
    {
        // Only mapId is set on the destination, so FindMapName looks up the dungeon table with the
        // default dungeon id.
        string message = string.Format(MessageDataLoader.Instance.GetString(MessageDataSheetNames.SYSM, NOT_ARRIVED_MEMBER_MESSAGE_ID), FindMapName(new SolteRex.t_LobbyDestination
        {
            m_mapId = param.mapId
        }));
        Aiming.IteratorTasks.Task<System.Collections.Generic.Dictionary<SolteRex.CharacterUID, SolteRex.t_MypageData>> tasks = MyPageData.Instance.FetchMypageDataAsync((System.Collections.Generic.IEnumerable<SolteRex.CharacterUID>)param.players);
        // Steps the fetch task by hand, one MoveNext per frame, until it reports completion.
        while (!tasks.IsCompleted)
        {
            tasks.MoveNext();
            yield return null;
        }
        // Null entries become empty lines; two fetched players give two names joined by a newline.
        string frameText = tasks.Result.Values.Select((SolteRex.t_MypageData x) => $"{((x != null) ? x.m_name : string.Empty)}").Aggregate((string x, string y) => x + System.Environment.NewLine + y);
        CommonWindow.FramedTextDialogCreateParam createParam = new CommonWindow.FramedTextDialogCreateParam
        {
            parent = gameObject.transform.parent.gameObject,
            offsetZ = -300f,
            title = MessageDataLoader.Instance.GetString(MessageDataSheetNames.SYSM, CONFIRM_MESSAGE_ID),
            mainText = message,
            framedText = frameText,
            subFrameType = CommonWindow.WindowFrameType.None,
            buttons = new CommonWindow.ButtonCreateParam[1]
            {
                new CommonWindow.ButtonCreateParam
                {
                    // The only button closes the dialog with its background and turns tapping back
                    // on.
                    text = MessageDataLoader.Instance.GetString(MessageDataSheetNames.SYSM, CONFIRM_MESSAGE_ID),
                    onButtonClicked = delegate(CommonWindow w)
                    {
                        w.CloseDestroyDialogBackground();
                        AllowingTap = true;
                    }
                }
            }.ToList()
        };
        CommonWindow.CreateAsync(createParam).Start(new CoroutineRunner(this));
    }

    /// <summary>
    /// Looks in the map table first, then the dungeon table, and gives an empty string when neither
    /// has the id.
    /// </summary>
    private string FindMapName(SolteRex.t_LobbyDestination dest)
    {
        if (AreaMapDataLoader.Instance.Maps.TryGetValue(dest.m_mapId, out var value))
        {
            return value.Name;
        }
        if (AreaMapDataLoader.Instance.Dungeons.TryGetValue(dest.m_dungeonId, out var value2))
        {
            return value2.Name;
        }
        return string.Empty;
    }

    /// <summary>
    /// The completion callback writes into the captured name; the method returns whatever name
    /// holds when Start returns.
    /// </summary>
    private string FindPlayerName(SolteRex.CharacterUID uid)
    {
        string name = string.Empty;
        MyPageData.Instance.FetchMypageDataAsync(uid).OnComplete((System.Action<Aiming.IteratorTasks.Task<SolteRex.t_MypageData>>)delegate(Aiming.IteratorTasks.Task<SolteRex.t_MypageData> mr)
        {
            SolteRex.t_MypageData result = mr.Result;
            if (!(result == null))
            {
                name = result.m_name;
            }
        }).Start(new CoroutineRunner(this));
        return name;
    }

    /// <summary>
    /// Clears all party state before it raises OnWaitCancelled. IsDecisionWaiting goes false first,
    /// so the blink loop also ends on its next tick. The area buttons are enabled again.
    /// </summary>
    private void ReceiveBreakUpParty(SolteRex.GmsvBreakUpParty param)
    {
        ShowToBreakUpParty();
        IsDecisionWaiting = false;
        IsParty = false;
        IsLeader = false;
        m_WorldMapView.SetEnableAreaButtons(enabled: true);
        OnWaitCancelled(gameObject);
        UpdateWaitBlinkStatus(MapViewController.BlinkStatus.Invalid);
    }

    /// <summary>
    /// Shows the breakup dialog; closing it turns tapping back on. It is called from both open
    /// methods when showingBreakup is set and from the breakup server message.
    /// </summary>
    private void ShowToBreakUpParty()
    {
        MessageDataLoader messageDataLoader = MessageDataLoader.Instance;
        BasicDialog dialog = BasicDialog.Instantiate(300f);
        dialog.Setup(messageDataLoader.GetString(MessageDataSheetNames.SYSM, CONFIRM_MESSAGE_ID), messageDataLoader.GetString(MessageDataSheetNames.SYSM, BREAKUP_PARTY_MESSAGE_ID), messageDataLoader.GetString(MessageDataSheetNames.SYSM, CONFIRM_MESSAGE_ID), delegate
        {
            dialog.Close();
            AllowingTap = true;
        }, SysFont.Alignment.Center);
    }
}
