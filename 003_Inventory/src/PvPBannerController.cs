/*
 * Drives the town PvP contest banner: it builds a time-ordered list of contest entries from the
 * PvPSchedule cache, shows them through two recycled banner items that a SingleBannerController
 * scrolls between, and keeps an open/closed state frame and label in step with the shown entry.
 * Awake wires the events and the two banners, Start destroys the object outside town,
 * ScheduleRefresh rebuilds the list on each schedule notification, and Update drops expired
 * entries every 10 seconds. When any listed contest is open now, stepping moves between open
 * entries only; otherwise it cycles through all entries. The static Hide flag is shared by every
 * instance and toggles their panels.
 */
using SolteRex;
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

/// <summary>
/// PvPバナー表示制御コントローラ
/// </summary>
public class PvPBannerController : MonoBehaviour
{
    //============================================================
    // static
    //============================================================
    /// <summary>
    /// シーン検査
    /// </summary>
    public static bool ShowableBanner {
        // Start reads this to destroy the banner whenever MainScene.IsTown() is false.
        get { return MainScene.IsTown(); }
    }
    
    /// <summary>
    /// Static, so one flag covers every PvPBannerController instance.
    /// </summary>
    private static bool _Hide;
    
    /// <summary>
    /// The setter stores the flag and then turns each UIPanel under every controller below the main
    /// anchor on or off; if there is no MainScene or anchor, only the flag changes. Writing Hide =
    /// Hide re-applies this rule after the entry list changes, which ScheduleRefresh, RemoveData
    /// and OnEmptyItems rely on.
    /// </summary>
    public static bool Hide {
        get {
            return _Hide;
        }
        
        set {
            _Hide = value;
            
            MainScene main = MainScene.Instance;
            if(null == main) return;
            
            UIAnchor anchor = main.Anchor;
            if(null == anchor) return;
            
            PvPBannerController[] controllers = anchor.GetComponentsInChildren<PvPBannerController>();
            controllers.ForEach(b => {
                // Panels are shown only when not hidden and the controller has entries; for
                // example, value false with 3 entries gives true, and value false with 0 entries
                // gives false.
                bool toggle = !value && 0 < b.Datas.Count;
                b.GetComponentsInChildren<UIPanel>()
                 .ForEach(p => p.enabled = toggle)
                 ;
            });
        }
    }
    
    //============================================================
    // unity messages
    //============================================================
    private void Start()
    {
        // シーン検査
        if(!ShowableBanner) {
            // Awake has already run and subscribed to PvPSchedule.OnRefresh by now; OnDestroy
            // undoes that subscription.
            UnityEngine.Object.Destroy(this.gameObject);
            return;
        }
    }
    
    /// <summary>
    /// Exactly two banners are created; the scroll controller alternates between them while
    /// BeginScroll decides which contest entry the incoming one shows.
    /// </summary>
    private void Awake()
    {
        // 初期状態でバナーが見えていると大変なことになるので
        // Awake の段階で panel を切る
        this.GetComponent<UIPanel>().enabled = false;
        
        // コンテストスケジュールの通知を受け取る
        PvPSchedule.OnRefresh += ScheduleRefresh;
        
        // バナースクロールの設定
        CommonParameterLoader cmloader = CommonParameterLoader.Instance;
        _BannerController.OnBeginScroll += BeginScroll;
        _BannerController.StopDuration = cmloader.getFloatData(e_CommonParameter_Float.PVP_BANNER_WAIT_TIME);
        _BannerController.MoveDuration = cmloader.getFloatData(e_CommonParameter_Float.PVP_BANNER_SCROLL_TIME);
        // When the scroll controller reports no items, the panel visibility rule is re-applied for
        // the current entry count.
        _BannerController.OnEmptyItems += () => Hide = Hide;
        // Passed as a delegate, so the controller evaluates EnabledScroll against the current list
        // each time it asks.
        _BannerController.EnabledScroll = () => EnabledScroll;
        // Repeat(0, 2) only drives two iterations; each builds a PvPBanner whose click goes to
        // CheckEnterablePVP. The Cast only succeeds if PvPBanner is a SingleBannerController.Item.
        _BannerController.Items = Enumerable.Repeat(0, 2).Select(_ => {
            PvPBanner banner = _BannerController.InstantiatePrefab().GetComponent<PvPBanner>();
            banner.OnBannerClicked += CheckEnterablePVP;
            return banner;
        }).Cast<SingleBannerController.Item>().ToList();
        
        // ボタン配線
        UIClickListener.Get(_ForwardButton.gameObject).onClick = Forward;
        UIClickListener.Get(_BackwardButton.gameObject).onClick = Backward;
    }
    
