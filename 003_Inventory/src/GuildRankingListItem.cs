/*
 * Renders one guild ranking row. Setup fills the name, points, rank and remaining-time labels and
 * stores the ranking type and new flag, whose setters refresh the background frame and notify
 * icon. The icon is decided only once both type and flag are set, so its state after Setup does
 * not depend on the order of assignment. Clicks on the name or reward colliders are forwarded as
 * events, and pressing either button tints its label with the highlight color until release.
 */
using System;
using UnityEngine;
using SolteRex;

public class GuildRankingListItem : MonoBehaviour
{
    enum NotifyType
    {
        None,
        Normal, // 通常ランキング
        Event,  // イベントランキング
    }

    /// <summary>
    /// Sprite names that UpdateSprite assigns to the background for Normal and Event rankings.
    /// </summary>
    static readonly string NormalBGSpriteName = "gd_normal_frame";   // 通常ランキングの背景
    static readonly string EventBGSpriteName = "gd_event_frame"; // イベントランキングの背景

    /// <summary>
    /// Each string property looks its text up in the GILD sheet on every read; only the sheet
    /// itself is cached after first use.
    /// </summary>
    static class Message
    {
        static MessageDataSheet _GILDSheet = null;
        static MessageDataId tagInSessionMessageId = new MessageDataId(1, 8, 0);
        static MessageDataId tagPersonalMessageId = new MessageDataId(1, 8, 1);
        static MessageDataId tagHistoryMessageId = new MessageDataId(1, 8, 2);
        static MessageDataId guildPointMessageId = new MessageDataId(1, 8, 3);
        static MessageDataId guildRankMessageId = new MessageDataId(1, 8, 4);
        static MessageDataId remainHourMessageId = new MessageDataId(1, 8, 5);
        static MessageDataId remainDayMessageId = new MessageDataId(1, 8, 6);
        static MessageDataId rankingListMessageId = new MessageDataId(1, 8, 7);
        static MessageDataId rankingPeriodMessageId = new MessageDataId(1, 8, 8);
        static MessageDataId endMessageId = new MessageDataId(1, 8, 9);
        static MessageDataId showRewardMessageId = new MessageDataId(1, 8, 10);
        static MessageDataId selfMessageId = new MessageDataId(1, 8, 11);
        static MessageDataId topMessageId = new MessageDataId(1, 8, 12);
        static MessageDataId rankingStartEndMessageId = new MessageDataId(1, 8, 13);
        static MessageDataId monthRankingMessageId = new MessageDataId(1, 8, 14);
        static MessageDataId getGuildPointMessageId = new MessageDataId(1, 8, 15);
        static MessageDataId guildPointNoGPMessageId = new MessageDataId(1, 8, 16);
        static MessageDataId notYetPublicMessageId = new MessageDataId(1, 8, 17);
        static MessageDataId noRankingMessageId = new MessageDataId(1, 8, 18);
        static MessageDataId noHistoryMessageId = new MessageDataId(1, 8, 19);
        static MessageDataId rankMessageId = new MessageDataId(1, 8, 20);

        public static MessageDataSheet GILDSheet { get { return _GILDSheet = _GILDSheet ?? MessageDataLoader.Instance.FindSheet(MessageDataSheetNames.GILD); } }
        static string GILDStr(MessageDataId id) { return GILDSheet.GetString(id); }

        // 個人ランキング
        public static string TagInSession { get { return GILDStr(tagInSessionMessageId); } }
        public static string TagPersonal { get { return GILDStr(tagPersonalMessageId); } }
        public static string TagHistory { get { return GILDStr(tagHistoryMessageId); } }
        public static string GuildPoint { get { return GILDStr(guildPointMessageId); } }
        public static string GuildRank { get { return GILDStr(guildRankMessageId); } }
        public static string RemainHour { get { return GILDStr(remainHourMessageId); } }
        public static string RemainDay { get { return GILDStr(remainDayMessageId); } }
        public static string RankingList { get { return GILDStr(rankingListMessageId); } }
        public static string RankingPeriod { get { return GILDStr(rankingPeriodMessageId); } }
        public static string End { get { return GILDStr(endMessageId); } }
        public static string ShowReward { get { return GILDStr(showRewardMessageId); } }

