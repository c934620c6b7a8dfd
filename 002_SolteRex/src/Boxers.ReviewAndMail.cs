/*
 * Converts schedule, spectating, review and mail message types to and from a positional array
 * form. Each Box call turns an instance into an object array that holds its fields' boxed values
 * in a fixed order. Each Unbox call reads an IDecoded as an array and assigns the same positions
 * back into a new instance. Nested fields go through the Box_ or Unbox_ helper for their type, so
 * one message becomes a tree of object arrays. Every type has a plain overload pair and a
 * type-named pair with identical bodies, plus array forms that apply the single-element form to
 * each entry, and position alone links the two directions.
 */
using System.Linq;

namespace SolteRex
{
    // Boxers
    public static partial class Boxers
    {
        /// <summary>
        /// Maps each contest through the single-contest overload. Because the lambda returns
        /// object, ToArray yields an object[] with one entry per contest, and an empty input gives
        /// an empty array. A null array makes Enumerable.Select throw ArgumentNullException.
        /// </summary>
        public static object Box_PvPScheduleContestCli(PvPScheduleContestCli[] x) { return x.Select(y => { return Box_PvPScheduleContestCli(y); }).ToArray(); }
        /// <summary>
        /// The instance is created before any element is read, so the out field argument writes
        /// straight into it. This also means Contests must remain a field, since C# cannot pass a
        /// property as an out argument. Only position 0 is read: extra trailing elements are
        /// ignored, while an empty decoded array makes t[0] throw IndexOutOfRangeException.
        /// </summary>
        public static void Unbox(out PvPScheduleDataCli x, IDecoded o) { x = new PvPScheduleDataCli(); IDecoded[] t = o.UnboxArray(); Unbox_PvPScheduleContestCli(out x.Contests, t[0]); }
        /// <summary>
        /// The result length comes from the decoded element count, so an empty encoded array yields
        /// a zero-length array rather than null. Each slot is filled in place through out x[i] by
        /// the type-named single-element reader.
        /// </summary>
        public static void Unbox(out PvPScheduleDataCli[] x, IDecoded o) { IDecoded[] t = o.UnboxArray(); x = new PvPScheduleDataCli[t.Length]; for (int i = 0; i < t.Length; i++) Unbox_PvPScheduleDataCli(out x[i], t[i]); }
        
        /// <summary>
        /// Same body as the Unbox overload above. The array loops in this file call this type-named
        /// form, so both copies must change together whenever the layout changes.
        /// </summary>
        public static void Unbox_PvPScheduleDataCli(out PvPScheduleDataCli x, IDecoded o) { x = new PvPScheduleDataCli(); IDecoded[] t = o.UnboxArray(); Unbox_PvPScheduleContestCli(out x.Contests, t[0]); }
        /// <summary>
        /// An exception on any element stops the loop part way, and the caller never receives the
        /// partly filled array.
        /// </summary>
        public static void Unbox_PvPScheduleDataCli(out PvPScheduleDataCli[] x, IDecoded o) { IDecoded[] t = o.UnboxArray(); x = new PvPScheduleDataCli[t.Length]; for (int i = 0; i < t.Length; i++) Unbox_PvPScheduleDataCli(out x[i], t[i]); }
        /// <summary>
        /// Produces a one-element object array whose slot 0 holds the boxed Contests, matching the
        /// t[0] read in both Unbox forms.
        /// </summary>
        public static object Box(PvPScheduleDataCli x) { return new object[]{Box_PvPScheduleContestCli(x.Contests)}; }
        /// <summary>
        /// Boxes each element through Box_PvPScheduleDataCli, so the output is an array of
        /// one-element arrays.
        /// </summary>
        public static object Box(PvPScheduleDataCli[] x) { return x.Select(y => { return Box_PvPScheduleDataCli(y); }).ToArray(); }
        
        
        /// <summary>
        /// Must stay in step with Box above. Any field added here needs a matching index read in
        /// both Unbox forms, or the decoded instance silently keeps that field at its default.
        /// </summary>
        public static object Box_PvPScheduleDataCli(PvPScheduleDataCli x) { return new object[]{Box_PvPScheduleContestCli(x.Contests)}; }
        public static object Box_PvPScheduleDataCli(PvPScheduleDataCli[] x) { return x.Select(y => { return Box_PvPScheduleDataCli(y); }).ToArray(); }

