/*
 * Supplies data for the personal guild ranking screen: it requests the top rankers and the rankers
 * around the player, resolves each character's name, and fills list rows on demand. Load
 * subscribes to the response event, sends the request and yields until the handler sets
 * loadCompleted. The handler unsubscribes itself, fetches page data for every distinct character
 * UID and builds two rank-ordered lists. After loading, GetRankInformation, SetOwnItem and
 * OnEnterGridItem read those lists and match the player by the UID captured in Load. Tapping a
 * name opens a MypageWindow for that character.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Aiming.IteratorTasks;
using SolteRex;
using UnityEngine;

public class PersonalGuildRankingRankListContentsSelector : GuildRankingRankListContentsSelectorBase
{
    [SerializeField]
    private MypageWindow mypageWindowPrefab;

    /// <summary>
    /// These stay empty until a response has been processed.
    /// </summary>
    List<PersonalGuildRankingRankerWithName> resultTopRankers = new List<PersonalGuildRankingRankerWithName>();
    List<PersonalGuildRankingRankerWithName> resultAroundMine = new List<PersonalGuildRankingRankerWithName>();
    CharacterUID ownCharacterUID;
    string ownName;
    bool loadCompleted = false;

    /// <summary>
    /// Pairs a server ranker entry with its resolved name; UnknownCharacter marks entries for which
    /// no page data came back.
    /// </summary>
    class PersonalGuildRankingRankerWithName {
        public string Name;
        public bool UnknownCharacter;
        public PersonalGuildRankingRanker Ranker;
    }


    private void Awake()
    {
        if(mypageWindowPrefab == null)
        {
            Debug.LogError("mypageWindowPrefab == null");
        }
    }

    private void OnDestroy()
    {
        // Removes the handler if this object is destroyed before the response arrives; the
        // Instance check covers the case where the client object is already gone.
        if (CGmClCli.Instance != null)
            CGmClCli.Instance.OnRecvGmsvPersonalGuildRankingRankers -= RecvGmsvPersonalGuildRankingRankers;
    }

    public override IEnumerator Load(GuildRankingDataForClient rankingData)
    {
        // Reset here so that a repeated Load waits for its own response.
        loadCompleted = false;       

        CGmClCli.Instance.OnRecvGmsvPersonalGuildRankingRankers += RecvGmsvPersonalGuildRankingRankers;
        CGmClCli.Instance.sendGmsvRequestPersonalGuildRankingRankers(new GmsvRequestPersonalGuildRankingRankers()
        {
            type = rankingData.type,
            startingTime = rankingData.startingTime,
            endTime = rankingData.endTime,
        });

        ownName = COwnPlayerData.Instance.Name;
        ownCharacterUID = COwnPlayerData.Instance.Uid;

        // There is no timeout: the coroutine keeps yielding until the response handler has
        // finished building both lists.
        while (!loadCompleted)
            yield return null;

    }


    private void RecvGmsvPersonalGuildRankingRankers(GmsvPersonalGuildRankingRankers param)
    {
        // Unsubscribes on the first response, so any later broadcast does not rebuild the lists.
        CGmClCli.Instance.OnRecvGmsvPersonalGuildRankingRankers -= RecvGmsvPersonalGuildRankingRankers;

        var topRankers = param.topRankers;
        var aroundMine = param.aroundMine;

        // Distinct UIDs mean that a character appearing in both lists is fetched only once.
        StartCoroutine(MyPageData.Instance.FetchMypageDataAsync(topRankers.Concat(aroundMine).Select(x => x.characterUID).Distinct())
            .OnComplete((Task<Dictionary<CharacterUID, t_MypageData>> result) =>
            {
                var dic = result.Result;

                // Sorted ascending by rank whatever the server order, so ranks 3, 1, 2 become 1,
                // 2, 3.
                resultTopRankers = topRankers.OrderBy(y => y.rank)
                    .Select(ranker => {
                        var data = dic.GetOrDefault(ranker.characterUID);
                        // A character with no page data gets an empty name and the unknown flag,
                        // and its row then shows the deleted layout.
                        if (data == null) {
                            return new PersonalGuildRankingRankerWithName()
                            {
                                Name = string.Empty,
                                UnknownCharacter = true,
                                Ranker = ranker,
                            };
                        }

                        return new PersonalGuildRankingRankerWithName()
                        {
                            Name = data.m_name,
                            Ranker = ranker
                        };
                    }).ToList();

                resultAroundMine = aroundMine.OrderBy(y => y.rank)
                    .Select(ranker => {
                        var data = dic.GetOrDefault(ranker.characterUID);
                        if (data == null)
                        {
                            return new PersonalGuildRankingRankerWithName()
                            {
                                Name = string.Empty,
                                UnknownCharacter = true,
                                Ranker = ranker,
                            };
                        }

                        return new PersonalGuildRankingRankerWithName()
                        {
                            Name = data.m_name,
                            Ranker = ranker
                        };
                    }).ToList();

                // Set only after both lists are built, which releases the wait loop in Load.
                loadCompleted = true;
            }));
    }


    public override GuildRankingRankListBasicInformation GetRankInformation()
    {
        int selfIndex = -1;

        // The result is a position within resultAroundMine, not a rank.
        for (int i = 0; i < resultAroundMine.Count; i++)
        {
            if(resultAroundMine[i].Ranker.characterUID == ownCharacterUID)
            {
                selfIndex = i;
                break;
            }
        }
        // When the player is not in the list, -1 is still returned after the log.
        if (selfIndex == -1)
        {
            Debug.LogError("Can't find ViewCharacter in resultAroundMine list");
        }

        return new GuildRankingRankListBasicInformation()
        {
            TopRankersCount = resultTopRankers.Count,
            AroundMineRankersCount = resultAroundMine.Count,
            SelfIndexInAroundMineRanking = selfIndex,
        };
    }


    public override void SetOwnItem(GameObject ownRankListItem)
    {
        // The player is matched by UID, not by name.
        var ownRanker = resultAroundMine.FirstOrDefault(y => y.Ranker.characterUID == ownCharacterUID);

        if (ownRanker != null)
        {
            var cmp = ownRankListItem.GetComponent<GuildRankingRankListItem>();
            cmp.RemovePanel();
            cmp.OwnItemSetup(ownRanker.Name, ownRanker.Ranker.points, ownRanker.Ranker.rank);
            // The lambda captures ownRanker, so each tap uses the UID of this entry.
            cmp.OnClickName = () => OnClickCharacterNameInternal(ownRanker.Ranker.characterUID);
        }
        else
        {
            Debug.LogWarning("ownRanker is null");
            //ぼっちで編成ランキングにいない状態を想定する。
            var cmp = ownRankListItem.GetComponent<GuildRankingRankListItem>();
            // Shows the out-of-range rank and zero points under the player's own name.
            cmp.SetNullForOwn(ownName);
            cmp.OnClickName = () => OnClickCharacterNameInternal(ownCharacterUID);
        }
    }

    public override void OnEnterGridItem(UIRanking.ListType listType, int index, GameObject go)
    {
        var item = go.GetComponent<GuildRankingRankListItem>();
        if (item == null)
        {
            Debug.LogError($"go:{go.name} type != GuildRankingRankListItem");
            return;
        }
        item.RemovePanel();

        PersonalGuildRankingRankerWithName ranker = null;
        switch (listType)
        {
            case UIRanking.ListType.TopRankers:
                // The index must be within the chosen list; it is not checked here.
                ranker = resultTopRankers[index];
                break;
            case UIRanking.ListType.AroundMine:
                ranker = resultAroundMine[index];
                break;
            // For any other list type the row keeps whatever contents it already had.
            default:
                return;
        }
        // The last argument tints the player's own row green.
        item.Setup(ranker.Name, ranker.Ranker.points, ranker.Ranker.rank, ranker.UnknownCharacter, ranker.Ranker.characterUID == ownCharacterUID);
        item.OnClickName = () => OnClickCharacterNameInternal(ranker.Ranker.characterUID);
    }

    void OnClickCharacterNameInternal(CharacterUID cuid) {
        ShowMyPage(cuid);
    }

    void ShowMyPage(CharacterUID uid)
	{
		var mypageWindow = mypageWindowPrefab.InstantiateAsChildOf (gameObject.transform.parent.gameObject);
        // Vector3.back is (0, 0, -1), so the new window's local z drops by 10.
        mypageWindow.transform.localPosition += Vector3.back * 10f;
        mypageWindow.StartCoroutine(mypageWindow.ShowPageAsync(uid));
		// Close is passed the new window after its page load has started.
		this.gameObject.GetComponent<Window> ().Close (mypageWindow); 
	}

}
