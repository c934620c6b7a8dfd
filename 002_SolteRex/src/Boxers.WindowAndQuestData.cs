/*
 * Converts a set of window and quest record types to and from a positional, array-based boxed
 * form. Each Unbox reads an IDecoded value as an ordered array and assigns its entries to fields
 * by fixed index. Each Box builds an object[] holding the same fields in the same order, so a
 * field's index is the contract that keeps both directions in step. Array variants work element by
 * element, with one nested boxed array per element. Composite records such as the quest data and
 * its headers call the per-type methods for their nested fields, so a nested record travels as an
 * array inside its parent's array.
 */
namespace SolteRex {
using System.Linq;

public static partial class Boxers {
    // t_WinProperty
    public static object Box(t_WinProperty[] x) { return x.Select(y => Box_t_WinProperty(y)).ToArray(); }
    /// <summary>
    /// Boxes the single wrapped int as a one-element array, so even this scalar wrapper keeps the
    /// positional array shape. Both array overloads route each element through this method.
    /// </summary>
    public static object Box_t_WinProperty(t_WinProperty x) {
        return new object[] { Box_int(x.m_value) };
    }
    /// <summary>
    /// Same body as Box(t_WinProperty[]) above. Two values 4 and 9 give an object[] of two
    /// one-element arrays, [Box_int(4)] then [Box_int(9)], in input order.
    /// </summary>
    public static object Box_t_WinProperty(t_WinProperty[] x) { return x.Select(y => Box_t_WinProperty(y)).ToArray(); }

    // t_WinPropertyTexId
    public static void Unbox(out t_WinPropertyTexId x, IDecoded o) {
        // x must be definitely assigned before its fields can be passed as out arguments, so a
        // fresh instance is created before any field is written.
        x = new t_WinPropertyTexId();
        // The decoded value is read as an ordered list: entry 0 becomes m_texId and entry 1
        // becomes m_partId, the same order Box writes them. Entries past index 1 are ignored, and
        // the indexing expects at least two entries.
        var fields = o.UnboxArray();
        Unbox_uint(out x.m_texId, fields[0]);
        Unbox_uint(out x.m_partId, fields[1]);
    }
    /// <summary>
    /// Allocates a result of exactly the decoded length and fills it in order. Three decoded
    /// entries fill x[0], x[1] and x[2], and an empty decoded array gives an empty, non-null
    /// result.
    /// </summary>
    public static void Unbox(out t_WinPropertyTexId[] x, IDecoded o) {
        var array = o.UnboxArray();
        x = new t_WinPropertyTexId[array.Length];
        // Each element is itself a two-entry array decoded by the named single-record method, so
        // the outer and inner levels are read the same way.
        for (var i = 0; i < array.Length; i++) Unbox_t_WinPropertyTexId(out x[i], array[i]);
    }
    /// <summary>
    /// Same body as the plain Unbox overload above. The array method below calls this one for each
    /// element.
    /// </summary>
    public static void Unbox_t_WinPropertyTexId(out t_WinPropertyTexId x, IDecoded o) {
        x = new t_WinPropertyTexId();
        var fields = o.UnboxArray();
        Unbox_uint(out x.m_texId, fields[0]);
        Unbox_uint(out x.m_partId, fields[1]);
    }
    public static void Unbox_t_WinPropertyTexId(out t_WinPropertyTexId[] x, IDecoded o) {
        var array = o.UnboxArray();
        x = new t_WinPropertyTexId[array.Length];
        for (var i = 0; i < array.Length; i++) Unbox_t_WinPropertyTexId(out x[i], array[i]);
    }
    /// <summary>
    /// For m_texId = 7 and m_partId = 3 this yields { Box_uint(7), Box_uint(3) }, which Unbox reads
    /// back through fields[0] and fields[1].
    /// </summary>
    public static object Box(t_WinPropertyTexId x) {
        return new object[] { Box_uint(x.m_texId), Box_uint(x.m_partId) };
    }
    /// <summary>
    /// Projects each element through Box_t_WinPropertyTexId, so the result is an array of two-entry
    /// arrays in input order, the shape the array Unbox walks.
    /// </summary>
    public static object Box(t_WinPropertyTexId[] x) { return x.Select(y => Box_t_WinPropertyTexId(y)).ToArray(); }
    public static object Box_t_WinPropertyTexId(t_WinPropertyTexId x) {
        return new object[] { Box_uint(x.m_texId), Box_uint(x.m_partId) };
    }
    public static object Box_t_WinPropertyTexId(t_WinPropertyTexId[] x) { return x.Select(y => Box_t_WinPropertyTexId(y)).ToArray(); }