        /// <summary>
        /// Reads scheduleId from position 0 and floorUID from position 1, the same order Box writes
        /// them. A decoded array with fewer than two elements throws IndexOutOfRangeException at
        /// the first missing index.
        /// </summary>
        public static void Unbox(out WatchingPvPFloorData x, IDecoded o) { x = new WatchingPvPFloorData(); IDecoded[] t = o.UnboxArray(); Unbox_PvPScheduleId(out x.scheduleId, t[0]); Unbox_FloorUID(out x.floorUID, t[1]); }
        /// <summary>
        /// Each decoded element must itself be a two-element array, because every entry goes
        /// through the single-instance reader.
        /// </summary>
        public static void Unbox(out WatchingPvPFloorData[] x, IDecoded o) { IDecoded[] t = o.UnboxArray(); x = new WatchingPvPFloorData[t.Length]; for (int i = 0; i < t.Length; i++) Unbox_WatchingPvPFloorData(out x[i], t[i]); }
        
        public static void Unbox_WatchingPvPFloorData(out WatchingPvPFloorData x, IDecoded o) { x = new WatchingPvPFloorData(); IDecoded[] t = o.UnboxArray(); Unbox_PvPScheduleId(out x.scheduleId, t[0]); Unbox_FloorUID(out x.floorUID, t[1]); }
        public static void Unbox_WatchingPvPFloorData(out WatchingPvPFloorData[] x, IDecoded o) { IDecoded[] t = o.UnboxArray(); x = new WatchingPvPFloorData[t.Length]; for (int i = 0; i < t.Length; i++) Unbox_WatchingPvPFloorData(out x[i], t[i]); }
        /// <summary>
        /// Emits a two-element array with the schedule id first and the floor UID second; the Unbox
        /// forms depend on exactly this order.
        /// </summary>
        public static object Box(WatchingPvPFloorData x) { return new object[]{Box_PvPScheduleId(x.scheduleId), Box_FloorUID(x.floorUID)}; }
        public static object Box(WatchingPvPFloorData[] x) { return x.Select(y => { return Box_WatchingPvPFloorData(y); }).ToArray(); }
        
        
        /// <summary>
        /// Duplicate of Box above; a layout change has to be made in both.
        /// </summary>
        public static object Box_WatchingPvPFloorData(WatchingPvPFloorData x) { return new object[]{Box_PvPScheduleId(x.scheduleId), Box_FloorUID(x.floorUID)}; }
        public static object Box_WatchingPvPFloorData(WatchingPvPFloorData[] x) { return x.Select(y => { return Box_WatchingPvPFloorData(y); }).ToArray(); }

        /// <summary>
        /// Reads rewardItems at position 0. The Unbox_ItemSrcId overload is picked by the field's
        /// declared type, so the element form or the array form is used to match it.
        /// </summary>
        public static void Unbox(out UserReviewData x, IDecoded o) { x = new UserReviewData(); IDecoded[] t = o.UnboxArray(); Unbox_ItemSrcId(out x.rewardItems, t[0]); }
        public static void Unbox(out UserReviewData[] x, IDecoded o) { IDecoded[] t = o.UnboxArray(); x = new UserReviewData[t.Length]; for (int i = 0; i < t.Length; i++) Unbox_UserReviewData(out x[i], t[i]); }
        
