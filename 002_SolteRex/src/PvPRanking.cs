/*
 * Defines the PvP ranking, rating and schedule types that are exchanged as bytes. They cover
 * contest point and rank records, request and reply messages keyed by CharacterUID and
 * PvPScheduleId, ranker lists, rank ranges, rank change notices, schedule trees for server and
 * client, a watched floor record and a review reward list. Every type follows one pattern. Field
 * initializers give reference fields new objects, empty arrays or an empty string. clear replaces
 * each field with the same kind of default, and every rank field becomes SRank. Pack hands this to
 * the type's Boxers method and encodes with MsgPackEncoder. Unpack decodes with MsgPackDecoder and
 * then unboxes into an out variable.
 */
namespace SolteRex
{
    /// <summary>
    /// Holds one contest point value, tagged with the PvPScheduleId it belongs to.
    /// GmsvPvPCurrentContestPoint carries an array of these, so each element names its own
    /// schedule.
    /// </summary>
    public class PvPContestPointData
    {
        public PvPScheduleId scheduleId = new PvPScheduleId();
        public PvPContestPoint point = new PvPContestPoint();

        public void clear()
        {
            this.scheduleId = new PvPScheduleId();
            this.point = new PvPContestPoint();
        }

        /// <summary>
        /// Boxes this instance with Box_PvPContestPointData and encodes the boxed value to a byte
        /// array. Unpack below takes the reverse path.
        /// </summary>
        public byte[] Pack()
        {
            return MsgPackEncoder.Encode(Boxers.Box_PvPContestPointData(this));
        }

        /// <summary>
        /// Decodes to an IDecoded first, then Unbox fills a new instance through the out parameter.
        /// Decoding must run first because Unbox reads the IDecoded, not raw bytes.
        /// </summary>
        public static PvPContestPointData Unpack(byte[] bin)
        {
            IDecoded boxed = MsgPackDecoder.Decode(bin);
            PvPContestPointData unboxed;
            Boxers.Unbox_PvPContestPointData(out unboxed, boxed);
            return unboxed;
        }
    }

    /// <summary>
    /// Describes a contest point standing with a rank and a percentage. PvPContestPointRanker and
    /// PvPRatingData both embed one of these.
    /// </summary>
    public class PvPContestPointRankData
    {
        public PvPContestPoint contestPoint = new PvPContestPoint();
        /// <summary>
        /// This flag is paired with percentage. clear resets the flag to false and the value to 0.0
        /// together, so a cleared record has the flag off and a zero value.
        /// </summary>
        public bool isPercentage;
        public double percentage;
        public PvPContestPointRank rank = new PvPContestPointRank();

        public void clear()
        {
            this.contestPoint = new PvPContestPoint();
            this.isPercentage = false;
            this.percentage = 0.0;
            this.rank = new PvPContestPointRank();
        }

        public byte[] Pack()
        {
            return MsgPackEncoder.Encode(Boxers.Box_PvPContestPointRankData(this));
        }

        public static PvPContestPointRankData Unpack(byte[] bin)
        {
            IDecoded boxed = MsgPackDecoder.Decode(bin);
            PvPContestPointRankData unboxed;
            Boxers.Unbox_PvPContestPointRankData(out unboxed, boxed);
            return unboxed;
        }
    }

    /// <summary>
    /// A request that names one character by CharacterUID. The reply type
    /// GmsvPvPCurrentContestPoint repeats the same CharacterUID field next to its data array.
    /// </summary>
    public class GmsvRequestPvPCurrentContestPoint
    {
        public CharacterUID characterUID = new CharacterUID();

        public void clear()
        {
            this.characterUID = new CharacterUID();
        }

        public byte[] Pack()
        {
            return MsgPackEncoder.Encode(Boxers.Box_GmsvRequestPvPCurrentContestPoint(this));
        }