    // t_WinPropertyArray
    public static void Unbox(out t_WinPropertyArray x, IDecoded o) {
        x = new t_WinPropertyArray();
        // t_WinPropertyArray has a single field, yet it is still wrapped in a one-entry list.
        // m_aValue is read from entry 0 instead of treating the decoded value itself as the uint.
        var fields = o.UnboxArray();
        Unbox_uint(out x.m_aValue, fields[0]);
    }
    public static void Unbox(out t_WinPropertyArray[] x, IDecoded o) {
        var array = o.UnboxArray();
        x = new t_WinPropertyArray[array.Length];
        // Element-wise decode as for the other record arrays; the result length always equals the
        // decoded length.
        for (var i = 0; i < array.Length; i++) Unbox_t_WinPropertyArray(out x[i], array[i]);
    }
    public static void Unbox_t_WinPropertyArray(out t_WinPropertyArray x, IDecoded o) {
        x = new t_WinPropertyArray();
        var fields = o.UnboxArray();
        Unbox_uint(out x.m_aValue, fields[0]);
    }
    public static void Unbox_t_WinPropertyArray(out t_WinPropertyArray[] x, IDecoded o) {
        var array = o.UnboxArray();
        x = new t_WinPropertyArray[array.Length];
        for (var i = 0; i < array.Length; i++) Unbox_t_WinPropertyArray(out x[i], array[i]);
    }
    /// <summary>
    /// The one-element object[] built here is the wrapper the Unbox above expects, so a bare boxed
    /// uint would not round-trip.
    /// </summary>
    public static object Box(t_WinPropertyArray x) {
        return new object[] { Box_uint(x.m_aValue) };
    }
    public static object Box(t_WinPropertyArray[] x) { return x.Select(y => Box_t_WinPropertyArray(y)).ToArray(); }
    public static object Box_t_WinPropertyArray(t_WinPropertyArray x) {
        return new object[] { Box_uint(x.m_aValue) };
    }
    public static object Box_t_WinPropertyArray(t_WinPropertyArray[] x) { return x.Select(y => Box_t_WinPropertyArray(y)).ToArray(); }

    // t_WinCtrlData
    public static void Unbox(out t_WinCtrlData x, IDecoded o) {
        x = new t_WinCtrlData();
        // Layout: m_kind at index 0, m_propertyNum at index 1. Both are uint, so swapping the
        // order in Unbox or in Box would silently exchange the two values instead of failing.
        var fields = o.UnboxArray();
        Unbox_uint(out x.m_kind, fields[0]);
        Unbox_uint(out x.m_propertyNum, fields[1]);
    }
    public static void Unbox(out t_WinCtrlData[] x, IDecoded o) {
        var array = o.UnboxArray();
        x = new t_WinCtrlData[array.Length];
        // Fills the new array in decoded order, so x[i] always comes from array[i].
        for (var i = 0; i < array.Length; i++) Unbox_t_WinCtrlData(out x[i], array[i]);
    }
    public static void Unbox_t_WinCtrlData(out t_WinCtrlData x, IDecoded o) {
        x = new t_WinCtrlData();
        var fields = o.UnboxArray();
        Unbox_uint(out x.m_kind, fields[0]);
        Unbox_uint(out x.m_propertyNum, fields[1]);
    }
    public static void Unbox_t_WinCtrlData(out t_WinCtrlData[] x, IDecoded o) {
        var array = o.UnboxArray();
        x = new t_WinCtrlData[array.Length];
        for (var i = 0; i < array.Length; i++) Unbox_t_WinCtrlData(out x[i], array[i]);
    }
    /// <summary>
    /// Writes m_kind and then m_propertyNum, matching the read order above. For example, kind 2
    /// with 6 properties gives { Box_uint(2), Box_uint(6) }.
    /// </summary>
    public static object Box(t_WinCtrlData x) {
        return new object[] { Box_uint(x.m_kind), Box_uint(x.m_propertyNum) };
    }
    public static object Box(t_WinCtrlData[] x) { return x.Select(y => Box_t_WinCtrlData(y)).ToArray(); }
    public static object Box_t_WinCtrlData(t_WinCtrlData x) {
        return new object[] { Box_uint(x.m_kind), Box_uint(x.m_propertyNum) };
    }
    public static object Box_t_WinCtrlData(t_WinCtrlData[] x) { return x.Select(y => Box_t_WinCtrlData(y)).ToArray(); }