        public static void Unbox_UserReviewData(out UserReviewData x, IDecoded o) { x = new UserReviewData(); IDecoded[] t = o.UnboxArray(); Unbox_ItemSrcId(out x.rewardItems, t[0]); }
        public static void Unbox_UserReviewData(out UserReviewData[] x, IDecoded o) { IDecoded[] t = o.UnboxArray(); x = new UserReviewData[t.Length]; for (int i = 0; i < t.Length; i++) Unbox_UserReviewData(out x[i], t[i]); }
        /// <summary>
        /// Wraps rewardItems in a one-element array, which keeps the encoded form an array even for
        /// a single field, as the t[0] read in Unbox expects.
        /// </summary>
        public static object Box(UserReviewData x) { return new object[]{Box_ItemSrcId(x.rewardItems)}; }
        public static object Box(UserReviewData[] x) { return x.Select(y => { return Box_UserReviewData(y); }).ToArray(); }
        
        
        public static object Box_UserReviewData(UserReviewData x) { return new object[]{Box_ItemSrcId(x.rewardItems)}; }
        public static object Box_UserReviewData(UserReviewData[] x) { return x.Select(y => { return Box_UserReviewData(y); }).ToArray(); }

        /// <summary>
        /// GmsvAcceptToReview carries no fields. UnboxArray is still called but its result is never
        /// indexed, so a decoded array of any length, including an empty one, produces a new
        /// default instance.
        /// </summary>
        public static void Unbox(out GmsvAcceptToReview x, IDecoded o) { x = new GmsvAcceptToReview(); IDecoded[] t = o.UnboxArray(); }
        public static void Unbox(out GmsvAcceptToReview[] x, IDecoded o) { IDecoded[] t = o.UnboxArray(); x = new GmsvAcceptToReview[t.Length]; for (int i = 0; i < t.Length; i++) Unbox_GmsvAcceptToReview(out x[i], t[i]); }
        
        public static void Unbox_GmsvAcceptToReview(out GmsvAcceptToReview x, IDecoded o) { x = new GmsvAcceptToReview(); IDecoded[] t = o.UnboxArray(); }
        public static void Unbox_GmsvAcceptToReview(out GmsvAcceptToReview[] x, IDecoded o) { IDecoded[] t = o.UnboxArray(); x = new GmsvAcceptToReview[t.Length]; for (int i = 0; i < t.Length; i++) Unbox_GmsvAcceptToReview(out x[i], t[i]); }
        /// <summary>
        /// A field-less message is encoded as an empty object array.
        /// </summary>
        public static object Box(GmsvAcceptToReview x) { return new object[]{}; }
        public static object Box(GmsvAcceptToReview[] x) { return x.Select(y => { return Box_GmsvAcceptToReview(y); }).ToArray(); }
        
        
        public static object Box_GmsvAcceptToReview(GmsvAcceptToReview x) { return new object[]{}; }
        public static object Box_GmsvAcceptToReview(GmsvAcceptToReview[] x) { return x.Select(y => { return Box_GmsvAcceptToReview(y); }).ToArray(); }

        /// <summary>
        /// Reads caseToShow at position 0 through Unbox_CaseToShowReviewWindow. Any element after
        /// the first is ignored.
        /// </summary>
        public static void Unbox(out GmsvShowReviewWindow x, IDecoded o) { x = new GmsvShowReviewWindow(); IDecoded[] t = o.UnboxArray(); Unbox_CaseToShowReviewWindow(out x.caseToShow, t[0]); }
        public static void Unbox(out GmsvShowReviewWindow[] x, IDecoded o) { IDecoded[] t = o.UnboxArray(); x = new GmsvShowReviewWindow[t.Length]; for (int i = 0; i < t.Length; i++) Unbox_GmsvShowReviewWindow(out x[i], t[i]); }
        
        public static void Unbox_GmsvShowReviewWindow(out GmsvShowReviewWindow x, IDecoded o) { x = new GmsvShowReviewWindow(); IDecoded[] t = o.UnboxArray(); Unbox_CaseToShowReviewWindow(out x.caseToShow, t[0]); }
        public static void Unbox_GmsvShowReviewWindow(out GmsvShowReviewWindow[] x, IDecoded o) { IDecoded[] t = o.UnboxArray(); x = new GmsvShowReviewWindow[t.Length]; for (int i = 0; i < t.Length; i++) Unbox_GmsvShowReviewWindow(out x[i], t[i]); }
        /// <summary>
        /// One slot, holding the boxed caseToShow.
        /// </summary>
        public static object Box(GmsvShowReviewWindow x) { return new object[]{Box_CaseToShowReviewWindow(x.caseToShow)}; }
        public static object Box(GmsvShowReviewWindow[] x) { return x.Select(y => { return Box_GmsvShowReviewWindow(y); }).ToArray(); }
        
        
        public static object Box_GmsvShowReviewWindow(GmsvShowReviewWindow x) { return new object[]{Box_CaseToShowReviewWindow(x.caseToShow)}; }
        public static object Box_GmsvShowReviewWindow(GmsvShowReviewWindow[] x) { return x.Select(y => { return Box_GmsvShowReviewWindow(y); }).ToArray(); }

