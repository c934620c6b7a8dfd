/*
 * Converts a set of PvP, server-clock and character-name messages to and from a positional form.
 * Each Box method writes a message's fields into an object[] in a fixed order, and each Unbox
 * method reads an IDecoded as an array and fills a fresh instance by index in that same order.
 * Every type has an overloaded Box/Unbox form and a named Box_X/Unbox_X form with the same body,
 * and the array variants map each element through the named single-value form. Field conversion
 * goes to per-type helpers, so nested messages recurse through the same scheme, and a type's Box
 * and Unbox must list fields in the same order because only position ties an entry to a field.
 */
namespace SolteRex {
    using System.Linq;

    public static partial class Boxers {
		/// <summary>
		/// Writes the eight fields in a fixed order, from m_isWatcher at index 0 to notification at
		/// index 7, and a reader has to consume them in exactly this order. Nested values such as
		/// the members, the BP result and the rank notification are converted by their own Box_
		/// helpers, so their inner shape comes from those helpers rather than from this method.
		/// </summary>
		public static object Box(GmsvPvPConclusion x) {
			return new object[] {
Box_bool(x.m_isWatcher),
Box_e_PvPResult(x.m_result),
Box_uint(x.m_rewardMoney),
Box_GuildPoint(x.m_guildPoint),
Box_PvpBPResult(x.m_bpResult),
Box_t_Commodity(x.m_rewardCommodity),
Box_GmsvPvPConclusionMember(x.m_members),
Box_ChangeRankNotification(x.notification)
			};
		}

		/// <summary>
		/// Boxes each conclusion through the named single-value form and collects the results with
		/// ToArray. Element order is kept, an empty input yields an empty object[], and a null
		/// array makes Select throw ArgumentNullException.
		/// </summary>
		public static object Box(GmsvPvPConclusion[] x) {
			return x.Select(y => Box_GmsvPvPConclusion(y)).ToArray();
		}

		/// <summary>
		/// The array overloads call this named form, so any change to the field list has to be made
		/// here and in Box(GmsvPvPConclusion) alike, or the two would write different layouts for
		/// the same type.
		/// </summary>
		public static object Box_GmsvPvPConclusion(GmsvPvPConclusion x) {
			return new object[] {
Box_bool(x.m_isWatcher),
Box_e_PvPResult(x.m_result),
Box_uint(x.m_rewardMoney),
Box_GuildPoint(x.m_guildPoint),
Box_PvpBPResult(x.m_bpResult),
Box_t_Commodity(x.m_rewardCommodity),
Box_GmsvPvPConclusionMember(x.m_members),
Box_ChangeRankNotification(x.notification)
			};
		}

		/// <summary>
		/// Named array form with the same body as Box(GmsvPvPConclusion[]), so the result has as
		/// many entries as the input, in the same order.
		/// </summary>
		public static object Box_GmsvPvPConclusion(GmsvPvPConclusion[] x) {
			return x.Select(y => Box_GmsvPvPConclusion(y)).ToArray();
		}

		/// <summary>
		/// Reads a two-entry payload: items[0] goes to m_bp through Unbox_uint and items[1] goes to
		/// m_switchGroup through Unbox_e_CharGroup. Entries past index 1 are never read, while a
		/// payload with fewer than two entries leaves items[1] out of range.
		/// </summary>
		public static void Unbox(out GmsvPvPUpdateInfo x, IDecoded o) {
// A new instance is made before any field is filled, so each field can be written through out and
// a field not read here keeps its default.
x = new GmsvPvPUpdateInfo();
			var items = o.UnboxArray();
Unbox_uint(out x.m_bp, items[0]);
Unbox_e_CharGroup(out x.m_switchGroup, items[1]);
		}

		/// <summary>
		/// Sizes the result from the decoded array's length and decodes each entry with the named
		/// single-value form, so x[i] always comes from items[i]. For example, three encoded
		/// entries give a three-element array in the same order, and zero entries give an empty
		/// array.
		/// </summary>
		public static void Unbox(out GmsvPvPUpdateInfo[] x, IDecoded o) {
			var items = o.UnboxArray();
			x = new GmsvPvPUpdateInfo[items.Length];
			for (int i = 0; i < items.Length; i++) {
				Unbox_GmsvPvPUpdateInfo(out x[i], items[i]);
			}
		}