        public static GmsvRequestPvPCurrentContestPoint Unpack(byte[] bin)
        {
            IDecoded boxed = MsgPackDecoder.Decode(bin);
            GmsvRequestPvPCurrentContestPoint unboxed;
            Boxers.Unbox_GmsvRequestPvPCurrentContestPoint(out unboxed, boxed);
            return unboxed;
        }
    }

    public class GmsvPvPCurrentContestPoint
    {
        public CharacterUID characterUID = new CharacterUID();
        /// <summary>
        /// Holds zero or more points, each tagged with a schedule. The array is empty on
        /// construction and after clear, so a reply with no points still has a non-null array.
        /// </summary>
        public PvPContestPointData[] data = new PvPContestPointData[] {};

        public void clear()
        {
            this.characterUID = new CharacterUID();
            this.data = new PvPContestPointData[] {};
        }

        public byte[] Pack()
        {
            return MsgPackEncoder.Encode(Boxers.Box_GmsvPvPCurrentContestPoint(this));
        }

        public static GmsvPvPCurrentContestPoint Unpack(byte[] bin)
        {
            IDecoded boxed = MsgPackDecoder.Decode(bin);
            GmsvPvPCurrentContestPoint unboxed;
            Boxers.Unbox_GmsvPvPCurrentContestPoint(out unboxed, boxed);
            return unboxed;
        }
    }

    /// <summary>
    /// One row of a ranking list. It holds a character's identity, name and level, its contest
    /// point standing, and its rating point and rank.
    /// </summary>
    public class PvPContestPointRanker
    {
        public CharacterUID characterUID = new CharacterUID();
        /// <summary>
        /// The name starts as an empty string, not null, both on construction and after clear.
        /// </summary>
        public string name = "";
        public CharacterLevel level = new CharacterLevel();
        public PvPContestPointRankData data = new PvPContestPointRankData();
        public PvPRatingPoint ratingPoint = new PvPRatingPoint();
        /// <summary>
        /// This enum field has no initializer, so a new instance holds its zero value until clear
        /// sets SRank.
        /// </summary>
        public PvPRank ratingRank;

        public void clear()
        {
            this.characterUID = new CharacterUID();
            this.name = "";
            this.level = new CharacterLevel();
            this.data = new PvPContestPointRankData();
            this.ratingPoint = new PvPRatingPoint();
            this.ratingRank = PvPRank.SRank;
        }

        public byte[] Pack()
        {
            return MsgPackEncoder.Encode(Boxers.Box_PvPContestPointRanker(this));
        }

        public static PvPContestPointRanker Unpack(byte[] bin)
        {
            IDecoded boxed = MsgPackDecoder.Decode(bin);
            PvPContestPointRanker unboxed;
            Boxers.Unbox_PvPContestPointRanker(out unboxed, boxed);
            return unboxed;
        }
    }

    /// <summary>
    /// Asks for the ranking of one schedule as seen by viewCharacterUID.
    /// GmsvPvPContestRankingRankers repeats both fields and adds the date span and two ranker
    /// lists.
    /// </summary>
    public class GmsvRequestPvPContestRankingRankers
    {
        public CharacterUID viewCharacterUID = new CharacterUID();
        public PvPScheduleId scheduleId = new PvPScheduleId();

        public void clear()
        {
            this.viewCharacterUID = new CharacterUID();
            this.scheduleId = new PvPScheduleId();
        }

        public byte[] Pack()
        {
            return MsgPackEncoder.Encode(Boxers.Box_GmsvRequestPvPContestRankingRankers(this));
        }

        public static GmsvRequestPvPContestRankingRankers Unpack(byte[] bin)
        {
            IDecoded boxed = MsgPackDecoder.Decode(bin);
            GmsvRequestPvPContestRankingRankers unboxed;
            Boxers.Unbox_GmsvRequestPvPContestRankingRankers(out unboxed, boxed);
            return unboxed;
        }
    }