        /// <summary>
        /// A field-less request like GmsvAcceptToReview: no element of the decoded array is read,
        /// so its contents never affect the result.
        /// </summary>
        public static void Unbox(out GmsvRequestAccountFlagForReview x, IDecoded o) { x = new GmsvRequestAccountFlagForReview(); IDecoded[] t = o.UnboxArray(); }
        public static void Unbox(out GmsvRequestAccountFlagForReview[] x, IDecoded o) { IDecoded[] t = o.UnboxArray(); x = new GmsvRequestAccountFlagForReview[t.Length]; for (int i = 0; i < t.Length; i++) Unbox_GmsvRequestAccountFlagForReview(out x[i], t[i]); }
        
        public static void Unbox_GmsvRequestAccountFlagForReview(out GmsvRequestAccountFlagForReview x, IDecoded o) { x = new GmsvRequestAccountFlagForReview(); IDecoded[] t = o.UnboxArray(); }
        public static void Unbox_GmsvRequestAccountFlagForReview(out GmsvRequestAccountFlagForReview[] x, IDecoded o) { IDecoded[] t = o.UnboxArray(); x = new GmsvRequestAccountFlagForReview[t.Length]; for (int i = 0; i < t.Length; i++) Unbox_GmsvRequestAccountFlagForReview(out x[i], t[i]); }
        /// <summary>
        /// Boxes to an empty array, the same shape as the other field-less messages here, so the
        /// encoded form alone cannot tell these types apart.
        /// </summary>
        public static object Box(GmsvRequestAccountFlagForReview x) { return new object[]{}; }
        public static object Box(GmsvRequestAccountFlagForReview[] x) { return x.Select(y => { return Box_GmsvRequestAccountFlagForReview(y); }).ToArray(); }
        
        
        public static object Box_GmsvRequestAccountFlagForReview(GmsvRequestAccountFlagForReview x) { return new object[]{}; }
        public static object Box_GmsvRequestAccountFlagForReview(GmsvRequestAccountFlagForReview[] x) { return x.Select(y => { return Box_GmsvRequestAccountFlagForReview(y); }).ToArray(); }

        /// <summary>
        /// Reads eight boolean flags at positions 0 to 7 in this order: clearedGachaTutorial,
        /// clearedForest3, clearedForest5, clearedSleipnir, the three showingAfter flags in that
        /// same stage order, and then reviewed. Decoding throws IndexOutOfRangeException if fewer
        /// than eight elements arrive, and a ninth or later element is ignored.
        /// </summary>
        public static void Unbox(out GmsvAccountFlagForReview x, IDecoded o) { x = new GmsvAccountFlagForReview(); IDecoded[] t = o.UnboxArray(); Unbox_bool(out x.clearedGachaTutorial, t[0]); Unbox_bool(out x.clearedForest3, t[1]); Unbox_bool(out x.clearedForest5, t[2]); Unbox_bool(out x.clearedSleipnir, t[3]); Unbox_bool(out x.showingAfterForest3, t[4]); Unbox_bool(out x.showingAfterForest5, t[5]); Unbox_bool(out x.showingAfterSleipnir, t[6]); Unbox_bool(out x.reviewed, t[7]); }
        /// <summary>
        /// Each decoded element must carry all eight flag slots, because every entry goes through
        /// the single-instance reader.
        /// </summary>
        public static void Unbox(out GmsvAccountFlagForReview[] x, IDecoded o) { IDecoded[] t = o.UnboxArray(); x = new GmsvAccountFlagForReview[t.Length]; for (int i = 0; i < t.Length; i++) Unbox_GmsvAccountFlagForReview(out x[i], t[i]); }
        
