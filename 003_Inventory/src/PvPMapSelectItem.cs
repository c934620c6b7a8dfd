/*
 * Presents one PvP map entry. Callers set its name, stamina cost, rank range, player rank and
 * contest data, and UpdateTime then classifies the contest as InPreparation, Open or Closed from
 * the server clock on every frame. That state, together with the begin, end and remaining times,
 * goes to the PVPScheduleDateSign. The play button is enabled only while the rank check passes and
 * the contest is Open; clicking it raises OnClickPlayButton.
 */
using SolteRex;
using System;
using UnityEngine;

public class PVPMapSelectItem : MonoBehaviour
{
    /// <summary>
    /// UpdateTime never produces Unknown; it appears only as the sign's initial stored state.
    /// </summary>
    public enum ScheduleStateKind
    {
        Unknown = 0,
        InPreparation = 1,
        Open = 2,
        Closed = 3,
    }

    [SerializeField]
    private PVPMapSelectConditionsPanel conditionPanel;
    [SerializeField]
    private UISysFontLabel sheduleName;
    [SerializeField]
    private UISysFontLabel requiredStaminaValue;
    [SerializeField]
    private PVPScheduleDateSign scheduleSign;
    [SerializeField]
    private UILabelButton playButton;

    public event Action OnClickPlayButton = () =>
    {
    };

    private void Awake()
    {
        UIClickListener.Get(playButton.gameObject).onClick += delegate(GameObject _)
        {
            OnClickPlayButton();
        };
    }

    public bool IsEnabled
    {
        get
        {
            return gameObject.activeSelf;
        }
        set
        {
            gameObject.SetActive(value);
        }
    }

    /// <summary>
    /// Contest kinds other than Usual and Event leave the panel unchanged, but the range is stored
    /// for the play-button check in every case.
    /// </summary>
    public void SetRank(PvPContestKind contestType, PvPRank min, PvPRank max)
    {
        if (contestType == PvPContestKind.Usual)
        {
            conditionPanel.SetNormalRank(min, max);
        }
        else if (contestType == PvPContestKind.Event)
        {
            conditionPanel.SetEventRank(min, max);
        }

        rankCondition.RequiredRankMin = min;
        rankCondition.RequiredRankMax = max;
    }

    public string ScheduleName
    {
        set
        {
            sheduleName.Text = value;
        }
    }

    public uint RequiredAP
    {
        set
        {
            requiredStaminaValue.Text = value.ToString();
        }
    }

    private GmsvPvPContestData contestData;
    public GmsvPvPContestData ContestData
    {
        set
        {
            contestData = value;
            UpdateTime();
        }
        get
        {
            return contestData;
        }
    }

    public bool IsEnabledPlayButton
    {
        get
        {
            return playButton.isEnabled;
        }
        set
        {
            playButton.isEnabled = value;
        }
    }

    class RankCondition
    {
        public PvPRank? RequiredRankMin;
        public PvPRank? RequiredRankMax;
        public PvPRank? PlayerRank;

        /// <summary>
        /// All three ranks must be set before PVPRankConditionHelper is consulted.
        /// </summary>
        public bool Usable
        {
            get
            {
                return RequiredRankMin.HasValue &&
                       RequiredRankMax.HasValue &&
                       PlayerRank.HasValue;
            }
        }

        public bool IsPossibleToContestParticipate()
        {
            // マルチと混ぜて制御してた時期があった名残で、
            // この特殊条件があるだけなので。
            if (!PlayerRank.HasValue &&
                 RequiredRankMin.HasValue &&
                 RequiredRankMin.Value == PvPRank.NoneRank)
            {
                // With no player rank set, a minimum of PvPRank.NoneRank lets the contest be entered;
                // any other missing rank blocks play.
                return true;
            }

            if (!Usable)
            {
                return false;
            }

            return PVPRankConditionHelper.IsEnterable(
                RequiredRankMax.Value,
                RequiredRankMin.Value,
                PlayerRank.Value);
        }
    }

    readonly RankCondition rankCondition = new RankCondition();
    /// <summary>
    /// A new rank reaches the button at the next UpdateTime, which runs every frame.
    /// </summary>
    public PvPRank PlayerPVPRank { set { rankCondition.PlayerRank = value; } }

    private void Update()
    {
        UpdateTime();
    }

    private void UpdateTime()
    {
        if (null == this.ContestData)
        {
            return;
        }

        var synchroner = MainSystem.Instance.ClockSynchronizer;
        var overture = synchroner.GetServerTime(ContestData.beginDateTime);
        var finale = synchroner.GetServerTime(ContestData.endDateTime);
        var clock = synchroner.ServerClock;

        ScheduleStateKind state;
        // Both bounds are inclusive, so at exactly the end time the contest is still Open; after
        // that it is Closed.
        if (overture <= clock && finale >= clock)
        {
            state = ScheduleStateKind.Open;
        }
        else if (overture > clock)
        {
            state = ScheduleStateKind.InPreparation;
        }
        else
        {
            state = ScheduleStateKind.Closed;
        }

        // Closed keeps this zero span.
        var timeleft = new TimeSpan(0);
        if (state == ScheduleStateKind.Open)
        {
            timeleft = finale - clock;
            // The 59 seconds round a partial minute up for display: 0:10:01 becomes 0:11:00 and
            // shows 11 minutes.
            timeleft += new System.TimeSpan(0, 0, 59);
        }
        else if (state == ScheduleStateKind.InPreparation)
        {
            timeleft = overture - clock;
            timeleft += new System.TimeSpan(0, 0, 59);
        }

        // The times are passed by ref, but the sign only reads them.
        scheduleSign.UpdateSign(state, ref overture, ref finale, ref timeleft);

        // 興行開始時間 < 現在時刻 < 興行終了時間
        this.IsEnabledPlayButton = rankCondition.IsPossibleToContestParticipate()
            && state == ScheduleStateKind.Open ;
    }
}