    // t_WindowData
    public static void Unbox(out t_WindowData x, IDecoded o) {
        x = new t_WindowData();
        // Four uint entries: m_uMagicNo, m_uVersion, m_propertyNum and m_ctrlNum, at indices 0 to
        // 3. Values are stored exactly as decoded, and no comparison against an expected magic or
        // version number happens in this method.
        var fields = o.UnboxArray();
        Unbox_uint(out x.m_uMagicNo, fields[0]);
        Unbox_uint(out x.m_uVersion, fields[1]);
        Unbox_uint(out x.m_propertyNum, fields[2]);
        Unbox_uint(out x.m_ctrlNum, fields[3]);
    }
    public static void Unbox(out t_WindowData[] x, IDecoded o) {
        var array = o.UnboxArray();
        x = new t_WindowData[array.Length];
        // Each array element is a four-entry t_WindowData array decoded by the named method below.
        for (var i = 0; i < array.Length; i++) Unbox_t_WindowData(out x[i], array[i]);
    }
    public static void Unbox_t_WindowData(out t_WindowData x, IDecoded o) {
        x = new t_WindowData();
        var fields = o.UnboxArray();
        Unbox_uint(out x.m_uMagicNo, fields[0]);
        Unbox_uint(out x.m_uVersion, fields[1]);
        Unbox_uint(out x.m_propertyNum, fields[2]);
        Unbox_uint(out x.m_ctrlNum, fields[3]);
    }
    public static void Unbox_t_WindowData(out t_WindowData[] x, IDecoded o) {
        var array = o.UnboxArray();
        x = new t_WindowData[array.Length];
        for (var i = 0; i < array.Length; i++) Unbox_t_WindowData(out x[i], array[i]);
    }
    /// <summary>
    /// Same four-entry order as Unbox. Magic M, version 2, 5 properties and 3 controls give {
    /// Box_uint(M), Box_uint(2), Box_uint(5), Box_uint(3) }.
    /// </summary>
    public static object Box(t_WindowData x) {
        return new object[] { Box_uint(x.m_uMagicNo), Box_uint(x.m_uVersion), Box_uint(x.m_propertyNum), Box_uint(x.m_ctrlNum) };
    }
    public static object Box(t_WindowData[] x) { return x.Select(y => Box_t_WindowData(y)).ToArray(); }
    public static object Box_t_WindowData(t_WindowData x) {
        return new object[] { Box_uint(x.m_uMagicNo), Box_uint(x.m_uVersion), Box_uint(x.m_propertyNum), Box_uint(x.m_ctrlNum) };
    }
    public static object Box_t_WindowData(t_WindowData[] x) { return x.Select(y => Box_t_WindowData(y)).ToArray(); }

    // OptionalServerTime
    public static void Unbox(out OptionalServerTime x, IDecoded o) {
        x = new OptionalServerTime();
        // Both entries are always read. The time at index 1 is decoded even when the flag at index
        // 0 is false, so the encoded form must carry a time entry in either case.
        var fields = o.UnboxArray();
        Unbox_bool(out x.initialized, fields[0]);
        Unbox_ServerTime(out x.time, fields[1]);
    }
    public static void Unbox(out OptionalServerTime[] x, IDecoded o) {
        var array = o.UnboxArray();
        x = new OptionalServerTime[array.Length];
        for (var i = 0; i < array.Length; i++) Unbox_OptionalServerTime(out x[i], array[i]);
    }
    public static void Unbox_OptionalServerTime(out OptionalServerTime x, IDecoded o) {
        x = new OptionalServerTime();
        var fields = o.UnboxArray();
        Unbox_bool(out x.initialized, fields[0]);
        Unbox_ServerTime(out x.time, fields[1]);
    }
    public static void Unbox_OptionalServerTime(out OptionalServerTime[] x, IDecoded o) {
        var array = o.UnboxArray();
        x = new OptionalServerTime[array.Length];
        for (var i = 0; i < array.Length; i++) Unbox_OptionalServerTime(out x[i], array[i]);
    }
    /// <summary>
    /// Box likewise writes the time whatever initialized holds, which keeps the boxed form at a
    /// fixed two entries.
    /// </summary>
    public static object Box(OptionalServerTime x) {
        return new object[] { Box_bool(x.initialized), Box_ServerTime(x.time) };
    }
    public static object Box(OptionalServerTime[] x) { return x.Select(y => Box_OptionalServerTime(y)).ToArray(); }
    public static object Box_OptionalServerTime(OptionalServerTime x) {
        return new object[] { Box_bool(x.initialized), Box_ServerTime(x.time) };
    }
    public static object Box_OptionalServerTime(OptionalServerTime[] x) { return x.Select(y => Box_OptionalServerTime(y)).ToArray(); }

