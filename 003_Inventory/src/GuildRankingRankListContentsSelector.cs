/*
 * Loads one guild ranking's rankers from the game server and supplies them to the rank-list
 * window: the list counts and own index, per-row data, and the own-guild row. Load subscribes to
 * the reply, sends the request, and reads the player's guild name from the guild cache. It then
 * yields each frame until both the reply handler and the name load have set their flags. Replies
 * are stored sorted by rank, and grid rows index into them by list type. Clicking a guild name
 * opens the guild detail with the window's Close as callback.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using SolteRex;

public class GuildRankingRankListContentsSelector : GuildRankingRankListContentsSelectorBase
{
    [SerializeField]
    GuildDetail guildDetail;

    /// <summary>
    /// Values before any reply arrives: GetRankInformation then reports 0 and 0 counts and an index
    /// of -1.
    /// </summary>
    GuildID resultSelfGuildId = new GuildID(0);
    List<GuildRankingRanker> resultTopRankers = new List<GuildRankingRanker>();
    List<GuildRankingRanker> resultAroundMine = new List<GuildRankingRanker>();
    string ownGuildName;

    /// <summary>
    /// Set by the reply handler. Once set, a later Load returns at once and keeps the first
    /// results.
    /// </summary>
    bool loadCompleted = false;

    void Awake() {
        if(guildDetail == null) {
            Debug.LogError("guildDetail == null");
        }
    }

    /// <summary>
    /// The reply handler stays attached after a reply and is only detached here. The instance is
    /// checked because the code allows it to be null at this point.
    /// </summary>
    void OnDestroy() {
        if (CGmClCli.Instance != null)
            CGmClCli.Instance.OnRecvGmsvGuildRankingRankers -= RecvGmsvGuildRankingRankers;
    }

    public override IEnumerator Load(GuildRankingDataForClient rankingData) {
        if (loadCompleted) {
            yield break;
        }
        CGmClCli.Instance.OnRecvGmsvGuildRankingRankers += RecvGmsvGuildRankingRankers;
        CGmClCli.Instance.sendGmsvRequestGuildRankingRankers(new GmsvRequestGuildRankingRankers {
            type = rankingData.type,
            startingTime = rankingData.startingTime,
            endTime = rankingData.endTime
        });
        bool nameLoadCompleted = false;
        GuildCache.Load().OnComplete( x => {
            ownGuildName = x.Result.guildData.guildName;
            nameLoadCompleted = true;
        })
        .Start(new CoroutineRunner(this));

        // Waits for both the server reply and the guild name, polling once per frame.
        while (!loadCompleted || !nameLoadCompleted) {
            yield return null;
        }
    }

    void RecvGmsvGuildRankingRankers(GmsvGuildRankingRankers param) {
        resultSelfGuildId = param.myGuildID;
        // Sorted ascending by rank, so row index follows rank order: ranks 3, 1, 2 become rows 0,
        // 1, 2 holding ranks 1, 2, 3.
        resultTopRankers = param.topRankers.OrderBy(y => y.rank).ToList();
        resultAroundMine = param.aroundMine.OrderBy(y => y.rank).ToList();
        loadCompleted = true;
    }

    public override GuildRankingRankListBasicInformation GetRankInformation() {
        // Linear search for the player's guild. If it is absent, the index stays -1 and an error
        // is logged.
        int indexInAroundMine = -1;
        for (int i = 0; i < resultAroundMine.Count; i++) {
            if( resultAroundMine[i].guildID == resultSelfGuildId ) {
                indexInAroundMine = i;
                break;
            }
        }
        if (indexInAroundMine == -1) {
            Debug.LogError("Can't find ViewCharacter in resultAroundMine list");
        }

        return new GuildRankingRankListBasicInformation {
            TopRankersCount = resultTopRankers.Count,
            AroundMineRankersCount = resultAroundMine.Count,
            SelfIndexInAroundMineRanking = indexInAroundMine
        };
    }

    public override void SetOwnItem(GameObject ownRankListItem) {
        // When the player's guild is in the around-mine list, the row shows its name, points and
        // rank. Otherwise the row gets only the cached guild name, and a click still opens the
        // player's own guild.
        var ownRanker = resultAroundMine.FirstOrDefault(y => y.guildID == resultSelfGuildId);
        if (ownRanker != null) {
            var component = ownRankListItem.GetComponent<GuildRankingRankListItem>();
            component.RemovePanel();
            component.OwnItemSetup(ownRanker.guildName, ownRanker.points, ownRanker.rank);
            component.OnClickName = () => OnClickGuildNameInternal(ownRanker.guildID);
        } else {
            Debug.LogWarning("ownRanker is null");
            var component = ownRankListItem.GetComponent<GuildRankingRankListItem>();
            component.SetNullForOwn(ownGuildName);
            component.OnClickName = () => OnClickGuildNameInternal(resultSelfGuildId);
        }
    }

    /// <summary>
    /// The index must be below the count passed to UIRanking.SetUp for that list type. Any other
    /// list type leaves the row cleared and unfilled.
    /// </summary>
    public override void OnEnterGridItem(UIRanking.ListType listType, int index, GameObject go) {
        var item = go.GetComponent<GuildRankingRankListItem>();
        if (item == null) {
            Debug.LogError(string.Format("go:{0} type != GuildRankingRankListItem", go.name));
            return;
        }
        item.RemovePanel();
        GuildRankingRanker ranker;
        switch (listType) {
        case UIRanking.ListType.TopRankers:
            ranker = resultTopRankers[index];
            break;
        case UIRanking.ListType.AroundMine:
            ranker = resultAroundMine[index];
            break;
        default:
            return;
        }
        // The last argument marks the row that belongs to the player's own guild.
        item.Setup(ranker.guildName, ranker.points, ranker.rank, ranker.unknownGuild, ranker.guildID == resultSelfGuildId);
        item.OnClickName = () => OnClickGuildNameInternal(ranker.guildID);
    }

    void OnClickGuildNameInternal(GuildID guildId) {
        // Closing the guild detail calls Close on the Window component of this same object.
        var creator = new GuildDetailCreator(this.guildDetail, this.gameObject.GetComponent<Window>().Close);
        creator.ShowGuildDetail(guildId);
    }
}
