/*
 * Converts raid-related message records between typed objects and a generic positional form. Each
 * Box method turns a record into an object[] whose slots hold its fields' boxed values in a fixed
 * order. Each Unbox method rebuilds the record from an IDecoded by calling UnboxArray and reading
 * those same slots by index. Nested records and scalar fields go through their own Box_/Unbox_
 * helpers, so a whole message converts by recursion down its field tree. Most record types have an
 * overloaded Box/Unbox pair and a type-named Box_T/Unbox_T pair with identical bodies, plus array
 * versions that convert element by element. Slot order is the only link between the two
 * directions, so Box and Unbox for a type must list fields in the same sequence.
 */
using System.Linq;
namespace SolteRex
{
    public static partial class Boxers
    {
		/// <summary>
		/// Boxes each element through the single-record Box_RaidRankingSettingData overload and
		/// collects the results into an object[]. ToArray runs the query at once, so the conversion
		/// happens during this call and not when the result is later read. An empty input gives an
		/// empty array, and LINQ throws ArgumentNullException on a null input.
		/// </summary>
		public static object Box_RaidRankingSettingData(RaidRankingSettingData[] x)
		{
			return (from y in x select Box_RaidRankingSettingData(y)).ToArray();
		}

		/// <summary>
		/// Creates the record first so the out parameter is assigned, then fills time, rankingName
		/// and url from slots 0, 1 and 2. Because out works by reference, a throw in a later step
		/// leaves the caller holding this partly filled record. A decoded array with fewer than
		/// three slots throws IndexOutOfRangeException at the first missing index, and slots past
		/// the third are ignored.
		/// </summary>
		public static void Unbox(out RaidRankingScheduleForClient x, IDecoded o)
		{
			x = new RaidRankingScheduleForClient();
			IDecoded[] __a = o.UnboxArray();
			Unbox_RaidRankingSchedule(out x.time,__a[0]);
			Unbox_MessageDataId(out x.rankingName,__a[1]);
			Unbox_string(out x.url,__a[2]);
		}
		/// <summary>
		/// Sizes the result from the decoded array's length, then decodes each slot as one
		/// schedule. Element i of the input becomes element i of the output, and an empty decoded
		/// array yields an empty result.
		/// </summary>
		public static void Unbox(out RaidRankingScheduleForClient[] x, IDecoded o)
		{
			IDecoded[] __a = o.UnboxArray();
			x = new RaidRankingScheduleForClient[__a.Length];
			for(int __i = 0; __i < __a.Length; __i++)
			{
				Unbox_RaidRankingScheduleForClient(out x[__i], __a[__i]);
			}
		}
		/// <summary>
		/// Same slot layout as the overloaded Unbox above. RaidRankingSettingDataForClient reaches
		/// schedules through this named form, so if a field is added, both bodies must change
		/// together.
		/// </summary>
		public static void Unbox_RaidRankingScheduleForClient(out RaidRankingScheduleForClient x, IDecoded o)
		{
			x = new RaidRankingScheduleForClient();
			IDecoded[] __a = o.UnboxArray();
			Unbox_RaidRankingSchedule(out x.time,__a[0]);
			Unbox_MessageDataId(out x.rankingName,__a[1]);
			Unbox_string(out x.url,__a[2]);
		}
		/// <summary>
		/// Array counterpart of the named form. It decodes element by element exactly like the
		/// overloaded array Unbox, and each element must itself be a three-slot array.
		/// </summary>
		public static void Unbox_RaidRankingScheduleForClient(out RaidRankingScheduleForClient[] x, IDecoded o)
		{
			IDecoded[] __a = o.UnboxArray();
			x = new RaidRankingScheduleForClient[__a.Length];
			for(int __i = 0; __i < __a.Length; __i++)
			{
				Unbox_RaidRankingScheduleForClient(out x[__i], __a[__i]);
			}
		}
		/// <summary>
		/// Emits three slots in the order Unbox reads them back. For example, a schedule boxes to {
		/// boxed time, boxed rankingName, boxed url }, and decoding that array fills the same three
		/// fields.
		/// </summary>
		public static object Box(RaidRankingScheduleForClient x)
		{
			return new object[]{Box_RaidRankingSchedule(x.time), Box_MessageDataId(x.rankingName), Box_string(x.url)};
		}
		/// <summary>
		/// Two schedules box to an object[2], and each of its elements is the three-slot object[]
		/// built by Box_RaidRankingScheduleForClient.
		/// </summary>
		public static object Box(RaidRankingScheduleForClient[] x)
		{
			return (from y in x select Box_RaidRankingScheduleForClient(y)).ToArray();
		}
		public static object Box_RaidRankingScheduleForClient(RaidRankingScheduleForClient x)
		{
			return new object[]{Box_RaidRankingSchedule(x.time), Box_MessageDataId(x.rankingName), Box_string(x.url)};
		}
		public static object Box_RaidRankingScheduleForClient(RaidRankingScheduleForClient[] x)
		{
			return (from y in x select Box_RaidRankingScheduleForClient(y)).ToArray();
		}