    // CQuestConditionalData
    public static void Unbox(out CQuestConditionalData x, IDecoded o) {
        x = new CQuestConditionalData();
        // Nine entries with mixed widths. category is decoded as a byte, param2 and param3 as
        // ushort, and the two message ids by Unbox_MessageDataId. The helper for an index is
        // chosen by the field's type, so each index must stay paired with the same kind of helper
        // in Box.
        var fields = o.UnboxArray();
        Unbox_uint(out x.area, fields[0]);
        Unbox_uint(out x.map, fields[1]);
        Unbox_byte(out x.category, fields[2]);
        Unbox_uint(out x.param1, fields[3]);
        Unbox_ushort(out x.param2, fields[4]);
        Unbox_ushort(out x.param3, fields[5]);
        // briefingMessageId sits at index 6, between the params and the popup window id.
        // popupWindowMessageId at index 8 uses the same helper.
        Unbox_MessageDataId(out x.briefingMessageId, fields[6]);
        Unbox_uint(out x.popupWindowId, fields[7]);
        Unbox_MessageDataId(out x.popupWindowMessageId, fields[8]);
    }
    public static void Unbox(out CQuestConditionalData[] x, IDecoded o) {
        var array = o.UnboxArray();
        x = new CQuestConditionalData[array.Length];
        for (var i = 0; i < array.Length; i++) Unbox_CQuestConditionalData(out x[i], array[i]);
    }
    public static void Unbox_CQuestConditionalData(out CQuestConditionalData x, IDecoded o) {
        x = new CQuestConditionalData();
        var fields = o.UnboxArray();
        Unbox_uint(out x.area, fields[0]);
        Unbox_uint(out x.map, fields[1]);
        Unbox_byte(out x.category, fields[2]);
        Unbox_uint(out x.param1, fields[3]);
        Unbox_ushort(out x.param2, fields[4]);
        Unbox_ushort(out x.param3, fields[5]);
        Unbox_MessageDataId(out x.briefingMessageId, fields[6]);
        Unbox_uint(out x.popupWindowId, fields[7]);
        Unbox_MessageDataId(out x.popupWindowMessageId, fields[8]);
    }
    public static void Unbox_CQuestConditionalData(out CQuestConditionalData[] x, IDecoded o) {
        var array = o.UnboxArray();
        x = new CQuestConditionalData[array.Length];
        for (var i = 0; i < array.Length; i++) Unbox_CQuestConditionalData(out x[i], array[i]);
    }
    /// <summary>
    /// Mirrors indices 0 to 8 above. Reordering this initializer without changing both Unbox bodies
    /// would shift every later field by one.
    /// </summary>
    public static object Box(CQuestConditionalData x) {
        return new object[] { Box_uint(x.area), Box_uint(x.map), Box_byte(x.category), Box_uint(x.param1), Box_ushort(x.param2), Box_ushort(x.param3), Box_MessageDataId(x.briefingMessageId), Box_uint(x.popupWindowId), Box_MessageDataId(x.popupWindowMessageId) };
    }
    public static object Box(CQuestConditionalData[] x) { return x.Select(y => Box_CQuestConditionalData(y)).ToArray(); }
    public static object Box_CQuestConditionalData(CQuestConditionalData x) {
        return new object[] { Box_uint(x.area), Box_uint(x.map), Box_byte(x.category), Box_uint(x.param1), Box_ushort(x.param2), Box_ushort(x.param3), Box_MessageDataId(x.briefingMessageId), Box_uint(x.popupWindowId), Box_MessageDataId(x.popupWindowMessageId) };
    }
    public static object Box_CQuestConditionalData(CQuestConditionalData[] x) { return x.Select(y => Box_CQuestConditionalData(y)).ToArray(); }

