/*
 * Shows past guild rankings as a list. RequestUpdateList subscribes to the past-rankings reply,
 * sends the request and pushes a darken overlay. The reply handler unsubscribes, pops the overlay
 * and rebuilds the grid newest first. Clicking an item's ranking name opens a rank list screen and
 * hides the parent window. If the overlay times out, the game returns to the title.
 */
using System.Collections.Generic;
using System.Linq;
using SolteRex;
using UnityEngine;

public class GuildRankingListHistoryView : GuildRankingListViewBase
{
    [SerializeField]
    private GuildRankingRankList guildRankingRankListPrefab = null;

    [SerializeField]
    private UISysFontLabel tagLabel = null;

    private DarkenStack darken;

    #region Property

    private GuildCommonParameterByClient common { get { return GuildCommonParameterByClient.Instance; } }

    #endregion

    #region Unity標準処理

    /// <summary>
    /// 初期化
    /// </summary>
    private void Awake()
    {
        if (tagLabel == null) Debug.LogError("tagLabel is null");

        tagLabel.Text = Message.TagHistory;
        _nodataLabel.Text = Message.NoHistory;

        // The overlay uses the shared waiter; its timeout leads back to the title screen.
        darken = new DarkenStack(common.Waiter);

        darken.OnTimeout += (_) => MainSystem.Instance.ReturnTitleByTimeouted();
    }

    #endregion


    /// <summary>
    /// 各親ビューの更新依頼に従って更新する
    /// </summary>
    protected override void RequestUpdateList()
    {
        // The subscription is made before the request is sent, and the handler removes itself on
        // the reply it receives.
        CGmClCli.Instance.OnRecvGmsvPastGuildRankings += RecvGmsvPastGuildRankings;

        CGmClCli.Instance.sendGmsvRequestPastGuildRankings(new GmsvRequestPastGuildRankings());

        // This Push is paired with the Pop in the reply handler.
        darken.Push();
    }

    #region 受信処理

    /// <summary>
    /// 過去の団ランキング結果取得
    /// </summary>
    /// <param name="param">過去の団ランキングデータ</param>
    private void RecvGmsvPastGuildRankings(GmsvPastGuildRankings param)
    {
        CGmClCli.Instance.OnRecvGmsvPastGuildRankings -= RecvGmsvPastGuildRankings;

        darken.Pop();

        // update list
        List<Transform> children = new List<Transform>();
        // The children are copied into a list first, because detaching them while enumerating the
        // transform would change the collection being walked.
        foreach (Transform t in this._grid.transform) {
            children.Add(t);
        }

        foreach (Transform t in children) {
            // Destroy takes effect later in the frame, so each child is detached first to keep
            // Reposition from laying out objects that are about to go.
            t.parent = null;
            Destroy(t.gameObject);
        }

        GuildRankForGuild[] ranks = param.ranks;

        // An empty array sets ListEmpty to true, and the loop below adds no items.
        ListEmpty = !ranks.Any();

        // The latest end time comes first, so a ranking ending at 200 is listed before one ending
        // at 100.
        foreach (GuildRankForGuild rank in ranks.OrderByDescending(q => q.rankingData.endTime))
        {
            // This local is captured separately on each pass, so each item's click opens its own
            // ranking.
            GuildRankingDataForClient rankingData = rank.rankingData;
            var item = this._listItemPrefab.InstantiateAsChildOf(this._grid.gameObject).GetComponent<PastGuildRankingListItem>();
            
            if (item == null) Debug.LogError("item is null");
            item.RemovePanel();

            item.Setup(rank);

            item.OnClickRankingName += () =>
            {
                // The new screen is created under the main scene anchor and labelled with this
                // view's tag text.
                var ranklist = this.guildRankingRankListPrefab.InstantiateShow(MainScene.Instance.Anchor.gameObject, this.ParentWindow, rankingData, this.tagLabel.Text);
                // Only z is taken from the parent window, so x and y start at zero.
                ranklist.gameObject.transform.localPosition = Vector3.forward * this.ParentWindow.transform.localPosition.z;
                this.ParentWindow.Hidden();
            };
        }

        // The layout is done once after all items are added, and the scroll position is then
        // reset.
        this._grid.Reposition();
        this._scrollList.ResetPosition();
    }

    #endregion

    public override void GmClCliAction(bool isAttach) {}

    private static class Message
    {
        static MessageDataSheet _GILDSheet = null;
        static readonly MessageDataId tagHistoryMessageId = new MessageDataId(1, 8, 2);
        static readonly MessageDataId noHistoryMessageId = new MessageDataId(1, 8, 19);

        public static MessageDataSheet GILDSheet
        {
            get
            {
                _GILDSheet = _GILDSheet ?? MessageDataLoader.Instance.FindSheet(MessageDataSheetNames.GILD);
                return _GILDSheet;
            }
        }
        /// <summary>
        /// The sheet is fetched lazily through GILDSheet and cached for later calls.
        /// </summary>
        static string GILDStr(MessageDataId id)
        {
            return GILDSheet.GetString(id);
        }

        public static string TagHistory { get { return GILDStr(tagHistoryMessageId); } }
        public static string NoHistory { get { return GILDStr(noHistoryMessageId); } }
    }
}