		/// <summary>
		/// Named twin of Unbox(out GmsvPvPUpdateInfo, ...); the array unboxers call this one, so
		/// both have to read the same indices.
		/// </summary>
		public static void Unbox_GmsvPvPUpdateInfo(out GmsvPvPUpdateInfo x, IDecoded o) {
x = new GmsvPvPUpdateInfo();
			var items = o.UnboxArray();
Unbox_uint(out x.m_bp, items[0]);
Unbox_e_CharGroup(out x.m_switchGroup, items[1]);
		}

		/// <summary>
		/// Named array form with the same loop as the overload above, delegating each element to
		/// Unbox_GmsvPvPUpdateInfo.
		/// </summary>
		public static void Unbox_GmsvPvPUpdateInfo(out GmsvPvPUpdateInfo[] x, IDecoded o) {
			var items = o.UnboxArray();
			x = new GmsvPvPUpdateInfo[items.Length];
			for (int i = 0; i < items.Length; i++) {
				Unbox_GmsvPvPUpdateInfo(out x[i], items[i]);
			}
		}

		/// <summary>
		/// Mirror of the unboxer, with m_bp at index 0 and m_switchGroup at index 1. With m_bp =
		/// 120, the result is { Box_uint(120), Box_e_CharGroup(m_switchGroup) }, and Unbox reads
		/// those two entries back into the same fields.
		/// </summary>
		public static object Box(GmsvPvPUpdateInfo x) {
			return new object[] {
Box_uint(x.m_bp),
Box_e_CharGroup(x.m_switchGroup)
			};
		}

		/// <summary>
		/// Maps each element through Box_GmsvPvPUpdateInfo, keeping order and count.
		/// </summary>
		public static object Box(GmsvPvPUpdateInfo[] x) {
			return x.Select(y => Box_GmsvPvPUpdateInfo(y)).ToArray();
		}

		/// <summary>
		/// Named form of the boxer above; the array boxers call it, so its field order must match
		/// the unboxers.
		/// </summary>
		public static object Box_GmsvPvPUpdateInfo(GmsvPvPUpdateInfo x) {
			return new object[] {
Box_uint(x.m_bp),
Box_e_CharGroup(x.m_switchGroup)
			};
		}

		public static object Box_GmsvPvPUpdateInfo(GmsvPvPUpdateInfo[] x) {
			return x.Select(y => Box_GmsvPvPUpdateInfo(y)).ToArray();
		}

		/// <summary>
		/// Reads six positional entries: revival time, revival BP, current BP, two VLPoint values
		/// and the ticket flag. Because items[3] and items[4] are both VLPoint, swapping them here
		/// or in the boxer would still decode without error but would silently exchange
		/// m_nowVLPoint and m_useVLPoint.
		/// </summary>
		public static void Unbox(out GmsvPvPOpenRevivalWindow x, IDecoded o) {
x = new GmsvPvPOpenRevivalWindow();
			var items = o.UnboxArray();
Unbox_FloorTime(out x.m_revivalTime, items[0]);
Unbox_uint(out x.m_revivalBP, items[1]);
// m_bpNow is read with Unbox_int while m_revivalBP above uses Unbox_uint; an out argument has to
// match the field's declared type exactly, so each helper follows its field's type.
Unbox_int(out x.m_bpNow, items[2]);
Unbox_VLPoint(out x.m_nowVLPoint, items[3]);
Unbox_VLPoint(out x.m_useVLPoint, items[4]);
Unbox_bool(out x.m_existTicket, items[5]);
		}

		/// <summary>
		/// Builds one GmsvPvPOpenRevivalWindow per decoded entry, each read by the named
		/// single-value form with its six-index layout.
		/// </summary>
		public static void Unbox(out GmsvPvPOpenRevivalWindow[] x, IDecoded o) {
			var items = o.UnboxArray();
			x = new GmsvPvPOpenRevivalWindow[items.Length];
			for (int i = 0; i < items.Length; i++) {
				Unbox_GmsvPvPOpenRevivalWindow(out x[i], items[i]);
			}
		}

