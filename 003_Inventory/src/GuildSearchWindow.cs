/*
 * Runs the guild search screen. It builds four tag filters and a name box, then sends a search
 * request together with a request for the player's own pending application, and fills a paged list
 * with one row per returned guild. Replies arrive through CGmClCli events that GmClCliAction
 * attaches. Each search result bumps searchGeneration, so late async callbacks from an older
 * search drop their work. The apply-info reply is held back until guildSearching is false and
 * remainSetSearchItem is zero, so CheckApplyGuild runs only after every row of the current search
 * exists and can give each row an apply or cancel button from applyList.
 */
using System.Collections.Generic;
using SolteRex;
using UnityEngine;
using System.Linq;
using Aiming.IteratorTasks;

/// <summary>ギルド検索画面</summary>
public sealed class GuildSearchWindow : Window
{
    [SerializeField]
    GameObject guildSearchResultPrefab;
    [SerializeField]
    GameObject guildSearchTagPrefab;
    [SerializeField]
    GameObject applyListButton;
    [SerializeField]
    GameObject searchButton;
    [SerializeField]
    GameObject guildNameResetButton;
    [SerializeField]
    GameObject resultPanel;
    [SerializeField]
    GameObject _tag;
    [SerializeField]
    UISysFontInput guildNameTextBox;
    [SerializeField]
    UISysFontLabel guildNameTitle;
    [SerializeField]
    UISysFontLabel tagTitle;
    [SerializeField]
    UISysFontLabel nodata;
    [SerializeField]
    UISysFontLabel resultTitle;
    [SerializeField]
    UIPageScrollList pagescroll;
    [SerializeField]
    UIDraggablePanel tagscroll;
    [SerializeField]
    GuildApplyList applyListPrefab;
    [SerializeField]
    GuildMemberWindow memberWindowPrefab;
    [SerializeField]
    MypageWindow mypageWindowPrefab;
    [SerializeField]
    GuildDetail guildDetailPrefab;

    /// <summary>
    /// Set when a search is sent. It is cleared only after the current result's relation fetch has
    /// queued all its rows, and while it is true, apply-info replies wait.
    /// </summary>
    private bool guildSearching = false;

    /// <summary>
    /// Incremented on each search result. Async callbacks capture it and quit once it has moved on:
    /// result A captures 1, result B arrives and makes it 2, so A's late row callbacks add nothing.
    /// </summary>
    private int searchGeneration = 0;

    /// <summary>
    /// Copied into the result page list once in Awake, so changing it later does not affect that
    /// list.
    /// </summary>
    public int MaxPerPage = 10;

    /// <summary>
    /// True only for the search sent from Awake. The search button sets it to false for good, and
    /// page changes reuse whatever value it holds.
    /// </summary>
    private bool defaultSearch = true;

    GuildCommonParameterByClient common { get { return GuildCommonParameterByClient.Instance; } }

    /// <summary>
    /// Holds the guild the player has applied to, keyed by ID. It is rebuilt on every apply-info
    /// reply and holds at most one entry.
    /// </summary>
    Dictionary<GuildID, string> applyList = new Dictionary<GuildID, string>();
    GuildApplyListCreator ApplyListCreator
    {
        get;
        set;
    }
    GuildApplyWindow ApplyWindow
    {
        get;
        set;
    }

    /// <summary>
    /// Counts the row fetches SetSearchItem has started whose callbacks have not run yet.
    /// Apply-info processing waits for it to reach zero.
    /// </summary>
    int remainSetSearchItem = 0;

