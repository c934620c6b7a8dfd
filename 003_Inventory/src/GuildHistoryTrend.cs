/*
 * Shows the guild's action history page by page in a window. Awake sets the title and close
 * behaviour, then loads the guild cache; once guild data exists it subscribes to history results
 * and requests the first page. Every request pushes the darken stack and every result pops it. A
 * result then resizes the page scroll list and either shows the no-data text or fetches my-page
 * data for the listed characters. After that, setUI builds one GuildHistoryOneUI row per entry.
 * Clicking a member's name opens their my-page window and closes this one.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using Aiming.IteratorTasks;
using UnityEngine;
using SolteRex;

using GuildDisplayData = System.Collections.Generic.KeyValuePair<UnityEngine.GameObject, GuildHistoryOneUI>;


public class GuildHistoryTrend: Window
{
    [SerializeField] private GameObject historyOnePrefab;
    [SerializeField] private UISysFontLabel nodata;
    [SerializeField] private UIPageScrollList pagescroll;
    [SerializeField] private MypageWindow mypageWindowPrefab;
    [SerializeField] private SuspendForLoadScreen waiter;

    /// <summary>
    /// Page number sent with the first history request.
    /// </summary>
    static readonly uint firstPage = 1;
    /// <summary>
    /// Loading overlay: pushed per request, popped per result; its timeout destroys this window.
    /// </summary>
    DarkenStack darken;
    GuildCache cache;
    MyPageData _mypageData;

    /// <summary>
    /// Keys into messageInfos, each mapped to a sheet and id pair that MessageDataLoader resolves
    /// to display text.
    /// </summary>
    enum message
    {
        PageName,
        TrendNoData,
        DeletedCharacter,
        RemovedCharacter,
    }
    static readonly Dictionary<ValueWrapper<message>, Tuple<MessageDataSheetName, MessageDataId>> messageInfos =
        new Dictionary<ValueWrapper<message>, Tuple<MessageDataSheetName, MessageDataId>>(){
            {
                new ValueWrapper<message>(message.PageName),
                Tuple.Create(MessageDataSheetNames.GILD, new MessageDataId(1, 4, 401))
            },{
                new ValueWrapper<message>(message.TrendNoData),
                Tuple.Create(MessageDataSheetNames.GILD, new MessageDataId(1, 4, 406))
            },{
                new ValueWrapper<message>(message.DeletedCharacter),
                Tuple.Create(MessageDataSheetNames.SYSM, new MessageDataId(70, 0, 11))
            },{
                new ValueWrapper<message>(message.RemovedCharacter),
                Tuple.Create(MessageDataSheetNames.GILD, new MessageDataId(1, 4, 204))
            },
        };

    void Awake()
    {
        if (null == historyOnePrefab) { Debug.LogError("historyOnePrefab is null"); }
        if (null == nodata) { Debug.LogError("nodata is null"); }
        if (null == pagescroll) { Debug.LogError("pagescroll is null"); }
        if (null == mypageWindowPrefab) { Debug.LogError("mypageWindowPrefab is null"); }
        if (null == waiter) { Debug.LogError("waiter is null"); }
        darken = new DarkenStack(waiter);
        darken.OnTimeout += (_) =>
        {
            // On darken timeout the window destroys itself through AnyActionByTimeouted.
            MainSystem.Instance.AnyActionByTimeouted(() => Destroy(this.gameObject));
        };
        _mypageData = MyPageData.Instance;

        GameObject pageBase = this.gameObject.FindChildObject("GuildPageBase");

        GuildPageBaseUI ui = pageBase.GetComponent<GuildPageBaseUI>();
        ui.setPageName(MessageDataLoader.Instance.GetString(messageInfos[message.PageName]));
        // Closing sends the read-time update and clears the GuildVariation guide before Close.
        ui.onCloseButton += () =>
        {
            CGmClCli.Instance.sendGmsvUpdateActionHistoryReadTime(new GmsvUpdateActionHistoryReadTime());
            MainScene.Instance.MainMenu.GetGuide().GuideCheck(e_GuideKind.GuildVariation, false);
            Close();
        };

        // Only recvGmsvActionHistoryListResult pops this push, so the overlay stays until a result
        // arrives or the timeout fires.
        darken.Push();
        GuildCache.Load(false)
            .OnComplete((x) => {
                cache = x.Result;
                if(cache.guildData == null){
                    return;
                }

                ui.setGuildName( cache.guildData.guildName );

                // The subscription and first request wait for the cache, so the guild name is set
                // before any result is handled.
                if (CGmClCli.Instance != null){
                    CGmClCli.Instance.OnRecvGmsvActionHistoryListResult += recvGmsvActionHistoryListResult;
                    GmsvActionHistoryListRequest param = new GmsvActionHistoryListRequest();
                    param.page = firstPage;
                    CGmClCli.Instance.sendGmsvActionHistoryListRequest(param);
                }
            })
            .Start(new CoroutineRunner(this));

        pagescroll.OnChangedPage += x => goChangePage();

        // Both stay hidden until the first result, when the handler activates them.
        NGUITools.SetActive(nodata.gameObject, false);
        NGUITools.SetActive(pagescroll.gameObject, false);
    }

    void Start()
    {
        if (WindowOpen()== false) return;
    }

    protected override void OnDestroy()
    {
        // Unsubscribes so the client stops calling into this destroyed window.
        if (CGmClCli.Instance != null){
            CGmClCli.Instance.OnRecvGmsvActionHistoryListResult -= recvGmsvActionHistoryListResult;
        }
        base.OnDestroy();
    }

    void goChangePage()
    {
        darken.Push();
        GmsvActionHistoryListRequest param = new GmsvActionHistoryListRequest();
        // Same request type as the first page; the reply goes to the same handler.
        param.page = (uint)pagescroll.CurrentPage;
        CGmClCli.Instance.sendGmsvActionHistoryListRequest(param);
    }

    void recvGmsvActionHistoryListResult(GmsvActionHistoryListResult param)
    {
        // Balances the push made in Awake or goChangePage.
        darken.Pop();

        if (!nodata.gameObject.activeSelf) { NGUITools.SetActive(nodata.gameObject, true); }
        if (!pagescroll.gameObject.activeSelf) { NGUITools.SetActive(pagescroll.gameObject, true); }

        // The list is cleared and resized for every result, so rows from the previous page never
        // remain.
        pagescroll.Clear ();
        pagescroll.MaxCount = (int)param.total;
        pagescroll.MaxPerPage = (int)param.maxPerPage;

        // With zero entries only the no-data text shows and no rows or my-page fetch follow.
        if(param.total == 0){
            nodata.Text = MessageDataLoader.Instance.GetString(messageInfos[message.TrendNoData]);
            return;
        }
        nodata.Text = string.Empty;

        // 名前を取得していないmember達に関して問い合わせを行う
        t_ActionHistoryInfo[] members
            = param.actionHistorys;
        // Only this page's character UIDs are fetched, in one call; rows are built after it
        // completes.
        List<CharacterUID> memberIDs
            = members.Select(m => m.characterUID).ToList();
        _mypageData.FetchMypageDataAsync(memberIDs).OnComplete(mr =>
        {
            setUI(param, mr.Result);
        }).Start(new CoroutineRunner(this));
    }

    void setUI(GmsvActionHistoryListResult param, Dictionary<CharacterUID, t_MypageData> members){
        foreach (t_ActionHistoryInfo info in param.actionHistorys){
            GameObject historyOne = pagescroll.AddChild(historyOnePrefab);
            historyOne.RemovePanel();

            GuildHistoryOneUI ui = historyOne.GetComponent<GuildHistoryOneUI>();

            // 名前付けて
            // 足りない場合は削除されたキャラ
            string name = string.Empty;
            // Uses the indexer, so the fetched dictionary must hold every requested UID; a null
            // value marks a character without my-page data.
            if (members[info.characterUID] != null){
                name = members[info.characterUID].m_name;
            }
            else{
                // Deleted and NotGuildMember get placeholder names; any other state leaves the
                // name empty.
                switch (info.characterState){
                    case e_GuildMemberState.Deleted:
                        name = MessageDataLoader.Instance.GetString(messageInfos[message.DeletedCharacter]);
                        break;
                    case e_GuildMemberState.NotGuildMember:
                        name = MessageDataLoader.Instance.GetString(messageInfos[message.RemovedCharacter]);
                        break;
                    default:
                        break;
                }
            }

            // A non-GuildMember state makes the row unclickable, so only current members can open
            // a my-page.
            ui.setPlayerName(info.characterUID, name, info.characterState);

            // info.date is converted to server time before the relative date text is made.
            ui.setDate(MainSystem.Instance.ClockSynchronizer.GetServerTime(info.date));
            ui.setMessage(info.ToDisplayMessage());
            ui.onPlayerNameButton += goPlayerPage;
        }
    }

    void goPlayerPage(CharacterUID uid){
        // The my-page window is made a sibling under this window's parent and shifted by this
        // window's local z.
        MypageWindow mypageWindow
            = mypageWindowPrefab.InstantiateAsChildOf(this.transform.parent.gameObject);
        mypageWindow.transform.localPosition += new Vector3(0, 0, this.transform.localPosition.z);

        MypageWindow mypageWindowUI = mypageWindow.GetComponent<MypageWindow>();
        mypageWindowUI.StartCoroutine(mypageWindowUI.ShowPageAsync(uid));

        // The new window is passed to Close along with closing this one.
        this.Close(mypageWindowUI);
    }
}
