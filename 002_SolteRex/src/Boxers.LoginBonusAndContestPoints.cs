/*
 * Converts login-bonus and PvP contest-point message records to and from a positional object-array
 * form. Each Box method writes a record's fields into a fresh object[] in a fixed order. The
 * matching Unbox reads an array from an IDecoded value and fills a new record from the same
 * indexes. Every record type has two spellings for each direction, a plain Box/Unbox overload and
 * a type-named Box_X/Unbox_X, with identical bodies, and the array forms map element by element
 * through the type-named element form. Nested fields go to the Box_/Unbox_ converters for their
 * own types, so the slot order in each Box must stay in step with the indexes its Unbox reads.
 */
using System.Linq;

namespace SolteRex
{
    public static partial class Boxers
    {
        /// <summary>
        /// Boxes each condition through the element overload of Box_LoginBonusCondition and
        /// collects the results with ToArray. The output has one slot per input element, in the
        /// same order. An empty input gives an empty array, and a null input makes Select throw
        /// ArgumentNullException.
        /// </summary>
        public static object Box_LoginBonusCondition(LoginBonusCondition[] x) { return x.Select(y => Box_LoginBonusCondition(y)).ToArray(); }
        /// <summary>
        /// GmsvTakeLoginBonus has no fields here. The decoded array is fetched but none of its
        /// elements are read, so whatever the sender put in it is ignored and the result is a
        /// freshly constructed instance.
        /// </summary>
        public static void Unbox(out GmsvTakeLoginBonus x, IDecoded o) { x = new GmsvTakeLoginBonus(); var a = o.UnboxArray(); }
        /// <summary>
        /// Builds an output array of exactly the decoded length and fills slot i from decoded
        /// element i. With three incoming elements it returns three instances, and with none it
        /// returns an empty array.
        /// </summary>
        public static void Unbox(out GmsvTakeLoginBonus[] x, IDecoded o)
        {
            var a = o.UnboxArray();
            x = new GmsvTakeLoginBonus[a.Length];
            // Passing x[i] as out writes straight into the array slot, so no temporary is needed
            // and each slot is assigned once.
            for (int i = 0; i < a.Length; i++) Unbox_GmsvTakeLoginBonus(out x[i], a[i]);
        }

        /// <summary>
        /// Same body as the plain Unbox overload above; the array forms call this name for each
        /// element.
        /// </summary>
        public static void Unbox_GmsvTakeLoginBonus(out GmsvTakeLoginBonus x, IDecoded o) { x = new GmsvTakeLoginBonus(); var a = o.UnboxArray(); }
        /// <summary>
        /// Delegates to the type-named element form, so both array entry points give the same
        /// result for the same input.
        /// </summary>
        public static void Unbox_GmsvTakeLoginBonus(out GmsvTakeLoginBonus[] x, IDecoded o)
        {
            var a = o.UnboxArray();
            x = new GmsvTakeLoginBonus[a.Length];
            for (int i = 0; i < a.Length; i++) Unbox_GmsvTakeLoginBonus(out x[i], a[i]);
        }

        /// <summary>
        /// Boxes to an empty object[], which matches the unboxer reading no slots.
        /// </summary>
        public static object Box(GmsvTakeLoginBonus x) { return new object[] {  }; }
        /// <summary>
        /// Returns an object[] whose elements are themselves empty object[] instances, one per
        /// input record.
        /// </summary>
        public static object Box(GmsvTakeLoginBonus[] x) { return x.Select(y => Box_GmsvTakeLoginBonus(y)).ToArray(); }

        /// <summary>
        /// Identical to the Box overload above; the array forms call this name.
        /// </summary>
        public static object Box_GmsvTakeLoginBonus(GmsvTakeLoginBonus x) { return new object[] {  }; }
        public static object Box_GmsvTakeLoginBonus(GmsvTakeLoginBonus[] x) { return x.Select(y => Box_GmsvTakeLoginBonus(y)).ToArray(); }