		/// <summary>
		/// Named twin of the unboxer above, reading indices 0 through 5 in the same order.
		/// </summary>
		public static void Unbox_GmsvPvPOpenRevivalWindow(out GmsvPvPOpenRevivalWindow x, IDecoded o) {
x = new GmsvPvPOpenRevivalWindow();
			var items = o.UnboxArray();
Unbox_FloorTime(out x.m_revivalTime, items[0]);
Unbox_uint(out x.m_revivalBP, items[1]);
Unbox_int(out x.m_bpNow, items[2]);
Unbox_VLPoint(out x.m_nowVLPoint, items[3]);
Unbox_VLPoint(out x.m_useVLPoint, items[4]);
Unbox_bool(out x.m_existTicket, items[5]);
		}

		public static void Unbox_GmsvPvPOpenRevivalWindow(out GmsvPvPOpenRevivalWindow[] x, IDecoded o) {
			var items = o.UnboxArray();
			x = new GmsvPvPOpenRevivalWindow[items.Length];
			for (int i = 0; i < items.Length; i++) {
				Unbox_GmsvPvPOpenRevivalWindow(out x[i], items[i]);
			}
		}

		/// <summary>
		/// Writes the same six fields in the order the unboxers read them, so the boxed array
		/// always has exactly six entries.
		/// </summary>
		public static object Box(GmsvPvPOpenRevivalWindow x) {
			return new object[] {
Box_FloorTime(x.m_revivalTime),
Box_uint(x.m_revivalBP),
Box_int(x.m_bpNow),
Box_VLPoint(x.m_nowVLPoint),
Box_VLPoint(x.m_useVLPoint),
Box_bool(x.m_existTicket)
			};
		}

		public static object Box(GmsvPvPOpenRevivalWindow[] x) {
			return x.Select(y => Box_GmsvPvPOpenRevivalWindow(y)).ToArray();
		}

		/// <summary>
		/// Named boxer with the six-entry layout; the array boxers go through it.
		/// </summary>
		public static object Box_GmsvPvPOpenRevivalWindow(GmsvPvPOpenRevivalWindow x) {
			return new object[] {
Box_FloorTime(x.m_revivalTime),
Box_uint(x.m_revivalBP),
Box_int(x.m_bpNow),
Box_VLPoint(x.m_nowVLPoint),
Box_VLPoint(x.m_useVLPoint),
Box_bool(x.m_existTicket)
			};
		}

		public static object Box_GmsvPvPOpenRevivalWindow(GmsvPvPOpenRevivalWindow[] x) {
			return x.Select(y => Box_GmsvPvPOpenRevivalWindow(y)).ToArray();
		}

		/// <summary>
		/// Single-entry payload: m_matchingFinishTime sits at index 0 and is decoded by
		/// Unbox_FloorTime, and the value still arrives wrapped in an array rather than bare.
		/// </summary>
		public static void Unbox(out GmsvPvPMatchingStart x, IDecoded o) {
x = new GmsvPvPMatchingStart();
			var items = o.UnboxArray();
Unbox_FloorTime(out x.m_matchingFinishTime, items[0]);
		}

		public static void Unbox(out GmsvPvPMatchingStart[] x, IDecoded o) {
			var items = o.UnboxArray();
			x = new GmsvPvPMatchingStart[items.Length];
			for (int i = 0; i < items.Length; i++) {
				Unbox_GmsvPvPMatchingStart(out x[i], items[i]);
			}
		}

		public static void Unbox_GmsvPvPMatchingStart(out GmsvPvPMatchingStart x, IDecoded o) {
x = new GmsvPvPMatchingStart();
			var items = o.UnboxArray();
Unbox_FloorTime(out x.m_matchingFinishTime, items[0]);
		}

