/*
 * Fills one PvP rating panel with a rank icon, a rating point, a contest name, a contest point and
 * a contest placement, and makes its contest button open that contest's ranking list. Set stores
 * the character and schedule ids. The click handler later passes them, with the shown contest
 * name, when it creates the ranking list beside the enclosing window, hides the detail window and
 * closes the window in favour of the list. The placement text comes from a message format that is
 * fetched once and cached.
 */
using System;
using SolteRex;
using UnityEngine;

public class PvPRatingDetail : MonoBehaviour
{
    [SerializeField]
    PvPRankingRankList pvpRankingRankListPrefab;

    [SerializeField]
    PvPRankIcon icon;

    [SerializeField]
    UISysFontLabel ratingPoint;

    [SerializeField]
    UISysFontLabel contestName;

    [SerializeField]
    BoxCollider contestButton;

    [SerializeField]
    UISysFontLabel contestPoint;

    [SerializeField]
    UISysFontLabel contestPointRanking;

    /// <summary>
    /// Set writes these and the click handler reads them, so Set must run before the button is
    /// clicked.
    /// </summary>
    CharacterUID ViewCharacterUID { get; set; }
    PvPScheduleId ScheduleId { get; set; }

    void Awake()
    {
        if (pvpRankingRankListPrefab == null)
        {
            Debug.LogError("pvpRankingRankListPrefab is null");
        }

        if (contestButton == null)
        {
            Debug.LogError("contestButton is null");
        }

        UIClickListener.Get(contestButton.gameObject).onClick += delegate
        {
            // Relies on the hierarchy: this panel's parent holds PvPRatingDetailWindow, and that
            // object's parent holds the Window.
            var detailWindow = transform.parent.GetComponent<PvPRatingDetailWindow>();
            var window = detailWindow.transform.parent.gameObject.GetComponent<Window>();

            var rankList = pvpRankingRankListPrefab
                .InstantiateShow(window.transform.parent.gameObject, detailWindow, ViewCharacterUID, ScheduleId, contestName.Text);
            // Sets x and y to zero and puts the list at the window's z depth.
            rankList.gameObject.transform.localPosition = Vector3.forward * window.transform.localPosition.z;

            detailWindow.Hidden();
            window.Close(rankList);
        };
    }

    public void Set(
        CharacterUID viewCharacterUID,
        PvPScheduleId scheduleId,
        PvPRank rank,
        PvPRatingPoint point,
        string contestName,
        PvPContestPointRankData contestPointRankData)
    {
        ViewCharacterUID = viewCharacterUID;
        ScheduleId = scheduleId;

        icon.SetRank(rank);
        ratingPoint.Text = point.ToString();
        this.contestName.Text = contestName;
        contestPoint.Text = contestPointRankData.contestPoint.Value.ToString();

        // A rank of 0 means no placement, so the label is blanked instead of formatted.
        if (contestPointRankData.rank.Value == 0)
        {
            contestPointRanking.Text = string.Empty;
        }
        else
        {
            contestPointRanking.Text = GetContestPointRankMessage(contestPointRankData.rank.Value);
        }
    }

    #region String

    static string GetContestPointRankMessage(uint rank)
    {
        return string.Format(PvPMessageData.ContestPointRankMessage, rank);
    }

    class PvPMessageData
    {
        /// <summary>
        /// Static and null until first read, after which every panel reuses the same format.
        /// </summary>
        static string contestPointRankMessage;
        public static string ContestPointRankMessage
        {
            get
            {
                if (contestPointRankMessage == null)
                {
                    contestPointRankMessage = GetString(new MessageDataId(4u, 3u, 0u));
                }
                return contestPointRankMessage;
            }
        }

        static string GetString(MessageDataId id)
        {
            return MessageDataLoader.Instance.GetString(MessageDataSheetNames.PVP_, id);
        }
    }

    #endregion
}