        /// <summary>
        /// Expects four slots: 0 and 1 are both LoginBonusCondition values, 2 is the group and 3 is
        /// the isComeback flag. Slots past index 3 are ignored, and no length check is made here.
        /// </summary>
        public static void Unbox(out GmsvShowLoginBonusCondition x, IDecoded o)
        {
            // The record must exist before its fields can be passed as out targets in the calls
            // below.
            x = new GmsvShowLoginBonusCondition();
            var a = o.UnboxArray();
            // Slot 0 is the comeback bonus and slot 1 is the normal bonus. Both use the same
            // converter, so swapping these indexes would still compile but would silently exchange
            // the two values.
            Unbox_LoginBonusCondition(out x.comebackBonus, a[0]);
            Unbox_LoginBonusCondition(out x.normalBonus, a[1]);
            Unbox_LoginBonusGroup(out x.group, a[2]);
            Unbox_bool(out x.isComeback, a[3]);
        }
        /// <summary>
        /// Each element goes through Unbox_GmsvShowLoginBonusCondition. Any change to the slot
        /// layout must therefore be made in both element bodies, or the two entry points will
        /// decode differently.
        /// </summary>
        public static void Unbox(out GmsvShowLoginBonusCondition[] x, IDecoded o)
        {
            var a = o.UnboxArray();
            x = new GmsvShowLoginBonusCondition[a.Length];
            for (int i = 0; i < a.Length; i++) Unbox_GmsvShowLoginBonusCondition(out x[i], a[i]);
        }

        /// <summary>
        /// Twin of the plain Unbox body; the slot indexes here and there must stay identical.
        /// </summary>
        public static void Unbox_GmsvShowLoginBonusCondition(out GmsvShowLoginBonusCondition x, IDecoded o)
        {
            x = new GmsvShowLoginBonusCondition();
            var a = o.UnboxArray();
            Unbox_LoginBonusCondition(out x.comebackBonus, a[0]);
            Unbox_LoginBonusCondition(out x.normalBonus, a[1]);
            Unbox_LoginBonusGroup(out x.group, a[2]);
            Unbox_bool(out x.isComeback, a[3]);
        }
        public static void Unbox_GmsvShowLoginBonusCondition(out GmsvShowLoginBonusCondition[] x, IDecoded o)
        {
            var a = o.UnboxArray();
            x = new GmsvShowLoginBonusCondition[a.Length];
            for (int i = 0; i < a.Length; i++) Unbox_GmsvShowLoginBonusCondition(out x[i], a[i]);
        }

        /// <summary>
        /// Writes the slots in the order Unbox reads them: comebackBonus, normalBonus, group,
        /// isComeback. Unboxing this output therefore puts each value back into the same field.
        /// </summary>
        public static object Box(GmsvShowLoginBonusCondition x) { return new object[] { Box_LoginBonusCondition(x.comebackBonus), Box_LoginBonusCondition(x.normalBonus), Box_LoginBonusGroup(x.group), Box_bool(x.isComeback) }; }
        public static object Box(GmsvShowLoginBonusCondition[] x) { return x.Select(y => Box_GmsvShowLoginBonusCondition(y)).ToArray(); }

        /// <summary>
        /// Type-named twin of Box above; both produce a four-element object[].
        /// </summary>
        public static object Box_GmsvShowLoginBonusCondition(GmsvShowLoginBonusCondition x) { return new object[] { Box_LoginBonusCondition(x.comebackBonus), Box_LoginBonusCondition(x.normalBonus), Box_LoginBonusGroup(x.group), Box_bool(x.isComeback) }; }
        public static object Box_GmsvShowLoginBonusCondition(GmsvShowLoginBonusCondition[] x) { return x.Select(y => Box_GmsvShowLoginBonusCondition(y)).ToArray(); }

        /// <summary>
        /// Two slots: 0 is the schedule id and 1 is the contest point. A record boxes to
        /// [Box_PvPScheduleId(scheduleId), Box_PvPContestPoint(point)], and unboxing that array
        /// reads scheduleId back from slot 0 and point from slot 1.
        /// </summary>
        public static void Unbox(out PvPContestPointData x, IDecoded o)
        {
            x = new PvPContestPointData();
            var a = o.UnboxArray();
            Unbox_PvPScheduleId(out x.scheduleId, a[0]);
            Unbox_PvPContestPoint(out x.point, a[1]);
        }
        public static void Unbox(out PvPContestPointData[] x, IDecoded o)
        {
            var a = o.UnboxArray();
            x = new PvPContestPointData[a.Length];
            for (int i = 0; i < a.Length; i++) Unbox_PvPContestPointData(out x[i], a[i]);
        }