		public static void Unbox_GmsvPvPMatchingStart(out GmsvPvPMatchingStart[] x, IDecoded o) {
			var items = o.UnboxArray();
			x = new GmsvPvPMatchingStart[items.Length];
			for (int i = 0; i < items.Length; i++) {
				Unbox_GmsvPvPMatchingStart(out x[i], items[i]);
			}
		}

		/// <summary>
		/// Wraps the lone field in a one-element object[] instead of returning it directly, giving
		/// the shape the unboxer expects at items[0].
		/// </summary>
		public static object Box(GmsvPvPMatchingStart x) {
			return new object[] {
Box_FloorTime(x.m_matchingFinishTime)
			};
		}

		public static object Box(GmsvPvPMatchingStart[] x) {
			return x.Select(y => Box_GmsvPvPMatchingStart(y)).ToArray();
		}

		public static object Box_GmsvPvPMatchingStart(GmsvPvPMatchingStart x) {
			return new object[] {
Box_FloorTime(x.m_matchingFinishTime)
			};
		}

		public static object Box_GmsvPvPMatchingStart(GmsvPvPMatchingStart[] x) {
			return x.Select(y => Box_GmsvPvPMatchingStart(y)).ToArray();
		}

		/// <summary>
		/// The cancel kind is the only entry, read from index 0 with Unbox_e_PvPMatchCancelKind.
		/// </summary>
		public static void Unbox(out GmsvPvPMatchingCancel x, IDecoded o) {
x = new GmsvPvPMatchingCancel();
			var items = o.UnboxArray();
Unbox_e_PvPMatchCancelKind(out x.m_kind, items[0]);
		}

		public static void Unbox(out GmsvPvPMatchingCancel[] x, IDecoded o) {
			var items = o.UnboxArray();
			x = new GmsvPvPMatchingCancel[items.Length];
			for (int i = 0; i < items.Length; i++) {
				Unbox_GmsvPvPMatchingCancel(out x[i], items[i]);
			}
		}

		public static void Unbox_GmsvPvPMatchingCancel(out GmsvPvPMatchingCancel x, IDecoded o) {
x = new GmsvPvPMatchingCancel();
			var items = o.UnboxArray();
Unbox_e_PvPMatchCancelKind(out x.m_kind, items[0]);
		}

		public static void Unbox_GmsvPvPMatchingCancel(out GmsvPvPMatchingCancel[] x, IDecoded o) {
			var items = o.UnboxArray();
			x = new GmsvPvPMatchingCancel[items.Length];
			for (int i = 0; i < items.Length; i++) {
				Unbox_GmsvPvPMatchingCancel(out x[i], items[i]);
			}
		}

		/// <summary>
		/// Boxes the cancel kind as a one-element array, matching the single index the unboxer
		/// reads.
		/// </summary>
		public static object Box(GmsvPvPMatchingCancel x) {
			return new object[] {
Box_e_PvPMatchCancelKind(x.m_kind)
			};
		}

		public static object Box(GmsvPvPMatchingCancel[] x) {
			return x.Select(y => Box_GmsvPvPMatchingCancel(y)).ToArray();
		}

		public static object Box_GmsvPvPMatchingCancel(GmsvPvPMatchingCancel x) {
			return new object[] {
Box_e_PvPMatchCancelKind(x.m_kind)
			};
		}

		public static object Box_GmsvPvPMatchingCancel(GmsvPvPMatchingCancel[] x) {
			return x.Select(y => Box_GmsvPvPMatchingCancel(y)).ToArray();
		}

		/// <summary>
		/// The revival kind is the only entry, read from index 0; extra entries are ignored.
		/// </summary>
		public static void Unbox(out GmsvPvPRevivalRequest x, IDecoded o) {
x = new GmsvPvPRevivalRequest();
			var items = o.UnboxArray();
Unbox_e_RevivalKind(out x.m_eRevivalKind, items[0]);
		}

		public static void Unbox(out GmsvPvPRevivalRequest[] x, IDecoded o) {
			var items = o.UnboxArray();
			x = new GmsvPvPRevivalRequest[items.Length];
			for (int i = 0; i < items.Length; i++) {
				Unbox_GmsvPvPRevivalRequest(out x[i], items[i]);
			}
		}