    public class GmsvPvPContestRankingRankers
    {
        public CharacterUID viewCharacterUID = new CharacterUID();
        public PvPScheduleId scheduleId = new PvPScheduleId();
        public ServerTime beginDate = new ServerTime();
        public ServerTime endDate = new ServerTime();
        /// <summary>
        /// topRankers and aroundMine are two separate arrays of PvPContestPointRanker, named for
        /// the top entries and for the entries around the viewer. Either one may be empty, since
        /// both start as zero-length arrays and clear resets them to zero-length arrays.
        /// </summary>
        public PvPContestPointRanker[] topRankers = new PvPContestPointRanker[] {};
        public PvPContestPointRanker[] aroundMine = new PvPContestPointRanker[] {};

        public void clear()
        {
            this.viewCharacterUID = new CharacterUID();
            this.scheduleId = new PvPScheduleId();
            this.beginDate = new ServerTime();
            this.endDate = new ServerTime();
            this.topRankers = new PvPContestPointRanker[] {};
            this.aroundMine = new PvPContestPointRanker[] {};
        }

        public byte[] Pack()
        {
            return MsgPackEncoder.Encode(Boxers.Box_GmsvPvPContestRankingRankers(this));
        }

        public static GmsvPvPContestRankingRankers Unpack(byte[] bin)
        {
            IDecoded boxed = MsgPackDecoder.Decode(bin);
            GmsvPvPContestRankingRankers unboxed;
            Boxers.Unbox_GmsvPvPContestRankingRankers(out unboxed, boxed);
            return unboxed;
        }
    }

    /// <summary>
    /// Holds a min and a max PvPRank tied to a contest UID.
    /// </summary>
    public class PvPRequiredRankData
    {
        public PvPContestUID contestUID = new PvPContestUID();
        /// <summary>
        /// clear sets min and max to the same SRank value, so a cleared instance has both ends of
        /// its range equal.
        /// </summary>
        public PvPRank min;
        public PvPRank max;

        public void clear()
        {
            this.contestUID = new PvPContestUID();
            this.min = PvPRank.SRank;
            this.max = PvPRank.SRank;
        }

        public byte[] Pack()
        {
            return MsgPackEncoder.Encode(Boxers.Box_PvPRequiredRankData(this));
        }

        public static PvPRequiredRankData Unpack(byte[] bin)
        {
            IDecoded boxed = MsgPackDecoder.Decode(bin);
            PvPRequiredRankData unboxed;
            Boxers.Unbox_PvPRequiredRankData(out unboxed, boxed);
            return unboxed;
        }
    }

    /// <summary>
    /// Reports a rank before and after a change within one schedule. clear sets both previousRank
    /// and posteriorRank to SRank, so a cleared notice shows no difference between them.
    /// </summary>
    public class ChangeRankNotification
    {
        public PvPScheduleId scheduleId = new PvPScheduleId();
        public PvPRank previousRank;
        public PvPRank posteriorRank;

        public void clear()
        {
            this.scheduleId = new PvPScheduleId();
            this.previousRank = PvPRank.SRank;
            this.posteriorRank = PvPRank.SRank;
        }

        public byte[] Pack()
        {
            return MsgPackEncoder.Encode(Boxers.Box_ChangeRankNotification(this));
        }

        public static ChangeRankNotification Unpack(byte[] bin)
        {
            IDecoded boxed = MsgPackDecoder.Decode(bin);
            ChangeRankNotification unboxed;
            Boxers.Unbox_ChangeRankNotification(out unboxed, boxed);
            return unboxed;
        }
    }