    /// <summary>開催可能条件をチェックする。</summary>
    /// <param name="banner">対象バナー</param>
    private void CheckEnterablePVP(PvPBanner banner)
    {
        // The player's level is compared with the PVP_PERMIT_LEVEL parameter: below it a notice
        // dialog opens, otherwise map selection opens for the clicked banner's entry.
        uint requiredLevel = CommonParameterLoader.Instance.getUintData(e_CommonParameter_Int.PVP_PERMIT_LEVEL);
        if(COwnPlayerData.Instance.Lv < requiredLevel) {
            ShowNotEnterableMessageWindow(requiredLevel);
            return;
        }
        
        ShowMapSelectView(banner);
    }
    
    /// <summary>開催可能条件を満たしていない事を通知するメッセージウィンドウの表示。</summary>
    private void ShowNotEnterableMessageWindow(uint requiredLevel)
    {
        // Builds a one-button dialog under the main anchor; the title and body come from the PvP
        // sheet with the required level formatted into the body, and the button text comes from
        // the system sheet.
        MessageDataSheet pvpSheet = MessageDataLoader.Instance.FindSheet(MessageDataSheetNames.PVP_);
        MessageDataSheet systemMesageSheet = MessageDataLoader.Instance.FindSheet(MessageDataSheetNames.SYSM);
        CommonWindow.BasicDialogCreateParam param = new CommonWindow.BasicDialogCreateParam();
        param.parent = MainScene.Instance.Anchor.gameObject;
        param.offsetZ = -300f;
        param.title = pvpSheet.GetString(new MessageDataId(1, 2, 1));
        param.mainText = string.Format(pvpSheet.GetString(new MessageDataId(1, 2, 2)), requiredLevel);
        param.minimumSize = new Vector2(500, 200);
        param.textColor = CommonParameterLoader.Instance.getColorData(e_CommonParameter_Color.IDIP_MESSAGE_DIALOG_TEXT_COLORBAR_COLOR_CODE);
        param.buttons = new CommonWindow.ButtonCreateParam[] { new CommonWindow.ButtonCreateParam() {
            text = systemMesageSheet.GetString(new MessageDataId(1, 1, 0)),
            onButtonClicked = (w) => { w.CloseDestroyDialogBackground(); },
        }}.ToList();
        // The creation coroutine runs on a runner bound to this component.
        CommonWindow.CreateAsync(param).Start(new CoroutineRunner(this));
    }
    
    /// <summary>マップ選択ビューを表示する。</summary>
    /// <param name="banner">対象バナー</param>
    private void ShowMapSelectView(PvPBanner banner)
    {
        // The map selector is created under the main anchor, set 100 units along Vector3.back (z =
        // -100), and opened with the clicked banner's entry.
        PVPMapSelect mapSelect = _mapSelectView.InstantiateAsChildOf(MainScene.Instance.Anchor);
        mapSelect.transform.localPosition = Vector3.back * 100;
        mapSelect.ShowFromBanner(banner.Data);
    }
    
    private void OnDestroy()
    {
        // OnRefresh is reached through the type, so without this the destroyed component would
        // still receive schedule refreshes.
        PvPSchedule.OnRefresh -= ScheduleRefresh;
        removes.Dispose();
    }
    