    void Awake()
    {
        if (null == guildSearchResultPrefab)
            Debug.LogError("guildSearchResultPrefa is null");
        if (null == guildSearchTagPrefab)
            Debug.LogError("guildSearchTagPrefab is null");
        if (null == applyListButton)
            Debug.LogError("applyListButton is null");
        if (null == searchButton)
            Debug.LogError("searchButton is null");
        if (null == guildNameResetButton)
            Debug.LogError("guildNameResetButto is null");
        if (null == guildNameTextBox)
            Debug.LogError("guildNameTextBox is null");
        if (null == resultPanel)
            Debug.LogError("resultPanel is null");
        if (null == _tag)
            Debug.LogError("_tag is null");
        if (null == guildNameTitle)
            Debug.LogError("guildNameTitle is null");
        if (null == tagTitle)
            Debug.LogError("tagTitle is null");
        if (null == resultTitle)
            Debug.LogError("resultTitle is null");
        if (null == pagescroll)
            Debug.LogError("pagescroll is null");
        if (null == tagscroll)
            Debug.LogError("tagscroll is null");
        if (null == nodata)
            Debug.LogError("nodata is null");
        if (null == applyListPrefab)
            Debug.LogError("applyListPrefab is null");
        if (null == memberWindowPrefab)
            Debug.LogError("memberWindowPrefab is null");
        if (null == mypageWindowPrefab)
            Debug.LogError("mypageWindowPrefab is null");
        if (null == guildDetailPrefab)
            Debug.LogError("guildDetailPrefab is null");

        // The shared page header supplies the title and a close button that closes this window.
        var parent = gameObject.FindChildObject("GuildPageBase");
        var ui = parent.GetComponent<GuildPageBaseUI>();
        ui.setPageName(common.GetMessage(GuildUseMessageId.MessageID.PageNameSearch));
        ui.onCloseButton += () => Close();

        ApplyListCreator = new GuildApplyListCreator(applyListPrefab);
        ApplyWindow = new GuildApplyWindow();

        // The header's guild name is filled in whenever the cache load completes, independently of
        // the search.
        GuildCache.Load().OnComplete(x => ui.setGuildName(x.Result.guildData.guildName))
            .Start(new CoroutineRunner(this));

        var resultPageList = resultPanel.FindChildAs<UIPageScrollList>("PageScrollList");
        // 検索ボタン
        UIClickListener.Get(searchButton).onClick = delegate
        {
            // Once the user searches explicitly, later page changes also send non-default
            // searches.
            defaultSearch = false;
            SendGmsvRequest_MyApplyInfoAndSearchGuild(0 , defaultSearch);
            if (null != resultPageList)
                resultPageList.ToFirstPage();
        };

        if (resultPageList != null)
        {
            resultPageList.MaxPerPage = MaxPerPage;
            // Every page change sends a new request, so each page's rows come from the server
            // rather than from a local list.
            resultPageList.OnChangedPage += x => SendGmsvRequest_MyApplyInfoAndSearchGuild(x.CurrentPage, defaultSearch);
        }

        // ギルド名の入力制限
        guildNameTextBox.validator += common.GuildNameInputCheck;
        guildNameTextBox.maxChars = common.GuildNameCharacterLimit;

        searchButton.FindChildAs<UISysFontLabel>("Label").Text = common.GetMessage(GuildUseMessageId.MessageID.ButtonSearch);
        applyListButton.FindChildAs<UISysFontLabel>("Label").Text = common.GetMessage(GuildUseMessageId.MessageID.ButtonApplyList);
        guildNameTitle.Text = common.GetMessage(GuildUseMessageId.MessageID.TextGuildName);
        tagTitle.Text = common.GetMessage(GuildUseMessageId.MessageID.TagTitle);
        resultTitle.Text = common.GetMessage(GuildUseMessageId.MessageID.TitleSearchResult);

        // 申請一覧ボタン
        UIClickListener.Get(applyListButton).onClick = delegate {
            ApplyListCreator.ShowGuildApplyList(Close);
        };

        // ギルド名リセットボタン
        UIClickListener.Get(guildNameResetButton).onClick = delegate {
            GuildNameReset();
        };

        nodata.Text = common.GetMessage(GuildUseMessageId.MessageID.SearchNodata);
        nodata.enabled = false;

        // Tags are built before the first request, because the request reads each kind's current
        // selection from the tag items.
        SetTag();
        // Handlers are attached before the initial request so that its replies are received.
        GmClCliAction(true);
        SendGmsvRequest_MyApplyInfoAndSearchGuild(0, defaultSearch);
        // The darkening is cleared in RecvGmsvMyApplyInfoResultInternal once the apply info has
        // been processed.
        common.Waiter.Darken();

        Tutorial();
    }