		public static void Unbox_GmsvPvPRevivalRequest(out GmsvPvPRevivalRequest x, IDecoded o) {
x = new GmsvPvPRevivalRequest();
			var items = o.UnboxArray();
Unbox_e_RevivalKind(out x.m_eRevivalKind, items[0]);
		}

		public static void Unbox_GmsvPvPRevivalRequest(out GmsvPvPRevivalRequest[] x, IDecoded o) {
			var items = o.UnboxArray();
			x = new GmsvPvPRevivalRequest[items.Length];
			for (int i = 0; i < items.Length; i++) {
				Unbox_GmsvPvPRevivalRequest(out x[i], items[i]);
			}
		}

		/// <summary>
		/// Writes m_eRevivalKind as the lone entry at index 0.
		/// </summary>
		public static object Box(GmsvPvPRevivalRequest x) {
			return new object[] {
Box_e_RevivalKind(x.m_eRevivalKind)
			};
		}

		public static object Box(GmsvPvPRevivalRequest[] x) {
			return x.Select(y => Box_GmsvPvPRevivalRequest(y)).ToArray();
		}

		public static object Box_GmsvPvPRevivalRequest(GmsvPvPRevivalRequest x) {
			return new object[] {
Box_e_RevivalKind(x.m_eRevivalKind)
			};
		}

		public static object Box_GmsvPvPRevivalRequest(GmsvPvPRevivalRequest[] x) {
			return x.Select(y => Box_GmsvPvPRevivalRequest(y)).ToArray();
		}

		/// <summary>
		/// Two entries: the character UID at index 0 and the revival error at index 1, in the order
		/// the boxer writes them.
		/// </summary>
		public static void Unbox(out GmsvPvPResponseRevival x, IDecoded o) {
x = new GmsvPvPResponseRevival();
			var items = o.UnboxArray();
Unbox_CharacterUID(out x.cuid, items[0]);
Unbox_e_RevivalError(out x.error, items[1]);
		}

		public static void Unbox(out GmsvPvPResponseRevival[] x, IDecoded o) {
			var items = o.UnboxArray();
			x = new GmsvPvPResponseRevival[items.Length];
			for (int i = 0; i < items.Length; i++) {
				Unbox_GmsvPvPResponseRevival(out x[i], items[i]);
			}
		}

		public static void Unbox_GmsvPvPResponseRevival(out GmsvPvPResponseRevival x, IDecoded o) {
x = new GmsvPvPResponseRevival();
			var items = o.UnboxArray();
Unbox_CharacterUID(out x.cuid, items[0]);
Unbox_e_RevivalError(out x.error, items[1]);
		}

		public static void Unbox_GmsvPvPResponseRevival(out GmsvPvPResponseRevival[] x, IDecoded o) {
			var items = o.UnboxArray();
			x = new GmsvPvPResponseRevival[items.Length];
			for (int i = 0; i < items.Length; i++) {
				Unbox_GmsvPvPResponseRevival(out x[i], items[i]);
			}
		}

		/// <summary>
		/// Writes cuid before error; reversing them would make Unbox hand each value to the other
		/// field's helper.
		/// </summary>
		public static object Box(GmsvPvPResponseRevival x) {
			return new object[] {
Box_CharacterUID(x.cuid),
Box_e_RevivalError(x.error)
			};
		}

		public static object Box(GmsvPvPResponseRevival[] x) {
			return x.Select(y => Box_GmsvPvPResponseRevival(y)).ToArray();
		}

		public static object Box_GmsvPvPResponseRevival(GmsvPvPResponseRevival x) {
			return new object[] {
Box_CharacterUID(x.cuid),
Box_e_RevivalError(x.error)
			};
		}

		public static object Box_GmsvPvPResponseRevival(GmsvPvPResponseRevival[] x) {
			return x.Select(y => Box_GmsvPvPResponseRevival(y)).ToArray();
		}