    /// <summary>
    /// The order matters: the previous sweep's buffer is cleared first, then time accumulates, and
    /// once 10 seconds have passed expired entries are collected and removed.
    /// </summary>
    private void Update()
    {
        // クリック中は自動スクロールを無効にする
        if(_ActiveClickedWindow) {
            _BannerController.ResetMoveTime();
        }
        
        // データの削除
        if(0 != removes.Length) {
            // Emptying here restores the buffer's full capacity of 8 before the next sweep.
            removes.Clear();
        }
        
        // Seconds since the last expiry sweep.
        _RemoveTime += Time.deltaTime;
        
        // 10 秒毎に陳腐化したデータをチェック
        if(_RemoveTime < 10) return;
        _RemoveTime = 0;
        
        ClockSynchronizer cs = MainSystem.Instance.ClockSynchronizer;
        ServerTime now = cs.GetServerTime(cs.ServerClock);
        
        // Only up to 8 expired entries fit per sweep; any extra ones stay until a later sweep.
        // Removal happens in a second loop because RemoveData shifts Datas while the first loop is
        // still indexing it.
        for(int i = 0; i < Datas.Count; i++) {
            if(ValidData(Datas[i], now)) continue;
            if(removes.HasCapacity) {
                removes.Add(Datas[i]);
            }
        }
        
        for(int i = 0; i < removes.Length; i++) {
            RemoveData(removes[i]);
        }
        
        // After removals the shown open/closed state is refreshed for the current active entry.
        UpdateActiveOpenState();
    }
    
    //============================================================
    // implement
    //============================================================
    /// <summary>表示中のバナーリスト</summary>
    private List<GmsvPvPContestData> Datas {
        // Only assignment triggers UpdateIndicate; in-place edits such as RemoveAt bypass it, so
        // RemoveData calls UpdateIndicate itself.
        get { return _Datas; }
        set {
            _Datas = value;
            UpdateIndicate();
        }
    }
    private List<GmsvPvPContestData> _Datas = new List<GmsvPvPContestData>();
    
    /// <summary>現在選択されているバナーデータ</summary>
    private GmsvPvPContestData ActiveData {
        get {
            // Out of range includes an empty list with index 0; in that case this logs and returns
            // null.
            if(_ActiveDataIndex < 0 || Datas.Count <= _ActiveDataIndex) {
                Debug.LogError(string.Format("logic error [GmsvPvPContestData get_ActiveData] {0} : {1}", _ActiveDataIndex, Datas.Count));
                return null;
            }
            return Datas[_ActiveDataIndex];
        }
    }
    
    /// <summary>開催中のコンテスト数</summary>
    private int OpeningContestCount {
        // The query is lazy, so each read re-checks PvPSchedule.OpenNow against the current time.
        get { return EnumOpeningContest.Count(); }
    }
    
    /// <summary>開催中のコンテスト</summary>
    private IEnumerable<GmsvPvPContestData> EnumOpeningContest {
        get { return Datas.Where(d => PvPSchedule.OpenNow(d)); }
    }
    
    /// <summary>表示対象のコンテストデータであるか。</summary>
    /// <param name="d">データ</param>
    /// <param name="now">現在時刻</param>
    /// <returns>condition</returns>
    private static bool ValidData(GmsvPvPContestData d, ServerTime now)
    {
        // Entries stay valid until their end time, including ones that have not started yet.
        return now < d.endDateTime;
    }
    