    // CQuestPrerequisiteData
    public static void Unbox(out CQuestPrerequisiteData x, IDecoded o) {
        x = new CQuestPrerequisiteData();
        // Only three entries: category at 0, param1 at 1 and param2 at 2. The conditional data
        // uses the same names and widths but at indices 2 to 4, so a prerequisite array cannot be
        // decoded as conditional data.
        var fields = o.UnboxArray();
        Unbox_byte(out x.category, fields[0]);
        Unbox_uint(out x.param1, fields[1]);
        Unbox_ushort(out x.param2, fields[2]);
    }
    public static void Unbox(out CQuestPrerequisiteData[] x, IDecoded o) {
        var array = o.UnboxArray();
        x = new CQuestPrerequisiteData[array.Length];
        for (var i = 0; i < array.Length; i++) Unbox_CQuestPrerequisiteData(out x[i], array[i]);
    }
    public static void Unbox_CQuestPrerequisiteData(out CQuestPrerequisiteData x, IDecoded o) {
        x = new CQuestPrerequisiteData();
        var fields = o.UnboxArray();
        Unbox_byte(out x.category, fields[0]);
        Unbox_uint(out x.param1, fields[1]);
        Unbox_ushort(out x.param2, fields[2]);
    }
    public static void Unbox_CQuestPrerequisiteData(out CQuestPrerequisiteData[] x, IDecoded o) {
        var array = o.UnboxArray();
        x = new CQuestPrerequisiteData[array.Length];
        for (var i = 0; i < array.Length; i++) Unbox_CQuestPrerequisiteData(out x[i], array[i]);
    }
    public static object Box(CQuestPrerequisiteData x) {
        // Writes category, param1 and param2 in the read order above, as byte, uint and ushort
        // helpers.
        return new object[] { Box_byte(x.category), Box_uint(x.param1), Box_ushort(x.param2) };
    }
    public static object Box(CQuestPrerequisiteData[] x) { return x.Select(y => Box_CQuestPrerequisiteData(y)).ToArray(); }
    public static object Box_CQuestPrerequisiteData(CQuestPrerequisiteData x) {
        return new object[] { Box_byte(x.category), Box_uint(x.param1), Box_ushort(x.param2) };
    }
    public static object Box_CQuestPrerequisiteData(CQuestPrerequisiteData[] x) { return x.Select(y => Box_CQuestPrerequisiteData(y)).ToArray(); }

