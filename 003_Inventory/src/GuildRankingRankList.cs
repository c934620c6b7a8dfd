/*
 * Window showing one guild ranking's leaderboard: the ranking name and period, a scrollable list
 * of top rankers and rankers around the player's guild, and a fixed row for the player's own
 * guild. InstantiateShow clones the prefab, records the window to restore, and calls Setup. Setup
 * fills the labels, pushes a darkening overlay and runs the contents selector's Load as a task.
 * When the task completes, it pops the overlay, sets up UIRanking with the counts, fills the
 * own-guild row and scrolls to the player's area. Rows are filled as they enter the grid through
 * the selector, and closing the window shows the hidden list window again.
 */
using UnityEngine;
using SolteRex;
using Aiming.IteratorTasks;

/// <summary>
/// ギルドランキング順位表示画面
/// </summary>
public class GuildRankingRankList : Window
{
    [SerializeField]
    GuildPageBaseUI baseUI;
    [SerializeField]
    UIRanking ranking;
    [SerializeField]
    UISysFontLabel nodataLabel;
    
    [SerializeField]
    BoxCollider selfButton;
    [SerializeField]
    UISysFontLabel selfLabel;
    [SerializeField]
    BoxCollider topButton;
    [SerializeField]
    UISysFontLabel topLabel;
    [SerializeField]
    UIPrefabEstablisher ownRankListItem;
    [SerializeField]
    UISysFontLabel rankingNameLabel;
    [SerializeField]
    UISysFontLabel periodLabel;

    /// <summary>
    /// Does all data work for this window. Its Load must finish before GetRankInformation or
    /// SetOwnItem can return the loaded rankers.
    /// </summary>
    [SerializeField]
    GuildRankingRankListContentsSelectorBase contentsSelector;

    GuildCommonParameterByClient common {
        get {
            return GuildCommonParameterByClient.Instance;
        }
    }
    /// <summary>
    /// Set only by InstantiateShow and used by OnClose. A window created any other way has no
    /// window to restore when it closes.
    /// </summary>
    GuildRankingList HiddenWindow { get; set; }

    /// <summary>
    /// Same lazy, cached sheet lookup as the list view's messages. RankingStartEnd is a format
    /// string that receives the start and end times in Setup.
    /// </summary>
    static class Message {
        static MessageDataSheet _GILDSheet = null;
        static readonly MessageDataId selfMessageId = new MessageDataId(1, 8, 11);
        static readonly MessageDataId topMessageId = new MessageDataId(1, 8, 12);
        static readonly MessageDataId rankingStartEndMessageId = new MessageDataId(1, 8, 13);

        public static MessageDataSheet GILDSheet{
            get {
                _GILDSheet = _GILDSheet ?? MessageDataLoader.Instance.FindSheet(MessageDataSheetNames.GILD);
                return _GILDSheet;
            }
        }
        static string GILDStr(MessageDataId id){
            return GILDSheet.GetString(id);
        }

        public static string Self{
            get{
                return GILDStr(selfMessageId);
            }
        }
        public static string Top{
            get{
                return GILDStr(topMessageId);
            }
        }
        public static string RankingStartEnd{
            get{
                return GILDStr(rankingStartEndMessageId);
            }
        }
    }

    DarkenStack darken;

    #region MonoBehaviour