    /// <summary>スケジュールの初期化。初期状態の作成。</summary>
    private void ScheduleRefresh()
    {
        // Entries are grouped by contest UID and then by map, at most takeCount of the earliest
        // are kept per group, and all groups are merged by begin time. Example with takeCount 2:
        // contest A on map 1 begins at 5, 7 and 9, and contest B on map 2 begins at 6, giving A5,
        // B6, A7.
        var contestUIDs = new Dictionary<PvPContestUID, Dictionary<MapId, List<GmsvPvPContestData>>>();

        // マップ・コンテスト単位で整形
        {
        	ClockSynchronizer cs = MainSystem.Instance.ClockSynchronizer;
			ServerTime now = cs.GetServerTime(cs.ServerClock);
   
        	PvPSchedule.Cache
        		.Where(d => ValidData(d, now))
        		.ForEach(d => {
	            // The first entry of a UID creates both the inner dictionary and its map list; a
	            // new map under a known UID only adds the list.
	            if(!contestUIDs.ContainsKey(d.contestUID)) {
	                contestUIDs.Add(d.contestUID, new Dictionary<MapId, List<GmsvPvPContestData>>());
	                contestUIDs[d.contestUID].Add(d.mapID, new List<GmsvPvPContestData>());
	            }else if(!contestUIDs[d.contestUID].ContainsKey(d.mapID)) {
	                contestUIDs[d.contestUID].Add(d.mapID, new List<GmsvPvPContestData>());
	            }
	            contestUIDs[d.contestUID][d.mapID].Add(d);
            });
        }

        // 選出されたコンテストをマップ・コンテストが混合しないように配列化
        // マップ・コンテストそれぞれが始まる時間順に並んだ配列とする
        int takeCount = CommonParameterLoader.Instance.getIntData(e_CommonParameter_Int.PVP_BANNER_ONECONBENTION_MAX);
        Datas = contestUIDs
            .Values
            .SelectMany(d => d.Values)
            .Select(l => {
                return l.OrderBy(d => d.beginDateTime).Take(takeCount);
            })
            .SelectMany(x => x)
            .OrderBy(d => d.beginDateTime)
            .ToList()
            ;

        // The refresh restarts at the first entry, and Hide = Hide re-applies panel visibility for
        // the new count.
        _ActiveDataIndex = 0;

        Hide = Hide;
        
        // Only a banner that has no entry yet is filled, so a banner already on screen keeps its
        // entry until the next scroll.
        PvPBanner banner = _BannerController.ActiveItem as PvPBanner;
        if(null != banner && null == banner.Data) {
            banner.Data = ActiveData;
        }
    }
    
    /// <summary>バナーの削除。</summary>
    /// <param name="d">対象バナー</param>
    private void RemoveData(GmsvPvPContestData d)
    {
        // Null, an empty list, or an entry not in Datas leaves everything unchanged.
        if(null == d) return;
        if(Datas.Count == 0) return;
        
        int index = Datas.IndexOf(d);
        if(index < 0) return;
        
        Datas.RemoveAt(index);
        UpdateIndicate();
        
        // Removing at or before the active position shifts it. Example with no open contests: 4
        // entries, active 2, and entry 1 removed leaves 3; 2 % 3 = 2 and PrevIndex gives 1, the
        // entry that was active. The immediate scroll then advances from there in the current
        // direction.
        if(index <= _ActiveDataIndex) {
            if(0 < Datas.Count) {
                _ActiveDataIndex = PrevIndex(_ActiveDataIndex % Datas.Count);
                _BannerController.BeginMoveNow();
            }else{
                // With the list empty, the index is reset, and ActiveData will log and return null
                // when read.
                _ActiveDataIndex = 0;
            }
            
            Hide = Hide;
        }
    }
    
    /// <summary>スクロールボタン、前方。</summary>
    /// <param name="o">sender</param>
    private void Forward(object o)
    {
        // The direction is set before the move starts, so BeginScroll sees Forward.
        _BannerController.MoveDirection = SingleBannerController.Direction.Forward;
        _BannerController.BeginMoveNow();
    }
    
    /// <summary>スクロールボタン、後方。</summary>
    /// <param name="o">sender</param>
    private void Backward(object o)
    {
        _BannerController.BeginMoveNow();
        // Direction is set after BeginMoveNow; it stays as the last value assigned until Forward
        // sets it back.
        _BannerController.MoveDirection = SingleBannerController.Direction.Backward;
    }
    