    // CQuestData
    public static void Unbox(out CQuestData x, IDecoded o) {
        x = new CQuestData();
        // Fifteen entries, indices 0 to 14, and every one is read, so a shorter encoded record
        // cannot be decoded by this method.
        var fields = o.UnboxArray();
        Unbox_QuestId(out x.questId, fields[0]);
        Unbox_QuestNo(out x.questNo, fields[1]);
        Unbox_uint(out x.commentId, fields[2]);
        Unbox_bool(out x.replayEnableFlag, fields[3]);
        Unbox_bool(out x.dontAbandonFlag, fields[4]);
        Unbox_QuestSection(out x.section, fields[5]);
        Unbox_e_DayOfWeek(out x.dayOfWeekByDailyQuest, fields[6]);
        Unbox_int(out x.eventResetDay, fields[7]);
        // startTime and endTime each take one entry that is itself a two-entry OptionalServerTime
        // array, flag first and then time.
        Unbox_OptionalServerTime(out x.startTime, fields[8]);
        Unbox_OptionalServerTime(out x.endTime, fields[9]);
        // rewardId and rewardIdRepeat share a type and sit next to each other at 10 and 11, so
        // their order matters just as much as in the uint pairs above.
        Unbox_RewardId(out x.rewardId, fields[10]);
        Unbox_RewardId(out x.rewardIdRepeat, fields[11]);
        Unbox_uint(out x.successionQuestId, fields[12]);
        // The last two entries are decoded by the named prerequisite and conditional methods.
        // Overload resolution picks the single or array form from each field's declared type, so
        // either way the nested data is an array inside this record's array.
        Unbox_CQuestPrerequisiteData(out x.arrayPrerequisiteData, fields[13]);
        Unbox_CQuestConditionalData(out x.arrayConditionalData, fields[14]);
    }
    public static void Unbox(out CQuestData[] x, IDecoded o) {
        var array = o.UnboxArray();
        x = new CQuestData[array.Length];
        for (var i = 0; i < array.Length; i++) Unbox_CQuestData(out x[i], array[i]);
    }
    public static void Unbox_CQuestData(out CQuestData x, IDecoded o) {
        x = new CQuestData();
        var fields = o.UnboxArray();
        Unbox_QuestId(out x.questId, fields[0]);
        Unbox_QuestNo(out x.questNo, fields[1]);
        Unbox_uint(out x.commentId, fields[2]);
        Unbox_bool(out x.replayEnableFlag, fields[3]);
        Unbox_bool(out x.dontAbandonFlag, fields[4]);
        Unbox_QuestSection(out x.section, fields[5]);
        Unbox_e_DayOfWeek(out x.dayOfWeekByDailyQuest, fields[6]);
        Unbox_int(out x.eventResetDay, fields[7]);
        Unbox_OptionalServerTime(out x.startTime, fields[8]);
        Unbox_OptionalServerTime(out x.endTime, fields[9]);
        Unbox_RewardId(out x.rewardId, fields[10]);
        Unbox_RewardId(out x.rewardIdRepeat, fields[11]);
        Unbox_uint(out x.successionQuestId, fields[12]);
        Unbox_CQuestPrerequisiteData(out x.arrayPrerequisiteData, fields[13]);
        Unbox_CQuestConditionalData(out x.arrayConditionalData, fields[14]);
    }
    public static void Unbox_CQuestData(out CQuestData[] x, IDecoded o) {
        var array = o.UnboxArray();
        x = new CQuestData[array.Length];
        for (var i = 0; i < array.Length; i++) Unbox_CQuestData(out x[i], array[i]);
    }
    /// <summary>
    /// Reproduces the 15-entry order. Nested records box to nested object[] values, so a full quest
    /// record becomes a tree of arrays, with the two OptionalServerTime entries each two deep.
    /// </summary>
    public static object Box(CQuestData x) {
        return new object[] { Box_QuestId(x.questId), Box_QuestNo(x.questNo), Box_uint(x.commentId), Box_bool(x.replayEnableFlag), Box_bool(x.dontAbandonFlag), Box_QuestSection(x.section), Box_e_DayOfWeek(x.dayOfWeekByDailyQuest), Box_int(x.eventResetDay), Box_OptionalServerTime(x.startTime), Box_OptionalServerTime(x.endTime), Box_RewardId(x.rewardId), Box_RewardId(x.rewardIdRepeat), Box_uint(x.successionQuestId), Box_CQuestPrerequisiteData(x.arrayPrerequisiteData), Box_CQuestConditionalData(x.arrayConditionalData) };
    }
    /// <summary>
    /// Boxes each quest in turn, producing an array of 15-entry arrays.
    /// </summary>
    public static object Box(CQuestData[] x) { return x.Select(y => Box_CQuestData(y)).ToArray(); }
    public static object Box_CQuestData(CQuestData x) {
        return new object[] { Box_QuestId(x.questId), Box_QuestNo(x.questNo), Box_uint(x.commentId), Box_bool(x.replayEnableFlag), Box_bool(x.dontAbandonFlag), Box_QuestSection(x.section), Box_e_DayOfWeek(x.dayOfWeekByDailyQuest), Box_int(x.eventResetDay), Box_OptionalServerTime(x.startTime), Box_OptionalServerTime(x.endTime), Box_RewardId(x.rewardId), Box_RewardId(x.rewardIdRepeat), Box_uint(x.successionQuestId), Box_CQuestPrerequisiteData(x.arrayPrerequisiteData), Box_CQuestConditionalData(x.arrayConditionalData) };
    }
    public static object Box_CQuestData(CQuestData[] x) { return x.Select(y => Box_CQuestData(y)).ToArray(); }