        /// <summary>
        /// A lucky-rank entry still travels as a one-slot array wrapping the boxed rank, not as a
        /// bare number, so slot 0 must be present when decoding.
        /// </summary>
        public static void Unbox(out RaidRankingLuckyRanks x, IDecoded o)
        {
            x = new RaidRankingLuckyRanks();
            IDecoded[] __a = o.UnboxArray();
            Unbox_ulong(out x.rank,__a[0]);
        }
        public static void Unbox(out RaidRankingLuckyRanks[] x, IDecoded o)
        {
            IDecoded[] __a = o.UnboxArray();
            x = new RaidRankingLuckyRanks[__a.Length];
            for(int __i = 0; __i < __a.Length; __i++)
            {
                Unbox_RaidRankingLuckyRanks(out x[__i], __a[__i]);
            }
        }
        public static void Unbox_RaidRankingLuckyRanks(out RaidRankingLuckyRanks x, IDecoded o)
        {
            x = new RaidRankingLuckyRanks();
            IDecoded[] __a = o.UnboxArray();
            Unbox_ulong(out x.rank,__a[0]);
        }
        public static void Unbox_RaidRankingLuckyRanks(out RaidRankingLuckyRanks[] x, IDecoded o)
        {
            IDecoded[] __a = o.UnboxArray();
            x = new RaidRankingLuckyRanks[__a.Length];
            for(int __i = 0; __i < __a.Length; __i++)
            {
                Unbox_RaidRankingLuckyRanks(out x[__i], __a[__i]);
            }
        }
        /// <summary>
        /// Wraps rank in a one-element array, matching the single slot that Unbox reads. For
        /// example, rank 100 boxes as { Box_ulong(100) }.
        /// </summary>
        public static object Box(RaidRankingLuckyRanks x)
        {
            return new object[]{Box_ulong(x.rank)};
        }
        public static object Box(RaidRankingLuckyRanks[] x)
        {
            return (from y in x select Box_RaidRankingLuckyRanks(y)).ToArray();
        }
        public static object Box_RaidRankingLuckyRanks(RaidRankingLuckyRanks x)
        {
            return new object[]{Box_ulong(x.rank)};
        }
        public static object Box_RaidRankingLuckyRanks(RaidRankingLuckyRanks[] x)
        {
            return (from y in x select Box_RaidRankingLuckyRanks(y)).ToArray();
        }

        

