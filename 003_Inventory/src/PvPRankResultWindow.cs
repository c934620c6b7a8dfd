/*
 * Result popup that shows a contest's name and the player's rank before and after it. Depending on
 * the schedule's kind, it fills either the usual-contest icon pair or the event-contest pair.
 * Pressing the next button runs the caller's callback and then destroys the window.
 */
using System;
using SolteRex;
using UnityEngine;

public class PvPRankResultWindow : MonoBehaviour
{
    [SerializeField]
    private PvPRankIcon previousNormalIcon;

    [SerializeField]
    private PvPRankIcon posteriorNormalIcon;

    [SerializeField]
    private PvPRankIcon previousEventIcon;

    [SerializeField]
    private PvPRankIcon posteriorEventIcon;

    [SerializeField]
    private UISysFontLabel contestName;

    [SerializeField]
    private UIImageButton nextButton;

    MessageDataSheetName sheet = MessageDataSheetNames.PVP_;

    // 呼び元で生成してコンポーネントを取得してから呼ぶ
    // ユーザーが nextButton を押した時に呼ばれる
    public void Set(PvPScheduleContestCli schedule, PvPRank previousRank, PvPRank posteriorRank, Action onCompleted)
    {
        contestName.Text = MessageDataLoader.Instance.GetString(sheet, schedule.NameID);

        // Only the icon pair that matches the kind is touched; for a kind other than Usual or
        // Event, no icon is set.
        SetRank(schedule.Kind, previousRank, posteriorRank);

        UIClickListener.Get(nextButton.gameObject).onClick += go =>
        {
            onCompleted();
            // The callback runs before the window's GameObject is destroyed.
            Destroy(gameObject);
        };
    }

    private void SetRank(PvPContestKind kind, PvPRank previousRank, PvPRank posteriorRank)
    {
        switch (kind)
        {
            case PvPContestKind.Usual:
            {
                previousNormalIcon.SetRank(previousRank);
                posteriorNormalIcon.SetRank(posteriorRank);
                break;
            }

            case PvPContestKind.Event:
            {
                previousEventIcon.SetRank(previousRank);
                posteriorEventIcon.SetRank(posteriorRank);
                break;
            }
        }
    }
}