    /// <summary>スクロールを開始する。</summary>
    /// <param name="before">現在の位置</param>
    /// <param name="after">これから移動する位置</param>
    private void BeginScroll(SingleBannerController.Item before, SingleBannerController.Item after)
    {
        // 表示状態の遷移
        Func<float, TweenAlpha> tween = alpha => {
            TweenAlpha.Begin(_StateFrame.gameObject, _BannerController.MoveDuration / 2, alpha);
            // Only the label tween is returned, so the completion hook below hangs off the label
            // fade.
            return TweenAlpha.Begin(_StateLabel.gameObject, _BannerController.MoveDuration / 2, alpha);
        };

        // This return also keeps NextIndex and PrevIndex from taking a modulo by zero.
        if(Datas.Count == 0) return;
        
        // バナーの中身を更新
        PvPBanner nextBanner = after as PvPBanner;
        if(null == nextBanner) {
            Debug.LogError("logic error [BeginScroll] null == nextBunner");
            return;
        }
        
        _ActiveDataIndex = 
            _BannerController.MoveDirection == SingleBannerController.Direction.Forward
                ? NextIndex(_ActiveDataIndex)
                : PrevIndex(_ActiveDataIndex);
        
        nextBanner.Data = ActiveData;
        
        UpdateIndicate();

        // 表示部の終了時に次のバナーと状態表示を更新
        tween(0).onFinished = (t) => {
            PvPBanner banner = after.GetComponent<PvPBanner>();
            if(null == banner) {
                Debug.LogError("logic error [BeginScroll.onFinish] null == banner");
                return;
            }
            
            // The open state is read when the fade-out ends, so it reflects that moment rather
            // than the start of the scroll.
            bool open = PvPSchedule.OpenNow(banner.Data);
            (open ? State.Open : State.Close).Setting(_StateFrame, _StateLabel);
            tween(1);
        };
    }
    
    /// <summary>バナーの開催状況を更新する。</summary>
    private void UpdateActiveOpenState()
    {
        // Skipped when the active index is out of range; ActiveData logs in that case.
        if(null == ActiveData) return;
        
        bool open = PvPSchedule.OpenNow(ActiveData);
        (open ? State.Open : State.Close).Setting(_StateFrame, _StateLabel);
    }
    
    /// <summary>バナーの開催状態表示。</summary>
    private class State
    {
        /// <summary>
        /// Each access builds a new State that pairs a frame sprite name with a label message id.
        /// </summary>
        public static State Open { get { return new State("town_banner_pvp_green", new MessageDataId(1, 1, 2)); } }
        public static State Close { get { return new State("town_banner_pvp_red", new MessageDataId(1, 1, 3)); } }
        
        private string _Back;
        private MessageDataId _Label;
        
        public State(string back, MessageDataId label)
        {
            _Back = back;
            _Label = label;
        }
        
        public void Setting(UISprite back, SysFontLabelMessageDataReader label)
        {
            back.spriteName = _Back;
            label.TextId = _Label;
        }
    }
    
    /// <summary>バナーの次のインデックスを取得する。</summary>
    /// <param name="baseIndex">基準位置インデックス</param>
    /// <returns>次のバナーの位置インデックス</returns>
    private int NextIndex(int baseIndex)
    {
        // While any contest is open, this steps to the next open entry in list order, wrapping to
        // the first open one. If the current entry is not open, the search finds no match and also
        // returns the first open entry. Otherwise it wraps over all entries: with 3 entries, base
        // 2 gives 0.
        if(0 < OpeningContestCount) {
            GmsvPvPContestData before = Datas[baseIndex];
            GmsvPvPContestData after = SearchNextItem(EnumOpeningContest, before);
            return Datas.IndexOf(after);
        }else{
            return (baseIndex + 1) % Datas.Count;
        }
    }
    
    /// <summary>バナーの前のインデックスを取得する。</summary>
    /// <param name="baseIndex">基準位置インデックス</param>
    /// <returns>ひとつ前のバナーの位置インデックス</returns>
    private int PrevIndex(int baseIndex)
    {
        if(0 < OpeningContestCount) {
            GmsvPvPContestData before = Datas[baseIndex];
            GmsvPvPContestData after = SearchNextItem(EnumOpeningContest.Reverse(), before);
            return Datas.IndexOf(after);
        }else{
            // Adding Count keeps the operand non-negative: with 3 entries, base 0 gives (3 + 0 -
            // 1) % 3 = 2.
            return (Datas.Count + baseIndex - 1) % Datas.Count;
        }
    }
    