		/// <summary>
		/// Carries no fields. The payload is still read with UnboxArray, mirroring the empty
		/// object[] that Box writes, and none of its entries are looked at.
		/// </summary>
		public static void Unbox(out GmsvPvPScheduleRequest x, IDecoded o) {
x = new GmsvPvPScheduleRequest();
o.UnboxArray();
		}

		/// <summary>
		/// For an array of these messages only the entry count matters; each element becomes a
		/// fresh instance with no fields read.
		/// </summary>
		public static void Unbox(out GmsvPvPScheduleRequest[] x, IDecoded o) {
			var items = o.UnboxArray();
			x = new GmsvPvPScheduleRequest[items.Length];
			for (int i = 0; i < items.Length; i++) {
				Unbox_GmsvPvPScheduleRequest(out x[i], items[i]);
			}
		}

		public static void Unbox_GmsvPvPScheduleRequest(out GmsvPvPScheduleRequest x, IDecoded o) {
x = new GmsvPvPScheduleRequest();
			o.UnboxArray();
		}

		public static void Unbox_GmsvPvPScheduleRequest(out GmsvPvPScheduleRequest[] x, IDecoded o) {
			var items = o.UnboxArray();
			x = new GmsvPvPScheduleRequest[items.Length];
			for (int i = 0; i < items.Length; i++) {
				Unbox_GmsvPvPScheduleRequest(out x[i], items[i]);
			}
		}

		/// <summary>
		/// Returns an empty object[] rather than null, so the message still has the array shape the
		/// unboxer reads.
		/// </summary>
		public static object Box(GmsvPvPScheduleRequest x) {
			return new object[] {
			};
		}

		public static object Box(GmsvPvPScheduleRequest[] x) {
			return x.Select(y => Box_GmsvPvPScheduleRequest(y)).ToArray();
		}

		public static object Box_GmsvPvPScheduleRequest(GmsvPvPScheduleRequest x) {
			return new object[] {
			};
		}

		public static object Box_GmsvPvPScheduleRequest(GmsvPvPScheduleRequest[] x) {
			return x.Select(y => Box_GmsvPvPScheduleRequest(y)).ToArray();
		}

		/// <summary>
		/// The contest data is the only entry, at index 0; how it is read, including any nested
		/// entries, is decided by Unbox_GmsvPvPContestData.
		/// </summary>
		public static void Unbox(out GmsvPvPSchedule x, IDecoded o) {
x = new GmsvPvPSchedule();
			var items = o.UnboxArray();
Unbox_GmsvPvPContestData(out x.contests, items[0]);
		}

		public static void Unbox(out GmsvPvPSchedule[] x, IDecoded o) {
			var items = o.UnboxArray();
			x = new GmsvPvPSchedule[items.Length];
			for (int i = 0; i < items.Length; i++) {
				Unbox_GmsvPvPSchedule(out x[i], items[i]);
			}
		}

		public static void Unbox_GmsvPvPSchedule(out GmsvPvPSchedule x, IDecoded o) {
x = new GmsvPvPSchedule();
			var items = o.UnboxArray();
Unbox_GmsvPvPContestData(out x.contests, items[0]);
		}

		public static void Unbox_GmsvPvPSchedule(out GmsvPvPSchedule[] x, IDecoded o) {
			var items = o.UnboxArray();
			x = new GmsvPvPSchedule[items.Length];
			for (int i = 0; i < items.Length; i++) {
				Unbox_GmsvPvPSchedule(out x[i], items[i]);
			}
		}

		/// <summary>
		/// Boxes the contests through Box_GmsvPvPContestData as a one-element array.
		/// </summary>
		public static object Box(GmsvPvPSchedule x) {
			return new object[] {
Box_GmsvPvPContestData(x.contests)
			};
		}

		public static object Box(GmsvPvPSchedule[] x) {
			return x.Select(y => Box_GmsvPvPSchedule(y)).ToArray();
		}

		public static object Box_GmsvPvPSchedule(GmsvPvPSchedule x) {
			return new object[] {
Box_GmsvPvPContestData(x.contests)
			};
		}