        /// <summary>
        /// Twin of the plain Unbox. GmsvPvPCurrentContestPoint decodes its nested data slot through
        /// this name.
        /// </summary>
        public static void Unbox_PvPContestPointData(out PvPContestPointData x, IDecoded o)
        {
            x = new PvPContestPointData();
            var a = o.UnboxArray();
            Unbox_PvPScheduleId(out x.scheduleId, a[0]);
            Unbox_PvPContestPoint(out x.point, a[1]);
        }
        public static void Unbox_PvPContestPointData(out PvPContestPointData[] x, IDecoded o)
        {
            var a = o.UnboxArray();
            x = new PvPContestPointData[a.Length];
            for (int i = 0; i < a.Length; i++) Unbox_PvPContestPointData(out x[i], a[i]);
        }

        /// <summary>
        /// Each field is boxed by its own converter, so the array holds boxed values rather than
        /// the raw fields.
        /// </summary>
        public static object Box(PvPContestPointData x) { return new object[] { Box_PvPScheduleId(x.scheduleId), Box_PvPContestPoint(x.point) }; }
        public static object Box(PvPContestPointData[] x) { return x.Select(y => Box_PvPContestPointData(y)).ToArray(); }

        public static object Box_PvPContestPointData(PvPContestPointData x) { return new object[] { Box_PvPScheduleId(x.scheduleId), Box_PvPContestPoint(x.point) }; }
        public static object Box_PvPContestPointData(PvPContestPointData[] x) { return x.Select(y => Box_PvPContestPointData(y)).ToArray(); }

        /// <summary>
        /// Four slots: contest point, isPercentage flag, percentage as a double, then rank. Both
        /// percentage and rank are always read, whatever the flag holds, because nothing here
        /// branches on isPercentage.
        /// </summary>
        public static void Unbox(out PvPContestPointRankData x, IDecoded o)
        {
            x = new PvPContestPointRankData();
            var a = o.UnboxArray();
            Unbox_PvPContestPoint(out x.contestPoint, a[0]);
            Unbox_bool(out x.isPercentage, a[1]);
            // Slot 2 goes through Unbox_double, so the encoded value there must decode as a
            // double, distinct from the rank type in slot 3.
            Unbox_double(out x.percentage, a[2]);
            Unbox_PvPContestPointRank(out x.rank, a[3]);
        }
        public static void Unbox(out PvPContestPointRankData[] x, IDecoded o)
        {
            var a = o.UnboxArray();
            x = new PvPContestPointRankData[a.Length];
            for (int i = 0; i < a.Length; i++) Unbox_PvPContestPointRankData(out x[i], a[i]);
        }

        /// <summary>
        /// Twin of the plain Unbox. PvPContestPointRanker reads its data slot through this name, so
        /// the four-slot layout also governs ranker decoding.
        /// </summary>
        public static void Unbox_PvPContestPointRankData(out PvPContestPointRankData x, IDecoded o)
        {
            x = new PvPContestPointRankData();
            var a = o.UnboxArray();
            Unbox_PvPContestPoint(out x.contestPoint, a[0]);
            Unbox_bool(out x.isPercentage, a[1]);
            Unbox_double(out x.percentage, a[2]);
            Unbox_PvPContestPointRank(out x.rank, a[3]);
        }
        public static void Unbox_PvPContestPointRankData(out PvPContestPointRankData[] x, IDecoded o)
        {
            var a = o.UnboxArray();
            x = new PvPContestPointRankData[a.Length];
            for (int i = 0; i < a.Length; i++) Unbox_PvPContestPointRankData(out x[i], a[i]);
        }

        /// <summary>
        /// Writes all four slots regardless of isPercentage, so the array length is fixed at four
        /// and the reader can rely on fixed indexes.
        /// </summary>
        public static object Box(PvPContestPointRankData x) { return new object[] { Box_PvPContestPoint(x.contestPoint), Box_bool(x.isPercentage), Box_double(x.percentage), Box_PvPContestPointRank(x.rank) }; }
        public static object Box(PvPContestPointRankData[] x) { return x.Select(y => Box_PvPContestPointRankData(y)).ToArray(); }