		/// <summary>
		/// Reads schedules from slot 0 and luckyRanks from slot 1. Each field's declared type
		/// decides, through C# overload resolution, whether the single-record or the array Unbox_
		/// helper is chosen. Changing a field between single and array therefore changes the
		/// expected nested shape without any edit to this line.
		/// </summary>
		public static void Unbox(out RaidRankingSettingDataForClient x, IDecoded o)
		{
			x = new RaidRankingSettingDataForClient();
			IDecoded[] __a = o.UnboxArray();
			Unbox_RaidRankingScheduleForClient(out x.schedules,__a[0]);
			Unbox_RaidRankingLuckyRanks(out x.luckyRanks,__a[1]);
		}
		public static void Unbox(out RaidRankingSettingDataForClient[] x, IDecoded o)
		{
			IDecoded[] __a = o.UnboxArray();
			x = new RaidRankingSettingDataForClient[__a.Length];
			for(int __i = 0; __i < __a.Length; __i++)
			{
				Unbox_RaidRankingSettingDataForClient(out x[__i], __a[__i]);
			}
		}
		public static void Unbox_RaidRankingSettingDataForClient(out RaidRankingSettingDataForClient x, IDecoded o)
		{
			x = new RaidRankingSettingDataForClient();
			IDecoded[] __a = o.UnboxArray();
			Unbox_RaidRankingScheduleForClient(out x.schedules,__a[0]);
			Unbox_RaidRankingLuckyRanks(out x.luckyRanks,__a[1]);
		}
		public static void Unbox_RaidRankingSettingDataForClient(out RaidRankingSettingDataForClient[] x, IDecoded o)
		{
			IDecoded[] __a = o.UnboxArray();
			x = new RaidRankingSettingDataForClient[__a.Length];
			for(int __i = 0; __i < __a.Length; __i++)
			{
				Unbox_RaidRankingSettingDataForClient(out x[__i], __a[__i]);
			}
		}
		/// <summary>
		/// Builds a two-slot array whose slots are boxed by the nested helpers. The result is a
		/// tree of object arrays that Unbox walks in the same slot order.
		/// </summary>
		public static object Box(RaidRankingSettingDataForClient x)
		{
			return new object[]{Box_RaidRankingScheduleForClient(x.schedules), Box_RaidRankingLuckyRanks(x.luckyRanks)};
		}
		public static object Box(RaidRankingSettingDataForClient[] x)
		{
			return (from y in x select Box_RaidRankingSettingDataForClient(y)).ToArray();
		}
		public static object Box_RaidRankingSettingDataForClient(RaidRankingSettingDataForClient x)
		{
			return new object[]{Box_RaidRankingScheduleForClient(x.schedules), Box_RaidRankingLuckyRanks(x.luckyRanks)};
		}
		public static object Box_RaidRankingSettingDataForClient(RaidRankingSettingDataForClient[] x)
		{
			return (from y in x select Box_RaidRankingSettingDataForClient(y)).ToArray();
		}


		/// <summary>
		/// RPBoost occupies three slots: rp, messageId, then abnormalStates. Any reordering must be
		/// mirrored in both Box bodies below, or values will be decoded into the wrong members.
		/// </summary>
		public static void Unbox(out RPBoost x, IDecoded o)
		{
			x = new RPBoost();
			IDecoded[] __a = o.UnboxArray();
			Unbox_RaidPoint(out x.rp,__a[0]);
			Unbox_MessageDataId(out x.messageId,__a[1]);
			Unbox_AbnormalStateId(out x.abnormalStates,__a[2]);
		}
		/// <summary>
		/// Each decoded element must itself be a three-slot array for Unbox_RPBoost. Since x is
		/// assigned before the loop and out passes by reference, a throw partway leaves the
		/// caller's variable holding an array whose later entries are unset.
		/// </summary>
		public static void Unbox(out RPBoost[] x, IDecoded o)
		{
			IDecoded[] __a = o.UnboxArray();
			x = new RPBoost[__a.Length];
			for(int __i = 0; __i < __a.Length; __i++)
			{
				Unbox_RPBoost(out x[__i], __a[__i]);
			}
		}
		public static void Unbox_RPBoost(out RPBoost x, IDecoded o)
		{
			x = new RPBoost();
			IDecoded[] __a = o.UnboxArray();
			Unbox_RaidPoint(out x.rp,__a[0]);
			Unbox_MessageDataId(out x.messageId,__a[1]);
			Unbox_AbnormalStateId(out x.abnormalStates,__a[2]);
		}
		public static void Unbox_RPBoost(out RPBoost[] x, IDecoded o)
		{
			IDecoded[] __a = o.UnboxArray();
			x = new RPBoost[__a.Length];
			for(int __i = 0; __i < __a.Length; __i++)
			{
				Unbox_RPBoost(out x[__i], __a[__i]);
			}
		}
		public static object Box(RPBoost x)
		{
			return new object[]{Box_RaidPoint(x.rp), Box_MessageDataId(x.messageId), Box_AbnormalStateId(x.abnormalStates)};
		}
		public static object Box(RPBoost[] x)
		{
			return (from y in x select Box_RPBoost(y)).ToArray();
		}
		public static object Box_RPBoost(RPBoost x)
		{
			return new object[]{Box_RaidPoint(x.rp), Box_MessageDataId(x.messageId), Box_AbnormalStateId(x.abnormalStates)};
		}
		public static object Box_RPBoost(RPBoost[] x)
		{
			return (from y in x select Box_RPBoost(y)).ToArray();
		}
		/// <summary>
		/// The boost list sits inside a one-slot array instead of being the outer array itself. If
		/// list is declared as an RPBoost array, the expected shape is { { boost, boost, ... } },
		/// where each boost is a three-slot array.
		/// </summary>
		public static void Unbox(out RPBoostList x, IDecoded o)
		{
			x = new RPBoostList();
			IDecoded[] __a = o.UnboxArray();
			Unbox_RPBoost(out x.list,__a[0]);
		}
		public static void Unbox(out RPBoostList[] x, IDecoded o)
		{
			IDecoded[] __a = o.UnboxArray();
			x = new RPBoostList[__a.Length];
			for(int __i = 0; __i < __a.Length; __i++)
			{
				Unbox_RPBoostList(out x[__i], __a[__i]);
			}
		}
		public static void Unbox_RPBoostList(out RPBoostList x, IDecoded o)
		{
			x = new RPBoostList();
			IDecoded[] __a = o.UnboxArray();
			Unbox_RPBoost(out x.list,__a[0]);
		}
		public static void Unbox_RPBoostList(out RPBoostList[] x, IDecoded o)
		{
			IDecoded[] __a = o.UnboxArray();
			x = new RPBoostList[__a.Length];
			for(int __i = 0; __i < __a.Length; __i++)
			{
				Unbox_RPBoostList(out x[__i], __a[__i]);
			}
		}
		public static object Box(RPBoostList x)
		{
			return new object[]{Box_RPBoost(x.list)};
		}
		public static object Box(RPBoostList[] x)
		{
			return (from y in x select Box_RPBoostList(y)).ToArray();
		}
		public static object Box_RPBoostList(RPBoostList x)
		{
			return new object[]{Box_RPBoost(x.list)};
		}
		public static object Box_RPBoostList(RPBoostList[] x)
		{
			return (from y in x select Box_RPBoostList(y)).ToArray();
		}