        public static void Unbox_GmsvAccountFlagForReview(out GmsvAccountFlagForReview x, IDecoded o) { x = new GmsvAccountFlagForReview(); IDecoded[] t = o.UnboxArray(); Unbox_bool(out x.clearedGachaTutorial, t[0]); Unbox_bool(out x.clearedForest3, t[1]); Unbox_bool(out x.clearedForest5, t[2]); Unbox_bool(out x.clearedSleipnir, t[3]); Unbox_bool(out x.showingAfterForest3, t[4]); Unbox_bool(out x.showingAfterForest5, t[5]); Unbox_bool(out x.showingAfterSleipnir, t[6]); Unbox_bool(out x.reviewed, t[7]); }
        public static void Unbox_GmsvAccountFlagForReview(out GmsvAccountFlagForReview[] x, IDecoded o) { IDecoded[] t = o.UnboxArray(); x = new GmsvAccountFlagForReview[t.Length]; for (int i = 0; i < t.Length; i++) Unbox_GmsvAccountFlagForReview(out x[i], t[i]); }
        /// <summary>
        /// Writes the flags in exactly the order Unbox reads them. For example, an account with
        /// only reviewed set to true boxes to seven false values followed by true at index 7, and
        /// unboxing that array sets only reviewed.
        /// </summary>
        public static object Box(GmsvAccountFlagForReview x) { return new object[]{Box_bool(x.clearedGachaTutorial), Box_bool(x.clearedForest3), Box_bool(x.clearedForest5), Box_bool(x.clearedSleipnir), Box_bool(x.showingAfterForest3), Box_bool(x.showingAfterForest5), Box_bool(x.showingAfterSleipnir), Box_bool(x.reviewed)}; }
        public static object Box(GmsvAccountFlagForReview[] x) { return x.Select(y => { return Box_GmsvAccountFlagForReview(y); }).ToArray(); }
        
        
        /// <summary>
        /// Duplicate of Box above, so inserting a flag means changing four methods and keeping the
        /// same index in each.
        /// </summary>
        public static object Box_GmsvAccountFlagForReview(GmsvAccountFlagForReview x) { return new object[]{Box_bool(x.clearedGachaTutorial), Box_bool(x.clearedForest3), Box_bool(x.clearedForest5), Box_bool(x.clearedSleipnir), Box_bool(x.showingAfterForest3), Box_bool(x.showingAfterForest5), Box_bool(x.showingAfterSleipnir), Box_bool(x.reviewed)}; }
        public static object Box_GmsvAccountFlagForReview(GmsvAccountFlagForReview[] x) { return x.Select(y => { return Box_GmsvAccountFlagForReview(y); }).ToArray(); }

        /// <summary>
        /// Six positions, each decoded by the reader for the field's own type: mailID at 0, title
        /// at 1, sender at 2, receiveTime at 3, alreadyRead at 4 and iconType at 5.
        /// </summary>
        public static void Unbox(out MailHeader x, IDecoded o) { x = new MailHeader(); IDecoded[] t = o.UnboxArray(); Unbox_MailID(out x.mailID, t[0]); Unbox_string(out x.title, t[1]); Unbox_string(out x.sender, t[2]); Unbox_ServerTime(out x.receiveTime, t[3]); Unbox_bool(out x.alreadyRead, t[4]); Unbox_CommodityIconType(out x.iconType, t[5]); }
        /// <summary>
        /// Used per element when a header collection is decoded, so every entry needs all six
        /// slots.
        /// </summary>
        public static void Unbox(out MailHeader[] x, IDecoded o) { IDecoded[] t = o.UnboxArray(); x = new MailHeader[t.Length]; for (int i = 0; i < t.Length; i++) Unbox_MailHeader(out x[i], t[i]); }
        