		public static object Box_GmsvPvPSchedule(GmsvPvPSchedule[] x) {
			return x.Select(y => Box_GmsvPvPSchedule(y)).ToArray();
		}

		/// <summary>
		/// Field-less like the schedule request: UnboxArray is called for the array shape, but
		/// nothing from it is kept.
		/// </summary>
		public static void Unbox(out GmsvServerClockRequest x, IDecoded o) {
x = new GmsvServerClockRequest();
o.UnboxArray();
		}

		public static void Unbox(out GmsvServerClockRequest[] x, IDecoded o) {
			var items = o.UnboxArray();
			x = new GmsvServerClockRequest[items.Length];
			for (int i = 0; i < items.Length; i++) {
				Unbox_GmsvServerClockRequest(out x[i], items[i]);
			}
		}

		public static void Unbox_GmsvServerClockRequest(out GmsvServerClockRequest x, IDecoded o) {
x = new GmsvServerClockRequest();
			o.UnboxArray();
		}

		public static void Unbox_GmsvServerClockRequest(out GmsvServerClockRequest[] x, IDecoded o) {
			var items = o.UnboxArray();
			x = new GmsvServerClockRequest[items.Length];
			for (int i = 0; i < items.Length; i++) {
				Unbox_GmsvServerClockRequest(out x[i], items[i]);
			}
		}

		/// <summary>
		/// Empty object[], matching the unboxer, which reads no entries.
		/// </summary>
		public static object Box(GmsvServerClockRequest x) {
			return new object[] {
			};
		}

		public static object Box(GmsvServerClockRequest[] x) {
			return x.Select(y => Box_GmsvServerClockRequest(y)).ToArray();
		}

		public static object Box_GmsvServerClockRequest(GmsvServerClockRequest x) {
			return new object[] {
			};
		}

		public static object Box_GmsvServerClockRequest(GmsvServerClockRequest[] x) {
			return x.Select(y => Box_GmsvServerClockRequest(y)).ToArray();
		}

		/// <summary>
		/// The server time is the only entry, decoded at index 0 with Unbox_ServerTime.
		/// </summary>
		public static void Unbox(out GmsvServerClockResult x, IDecoded o) {
x = new GmsvServerClockResult();
			var items = o.UnboxArray();
Unbox_ServerTime(out x.m_clock, items[0]);
		}

		public static void Unbox(out GmsvServerClockResult[] x, IDecoded o) {
			var items = o.UnboxArray();
			x = new GmsvServerClockResult[items.Length];
			for (int i = 0; i < items.Length; i++) {
				Unbox_GmsvServerClockResult(out x[i], items[i]);
			}
		}

		public static void Unbox_GmsvServerClockResult(out GmsvServerClockResult x, IDecoded o) {
x = new GmsvServerClockResult();
			var items = o.UnboxArray();
Unbox_ServerTime(out x.m_clock, items[0]);
		}

		public static void Unbox_GmsvServerClockResult(out GmsvServerClockResult[] x, IDecoded o) {
			var items = o.UnboxArray();
			x = new GmsvServerClockResult[items.Length];
			for (int i = 0; i < items.Length; i++) {
				Unbox_GmsvServerClockResult(out x[i], items[i]);
			}
		}

		/// <summary>
		/// Writes m_clock as a one-element array, which the unboxers read back from items[0].
		/// </summary>
		public static object Box(GmsvServerClockResult x) {
			return new object[] {
Box_ServerTime(x.m_clock)
			};
		}

		public static object Box(GmsvServerClockResult[] x) {
			return x.Select(y => Box_GmsvServerClockResult(y)).ToArray();
		}

		public static object Box_GmsvServerClockResult(GmsvServerClockResult x) {
			return new object[] {
Box_ServerTime(x.m_clock)
			};
		}

		public static object Box_GmsvServerClockResult(GmsvServerClockResult[] x) {
			return x.Select(y => Box_GmsvServerClockResult(y)).ToArray();
		}