		/// <summary>
		/// The four slots are current points, maximum points, the recovery duration as an int, and
		/// the last update time. Values are copied as decoded, and no recovered points are computed
		/// here.
		/// </summary>
		public static void Unbox(out RaidPointNotification x, IDecoded o)
		{
			x = new RaidPointNotification();
			IDecoded[] __a = o.UnboxArray();
			Unbox_RaidPoint(out x.raidPointNow,__a[0]);
			Unbox_RaidPoint(out x.raidPointMax,__a[1]);
			Unbox_int(out x.raidPointRecoveryDuration,__a[2]);
			Unbox_ServerTime(out x.raidPointLastUpdateTime,__a[3]);
		}
		public static void Unbox(out RaidPointNotification[] x, IDecoded o)
		{
			IDecoded[] __a = o.UnboxArray();
			x = new RaidPointNotification[__a.Length];
			for(int __i = 0; __i < __a.Length; __i++)
			{
				Unbox_RaidPointNotification(out x[__i], __a[__i]);
			}
		}
		public static void Unbox_RaidPointNotification(out RaidPointNotification x, IDecoded o)
		{
			x = new RaidPointNotification();
			IDecoded[] __a = o.UnboxArray();
			Unbox_RaidPoint(out x.raidPointNow,__a[0]);
			Unbox_RaidPoint(out x.raidPointMax,__a[1]);
			Unbox_int(out x.raidPointRecoveryDuration,__a[2]);
			Unbox_ServerTime(out x.raidPointLastUpdateTime,__a[3]);
		}
		public static void Unbox_RaidPointNotification(out RaidPointNotification[] x, IDecoded o)
		{
			IDecoded[] __a = o.UnboxArray();
			x = new RaidPointNotification[__a.Length];
			for(int __i = 0; __i < __a.Length; __i++)
			{
				Unbox_RaidPointNotification(out x[__i], __a[__i]);
			}
		}
		/// <summary>
		/// Slot order must stay now, max, duration, last update time to match Unbox. The first two
		/// slots are both RaidPoint, so swapping them would not fail at runtime but would silently
		/// exchange the current and maximum values.
		/// </summary>
		public static object Box(RaidPointNotification x)
		{
			return new object[]{Box_RaidPoint(x.raidPointNow), Box_RaidPoint(x.raidPointMax), Box_int(x.raidPointRecoveryDuration), Box_ServerTime(x.raidPointLastUpdateTime)};
		}
		public static object Box(RaidPointNotification[] x)
		{
			return (from y in x select Box_RaidPointNotification(y)).ToArray();
		}
		public static object Box_RaidPointNotification(RaidPointNotification x)
		{
			return new object[]{Box_RaidPoint(x.raidPointNow), Box_RaidPoint(x.raidPointMax), Box_int(x.raidPointRecoveryDuration), Box_ServerTime(x.raidPointLastUpdateTime)};
		}
		public static object Box_RaidPointNotification(RaidPointNotification[] x)
		{
			return (from y in x select Box_RaidPointNotification(y)).ToArray();
		}
		/// <summary>
		/// The request carries no fields. Decoding still calls UnboxArray on the input but reads no
		/// slot, so an empty array and a longer one produce the same default request.
		/// </summary>
		public static void Unbox(out GmsvRaidInfoRequest x, IDecoded o)
		{
			x = new GmsvRaidInfoRequest();
			IDecoded[] __a = o.UnboxArray();
			
		}
		public static void Unbox(out GmsvRaidInfoRequest[] x, IDecoded o)
		{
			IDecoded[] __a = o.UnboxArray();
			x = new GmsvRaidInfoRequest[__a.Length];
			for(int __i = 0; __i < __a.Length; __i++)
			{
				Unbox_GmsvRaidInfoRequest(out x[__i], __a[__i]);
			}
		}
		public static void Unbox_GmsvRaidInfoRequest(out GmsvRaidInfoRequest x, IDecoded o)
		{
			x = new GmsvRaidInfoRequest();
			IDecoded[] __a = o.UnboxArray();
			
		}
		public static void Unbox_GmsvRaidInfoRequest(out GmsvRaidInfoRequest[] x, IDecoded o)
		{
			IDecoded[] __a = o.UnboxArray();
			x = new GmsvRaidInfoRequest[__a.Length];
			for(int __i = 0; __i < __a.Length; __i++)
			{
				Unbox_GmsvRaidInfoRequest(out x[__i], __a[__i]);
			}
		}
		/// <summary>
		/// Boxes to an empty object[], which is the whole payload of this request.
		/// </summary>
		public static object Box(GmsvRaidInfoRequest x)
		{
			return new object[]{};
		}
		public static object Box(GmsvRaidInfoRequest[] x)
		{
			return (from y in x select Box_GmsvRaidInfoRequest(y)).ToArray();
		}
		public static object Box_GmsvRaidInfoRequest(GmsvRaidInfoRequest x)
		{
			return new object[]{};
		}
		public static object Box_GmsvRaidInfoRequest(GmsvRaidInfoRequest[] x)
		{
			return (from y in x select Box_GmsvRaidInfoRequest(y)).ToArray();
		}

