/*
 * Displays one entry in the list of a guild's past rankings: ranking name, points earned, rank
 * reached, and the ranking's start and end times, on a background chosen by ranking type. Setup
 * copies fields from a GuildRankForGuild into setter-only properties that write to the labels,
 * while the fixed captions are written once in Awake. Tapping the ranking name raises
 * OnClickRankingName, and pressing it tints the name until release. Message strings come from the
 * GILD message sheet, which is loaded on first use and then cached.
 */
using System;
using SolteRex;
using UnityEngine;

public class PastGuildRankingListItem : MonoBehaviour
{
    [SerializeField]
    Collider rankingNameButton = null;
    [SerializeField]
    UISysFontLabel rankingNameLabel = null;
    [SerializeField]
    UISysFontLabel pointLabel = null;
    [SerializeField]
    UISysFontLabel rankLabel = null;
    [SerializeField]
    UISprite backgroundSprite = null;
    [SerializeField]
    UISysFontLabel periodLabel = null;
    [SerializeField]
    UISysFontLabel periodNameLabel = null;
    [SerializeField]
    UISysFontLabel timeLabel = null;

    private GuildRankingType _rankingType;
    /// <summary>
    /// Sprite names that UpdateSprite applies to backgroundSprite for each ranking type.
    /// </summary>
    private static readonly string NormalBGSpriteName = "gd_normal_frame";
    private static readonly string EventBGSpriteName = "gd_event_frame";

    /// <summary>
    /// Starts with an empty handler so the click lambda can raise the event without a null check.
    /// </summary>
    public event Action OnClickRankingName = () => { };

    private void Awake()
    {
        UIClickListener.Get(rankingNameButton.gameObject).onClick += _ => OnClickRankingName();
        UIClickListener.Get(rankingNameButton.gameObject).onPress += OnPressToChangeColorForRankingButton;
        // These captions are static text set once here; Setup does not change them.
        timeLabel.Text = Message.End;
        periodNameLabel.Text = Message.RankingPeriod;
    }

    public void Setup(GuildRankForGuild rank)
    {
        this.RankingType = rank.rankingData.type;
        RankingName = rank.rankingData.GetRankingName();
        Point = rank.points;
        Rank = rank.rank;

        var rankingData = rank.rankingData;
        var clockSynchronizer = MainSystem.Instance.ClockSynchronizer;

        rankingNameLabel.Text = rankingData.GetRankingName();
        // Converts both times through the clock synchronizer and passes them as the two arguments
        // of the start/end template.
        periodLabel.Text = string.Format(Message.RankingStartEnd, clockSynchronizer.GetServerTime(rankingData.startingTime).ToDisplayString(), clockSynchronizer.GetServerTime(rankingData.endTime).ToDisplayString());
    }


    private GuildRankingType RankingType
    {
        get => _rankingType;
        set
        {
            _rankingType = value;
            // Assigning the type immediately switches the background sprite.
            UpdateSprite();
        }
    }

    private GuildRankingPoints Point
    {
        set
        {
            pointLabel.Text = string.Format(Message.GuildPoint, value.Value);
        }
    }

    private ulong Rank
    {
        set
        {
            rankLabel.Text = string.Format(Message.GuildRank, value);
        }
    }

    public string RankingName
    {
        get => rankingNameLabel.Text;
        private set => rankingNameLabel.Text = value;
    }

    private void UpdateSprite()
    {
        // Types other than Normal and Event leave the sprite name unchanged.
        switch (RankingType)
        {
            case GuildRankingType.Normal:
                backgroundSprite.spriteName = NormalBGSpriteName;
                break;
            case GuildRankingType.Event:
                backgroundSprite.spriteName = EventBGSpriteName;
                break;
        }
    }

    private void OnPressToChangeColorForRankingButton(GameObject go, bool pressed)
    {
        if (pressed)
        {
            rankingNameLabel.color = CommonParameterLoader.Instance.getColorData(e_CommonParameter_Color.gd_name_color);
        }
        else
        {
            // Release always restores white, because this row has no own-ranking colour.
            rankingNameLabel.color = Color.white;
        }
    }

    static class Message
    {
        private static MessageDataSheet _GILDSheet = null;
        public static MessageDataSheet GILDSheet
        {
            get
            {
                // Cached after the first non-null lookup; a null result is looked up again on the
                // next access.
                _GILDSheet = _GILDSheet ?? MessageDataLoader.Instance.FindSheet(MessageDataSheetNames.GILD);

                return _GILDSheet;
            }
        }

        /// <summary>
        /// The ids are given as upper, middle and lower parts; the point and rank ids match those
        /// used by the current-ranking row.
        /// </summary>
        static readonly MessageDataId guildPointMessageId = new MessageDataId(1, 8, 3);
        static readonly MessageDataId guildRankMessageId = new MessageDataId(1, 8, 4);
        static readonly MessageDataId rankingPeriodMessageId = new MessageDataId(1, 8, 8);
        static readonly MessageDataId endMessageId = new MessageDataId(1, 8, 9);
        static readonly MessageDataId rankingStartEndMessageId = new MessageDataId(1, 8, 13);

        private static string GILDStr(MessageDataId id) => GILDSheet.GetString(id);

        public static string GuildPoint => GILDStr(guildPointMessageId);
        public static string GuildRank => GILDStr(guildRankMessageId);
        public static string RankingPeriod => GILDStr(rankingPeriodMessageId);
        public static string End => GILDStr(endMessageId);
        public static string RankingStartEnd => GILDStr(rankingStartEndMessageId);

    }
}