        public static object Box_PvPContestPointRankData(PvPContestPointRankData x) { return new object[] { Box_PvPContestPoint(x.contestPoint), Box_bool(x.isPercentage), Box_double(x.percentage), Box_PvPContestPointRank(x.rank) }; }
        public static object Box_PvPContestPointRankData(PvPContestPointRankData[] x) { return x.Select(y => Box_PvPContestPointRankData(y)).ToArray(); }

        /// <summary>
        /// One slot only: the character UID at index 0. Any further slots are ignored.
        /// </summary>
        public static void Unbox(out GmsvRequestPvPCurrentContestPoint x, IDecoded o) { x = new GmsvRequestPvPCurrentContestPoint(); var a = o.UnboxArray(); Unbox_CharacterUID(out x.characterUID, a[0]); }
        public static void Unbox(out GmsvRequestPvPCurrentContestPoint[] x, IDecoded o)
        {
            var a = o.UnboxArray();
            x = new GmsvRequestPvPCurrentContestPoint[a.Length];
            for (int i = 0; i < a.Length; i++) Unbox_GmsvRequestPvPCurrentContestPoint(out x[i], a[i]);
        }

        /// <summary>
        /// Twin of the plain Unbox; the array forms call this name.
        /// </summary>
        public static void Unbox_GmsvRequestPvPCurrentContestPoint(out GmsvRequestPvPCurrentContestPoint x, IDecoded o) { x = new GmsvRequestPvPCurrentContestPoint(); var a = o.UnboxArray(); Unbox_CharacterUID(out x.characterUID, a[0]); }
        public static void Unbox_GmsvRequestPvPCurrentContestPoint(out GmsvRequestPvPCurrentContestPoint[] x, IDecoded o)
        {
            var a = o.UnboxArray();
            x = new GmsvRequestPvPCurrentContestPoint[a.Length];
            for (int i = 0; i < a.Length; i++) Unbox_GmsvRequestPvPCurrentContestPoint(out x[i], a[i]);
        }

        /// <summary>
        /// Boxes to a one-element object[] holding the boxed UID.
        /// </summary>
        public static object Box(GmsvRequestPvPCurrentContestPoint x) { return new object[] { Box_CharacterUID(x.characterUID) }; }
        public static object Box(GmsvRequestPvPCurrentContestPoint[] x) { return x.Select(y => Box_GmsvRequestPvPCurrentContestPoint(y)).ToArray(); }

        public static object Box_GmsvRequestPvPCurrentContestPoint(GmsvRequestPvPCurrentContestPoint x) { return new object[] { Box_CharacterUID(x.characterUID) }; }
        public static object Box_GmsvRequestPvPCurrentContestPoint(GmsvRequestPvPCurrentContestPoint[] x) { return x.Select(y => Box_GmsvRequestPvPCurrentContestPoint(y)).ToArray(); }

        /// <summary>
        /// Slot 0 is the character UID. Slot 1 is itself a nested two-slot PvPContestPointData
        /// array, decoded by Unbox_PvPContestPointData.
        /// </summary>
        public static void Unbox(out GmsvPvPCurrentContestPoint x, IDecoded o)
        {
            x = new GmsvPvPCurrentContestPoint();
            var a = o.UnboxArray();
            Unbox_CharacterUID(out x.characterUID, a[0]);
            Unbox_PvPContestPointData(out x.data, a[1]);
        }
        public static void Unbox(out GmsvPvPCurrentContestPoint[] x, IDecoded o)
        {
            var a = o.UnboxArray();
            x = new GmsvPvPCurrentContestPoint[a.Length];
            for (int i = 0; i < a.Length; i++) Unbox_GmsvPvPCurrentContestPoint(out x[i], a[i]);
        }