    // CQuestDataHeader
    public static void Unbox(out CQuestDataHeader x, IDecoded o) {
        x = new CQuestDataHeader();
        // The header is two entries: magicNo at 0 and a complete 15-entry CQuestData array at 1.
        // Box below writes the same pair.
        var fields = o.UnboxArray();
        Unbox_uint(out x.magicNo, fields[0]);
        // Calls the named CQuestData method, whose overloads are chosen by the declared type of
        // questData, in the same way as the nested quest fields.
        Unbox_CQuestData(out x.questData, fields[1]);
    }
    public static void Unbox(out CQuestDataHeader[] x, IDecoded o) {
        var array = o.UnboxArray();
        x = new CQuestDataHeader[array.Length];
        for (var i = 0; i < array.Length; i++) Unbox_CQuestDataHeader(out x[i], array[i]);
    }
    public static void Unbox_CQuestDataHeader(out CQuestDataHeader x, IDecoded o) {
        x = new CQuestDataHeader();
        var fields = o.UnboxArray();
        Unbox_uint(out x.magicNo, fields[0]);
        Unbox_CQuestData(out x.questData, fields[1]);
    }
    public static void Unbox_CQuestDataHeader(out CQuestDataHeader[] x, IDecoded o) {
        var array = o.UnboxArray();
        x = new CQuestDataHeader[array.Length];
        for (var i = 0; i < array.Length; i++) Unbox_CQuestDataHeader(out x[i], array[i]);
    }
    public static object Box(CQuestDataHeader x) {
        // Pairs the boxed magicNo with the fully nested boxed quest, matching the two reads in
        // Unbox.
        return new object[] { Box_uint(x.magicNo), Box_CQuestData(x.questData) };
    }
    public static object Box(CQuestDataHeader[] x) { return x.Select(y => Box_CQuestDataHeader(y)).ToArray(); }
    public static object Box_CQuestDataHeader(CQuestDataHeader x) {
        return new object[] { Box_uint(x.magicNo), Box_CQuestData(x.questData) };
    }
    public static object Box_CQuestDataHeader(CQuestDataHeader[] x) { return x.Select(y => Box_CQuestDataHeader(y)).ToArray(); }

