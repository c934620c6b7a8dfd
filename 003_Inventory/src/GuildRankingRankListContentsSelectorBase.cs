/*
 * Data source for the rank-list window: Load must finish before GetRankInformation and SetOwnItem
 * are called, and OnEnterGridItem fills one row.
 */
using System.Collections;
using UnityEngine;

using SolteRex;

public abstract class GuildRankingRankListContentsSelectorBase : MonoBehaviour
{
    public abstract IEnumerator Load(GuildRankingDataForClient rankingData);

    public abstract GuildRankingRankListBasicInformation GetRankInformation();

    public abstract void OnEnterGridItem(UIRanking.ListType listType, int index, GameObject go);

    public abstract void SetOwnItem(GameObject ownRankListItem);
}