    /// <summary>
    /// A rating record for one schedule: a rating point, a rank and an embedded
    /// PvPContestPointRankData. GmsvPvPRatingPoints carries an array of these.
    /// </summary>
    public class PvPRatingData
    {
        public PvPScheduleId scheduleId = new PvPScheduleId();
        public PvPRatingPoint ratingPoint = new PvPRatingPoint();
        public PvPRank rank;
        /// <summary>
        /// clear replaces this with a new PvPContestPointRankData instead of calling that object's
        /// own clear. Any other holder of the old nested object keeps its values.
        /// </summary>
        public PvPContestPointRankData pointRankData = new PvPContestPointRankData();

        public void clear()
        {
            this.scheduleId = new PvPScheduleId();
            this.ratingPoint = new PvPRatingPoint();
            this.rank = PvPRank.SRank;
            this.pointRankData = new PvPContestPointRankData();
        }

        public byte[] Pack()
        {
            return MsgPackEncoder.Encode(Boxers.Box_PvPRatingData(this));
        }

        public static PvPRatingData Unpack(byte[] bin)
        {
            IDecoded boxed = MsgPackDecoder.Decode(bin);
            PvPRatingData unboxed;
            Boxers.Unbox_PvPRatingData(out unboxed, boxed);
            return unboxed;
        }
    }

    /// <summary>
    /// A request keyed only by cuid, the same field name that the reply GmsvPvPRatingPoints uses.
    /// </summary>
    public class GmsvRequestPvPRatingPoints
    {
        public CharacterUID cuid = new CharacterUID();

        public void clear()
        {
            this.cuid = new CharacterUID();
        }

        public byte[] Pack()
        {
            return MsgPackEncoder.Encode(Boxers.Box_GmsvRequestPvPRatingPoints(this));
        }

        public static GmsvRequestPvPRatingPoints Unpack(byte[] bin)
        {
            IDecoded boxed = MsgPackDecoder.Decode(bin);
            GmsvRequestPvPRatingPoints unboxed;
            Boxers.Unbox_GmsvRequestPvPRatingPoints(out unboxed, boxed);
            return unboxed;
        }
    }

    public class GmsvPvPRatingPoints
    {
        public CharacterUID cuid = new CharacterUID();
        /// <summary>
        /// Holds one PvPRatingData per schedule entry sent. The array is empty on construction and
        /// after clear.
        /// </summary>
        public PvPRatingData[] ratings = new PvPRatingData[] {};

        public void clear()
        {
            this.cuid = new CharacterUID();
            this.ratings = new PvPRatingData[] {};
        }

        public byte[] Pack()
        {
            return MsgPackEncoder.Encode(Boxers.Box_GmsvPvPRatingPoints(this));
        }

        public static GmsvPvPRatingPoints Unpack(byte[] bin)
        {
            IDecoded boxed = MsgPackDecoder.Decode(bin);
            GmsvPvPRatingPoints unboxed;
            Boxers.Unbox_GmsvPvPRatingPoints(out unboxed, boxed);
            return unboxed;
        }
    }

    /// <summary>
    /// Carries one PvPRank for one schedule. No averaging happens in this class; it only holds the
    /// value.
    /// </summary>
    public class GmsvAverageRankOfParty
    {
        public PvPScheduleId scheduleId = new PvPScheduleId();
        public PvPRank rank;

        public void clear()
        {
            this.scheduleId = new PvPScheduleId();
            this.rank = PvPRank.SRank;
        }

        public byte[] Pack()
        {
            return MsgPackEncoder.Encode(Boxers.Box_GmsvAverageRankOfParty(this));
        }

        public static GmsvAverageRankOfParty Unpack(byte[] bin)
        {
            IDecoded boxed = MsgPackDecoder.Decode(bin);
            GmsvAverageRankOfParty unboxed;
            Boxers.Unbox_GmsvAverageRankOfParty(out unboxed, boxed);
            return unboxed;
        }
    }

    /// <summary>
    /// This class has no fields, so clear does nothing. Its packed form is whatever
    /// Box_GmsvHideRankIcon produces for an instance with no state.
    /// </summary>
    public class GmsvHideRankIcon
    {
        public void clear()
        {
        }