    // CQuestDataCli
    public static void Unbox(out CQuestDataCli x, IDecoded o) {
        x = new CQuestDataCli();
        // Eleven entries. Indices 0 to 5 carry the same field names as CQuestData, but commentId
        // at index 2 is decoded as MessageDataId instead of uint. From index 6 on the layouts
        // diverge, so data boxed for one of the two quest types cannot be read as the other.
        var fields = o.UnboxArray();
        Unbox_QuestId(out x.questId, fields[0]);
        Unbox_QuestNo(out x.questNo, fields[1]);
        Unbox_MessageDataId(out x.commentId, fields[2]);
        Unbox_bool(out x.replayEnableFlag, fields[3]);
        Unbox_bool(out x.dontAbandonFlag, fields[4]);
        Unbox_QuestSection(out x.section, fields[5]);
        // Indices 6 to 9 are two window id and message id pairs, each a uint followed by a
        // MessageDataId.
        Unbox_uint(out x.acceptedWindowId, fields[6]);
        Unbox_MessageDataId(out x.acceptedWindowMessageId, fields[7]);
        Unbox_uint(out x.gotRewardWindowId, fields[8]);
        Unbox_MessageDataId(out x.gotRewardWindowMessageId, fields[9]);
        // arrayConditionalData sits at index 10 here, not 14 as in CQuestData, so the shared
        // conditional helper is reached at a different position.
        Unbox_CQuestConditionalData(out x.arrayConditionalData, fields[10]);
    }
    public static void Unbox(out CQuestDataCli[] x, IDecoded o) {
        var array = o.UnboxArray();
        x = new CQuestDataCli[array.Length];
        for (var i = 0; i < array.Length; i++) Unbox_CQuestDataCli(out x[i], array[i]);
    }
    public static void Unbox_CQuestDataCli(out CQuestDataCli x, IDecoded o) {
        x = new CQuestDataCli();
        var fields = o.UnboxArray();
        Unbox_QuestId(out x.questId, fields[0]);
        Unbox_QuestNo(out x.questNo, fields[1]);
        Unbox_MessageDataId(out x.commentId, fields[2]);
        Unbox_bool(out x.replayEnableFlag, fields[3]);
        Unbox_bool(out x.dontAbandonFlag, fields[4]);
        Unbox_QuestSection(out x.section, fields[5]);
        Unbox_uint(out x.acceptedWindowId, fields[6]);
        Unbox_MessageDataId(out x.acceptedWindowMessageId, fields[7]);
        Unbox_uint(out x.gotRewardWindowId, fields[8]);
        Unbox_MessageDataId(out x.gotRewardWindowMessageId, fields[9]);
        Unbox_CQuestConditionalData(out x.arrayConditionalData, fields[10]);
    }
    public static void Unbox_CQuestDataCli(out CQuestDataCli[] x, IDecoded o) {
        var array = o.UnboxArray();
        x = new CQuestDataCli[array.Length];
        for (var i = 0; i < array.Length; i++) Unbox_CQuestDataCli(out x[i], array[i]);
    }
    /// <summary>
    /// Writes the 11 entries in the same order as the Unbox above, with commentId boxed through the
    /// MessageDataId helper.
    /// </summary>
    public static object Box(CQuestDataCli x) {
        return new object[] { Box_QuestId(x.questId), Box_QuestNo(x.questNo), Box_MessageDataId(x.commentId), Box_bool(x.replayEnableFlag), Box_bool(x.dontAbandonFlag), Box_QuestSection(x.section), Box_uint(x.acceptedWindowId), Box_MessageDataId(x.acceptedWindowMessageId), Box_uint(x.gotRewardWindowId), Box_MessageDataId(x.gotRewardWindowMessageId), Box_CQuestConditionalData(x.arrayConditionalData) };
    }
    public static object Box(CQuestDataCli[] x) { return x.Select(y => Box_CQuestDataCli(y)).ToArray(); }
    public static object Box_CQuestDataCli(CQuestDataCli x) {
        return new object[] { Box_QuestId(x.questId), Box_QuestNo(x.questNo), Box_MessageDataId(x.commentId), Box_bool(x.replayEnableFlag), Box_bool(x.dontAbandonFlag), Box_QuestSection(x.section), Box_uint(x.acceptedWindowId), Box_MessageDataId(x.acceptedWindowMessageId), Box_uint(x.gotRewardWindowId), Box_MessageDataId(x.gotRewardWindowMessageId), Box_CQuestConditionalData(x.arrayConditionalData) };
    }
    public static object Box_CQuestDataCli(CQuestDataCli[] x) { return x.Select(y => Box_CQuestDataCli(y)).ToArray(); }

    // CQuestDataHeaderCli
    public static void Unbox(out CQuestDataHeaderCli x, IDecoded o) {
        x = new CQuestDataHeaderCli();
        // Same two-entry header shape as CQuestDataHeader, but entry 1 must hold the 11-entry
        // client quest layout.
        var fields = o.UnboxArray();
        Unbox_uint(out x.magicNo, fields[0]);
        Unbox_CQuestDataCli(out x.questData, fields[1]);
    }
    public static void Unbox(out CQuestDataHeaderCli[] x, IDecoded o) {
        var array = o.UnboxArray();
        x = new CQuestDataHeaderCli[array.Length];
        // Decodes a list of client headers, each a two-entry array, in order.
        for (var i = 0; i < array.Length; i++) Unbox_CQuestDataHeaderCli(out x[i], array[i]);
    }
    public static void Unbox_CQuestDataHeaderCli(out CQuestDataHeaderCli x, IDecoded o) {
        x = new CQuestDataHeaderCli();
        var fields = o.UnboxArray();
        Unbox_uint(out x.magicNo, fields[0]);
        // Nested decode into the client quest layout through the named CQuestDataCli method.
        Unbox_CQuestDataCli(out x.questData, fields[1]);
    }
    public static void Unbox_CQuestDataHeaderCli(out CQuestDataHeaderCli[] x, IDecoded o) {
        var array = o.UnboxArray();
        x = new CQuestDataHeaderCli[array.Length];
        // Same element-wise fill as the other array methods. The result length matches the decoded
        // length, and an empty input gives an empty array.
        for (var i = 0; i < array.Length; i++) Unbox_CQuestDataHeaderCli(out x[i], array[i]);
    }
}
}