    protected override void OnDestroy()
    {
        // Stops and detaches so that replies arriving after destruction no longer reach this
        // window.
        StopAllCoroutines();
        GmClCliAction(false);
        base.OnDestroy();
    }

    protected override void OnStack()
    {
        base.OnStack();
        // While another window is stacked on top, replies are not handled here.
        GmClCliAction(false);
    }

    protected override void OnPop()
    {
        base.OnPop();
        GmClCliAction(true);
        // Replies sent while the window was stacked were missed, so the apply info is requested
        // again to refresh the row buttons. The darkening is cleared when that reply arrives.
        CGmClCli.Instance.sendGmsvMyApplyInfoRequest(new GmsvMyApplyInfoRequest());
        common.Waiter.Darken();
    }

    protected override void Update()
    {
        // Runs every frame so the button follows edits to the name box and the tag selections
        // without extra events.
        SearchButtonCheck();
        base.Update();
    }

    // 検索ボタンの可操作状態チェック
    public void SearchButtonCheck()
    {
        bool searchOk = false;
        foreach (Transform child in _tag.FindChildObject("ScrollList", "Grid").transform)
        {
            var item = child.GetComponent<GuildSettingTagItemBySetting>();
            if (null == item)
                continue;
            // Any tag whose messageID differs from this id counts as a chosen filter; GetTagItem
            // also reports this id as an empty selection. For example, four unset tags and an
            // empty name box disable the button.
            if (item.messageID != "001_005_00200")
            {
                searchOk = true;
                break;
            }
        }
        if (searchOk || guildNameTextBox.text != string.Empty)
            searchButton.GetComponent<UILabelButton>().isEnabled = true;
        else
            searchButton.GetComponent<UILabelButton>().isEnabled = false;
    }

    // GmClCliアクションの設定
    void GmClCliAction(bool isAttach)
    {
        if (CGmClCli.Instance != null)
        {
            // Removing first keeps a handler from being added twice when this runs with true more
            // than once (Awake, then OnPop). With false it only detaches.
            CGmClCli.Instance.OnRecvGmsvSearchGuildResult -= RecvGmsvSearchGuildResult;
            CGmClCli.Instance.OnRecvGmsvMyApplyInfoResult -= RecvGmsvMyApplyInfoResult;
            if (isAttach)
            {
                CGmClCli.Instance.OnRecvGmsvSearchGuildResult += RecvGmsvSearchGuildResult;
                CGmClCli.Instance.OnRecvGmsvMyApplyInfoResult += RecvGmsvMyApplyInfoResult;
            }
        }
    }

    // チュートリアル
    void Tutorial()
    {
        if (TutorialFactory.IsPlayerFlag(PlayerFlag.EnableGuildTutorial))
        {
            TutorialFactory.Create(TutorialFactory.TutorialID.GUILDSEARCH).Start(new CoroutineRunner(this));
        }
    }

    // ギルド検索リクエスト送信
    void SendGmsvRequest_MyApplyInfoAndSearchGuild(int viewpage,bool _isDefault)
    {
        // Each kind's value comes from GetTagItem, so unset kinds are sent as empty strings.
        var tagItem = new t_SettingTag
        {
            timing = GetTagItem(e_GuildSettingKind.Timing),
            style = GetTagItem(e_GuildSettingKind.Style),
            pvp = GetTagItem(e_GuildSettingKind.Pvp),
            age = GetTagItem(e_GuildSettingKind.Age)
        };
        CGmClCli.Instance.sendGmsvSearchGuildRequest(new GmsvSearchGuildRequest
        {
            isDefault = _isDefault,
            searchGuildName = guildNameTextBox.FindChildAs<UISysFontLabel>("Label").Text,
            settingTag = tagItem,
            page = (uint)(viewpage == 0 ? 0 : viewpage - 1)
        });
        // Set before the apply-info request goes out, so that reply waits for this search's rows.
        guildSearching = true;
        CGmClCli.Instance.sendGmsvMyApplyInfoRequest(new GmsvMyApplyInfoRequest());
    }