        public byte[] Pack()
        {
            return MsgPackEncoder.Encode(Boxers.Box_GmsvHideRankIcon(this));
        }

        public static GmsvHideRankIcon Unpack(byte[] bin)
        {
            IDecoded boxed = MsgPackDecoder.Decode(bin);
            GmsvHideRankIcon unboxed;
            Boxers.Unbox_GmsvHideRankIcon(out unboxed, boxed);
            return unboxed;
        }
    }

    /// <summary>
    /// One time window with an id. PvPScheduleMap holds an array of these in Times, next to its own
    /// single TimeID.
    /// </summary>
    public class PvPScheduleTime
    {
        /// <summary>
        /// TimeID identifies the window. BeginTime and EndTime are separate ServerTime objects, and
        /// clear replaces each of them.
        /// </summary>
        public PvPTimeId TimeID = new PvPTimeId();
        public ServerTime BeginTime = new ServerTime();
        public ServerTime EndTime = new ServerTime();

        public void clear()
        {
            this.TimeID = new PvPTimeId();
            this.BeginTime = new ServerTime();
            this.EndTime = new ServerTime();
        }

        public byte[] Pack()
        {
            return MsgPackEncoder.Encode(Boxers.Box_PvPScheduleTime(this));
        }

        public static PvPScheduleTime Unpack(byte[] bin)
        {
            IDecoded boxed = MsgPackDecoder.Decode(bin);
            PvPScheduleTime unboxed;
            Boxers.Unbox_PvPScheduleTime(out unboxed, boxed);
            return unboxed;
        }
    }

    /// <summary>
    /// A server-side entry for one map in a map set. It holds stamina, days, three reward ids, a
    /// time id, a list of time windows and a required rank range.
    /// </summary>
    public class PvPScheduleMap
    {
        public PvPMapSetId MapSetID = new PvPMapSetId();
        public MapId MapID = new MapId();
        /// <summary>
        /// Stamina is unsigned, so it cannot hold a negative amount. It starts at 0 and clear sets
        /// it back to 0.
        /// </summary>
        public uint Stamina;
        public DayOfWeekFlag DayOfWeek = new DayOfWeekFlag();
        public RewardId WinnersRewardID = new RewardId();
        public RewardId LosersRewardID = new RewardId();
        /// <summary>
        /// Three separate reward ids cover win, loss and draw. clear gives each one a new RewardId.
        /// </summary>
        public RewardId DrawRewardID = new RewardId();
        public PvPTimeId TimeID = new PvPTimeId();
        /// <summary>
        /// Times is an empty array by default, so a map with no time windows has Times of length
        /// zero, not null.
        /// </summary>
        public PvPScheduleTime[] Times = new PvPScheduleTime[] {};
        /// <summary>
        /// As in PvPRequiredRankData, clear sets both bounds to SRank.
        /// </summary>
        public PvPRank RequiredRankMin;
        public PvPRank RequiredRankMax;

        public void clear()
        {
            this.MapSetID = new PvPMapSetId();
            this.MapID = new MapId();
            this.Stamina = 0;
            this.DayOfWeek = new DayOfWeekFlag();
            this.WinnersRewardID = new RewardId();
            this.LosersRewardID = new RewardId();
            this.DrawRewardID = new RewardId();
            this.TimeID = new PvPTimeId();
            this.Times = new PvPScheduleTime[] {};
            this.RequiredRankMin = PvPRank.SRank;
            this.RequiredRankMax = PvPRank.SRank;
        }

        public byte[] Pack()
        {
            return MsgPackEncoder.Encode(Boxers.Box_PvPScheduleMap(this));
        }

        public static PvPScheduleMap Unpack(byte[] bin)
        {
            IDecoded boxed = MsgPackDecoder.Decode(bin);
            PvPScheduleMap unboxed;
            Boxers.Unbox_PvPScheduleMap(out unboxed, boxed);
            return unboxed;
        }
    }