		/// <summary>
		/// The character name is the only entry, read from index 0 with Unbox_string.
		/// </summary>
		public static void Unbox(out GmsvRequestToCheckCharacterName x, IDecoded o) {
x = new GmsvRequestToCheckCharacterName();
			var items = o.UnboxArray();
Unbox_string(out x.characterName, items[0]);
		}

		public static void Unbox(out GmsvRequestToCheckCharacterName[] x, IDecoded o) {
			var items = o.UnboxArray();
			x = new GmsvRequestToCheckCharacterName[items.Length];
			for (int i = 0; i < items.Length; i++) {
				Unbox_GmsvRequestToCheckCharacterName(out x[i], items[i]);
			}
		}

		public static void Unbox_GmsvRequestToCheckCharacterName(out GmsvRequestToCheckCharacterName x, IDecoded o) {
x = new GmsvRequestToCheckCharacterName();
			var items = o.UnboxArray();
Unbox_string(out x.characterName, items[0]);
		}

		public static void Unbox_GmsvRequestToCheckCharacterName(out GmsvRequestToCheckCharacterName[] x, IDecoded o) {
			var items = o.UnboxArray();
			x = new GmsvRequestToCheckCharacterName[items.Length];
			for (int i = 0; i < items.Length; i++) {
				Unbox_GmsvRequestToCheckCharacterName(out x[i], items[i]);
			}
		}

		/// <summary>
		/// Writes characterName as a single-entry array with the same layout the unboxer expects.
		/// </summary>
		public static object Box(GmsvRequestToCheckCharacterName x) {
			return new object[] {
Box_string(x.characterName)
			};
		}

		public static object Box(GmsvRequestToCheckCharacterName[] x) {
			return x.Select(y => Box_GmsvRequestToCheckCharacterName(y)).ToArray();
		}

		public static object Box_GmsvRequestToCheckCharacterName(GmsvRequestToCheckCharacterName x) {
			return new object[] {
Box_string(x.characterName)
			};
		}

		public static object Box_GmsvRequestToCheckCharacterName(GmsvRequestToCheckCharacterName[] x) {
			return x.Select(y => Box_GmsvRequestToCheckCharacterName(y)).ToArray();
		}

		/// <summary>
		/// Two entries: the name string at index 0 and the CharacterNameValidation value at index
		/// 1.
		/// </summary>
		public static void Unbox(out GmsvCheckCharacterName x, IDecoded o) {
x = new GmsvCheckCharacterName();
			var items = o.UnboxArray();
Unbox_string(out x.characterName, items[0]);
Unbox_CharacterNameValidation(out x.validation, items[1]);
		}

		public static void Unbox(out GmsvCheckCharacterName[] x, IDecoded o) {
			var items = o.UnboxArray();
			x = new GmsvCheckCharacterName[items.Length];
			for (int i = 0; i < items.Length; i++) {
				Unbox_GmsvCheckCharacterName(out x[i], items[i]);
			}
		}

		public static void Unbox_GmsvCheckCharacterName(out GmsvCheckCharacterName x, IDecoded o) {
x = new GmsvCheckCharacterName();
			var items = o.UnboxArray();
Unbox_string(out x.characterName, items[0]);
Unbox_CharacterNameValidation(out x.validation, items[1]);
		}

		public static void Unbox_GmsvCheckCharacterName(out GmsvCheckCharacterName[] x, IDecoded o) {
			var items = o.UnboxArray();
			x = new GmsvCheckCharacterName[items.Length];
			for (int i = 0; i < items.Length; i++) {
				Unbox_GmsvCheckCharacterName(out x[i], items[i]);
			}
		}

		/// <summary>
		/// Writes the name before the validation, in the order both unboxers read them.
		/// </summary>
		public static object Box(GmsvCheckCharacterName x) {
			return new object[] {
Box_string(x.characterName),
Box_CharacterNameValidation(x.validation)
			};
		}

		/// <summary>
		/// Array form; each element goes through Box_GmsvCheckCharacterName, and order and count
		/// are kept.
		/// </summary>
		public static object Box(GmsvCheckCharacterName[] x) {
			return x.Select(y => Box_GmsvCheckCharacterName(y)).ToArray();
		}
    }
}