        // 個人ランキング詳細
        public static string Self { get { return GILDStr(selfMessageId); } }
        public static string Top { get { return GILDStr(topMessageId); } }
        public static string RankingStartEnd { get { return GILDStr(rankingStartEndMessageId); } }
        public static string MonthRanking { get { return GILDStr(monthRankingMessageId); } }
        public static string GetGuildPoint { get { return GILDStr(getGuildPointMessageId); } }
        public static string GuildPointNoGP { get { return GILDStr(guildPointNoGPMessageId); } }

        // ギルドランキング
        public static string NotYetPublic { get { return GILDStr(notYetPublicMessageId); } }
        public static string NoRanking { get { return GILDStr(noRankingMessageId); } }
        public static string NoHistory { get { return GILDStr(noHistoryMessageId); } }
        public static string Rank { get { return GILDStr(rankMessageId); } }
    }

    [SerializeField] UISprite notifyIcon;
    [SerializeField] Collider rankingNameButton;
    [SerializeField] UISysFontLabel rankingNameLabel;
    [SerializeField] UISysFontLabel nowPointLabel;
    [SerializeField] UISysFontLabel nowRankLabel;
    [SerializeField] UISysFontLabel remainTimeLabel;
    [SerializeField] Collider rewardButton;
    [SerializeField] UISysFontLabel rewardLabel;
    [SerializeField] UISprite backgroundSprite;

    /// <summary>
    /// These start with an empty handler so they can be raised safely even when nothing has
    /// subscribed.
    /// </summary>
    public event Action OnClickRankingName = () => { };
    public event Action OnClickReward = () => { };

    void Awake()
    {
        if (notifyIcon == null) { Debug.LogError("notifyIcon is null"); }
        if (rankingNameButton == null) { Debug.LogError("rankingNameButton is null"); }
        if (rankingNameLabel == null) { Debug.LogError("rankingNameLabel is null"); }
        if (nowPointLabel == null) { Debug.LogError("nowPointLabel is null"); }
        if (nowRankLabel == null) { Debug.LogError("nowRankLabel is null"); }
        if (remainTimeLabel == null) { Debug.LogError("remainTimeLabel is null"); }
        if (rewardButton == null) { Debug.LogError("rewardButton is null"); }
        if (rewardLabel == null) { Debug.LogError("rewardLabel is null"); }
        if (backgroundSprite == null) { Debug.LogError("backgroundSprite is null"); }

        // Listeners are wired once per instance here, so subscribers only deal with the events and
        // never with the colliders.
        UIClickListener.Get(rankingNameButton.gameObject).onClick += _ => OnClickRankingName();

        UIClickListener.Get(rewardButton.gameObject).onClick += _ => OnClickReward();

        UIClickListener.Get(rankingNameButton.gameObject).onPress += OnPressToChangeColorForRankingButton;
        UIClickListener.Get(rewardButton.gameObject).onPress += OnPressToChangeColorForRewardButton;

        // The reward label text never changes, so it is set once here rather than in Setup.
        rewardLabel.Text = Message.ShowReward;
    }

    /// <summary>
    /// IsNew is assigned before RankingType, so the icon update from the first setter returns early
    /// and the second one applies it.
    /// </summary>
    public void Setup(GuildRankingDataForClient data, GuildRankingPoints points, ulong rank, bool isNew)
    {
        IsNew = isNew;
        RankingType = data.type;
        // The name is resolved through GetRankingName, which reads the GILD sheet with the
        // ranking's message id.
        RankingName = data.GetRankingName();
        NowPoint = points;
        NowRank = rank;

        var clock = MainSystem.Instance.ClockSynchronizer;
        var nowTime = clock.ServerClock;
        var endTime = clock.GetServerTime(data.endTime);
        // The remaining time is the gap on the server clock until data.endTime, cut to whole
        // seconds.
        RemainTimeSec = (uint)endTime.Subtract(nowTime).TotalSeconds;
    }