		/// <summary>
		/// Slot 2 holds a nested RaidPointNotification decoded by its own four-slot helper. A full
		/// result is therefore a four-slot array whose third slot is itself a four-slot array.
		/// </summary>
		public static void Unbox(out GmsvRaidInfoResult x, IDecoded o)
		{
			x = new GmsvRaidInfoResult();
			IDecoded[] __a = o.UnboxArray();
			Unbox_RaidSeasonStatus(out x.status,__a[0]);
			Unbox_bool(out x.isClearedWilderness,__a[1]);
			Unbox_RaidPointNotification(out x.raidPointNotification,__a[2]);
			Unbox_SendToClientRaidKeyData(out x.raidKeys,__a[3]);
		}
		public static void Unbox(out GmsvRaidInfoResult[] x, IDecoded o)
		{
			IDecoded[] __a = o.UnboxArray();
			x = new GmsvRaidInfoResult[__a.Length];
			for(int __i = 0; __i < __a.Length; __i++)
			{
				Unbox_GmsvRaidInfoResult(out x[__i], __a[__i]);
			}
		}
		public static void Unbox_GmsvRaidInfoResult(out GmsvRaidInfoResult x, IDecoded o)
		{
			x = new GmsvRaidInfoResult();
			IDecoded[] __a = o.UnboxArray();
			Unbox_RaidSeasonStatus(out x.status,__a[0]);
			Unbox_bool(out x.isClearedWilderness,__a[1]);
			Unbox_RaidPointNotification(out x.raidPointNotification,__a[2]);
			Unbox_SendToClientRaidKeyData(out x.raidKeys,__a[3]);
		}
		public static void Unbox_GmsvRaidInfoResult(out GmsvRaidInfoResult[] x, IDecoded o)
		{
			IDecoded[] __a = o.UnboxArray();
			x = new GmsvRaidInfoResult[__a.Length];
			for(int __i = 0; __i < __a.Length; __i++)
			{
				Unbox_GmsvRaidInfoResult(out x[__i], __a[__i]);
			}
		}
		/// <summary>
		/// Keeps the same four-slot order as Unbox: status, isClearedWilderness,
		/// raidPointNotification, raidKeys.
		/// </summary>
		public static object Box(GmsvRaidInfoResult x)
		{
			return new object[]{Box_RaidSeasonStatus(x.status), Box_bool(x.isClearedWilderness), Box_RaidPointNotification(x.raidPointNotification), Box_SendToClientRaidKeyData(x.raidKeys)};
		}
		public static object Box(GmsvRaidInfoResult[] x)
		{
			return (from y in x select Box_GmsvRaidInfoResult(y)).ToArray();
		}
		public static object Box_GmsvRaidInfoResult(GmsvRaidInfoResult x)
		{
			return new object[]{Box_RaidSeasonStatus(x.status), Box_bool(x.isClearedWilderness), Box_RaidPointNotification(x.raidPointNotification), Box_SendToClientRaidKeyData(x.raidKeys)};
		}
		public static object Box_GmsvRaidInfoResult(GmsvRaidInfoResult[] x)
		{
			return (from y in x select Box_GmsvRaidInfoResult(y)).ToArray();
		}

