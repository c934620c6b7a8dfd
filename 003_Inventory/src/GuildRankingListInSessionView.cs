/*
 * Shows the guild rankings that are currently running. A refresh subscribes to the server's
 * current-rankings reply, sends the request and dims the screen until the reply arrives. The reply
 * handler unsubscribes itself, undims, clears the old rows and builds one row per ranking in
 * ascending end-time order. It lights the tab's notify icon when any ranking is new, and each row
 * opens that ranking's rank list or its reward page when clicked.
 */
using SolteRex;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public class GuildRankingListInSessionView : GuildRankingListViewBase
{
    static class Message
    {
        /// <summary>
        /// Filled on the first read of GILDSheet and reused on every later read.
        /// </summary>
        static MessageDataSheet _GILDSheet = null;
        static MessageDataId tagInSessionMessageId = new MessageDataId(1, 8, 0);
        static MessageDataId notYetPublicMessageId = new MessageDataId(1, 8, 17);

        public static MessageDataSheet GILDSheet { get { return _GILDSheet = _GILDSheet ?? MessageDataLoader.Instance.FindSheet(MessageDataSheetNames.GILD); } }
        static string GILDStr(MessageDataId id) { return GILDSheet.GetString(id); }

        // 個人ランキング
        public static string TagInSession { get { return GILDStr(tagInSessionMessageId); } }
        public static string NotYetPublic { get { return GILDStr(notYetPublicMessageId); } }
    }

    [SerializeField] GuildRankingRankList guildRankingRankListPrefab;

    [SerializeField] UISysFontLabel tagLabel;
    [SerializeField] UISprite notifyIcon;

    GuildCommonParameterByClient common { get { return GuildCommonParameterByClient.Instance; } }
    /// <summary>
    /// Created in Awake, so RequestUpdateList relies on Awake having run first; a timeout while
    /// dimmed sends the player back to the title.
    /// </summary>
    DarkenStack darken;

    void Awake()
    {
        if (guildRankingRankListPrefab == null) { Debug.LogError("guildRankingRankListPrefab is null"); }
        if (tagLabel == null) { Debug.LogError("tagLabel is null"); }
        if (notifyIcon == null) { Debug.LogError("notifyIcon is null"); }

        tagLabel.Text = Message.TagInSession;
        _nodataLabel.Text = Message.NotYetPublic;
        notifyIcon.enabled = false;

        darken = new DarkenStack(common.Waiter);
        darken.OnTimeout += _ =>
        {
            MainSystem.Instance.ReturnTitleByTimeouted();
        };
    }

    protected override void RequestUpdateList()
    {
        var cCli = CGmClCli.Instance;
        // The handler is subscribed before the request is sent so the reply cannot be missed; the
        // handler removes itself, so each request gets one callback.
        cCli.OnRecvGmsvCurrentGuildRankings += RecvGmsvCurrentGuildRankings;
        CGmClCli.Instance.sendGmsvRequestCurrentGuildRankings(null);

        darken.Push();
    }

    void RecvGmsvCurrentGuildRankings(GmsvCurrentGuildRankings param)
    {
        var cCli = CGmClCli.Instance;
        cCli.OnRecvGmsvCurrentGuildRankings -= RecvGmsvCurrentGuildRankings;
        darken.Pop();


        // Children are copied out first because reparenting them while walking the grid's
        // transform would change the collection being iterated.
        var childs = new List<Transform>();
        foreach(Transform x in _grid.transform)
        {
            childs.Add(x);
        }

        foreach(var x in childs)
        {
            // Unity destroys objects only at the end of the frame, so detaching here keeps the old
            // rows out of the Reposition call below.
            x.parent = null;
            GameObject.Destroy(x.gameObject);
        }

        // 終了日時の昇順に表示する
        var ranks = from x in param.ranks orderby x.rankingData.endTime select x;
        ListEmpty = !ranks.Any();

        notifyIcon.enabled = ranks.Any(x => x.isNew == true); // 一つでも受け取っていないものがあれば表示する

        foreach (var x in ranks)
        {
            var item = _listItemPrefab.InstantiateAsChildOf(_grid.gameObject).GetComponent<GuildRankingListItem>();
            if (item == null) { Debug.LogError("item is null"); }
            item.RemovePanel();
            item.Setup(x.rankingData, x.points, x.rank, x.isNew);

            item.OnClickRankingName += () =>
            {
                // The rank list receives this tab's label text and is moved to the parent window's
                // depth before that window is hidden.
                var rankList = guildRankingRankListPrefab.InstantiateShow(MainScene.Instance.Anchor.gameObject, ParentWindow, x.rankingData, tagLabel.Text);
                rankList.gameObject.transform.localPosition = Vector3.forward * ParentWindow.transform.localPosition.z;
                ParentWindow.Hidden();
            };

            item.OnClickReward += () =>
            {
                Debug.Log(string.Format("click reward. url:{0}", x.rankingData.rewardURL));
                MainScene.Instance.OpenWebView(string.Empty, x.rankingData.rewardURL);
            };
        }

        _grid.Reposition();
        _scrollList.ResetPosition();
    }

    public override void GmClCliAction(bool isAttach)
    {
        // none
    }
}