    /// <summary>
    /// Nullable so UpdateIcon can tell "not set yet" apart from a real value; the getter falls back
    /// to Normal.
    /// </summary>
    GuildRankingType? _RankingType;

    GuildRankingType RankingType
    {
        get { return _RankingType ?? GuildRankingType.Normal; }
        set
        {
            _RankingType = value;
            UpdateSprite();
            UpdateIcon();
        }
    }

    /// <summary>
    /// Follows the same null-means-unset rule as _RankingType; the getter treats unset as not new.
    /// </summary>
    bool? _IsNew;

    bool IsNew
    {
        get { return _IsNew == true; }
        set
        {
            _IsNew = value;
            UpdateIcon();
        }
    }

    /// <summary>
    /// Write-only setters that format the value into the label's message template.
    /// </summary>
    GuildRankingPoints NowPoint { set { nowPointLabel.Text = string.Format(Message.GuildPoint, value.Value); } }
    ulong NowRank { set { nowRankLabel.Text = string.Format(Message.GuildRank, value); } }

    public string RankingName
    {
        get { return rankingNameLabel.Text; }
        private set { rankingNameLabel.Text = value; }
    }

    uint RemainTimeSec
    {
        set
        {
            // Under one day (86400 s) the time shows in red hours, otherwise in cyan days, both by
            // integer division: 7200 s gives 2 hours, 5399 s gives 1 hour and 90000 s gives 1 day.
            remainTimeLabel.color = value < (60 * 60 * 24) ? Color.red : Color.cyan;
            remainTimeLabel.Text = value < (60 * 60 * 24) ? string.Format(Message.RemainHour, value / 60 / 60) : string.Format(Message.RemainDay, value / 60 / 60 / 24);
        }
    }

    void UpdateSprite()
    {
        // Types other than Normal and Event leave the current sprite unchanged.
        switch (RankingType)
        {
            case GuildRankingType.Normal:
                backgroundSprite.spriteName = NormalBGSpriteName;
                break;

            case GuildRankingType.Event:
                backgroundSprite.spriteName = EventBGSpriteName;
                break;

            default:
                break;
        }
    }

    void UpdateIcon()
    {
        // Skips until both the type and the new flag are set, so a row that is only half
        // configured never changes the icon.
        if (_RankingType == null || _IsNew == null)
        {
            return;
        }

        switch (RankingType)
        {
            case GuildRankingType.Normal:
                // For normal rankings the icon only marks rankings that are new.
                notifyIcon.enabled = IsNew ? true : false;
                break;

            case GuildRankingType.Event:
                // Event rankings always show the icon, whether or not they are new.
                notifyIcon.enabled = true;
                break;

            default:
                break;
        }
    }

    /// <summary>
    /// A press shows the common highlight color and a release returns the label to white; the
    /// reward handler below does the same for its own label.
    /// </summary>
    void OnPressToChangeColorForRankingButton(GameObject go, bool pressed)
    {
        if (pressed)
        {
            rankingNameLabel.color = CommonParameterLoader.Instance.getColorData(e_CommonParameter_Color.HilightText);
        }
        else
        {
            rankingNameLabel.color = Color.white;
        }
    }

    void OnPressToChangeColorForRewardButton(GameObject go, bool pressed)
    {
        if (pressed)
        {
            rewardLabel.color = CommonParameterLoader.Instance.getColorData(e_CommonParameter_Color.HilightText);
        }
        else
        {
            rewardLabel.color = Color.white;
        }
    }
}
