/*
 * A window with three ranking tabs, in-session, personal and history, each backed by its own view.
 * Awake hooks tab clicks to the colliders on the parents of the tab sprites, wires the close
 * button, sets the page title, and fills in the guild name once the guild cache has loaded.
 * Switching tabs disables the other two views, sets their sprites to state 0, then enables the
 * chosen view, gives it this window as ParentWindow, sets its sprite to 1 and refreshes its list.
 * Hidden and Show move the whole window off to one side and back, so Show needs an earlier Hidden.
 */
using SolteRex;
using UnityEngine;

/// <summary>
/// 団ランキング一覧
/// </summary>
public class GuildRankingList : Window
{
    [SerializeField]
    private GuildPageBaseUI baseUI = null;
    
    [SerializeField]
    private GuildRankingListInSessionView insessionView = null;

    [SerializeField]
    private GuildRankingListPersonalView personalView = null;

    [SerializeField]
    private GuildRankingListHistoryView historyView = null;
    
    [SerializeField]
    private UIStateSprite insessionTabButton = null;

    [SerializeField]
    private UIStateSprite personalTabButton = null;

    [SerializeField]
    private UIStateSprite historyTabButton = null;

    /// <summary>
    /// This stays null until Hidden has run; Show reads its Value.
    /// </summary>
    private Vector3? hiddenPrevLocalPos = null;

    /// <summary>
    /// It starts as Unknown so that the in-session tab call from Start gets past the repeat guard.
    /// </summary>
    private TabType currentTab = TabType.Unknown;


    #region Unity標準処理

    /// <summary>
    /// Records which tab is active; it is compared at the top of each tab handler.
    /// </summary>
    public enum TabType
    {
        Unknown,
        InSession,  /// 開催中
        Personal,   /// 個人
        History,    /// 過去
    }

    /// <summary>
    /// OnDestroyイベント
    /// </summary>
    protected override void OnDestroy()
    {
        base.OnDestroy();
    }

    /// <summary>
    /// 初期化
    /// </summary>
    private void Awake()
    {
        // 安全チェック
        if (baseUI == null) Debug.LogError("baseUI is null");
        if (insessionView == null) Debug.LogError("insessionView is null");
        if (personalView == null) Debug.LogError("personalView is null");
        if (historyView == null) Debug.LogError("historyView is null");
        if (insessionTabButton == null) Debug.LogError("insessionTabButton is null");
        if (personalTabButton == null) Debug.LogError("personalTabButton is null");
        if (historyTabButton == null) Debug.LogError("historyTabButton is null");

        // The click targets are the BoxColliders on the parents of the tab sprites, not the
        // sprites themselves.
        var insessionCollider = insessionTabButton.transform.parent.GetComponent<BoxCollider>();
        var personalCollider = personalTabButton.transform.parent.GetComponent<BoxCollider>();
        var historyCollider = historyTabButton.transform.parent.GetComponent<BoxCollider>();

        if (insessionCollider == null) Debug.LogError("insessionCollider is null");
        if (personalCollider == null) Debug.LogError("personalCollider is null");
        if (historyCollider == null) Debug.LogError("historyCollider is null");

        // The tutorial for this window is requested when the window wakes.
        TutorialFactory.CreateAndRun(TutorialFactory.TutorialID.GUILDRANKING_WINDOW);

        UIClickListener.Get(insessionCollider.gameObject).onClick += OnClickInSessionTab;
        UIClickListener.Get(personalCollider.gameObject).onClick += OnClickPersonalTab;
        UIClickListener.Get(historyCollider.gameObject).onClick += OnClickHistoryTab;

        baseUI.onCloseButton += () => Close();
        baseUI.setPageName(Message.RankingList);

        // The guild name is set only in the completion callback, so until the load finishes the
        // header shows just the page name.
        GuildCache.Load().OnComplete(x => baseUI.setGuildName(x.Result.guildData.guildName)).Start(new CoroutineRunner(this));
    }

    /// <summary>
    /// Startイベント
    /// </summary>
    private void Start()
    {
        // Null is passed because the tab handlers do not use their argument.
        OnClickInSessionTab(null);

        // The personal view is refreshed here even though the in-session tab is the one shown.
        personalView.UpdateList();
    }

    public void Hidden()
    {
        // The position is saved before moving, and the window is then pushed 3000 units along x
        // while its z is kept.
        this.hiddenPrevLocalPos = this.transform.localPosition;
        this.transform.localPosition = new Vector3(3000, 0, this.transform.localPosition.z);
    }

    public void Show()
    {
        if (this.hiddenPrevLocalPos == null) Debug.LogError("hiddenPrevLocalPos is null");
        // The saved position is not cleared, so calling Show again returns to the same place.
        this.transform.localPosition = this.hiddenPrevLocalPos.Value;
    }

    #endregion

    public void Setup()
    {

    }

    private static class Message
    {
        static MessageDataSheet _GILDSheet = null;
        public static MessageDataSheet GILDSheet
        {
            get
            {
                // The sheet is looked up on first access and then reused.
                _GILDSheet = _GILDSheet ?? MessageDataLoader.Instance.FindSheet(MessageDataSheetNames.GILD);
                return _GILDSheet;
            }
        }
        static string GILDStr(uint upper, uint middle, uint lower)
        {
            return GILDSheet.GetString(new MessageDataId(upper, middle, lower));
        }

        public static string RankingList { get { return GILDStr(1, 8, 7); } }
    }

    // 開催中ボタン
    private void OnClickInSessionTab(GameObject obj)
    {
        // Clicking the tab that is already active does nothing, which avoids a second list
        // request.
        if (this.currentTab == TabType.InSession) return;
        this.currentTab = TabType.InSession;

        // A chained assignment turns off both of the other views in one statement.
        this.personalView.isEnabled = this.historyView.isEnabled = false;
        this.personalTabButton.State = this.historyTabButton.State = 0;

        this.insessionView.isEnabled = true;
        // The view gets this window so it can hide it when it opens another screen.
        this.insessionView.ParentWindow = this;

        this.insessionTabButton.State = 1;
        this.insessionView.UpdateList();
    }

    // 個人のボタン
    private void OnClickPersonalTab(GameObject obj)
    {
        if (this.currentTab == TabType.Personal) return;
        this.currentTab = TabType.Personal;

        this.insessionView.isEnabled = this.historyView.isEnabled = false;
        this.insessionTabButton.State = this.historyTabButton.State = 0;
        
        this.personalView.isEnabled = true;
        this.personalView.ParentWindow = this;

        this.personalTabButton.State = 1;
        this.personalView.UpdateList();
    }

    // 過去のボタン
    private void OnClickHistoryTab(GameObject obj)
    {
        if (this.currentTab == TabType.History) return;
        this.currentTab = TabType.History;

        this.insessionView.isEnabled = this.personalView.isEnabled = false;
        this.insessionTabButton.State = this.personalTabButton.State = 0;

        this.historyView.isEnabled = true;
        this.historyView.ParentWindow = this;

        this.historyTabButton.State = 1;
        this.historyView.UpdateList();

        // This tutorial is requested each time the history tab becomes active; the guard above
        // stops repeat clicks from requesting it again.
        TutorialFactory.CreateAndRun(TutorialFactory.TutorialID.PASTGUILDRANKING_WINDOW);
    }
}
