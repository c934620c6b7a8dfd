/*
 * Fetches the player's personal guild rankings from the game server and fills a grid with one item
 * per ranking, ordered by ranking end time. The base class's UpdateList reaches RequestUpdateList,
 * which subscribes a one-shot reply handler, sends the request and pushes a darkening overlay. The
 * handler pops the overlay, destroys the old grid children and builds new items. Clicking an
 * item's name opens a rank-list window and hides the parent window. Clicking its reward opens the
 * ranking's reward URL in a web view.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

using SolteRex;
using Aiming.IteratorTasks;

public class GuildRankingListPersonalView : GuildRankingListViewBase
{
    [SerializeField]
    GuildRankingRankList guildRankingRankListPrefab;
    [SerializeField]
    UISysFontLabel tagLabel;
    [SerializeField]
    UISprite notifyIcon;

    GuildCommonParameterByClient common {
        get {
            return GuildCommonParameterByClient.Instance;
        }
    }

    DarkenStack darken;
    void Awake() {
        tagLabel.Text = Message.TagPersonal;
        _nodataLabel.Text = Message.NoRanking;
        notifyIcon.enabled = false;

        // The overlay is a push/pop stack on the shared waiter; if a push is not popped in time,
        // the timeout handler sends the game back to the title screen.
        darken = new DarkenStack(common.Waiter);
        darken.OnTimeout += _ => MainSystem.Instance.ReturnTitleByTimeouted();
    }

    protected override void RequestUpdateList() {
        // The handler is attached before the request goes out so that it is already in place when
        // the reply is raised.
        CGmClCli.Instance.OnRecvGmsvPersonalGuildRankings += RecvGmsvPersonalGuildRankings;
        CGmClCli.Instance.sendGmsvRequestPersonalGuildRankings(null);
        darken.Push();
    }

    void RecvGmsvPersonalGuildRankings(GmsvPersonalGuildRankings param) {
        // Detaching first makes the handler one-shot, so a later RequestUpdateList subscribes
        // afresh and a reply is never handled twice.
        CGmClCli.Instance.OnRecvGmsvPersonalGuildRankings -= RecvGmsvPersonalGuildRankings;
        darken.Pop();

        // Children are copied out first so the grid's transform is not changed while it is being
        // enumerated. Detaching each one before Destroy removes it from the grid at once, since
        // Destroy only takes effect at the end of the frame and Reposition below would otherwise
        // still count it.
        var destroyItems = new List<Transform>();
        foreach (Transform child in _grid.transform) {
            destroyItems.Add(child);
        }
        foreach (Transform c in destroyItems) {
            c.parent = null;
            UnityEngine.Object.Destroy(c.gameObject);
        }

        // Ascending by end time: end times 300, 100, 200 give items in the order 100, 200, 300. An
        // empty result shows the no-data label.
        var list = param.ranks.OrderBy(x => x.rankingData.endTime);
        ListEmpty = !list.Any();
        notifyIcon.enabled = list.Any(x => x.isNew == true);
        
        foreach (var x in list) {
            var item = _listItemPrefab.InstantiateAsChildOf(_grid.gameObject).GetComponent<GuildRankingListItem>();
            if (item == null) {
                Debug.LogError("item is null");
            }
            item.RemovePanel();

            item.Setup(x.rankingData, x.points, x.rank, x.isNew);
            item.OnClickRankingName += () => {
                // The parent list window is passed in so the new window can show it again in its
                // OnClose. The window's z is copied from the parent's so both sit at the same
                // depth before the parent is hidden.
                var window = guildRankingRankListPrefab.InstantiateShow(MainScene.Instance.Anchor.gameObject, ParentWindow, x.rankingData, tagLabel.Text);
                window.gameObject.transform.localPosition = Vector3.forward * ParentWindow.transform.localPosition.z;

                ParentWindow.Hidden();
            };
            item.OnClickReward += () => {
                Debug.Log(string.Format("click reward. url:{0}", x.rankingData.rewardURL));
                MainScene.Instance.OpenWebView(string.Empty, x.rankingData.rewardURL);
            };
        }
        // Lays out the newly added items and scrolls the list back to its start.
        _grid.Reposition();
        _scrollList.ResetPosition();
    }

    public override void GmClCliAction(bool isAttach) {
        // Do nothing
    }
    
    /// <summary>
    /// Localized texts are looked up on each access. The sheet is found on first use and then
    /// cached; while the lookup returns null, it is retried on the next access.
    /// </summary>
    static class Message
    {
        static MessageDataSheet _GILDSheet = null;
        static readonly MessageDataId tagPersonalMessageId = new MessageDataId(1, 8, 1);
        static readonly MessageDataId noRankingMessageId = new MessageDataId(1, 8, 18);

        public static MessageDataSheet GILDSheet{
            get {
                _GILDSheet = _GILDSheet ?? MessageDataLoader.Instance.FindSheet(MessageDataSheetNames.GILD);
                return _GILDSheet;
            }
        }
        static string GILDStr(MessageDataId id){
            return GILDSheet.GetString(id);
        }
        public static string TagPersonal{
            get{
                return GILDStr(tagPersonalMessageId);
            }
        }
        public static string NoRanking{
            get{
                return GILDStr(noRankingMessageId);
            }
        }
    }
}