        /// <summary>
        /// Twin of the plain Unbox; keep its two indexes matched with the body above.
        /// </summary>
        public static void Unbox_GmsvPvPCurrentContestPoint(out GmsvPvPCurrentContestPoint x, IDecoded o)
        {
            x = new GmsvPvPCurrentContestPoint();
            var a = o.UnboxArray();
            Unbox_CharacterUID(out x.characterUID, a[0]);
            Unbox_PvPContestPointData(out x.data, a[1]);
        }
        public static void Unbox_GmsvPvPCurrentContestPoint(out GmsvPvPCurrentContestPoint[] x, IDecoded o)
        {
            var a = o.UnboxArray();
            x = new GmsvPvPCurrentContestPoint[a.Length];
            for (int i = 0; i < a.Length; i++) Unbox_GmsvPvPCurrentContestPoint(out x[i], a[i]);
        }

        /// <summary>
        /// Nesting is preserved: slot 1 holds the object[] returned by Box_PvPContestPointData
        /// rather than its fields flattened into this array. The result has the shape [uid,
        /// [scheduleId, point]].
        /// </summary>
        public static object Box(GmsvPvPCurrentContestPoint x) { return new object[] { Box_CharacterUID(x.characterUID), Box_PvPContestPointData(x.data) }; }
        public static object Box(GmsvPvPCurrentContestPoint[] x) { return x.Select(y => Box_GmsvPvPCurrentContestPoint(y)).ToArray(); }

        public static object Box_GmsvPvPCurrentContestPoint(GmsvPvPCurrentContestPoint x) { return new object[] { Box_CharacterUID(x.characterUID), Box_PvPContestPointData(x.data) }; }
        public static object Box_GmsvPvPCurrentContestPoint(GmsvPvPCurrentContestPoint[] x) { return x.Select(y => Box_GmsvPvPCurrentContestPoint(y)).ToArray(); }

        /// <summary>
        /// Six slots: UID, name string, level, nested rank data, rating point and rating rank. Slot
        /// 3 is a four-slot PvPContestPointRankData array, so a full ranker is a six-element array
        /// whose fourth element is itself a four-element array.
        /// </summary>
        public static void Unbox(out PvPContestPointRanker x, IDecoded o)
        {
            x = new PvPContestPointRanker();
            var a = o.UnboxArray();
            Unbox_CharacterUID(out x.characterUID, a[0]);
            Unbox_string(out x.name, a[1]);
            Unbox_CharacterLevel(out x.level, a[2]);
            Unbox_PvPContestPointRankData(out x.data, a[3]);
            // The rating point and rating rank in slots 4 and 5 are separate values from the
            // contest rank held inside slot 3's data.
            Unbox_PvPRatingPoint(out x.ratingPoint, a[4]);
            Unbox_PvPRank(out x.ratingRank, a[5]);
        }
        public static void Unbox(out PvPContestPointRanker[] x, IDecoded o)
        {
            var a = o.UnboxArray();
            x = new PvPContestPointRanker[a.Length];
            for (int i = 0; i < a.Length; i++) Unbox_PvPContestPointRanker(out x[i], a[i]);
        }

        /// <summary>
        /// Twin of the plain Unbox. GmsvPvPContestRankingRankers reads its ranker slots through
        /// this name, so a change here reaches every ranking message.
        /// </summary>
        public static void Unbox_PvPContestPointRanker(out PvPContestPointRanker x, IDecoded o)
        {
            x = new PvPContestPointRanker();
            var a = o.UnboxArray();
            Unbox_CharacterUID(out x.characterUID, a[0]);
            Unbox_string(out x.name, a[1]);
            Unbox_CharacterLevel(out x.level, a[2]);
            Unbox_PvPContestPointRankData(out x.data, a[3]);
            Unbox_PvPRatingPoint(out x.ratingPoint, a[4]);
            Unbox_PvPRank(out x.ratingRank, a[5]);
        }
        public static void Unbox_PvPContestPointRanker(out PvPContestPointRanker[] x, IDecoded o)
        {
            var a = o.UnboxArray();
            x = new PvPContestPointRanker[a.Length];
            for (int i = 0; i < a.Length; i++) Unbox_PvPContestPointRanker(out x[i], a[i]);
        }