        public static void Unbox_MailHeader(out MailHeader x, IDecoded o) { x = new MailHeader(); IDecoded[] t = o.UnboxArray(); Unbox_MailID(out x.mailID, t[0]); Unbox_string(out x.title, t[1]); Unbox_string(out x.sender, t[2]); Unbox_ServerTime(out x.receiveTime, t[3]); Unbox_bool(out x.alreadyRead, t[4]); Unbox_CommodityIconType(out x.iconType, t[5]); }
        public static void Unbox_MailHeader(out MailHeader[] x, IDecoded o) { IDecoded[] t = o.UnboxArray(); x = new MailHeader[t.Length]; for (int i = 0; i < t.Length; i++) Unbox_MailHeader(out x[i], t[i]); }
        /// <summary>
        /// Boxes the six header fields in the same order that Unbox reads them.
        /// </summary>
        public static object Box(MailHeader x) { return new object[]{Box_MailID(x.mailID), Box_string(x.title), Box_string(x.sender), Box_ServerTime(x.receiveTime), Box_bool(x.alreadyRead), Box_CommodityIconType(x.iconType)}; }
        /// <summary>
        /// Produces one six-slot array per header. An empty header array boxes to an empty object
        /// array.
        /// </summary>
        public static object Box(MailHeader[] x) { return x.Select(y => { return Box_MailHeader(y); }).ToArray(); }
        
        
        public static object Box_MailHeader(MailHeader x) { return new object[]{Box_MailID(x.mailID), Box_string(x.title), Box_string(x.sender), Box_ServerTime(x.receiveTime), Box_bool(x.alreadyRead), Box_CommodityIconType(x.iconType)}; }
        public static object Box_MailHeader(MailHeader[] x) { return x.Select(y => { return Box_MailHeader(y); }).ToArray(); }

        /// <summary>
        /// Field-less request: it boxes to an empty array and unboxes without reading any element.
        /// </summary>
        public static void Unbox(out GmsvGetMailListRequest x, IDecoded o) { x = new GmsvGetMailListRequest(); IDecoded[] t = o.UnboxArray(); }
        public static void Unbox(out GmsvGetMailListRequest[] x, IDecoded o) { IDecoded[] t = o.UnboxArray(); x = new GmsvGetMailListRequest[t.Length]; for (int i = 0; i < t.Length; i++) Unbox_GmsvGetMailListRequest(out x[i], t[i]); }
        
        public static void Unbox_GmsvGetMailListRequest(out GmsvGetMailListRequest x, IDecoded o) { x = new GmsvGetMailListRequest(); IDecoded[] t = o.UnboxArray(); }
        public static void Unbox_GmsvGetMailListRequest(out GmsvGetMailListRequest[] x, IDecoded o) { IDecoded[] t = o.UnboxArray(); x = new GmsvGetMailListRequest[t.Length]; for (int i = 0; i < t.Length; i++) Unbox_GmsvGetMailListRequest(out x[i], t[i]); }
        /// <summary>
        /// Carries no parameters, so the encoded request is always an empty array.
        /// </summary>
        public static object Box(GmsvGetMailListRequest x) { return new object[]{}; }
        public static object Box(GmsvGetMailListRequest[] x) { return x.Select(y => { return Box_GmsvGetMailListRequest(y); }).ToArray(); }
        
        
        public static object Box_GmsvGetMailListRequest(GmsvGetMailListRequest x) { return new object[]{}; }
        public static object Box_GmsvGetMailListRequest(GmsvGetMailListRequest[] x) { return x.Select(y => { return Box_GmsvGetMailListRequest(y); }).ToArray(); }

        /// <summary>
        /// Reads mailList at position 0 through the Unbox_MailHeader overload that matches the
        /// field's declared type. This places the header data one level below the result's own
        /// array.
        /// </summary>
        public static void Unbox(out GmsvGetMailListResult x, IDecoded o) { x = new GmsvGetMailListResult(); IDecoded[] t = o.UnboxArray(); Unbox_MailHeader(out x.mailList, t[0]); }
        public static void Unbox(out GmsvGetMailListResult[] x, IDecoded o) { IDecoded[] t = o.UnboxArray(); x = new GmsvGetMailListResult[t.Length]; for (int i = 0; i < t.Length; i++) Unbox_GmsvGetMailListResult(out x[i], t[i]); }
        