    /// <summary>
    /// One scheduled contest on the server side: id, kind, map set, date span, matching kind and
    /// maps. PvPScheduleData holds an array of these.
    /// </summary>
    public class PvPScheduleContest
    {
        public PvPScheduleId ID = new PvPScheduleId();
        /// <summary>
        /// Kind and Matching have no initializers, so a new instance holds their zero values. clear
        /// sets them to Usual and rating.
        /// </summary>
        public PvPContestKind Kind;
        public PvPMapSetId MapSetID = new PvPMapSetId();
        public ServerTime BeginDate = new ServerTime();
        public ServerTime EndDate = new ServerTime();
        public PvPMatchingKind Matching;
        /// <summary>
        /// Each PvPScheduleMap entry carries its own MapSetID, separate from the contest-level
        /// MapSetID above.
        /// </summary>
        public PvPScheduleMap[] Maps = new PvPScheduleMap[] {};

        public void clear()
        {
            this.ID = new PvPScheduleId();
            this.Kind = PvPContestKind.Usual;
            this.MapSetID = new PvPMapSetId();
            this.BeginDate = new ServerTime();
            this.EndDate = new ServerTime();
            this.Matching = PvPMatchingKind.rating;
            this.Maps = new PvPScheduleMap[] {};
        }

        public byte[] Pack()
        {
            return MsgPackEncoder.Encode(Boxers.Box_PvPScheduleContest(this));
        }

        public static PvPScheduleContest Unpack(byte[] bin)
        {
            IDecoded boxed = MsgPackDecoder.Decode(bin);
            PvPScheduleContest unboxed;
            Boxers.Unbox_PvPScheduleContest(out unboxed, boxed);
            return unboxed;
        }
    }

    /// <summary>
    /// The root of the server schedule tree. It holds contests, each contest holds maps, and each
    /// map holds time windows.
    /// </summary>
    public class PvPScheduleData
    {
        public PvPScheduleContest[] Contests = new PvPScheduleContest[] {};

        public void clear()
        {
            this.Contests = new PvPScheduleContest[] {};
        }

        public byte[] Pack()
        {
            return MsgPackEncoder.Encode(Boxers.Box_PvPScheduleData(this));
        }

        public static PvPScheduleData Unpack(byte[] bin)
        {
            IDecoded boxed = MsgPackDecoder.Decode(bin);
            PvPScheduleData unboxed;
            Boxers.Unbox_PvPScheduleData(out unboxed, boxed);
            return unboxed;
        }
    }

    /// <summary>
    /// A client-side map entry. It keeps the map id, stamina and rank range of PvPScheduleMap, but
    /// drops rewards, days and times and adds a single ExplanationID message id.
    /// </summary>
    public class PvPScheduleMapSetCli
    {
        public MapId MapID = new MapId();
        public MessageDataId ExplanationID = new MessageDataId();
        public uint Stamina;
        public PvPRank RequiredRankMin;
        public PvPRank RequiredRankMax;

        public void clear()
        {
            this.MapID = new MapId();
            this.ExplanationID = new MessageDataId();
            this.Stamina = 0;
            this.RequiredRankMin = PvPRank.SRank;
            this.RequiredRankMax = PvPRank.SRank;
        }

        public byte[] Pack()
        {
            return MsgPackEncoder.Encode(Boxers.Box_PvPScheduleMapSetCli(this));
        }

        public static PvPScheduleMapSetCli Unpack(byte[] bin)
        {
            IDecoded boxed = MsgPackDecoder.Decode(bin);
            PvPScheduleMapSetCli unboxed;
            Boxers.Unbox_PvPScheduleMapSetCli(out unboxed, boxed);
            return unboxed;
        }
    }