        /// <summary>
        /// The order here must match the six indexes read above; the name slot goes through
        /// Box_string.
        /// </summary>
        public static object Box(PvPContestPointRanker x) { return new object[] { Box_CharacterUID(x.characterUID), Box_string(x.name), Box_CharacterLevel(x.level), Box_PvPContestPointRankData(x.data), Box_PvPRatingPoint(x.ratingPoint), Box_PvPRank(x.ratingRank) }; }
        public static object Box(PvPContestPointRanker[] x) { return x.Select(y => Box_PvPContestPointRanker(y)).ToArray(); }

        public static object Box_PvPContestPointRanker(PvPContestPointRanker x) { return new object[] { Box_CharacterUID(x.characterUID), Box_string(x.name), Box_CharacterLevel(x.level), Box_PvPContestPointRankData(x.data), Box_PvPRatingPoint(x.ratingPoint), Box_PvPRank(x.ratingRank) }; }
        public static object Box_PvPContestPointRanker(PvPContestPointRanker[] x) { return x.Select(y => Box_PvPContestPointRanker(y)).ToArray(); }

        /// <summary>
        /// Two slots: the viewing character's UID at index 0 and the schedule id at index 1.
        /// </summary>
        public static void Unbox(out GmsvRequestPvPContestRankingRankers x, IDecoded o)
        {
            x = new GmsvRequestPvPContestRankingRankers();
            var a = o.UnboxArray();
            Unbox_CharacterUID(out x.viewCharacterUID, a[0]);
            Unbox_PvPScheduleId(out x.scheduleId, a[1]);
        }
        public static void Unbox(out GmsvRequestPvPContestRankingRankers[] x, IDecoded o)
        {
            var a = o.UnboxArray();
            x = new GmsvRequestPvPContestRankingRankers[a.Length];
            for (int i = 0; i < a.Length; i++) Unbox_GmsvRequestPvPContestRankingRankers(out x[i], a[i]);
        }

        /// <summary>
        /// Twin of the plain Unbox; the array forms call this name.
        /// </summary>
        public static void Unbox_GmsvRequestPvPContestRankingRankers(out GmsvRequestPvPContestRankingRankers x, IDecoded o)
        {
            x = new GmsvRequestPvPContestRankingRankers();
            var a = o.UnboxArray();
            Unbox_CharacterUID(out x.viewCharacterUID, a[0]);
            Unbox_PvPScheduleId(out x.scheduleId, a[1]);
        }
        public static void Unbox_GmsvRequestPvPContestRankingRankers(out GmsvRequestPvPContestRankingRankers[] x, IDecoded o)
        {
            var a = o.UnboxArray();
            x = new GmsvRequestPvPContestRankingRankers[a.Length];
            for (int i = 0; i < a.Length; i++) Unbox_GmsvRequestPvPContestRankingRankers(out x[i], a[i]);
        }

        /// <summary>
        /// Boxes to [viewCharacterUID, scheduleId] in that order.
        /// </summary>
        public static object Box(GmsvRequestPvPContestRankingRankers x) { return new object[] { Box_CharacterUID(x.viewCharacterUID), Box_PvPScheduleId(x.scheduleId) }; }
        public static object Box(GmsvRequestPvPContestRankingRankers[] x) { return x.Select(y => Box_GmsvRequestPvPContestRankingRankers(y)).ToArray(); }

        public static object Box_GmsvRequestPvPContestRankingRankers(GmsvRequestPvPContestRankingRankers x) { return new object[] { Box_CharacterUID(x.viewCharacterUID), Box_PvPScheduleId(x.scheduleId) }; }
        public static object Box_GmsvRequestPvPContestRankingRankers(GmsvRequestPvPContestRankingRankers[] x) { return x.Select(y => Box_GmsvRequestPvPContestRankingRankers(y)).ToArray(); }