		/// <summary>
		/// The three bool flags cannot be told apart by type. Only slot position separates
		/// existCanSeeBattleRecords, existReceivableAchievementRewards and existNewRaidRanking, so
		/// reordering either side flips flags without any error.
		/// </summary>
		public static void Unbox(out GmsvNewIconOfRaidMenu x, IDecoded o)
		{
			x = new GmsvNewIconOfRaidMenu();
			IDecoded[] __a = o.UnboxArray();
			Unbox_bool(out x.existCanSeeBattleRecords,__a[0]);
			Unbox_bool(out x.existReceivableAchievementRewards,__a[1]);
			Unbox_bool(out x.existNewRaidRanking,__a[2]);
		}
		public static void Unbox(out GmsvNewIconOfRaidMenu[] x, IDecoded o)
		{
			IDecoded[] __a = o.UnboxArray();
			x = new GmsvNewIconOfRaidMenu[__a.Length];
			for(int __i = 0; __i < __a.Length; __i++)
			{
				Unbox_GmsvNewIconOfRaidMenu(out x[__i], __a[__i]);
			}
		}
		public static void Unbox_GmsvNewIconOfRaidMenu(out GmsvNewIconOfRaidMenu x, IDecoded o)
		{
			x = new GmsvNewIconOfRaidMenu();
			IDecoded[] __a = o.UnboxArray();
			Unbox_bool(out x.existCanSeeBattleRecords,__a[0]);
			Unbox_bool(out x.existReceivableAchievementRewards,__a[1]);
			Unbox_bool(out x.existNewRaidRanking,__a[2]);
		}
		public static void Unbox_GmsvNewIconOfRaidMenu(out GmsvNewIconOfRaidMenu[] x, IDecoded o)
		{
			IDecoded[] __a = o.UnboxArray();
			x = new GmsvNewIconOfRaidMenu[__a.Length];
			for(int __i = 0; __i < __a.Length; __i++)
			{
				Unbox_GmsvNewIconOfRaidMenu(out x[__i], __a[__i]);
			}
		}
		/// <summary>
		/// Emits the three flags in the same positional order Unbox reads. For example, only a new
		/// ranking set gives { false, false, true } after each value goes through Box_bool.
		/// </summary>
		public static object Box(GmsvNewIconOfRaidMenu x)
		{
			return new object[]{Box_bool(x.existCanSeeBattleRecords), Box_bool(x.existReceivableAchievementRewards), Box_bool(x.existNewRaidRanking)};
		}
		public static object Box(GmsvNewIconOfRaidMenu[] x)
		{
			return (from y in x select Box_GmsvNewIconOfRaidMenu(y)).ToArray();
		}
		public static object Box_GmsvNewIconOfRaidMenu(GmsvNewIconOfRaidMenu x)
		{
			return new object[]{Box_bool(x.existCanSeeBattleRecords), Box_bool(x.existReceivableAchievementRewards), Box_bool(x.existNewRaidRanking)};
		}
		public static object Box_GmsvNewIconOfRaidMenu(GmsvNewIconOfRaidMenu[] x)
		{
			return (from y in x select Box_GmsvNewIconOfRaidMenu(y)).ToArray();
		}
		/// <summary>
		/// Fieldless like GmsvRaidInfoRequest: the record keeps its defaults, and no slot is read.
		/// </summary>
		public static void Unbox(out GmsvRaidOpenCheckRequest x, IDecoded o)
		{
			x = new GmsvRaidOpenCheckRequest();
			IDecoded[] __a = o.UnboxArray();
			
		}
		public static void Unbox(out GmsvRaidOpenCheckRequest[] x, IDecoded o)
		{
			IDecoded[] __a = o.UnboxArray();
			x = new GmsvRaidOpenCheckRequest[__a.Length];
			for(int __i = 0; __i < __a.Length; __i++)
			{
				Unbox_GmsvRaidOpenCheckRequest(out x[__i], __a[__i]);
			}
		}
		public static void Unbox_GmsvRaidOpenCheckRequest(out GmsvRaidOpenCheckRequest x, IDecoded o)
		{
			x = new GmsvRaidOpenCheckRequest();
			IDecoded[] __a = o.UnboxArray();
			
		}
		public static void Unbox_GmsvRaidOpenCheckRequest(out GmsvRaidOpenCheckRequest[] x, IDecoded o)
		{
			IDecoded[] __a = o.UnboxArray();
			x = new GmsvRaidOpenCheckRequest[__a.Length];
			for(int __i = 0; __i < __a.Length; __i++)
			{
				Unbox_GmsvRaidOpenCheckRequest(out x[__i], __a[__i]);
			}
		}
		/// <summary>
		/// Boxes to an empty object[], the entire payload of this request.
		/// </summary>
		public static object Box(GmsvRaidOpenCheckRequest x)
		{
			return new object[]{};
		}
		public static object Box(GmsvRaidOpenCheckRequest[] x)
		{
			return (from y in x select Box_GmsvRaidOpenCheckRequest(y)).ToArray();
		}
		public static object Box_GmsvRaidOpenCheckRequest(GmsvRaidOpenCheckRequest x)
		{
			return new object[]{};
		}
		public static object Box_GmsvRaidOpenCheckRequest(GmsvRaidOpenCheckRequest[] x)
		{
			return (from y in x select Box_GmsvRaidOpenCheckRequest(y)).ToArray();
		}