        public static void Unbox_GmsvGetMailListResult(out GmsvGetMailListResult x, IDecoded o) { x = new GmsvGetMailListResult(); IDecoded[] t = o.UnboxArray(); Unbox_MailHeader(out x.mailList, t[0]); }
        public static void Unbox_GmsvGetMailListResult(out GmsvGetMailListResult[] x, IDecoded o) { IDecoded[] t = o.UnboxArray(); x = new GmsvGetMailListResult[t.Length]; for (int i = 0; i < t.Length; i++) Unbox_GmsvGetMailListResult(out x[i], t[i]); }
        /// <summary>
        /// Mirrors Unbox: slot 0 holds the boxed mailList, so a reader must unwrap the one-element
        /// outer array before it reaches any header data.
        /// </summary>
        public static object Box(GmsvGetMailListResult x) { return new object[]{Box_MailHeader(x.mailList)}; }
        public static object Box(GmsvGetMailListResult[] x) { return x.Select(y => { return Box_GmsvGetMailListResult(y); }).ToArray(); }
        
        
        public static object Box_GmsvGetMailListResult(GmsvGetMailListResult x) { return new object[]{Box_MailHeader(x.mailList)}; }
        public static object Box_GmsvGetMailListResult(GmsvGetMailListResult[] x) { return x.Select(y => { return Box_GmsvGetMailListResult(y); }).ToArray(); }

        /// <summary>
        /// Reads only mailID, at position 0.
        /// </summary>
        public static void Unbox(out GmsvGetMailDetailRequest x, IDecoded o) { x = new GmsvGetMailDetailRequest(); IDecoded[] t = o.UnboxArray(); Unbox_MailID(out x.mailID, t[0]); }
        public static void Unbox(out GmsvGetMailDetailRequest[] x, IDecoded o) { IDecoded[] t = o.UnboxArray(); x = new GmsvGetMailDetailRequest[t.Length]; for (int i = 0; i < t.Length; i++) Unbox_GmsvGetMailDetailRequest(out x[i], t[i]); }
        
        public static void Unbox_GmsvGetMailDetailRequest(out GmsvGetMailDetailRequest x, IDecoded o) { x = new GmsvGetMailDetailRequest(); IDecoded[] t = o.UnboxArray(); Unbox_MailID(out x.mailID, t[0]); }
        public static void Unbox_GmsvGetMailDetailRequest(out GmsvGetMailDetailRequest[] x, IDecoded o) { IDecoded[] t = o.UnboxArray(); x = new GmsvGetMailDetailRequest[t.Length]; for (int i = 0; i < t.Length; i++) Unbox_GmsvGetMailDetailRequest(out x[i], t[i]); }
        /// <summary>
        /// Encodes the request as a one-element array that holds the boxed mail id.
        /// </summary>
        public static object Box(GmsvGetMailDetailRequest x) { return new object[]{Box_MailID(x.mailID)}; }
        public static object Box(GmsvGetMailDetailRequest[] x) { return x.Select(y => { return Box_GmsvGetMailDetailRequest(y); }).ToArray(); }
        
        
        public static object Box_GmsvGetMailDetailRequest(GmsvGetMailDetailRequest x) { return new object[]{Box_MailID(x.mailID)}; }
        public static object Box_GmsvGetMailDetailRequest(GmsvGetMailDetailRequest[] x) { return x.Select(y => { return Box_GmsvGetMailDetailRequest(y); }).ToArray(); }