    // ギルド検索結果受信
    void RecvGmsvSearchGuildResult(GmsvSearchGuildResult param)
    {
        // The list is cleared and then sized from the server's total count, not from the number of
        // guilds in this reply.
        pagescroll.Clear();
        pagescroll.MaxCount = (int)param.totalNum;
        // Captured for the relation callback below; SetSearchItem captures the same value.
        var generation = ++searchGeneration;

        if (param.guildInfos.Length == 0)
        {
            nodata.enabled = true;
        }
        else
        {
            nodata.enabled = false;
        }

        MyPageData.Instance.FetchRelationsAsync(param.guildInfos.Select(x => x.masterID))
            .OnComplete(t =>
        {
            // A newer result has arrived, so this one's rows are skipped and guildSearching is
            // left for the newer callback to clear.
            if (generation != searchGeneration)
                return;
            foreach (var g in param.guildInfos)
            {
                var relationColor = CommonParameterLoader.Instance.getColorData(e_CommonParameter_Color.MasterPlayerColor);
                var color = Color.white;
                // The leader's name is tinted only when the relation is the player's own. Unknown
                // IDs fall back to notFriend and stay white.
                if (t.Result.GetOr(g.masterID, Relation.notFriend) == Relation.MyslefRelation)
                    color = relationColor;

                // Each call increments remainSetSearchItem before this loop ends. The counter is
                // therefore above zero by the time guildSearching is cleared below, and the
                // waiting apply-info reply cannot slip through between the two.
                SetSearchItem(pagescroll, g, color);
            }
            guildSearching = false;
        }).RunInGlobalContext();
    }

    // マイギルド申請情報受信
    void RecvGmsvMyApplyInfoResult(GmsvMyApplyInfoResult param)
    {
        // The reply is not processed immediately. The task polls this condition and continues only
        // when no search is in flight and every row callback has run.
        System.Func<bool> condition = () => guildSearching || remainSetSearchItem > 0;
        Task.Empty().WaitWhile(condition).OnComplete(
            _ => RecvGmsvMyApplyInfoResultInternal(param)
        ).Start(new CoroutineRunner(this));
    }

    void RecvGmsvMyApplyInfoResultInternal(GmsvMyApplyInfoResult param)
    {
        // Clears the darkening that accompanies each apply-info request.
        common.WaiterClear();
        applyList.Clear();
        // A guildID of 0 means no pending application, which leaves applyList empty and the apply
        // list button disabled.
        if (param.guildID != 0)
            applyList.Add(param.guildID, param.guildName);
        CheckApplyGuild();
        var button = applyListButton.GetComponent<UILabelButton>();
        if (applyList.Count < 1)
            button.isEnabled = false;
        else
            button.isEnabled = true;
    }