        /// <summary>
        /// Six slots: viewer UID, schedule id, begin and end ServerTime values, then topRankers and
        /// aroundMine. Slots 2 and 3 share one converter, so position alone tells begin from end.
        /// </summary>
        public static void Unbox(out GmsvPvPContestRankingRankers x, IDecoded o)
        {
            x = new GmsvPvPContestRankingRankers();
            var a = o.UnboxArray();
            Unbox_CharacterUID(out x.viewCharacterUID, a[0]);
            Unbox_PvPScheduleId(out x.scheduleId, a[1]);
            Unbox_ServerTime(out x.beginDate, a[2]);
            Unbox_ServerTime(out x.endDate, a[3]);
            // Overload resolution on the declared types of topRankers and aroundMine decides
            // whether the element or array form of Unbox_PvPContestPointRanker reads slots 4 and
            // 5.
            Unbox_PvPContestPointRanker(out x.topRankers, a[4]);
            Unbox_PvPContestPointRanker(out x.aroundMine, a[5]);
        }
        public static void Unbox(out GmsvPvPContestRankingRankers[] x, IDecoded o)
        {
            var a = o.UnboxArray();
            x = new GmsvPvPContestRankingRankers[a.Length];
            for (int i = 0; i < a.Length; i++) Unbox_GmsvPvPContestRankingRankers(out x[i], a[i]);
        }

        /// <summary>
        /// Twin of the plain Unbox; its six indexes must stay identical to the body above.
        /// </summary>
        public static void Unbox_GmsvPvPContestRankingRankers(out GmsvPvPContestRankingRankers x, IDecoded o)
        {
            x = new GmsvPvPContestRankingRankers();
            var a = o.UnboxArray();
            Unbox_CharacterUID(out x.viewCharacterUID, a[0]);
            Unbox_PvPScheduleId(out x.scheduleId, a[1]);
            Unbox_ServerTime(out x.beginDate, a[2]);
            Unbox_ServerTime(out x.endDate, a[3]);
            Unbox_PvPContestPointRanker(out x.topRankers, a[4]);
            Unbox_PvPContestPointRanker(out x.aroundMine, a[5]);
        }
        public static void Unbox_GmsvPvPContestRankingRankers(out GmsvPvPContestRankingRankers[] x, IDecoded o)
        {
            var a = o.UnboxArray();
            x = new GmsvPvPContestRankingRankers[a.Length];
            for (int i = 0; i < a.Length; i++) Unbox_GmsvPvPContestRankingRankers(out x[i], a[i]);
        }

        /// <summary>
        /// Mirrors the six-slot layout read above, with beginDate written before endDate and
        /// topRankers before aroundMine.
        /// </summary>
        public static object Box(GmsvPvPContestRankingRankers x) { return new object[] { Box_CharacterUID(x.viewCharacterUID), Box_PvPScheduleId(x.scheduleId), Box_ServerTime(x.beginDate), Box_ServerTime(x.endDate), Box_PvPContestPointRanker(x.topRankers), Box_PvPContestPointRanker(x.aroundMine) }; }
        public static object Box(GmsvPvPContestRankingRankers[] x) { return x.Select(y => Box_GmsvPvPContestRankingRankers(y)).ToArray(); }

        public static object Box_GmsvPvPContestRankingRankers(GmsvPvPContestRankingRankers x) { return new object[] { Box_CharacterUID(x.viewCharacterUID), Box_PvPScheduleId(x.scheduleId), Box_ServerTime(x.beginDate), Box_ServerTime(x.endDate), Box_PvPContestPointRanker(x.topRankers), Box_PvPContestPointRanker(x.aroundMine) }; }
        public static object Box_GmsvPvPContestRankingRankers(GmsvPvPContestRankingRankers[] x) { return x.Select(y => Box_GmsvPvPContestRankingRankers(y)).ToArray(); }

        /// <summary>
        /// Three slots: the contest UID, then the min and max ranks, both read through
        /// Unbox_PvPRank, so only their positions distinguish them.
        /// </summary>
        public static void Unbox(out PvPRequiredRankData x, IDecoded o)
        {
            x = new PvPRequiredRankData();
            var a = o.UnboxArray();
            Unbox_PvPContestUID(out x.contestUID, a[0]);
            Unbox_PvPRank(out x.min, a[1]);
            Unbox_PvPRank(out x.max, a[2]);
        }
        public static void Unbox(out PvPRequiredRankData[] x, IDecoded o)
        {
            var a = o.UnboxArray();
            x = new PvPRequiredRankData[a.Length];
            for (int i = 0; i < a.Length; i++) Unbox_PvPRequiredRankData(out x[i], a[i]);
        }

