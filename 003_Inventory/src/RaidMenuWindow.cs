/*
 * Runs a raid menu window with five tabs, a banner and a raid point bar. Awake darkens the screen,
 * subscribes to session events and requests raid info; each reply becomes a fresh RaidCache and
 * fires a one-shot callback (Initialize at first, UpdateCurrentTab after UpdateCache) that builds
 * or refreshes the UI and pops the darken. A tab click highlights the tab at once, then the
 * ProcessValidity coroutine asks the server whether the season is still reward-receivable and
 * either runs the queued page builder or shows an error and closes. New-icon flags live in the
 * cache and are redrawn from server notices and page reward events, while raidPointRepository is
 * fed by session events, ticked each frame and drives the point bar.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using SolteRex;
using Raid;

public partial class RaidMenuWindow : Window
{
    /// <summary>
    /// State indices written to UIStateSprite.State; the same pair is used for all five tabs.
    /// </summary>
    private const int TabON = 0;
    private const int TabOFF = 1;
    /// <summary>
    /// Passed to StartCoroutine(string), which finds the coroutine by method name, so this must
    /// stay equal to the ProcessValidity method's name.
    /// </summary>
    private const string ProcessValidityMethod = "ProcessValidity";

    [SerializeField]
    private UIStateSprite tabKeys;
    [SerializeField]
    private UIStateSprite tabInvitations;
    [SerializeField]
    private UIStateSprite tabHistory;
    [SerializeField]
    private UIStateSprite tabResult;
    [SerializeField]
    private UIStateSprite tabRanking;
    [SerializeField]
    private UISlicedSprite bump;
    [SerializeField]
    private GameObject closeButton;
    [SerializeField]
    private GameObject bannerPrefab;
    [SerializeField]
    private GameObject raidPointPrefab;
    [SerializeField]
    private Transform bannerPosition;
    [SerializeField]
    private GameObject raidPointBarPivot;
    [SerializeField]
    private MypageWindow mypageWindowPrefab;
    [SerializeField]
    private GameObject contentPivot;
    [SerializeField]
    private GameObject newIconKeys;
    [SerializeField]
    private GameObject newIconInvitations;
    [SerializeField]
    private GameObject newIconHistory;
    [SerializeField]
    private GameObject newIconResult;
    [SerializeField]
    private GameObject newIconRanking;
    [SerializeField]
    private RaidMenuWindowKeys keysPrefab;
    [SerializeField]
    private EntryableRaidBattleList entryableListPrefab;
    [SerializeField]
    private BattleRecordPage battleRecordPagePrefab;
    [SerializeField]
    private RaidAchievementMediator achievementPrefab;
    [SerializeField]
    private RankingList rankingListPrefab;

    public DarkenStack darken;
    public RaidPointBar _RaidPointBar { get; private set; }

    /// <summary>
    /// Replaced whole by each raid info result; the new-icon handlers then edit its flags in place.
    /// </summary>
    private RaidCache cache;
    private Raid.Banner.Url bannerUrl;
    /// <summary>
    /// One-shot continuation for the next raid info result; cleared right after it runs, so later
    /// results only refresh the cache.
    /// </summary>
    private System.Action onCacheUpdate;
    private List<GameObject> cachedContents = new List<GameObject>();

    private RaidId raidId;
    /// <summary>
    /// True from sending the season request until its reply arrives; tab clicks during that time
    /// queue no page.
    /// </summary>
    private bool isProcessing;
    /// <summary>
    /// Reply of the last season check, reset to false once the check is done so a stale true cannot
    /// pass the next one.
    /// </summary>
    private bool isWithinRewardReceivableSeason;
    public enum TabKind
    {
        Keys,
        Invitation,
        History,
        Result,
        Ranking,
    }

    public TabKind CurrentTab { get; private set; }

    public GameObject CurrentTarget { get; private set; } 

    /// <summary>
    /// The Keys icon is not driven by the cache, so outside code sets it through this property.
    /// </summary>
    public bool NewIconKeys { get { return newIconKeys.activeSelf; } set { newIconKeys.SetActive(value); } }

    private RaidPointRepository raidPointRepository = new RaidPointRepository();

    private void Awake()
    {
        if (null == tabKeys) { Debug.LogError("tabKeys is null"); }
        if (null == tabInvitations) { Debug.LogError("tabInvitations is null"); }
        if (null == tabHistory) { Debug.LogError("tabHistory is null"); }
        if (null == tabResult) { Debug.LogError("tabResult is null"); }
        if (null == tabRanking) { Debug.LogError("tabRanking is null"); }
        if (null == closeButton) { Debug.LogError("closeButton is null"); }
        if (null == bannerPrefab) { Debug.LogError("bannerPrefab is null"); }
        if (null == bannerPosition) { Debug.LogError("bannerPosition"); }
        if (null == raidPointPrefab) { Debug.LogError("raidPointPrefab is null"); }
        if (null == keysPrefab) { Debug.LogError("keysPrefab is null"); }
        if (null == newIconKeys) { Debug.LogError("newIconKeys is null"); }
        if (null == newIconInvitations) { Debug.LogError("newIconInvitations is null"); }
        if (null == newIconHistory) { Debug.LogError("newIconHistory is null"); }
        if (null == newIconResult) { Debug.LogError("newIconResult is null"); }
        if (null == bump) { Debug.LogError("bump is null"); }

        // The raid to show is fixed when the window wakes; both the banner and the keys page use
        // it.
        raidId = MainScene.Instance.OpenRaidId;
        darken = MainScene.Instance.Darken;

        // バナー画像取得
        RaidSeason season = RaidSeasonLoader.Instance.seasons.GetOrDefault(raidId);
        bannerUrl = season.BannerUrl;

        // Balanced by the darken.Pop in Initialize once the first raid info result arrives.
        darken.Push();

        UIMixedEventListener.Get(closeButton).SetClickOrAndroidback(CloseWindow);

        // 各種情報取得に必要なキャッシュ初期化
        CGmClCli session = CGmClCli.Instance;

        if (session != null)
        {
            // The repository is subscribed before this window's own handler, and a multicast
            // delegate runs handlers in subscription order, so the repository has the result
            // before Initialize builds the point bar from it.
            session.OnRecvGmsvRaidInfoResult += raidPointRepository.OnRecvGmsvRaidInfoResult;
            session.OnRecvGmsvRaidPointNotify += raidPointRepository.OnRecvGmsvRaidPointNotify;
            session.OnRecvGmsvRaidInfoResult += OnRecvGmsvRaidInfoResult;
            session.OnRecvGmsvNewIconOfRaidMenu += OnRecvGmsvNewIconOfRaidMenu;

            onCacheUpdate = Initialize;
            session.sendGmsvRaidInfoRequest(new GmsvRaidInfoRequest());
        }
    }

    protected override void Update()
    {
        base.Update();
        // Ticked every frame; the bar receives the repository's onUpdateSec events, subscribed in
        // RaidPointInitialize.
        raidPointRepository.Update();
    }

    /// <summary>
    /// Removes every subscription made in Awake and RaidPointInitialize so the session and
    /// repository hold no handlers of a destroyed window.
    /// </summary>
    protected override void OnDestroy()
    {
        CGmClCli session = CGmClCli.Instance;
        if (session != null)
        {
            session.OnRecvGmsvRaidInfoResult -= OnRecvGmsvRaidInfoResult;
            session.OnRecvGmsvNewIconOfRaidMenu -= OnRecvGmsvNewIconOfRaidMenu;
            if (raidPointRepository != null)
            {
                session.OnRecvGmsvRaidInfoResult -= raidPointRepository.OnRecvGmsvRaidInfoResult;
                session.OnRecvGmsvRaidPointNotify -= raidPointRepository.OnRecvGmsvRaidPointNotify;
            }
        }
        if (raidPointRepository != null && _RaidPointBar != null)
        {
            raidPointRepository.onChangeRaidPoint -= _RaidPointBar.OnUpdateRaidPoint;
            raidPointRepository.onUpdateSec -= _RaidPointBar.OnUpdateSec;
        }
    }

    /// <summary>
    /// Starts as an empty lambda, so CloseWindow can call it without a null check when no one has
    /// assigned it.
    /// </summary>
    public System.Action RaidIconStopAnimation = () => { };

    /// <summary>
    /// Re-requests raid info with the darken up; UpdateCurrentTab pops it when the reply arrives.
    /// </summary>
    public void UpdateCache()
    {
        darken.Push();
        onCacheUpdate = UpdateCurrentTab;

        CGmClCli session = CGmClCli.Instance;
        if (session != null)
        {
            session.sendGmsvRaidInfoRequest(new GmsvRaidInfoRequest());
        }
    }

    private void Initialize()
    {
        // TabInitialize must run first: it reads the cache to gate tabs and opens the Keys page,
        // and the icons drawn next also come from the cache.
        TabInitialize();
        BannerInitialize();
        RaidPointInitialize();
        NewIconDisplsy();
        darken.Pop();
    }

    /// <summary>
    /// Only the Keys page is rebuilt from the new cache; other tabs just get their new icons
    /// redrawn, and Ranking has no case at all.
    /// </summary>
    private void UpdateCurrentTab()
    {
        switch (CurrentTab)
        {
            case TabKind.Keys:
                var keys = CurrentTarget.GetComponent<RaidMenuWindowKeys>();
                keys.CreateItems(cache.Status, raidId, cache.IsClearedWilderness, cache.Keys, this);
                break;
            case TabKind.Invitation:
                break;
            case TabKind.History:
                break;
            case TabKind.Result:
                break;
        }
        NewIconDisplsy();
        darken.Pop();
    }

    /// <summary>
    /// Invitations never shows a new icon; History, Result and Ranking mirror the cache flags.
    /// </summary>
    private void NewIconDisplsy()
    {
        newIconInvitations.SetActive(false); // 挑戦状は常に false

        newIconHistory.SetActive(cache.ExistCanSeeBattleRecords);
        newIconResult.SetActive(cache.ExistReceivableAchievementRewards);
        newIconRanking.SetActive(cache.ExistNewRaidRanking);
    }

    /// <summary>
    /// Called by the battle record page when rewards are received, so the History icon clears
    /// without waiting for the server.
    /// </summary>
    private void RemoveNewIconOfBattleRecord()
    {
        cache.ExistCanSeeBattleRecords = false;
        NewIconDisplsy();
    }

    private void RemoveNewIconOfAchievement()
    {
        cache.ExistReceivableAchievementRewards = false;
        NewIconDisplsy();
    }

    delegate void SeasonIsValidDelegate();
    /// <summary>
    /// Page builder queued by a tab click and run by ProcessValidity if the season is valid; it is
    /// set to null after every check.
    /// </summary>
    private SeasonIsValidDelegate OnValidSeasonCheck;

    private void OnTabKeys(GameObject go)
    {
        TabStateUpdate(TabKind.Keys);

        // StartCoroutine runs ProcessValidity synchronously up to its first yield, so isProcessing
        // is already true when this call returns, and a second click before the reply adds no
        // builder.
        if (!isProcessing)
        {
            OnValidSeasonCheck += OnValidSeasonTabKeys;
            StartCoroutine(ProcessValidityMethod);
        }
    }

    private void OnValidSeasonTabKeys()
    {
        var keysWindow = InstantiateContentPrefab(keysPrefab);
        keysWindow.transform.localPosition = Vector3.zero;
        keysWindow.CreateItems(cache.Status, raidId, cache.IsClearedWilderness, cache.Keys, this); ;
    }

    private void OnTabInvitations(GameObject go)
    {
        TabStateUpdate(TabKind.Invitation);

        if (!isProcessing)
        {
            OnValidSeasonCheck += OnValidSeasonTabInvitations;
            StartCoroutine(ProcessValidityMethod);
        }
    }
    private void OnValidSeasonTabInvitations()
    {
        var entryableList = InstantiateContentPrefab(entryableListPrefab);
        entryableList.transform.localPosition = Vector3.zero;
        // Player entries in the invitation list open that player's page through ShowMypage.
        entryableList.Initialize(gameObject, (cuid) => { ShowMypage(cuid); });
        entryableList.ReupdateList();
    }

    private void OnTabHistory(GameObject go)
    {
        TabStateUpdate(TabKind.History);

        if (!isProcessing)
        {
            OnValidSeasonCheck += OnValidSeasonTabHistory;
            StartCoroutine(ProcessValidityMethod);
        }
    }
    private void OnValidSeasonTabHistory()
    {
        var historyWindow = InstantiateContentPrefab(battleRecordPagePrefab);
        // Rewards taken on the history page clear the History new icon.
        historyWindow.OnReceivedRewards += RemoveNewIconOfBattleRecord;
        historyWindow.Initialize(raidId);
    }

    private void OnTabResult(GameObject go)
    {
        TabStateUpdate(TabKind.Result);

        if (!isProcessing)
        {
            OnValidSeasonCheck += OnValidSeasonTabResult;
            StartCoroutine(ProcessValidityMethod);
        }
    }

    private void OnValidSeasonTabResult()
    {
        var achievementWindow = InstantiateContentPrefab(achievementPrefab);
        achievementWindow.OnReceivedRewards += RemoveNewIconOfAchievement;
        achievementWindow.Initialize(raidId);
    }

    private void OnTabRanking(GameObject go)
    {
        TabStateUpdate(TabKind.Ranking);

        if (!isProcessing)
        {
            OnValidSeasonCheck += OnValidSeasonTabRanking;
            StartCoroutine(ProcessValidityMethod);
        }
    }

    private void OnValidSeasonTabRanking()
    {
        var rankingList = InstantiateContentPrefab(rankingListPrefab);
        rankingList.transform.localPosition = Vector3.zero;
        // Ranking gets this window's GameObject, as the invitation list does.
        rankingList.Initialize(gameObject);
    }

    /// <summary>
    /// Turns the previous tab off and re-enables its parent's BoxCollider, then turns the chosen
    /// tab on and disables its collider so the active tab cannot be clicked again.
    /// </summary>
    private void TabStateUpdate(TabKind kind)
    {
        GameObject core = null;

        // 前のタブを戻す
        switch (CurrentTab)
        {
            case TabKind.Keys:
                tabKeys.State = TabOFF;
                core = tabKeys.gameObject;
                break;
            case TabKind.Invitation:
                tabInvitations.State = TabOFF;
                core = tabInvitations.gameObject;
                break;
            case TabKind.History:
                tabHistory.State = TabOFF;
                core = tabHistory.gameObject;
                break;
            case TabKind.Result:
                tabResult.State = TabOFF;
                core = tabResult.gameObject;
                break;
            case TabKind.Ranking:
                tabRanking.State = TabOFF;
                core = tabRanking.gameObject;
                break;
        }
        if (null != core)
        {
            core.transform.parent.gameObject.GetComponent<BoxCollider>().enabled = true;
        }

        // タブの切り替え
        switch (kind)
        {
            case TabKind.Keys:
                tabKeys.State = TabON;
                core = tabKeys.gameObject;
                // The bump sprite is shown for Invitation, History and Result and hidden for Keys
                // and Ranking.
                bump.enabled = false;
                break;
            case TabKind.Invitation:
                tabInvitations.State = TabON;
                core = tabInvitations.gameObject;
                bump.enabled = true;
                break;
            case TabKind.History:
                tabHistory.State = TabON;
                core = tabHistory.gameObject;
                bump.enabled = true;
                break;
            case TabKind.Result:
                tabResult.State = TabON;
                core = tabResult.gameObject;
                bump.enabled = true;
                break;
            case TabKind.Ranking:
                tabRanking.State = TabON;
                core = tabRanking.gameObject;
                bump.enabled = false;
                break;
        }
        if (null != core)
        {
            // Example: going from Keys to History enables the Keys button's collider and disables
            // the History one.
            core.transform.parent.gameObject.GetComponent<BoxCollider>().enabled = false;
        }

        CurrentTab = kind;
    }

    private void TabInitialize()
    {
        tabKeys.State = TabOFF;
        tabInvitations.State = TabOFF;
        tabHistory.State = TabOFF;
        tabResult.State = TabOFF;
        tabRanking.State = TabOFF;
        // CurrentTab is set to Keys before switching to Keys, so the first switch turns Keys off
        // and re-enables its collider and the second turns it back on; the end state is Keys on,
        // with its collider off.
        CurrentTab = TabKind.Keys;
        TabStateUpdate(TabKind.Keys);

        UIClickListener.Get(tabKeys.transform.parent.gameObject).onClick = OnTabKeys;

        // 探索レイドクリア縛りを追加
        if (cache.IsClearedWilderness && cache.Status == RaidSeasonStatus.Enable)
        {
            // Invitations open only if the wilderness raid is cleared and the season status is
            // Enable, and History only if it is cleared; otherwise the button is disabled and gets
            // no click handler. Result and Ranking are always clickable.
            UIClickListener.Get(tabInvitations.transform.parent.gameObject).onClick = OnTabInvitations;
        }
        else
        {
            tabInvitations.transform.parent.GetComponent<UILabelButton>().isEnabled = false;
        }

        if (cache.IsClearedWilderness)
        {
            UIClickListener.Get(tabHistory.transform.parent.gameObject).onClick = OnTabHistory;
        }
        else
        {
            tabHistory.transform.parent.GetComponent<UILabelButton>().isEnabled = false;
        }

        UIClickListener.Get(tabResult.transform.parent.gameObject).onClick = OnTabResult;
        // The window then opens on the Keys tab by calling its click handler directly, so the
        // first page also passes the season check.
        UIClickListener.Get(tabRanking.transform.parent.gameObject).onClick = OnTabRanking;

        // 鍵リクエスト画面を表示
        OnTabKeys(null);
    }

    private void BannerInitialize()
    {
        GameObject banner = bannerPrefab.InstantiateAsChildOf(gameObject);
        RaidBanner raidBanner = banner.GetComponent<RaidBanner>();
        raidBanner.SetImageUrl(bannerUrl.ImageUrl);
        raidBanner.SetInfoUrl(bannerUrl.InfoUrl);
        // Copies the local position of bannerPosition, so both are read in the same parent space.
        raidBanner.transform.localPosition = bannerPosition.localPosition;
    }

    public void OnRecvGmsvRaidInfoResult(GmsvRaidInfoResult param)
    {
        // Any result, asked for or not, replaces the cache; only a pending onCacheUpdate makes it
        // rebuild UI.
        cache = new RaidCache(param);

        if (onCacheUpdate != null)
        {
            // The callback runs before being cleared, so a result arriving inside it would run it
            // again.
            onCacheUpdate();
            onCacheUpdate = null;
        }
    }

    public void OnRecvGmsvNewIconOfRaidMenu(GmsvNewIconOfRaidMenu param)
    {
        // Overwrites three flags on the current cache, which the first raid info result creates,
        // then redraws icons.
        cache.ExistCanSeeBattleRecords = param.existCanSeeBattleRecords;
        cache.ExistReceivableAchievementRewards = param.existReceivableAchievementRewards;
        cache.ExistNewRaidRanking = param.existNewRaidRanking;
        NewIconDisplsy();
    }

    private void RaidPointInitialize()
    {
        GameObject raidPoint = raidPointPrefab.InstantiateAsChildOf(raidPointBarPivot);
        _RaidPointBar= raidPoint.GetComponent<RaidPointBar>();
        // The bar follows later point changes and per-second ticks from the repository.
        raidPointRepository.onChangeRaidPoint += _RaidPointBar.OnUpdateRaidPoint;
        raidPointRepository.onUpdateSec += _RaidPointBar.OnUpdateSec;

        // Pushes current values at once so the bar is filled without waiting for the next change
        // or tick.
        _RaidPointBar.OnUpdateRaidPoint(raidPointRepository);
        _RaidPointBar.OnUpdateSec(raidPointRepository);
    }

    public MypageWindow ShowMypage(CharacterUID cuid)
    {
        // The page is created under this window's parent, as its sibling, at the prefab's own
        // local position.
        var mypageWindow = mypageWindowPrefab.InstantiateAsChildOf<MypageWindow>(transform.parent.gameObject);
        mypageWindow.transform.localPosition = mypageWindowPrefab.transform.localPosition;

        var component = mypageWindow.GetComponent<MypageWindow>();
        component.StartCoroutine(component.ShowPageAsync(cuid));

        // Hands the new page to the base window's Close before returning it.
        Close(component);
        return component;
    }

    protected override void OnPop()
    {
        base.OnPop();

        // When this window becomes active again while the invitation list is shown, the list is
        // reloaded.
        if (CurrentTab == TabKind.Invitation && CurrentTarget != null)
        {
            // タブが挑戦状ならリストを更新
            var component = CurrentTarget.GetComponent<EntryableRaidBattleList>();

            if (component != null)
            {
                component.ReupdateList();
            }
        }
    }

     private string GetMessage(RaidMessages.MessageID id)
    {
        return RaidMessages.GetMessage(id);
    }

    private void CloseWindow(GameObject go)
    {
        // Stops the raid icon animation before closing; Close gets no next window.
        RaidIconStopAnimation();
        Close(null);
    }
    #region シーズンの検証
    /// <summary>
    /// Subscribes for the season reply, sends the request, then yields one frame at a time until
    /// RaidSeasonResults clears isProcessing; afterwards it runs the queued builder or shows the
    /// out-of-season error and closes, and resets all check state.
    /// </summary>
    private IEnumerator ProcessValidity()
    {
        var session = CGmClCli.Instance;
        if (session != null)
        {
            session.OnRecvGmsvRaidSeasonResults += RaidSeasonResults;
            isProcessing = true;
            session.sendGmsvReceiveRaidSeason(new GmsvReceiveRaidSeason());
            while (isProcessing)
            {
                yield return null;
            }
            session.OnRecvGmsvRaidSeasonResults -= RaidSeasonResults;

            // A valid season with no queued builder also takes the error path and closes the
            // window.
            if (isWithinRewardReceivableSeason && OnValidSeasonCheck != null)
            {
                OnValidSeasonCheck();
            }
            else
            {
                ShowOutSeasonErrorDialog();
                CloseWindow(gameObject);
            }
            OnValidSeasonCheck = null;
            isProcessing = false;
            isWithinRewardReceivableSeason = false;
        }
    }

    public static void ShowOutSeasonErrorDialog()
    {
        var anchor = MainScene.Instance.Anchor;
        // The dialog is parented to the scene anchor at an offsetZ of -500, and its single
        // confirmation button closes it together with its dimmed background.
        var task = CommonWindow.CreateAsync(new CommonWindow.BasicDialogCreateParam()
        {
            parent = anchor.gameObject,
            offsetZ = -500,
            title = RaidMessages.GetMessage(RaidMessages.MessageID.ErrorWindowTitle),
            mainText = RaidMessages.GetMessage(RaidMessages.MessageID.Raid_Access_OutSeason),
            textColor = Color.red,
            textAlign = SysFont.Alignment.AlignmentMid,
            buttons = new List<CommonWindow.ButtonCreateParam>()
            {
                new CommonWindow.ButtonCreateParam()
                {
                    text = Raid.SystemMessage.Confirmation,
                    onButtonClicked = (w) =>
                    {
                        w.CloseDestroyDialogBackground();
                    }
                },
            },
        });
        // The task runs on a runner bound to the anchor rather than to this window, which
        // ProcessValidity closes right after calling this.
        task.Start(new CoroutineRunner(anchor));
    }

    private void RaidSeasonResults(GmsvRaidSeasonResults param)
    {
        // Clearing isProcessing here ends the wait loop in ProcessValidity on its next frame.
        isWithinRewardReceivableSeason = param.isWithinRewardReceivableSeason;
        isProcessing = false;
    }
    #endregion

    /// <summary>
    /// The tab's page replaces the previous one under contentPivot and becomes CurrentTarget.
    /// </summary>
    private T InstantiateContentPrefab<T>(T prefab) where T : Component
    {
        // CurrentTarget is where UpdateCurrentTab and OnPop look up the page's component.
        contentPivot.transform.DestroyChildren();
        var page = prefab.InstantiateAsChildOf(contentPivot);
        CurrentTarget = page.gameObject;
        return page;
    }

    private static bool HasComponent<T>(GameObject target) where T : Component
    {
        // Unity's overloaded null comparison also counts a destroyed component as absent.
        return target.GetComponent<T>() != null;
    }
}
