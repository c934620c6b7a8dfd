/*
 * Drives a paged quest list window with Normal, Event and Daily tabs and a detail panel for the
 * selected quest. Start loads the accepted, acceptable and completed quest caches as a chain of
 * tasks, each completion callback starting the next, and the last one calls Refresh. Refresh
 * merges the caches into m_QuestDataList, filters it by tab and expiry, builds only the current
 * page of rows, then reselects a quest and fills the detail panel over several frames. Accept,
 * abandon and reward buttons send server requests under a darkening overlay whose Push and Pop
 * calls must stay paired.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Aiming.IteratorTasks;
using SolteRex;
using UnityEngine;

public sealed class QuestWindow : Window {
	public const string QUEST_EFFECT_OBJECTNAME = "QuestSpriteEffect";

	/// <summary>
	/// Keys for the dialog labels in m_QuestWindowUILabel; Confirm serves both as dialog title and
	/// as the single button text of the accept-limit dialog.
	/// </summary>
	private enum QuestWindowUILabelType {
		Yes = 0,
		No = 1,
		Confirm = 2,
	};

	/// <summary>
	/// Maps each label type to its message id; every dialog here reads its title and button texts
	/// through it from the sheet returned by FindSheet(SYSM). Lookups index with plain enum values
	/// against the ValueWrapper keys, the same way the initializer adds them.
	/// </summary>
	private static readonly Dictionary<ValueWrapper<QuestWindowUILabelType>, MessageDataId>
		m_QuestWindowUILabel = new Dictionary<ValueWrapper<QuestWindowUILabelType>, MessageDataId> {
			{ QuestWindowUILabelType.Confirm, new MessageDataId(1, 1, 0) },
			{ QuestWindowUILabelType.Yes, new MessageDataId(1, 0, 0) },
			{ QuestWindowUILabelType.No, new MessageDataId(1, 0, 1) },
		};

	[SerializeField]
	private GameObject m_QuestListItemPrefab;
	[SerializeField]
	private GameObject m_EndedQuestListItemPrefab;

	[SerializeField]
	private UIPageScrollList m_QuestScrollList;

	[SerializeField]
	private UILabelButton m_QuestTypeNormal;

	[SerializeField]
	private UILabelButton m_QuestTypeEvent;

	[SerializeField]
	private UILabelButton m_QuestTypeDaily;

	[SerializeField]
	private UISysFontLabel m_NoData;

	[SerializeField]
	private UISysFontLabel m_QuestName;

	[SerializeField]
	private QuestDetailItem m_QuestDetailItem;

	[SerializeField]
	private GameObject DetailScroll;

	[SerializeField]
	private UIButton m_CloseQuestWindow;

    /// <summary>
    /// 選択状態にあるクエストUI
    /// </summary>
	private GameObject m_SelectedQuestItem;

    /// <summary>
    /// リストにあるクエストのデータ
    /// </summary>
	private Dictionary<QuestNo, QuestItem.QuestListState> m_QuestDataList = new Dictionary<QuestNo, QuestItem.QuestListState>();

    /// <summary>
    /// 受け答え中かどうか
    /// ・通信間隔が短いと、サーバーからキャッシュが取得できないので、無駄な通信にもなる為対策
    /// </summary>
    private bool m_IsBlockedAction = false;

    /// <summary>
    /// メニューで選択されているタブ
    /// </summary>
    private QuestSection selectedSection = QuestSection.Normal;

    /// <summary>
    /// 表示する項目
    /// </summary>
	[Flags]
	private enum ShowQuestListKind {
        /// <summary>
        /// Bit flags tested with &amp; in BuildQuestListData; each set bit lets one cache's quests
        /// into m_QuestDataList.
        /// </summary>
        AcceptedQuest = 1 << 0,
        AcceptableQuest = 1 << 1,
        EndedQuest = 1 << 2,
		/// <summary>
		/// All has bits 0 to 30 set, so this is every bit except EndedQuest's bit 2: WithoutEnded
		/// &amp; AcceptedQuest is 1 and WithoutEnded &amp; EndedQuest is 0. Awake sets
		/// m_ShowQuestListKind to this value and nothing in this class changes it.
		/// </summary>
		WithoutEnded = All & ~EndedQuest,
		All = int.MaxValue,
    }

    /// <summary>
    /// 表示する項目
    /// </summary>
    private ShowQuestListKind m_ShowQuestListKind;

    /// <summary>
    /// Overlay stack shared by every server round trip here: each Push must be matched by one Pop,
    /// either at the end of a cache load chain or through DisableDarken after a reply.
    /// </summary>
    private DarkenStack m_Darken;

    /// <summary>
    /// Assigned by the load chain's completion callbacks and unassigned until their Load task
    /// completes; OnDestroy unsubscribes Refresh from each one that was set.
    /// </summary>
    private AcceptableQuestCache acceptableQuestCache;
    private AcceptedQuestCache acceptedQuestCache;
    private CompletedQuestCache completedQuestCache;

    // キャッシュの再読み込み判定
	public bool CacheReLoad { get; private set; }

    // 終了済み キャッシュ読み込みチェック
    public bool CompletedQuestCacheLoad { get; private set; }

    // 終了済み キャッシュの更新チェック
    public bool CompletedQuestCacheRefreshUpdate { get; private set; }


    /// <summary>
    /// Wires tab buttons, the close button and paging, then registers the network handlers that
    /// OnDestroy removes. The first ShowNormalQuest runs before any cache is loaded, but
    /// RefreshTabChange skips BuildQuestListData, so it works on the still-empty m_QuestDataList
    /// and shows the no-data state.
    /// </summary>
    void Awake() {
        UIClickListener.Get(m_QuestTypeNormal.gameObject).onClick += (GameObject obj) => { ShowNormalQuest(); };
        UIClickListener.Get(m_QuestTypeEvent.gameObject).onClick += (GameObject obj) => { ShowEventQuest(); };
        UIClickListener.Get(m_QuestTypeDaily.gameObject).onClick += (GameObject obj) => { ShowDailyQuest(); };
        UIMixedEventListener.Get(m_CloseQuestWindow.gameObject).SetClickOrAndroidback(obj => Close(null));
        // BuildQuestList only creates rows for the visible page, so every page change rebuilds the
        // list through Refresh.
        m_QuestScrollList.OnChangedPage += (_) => { Refresh(); };
        m_QuestScrollList.IsPageLoop = true;
        // Kept here because the load chain and the reply handlers Push and Pop on this same stack.
        m_Darken = MainScene.Instance.Darken;
        m_ShowQuestListKind = ShowQuestListKind.WithoutEnded;

        // 最初は普通のタブに設定
        ShowNormalQuest();

        CGmClCli cGmClCli = CGmClCli.Instance;
        cGmClCli.OnRecvGmsvAcceptQuestReply += QuestAcceptReplyReceived;
        cGmClCli.OnRecvGmsvAbandonQuestReply += ReceiveAbandonQuestReply;
        cGmClCli.OnRecvGmsvReceiveQuestRewardReply += ReceiveQuestRewardReply;
        cGmClCli.OnRecvGmsvQuestClearFlagNotify += ReceiveQuestClearFlagNotify;
        cGmClCli.OnRecvGmsvAcceptableQuestListReply += ReceiveAcceptableQuestList;
        cGmClCli.OnRecvGmsvAcceptedQuest += ReceiveAcceptedQuestList;
        cGmClCli.OnRecvGmsvUpdateAcceptedQuestInfoNotify += ReceiveUpdateAcceptedQuestInfoNotify;
    }

    protected override void OnDestroy() {
        MainScene.Instance.MainMenu.GetGuide().GuideCheck(e_GuideKind.ClearedQuest, false);

        // Each cache is checked on its own. The load chain sets accepted first, then acceptable,
        // then completed.
        if (acceptableQuestCache) {
            acceptableQuestCache.update -= Refresh;
        }
        if (acceptedQuestCache) {
            acceptedQuestCache.update -= Refresh;
        }
        if (completedQuestCache) {
            completedQuestCache.update -= Refresh;
        }

        // Removes the same seven handlers Awake added, so the client singleton stops calling into
        // this window once it is destroyed.
        CGmClCli cGmClCli = CGmClCli.Instance;
        cGmClCli.OnRecvGmsvReceiveQuestRewardReply -= ReceiveQuestRewardReply;
        cGmClCli.OnRecvGmsvAbandonQuestReply -= ReceiveAbandonQuestReply;
        cGmClCli.OnRecvGmsvAcceptQuestReply -= QuestAcceptReplyReceived;
        cGmClCli.OnRecvGmsvQuestClearFlagNotify -= ReceiveQuestClearFlagNotify;
        cGmClCli.OnRecvGmsvAcceptableQuestListReply -= ReceiveAcceptableQuestList;
        cGmClCli.OnRecvGmsvAcceptedQuest -= ReceiveAcceptedQuestList;
        cGmClCli.OnRecvGmsvUpdateAcceptedQuestInfoNotify -= ReceiveUpdateAcceptedQuestInfoNotify;
        base.OnDestroy();
    }

    /// <summary>
    /// Returns without loading when WindowOpen reports false. Otherwise sets the flags that make
    /// this the one full chain: ask each Load to reload, continue on to the completed cache, and
    /// subscribe Refresh to the caches' update events at the end.
    /// </summary>
    void Start() {
		if(!WindowOpen()) {
			return;
		}

		CacheReLoad = true;

        // 開いたら受注クエストキャッシュ読み込みを行う
        CompletedQuestCacheLoad = true;
        CompletedQuestCacheRefreshUpdate = true;
		// First link of the chain: accepted cache, then AcceptedQuestCacheUpdate starts the
		// acceptable cache, then AcceptableQuestCacheUpdate starts the completed cache.
		AcceptedQuestCache.Load(CacheReLoad).OnComplete(AcceptedQuestCacheUpdate).Start(new CoroutineRunner(this));
    }

    // 受注クエストが読み込め次第、受注可能クエストを読み込みを行う
    private void AcceptedQuestCacheUpdate(Task<AcceptedQuestCache> accepted) {
        // This Push is paired with the Pop at the end of the chain, in CompletedQuestCacheUpdate
        // or in AcceptableQuestCacheUpdate's else branch. Chains started elsewhere enter at the
        // acceptable step and Push themselves, so this Push only happens for the chain from Start.
        m_Darken.Push();
        acceptedQuestCache = accepted.Result;
        AcceptableQuestCache.Load(CacheReLoad).OnComplete(AcceptableQuestCacheUpdate).Start(new CoroutineRunner(this));
    }

    // 受注可能クエストが読み込め次第、フラグが立っているなら終了済みクエストを読み込みを行う
    private void AcceptableQuestCacheUpdate(Task<AcceptableQuestCache> acceptable) {
        acceptableQuestCache = acceptable.Result;
		// Start and ForceRefresh set CompletedQuestCacheLoad true; ReceiveAcceptQuestReply sets it
		// false, which ends the chain here and keeps the completedQuestCache already held.
		if(CompletedQuestCacheLoad) {
			CompletedQuestCache.Load(CacheReLoad).OnComplete(CompletedQuestCacheUpdate).Start(new CoroutineRunner(this));
		} else {
            // ReceiveAcceptQuestReply and ForceRefresh start the chain partway through and Push
            // before loading, which this Pop balances.
            Refresh();
            m_Darken.Pop();
		}
    }

    /// <summary>
    /// キャッシュの読み込みを終えて内容を画面に反映。
    /// </summary>
    /// <param name="completed"></param>
    private void CompletedQuestCacheUpdate(Task<CompletedQuestCache> completed) {
        // Refresh runs while the overlay is still pushed; the Pop then closes the Push made where
        // this chain began.
        completedQuestCache = completed.Result;
        Refresh();
        m_Darken.Pop();
        // Only the chain from Start has this flag true, so Refresh is added to each cache's update
        // event once; ForceRefresh clears the flag so repeated reward reloads do not add the
        // handler again.
        if(CompletedQuestCacheRefreshUpdate) {
            acceptableQuestCache.update += Refresh;
            acceptedQuestCache.update += Refresh;
            completedQuestCache.update += Refresh;
        }
    }
    /// <summary>
    /// 初期化
    /// </summary>
    private void Reset() {
        // Before the list is rebuilt, puts the old selection's Background into state 1, the same
        // state SelectQuest gives a newly selected row; does nothing when nothing was selected
        // yet.
        if (m_SelectedQuestItem != null) {
            m_SelectedQuestItem.FindChildAs<UIStateSprite>("Background").State = 1;
        }
    }

    /// <summary>
    /// 画面の内容を最新にして再表示
    /// </summary>
    public void Refresh() {

        // Full rebuild: Reset, rebuild m_QuestDataList from the caches, rebuild the current page,
        // then reselect. It reads acceptedQuestCache and acceptableQuestCache, and
        // completedQuestCache only when EndedQuest is in m_ShowQuestListKind.
        Reset();

        BuildQuestList();

        AutoSetBeforeSelectedQuest();
    }

    /// <summary>
    /// タブの変更
    /// </summary>
    public void RefreshTabChange()
    {
        // Keeps m_QuestDataList as it is and only refilters it for the new selectedSection; it
        // does not reselect, which each Show*Quest method does itself after ToFirstPage.
        Reset();

        BuildQuestList(false);
    }

    /// <summary>
    /// リストに追加する
    /// </summary>
    /// <param name="questNo"></param>
    /// <param name="BasicData"></param>
    /// <returns></returns>
    private QuestItem.QuestListState AddQuestDataList(QuestNo questNo, QuestBasicData BasicData) {
        // Returns the existing entry when questNo is already listed, so the first BasicData added
        // for a quest wins and later calls only change the flags and state the caller sets on the
        // shared entry. E.g. quest 5 both accepted and acceptable: the accepted block creates the
        // entry with the accepted cache's data, and the acceptable block gets that same object
        // back.
        QuestItem.QuestListState Data;

        if (m_QuestDataList.TryGetValue(questNo, out Data) == false) {
            Data = new QuestItem.QuestListState();
            Data.BasicData = BasicData;
            m_QuestDataList.Add(questNo, Data);
        }

        return Data;
    }

    /// <summary>
    /// 必要なタブだけ表示する
    /// </summary>
    private void BuildQuestListData() {

        // The order matters. Accepted quests are added first, so their BasicData wins. When the
        // same quest is also acceptable, that block then overwrites its QuestState with NotAccepted.
        m_QuestDataList.Clear();

        // 受注済みクエストの追加
        if ((m_ShowQuestListKind & ShowQuestListKind.AcceptedQuest) != 0) {
            // Accepted quests carry Accepting and the condition index from the accepted cache as
            // their QuestState.
            foreach (var questNo in acceptedQuestCache.AcceptedQuestList) {
                QuestItem.QuestListState Data = AddQuestDataList(questNo, acceptedQuestCache.GetQuestBasicData(questNo));
                Data.Accepting = true;
                Data.QuestState = acceptedQuestCache.GetQuestConditionIndex(questNo);
            }
        }

        // 受注可クエストの追加
        if ((m_ShowQuestListKind & ShowQuestListKind.AcceptableQuest) != 0) {
            foreach (var questNo in acceptableQuestCache.AcceptableQuestList) {
                QuestItem.QuestListState Data = AddQuestDataList(questNo, acceptableQuestCache.GetQuestBasicData(questNo));
                Data.Acceptable = true;
                Data.QuestState = QuestState.NotAccepted;
            }
        }

        // 終了済みクエストの追加
        if ((m_ShowQuestListKind & ShowQuestListKind.EndedQuest) != 0) {
            // A null completed list adds nothing and leaves the accepted and acceptable entries as
            // built.
            if (completedQuestCache.CompletedQuestList != null) {
                foreach (var questNo in completedQuestCache.CompletedQuestList) {

                    //報酬の必要がないので、中身のない仮データ
                    var BasicData = new QuestBasicData { questNo = questNo, rewardCommodity = new t_Commodity[0] };

                    // 特定のクエストなら追加しない
                    CQuestDataCli cQuestData = QuestDataLoader.Instance.Find(BasicData.questNo);
                    // Main section quests are left out of the ended list; every other section is
                    // added with a BasicData whose empty reward array makes ShowQuestReward show
                    // no rewards and hide the reward title.
                    switch (cQuestData.section) {
                        case QuestSection.Main:
                            break;

                        default: {
                                QuestItem.QuestListState Data = AddQuestDataList(questNo, BasicData);
                                Data.Cleared = true;
                                Data.QuestState = QuestState.Ended;
                            }
                            break;
                    }
                }
            }
        }
    }

    /// <summary>
    /// 現在選択範囲にあるクエストにカーソルを合わせる。
    /// 現在選択状態がない場合、一番上のクエストにカーソルを合わせる。
    /// </summary>
    private void AutoSetBeforeSelectedQuest() {
        // Rows are recreated by every build, so the previous selection is found again by quest
        // number among the new rows rather than by object. It falls back to the first row of the
        // page when the old quest is gone or nothing was selected; an empty page selects nothing
        // and leaves m_SelectedQuestItem as it was.
        System.Collections.Generic.List<GameObject> quests = m_QuestScrollList.ScrollListItems;
        if (quests.Count == 0) {
            return;
        }

        QuestItem selectedQuestItem = null;

        // 前の状態からふっかだったら、新しくリフレッシュされた時に選択状態を戻す
        if (m_SelectedQuestItem != null) {
            QuestNo beforeSelectedQuest = m_SelectedQuestItem.GetComponent<QuestItem>().State.BasicData.questNo;
            foreach (GameObject item in quests) {
                QuestItem questItem = item.GetComponent<QuestItem>();
                if (questItem.State.BasicData.questNo == beforeSelectedQuest) {
                    selectedQuestItem = questItem;
                    break;
                }
            }
        }

        if (null == selectedQuestItem) {
            selectedQuestItem = quests[0].GetComponent<QuestItem>();
        }

        SelectQuest(selectedQuestItem);
    }

    /// <summary>
    /// クエストリストの作成
    /// </summary>
    private void BuildQuestList(bool reset = true) {

        // With reset false, the m_QuestDataList built by the last Refresh is reused; tab changes
        // take this path.
        if (reset) {
            // 必要なデータのみ、取り出し
            BuildQuestListData();
        }

        // Working copy for the selected tab only; m_QuestDataList keeps every section so that a
        // tab switch needs no cache access.
        Dictionary<QuestNo, QuestItem.QuestListState> questDataList = new Dictionary<QuestNo, QuestItem.QuestListState>();

        //タブで設定したクエストを取り出す
        foreach(var pair in m_QuestDataList) {
            var questNo = pair.Key;
            var questListState = pair.Value;

            // Every quest in m_QuestDataList is looked up in the quest data to test its section
            // against selectedSection.
            CQuestDataCli cQuestData = QuestDataLoader.Instance.Find(questNo);
            if(cQuestData.section != selectedSection) {
                continue;
            }

            // イベントクエストと、デイリークエストの制限時間を超えてるものはRemove
            if(cQuestData.section == QuestSection.Event || cQuestData.section == QuestSection.Daily) {
                DateTime serverClock = MainSystem.Instance.ClockSynchronizer.ServerClock;
                DateTime limitTime = MainSystem.Instance.ClockSynchronizer.GetServerTime(questListState.BasicData.limitTime);
				// An Event or Daily quest whose limit equals or precedes server time is dropped,
				// so every remaining one has time left when its row's Limit is computed below.
				if(limitTime <= serverClock) {
                    continue;   //次のループへ
				}
            }
            questDataList.Add(questNo, questListState);
        }

        // クエストがない場合のメッセージ
        m_NoData.Text = string.Empty;

        if(!questDataList.Any()) {
            m_NoData.Text = MessageDataLoader.Instance.GetString(MessageDataSheetNames.SYS2, new MessageDataId(2, 2, 1));
        }

        // 前回表示したデータを削除する
        m_QuestScrollList.Clear();

        // スクロールリストの最大数をセットする
        m_QuestScrollList.MaxCount = questDataList.Count;

        // 画面に表示するデータを設定する
        for (int i = 0; i < questDataList.Count; i++) {
            // Only rows of the current page are created: with CurrentIndex 10, MaxPerPage 5 and 23
            // quests, indexes 0 to 9 are skipped, 10 to 14 are built and the loop stops at 15.
            // Indexes follow questDataList's enumeration order.
            if (m_QuestScrollList.CurrentIndex > i) {
                continue;
            } else if (m_QuestScrollList.CurrentIndex + m_QuestScrollList.MaxPerPage <= i) {
                break;
            }

            // ElementAt enumerates the dictionary from its start on each call.
            var questNo = questDataList.ElementAt(i).Key;
            QuestItem.QuestListState Data = questDataList.ElementAt(i).Value;
            CQuestDataCli cQuestData = QuestDataLoader.Instance.Find(questNo);

            QuestItem listItem = null;
            //受注中クエストを表示する場合、クリアした事のあるクエストと、未クリアクエストでテクスチャを使い分ける
            if (Data.QuestState == QuestState.Ended) {
                listItem = m_QuestScrollList.AddChild<QuestItem>(m_EndedQuestListItemPrefab);
            } else {
                listItem = m_QuestScrollList.AddChild<QuestItem>(m_QuestListItemPrefab);
            }
            listItem.RemovePanel();

            // The title comes from the QEST sheet, keyed by the quest's questId.
            listItem.Title = MessageDataLoader.Instance.FindContent(MessageDataSheetNames.QEST,new MessageDataId(cQuestData.questId.Value)).Value;
            // Cleared first so Normal rows show no limit text.
            listItem.Limit = string.Empty;
            //デイリー・イベントなら、制限時間の設定
            if(cQuestData.section == QuestSection.Event || cQuestData.section == QuestSection.Daily) {
                DateTime serverClock = MainSystem.Instance.ClockSynchronizer.ServerClock;
                DateTime limitTime = MainSystem.Instance.ClockSynchronizer.GetServerTime(Data.BasicData.limitTime);
                if(limitTime > serverClock) {
                    // The difference is positive after the filter above; e.g. 2 h 30 min 45 s left
                    // gives the hour label with 2.
                    listItem.Limit = GetTimeLimitDisplay(limitTime - serverClock);
                }
            }
            listItem.SetQuestType(cQuestData.section);
            listItem.State = Data;
            // New rows start in Background state 0; AutoSetBeforeSelectedQuest then puts the
            // chosen row in state 1.
            listItem.FindChildAs<UIStateSprite>("Background").State = 0;
            listItem.IsRepeateQuest = cQuestData.replayEnableFlag;

            // Handlers are attached to freshly created rows, once per row per build.
            listItem.OnClickActionButton += ClickActionButton;

            UIClickListener.Get(listItem.gameObject).onClick += OnClick_QuestListItem;
        }

        // With no rows the detail panel and its scroll are hidden, and that inactive state makes
        // the detail writers return early.
        if (questDataList.Count == 0) {
            m_QuestDetailItem.gameObject.SetActive(false);
            DetailScroll.SetActive(false);
            m_QuestName.Text = string.Empty;
            m_QuestScrollList.ToFirstPage();
            m_QuestScrollList.RefreshPageControlPanel();
        } else {
            m_QuestDetailItem.gameObject.SetActive(true);
            DetailScroll.SetActive(true);
            // When the list shrinks, e.g. from three pages to two while page three was shown, the
            // current page is clamped to the last one.
            if (m_QuestScrollList.CurrentPage > m_QuestScrollList.MaxPage) {
                m_QuestScrollList.CurrentPage = m_QuestScrollList.MaxPage;
            }
        }
    }

    /// <summary>
    /// Returns a single unit: days if at least one day remains, else hours, else minutes, each
    /// formatted from a GachaUseMessage label. A zero span returns an empty string.
    /// </summary>
    public static string GetTimeLimitDisplay(TimeSpan time) {

        string timeText = string.Empty;

        if(time == default(TimeSpan)) {
            return timeText;
        }

        // 1分未満が表示されないので、1分を秒にプラスする。
        TimeSpan displayTime = new TimeSpan(time.Days, time.Hours, time.Minutes + 1, time.Seconds);

        // The TimeSpan constructor carries overflow: 1 d 0 h 59 min 10 s becomes 1 d 1 h 0 min 10
        // s and shows days = 1, while 30 s becomes 1 min 30 s and shows minutes = 1. Milliseconds
        // are dropped.
        if (displayTime.Days > 0) {
            timeText = string.Format(GachaUseMessage.GetMessage(GachaUseMessage.MessageID.TimeLimitLabel_Day), displayTime.Days);
        } else if(displayTime.Hours > 0) {
            timeText = string.Format(GachaUseMessage.GetMessage(GachaUseMessage.MessageID.TimeLimitLabel_Hour), displayTime.Hours);
        } else if(displayTime.Minutes > 0) {
            timeText = string.Format(GachaUseMessage.GetMessage(GachaUseMessage.MessageID.TimeLimitLabel_Minute), displayTime.Minutes);
        }

        return timeText;
    }

    /// <summary>
    /// Adapter subscribed to each row's OnClickActionButton in BuildQuestList.
    /// </summary>
    private void ClickActionButton(QuestItem obj) {
        OnClick_QuestActionButton(obj);
    }

    /// <summary>
    /// クエスト受注のリプライを受けたらやる処理 MainSceneから呼ばれる。
    /// </summary>
    /// <param name="result"></param>
    /// <param name="questNo"></param>
    private void ReceiveAcceptQuestReply(AcceptQuestResult result, QuestNo questNo) {

        // Handles the accept result, then in every case, including default, reloads the acceptable
        // cache.
        switch (result) {
            // １日の受注件数超えた場合
            case AcceptQuestResult.countLimitOverDay:
                OpenNotQuestErrorNotifyWindow();
                break;

            case AcceptQuestResult.Accepted:
                //受注中のクエスト表示ならすぐに表示を変更する
                if ((m_ShowQuestListKind & ShowQuestListKind.AcceptedQuest) != 0) {
                    var questList = m_QuestScrollList.ScrollListItems;

                    foreach (var item in questList) {
                        var questItem = item.GetComponent<QuestItem>();
                        // Updates the displayed row's state in place so its action reflects the
                        // acceptance before the reload below rebuilds the list.
                        if (questItem.State.BasicData.questNo == questNo) {
                            questItem.State.Accepting = true;
                            questItem.State.QuestState = QuestState.Accepted;
                            break;
                        }
                    }
                }
                break;

            // Accept-limit notice with one button that only closes the dialog.
            case AcceptQuestResult.acceptableMaxNum: {
                    var sheet = MessageDataLoader.Instance.FindSheet(MessageDataSheetNames.SYSM);

                    CommonWindow.CreateAsync(new CommonWindow.BasicDialogCreateParam {
                        parent = gameObject,
                        offsetZ = -100,
                        title = sheet.GetString(m_QuestWindowUILabel[QuestWindowUILabelType.Confirm]),
                        mainText = QuestMessage.GetQuestMessageBoxStr(
                                QuestMessage.QuestMessageBoxType.errorAcceptableQuestNumMax, questNo),
                        buttons = new[] {
                            new CommonWindow.ButtonCreateParam {
                                text = sheet.GetString(m_QuestWindowUILabel[QuestWindowUILabelType.Confirm]),
                                onButtonClicked = w => w.CloseDestroyDialogBackground(),
                            }
                        }.ToList()
                    }).Start(new CoroutineRunner(this));
                }
                break;

            default:
                break;
        }

        //それぞれのボタンのアクションでキャッシュはリロードするが、確認ウィンドウでのリロードがないのでここでも実施する
        CacheReLoad = true;
        // Ends the chain after the acceptable cache, keeps the current completed cache and leaves
        // the Refresh subscriptions as they are; the Push below is popped in
        // AcceptableQuestCacheUpdate's else branch. The accepted cache is not reloaded here.
        CompletedQuestCacheLoad = false;
        CompletedQuestCacheRefreshUpdate = false;
        m_Darken.Push();
        AcceptableQuestCache.Load(CacheReLoad).OnComplete(AcceptableQuestCacheUpdate).Start(new CoroutineRunner(this));
    }

    /// <summary>
    /// クエスト報酬有無のフラグが更新されたら呼ばれる。MainSceneで呼び出す方が良い処理の気がする。
    /// QuestWindow二度読みしてるし
    /// </summary>
    /// <param name="a"></param>
    private void ReceiveQuestClearFlagNotify(GmsvQuestClearFlagNotify a) {

        // Forwards the notification to MainScene.QuestWindowNotify with quest number 0, as the
        // list and update handlers below also do; nothing happens when MainScene has no instance.
        if (MainScene.Instance != null) {
            MainScene.Instance.QuestWindowNotify(QuestWindowNotifyType.UpdateQuestClearFlag, questNo: new QuestNo(0));
        }
    }

    /// <summary>
    /// 受注可能クエストリストのリプライ
    /// </summary>
    /// <param name="param"></param>
    private void ReceiveAcceptableQuestList(GmsvAcceptableQuestListReply param) {

        if(MainScene.Instance != null) {
            MainScene.Instance.QuestWindowNotify(QuestWindowNotifyType.AcceptableQuestList, questNo: new QuestNo(0));
        }
    }

    /// <summary>
    /// 破棄クエストのリプライ
    /// </summary>
    /// <param name="param"></param>
    private void ReceiveAbandonQuestReply(GmsvAbandonQuestReply param) {

        // Unlike the other forwards, passes the reply's quest number and its result cast to int.
        if (MainScene.Instance != null) {
            MainScene.Instance.QuestWindowNotify(QuestWindowNotifyType.AbandonQuest, questNo: param.questNo, result:(int)param.result);
        }

        // Pops the Push made when the abandon request was sent, after the overlay fades.
        DisableDarken();
	}

    /// <summary>
    /// 受注済みクエストを更新させる
    /// </summary>
    /// <param name="param"></param>
    private void ReceiveAcceptedQuestList(GmsvAcceptedQuest param) {

        if (MainScene.Instance != null) {
            MainScene.Instance.QuestWindowNotify(QuestWindowNotifyType.AcceptedQuestList, questNo: new QuestNo(0));
        }
    }

    /// <summary>
    /// 受注中クエストのUpdateがきた
    /// </summary>
    private void ReceiveUpdateAcceptedQuestInfoNotify(GmsvUpdateAcceptedQuestInfoNotify param) {

        if (MainScene.Instance != null) {
            MainScene.Instance.QuestWindowNotify(QuestWindowNotifyType.UpdateAcceptedQuest, questNo: new QuestNo(0));
        }
    }

    /// <summary>
    /// QuestWindow を受けて処理するもの
    /// </summary>
    /// <param name="updateType"></param>
    /// <param name="questNo"></param>
    /// <param name="result"></param>
    public void UpdateQuestWindow(QuestWindowNotifyType updateType, QuestNo questNo, int result = 0) {
        // Acts on QuestWindowNotifyType updates; result carries an AcceptQuestResult or
        // AbandonQuestResult as int depending on updateType. Every call, whatever the type, clears
        // m_IsBlockedAction at the end.
        switch (updateType) {
            // クエストを受ける通知を受け取った
            case QuestWindowNotifyType.AcceptQuest:
                var acceptQuest = (AcceptQuestResult)result;
                ReceiveAcceptQuestReply(acceptQuest, questNo);
                // Accepted and countLimitOverDay refresh at once; the cache reload started inside
                // ReceiveAcceptQuestReply refreshes again when it completes.
                if (result == (int)AcceptQuestResult.Accepted || result == (int)AcceptQuestResult.countLimitOverDay) {
                    Refresh();
                }
                break;

            // クエストを破棄する通知を受け取った
            case QuestWindowNotifyType.AbandonQuest:
                // cannotAbandon shows the notice without refreshing; any other result rebuilds the
                // list.
                if (result == (int)AbandonQuestResult.cannotAbandon) {
                    OpenDontAbandonNotifyWindow();
                } else {
                    Refresh();
                }
                break;

            case QuestWindowNotifyType.AcceptableQuestList:
                Refresh();
                MainScene.Instance.MainMenu.GetGuide().GuideCheck(e_GuideKind.ClearedQuest, false);
                break;

            case QuestWindowNotifyType.ReceiveReward:
            case QuestWindowNotifyType.UpdateQuestClearFlag:
                Refresh();
                MainScene.Instance.MainMenu.GetGuide().GuideCheck(e_GuideKind.ClearedQuest, false);
                break;

            // AcceptedQuestList, UpdateAcceptedQuest and any other type do nothing here beyond
            // clearing m_IsBlockedAction below.
            default:
                break;
        }

        // クエストを受けた場合レスポンスを待つ間にブロックする必要があるので、
        // 持ち帰ってきたらブロック解除
        m_IsBlockedAction = false;

    }

    /// <summary>
    /// 受けれるクエストの受注リクエストのチェック
    /// </summary>
    /// <param name="questNo"></param>
    private void CheckAcceptQuest(QuestNo questNo) {

        // 確認かコンフィアメーション文をだす
        // はい/しゃセのボタンをつける
        var sheet = MessageDataLoader.Instance.FindSheet(MessageDataSheetNames.SYSM);

        // Yes sends the accept request, pushes the overlay and blocks the action buttons until
        // UpdateQuestWindow clears the block; QuestAcceptReplyReceived pops the overlay. No only
        // closes the dialog.
        CommonWindow.CreateAsync(new CommonWindow.BasicDialogCreateParam {
            parent = gameObject, offsetZ = -100,
            title = sheet.GetString(m_QuestWindowUILabel[QuestWindowUILabelType.Confirm]),
            mainText = QuestMessage.GetQuestMessageBoxStr(QuestMessage.QuestMessageBoxType.checkAccept, questNo),

            buttons = new[] {
                new CommonWindow.ButtonCreateParam {
                    text = sheet.GetString(m_QuestWindowUILabel[QuestWindowUILabelType.Yes]),
                    onButtonClicked = w => {
                        var sendParam = new GmsvAcceptQuest {
                            questNo = questNo
                        };

                        CGmClCli.Instance.sendGmsvAcceptQuest(sendParam);
                        m_Darken.Push();
                        m_IsBlockedAction = true;
                        w.CloseDestroyDialogBackground();
                    }
                },
                new CommonWindow.ButtonCreateParam{
                    text = sheet.GetString(m_QuestWindowUILabel[QuestWindowUILabelType.No]),
                    onButtonClicked = w => w.CloseDestroyDialogBackground(),
                }
            }.ToList()

        }).Start(new CoroutineRunner(this));
    }

    /// <summary>
    /// バートしたいクエストのリクエストのチェック
    /// </summary>
    /// <param name="questNo"></param>
    private void CheckAbandonRequest(QuestNo questNo) {

        //破棄ができないクエスト？
        CQuestDataCli cQuestData = QuestDataLoader.Instance.Find(questNo);
        // With dontAbandonFlag false the confirm dialog is offered; with it true the refusal
        // notice is shown and the list refreshed without sending anything.
        if (cQuestData.dontAbandonFlag == false) {

            var sheet = MessageDataLoader.Instance.FindSheet(MessageDataSheetNames.SYSM);

            CommonWindow.CreateAsync(new CommonWindow.BasicDialogCreateParam {
                parent = gameObject, offsetZ = -100,
                title = sheet.GetString(m_QuestWindowUILabel[QuestWindowUILabelType.Confirm]),
                mainText = QuestMessage.GetQuestMessageBoxStr(QuestMessage.QuestMessageBoxType.checkAbandon, questNo),

                buttons = new[] {
                    new CommonWindow.ButtonCreateParam {
                        text = sheet.GetString(m_QuestWindowUILabel[QuestWindowUILabelType.Yes]),
                        onButtonClicked = w => {
                            var sendParam = new GmsvAbandonQuest{
                                questNo = questNo,
                            };

                            // The abandon reply handler pops this overlay through DisableDarken.
                            CGmClCli.Instance.sendGmsvAbandonQuest(sendParam);
                            m_Darken.Push();
                            m_IsBlockedAction = true;
                            w.CloseDestroyDialogBackground();
                        }
                    },
                    new CommonWindow.ButtonCreateParam{
                        text = sheet.GetString(m_QuestWindowUILabel[QuestWindowUILabelType.No]),
                        onButtonClicked = w => w.CloseDestroyDialogBackground(),
                    }
                }.ToList()

            }).Start(new CoroutineRunner(this));

        } else {
            OpenDontAbandonNotifyWindow();
            Refresh();
        }
    }

    /// <summary>
    /// 破棄できないメッセージ
    /// </summary>
    public void OpenDontAbandonNotifyWindow() {
        var sheet = MessageDataLoader.Instance.FindSheet(MessageDataSheetNames.SYSM);

        // Single-button notice whose button uses the Yes label and only closes the dialog.
        CommonWindow.CreateAsync(new CommonWindow.BasicDialogCreateParam {
            parent = gameObject, offsetZ = -100,
            title = sheet.GetString(m_QuestWindowUILabel[QuestWindowUILabelType.Confirm]),
            mainText = MessageDataLoader.Instance.GetString(MessageDataSheetNames.SYS2, new MessageDataId(2, 2, 10000)),

            buttons = new[] {
                new CommonWindow.ButtonCreateParam {
                    text = sheet.GetString(m_QuestWindowUILabel[QuestWindowUILabelType.Yes]),
                    onButtonClicked = w => {
                        w.CloseDestroyDialogBackground();
                    }
                },
            }.ToList()

        }).Start(new CoroutineRunner(this));
    }

    /// <summary>
    /// Questの受注決定通信で失敗した時のエラーエラー処理
    /// </summary>
    public void OpenNotQuestErrorNotifyWindow() {

        var sheet = MessageDataLoader.Instance.FindSheet(MessageDataSheetNames.SYSM);

        // Shown both for countLimitOverDay accept results and for notReceivable reward results.
        CommonWindow.CreateAsync(new CommonWindow.BasicDialogCreateParam {
            parent = gameObject, offsetZ = -100,
            title = sheet.GetString(m_QuestWindowUILabel[QuestWindowUILabelType.Confirm]),
            mainText = MessageDataLoader.Instance.GetString(MessageDataSheetNames.SYS2, new MessageDataId(2, 2, 10001)),

            buttons = new[] {
                new CommonWindow.ButtonCreateParam {
                    text = sheet.GetString(m_QuestWindowUILabel[QuestWindowUILabelType.Yes]),
                    onButtonClicked = w => w.CloseDestroyDialogBackground()
                },
            }.ToList()

        }).Start(new CoroutineRunner(this));
    }

    //受注できるクエストリスト通信を行う
    private void sendGmsvAcceptableQuestListRequest() {
        // Throws instead of sending when the client instance is missing.
        var cGmClCli = CGmClCli.Instance;
        if (cGmClCli == null) {
            throw new Exception("cGmClCli is null");
        }
        cGmClCli.sendGmsvAcceptableQuestListRequest(new GmsvAcceptableQuestListRequest());
    }

    /// <summary>
    /// クエストの情報を表示し、ボタンのテクスチャの割り当てを行う
    /// </summary>
    private void UpdateQuestInfomationUI(QuestItem item) {
		if(!m_QuestDetailItem.gameObject.activeSelf) { // 表示されていない場合、クエストがないので、早期リターン
            return;
		}

        // The detail fields are filled by a coroutine because each step may have to wait a frame.
        StartCoroutine(DoUpdateQuestInfomationUI(item)); // 後でイベントを呼び出す
    }

    /// <summary>
    /// Fills area, reward, purpose, name and condition in that order, yielding one frame after any
    /// step that leaves TextChangedFlag set, and calls AdjustObjects last so layout sees the final
    /// texts. The item's quest number and state are read once at the start.
    /// </summary>
    private IEnumerator DoUpdateQuestInfomationUI(QuestItem item) {


        var questNo = item.State.BasicData.questNo;
        var condition = item.State.QuestState;

        // エリア名を表示させる
        ShowQuestAreaName(questNo, condition);
        if (m_QuestDetailItem.TextChangedFlag) {
            yield return null; //フレーム待ち
        }
        // 報酬を表示させる
        ShowQuestReward(questNo);
        if (m_QuestDetailItem.TextChangedFlag) {
            yield return null; //フレーム待ち
        }

        // 目的を表示させる
        ShowQuestPurpose(questNo);
        if (m_QuestDetailItem.TextChangedFlag) {
            yield return null; //フレーム待ち
        }

        // クエスト名の表示
        ShowQuestName(questNo);
        if (m_QuestDetailItem.TextChangedFlag) {
            yield return null; //フレーム待ち
        }

        // クエスト条件の表示
        ShowQuestCondition(questNo, condition);
        if (m_QuestDetailItem.TextChangedFlag) {
            yield return null; //フレーム待ち
        }

        m_QuestDetailItem.AdjustObjects();
    }

    /// <summary>
    /// クエスト名を表示
    /// </summary>
    private void ShowQuestName(QuestNo questNo) {
        // Unlike the other detail writers, this one runs even while the detail panel is hidden.
        if (questNo == null) {
            m_QuestName.Text = string.Empty;
            return;
        }

        QuestDataLoader dataLoader = QuestDataLoader.Instance;

        m_QuestName.Text = dataLoader.QuestName(questNo);
    }

    /// <summary>
    /// エリア名を表示
    /// </summary>
    /// <param name="questNo"></param>
    /// <param name="state"></param>
    private void ShowQuestAreaName(QuestNo questNo, QuestState state) {

		if(!m_QuestDetailItem.gameObject.activeSelf) { // 表示されていない場合、クエストがないので、早期リターン
			return;
		}
		m_QuestDetailItem.ConditionAreaText = string.Empty;
        if (questNo == null) {
            return;
        }

        QuestDataLoader dataLoader = QuestDataLoader.Instance;
        // Condition data is looked up by the quest's current state, so the area shown follows the
        // step the quest is at.
        var state_data = dataLoader.FindConditionData(questNo, state);

        //QuestStateと、内容が一致しないならエラー
        if(state_data == null) {
            return;
        }

        MulId areaMulId = new MulId(state_data.area);
        MulId mapMulId = new MulId(state_data.map);
        string str = string.Empty;

        // Both ids set: the area name is formatted into message 11 and that result plus the map
        // name into message 10; area only: message 11 alone; map only: the bare map name; neither:
        // empty text.
        if (areaMulId != MulId.Zero && mapMulId != MulId.Zero) {
            string wk = string.Format(
                MessageDataLoader.Instance.GetString(
                    MessageDataSheetNames.SYSM,
                    new MessageDataId(10, 10, 11)),
                QuestMessage.GetQuestAreaString(areaMulId));

            string wkTarget = QuestMessage.GetQuestAreaString(mapMulId);

            str = string.Format(
                MessageDataLoader.Instance.GetString(
                    MessageDataSheetNames.SYSM,
                    new MessageDataId(10, 10, 10)),
                wk, wkTarget);

        } else if (areaMulId != MulId.Zero) {
            str = string.Format(
                 MessageDataLoader.Instance.GetString(
                     MessageDataSheetNames.SYSM,
                     new MessageDataId(10, 10, 11)),
                 QuestMessage.GetQuestAreaString(areaMulId));

        } else if (mapMulId != MulId.Zero) {
            str = QuestMessage.GetQuestAreaString(mapMulId);
        }

        m_QuestDetailItem.ConditionAreaText = str;
    }

    /// <summary>
    /// 目的を表示
    /// QuestID は必ずある前提
    /// </summary>
    private void ShowQuestPurpose(QuestNo questNo) {

		if(!m_QuestDetailItem.gameObject.activeSelf) { // 表示されていない場合、クエストがないので、早期リターン
			return;
		}
		m_QuestDetailItem.PurposeText = string.Empty;
        if (questNo == null) {
            return;
        }

        QuestDataLoader dataLoader = QuestDataLoader.Instance;

        var str = dataLoader.QuestComment(questNo);
        m_QuestDetailItem.PurposeText = str;

    }

    /// <summary>
    /// clear 条件のデータを取ってくる
    /// </summary>
    private void ShowQuestCondition(QuestNo questNo, QuestState conditionIndex) {
        // Returns early when no row is selected.
        if (m_SelectedQuestItem == null) {//クエストUIがないなら、早期リターン
            return;
        }

		if(!m_QuestDetailItem.gameObject.activeSelf) { // 表示されていない場合、クエストがないので、早期リターン
			return;
		}

		m_QuestDetailItem.ConditionText = string.Empty;
        if (questNo == null) {
            return;
        }

        QuestDataLoader dataLoader = QuestDataLoader.Instance;
        var contition_data = dataLoader.FindConditionData(questNo, conditionIndex);

        QuestItem questItem = m_SelectedQuestItem.GetComponent<QuestItem>();
        // The cleared check uses the selected row's state rather than conditionIndex and passes a
        // typed null to pick the CQuestConditionalData overload; it runs before the null check on
        // the looked-up data.
        if (questItem.State.QuestState == QuestState.QuestCleared) {
            m_QuestDetailItem.ConditionText = QuestMessage.GetQuestConditionalStr((CQuestConditionalData)null);
            return;
        }

        //QuestStateと、内容が一致しないならエラー
        if (contition_data == null) {
            return;
        }
        string str = string.Empty;

        // A nonzero briefingMessageId takes precedence over text built from the condition data.
        if(contition_data.briefingMessageId.Value != 0) {//概要表示がデータがあり次第、それをとる
            str = QuestMessage.GetQuestConditionalStr(contition_data.briefingMessageId);
        } else {
            str = QuestMessage.GetQuestConditionalStr(contition_data);
        }
        m_QuestDetailItem.ConditionText = str;
    }

    /// <summary>
    /// 報酬を表示する
    /// </summary>
    private void ShowQuestReward(QuestNo questNo) {

		if(!m_QuestDetailItem.gameObject.activeSelf) { // 表示されていない場合、クエストがないので、早期リターン
			return;
		}

        m_QuestDetailItem.RewardMoneyText = string.Empty;
        m_QuestDetailItem.RewardItemText = string.Empty;

        if (questNo == null) {
            return;
        }

        //リストにないデータなら早期リターン
        QuestItem.QuestListState Data;
        // Rewards come from m_QuestDataList, so a quest absent from the last built data keeps both
        // reward texts empty.
        if (m_QuestDataList.TryGetValue(questNo, out Data) == false) {
            return;
        }

        var basicData = Data.BasicData;
        if (basicData.rewardMoney != 0) {
            m_QuestDetailItem.RewardMoneyText = CommodityName.GetName(
                e_CommodityCategory.Money, 0, (int)basicData.rewardMoney);
        }

        // Only the first reward commodity is shown, and only when its name is not empty.
        if(basicData.rewardCommodity.Length > 0) {
            t_Commodity rewardInfo = basicData.rewardCommodity[0];

            // 報酬名が存在する場合
            if(String.Empty != CommodityName.GetName(rewardInfo)) {
                m_QuestDetailItem.SetRewardCommoidty(rewardInfo);
            }
        }

        // 報酬がある場合のみ、報酬タイトルを表示
        m_QuestDetailItem.m_RewardTitle.SetActive(basicData.rewardMoney != 0 || basicData.rewardCommodity.Length > 0);
    }

    /// <summary>
    /// クエストボタンを選択
    /// </summary>
    /// <param name="target"></param>
    private void SelectQuest(QuestItem target) {
        // Moves the highlight: the old row to state 0 and the target to 1, then fills the detail
        // panel for the target.
        if (m_SelectedQuestItem != null) {
            m_SelectedQuestItem.FindChildAs<UIStateSprite>("Background").State = 0;
        }

        target.FindChildAs<UIStateSprite>("Background").State = 1;
        m_SelectedQuestItem = target.gameObject;

        UpdateQuestInfomationUI(target);
    }

    /// <summary>
    /// リスト内のクエスト選択
    /// </summary>
    /// <param name="obj"></param>
    private void OnClick_QuestListItem(GameObject obj) {
        QuestItem questItem = obj.GetComponent<QuestItem>();

        // クエストを選択していたら、基本情報を更新
        SelectQuest(questItem);
    }

    /// <summary>
    /// クエスト受注ボタンのクリック
    /// </summary>
    private void OnClick_QuestActionButton(QuestItem questItem) {
        //処理の受け取り中なら、早期リターン
        if (m_IsBlockedAction) {
            // While an accept or abandon request awaits its answer, clicks do nothing, not even
            // selecting the row.
            return;
        }

        // NotAccepted asks to accept, Accepted asks to abandon, QuestCleared sends a reward
        // request at once without a dialog, and Ended does nothing; the row is then selected in
        // every case that was not blocked.
        switch (questItem.State.QuestState) {
            case QuestState.NotAccepted: //受注
                CheckAcceptQuest(questItem.State.BasicData.questNo);
                break;

            case QuestState.Accepted://破棄
                CheckAbandonRequest(questItem.State.BasicData.questNo);
                break;

            case QuestState.QuestCleared://報酬受け取り
                {
                    CGmClCli cGmClCli = CGmClCli.Instance;
                    if (cGmClCli == null) {
                        throw new Exception("cGmClCli is null");
                    }

                    GmsvReceiveQuestReward gmsvReceiveQuestReward = new GmsvReceiveQuestReward();
                    gmsvReceiveQuestReward.questNo = questItem.State.BasicData.questNo;
                    cGmClCli.sendGmsvReceiveQuestReward(gmsvReceiveQuestReward);
                    // Popped through DisableDarken in ReceiveQuestRewardReply; this path does not
                    // set m_IsBlockedAction.
                    m_Darken.Push();
                }
                break;
            case QuestState.Ended:
                break;
            default:
                break;
        }

        SelectQuest(questItem);
    }

    private void QuestAcceptReplyReceived(GmsvAcceptQuestReply a) {
        // Pops the overlay pushed when the accept request was sent, after the fade.
        DisableDarken();
    }

    /// <summary>
    /// サーバーからクエストの報酬受け取りが来た場合
    /// </summary>
    /// <param name="param"></param>
    private void ReceiveQuestRewardReply(GmsvReceiveQuestRewardReply param) {

        switch (param.result) {
            //受け取れなかった場合
            case ReceiveQuestRewardResult.notReceivable:
                OpenNotQuestErrorNotifyWindow();
                break;

            default:
                //報酬受け取りのリザルトを見て、報酬が何かあるならリザルト表示
                if (param.data.rewardMoney != 0 || param.data.rewardCommodity.Length > 0) {
                    if (MainScene.Instance != null) {
						MainScene.Instance.ShowQuestStartEffect(param.data.questNo, QuestState.Ended);
					}
                }
                break;
        }

        // ForceRefresh pushes its own overlay level for the reload and pops it when done, while
        // DisableDarken pops the one pushed when the reward was requested.
        ForceRefresh();
        DisableDarken();
    }

    /// <summary>
    /// 表示内容のキャッシュを入れ直す
    ///キャッシュを入れ直す続けてタスクを立てると二重起動して、表示が壊れる
    /// </summary>
    private void ForceRefresh() {
        // Reloads the acceptable and completed caches but not the accepted one, and keeps the
        // Refresh subscriptions from being added again.
        CacheReLoad = true;
        CompletedQuestCacheLoad = true;
        CompletedQuestCacheRefreshUpdate = false;
        m_Darken.Push();
        AcceptableQuestCache.Load(CacheReLoad).OnComplete(AcceptableQuestCacheUpdate).Start(new CoroutineRunner(this));
    }


    public void ClosedResultWindow(QuestRewardWindow Window) {

        //QuestWindowを閉じたあとにモノローグを出す

        //クエストのIDを元にチュートリアルが起動するならモノローグを出す
        Task message = MainScene.CreateQuestMessage(Window.QuestNo, TutorialFactory.QuestTutorialTiming.Complete);
        // Runs through RunInGlobalContext rather than this window's CoroutineRunner.
        message.RunInGlobalContext();

        //メインシーンの通知
        if(MainScene.Instance != null) {
            // The quest number is passed positionally as 0.
            MainScene.Instance.QuestWindowNotify(QuestWindowNotifyType.ReceiveReward, 0);
        }
    }

    private void DisableDarken() {
        // Fades first and pops only once the fade task completes, so each call removes one level
        // pushed earlier.
        m_Darken.FadeAsync().OnComplete(DarkenPop).Start(new CoroutineRunner(this));
    }

    private void DarkenPop(Task task) {
        m_Darken.Pop();
    }

    /// <summary>
    /// 普通のクエスト表示
    /// </summary>
    private void ShowNormalQuest() {
        // カテゴリーで設定
        selectedSection = QuestSection.Normal;
        // Refilters without touching the caches, returns to the first page and reselects;
        // ShowEventQuest and ShowDailyQuest repeat these steps with their own section and
        // highlighted tab.
        RefreshTabChange();

        // 1ページ目に戻らせる
        m_QuestScrollList.ToFirstPage();

        AutoSetBeforeSelectedQuest();

        // ボタン状態の変更
        SetTabButton(m_QuestTypeNormal.gameObject, true);
        SetTabButton(m_QuestTypeEvent.gameObject, false);
        SetTabButton(m_QuestTypeDaily.gameObject, false);
    }

	/// <summary>
	/// イベントクエストの表示
	/// </summary>
	private void ShowEventQuest() {

        // カテゴリーで設定
		selectedSection = QuestSection.Event;
        RefreshTabChange();

        // 1ページ目に戻らせる
        m_QuestScrollList.ToFirstPage();

        AutoSetBeforeSelectedQuest();

        // ボタン状態の変更
        SetTabButton(m_QuestTypeNormal.gameObject, false);
        SetTabButton(m_QuestTypeEvent.gameObject, true);
        SetTabButton(m_QuestTypeDaily.gameObject, false);
    }

	/// <summary>
	/// デイリークエストの表示
	/// </summary>
	private void ShowDailyQuest() {

        // カテゴリーで設定
        selectedSection = QuestSection.Daily;
        RefreshTabChange();

        // 1ページ目に戻らせる
        m_QuestScrollList.ToFirstPage();

        AutoSetBeforeSelectedQuest();

        // ボタン状態の変更
        SetTabButton(m_QuestTypeNormal.gameObject, false);
        SetTabButton(m_QuestTypeEvent.gameObject, false);
        SetTabButton(m_QuestTypeDaily.gameObject, true);
    }

    /// <summary>
    /// タブのボタンの状態の変更を行う
    /// </summary>
    /// <param name="gameObject"></param>
    /// <param name="flag"></param>
    private void SetTabButton(GameObject gameObject, bool flag) {

        // Tab buttons use the opposite states from list rows: 0 for the active tab, 1 for the
        // others.
        int state = (flag) ? 0 : 1;
        gameObject.FindChildAs<UIStateSprite>("Background").State = state;
    }
}
