/*
 * Shows one PvP contest as a banner. Assigning Data looks up the contest's schedule, sets the
 * contest name and frame sprite, and writes the countdown. Update then rewrites the countdown
 * every frame from the synchronized server clock. Clicks are forwarded through OnBannerClicked
 * once Data is set. Equals treats two banners as equal when their contests share a contestUID.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using SolteRex;

/// <summary>
/// PvP専用バナー。
/// </summary>
public class PvPBanner : SingleBannerController.Item
{
    [SerializeField]
    UISprite FrameSprite;

    [SerializeField]
    UISysFontLabel TimeLeft;

    [SerializeField]
    SysFontLabelMessageDataReader ContestName;

    [SerializeField]
    SysFontLabelMessageDataReader TimeTitle;

    GmsvPvPContestData _ContestData;

    PvPScheduleContestCli _ScheduleData;

    public event Action<PvPBanner> OnBannerClicked = _ => { };

    MessageDataSheet Sheet
    {
        get
        {
            return MessageDataLoader.Instance.FindSheet(MessageDataSheetNames.PVP_);
        }
    }

    public GmsvPvPContestData Data
    {
        get
        {
            return _ContestData;
        }
        set
        {
            _ContestData = value;
            // The schedule lookup has to run before the branch below, which needs both records to
            // pick the name and frame; when it finds nothing, the name and frame keep their
            // earlier values.
            _ScheduleData = PvPScheduleLoader.Instance.Find(value.scheduleID);
            if (_ScheduleData != null && _ContestData != null)
            {
                ContestName.TextId = new MessageDataId(_ContestData.mapID.Value);

                // BannerType selects one of three sprite names; a type not in BannerNameTable
                // makes the indexer throw KeyNotFoundException.
                FrameSprite.spriteName = BannerNameTable[_ScheduleData.BannerType];
            }
            else
            {
                Debug.LogError(string.Format("Schedule Data Not Found : {0}", value.scheduleID));

            }

            UpdateTime();
        }
    }

    public PvPScheduleContestCli ScheduleData
    {
        get
        {
            return _ScheduleData;
        }
    }
    public bool OpenNow
    {
        get
        {
            if (_ContestData == null)
            {
                Debug.LogError("null == _ContestData");
                return false;
            }

            return PvPSchedule.OpenNow(_ContestData);
        }
    }

    void Awake()
    {
        UIClickListener.Get(gameObject).onClick = OnBannerClick;
    }

    void OnBannerClick(GameObject o)
    {
        if (Data == null)
        {
            Debug.LogError("logic error null == Data");
            return;
        }
        OnBannerClicked(this);
    }

    void Update()
    {
        UpdateTime();
    }

    /// <summary>
    /// バナーに時間を書く。
    /// </summary>
    private void UpdateTime()
    {
        if (_ContestData == null) return;

        var syncClock = MainSystem.Instance.ClockSynchronizer;
        var overture = syncClock.GetServerTime(Data.beginDateTime);
        var clock = syncClock.ServerClock;

        // This is true once the begin time has been reached; the countdown then runs to the end
        // time, and otherwise it runs to the begin time.
        var isBeforeStart = overture <= clock;
        TimeSpan timeLeft;
        if (isBeforeStart)
        {
            var finale = syncClock.GetServerTime(Data.endDateTime);

            // あわや終了して以降の駆け込み
            if (finale <= clock)
            {
                // Once the end time has passed, both labels are hidden and no text is formatted.
                TimeLeft.enabled = false;
                TimeTitle.GetComponent<UISysFontLabel>().enabled = false;
                return;
            }

            timeLeft = finale - clock;
        }
        else
        {
            timeLeft = overture - clock;
        }

        // Adding 59 seconds counts any partial minute as a whole one. For example, 1h 0m 30s
        // becomes 1h 1m 29s and shows 1 and 1, while exactly 2h 0m 0s still shows 2 and 0.
        timeLeft += roundUpper;

        TimeTitle.TextId = isBeforeStart ? _1_1_4 : _1_1_5;

        // TotalHours is cast instead of using Hours, so hours do not wrap at a day: 26h 5m gives
        // 26 and 5.
        TimeLeft.Text = string.Format(Sheet.GetString(_1_1_6), (int)timeLeft.TotalHours, timeLeft.Minutes);

        TimeLeft.enabled = true;
        // The title stays visible only when a schedule record was found for the contest.
        TimeTitle.GetComponent<UISysFontLabel>().enabled =
            _ScheduleData != null;

    }

    static readonly TimeSpan roundUpper = TimeSpan.FromSeconds(59);

    static readonly MessageDataId _1_1_4 = new MessageDataId(1u, 1u, 4u);
    static readonly MessageDataId _1_1_5 = new MessageDataId(1u, 1u, 5u);
    static readonly MessageDataId _1_1_6 = new MessageDataId(1u, 1u, 6u);


    static readonly Dictionary<PvPBannerType, string> BannerNameTable = new Dictionary<PvPBannerType, string> {
        { PvPBannerType.Green, "town_banner_pvp_ver01"},
        { PvPBannerType.Blue,"town_banner_pvp_ver03" },
        { PvPBannerType.Red,"town_banner_pvp_ver02"},
    };

    /// <summary>
    /// 表示の予定があるか？
    /// </summary>
    public bool Valid
    {
        get
        {
            // Without a schedule record the banner has nothing to show; otherwise it stays valid
            // until the server clock reaches the end time.
            if (_ScheduleData == null) return false;

            var clock = MainSystem.Instance.ClockSynchronizer;
            var finale = clock.GetServerTime(Data.endDateTime);
            var now = clock.ServerClock;

            return now < finale;
        }
    }

    /// <summary>
    /// バナー等価比較。
    /// </summary>
    public override bool Equals(SingleBannerController.Item other)
    {
        var another = other as PvPBanner;
        if (null == another)
            return false;

        // Banners match by contest ID, so two banner instances for the same contest count as
        // equal.
        return another.Data.contestUID == Data.contestUID;
    }
}