        /// <summary>
        /// Four positions: title at 0, sender at 1, text at 2 and receiveTime at 3. This layout
        /// differs from MailHeader, which has mailID at 0 and no text, so neither type's reader can
        /// decode the other's encoding.
        /// </summary>
        public static void Unbox(out GmsvGetMailDetailResult x, IDecoded o) { x = new GmsvGetMailDetailResult(); IDecoded[] t = o.UnboxArray(); Unbox_string(out x.title, t[0]); Unbox_string(out x.sender, t[1]); Unbox_string(out x.text, t[2]); Unbox_ServerTime(out x.receiveTime, t[3]); }
        public static void Unbox(out GmsvGetMailDetailResult[] x, IDecoded o) { IDecoded[] t = o.UnboxArray(); x = new GmsvGetMailDetailResult[t.Length]; for (int i = 0; i < t.Length; i++) Unbox_GmsvGetMailDetailResult(out x[i], t[i]); }
        
        public static void Unbox_GmsvGetMailDetailResult(out GmsvGetMailDetailResult x, IDecoded o) { x = new GmsvGetMailDetailResult(); IDecoded[] t = o.UnboxArray(); Unbox_string(out x.title, t[0]); Unbox_string(out x.sender, t[1]); Unbox_string(out x.text, t[2]); Unbox_ServerTime(out x.receiveTime, t[3]); }
        public static void Unbox_GmsvGetMailDetailResult(out GmsvGetMailDetailResult[] x, IDecoded o) { IDecoded[] t = o.UnboxArray(); x = new GmsvGetMailDetailResult[t.Length]; for (int i = 0; i < t.Length; i++) Unbox_GmsvGetMailDetailResult(out x[i], t[i]); }
        /// <summary>
        /// Must mirror Unbox with title, sender, text and receiveTime in that order. Swapping the
        /// two strings would decode without error and put the values in the wrong fields.
        /// </summary>
        public static object Box(GmsvGetMailDetailResult x) { return new object[]{Box_string(x.title), Box_string(x.sender), Box_string(x.text), Box_ServerTime(x.receiveTime)}; }
        public static object Box(GmsvGetMailDetailResult[] x) { return x.Select(y => { return Box_GmsvGetMailDetailResult(y); }).ToArray(); }
        
        
        public static object Box_GmsvGetMailDetailResult(GmsvGetMailDetailResult x) { return new object[]{Box_string(x.title), Box_string(x.sender), Box_string(x.text), Box_ServerTime(x.receiveTime)}; }
        public static object Box_GmsvGetMailDetailResult(GmsvGetMailDetailResult[] x) { return x.Select(y => { return Box_GmsvGetMailDetailResult(y); }).ToArray(); }

        /// <summary>
        /// Uses the same one-slot layout as the detail request, with mailID at position 0. The
        /// encoded forms are identical, so the receiver tells the two requests apart only by the
        /// type it unboxes into.
        /// </summary>
        public static void Unbox(out GmsvDeleteMailRequest x, IDecoded o) { x = new GmsvDeleteMailRequest(); IDecoded[] t = o.UnboxArray(); Unbox_MailID(out x.mailID, t[0]); }
        public static void Unbox(out GmsvDeleteMailRequest[] x, IDecoded o) { IDecoded[] t = o.UnboxArray(); x = new GmsvDeleteMailRequest[t.Length]; for (int i = 0; i < t.Length; i++) Unbox_GmsvDeleteMailRequest(out x[i], t[i]); }
        
        /// <summary>
        /// Same body as the Unbox overload above; the array readers call this name.
        /// </summary>
        public static void Unbox_GmsvDeleteMailRequest(out GmsvDeleteMailRequest x, IDecoded o) { x = new GmsvDeleteMailRequest(); IDecoded[] t = o.UnboxArray(); Unbox_MailID(out x.mailID, t[0]); }
        public static void Unbox_GmsvDeleteMailRequest(out GmsvDeleteMailRequest[] x, IDecoded o) { IDecoded[] t = o.UnboxArray(); x = new GmsvDeleteMailRequest[t.Length]; for (int i = 0; i < t.Length; i++) Unbox_GmsvDeleteMailRequest(out x[i], t[i]); }
        /// <summary>
        /// Encodes the delete request as a one-element array that holds the boxed mail id, matching
        /// the t[0] read by both Unbox forms.
        /// </summary>
        public static object Box(GmsvDeleteMailRequest x) { return new object[]{Box_MailID(x.mailID)}; }
    }
}
