/*
 * Window that lists PvP contest rankings. InstantiateShow creates a copy under a parent, stores
 * the viewed character and the detail window on it, and Setup sends a ranking request and pushes a
 * DarkenStack entry. The reply handler pops the entry, stores the top rankers and the entries
 * around the viewed character, and passes their counts to UIRanking. It also fills the period
 * label and the fixed own-rank row, then scrolls to the viewed character. Grid rows are filled
 * when UIRanking raises OnEnterGridItemInternalAction, and clicking a name opens that character's
 * my page.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SolteRex;
using UnityEngine;
using Color = UnityEngine.Color;

public class PvPRankingRankList : Window
{
    [SerializeField]
    private PvPRankingRankListItem listItemPrefab;

    [SerializeField]
    private UIRanking ranking;

    [SerializeField]
    private UISysFontLabel nodataLabel;

    [SerializeField]
    private BoxCollider closeButton;

    [SerializeField]
    private BoxCollider selfButton;

    [SerializeField]
    private UISysFontLabel selfLabel;

    [SerializeField]
    private BoxCollider topButton;

    [SerializeField]
    private UISysFontLabel topLabel;

    [SerializeField]
    private UIPrefabEstablisher ownRankListItem;

    [SerializeField]
    private UISysFontLabel rankingNameLabel;

    [SerializeField]
    private UISysFontLabel periodLabel;

    [SerializeField]
    private MypageWindow mypageWindowPrefab;

    /// <summary>
    /// Pushed while the ranking request is pending and popped by its reply; a timeout of its waiter
    /// sends the game back to the title.
    /// </summary>
    private DarkenStack darken;

    /// <summary>
    /// Schedule found for the reply's schedule id; when it is null, rows fall back to the Usual
    /// contest kind.
    /// </summary>
    private PvPScheduleContestCli cacheScheduleData;

    /// <summary>
    /// Finds the PVP_ sheet on first access and caches it; a null result is not cached, so the
    /// lookup repeats on the next access.
    /// </summary>
    private static class Message
    {
        private static MessageDataSheet _PVP_Sheet = null;

        public static MessageDataSheet PVP_Sheet
        {
            get
            {
                _PVP_Sheet = _PVP_Sheet ?? MessageDataLoader.Instance.FindSheet(MessageDataSheetNames.PVP_);
                return _PVP_Sheet;
            }
        }

        private static readonly MessageDataId selfMessageId = new MessageDataId(4u, 3u, 4u);

        private static readonly MessageDataId topMessageId = new MessageDataId(4u, 3u, 5u);

        private static readonly MessageDataId rankingStartEndMessageId = new MessageDataId(4u, 3u, 6u);

        private static string PVP_Str(MessageDataId id)
        {
            return PVP_Sheet.GetString(id);
        }

        public static string Self
        {
            get
            {
                return PVP_Str(selfMessageId);
            }
        }

        public static string Top
        {
            get
            {
                return PVP_Str(topMessageId);
            }
        }

        public static string RankingStartEnd
        {
            get
            {
                return PVP_Str(rankingStartEndMessageId);
            }
        }
    }

    /// <summary>
    /// Replaced wholesale by the reply. UIRanking receives only their counts, and row callbacks
    /// index into them, so they must match the counts passed to SetUp.
    /// </summary>
    private List<PvPContestPointRanker> resultTopRankers = new List<PvPContestPointRanker>();

    private List<PvPContestPointRanker> resultAroundMine = new List<PvPContestPointRanker>();

    private GuildCommonParameterByClient common
    {
        get
        {
            return GuildCommonParameterByClient.Instance;
        }
    }

    /// <summary>
    /// Set on the new copy by InstantiateShow; the reply handler looks for this id in the
    /// around-mine list to pick the default row.
    /// </summary>
    private CharacterUID ViewCharacterUID
    {
        get;
        set;
    }

    /// <summary>
    /// The window that opened this list; it is shown again on close, or destroyed when a my page is
    /// opened from a row.
    /// </summary>
    private PvPRatingDetailWindow DetailWindow
    {
        get;
        set;
    }

    /// <summary>
    /// Missing inspector references are only logged; Awake goes on to wire the handlers.
    /// </summary>
    private void Awake()
    {
        if (listItemPrefab == null)
        {
            Debug.LogError("listItemPrefab is null");
        }
        if (nodataLabel == null)
        {
            Debug.LogError("nodataLabel is null");
        }
        if (ranking == null)
        {
            Debug.LogError("ranking is null");
        }
        if (selfButton == null)
        {
            Debug.LogError("selfButton is null");
        }
        if (selfLabel == null)
        {
            Debug.LogError("selfLabel is null");
        }
        if (topButton == null)
        {
            Debug.LogError("topButton is null");
        }
        if (topLabel == null)
        {
            Debug.LogError("topLabel is null");
        }
        if (ownRankListItem == null)
        {
            Debug.LogError("ownRankListItem is null");
        }
        if (rankingNameLabel == null)
        {
            Debug.LogError("rankingNameLabel is null");
        }
        if (periodLabel == null)
        {
            Debug.LogError("periodLabel is null");
        }
        darken = new DarkenStack(common.Waiter);
        darken.OnTimeout += _ =>
        {
            MainSystem.Instance.ReturnTitleByTimeouted();
        };
        UIClickListener.Get(closeButton.gameObject).onClick += _ =>
        {
            Close(null);
        };
        UIClickListener.Get(topButton.gameObject).onClick += _ =>
        {
            ranking.ScrollToTopInternal();
        };
        UIClickListener.Get(selfButton.gameObject).onClick += _ =>
        {
            ranking.ScrollToAroundMineInternal();
        };
        // The press handlers only recolor the labels; the click handlers above do the scrolling.
        UIClickListener.Get(topButton.gameObject).onPress += OnPressToChangeColorForTopButton;
        UIClickListener.Get(selfButton.gameObject).onPress += OnPressToChangeColorForSelfButton;
        selfLabel.Text = Message.Self;
        topLabel.Text = Message.Top;
        ranking.OnEnterGridItemInternalAction += OnEnterGridItemInternal;
    }

    private void Start()
    {
    }

    public PvPRankingRankList InstantiateShow(GameObject parent, PvPRatingDetailWindow detailWindow, CharacterUID viewCharacterUID, PvPScheduleId scheduleId, string contestName)
    {
        // Called on the prefab: all state is set on the new copy iThis, not on this, and the copy
        // is returned to the caller.
        PvPRankingRankList iThis = this.InstantiateAsChildOf(parent);
        iThis.ViewCharacterUID = viewCharacterUID;
        iThis.DetailWindow = detailWindow;
        iThis.Setup(viewCharacterUID, scheduleId, contestName);
        return iThis;
    }

    private void Setup(CharacterUID viewCharacterUID, PvPScheduleId scheduleId, string contestName)
    {
        rankingNameLabel.Text = contestName;
        // The period stays blank until the reply fills it.
        periodLabel.Text = string.Empty;
        // The handler is attached before the request is sent and detaches itself on the first
        // reply it gets.
        CGmClCli.Instance.OnRecvGmsvPvPContestRankingRankers += RecvGmsvPvPContestRankingRankers;
        CGmClCli.Instance.sendGmsvRequestPvPContestRankingRankers(new GmsvRequestPvPContestRankingRankers
        {
            viewCharacterUID = viewCharacterUID,
            scheduleId = scheduleId
        });
        // Matched by the Pop in the reply handler.
        darken.Push();
    }

    private void RecvGmsvPvPContestRankingRankers(GmsvPvPContestRankingRankers param)
    {
        // Detaching first means a later reply does not run this handler again.
        CGmClCli.Instance.OnRecvGmsvPvPContestRankingRankers -= RecvGmsvPvPContestRankingRankers;
        darken.Pop();
        // The no-data label shows only when both lists are empty.
        ListEmpty = !param.topRankers.Any() && !param.aroundMine.Any();
        resultTopRankers = param.topRankers.ToList();
        resultAroundMine = param.aroundMine.ToList();
        // Index of the viewed character in the around-mine list, or -1 if it is absent. For
        // example, with aroundMine [A, B, viewer, C] the index is 2. A value of -1 is logged and
        // still passed to SetUp.
        int defaultSelectIndex = -1;
        for (int i = 0; i < resultAroundMine.Count; i++)
        {
            if (resultAroundMine[i].characterUID == ViewCharacterUID)
            {
                defaultSelectIndex = i;
                break;
            }
        }
        if (defaultSelectIndex == -1)
        {
            Debug.LogError("Can't find ViewCharacter in resultAroundMine list");
        }
        ranking.SetUp(resultTopRankers.Count, resultAroundMine.Count, defaultSelectIndex);

        var clockSync = MainSystem.Instance.ClockSynchronizer;
        var beginDate = clockSync.GetServerTime(param.beginDate);
        var endDate = clockSync.GetServerTime(param.endDate);
        // RankingStartEnd is a format string that takes begin year, month, day and end year,
        // month, day as arguments 0 to 5.
        periodLabel.Text = string.Format(Message.RankingStartEnd, beginDate.Year, beginDate.Month, beginDate.Day, endDate.Year, endDate.Month, endDate.Day);
        cacheScheduleData = PvPScheduleLoader.Instance.Find(param.scheduleId);
        PvPContestKind kind = this.cacheScheduleData != null ? this.cacheScheduleData.Kind : PvPContestKind.Usual;
        // Matched against the viewer id carried in the reply, not against the ViewCharacterUID
        // property.
        var ownRanker = param.aroundMine.FirstOrDefault(y => y.characterUID == param.viewCharacterUID);
        if (ownRanker != null)
        {
            PvPRankingRankListItem ownListItem = ownRankListItem.GetGameObject().GetComponent<PvPRankingRankListItem>();
            ownListItem.RemovePanel();
            ownListItem.Setup(ownRanker, kind, selfItem: true);
            // Removing the handler before adding it keeps one subscription if the reply handler
            // runs more than once on the same row.
            ownListItem.OnClickCharacterName -= OnClickCharacterNameInternal;
            ownListItem.OnClickCharacterName += OnClickCharacterNameInternal;
        }
        else
        {
            Debug.LogWarning("ownRanker is null");
            // With the viewer missing from the list, the own row shows zero points and a D-rank
            // icon; SetNullForOwn loads the name and level separately.
            PvPRankingRankListItem ownListItem = ownRankListItem.GetGameObject().GetComponent<PvPRankingRankListItem>();
            ownListItem.SetNullForOwn(param.viewCharacterUID, kind);
            ownListItem.OnClickCharacterName -= OnClickCharacterNameInternal;
            ownListItem.OnClickCharacterName += OnClickCharacterNameInternal;
        }
        ranking.ScrollToAroundMineInternal();
    }

    private void OnEnterGridItemInternal(UIRanking.ListType listType, int index, GameObject go)
    {
        // The GameObject comes from UIRanking; index points into the list named by listType.
        PvPRankingRankListItem element = go.GetComponent<PvPRankingRankListItem>();
        if (element == null)
        {
            Debug.LogError("go:" + go.name + " type != PvPRankingRankListItem");
            return;
        }
        element.RemovePanel();
        PvPContestKind kind = this.cacheScheduleData != null ? this.cacheScheduleData.Kind : PvPContestKind.Usual;
        switch (listType)
        {
            case UIRanking.ListType.TopRankers:
                element.Setup(resultTopRankers[index], kind); break;
            case UIRanking.ListType.AroundMine:
                element.Setup(resultAroundMine[index], kind); break;
        }
        // Remove then add, so a GameObject passed here more than once stays subscribed only once.
        element.OnClickCharacterName -= OnClickCharacterNameInternal;
        element.OnClickCharacterName += OnClickCharacterNameInternal;
    }

    private void OnClickCharacterNameInternal(CharacterUID cuid)
    {
        ShowMyPage(cuid);
    }

    private void ShowMyPage(CharacterUID uid)
    {
        // The my page is created beside this window under the same parent and moved 10 units along
        // negative z.
        var mypage = mypageWindowPrefab.InstantiateAsChildOf(transform.parent.gameObject);
        mypage.transform.localPosition += Vector3.back * 10.0f;
        // The coroutine runs on the my page object rather than on this window, which is closed on
        // the next line.
        mypage.StartCoroutine(mypage.ShowPageAsync(uid));
        Close(mypage);
        if (DetailWindow != null)
        {
            var win = DetailWindow;
            // The property is cleared before the window is destroyed, so nothing in this class
            // reaches the destroyed window through it afterwards.
            DetailWindow = null;
            Destroy(win.transform.gameObject);
        }
    }

    // 下部のボタン（戻る自分の順位）の文字色の変更
    private void OnPressToChangeColorForTopButton(GameObject go, bool pressed)
    {
        // Pressing shows the YELLOW_1 color from the common parameters; releasing always restores
        // white.
        if (pressed)
        {
            topLabel.color = CommonParameterLoader.Instance.getColorData(e_CommonParameter_Color.YELLOW_1);
        }
        else
        {
            topLabel.color = Color.white;
        }
    }
    private void OnPressToChangeColorForSelfButton(GameObject go, bool pressed)
    {
        if (pressed)
        {
            selfLabel.color = CommonParameterLoader.Instance.getColorData(e_CommonParameter_Color.YELLOW_1);
        }
        else
        {
            selfLabel.color = Color.white;
        }
    }


    /// <summary>
    /// Write-only: true shows the no-data label and false hides it.
    /// </summary>
    protected bool ListEmpty
    {
        set { nodataLabel.enabled = value; }
    }

    /// <summary>
    /// Shows the detail window again unless ShowMyPage has already cleared it.
    /// </summary>
    protected override void OnClose()
    {
        if (DetailWindow != null)
        {
            DetailWindow.Show();
        }
    }
}