    // ギルド検索結果のセットアップ
    private void SetSearchItem(UIPageScrollList pagescroll, t_GuildInfo x, Color masterNameColor)
    {
        var mypageData = MyPageData.Instance;
        var generation = searchGeneration;
        // Incremented before the async fetch, so the apply-info wait counts this row from the
        // start.
        ++remainSetSearchItem;
        mypageData.FetchMypageDataAsync(x.masterID).OnComplete(mr =>
        {
            // Decremented before the generation and null checks, so stale or failed fetches still
            // release the apply-info wait.
            --remainSetSearchItem;
            if (generation != searchGeneration)
                return;
            // No row is added when the leader's page data comes back null.
            if (mr.Result == null)
                return;
            var sres = pagescroll.AddChild<UIDragPanelContents>(guildSearchResultPrefab);
            if (sres == null)
                return;
            var panel = sres.GetComponent<UIPanel>();
            if (panel != null)
                UnityEngine.Object.Destroy(panel);
            var guildButtonObj = sres.FindChildObject("GuildButton");
            var masterButtonObj = sres.FindChildObject("MasterButton");
            masterButtonObj.FindChildAs<UISysFontLabel>("Label").color = masterNameColor;
            var msUIButton = masterButtonObj.GetComponent<UILabelButton>();
            msUIButton.labelDefaultColor = masterNameColor;
            msUIButton.labelHoverColor = masterNameColor;
            // Unity's Color times a float scales all four channels, so a white name becomes (0.7,
            // 0.7, 0.7, 0.7) when pressed, alpha included.
            msUIButton.labelPressedColor = masterNameColor * 0.7f;
            var memberListButtonObj = sres.FindChildObject("MemberListButton");
            var introductionLabel = sres.FindChildAs<UISysFontLabel>("Introduction", "Label");
            var guildMemberLabel = sres.FindChildAs<UISysFontLabel>("MemberLabel");
            var guildLevelLabel = sres.FindChildAs<UISysFontLabel>("LevelLabel");
            var EntryRequestButton = sres.FindChildObject("EntryRequestButton");
            // Hidden until CheckApplyGuild, which runs after all rows exist, shows it with the
            // apply or cancel state.
            NGUITools.SetActive(EntryRequestButton, false);

            guildButtonObj.FindChildAs<UISysFontLabel>("Label").Text = x.guildName;
            masterButtonObj.FindChildAs<UISysFontLabel>("Label").Text = mr.Result.m_name;
            guildLevelLabel.Text = string.Format(common.GetMessage(GuildUseMessageId.MessageID.TextLevel), x.guildLevel);
            guildMemberLabel.Text = string.Format(common.GetMessage(GuildUseMessageId.MessageID.TextMemberNum), x.memberNum, x.memberMaxNum);
            introductionLabel.Text = x.introduction;
            var uiGuildButton = guildButtonObj.GetComponent<UIGuildButton>();
            if (uiGuildButton != null)
            {
                uiGuildButton.GuildUID = x.guildID;
            }
            memberListButtonObj.FindChildAs<UISysFontLabel>("Label").Text = common.GetMessage(GuildUseMessageId.MessageID.ButtonMember);
            sres.FindChildAs<UISysFontLabel>("MasterLabel").Text = common.GetMessage(GuildUseMessageId.MessageID.TextMaster);

            // These handlers capture this row's guild info x, so each row opens the detail, the
            // member list or the leader's page for its own guild. Each is also handed this
            // window's Close as a callback.
            UIClickListener.Get(guildButtonObj).onClick = y =>
            {
                // ギルド詳細画面へ
                var detailCreator = new GuildDetailCreator(guildDetailPrefab, Close);
                detailCreator.ShowGuildDetail(x.guildID);
            };
            // ギルドメンバーボタン
            UIClickListener.Get(memberListButtonObj).onClick = delegate
            {
                // メンバー一覧ウィンドウへ
                var windowCreator = new GuildMemberWindowCreator(memberWindowPrefab);
                windowCreator.ShowGuildMember(x.guildID, Close);
            };
            // マスターボタン
            UIClickListener.Get(masterButtonObj).onClick = delegate
            {
                var windowCreator = new MypageWindowCreator(mypageWindowPrefab);
                windowCreator.ShowMyPage(x.masterID, Close);
            };
        }).Start(new CoroutineRunner(this));
    }

    // 申請ギルドかどうかチェック
    void CheckApplyGuild()
    {
        // Both dialogs finish by requesting the apply info again. That reply runs this method once
        // more and redraws every row's button.
        System.Action UpdateApply = delegate{
            CGmClCli.Instance.sendGmsvMyApplyInfoRequest(new GmsvMyApplyInfoRequest());
            common.Waiter.Darken();
        };

        // Walks the rows that SetSearchItem added. Guilds skipped for missing page data have no
        // row here.
        foreach(Transform t in pagescroll.FindChildObject("ScrollList", "Grid").transform){
            var buttonLabelObj = t.FindChildObject("EntryRequestButton");
            NGUITools.SetActive(buttonLabelObj, true);
            var guildID   = t.FindChildAs<UIGuildButton>("GuildButton").GuildUID;
            var guildName = t.FindChildAs<UISysFontLabel>("GuildButton","Label").Text;
            // 申請していない
            if(applyList.ContainsKey(guildID) == false){
                // State 0 with the apply text marks a guild the player has not applied to; state 1
                // with the cancel text marks the pending one.
                buttonLabelObj.FindChildAs<UIStateSprite>("Background").State = 0;
                buttonLabelObj.FindChildAs<UISysFontLabel>("Label").Text = common.GetMessage(GuildUseMessageId.MessageID.ButtonApplyEntry);
                // 申請ボタン
                UIClickListener.Get(buttonLabelObj).onClick = delegate {
                    System.Action handleApplyResult = () => UpdateApply();
                    ApplyWindow.OpenApplyEntryWindow(guildID, handleApplyResult);
                };

            }
            // 申請中だった
            else{
                buttonLabelObj.FindChildAs<UIStateSprite>("Background").State = 1;
                buttonLabelObj.FindChildAs<UISysFontLabel>("Label").Text = common.GetMessage(GuildUseMessageId.MessageID.ButtonApplyCancel);
                // 取り消しボタン
                UIClickListener.Get(buttonLabelObj).onClick = delegate {
                    System.Action handleCancelResult = () => UpdateApply();
                    // guildID and guildName are declared inside the loop body, so each button's
                    // closure keeps its own row's values.
                    ApplyWindow.OpenApplyCancelWindow(guildID, guildName, handleCancelResult);
                };
            }
        }
    }