        /// <summary>
        /// Twin of the plain Unbox; the array forms call this name.
        /// </summary>
        public static void Unbox_PvPRequiredRankData(out PvPRequiredRankData x, IDecoded o)
        {
            x = new PvPRequiredRankData();
            var a = o.UnboxArray();
            Unbox_PvPContestUID(out x.contestUID, a[0]);
            Unbox_PvPRank(out x.min, a[1]);
            Unbox_PvPRank(out x.max, a[2]);
        }
        public static void Unbox_PvPRequiredRankData(out PvPRequiredRankData[] x, IDecoded o)
        {
            var a = o.UnboxArray();
            x = new PvPRequiredRankData[a.Length];
            for (int i = 0; i < a.Length; i++) Unbox_PvPRequiredRankData(out x[i], a[i]);
        }

        /// <summary>
        /// Writes min before max, matching read indexes 1 and 2.
        /// </summary>
        public static object Box(PvPRequiredRankData x) { return new object[] { Box_PvPContestUID(x.contestUID), Box_PvPRank(x.min), Box_PvPRank(x.max) }; }
        public static object Box(PvPRequiredRankData[] x) { return x.Select(y => Box_PvPRequiredRankData(y)).ToArray(); }

        public static object Box_PvPRequiredRankData(PvPRequiredRankData x) { return new object[] { Box_PvPContestUID(x.contestUID), Box_PvPRank(x.min), Box_PvPRank(x.max) }; }
        public static object Box_PvPRequiredRankData(PvPRequiredRankData[] x) { return x.Select(y => Box_PvPRequiredRankData(y)).ToArray(); }

        /// <summary>
        /// Three slots: the schedule id, then the rank before and after the change. Slots 1 and 2
        /// use the same converter, so only position separates previousRank from posteriorRank.
        /// </summary>
        public static void Unbox(out ChangeRankNotification x, IDecoded o)
        {
            x = new ChangeRankNotification();
            var a = o.UnboxArray();
            Unbox_PvPScheduleId(out x.scheduleId, a[0]);
            Unbox_PvPRank(out x.previousRank, a[1]);
            Unbox_PvPRank(out x.posteriorRank, a[2]);
        }
        public static void Unbox(out ChangeRankNotification[] x, IDecoded o)
        {
            var a = o.UnboxArray();
            x = new ChangeRankNotification[a.Length];
            for (int i = 0; i < a.Length; i++) Unbox_ChangeRankNotification(out x[i], a[i]);
        }

        /// <summary>
        /// Twin of the plain Unbox; the array forms above call it for each element.
        /// </summary>
        public static void Unbox_ChangeRankNotification(out ChangeRankNotification x, IDecoded o)
        {
            x = new ChangeRankNotification();
            var a = o.UnboxArray();
            Unbox_PvPScheduleId(out x.scheduleId, a[0]);
            Unbox_PvPRank(out x.previousRank, a[1]);
            Unbox_PvPRank(out x.posteriorRank, a[2]);
        }
        public static void Unbox_ChangeRankNotification(out ChangeRankNotification[] x, IDecoded o)
        {
            var a = o.UnboxArray();
            x = new ChangeRankNotification[a.Length];
            for (int i = 0; i < a.Length; i++) Unbox_ChangeRankNotification(out x[i], a[i]);
        }

        /// <summary>
        /// Boxes to [scheduleId, previousRank, posteriorRank], the order Unbox reads.
        /// </summary>
        public static object Box(ChangeRankNotification x) { return new object[] { Box_PvPScheduleId(x.scheduleId), Box_PvPRank(x.previousRank), Box_PvPRank(x.posteriorRank) }; }
        /// <summary>
        /// Goes through the type-named element boxer below, producing one output slot per
        /// notification.
        /// </summary>
        public static object Box(ChangeRankNotification[] x) { return x.Select(y => Box_ChangeRankNotification(y)).ToArray(); }

        /// <summary>
        /// Same layout as Box above; this is the name the array form calls.
        /// </summary>
        public static object Box_ChangeRankNotification(ChangeRankNotification x) { return new object[] { Box_PvPScheduleId(x.scheduleId), Box_PvPRank(x.previousRank), Box_PvPRank(x.posteriorRank) }; }
    }
}