    /// <summary>
    /// A client-side contest. It has an id and kind like PvPScheduleContest, plus a NameID message
    /// and a BannerType, and holds client-type maps instead of dates and matching.
    /// </summary>
    public class PvPScheduleContestCli
    {
        public PvPScheduleId ID = new PvPScheduleId();
        public PvPContestKind Kind;
        public MessageDataId NameID = new MessageDataId();
        public PvPBannerType BannerType;
        /// <summary>
        /// These entries use the client type PvPScheduleMapSetCli, not the server type
        /// PvPScheduleMap.
        /// </summary>
        public PvPScheduleMapSetCli[] Maps = new PvPScheduleMapSetCli[] {};

        public void clear()
        {
            this.ID = new PvPScheduleId();
            this.Kind = PvPContestKind.Usual;
            this.NameID = new MessageDataId();
            // clear sets BannerType to Green. A new instance holds the enum's zero value instead,
            // since the field has no initializer.
            this.BannerType = PvPBannerType.Green;
            this.Maps = new PvPScheduleMapSetCli[] {};
        }

        public byte[] Pack()
        {
            return MsgPackEncoder.Encode(Boxers.Box_PvPScheduleContestCli(this));
        }

        public static PvPScheduleContestCli Unpack(byte[] bin)
        {
            IDecoded boxed = MsgPackDecoder.Decode(bin);
            PvPScheduleContestCli unboxed;
            Boxers.Unbox_PvPScheduleContestCli(out unboxed, boxed);
            return unboxed;
        }
    }

    /// <summary>
    /// The root of the client schedule tree, mirroring PvPScheduleData but with client-side contest
    /// entries.
    /// </summary>
    public class PvPScheduleDataCli
    {
        public PvPScheduleContestCli[] Contests = new PvPScheduleContestCli[] {};

        public void clear()
        {
            this.Contests = new PvPScheduleContestCli[] {};
        }

        public byte[] Pack()
        {
            return MsgPackEncoder.Encode(Boxers.Box_PvPScheduleDataCli(this));
        }

        public static PvPScheduleDataCli Unpack(byte[] bin)
        {
            IDecoded boxed = MsgPackDecoder.Decode(bin);
            PvPScheduleDataCli unboxed;
            Boxers.Unbox_PvPScheduleDataCli(out unboxed, boxed);
            return unboxed;
        }
    }

    /// <summary>
    /// Pairs a schedule id with a FloorUID. clear rebuilds both reference fields as new objects.
    /// </summary>
    public class WatchingPvPFloorData
    {
        public PvPScheduleId scheduleId = new PvPScheduleId();
        public FloorUID floorUID = new FloorUID();

        public void clear()
        {
            this.scheduleId = new PvPScheduleId();
            this.floorUID = new FloorUID();
        }

        public byte[] Pack()
        {
            return MsgPackEncoder.Encode(Boxers.Box_WatchingPvPFloorData(this));
        }

        public static WatchingPvPFloorData Unpack(byte[] bin)
        {
            IDecoded boxed = MsgPackDecoder.Decode(bin);
            WatchingPvPFloorData unboxed;
            Boxers.Unbox_WatchingPvPFloorData(out unboxed, boxed);
            return unboxed;
        }
    }

    /// <summary>
    /// Holds only a list of ItemSrcId values named rewardItems. The list starts as an empty array,
    /// and clear resets it to one.
    /// </summary>
    public class UserReviewData
    {
        public ItemSrcId[] rewardItems = new ItemSrcId[] {};

        public void clear()
        {
            this.rewardItems = new ItemSrcId[] {};
        }

        public byte[] Pack()
        {
            return MsgPackEncoder.Encode(Boxers.Box_UserReviewData(this));
        }

        public static UserReviewData Unpack(byte[] bin)
        {
            IDecoded boxed = MsgPackDecoder.Decode(bin);
            UserReviewData unboxed;
            Boxers.Unbox_UserReviewData(out unboxed, boxed);
            return unboxed;
        }
    }
}