    // ギルド名入力欄リセット
    void GuildNameReset(){

        // Asks for confirmation before clearing the name box. Both buttons close the dialog, and
        // only the first clears the text.
        var param = new CommonWindow.BasicDialogCreateParam {
            parent = MainScene.Instance.Anchor.gameObject,
            offsetZ = -300f,
            title = common.GetMessage(GuildUseMessageId.MessageID.TextAffirmation),
            mainText = common.GetMessage(GuildUseMessageId.MessageID.TextDeleteInputGuildName),

            buttons = new[]{
                new CommonWindow.ButtonCreateParam{
                    text = common.GetMessage(GuildUseMessageId.MessageID.ButtonTrue),
                    onButtonClicked = (CommonWindow w)=>
                    {
                        guildNameTextBox.text = string.Empty;
                        w.CloseDestroyDialogBackground();
                    }
                },
                new CommonWindow.ButtonCreateParam{
                    text = common.GetMessage(GuildUseMessageId.MessageID.ButtonFalse),
                    onButtonClicked = (CommonWindow w)=>
                    {
                        w.CloseDestroyDialogBackground();
                    }
                },
            }.ToList()
        };
        CommonWindow.CreateAsync(param).Start(new CoroutineRunner(this));
    }

    // タグのセットアップ
    void SetTag(){
        var grid = tagscroll.FindChildAs<UIGrid>("Grid");
        SetTagItem(e_GuildSettingKind.Timing);
        SetTagItem(e_GuildSettingKind.Style);
        SetTagItem(e_GuildSettingKind.Pvp);
        SetTagItem(e_GuildSettingKind.Age);
        // Reposition runs once, after all four tag items exist.
        grid.Reposition();
    }
    void SetTagItem(e_GuildSettingKind kind){
        var grid = tagscroll.FindChildAs<UIGrid>("Grid");
        // Creates one tag item per kind, starting with no selection (an empty message id).
        var obj = guildSearchTagPrefab.InstantiateAsChildOf(grid.gameObject);
        obj.GetComponent<GuildSettingTagItemBySetting>().Set(kind, string.Empty);
        obj.transform.localPosition += new Vector3(0, 0, -1);
        obj.RemovePanel();
    }

    /// <summary>
    /// Sets the selection on every tag item of the given kind and skips children without the tag
    /// component. SearchButtonCheck picks up the change on the next frame.
    /// </summary>
    public void UpdateTagItem(e_GuildSettingKind kind , string messageid)
    {
        foreach (Transform child in _tag.FindChildObject("ScrollList", "Grid").transform)
        {
            var item = child.GetComponent<GuildSettingTagItemBySetting>();
            if (null == item)
                continue;
            if (kind == item.kind)
            {
                item.messageID = messageid;
            }
        }
    }
    private string GetTagItem(e_GuildSettingKind kind)
    {
        foreach (Transform child in _tag.FindChildObject("ScrollList", "Grid").transform)
        {
            var item = child.GetComponent<GuildSettingTagItemBySetting>();
            if (null == item)
                continue;
            if (kind == item.kind)
            {
                // Only the first item of a kind is consulted. If its id is the unset id, the
                // result is an empty string, the same as for a kind with no tag item.
                if ("001_005_00200" == item.messageID)
                    break;
                return item.messageID;
            }
        }
        return string.Empty;
    }
}