		/// <summary>
		/// Reads raidID, status and blink from slots 0 to 2. Here raidID comes first, whereas
		/// status is slot 0 in GmsvRaidInfoResult, so the two results do not share a slot layout.
		/// </summary>
		public static void Unbox(out GmsvRaidOpenCheckResult x, IDecoded o)
		{
			x = new GmsvRaidOpenCheckResult();
			IDecoded[] __a = o.UnboxArray();
			Unbox_RaidId(out x.raidID,__a[0]);
			Unbox_RaidSeasonStatus(out x.status,__a[1]);
			Unbox_bool(out x.blink,__a[2]);
		}
		public static void Unbox(out GmsvRaidOpenCheckResult[] x, IDecoded o)
		{
			IDecoded[] __a = o.UnboxArray();
			x = new GmsvRaidOpenCheckResult[__a.Length];
			for(int __i = 0; __i < __a.Length; __i++)
			{
				Unbox_GmsvRaidOpenCheckResult(out x[__i], __a[__i]);
			}
		}
		public static void Unbox_GmsvRaidOpenCheckResult(out GmsvRaidOpenCheckResult x, IDecoded o)
		{
			x = new GmsvRaidOpenCheckResult();
			IDecoded[] __a = o.UnboxArray();
			Unbox_RaidId(out x.raidID,__a[0]);
			Unbox_RaidSeasonStatus(out x.status,__a[1]);
			Unbox_bool(out x.blink,__a[2]);
		}
		public static void Unbox_GmsvRaidOpenCheckResult(out GmsvRaidOpenCheckResult[] x, IDecoded o)
		{
			IDecoded[] __a = o.UnboxArray();
			x = new GmsvRaidOpenCheckResult[__a.Length];
			for(int __i = 0; __i < __a.Length; __i++)
			{
				Unbox_GmsvRaidOpenCheckResult(out x[__i], __a[__i]);
			}
		}
		/// <summary>
		/// Three slots in Unbox order: raidID, status, blink.
		/// </summary>
		public static object Box(GmsvRaidOpenCheckResult x)
		{
			return new object[]{Box_RaidId(x.raidID), Box_RaidSeasonStatus(x.status), Box_bool(x.blink)};
		}
		public static object Box(GmsvRaidOpenCheckResult[] x)
		{
			return (from y in x select Box_GmsvRaidOpenCheckResult(y)).ToArray();
		}
		public static object Box_GmsvRaidOpenCheckResult(GmsvRaidOpenCheckResult x)
		{
			return new object[]{Box_RaidId(x.raidID), Box_RaidSeasonStatus(x.status), Box_bool(x.blink)};
		}
		public static object Box_GmsvRaidOpenCheckResult(GmsvRaidOpenCheckResult[] x)
		{
			return (from y in x select Box_GmsvRaidOpenCheckResult(y)).ToArray();
		}