    /// <summary>次に表示する要素を検索する。</summary>
    /// <param name="seq">検索対象の要素列</param>
    /// <param name="active">現在表示中の要素</param>
    /// <returns>次に表示する要素</returns>
    private GmsvPvPContestData SearchNextItem(IEnumerable<GmsvPvPContestData> seq, GmsvPvPContestData active)
    {
        // Matching is by reference: this yields the element after active, or wraps to the first
        // when active is last or absent. seq must be non-empty for First, which callers ensure
        // through OpeningContestCount.
        IEnumerable<GmsvPvPContestData> succ = seq.SkipWhile(x => !ReferenceEquals(x, active)).Skip(1);
        if(0 < succ.Count()) {
            return succ.First();
        }else{
            return seq.First();
        }
    }
    
    /// <summary>バナースクロールコントローラの表示を切り替える。</summary>
    private void UpdateIndicate()
    {
        // Both buttons are enabled only when more than one entry can be cycled through.
        ButtonEnabled = ExistContest;
    }
    
    /// <summary>バナースクロールコントローラを切り替える。</summary>
    private bool ExistContest {
        get {
            if(null == Datas) return false;
            
            int o = OpeningContestCount;
            // n counts the open entries if any are open, otherwise all entries. For example, 5
            // entries with 1 open gives n = 1 and false; 2 entries with none open gives true.
            int n = 0 < o ? o : Datas.Count;
            
            return 1 < n;
        }
    }
    
    /// <summary>バナースクロールコントローラを切り替える。</summary>
    private bool ButtonEnabled {
        // The getter reads the forward button only; the setter keeps both buttons in step.
        get { return _ForwardButton.gameObject.GetComponent<UIButton>().isEnabled; }
        set {
            _ForwardButton.gameObject.GetComponent<UIButton>().isEnabled = value;
            _BackwardButton.gameObject.GetComponent<UIButton>().isEnabled = value;
        }
    }
    
    /// <summary>バナーがスクロール可能かどうかの判定。</summary>
    private bool EnabledScroll {
        // The checks run in this order: no list means no scroll, and a null active entry allows
        // scrolling. A missing or empty shown banner blocks it, and a shown banner whose entry
        // differs from the active one scrolls so it catches up. Otherwise scrolling follows
        // ExistContest.
        get {
            if(null == Datas) return false; // not initialized
            if(null == ActiveData) return true;
            PvPBanner active = _BannerController.ActiveItem as PvPBanner;
            if(null == active) return false;
            if(null == active.Data) return false;
            if(!Equal(ActiveData, active.Data)) return true;
            return ExistContest;
        }
    }
    
    /// <summary>バナーの同一参照を比較する。</summary>
    /// <param name="a">aサイド</param>
    /// <param name="b">bサイド</param>
    /// <returns>同一性の結果</returns>
    private bool Equal(GmsvPvPContestData a, GmsvPvPContestData b)
    {
        // Only contest UID and begin time are compared, so entries of the same contest and time on
        // different maps count as equal.
        if(a.contestUID != b.contestUID) return false;
        if(a.beginDateTime != b.beginDateTime) return false;
        return true;
    }

    /// <summary>
    /// This controller owns the two banner items and the scroll timing; its events call back into
    /// this class.
    /// </summary>
    [SerializeField] private SingleBannerController _BannerController;
    [SerializeField] private Collider _ForwardButton;
    [SerializeField] private Collider _BackwardButton;
    [SerializeField] private UISprite _StateFrame;
    [SerializeField] private SysFontLabelMessageDataReader _StateLabel;
    [SerializeField] private PVPMapSelect _mapSelectView;
    
    /// <summary>
    /// Fixed-capacity buffer of 8 for expired entries, reused across sweeps and disposed in
    /// OnDestroy.
    /// </summary>
    private TemporaryArray<GmsvPvPContestData> removes = new TemporaryArray<GmsvPvPContestData>(8);
    private bool _ActiveClickedWindow;
    private float _RemoveTime;
    /// <summary>
    /// Position in Datas of the entry the scrolling banner is meant to show; it is reset on refresh
    /// and moved by removals and scrolls.
    /// </summary>
    private int _ActiveDataIndex;
}