    void Awake() {
        if (baseUI == null) {
            Debug.LogError("baseUI is null");
        }
        if (ranking == null) {
            Debug.LogError("ranking is null");
        }
        if (nodataLabel == null) {
            Debug.LogError("nodataLabel is null");
        }
        if (selfButton == null) {
            Debug.LogError("selfButton is null");
        }
        if (selfLabel == null) {
            Debug.LogError("selfLabel is null");
        }
        if (topButton == null) {
            Debug.LogError("topButton is null");
        }
        if (topLabel == null) {
            Debug.LogError("topLabel is null");
        }
        if (ownRankListItem == null) {
            Debug.LogError("ownRankListItem is null");
        }
        if (rankingNameLabel == null) {
            Debug.LogError("rankingNameLabel is null");
        }
        if (periodLabel == null) {
            Debug.LogError("periodLabel is null");
        }

        // The overlay brackets the ranker load in Setup, and a timeout returns the game to the
        // title screen.
        darken = new DarkenStack(common.Waiter);
        darken.OnTimeout += _ => MainSystem.Instance.ReturnTitleByTimeouted();

        baseUI.onCloseButton += () => {
            Close(null);
        };

        // The guild name header fills in asynchronously, whenever the guild cache finishes
        // loading.
        GuildCache.Load().OnComplete(x => {
            baseUI.setGuildName(x.Result.guildData.guildName);
        }).Start(new CoroutineRunner(this));

        UIClickListener.Get(topButton.gameObject).onClick += (_) => {
            ranking.ScrollToTopInternal();
        };
        UIClickListener.Get(selfButton.gameObject).onClick += (_) => {
            ranking.ScrollToAroundMineInternal();
        };

        // Press handlers tint a button's label while it is held and restore white on release.
        UIClickListener.Get(topButton.gameObject).onPress += OnPressToChangeColorForTopButton;
        UIClickListener.Get(selfButton.gameObject).onPress += OnPressToChangeColorForSelfButton;

        selfLabel.Text = Message.Self;
        topLabel.Text = Message.Top;

        // UIRanking raises this for each row that comes into view, and the selector fills that row
        // from its sorted results.
        ranking.OnEnterGridItemInternalAction += contentsSelector.OnEnterGridItem;
    }
    #endregion

    void Start() {
    }

    /// <summary>
    /// Called on the prefab. The clone, not the prefab, receives HiddenWindow and the Setup data,
    /// and the clone is returned.
    /// </summary>
    public GuildRankingRankList InstantiateShow(GameObject parent, GuildRankingList hiddenWindow, GuildRankingDataForClient rankingData, string tagName){
        var window = this.InstantiateAsChildOf(parent);
        window.HiddenWindow = hiddenWindow;
        window.Setup(rankingData, tagName);
        return window;
    }

    void Setup(GuildRankingDataForClient rankingData, string tagName){
        var clockSynchronizer = MainSystem.Instance.ClockSynchronizer;

        rankingNameLabel.Text = rankingData.GetRankingName();
        // Start and end times are first converted with the clock synchronizer's GetServerTime,
        // then formatted into the period label.
        periodLabel.Text = string.Format(Message.RankingStartEnd,
            clockSynchronizer.GetServerTime(rankingData.startingTime).ToDisplayString(),
            clockSynchronizer.GetServerTime(rankingData.endTime).ToDisplayString());
        baseUI.setPageName(tagName);

        darken.Push();

        var task = new Task(contentsSelector.Load(rankingData));
        task.OnComplete(t => {
            darken.Pop();

            var info = contentsSelector.GetRankInformation();
            // Empty only when both lists are empty. For example, 0 top rankers and 3 around the
            // player still shows rows and hides the label.
            ListEmpty = info.TopRankersCount <= 0 && !(info.AroundMineRankersCount > 0);

            // The self index is -1 when the player's guild is not in the around-mine list.
            ranking.SetUp(info.TopRankersCount, info.AroundMineRankersCount, info.SelfIndexInAroundMineRanking);
            contentsSelector.SetOwnItem(ownRankListItem.GetGameObject());

            ranking.ScrollToAroundMineInternal();
        });
        // The task runs as a coroutine of this window, so it stops if the window is destroyed
        // before the load finishes.
        StartCoroutine(task);
    }

    void OnPressToChangeColorForTopButton(GameObject go, bool pressed) {
        if (pressed) {
            topLabel.color = CommonParameterLoader.Instance.getColorData(e_CommonParameter_Color.E_GUILD_RANKING_BUTTON_TEXT);
        } else {
            topLabel.color = Color.white;
        }
    }
    
    void OnPressToChangeColorForSelfButton(GameObject go, bool pressed) {
        if (pressed) {
            selfLabel.color = CommonParameterLoader.Instance.getColorData(e_CommonParameter_Color.E_GUILD_RANKING_BUTTON_TEXT);
        } else {
            selfLabel.color = Color.white;
        }
    }

    protected bool ListEmpty {
        set {
            nodataLabel.enabled = value;
        }
    }

    /// <summary>
    /// Restores the list window hidden when this window was opened.
    /// </summary>
    protected override void OnClose() {
        HiddenWindow.Show();
    }
}