		/// <summary>
		/// Single-slot wrapper around a RaidIconStatusData value, decoded from slot 0.
		/// </summary>
		public static void Unbox(out GmsvRaidIconStatusNotify x, IDecoded o)
		{
			x = new GmsvRaidIconStatusNotify();
			IDecoded[] __a = o.UnboxArray();
			Unbox_RaidIconStatusData(out x.data,__a[0]);
		}
		public static void Unbox(out GmsvRaidIconStatusNotify[] x, IDecoded o)
		{
			IDecoded[] __a = o.UnboxArray();
			x = new GmsvRaidIconStatusNotify[__a.Length];
			for(int __i = 0; __i < __a.Length; __i++)
			{
				Unbox_GmsvRaidIconStatusNotify(out x[__i], __a[__i]);
			}
		}
		public static void Unbox_GmsvRaidIconStatusNotify(out GmsvRaidIconStatusNotify x, IDecoded o)
		{
			x = new GmsvRaidIconStatusNotify();
			IDecoded[] __a = o.UnboxArray();
			Unbox_RaidIconStatusData(out x.data,__a[0]);
		}
		public static void Unbox_GmsvRaidIconStatusNotify(out GmsvRaidIconStatusNotify[] x, IDecoded o)
		{
			IDecoded[] __a = o.UnboxArray();
			x = new GmsvRaidIconStatusNotify[__a.Length];
			for(int __i = 0; __i < __a.Length; __i++)
			{
				Unbox_GmsvRaidIconStatusNotify(out x[__i], __a[__i]);
			}
		}
		public static object Box(GmsvRaidIconStatusNotify x)
		{
			return new object[]{Box_RaidIconStatusData(x.data)};
		}
		/// <summary>
		/// Maps each notification through Box_GmsvRaidIconStatusNotify, giving one one-slot array
		/// per element. An empty input gives an empty array.
		/// </summary>
		public static object Box(GmsvRaidIconStatusNotify[] x)
		{
			return (from y in x select Box_GmsvRaidIconStatusNotify(y)).ToArray();
		}
		/// <summary>
		/// Boxes to a one-element array holding the boxed data, matching the single slot Unbox
		/// reads.
		/// </summary>
		public static object Box_GmsvRaidIconStatusNotify(GmsvRaidIconStatusNotify x)
		{
			return new object[]{Box_RaidIconStatusData(x.data)};
		}
    }
}
