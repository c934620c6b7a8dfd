/*
 * Converts each message type here between its typed form and a generic nested-array form. Every
 * Unbox calls UnboxArray on the decoded value and fills the fields by fixed position. Every Box
 * builds an object[] with the fields in that same order, so the position of each field is the
 * contract that both directions must keep. Array overloads are sized from the decoded or source
 * array and convert each element with the type's prefixed single-element helper. Field values are
 * converted by per-type helpers named after the field's type, so nested records such as
 * t_ResultPlayerInfo use their own positional layout inside the outer array.
 */
using System.Linq;

namespace SolteRex
{
public static partial class Boxers
{

/// <summary>
/// The result array takes its length from the decoded array, so an empty decoded array gives an
/// empty result. Each element is decoded on its own by the prefixed single-element helper, and this
/// overload gives the same result as the prefixed array overload below it.
/// </summary>
public static void Unbox(
    out GmsvReplyDungeonRoomEntry[] x,
    IDecoded o)
{
var a = o.UnboxArray();
    x = new GmsvReplyDungeonRoomEntry[a.Length];
    for(int i = 0; i < a.Length; i++)
    {
        // Passing x[i] as the out argument lets the helper write straight into the array slot.
        Unbox_GmsvReplyDungeonRoomEntry(out x[i], a[i]);
    }
}

/// <summary>
/// Only position 0 is read, into result. Any later elements in the decoded array are ignored. A
/// decoded array with no elements makes the a[0] access fail before result is set.
/// </summary>
public static void Unbox_GmsvReplyDungeonRoomEntry(
    out GmsvReplyDungeonRoomEntry x,
    IDecoded o)
{
x = new GmsvReplyDungeonRoomEntry();
var a = o.UnboxArray();
            Unbox_e_ReplyEntryDungeonRoom(out x.result, a[0]);
}

/// <summary>
/// Identical in behaviour to the unprefixed array overload above. Callers can use either name and
/// get the same result.
/// </summary>
public static void Unbox_GmsvReplyDungeonRoomEntry(
    out GmsvReplyDungeonRoomEntry[] x,
    IDecoded o)
{
var a = o.UnboxArray();
    x = new GmsvReplyDungeonRoomEntry[a.Length];
    for(int i = 0; i < a.Length; i++)
    {
        Unbox_GmsvReplyDungeonRoomEntry(out x[i], a[i]);
    }
}


/// <summary>
/// Produces a one-element object[] whose position 0 holds the boxed result. This is the position
/// that the single-element Unbox reads back.
/// </summary>
public static object Box(
    GmsvReplyDungeonRoomEntry x)
{
return new object[]{
Box_e_ReplyEntryDungeonRoom(x.result)
};
}

/// <summary>
/// Elements are boxed through Box_GmsvReplyDungeonRoomEntry, not through the Box overload above it.
/// A change to the unprefixed single-element Box therefore does not affect arrays. A null array
/// makes Select throw ArgumentNullException, and an empty array gives an empty object[].
/// </summary>
public static object Box(
    GmsvReplyDungeonRoomEntry[] x)
{
return x.Select(
    y => Box_GmsvReplyDungeonRoomEntry(y))
    .ToArray();
}

public static object Box_GmsvReplyDungeonRoomEntry(
    GmsvReplyDungeonRoomEntry x)
{
return new object[]{
Box_e_ReplyEntryDungeonRoom(x.result)
};
}

public static object Box_GmsvReplyDungeonRoomEntry(
    GmsvReplyDungeonRoomEntry[] x)
{
return x.Select(
    y => Box_GmsvReplyDungeonRoomEntry(y))
    .ToArray();
}

/// <summary>
/// Reads two positions: 0 into dungeonGroupID and 1 into difficulty. The decoded array needs at
/// least two elements. Swapping these two lines without also swapping the matching Box would put
/// each value into the other field's decoder.
/// </summary>
public static void Unbox(
    out GmsvRequestDungeonRoomAutoSelectEntry x,
    IDecoded o)
{
x = new GmsvRequestDungeonRoomAutoSelectEntry();
var a = o.UnboxArray();
            Unbox_DungeonGroupId(out x.dungeonGroupID, a[0]);
            Unbox_e_DungeonRoomListDifficulty(out x.difficulty, a[1]);
}

public static void Unbox(
    out GmsvRequestDungeonRoomAutoSelectEntry[] x,
    IDecoded o)
{
var a = o.UnboxArray();
    x = new GmsvRequestDungeonRoomAutoSelectEntry[a.Length];
    for(int i = 0; i < a.Length; i++)
    {
        Unbox_GmsvRequestDungeonRoomAutoSelectEntry(out x[i], a[i]);
    }
}

/// <summary>
/// Same two-position layout as the unprefixed Unbox above. Both forms must change together to stay
/// interchangeable.
/// </summary>
public static void Unbox_GmsvRequestDungeonRoomAutoSelectEntry(
    out GmsvRequestDungeonRoomAutoSelectEntry x,
    IDecoded o)
{
x = new GmsvRequestDungeonRoomAutoSelectEntry();
var a = o.UnboxArray();
            Unbox_DungeonGroupId(out x.dungeonGroupID, a[0]);
            Unbox_e_DungeonRoomListDifficulty(out x.difficulty, a[1]);
}

public static void Unbox_GmsvRequestDungeonRoomAutoSelectEntry(
    out GmsvRequestDungeonRoomAutoSelectEntry[] x,
    IDecoded o)
{
var a = o.UnboxArray();
    x = new GmsvRequestDungeonRoomAutoSelectEntry[a.Length];
    for(int i = 0; i < a.Length; i++)
    {
        Unbox_GmsvRequestDungeonRoomAutoSelectEntry(out x[i], a[i]);
    }
}


/// <summary>
/// For example, an entry with a group id and a difficulty boxes to a two-element array, [boxed id,
/// boxed difficulty]. Unbox then reads a[0] as the id and a[1] as the difficulty, which gives the
/// same entry back.
/// </summary>
public static object Box(
    GmsvRequestDungeonRoomAutoSelectEntry x)
{
return new object[]{
Box_DungeonGroupId(x.dungeonGroupID),
Box_e_DungeonRoomListDifficulty(x.difficulty)
};
}

/// <summary>
/// Each element becomes its own two-element object[], so the result is an array of pairs, one per
/// entry, in source order.
/// </summary>
public static object Box(
    GmsvRequestDungeonRoomAutoSelectEntry[] x)
{
return x.Select(
    y => Box_GmsvRequestDungeonRoomAutoSelectEntry(y))
    .ToArray();
}

public static object Box_GmsvRequestDungeonRoomAutoSelectEntry(
    GmsvRequestDungeonRoomAutoSelectEntry x)
{
return new object[]{
Box_DungeonGroupId(x.dungeonGroupID),
Box_e_DungeonRoomListDifficulty(x.difficulty)
};
}

public static object Box_GmsvRequestDungeonRoomAutoSelectEntry(
    GmsvRequestDungeonRoomAutoSelectEntry[] x)
{
return x.Select(
    y => Box_GmsvRequestDungeonRoomAutoSelectEntry(y))
    .ToArray();
}

/// <summary>
/// Has the same one-field layout as GmsvReplyDungeonRoomEntry, and result is decoded by the same
/// e_ReplyEntryDungeonRoom helper. The two stay separate types, so each has its own set of
/// overloads.
/// </summary>
public static void Unbox(
    out GmsvReplyDungeonRoomAutoSelectEntry x,
    IDecoded o)
{
x = new GmsvReplyDungeonRoomAutoSelectEntry();
var a = o.UnboxArray();
            Unbox_e_ReplyEntryDungeonRoom(out x.result, a[0]);
}

public static void Unbox(
    out GmsvReplyDungeonRoomAutoSelectEntry[] x,
    IDecoded o)
{
var a = o.UnboxArray();
    x = new GmsvReplyDungeonRoomAutoSelectEntry[a.Length];
    for(int i = 0; i < a.Length; i++)
    {
        Unbox_GmsvReplyDungeonRoomAutoSelectEntry(out x[i], a[i]);
    }
}

public static void Unbox_GmsvReplyDungeonRoomAutoSelectEntry(
    out GmsvReplyDungeonRoomAutoSelectEntry x,
    IDecoded o)
{
x = new GmsvReplyDungeonRoomAutoSelectEntry();
var a = o.UnboxArray();
            Unbox_e_ReplyEntryDungeonRoom(out x.result, a[0]);
}

public static void Unbox_GmsvReplyDungeonRoomAutoSelectEntry(
    out GmsvReplyDungeonRoomAutoSelectEntry[] x,
    IDecoded o)
{
var a = o.UnboxArray();
    x = new GmsvReplyDungeonRoomAutoSelectEntry[a.Length];
    for(int i = 0; i < a.Length; i++)
    {
        Unbox_GmsvReplyDungeonRoomAutoSelectEntry(out x[i], a[i]);
    }
}


/// <summary>
/// Position 0 holds the boxed result, matching the a[0] read in both single-element Unbox forms of
/// this type.
/// </summary>
public static object Box(
    GmsvReplyDungeonRoomAutoSelectEntry x)
{
return new object[]{
Box_e_ReplyEntryDungeonRoom(x.result)
};
}

public static object Box(
    GmsvReplyDungeonRoomAutoSelectEntry[] x)
{
return x.Select(
    y => Box_GmsvReplyDungeonRoomAutoSelectEntry(y))
    .ToArray();
}

public static object Box_GmsvReplyDungeonRoomAutoSelectEntry(
    GmsvReplyDungeonRoomAutoSelectEntry x)
{
return new object[]{
Box_e_ReplyEntryDungeonRoom(x.result)
};
}

public static object Box_GmsvReplyDungeonRoomAutoSelectEntry(
    GmsvReplyDungeonRoomAutoSelectEntry[] x)
{
return x.Select(
    y => Box_GmsvReplyDungeonRoomAutoSelectEntry(y))
    .ToArray();
}

/// <summary>
/// This type has no fields. The decoded array is fetched but never read, so any element count is
/// accepted and nothing from it reaches x.
/// </summary>
public static void Unbox(
    out GmsvRequestDungeonRoomCount x,
    IDecoded o)
{
x = new GmsvRequestDungeonRoomCount();
var a = o.UnboxArray();
}

public static void Unbox(
    out GmsvRequestDungeonRoomCount[] x,
    IDecoded o)
{
var a = o.UnboxArray();
    x = new GmsvRequestDungeonRoomCount[a.Length];
    for(int i = 0; i < a.Length; i++)
    {
        Unbox_GmsvRequestDungeonRoomCount(out x[i], a[i]);
    }
}

public static void Unbox_GmsvRequestDungeonRoomCount(
    out GmsvRequestDungeonRoomCount x,
    IDecoded o)
{
x = new GmsvRequestDungeonRoomCount();
var a = o.UnboxArray();
}

public static void Unbox_GmsvRequestDungeonRoomCount(
    out GmsvRequestDungeonRoomCount[] x,
    IDecoded o)
{
var a = o.UnboxArray();
    x = new GmsvRequestDungeonRoomCount[a.Length];
    for(int i = 0; i < a.Length; i++)
    {
        Unbox_GmsvRequestDungeonRoomCount(out x[i], a[i]);
    }
}


/// <summary>
/// Returns an empty object[]. Unbox accepts this because it reads no positions, so a round trip
/// gives a fresh default instance.
/// </summary>
public static object Box(
    GmsvRequestDungeonRoomCount x)
{
return new object[]{
};
}

public static object Box(
    GmsvRequestDungeonRoomCount[] x)
{
return x.Select(
    y => Box_GmsvRequestDungeonRoomCount(y))
    .ToArray();
}

public static object Box_GmsvRequestDungeonRoomCount(
    GmsvRequestDungeonRoomCount x)
{
return new object[]{
};
}

public static object Box_GmsvRequestDungeonRoomCount(
    GmsvRequestDungeonRoomCount[] x)
{
return x.Select(
    y => Box_GmsvRequestDungeonRoomCount(y))
    .ToArray();
}

/// <summary>
/// Position 0 goes into dungeonRoomCount through the DungeonRoomCount helper, and any further
/// elements are ignored.
/// </summary>
public static void Unbox(
    out GmsvReplyDungeonRoomCount x,
    IDecoded o)
{
x = new GmsvReplyDungeonRoomCount();
var a = o.UnboxArray();
            Unbox_DungeonRoomCount(out x.dungeonRoomCount, a[0]);
}

public static void Unbox(
    out GmsvReplyDungeonRoomCount[] x,
    IDecoded o)
{
var a = o.UnboxArray();
    x = new GmsvReplyDungeonRoomCount[a.Length];
    for(int i = 0; i < a.Length; i++)
    {
        Unbox_GmsvReplyDungeonRoomCount(out x[i], a[i]);
    }
}

public static void Unbox_GmsvReplyDungeonRoomCount(
    out GmsvReplyDungeonRoomCount x,
    IDecoded o)
{
x = new GmsvReplyDungeonRoomCount();
var a = o.UnboxArray();
            Unbox_DungeonRoomCount(out x.dungeonRoomCount, a[0]);
}

public static void Unbox_GmsvReplyDungeonRoomCount(
    out GmsvReplyDungeonRoomCount[] x,
    IDecoded o)
{
var a = o.UnboxArray();
    x = new GmsvReplyDungeonRoomCount[a.Length];
    for(int i = 0; i < a.Length; i++)
    {
        Unbox_GmsvReplyDungeonRoomCount(out x[i], a[i]);
    }
}


/// <summary>
/// A one-element array whose position 0 matches the read in both Unbox forms of
/// GmsvReplyDungeonRoomCount.
/// </summary>
public static object Box(
    GmsvReplyDungeonRoomCount x)
{
return new object[]{
Box_DungeonRoomCount(x.dungeonRoomCount)
};
}

public static object Box(
    GmsvReplyDungeonRoomCount[] x)
{
return x.Select(
    y => Box_GmsvReplyDungeonRoomCount(y))
    .ToArray();
}

public static object Box_GmsvReplyDungeonRoomCount(
    GmsvReplyDungeonRoomCount x)
{
return new object[]{
Box_DungeonRoomCount(x.dungeonRoomCount)
};
}

public static object Box_GmsvReplyDungeonRoomCount(
    GmsvReplyDungeonRoomCount[] x)
{
return x.Select(
    y => Box_GmsvReplyDungeonRoomCount(y))
    .ToArray();
}

/// <summary>
/// Position 0 goes into passNumber through the MatchingPassNumber helper. The decoded array must
/// not be empty.
/// </summary>
public static void Unbox(
    out GmsvCurrentDungeonRoomPassNumber x,
    IDecoded o)
{
x = new GmsvCurrentDungeonRoomPassNumber();
var a = o.UnboxArray();
            Unbox_MatchingPassNumber(out x.passNumber, a[0]);
}

public static void Unbox(
    out GmsvCurrentDungeonRoomPassNumber[] x,
    IDecoded o)
{
var a = o.UnboxArray();
    x = new GmsvCurrentDungeonRoomPassNumber[a.Length];
    for(int i = 0; i < a.Length; i++)
    {
        Unbox_GmsvCurrentDungeonRoomPassNumber(out x[i], a[i]);
    }
}

public static void Unbox_GmsvCurrentDungeonRoomPassNumber(
    out GmsvCurrentDungeonRoomPassNumber x,
    IDecoded o)
{
x = new GmsvCurrentDungeonRoomPassNumber();
var a = o.UnboxArray();
            Unbox_MatchingPassNumber(out x.passNumber, a[0]);
}

public static void Unbox_GmsvCurrentDungeonRoomPassNumber(
    out GmsvCurrentDungeonRoomPassNumber[] x,
    IDecoded o)
{
var a = o.UnboxArray();
    x = new GmsvCurrentDungeonRoomPassNumber[a.Length];
    for(int i = 0; i < a.Length; i++)
    {
        Unbox_GmsvCurrentDungeonRoomPassNumber(out x[i], a[i]);
    }
}


/// <summary>
/// The boxed passNumber sits at position 0, where Unbox reads it back.
/// </summary>
public static object Box(
    GmsvCurrentDungeonRoomPassNumber x)
{
return new object[]{
Box_MatchingPassNumber(x.passNumber)
};
}

public static object Box(
    GmsvCurrentDungeonRoomPassNumber[] x)
{
return x.Select(
    y => Box_GmsvCurrentDungeonRoomPassNumber(y))
    .ToArray();
}

public static object Box_GmsvCurrentDungeonRoomPassNumber(
    GmsvCurrentDungeonRoomPassNumber x)
{
return new object[]{
Box_MatchingPassNumber(x.passNumber)
};
}

public static object Box_GmsvCurrentDungeonRoomPassNumber(
    GmsvCurrentDungeonRoomPassNumber[] x)
{
return x.Select(
    y => Box_GmsvCurrentDungeonRoomPassNumber(y))
    .ToArray();
}

/// <summary>
/// Position 0 is decoded as an unsigned integer into id. Decoding a negative or out-of-range number
/// depends on Unbox_uint.
/// </summary>
public static void Unbox(
    out GmsvRequestSendBannerLog x,
    IDecoded o)
{
x = new GmsvRequestSendBannerLog();
var a = o.UnboxArray();
            Unbox_uint(out x.id, a[0]);
}

public static void Unbox(
    out GmsvRequestSendBannerLog[] x,
    IDecoded o)
{
var a = o.UnboxArray();
    x = new GmsvRequestSendBannerLog[a.Length];
    for(int i = 0; i < a.Length; i++)
    {
        Unbox_GmsvRequestSendBannerLog(out x[i], a[i]);
    }
}

public static void Unbox_GmsvRequestSendBannerLog(
    out GmsvRequestSendBannerLog x,
    IDecoded o)
{
x = new GmsvRequestSendBannerLog();
var a = o.UnboxArray();
            Unbox_uint(out x.id, a[0]);
}

public static void Unbox_GmsvRequestSendBannerLog(
    out GmsvRequestSendBannerLog[] x,
    IDecoded o)
{
var a = o.UnboxArray();
    x = new GmsvRequestSendBannerLog[a.Length];
    for(int i = 0; i < a.Length; i++)
    {
        Unbox_GmsvRequestSendBannerLog(out x[i], a[i]);
    }
}


/// <summary>
/// Position 0 holds id boxed by Box_uint, which is the counterpart of the Unbox_uint read above.
/// </summary>
public static object Box(
    GmsvRequestSendBannerLog x)
{
return new object[]{
Box_uint(x.id)
};
}

public static object Box(
    GmsvRequestSendBannerLog[] x)
{
return x.Select(
    y => Box_GmsvRequestSendBannerLog(y))
    .ToArray();
}

public static object Box_GmsvRequestSendBannerLog(
    GmsvRequestSendBannerLog x)
{
return new object[]{
Box_uint(x.id)
};
}

public static object Box_GmsvRequestSendBannerLog(
    GmsvRequestSendBannerLog[] x)
{
return x.Select(
    y => Box_GmsvRequestSendBannerLog(y))
    .ToArray();
}

/// <summary>
/// Reads five positions in order: level, name, class, character UID and guild id. The decoded array
/// needs at least five elements. GmsvResultInfo uses this same layout for each nested player
/// record.
/// </summary>
public static void Unbox(
    out t_ResultPlayerInfo x,
    IDecoded o)
{
x = new t_ResultPlayerInfo();
var a = o.UnboxArray();
            Unbox_CharacterLevel(out x.m_lv, a[0]);
            Unbox_string(out x.m_name, a[1]);
            Unbox_e_Class(out x.m_class, a[2]);
            Unbox_CharacterUID(out x.m_cuid, a[3]);
            Unbox_GuildID(out x.m_guildId, a[4]);
}

public static void Unbox(
    out t_ResultPlayerInfo[] x,
    IDecoded o)
{
var a = o.UnboxArray();
    x = new t_ResultPlayerInfo[a.Length];
    for(int i = 0; i < a.Length; i++)
    {
        Unbox_t_ResultPlayerInfo(out x[i], a[i]);
    }
}

/// <summary>
/// Has the same five-position layout as the unprefixed Unbox above. GmsvResultInfo calls this
/// prefixed form, so it is the one that nested records rely on.
/// </summary>
public static void Unbox_t_ResultPlayerInfo(
    out t_ResultPlayerInfo x,
    IDecoded o)
{
x = new t_ResultPlayerInfo();
var a = o.UnboxArray();
            Unbox_CharacterLevel(out x.m_lv, a[0]);
            Unbox_string(out x.m_name, a[1]);
            Unbox_e_Class(out x.m_class, a[2]);
            Unbox_CharacterUID(out x.m_cuid, a[3]);
            Unbox_GuildID(out x.m_guildId, a[4]);
}

public static void Unbox_t_ResultPlayerInfo(
    out t_ResultPlayerInfo[] x,
    IDecoded o)
{
var a = o.UnboxArray();
    x = new t_ResultPlayerInfo[a.Length];
    for(int i = 0; i < a.Length; i++)
    {
        Unbox_t_ResultPlayerInfo(out x[i], a[i]);
    }
}


/// <summary>
/// For example, a player record boxes to [level, name, class, cuid, guildId]. Unbox reads a[0]
/// through a[4] in exactly that order. Adding a field means appending it at the same new index in
/// both Box forms and both Unbox forms.
/// </summary>
public static object Box(
    t_ResultPlayerInfo x)
{
return new object[]{
Box_CharacterLevel(x.m_lv),
Box_string(x.m_name),
Box_e_Class(x.m_class),
Box_CharacterUID(x.m_cuid),
Box_GuildID(x.m_guildId)
};
}

public static object Box(
    t_ResultPlayerInfo[] x)
{
return x.Select(
    y => Box_t_ResultPlayerInfo(y))
    .ToArray();
}

/// <summary>
/// The field order must match the unprefixed Box above and both Unbox forms, since array boxing
/// calls only this form.
/// </summary>
public static object Box_t_ResultPlayerInfo(
    t_ResultPlayerInfo x)
{
return new object[]{
Box_CharacterLevel(x.m_lv),
Box_string(x.m_name),
Box_e_Class(x.m_class),
Box_CharacterUID(x.m_cuid),
Box_GuildID(x.m_guildId)
};
}

public static object Box_t_ResultPlayerInfo(
    t_ResultPlayerInfo[] x)
{
return x.Select(
    y => Box_t_ResultPlayerInfo(y))
    .ToArray();
}

/// <summary>
/// Like GmsvClosedResultWindow and GmsvWaitByLeaderInDungeon below it, this type carries no fields.
/// The decoded array is fetched and left unread, and Box emits an empty object[].
/// </summary>
public static void Unbox(
    out GmsvOpenResultWindowRequest x,
    IDecoded o)
{
x = new GmsvOpenResultWindowRequest();
var a = o.UnboxArray();
}

public static void Unbox(
    out GmsvOpenResultWindowRequest[] x,
    IDecoded o)
{
var a = o.UnboxArray();
    x = new GmsvOpenResultWindowRequest[a.Length];
    for(int i = 0; i < a.Length; i++)
    {
        Unbox_GmsvOpenResultWindowRequest(out x[i], a[i]);
    }
}

public static void Unbox_GmsvOpenResultWindowRequest(
    out GmsvOpenResultWindowRequest x,
    IDecoded o)
{
x = new GmsvOpenResultWindowRequest();
var a = o.UnboxArray();
}

public static void Unbox_GmsvOpenResultWindowRequest(
    out GmsvOpenResultWindowRequest[] x,
    IDecoded o)
{
var a = o.UnboxArray();
    x = new GmsvOpenResultWindowRequest[a.Length];
    for(int i = 0; i < a.Length; i++)
    {
        Unbox_GmsvOpenResultWindowRequest(out x[i], a[i]);
    }
}


/// <summary>
/// An empty array. A list of these boxes to an array of empty arrays, one per element, so the
/// element count is kept.
/// </summary>
public static object Box(
    GmsvOpenResultWindowRequest x)
{
return new object[]{
};
}

public static object Box(
    GmsvOpenResultWindowRequest[] x)
{
return x.Select(
    y => Box_GmsvOpenResultWindowRequest(y))
    .ToArray();
}

public static object Box_GmsvOpenResultWindowRequest(
    GmsvOpenResultWindowRequest x)
{
return new object[]{
};
}

public static object Box_GmsvOpenResultWindowRequest(
    GmsvOpenResultWindowRequest[] x)
{
return x.Select(
    y => Box_GmsvOpenResultWindowRequest(y))
    .ToArray();
}

/// <summary>
/// No positions are read. The decoded value only needs to support UnboxArray.
/// </summary>
public static void Unbox(
    out GmsvClosedResultWindow x,
    IDecoded o)
{
x = new GmsvClosedResultWindow();
var a = o.UnboxArray();
}

public static void Unbox(
    out GmsvClosedResultWindow[] x,
    IDecoded o)
{
var a = o.UnboxArray();
    x = new GmsvClosedResultWindow[a.Length];
    for(int i = 0; i < a.Length; i++)
    {
        Unbox_GmsvClosedResultWindow(out x[i], a[i]);
    }
}

public static void Unbox_GmsvClosedResultWindow(
    out GmsvClosedResultWindow x,
    IDecoded o)
{
x = new GmsvClosedResultWindow();
var a = o.UnboxArray();
}

public static void Unbox_GmsvClosedResultWindow(
    out GmsvClosedResultWindow[] x,
    IDecoded o)
{
var a = o.UnboxArray();
    x = new GmsvClosedResultWindow[a.Length];
    for(int i = 0; i < a.Length; i++)
    {
        Unbox_GmsvClosedResultWindow(out x[i], a[i]);
    }
}


public static object Box(
    GmsvClosedResultWindow x)
{
return new object[]{
};
}

public static object Box(
    GmsvClosedResultWindow[] x)
{
return x.Select(
    y => Box_GmsvClosedResultWindow(y))
    .ToArray();
}

public static object Box_GmsvClosedResultWindow(
    GmsvClosedResultWindow x)
{
return new object[]{
};
}

public static object Box_GmsvClosedResultWindow(
    GmsvClosedResultWindow[] x)
{
return x.Select(
    y => Box_GmsvClosedResultWindow(y))
    .ToArray();
}

/// <summary>
/// The same no-field pattern: x is a new default instance whatever the decoded array holds.
/// </summary>
public static void Unbox(
    out GmsvWaitByLeaderInDungeon x,
    IDecoded o)
{
x = new GmsvWaitByLeaderInDungeon();
var a = o.UnboxArray();
}

public static void Unbox(
    out GmsvWaitByLeaderInDungeon[] x,
    IDecoded o)
{
var a = o.UnboxArray();
    x = new GmsvWaitByLeaderInDungeon[a.Length];
    for(int i = 0; i < a.Length; i++)
    {
        Unbox_GmsvWaitByLeaderInDungeon(out x[i], a[i]);
    }
}

public static void Unbox_GmsvWaitByLeaderInDungeon(
    out GmsvWaitByLeaderInDungeon x,
    IDecoded o)
{
x = new GmsvWaitByLeaderInDungeon();
var a = o.UnboxArray();
}

public static void Unbox_GmsvWaitByLeaderInDungeon(
    out GmsvWaitByLeaderInDungeon[] x,
    IDecoded o)
{
var a = o.UnboxArray();
    x = new GmsvWaitByLeaderInDungeon[a.Length];
    for(int i = 0; i < a.Length; i++)
    {
        Unbox_GmsvWaitByLeaderInDungeon(out x[i], a[i]);
    }
}


/// <summary>
/// Returns an empty object[], which the matching Unbox accepts because it reads no positions.
/// </summary>
public static object Box(
    GmsvWaitByLeaderInDungeon x)
{
return new object[]{
};
}

public static object Box(
    GmsvWaitByLeaderInDungeon[] x)
{
return x.Select(
    y => Box_GmsvWaitByLeaderInDungeon(y))
    .ToArray();
}

public static object Box_GmsvWaitByLeaderInDungeon(
    GmsvWaitByLeaderInDungeon x)
{
return new object[]{
};
}

public static object Box_GmsvWaitByLeaderInDungeon(
    GmsvWaitByLeaderInDungeon[] x)
{
return x.Select(
    y => Box_GmsvWaitByLeaderInDungeon(y))
    .ToArray();
}

/// <summary>
/// Reads twelve fixed positions, 0 to 11, so the decoded array needs at least twelve elements.
/// Positions 3 and 5 each hold a nested five-element player record.
/// </summary>
public static void Unbox(
    out GmsvResultInfo x,
    IDecoded o)
{
x = new GmsvResultInfo();
var a = o.UnboxArray();
            Unbox_MilliSeconds(out x.m_clearTime, a[0]);
            Unbox_e_MissionClearRank(out x.m_clearRank, a[1]);
            Unbox_GuildPoint(out x.m_clearPoint, a[2]);
            // The player with the most damage is decoded from its own nested array through
            // Unbox_t_ResultPlayerInfo, and the damage value follows at position 4.
            Unbox_t_ResultPlayerInfo(out x.m_maxDamagePlayer, a[3]);
            Unbox_int(out x.m_maxDamage, a[4]);
            // Position 5 holds the second nested player record, and its kill count follows at
            // position 6, which mirrors the damage pair at 3 and 4.
            Unbox_t_ResultPlayerInfo(out x.m_maxKillPlayer, a[5]);
            Unbox_int(out x.m_maxKill, a[6]);
            Unbox_uint(out x.m_rewardMoney, a[7]);
            // Position 8 is handed to the t_Commodity helper, and the layout inside it is whatever
            // that helper defines.
            Unbox_t_Commodity(out x.m_rewards, a[8]);
            Unbox_bool(out x.m_getFirstReward, a[9]);
            // Both hasWaveCount and waveCount are read unconditionally. Positions 10 and 11 must
            // therefore be present even when the flag is false, and waveCount is decoded whatever
            // the flag says.
            Unbox_bool(out x.hasWaveCount, a[10]);
            Unbox_int(out x.waveCount, a[11]);
}

/// <summary>
/// Decodes each element of the outer array as a full twelve-position result record. A short element
/// anywhere stops decoding at that element.
/// </summary>
public static void Unbox(
    out GmsvResultInfo[] x,
    IDecoded o)
{
var a = o.UnboxArray();
    x = new GmsvResultInfo[a.Length];
    for(int i = 0; i < a.Length; i++)
    {
        Unbox_GmsvResultInfo(out x[i], a[i]);
    }
}
}
}
