/*
 * Converts guild-related records to and from a positional form. Each Box method turns one record
 * into an object array whose element order is its layout. Each Unbox method reads a decoded value
 * through IDecoded.UnboxArray and assigns fields by fixed index. Field values pass through
 * per-type Box_ and Unbox_ helpers of the partial Boxers class, so nested records and identifiers
 * are converted recursively. Every record has single and array forms, most under both a plain
 * overload chosen by static type and a type-suffixed name, and both give the same layout. Boxing
 * and unboxing a type round-trip only while their index orders match.
 */
using System.Linq;

namespace SolteRex
{
public static partial class Boxers
{
/// <summary>
/// Reads a twelve-element decoded array into a new t_GuildInfo, taking each field from the position
/// Box_t_GuildInfo writes it to; elements past index 11 are ignored, and a shorter array cannot
/// fill the record.
/// </summary>
public static void Unbox_t_GuildInfo(out t_GuildInfo x, IDecoded o)
{
    // The record is created before any field is passed by out, because each Unbox_ helper writes
    // straight into a field of x.
    x = new t_GuildInfo();
    // One UnboxArray call supplies all the elements, which are then read purely by position.
    var a = o.UnboxArray();
    Unbox_GuildID(out x.guildID, a[0]);
    Unbox_CharacterUID(out x.masterID, a[1]);
    Unbox_uint(out x.memberNum, a[2]);
    Unbox_uint(out x.memberMaxNum, a[3]);
    // The three experience values share the GuildExp codec at positions 4, 5 and 6; swapping two
    // here without the same swap in both Box methods would silently exchange their values instead
    // of failing.
    Unbox_GuildExp(out x.guildExp, a[4]);
    Unbox_GuildExp(out x.needNextLevelUpExp, a[5]);
    Unbox_GuildExp(out x.prevLevelExp, a[6]);
    Unbox_GuildPoint(out x.guildPoint, a[7]);
    Unbox_GuildLevel(out x.guildLevel, a[8]);
    Unbox_string(out x.guildName, a[9]);
    Unbox_string(out x.introduction, a[10]);
    // firstGuild closes the layout at index 11; a field appended after it would leave the indexes
    // of the earlier twelve unchanged.
    Unbox_bool(out x.firstGuild, a[11]);
}

/// <summary>
/// Builds a t_GuildInfo array as long as the decoded array and fills each slot with the
/// single-record overload; a decoded array of three entries yields t_GuildInfo[3] with x[0] from
/// a[0], and an empty one yields an empty array.
/// </summary>
public static void Unbox_t_GuildInfo(out t_GuildInfo[] x, IDecoded o)
{
    var a = o.UnboxArray();
    x = new t_GuildInfo[a.Length];
    for (int n = 0; n < a.Length; n++)
    {
        // Passing x[n] by out lets the single-record overload write its new record directly into
        // the array slot.
        Unbox_t_GuildInfo(out x[n], a[n]);
    }
}

/// <summary>
/// Produces the same twelve-element layout as Box_t_GuildInfo and is picked when the argument is
/// statically a t_GuildInfo, so a change to the field order must be made here, in Box_t_GuildInfo
/// and in Unbox_t_GuildInfo together.
/// </summary>
public static object Box(t_GuildInfo x)
{
    return new object[]
    {
        Box_GuildID(x.guildID),
        Box_CharacterUID(x.masterID),
        Box_uint(x.memberNum),
        Box_uint(x.memberMaxNum),
        Box_GuildExp(x.guildExp),
        Box_GuildExp(x.needNextLevelUpExp),
        Box_GuildExp(x.prevLevelExp),
        Box_GuildPoint(x.guildPoint),
        Box_GuildLevel(x.guildLevel),
        Box_string(x.guildName),
        Box_string(x.introduction),
        Box_bool(x.firstGuild)
    };
}

/// <summary>
/// Maps each record through Box_t_GuildInfo into an array of object arrays, one per record in input
/// order; Enumerable.Select throws ArgumentNullException when x is null, and an empty input gives
/// an empty array.
/// </summary>
public static object Box(t_GuildInfo[] x)
{
    // ToArray forces evaluation here, so the result holds boxed values rather than a deferred
    // query over x.
    return x.Select(y => Box_t_GuildInfo(y)).ToArray();
}

/// <summary>
/// Type-suffixed twin of Box(t_GuildInfo), called for each element by both array overloads.
/// </summary>
public static object Box_t_GuildInfo(t_GuildInfo x)
{
    return new object[]
    {
        Box_GuildID(x.guildID),
        Box_CharacterUID(x.masterID),
        Box_uint(x.memberNum),
        Box_uint(x.memberMaxNum),
        Box_GuildExp(x.guildExp),
        Box_GuildExp(x.needNextLevelUpExp),
        Box_GuildExp(x.prevLevelExp),
        Box_GuildPoint(x.guildPoint),
        Box_GuildLevel(x.guildLevel),
        Box_string(x.guildName),
        Box_string(x.introduction),
        Box_bool(x.firstGuild)
    };
}

/// <summary>
/// Does the same as Box(t_GuildInfo[]) under the type-suffixed name.
/// </summary>
public static object Box_t_GuildInfo(t_GuildInfo[] x)
{
    return x.Select(y => Box_t_GuildInfo(y)).ToArray();
}

/// <summary>
/// Reads the two-element bonus layout, a uint stamina at 0 and a float synthesize at 1. A record
/// with stamina 5 and synthesize 1.5 boxes to { Box_uint(5), Box_float(1.5f) } and reads back to
/// those values as long as the helper codecs round-trip.
/// </summary>
public static void Unbox(out t_GuildBonusInfo x, IDecoded o)
{
    x = new t_GuildBonusInfo();
    var a = o.UnboxArray();
    Unbox_uint(out x.stamina, a[0]);
    Unbox_float(out x.synthesize, a[1]);
}

/// <summary>
/// Each element goes to Unbox_t_GuildBonusInfo rather than to the plain Unbox overload, so both
/// single-record readers must stay in step.
/// </summary>
public static void Unbox(out t_GuildBonusInfo[] x, IDecoded o)
{
    var a = o.UnboxArray();
    x = new t_GuildBonusInfo[a.Length];
    for (int n = 0; n < a.Length; n++)
    {
        Unbox_t_GuildBonusInfo(out x[n], a[n]);
    }
}

/// <summary>
/// Reads the same two positions as Unbox(out t_GuildBonusInfo); both array overloads call this one.
/// </summary>
public static void Unbox_t_GuildBonusInfo(out t_GuildBonusInfo x, IDecoded o)
{
    x = new t_GuildBonusInfo();
    var a = o.UnboxArray();
    Unbox_uint(out x.stamina, a[0]);
    Unbox_float(out x.synthesize, a[1]);
}

public static void Unbox_t_GuildBonusInfo(out t_GuildBonusInfo[] x, IDecoded o)
{
    var a = o.UnboxArray();
    x = new t_GuildBonusInfo[a.Length];
    for (int n = 0; n < a.Length; n++)
    {
        Unbox_t_GuildBonusInfo(out x[n], a[n]);
    }
}

/// <summary>
/// Writes stamina before synthesize, matching indexes 0 and 1 read by both unbox overloads.
/// </summary>
public static object Box(t_GuildBonusInfo x)
{
    return new object[]
    {
        Box_uint(x.stamina),
        Box_float(x.synthesize)
    };
}

public static object Box(t_GuildBonusInfo[] x)
{
    return x.Select(y => Box_t_GuildBonusInfo(y)).ToArray();
}

public static object Box_t_GuildBonusInfo(t_GuildBonusInfo x)
{
    return new object[]
    {
        Box_uint(x.stamina),
        Box_float(x.synthesize)
    };
}

public static object Box_t_GuildBonusInfo(t_GuildBonusInfo[] x)
{
    return x.Select(y => Box_t_GuildBonusInfo(y)).ToArray();
}

/// <summary>
/// Reads a member entry from two positions, the character UID at 0 and the online flag at 1.
/// </summary>
public static void Unbox(out t_GuildMemberInfo x, IDecoded o)
{
    x = new t_GuildMemberInfo();
    var a = o.UnboxArray();
    Unbox_CharacterUID(out x.characterUID, a[0]);
    Unbox_bool(out x.online, a[1]);
}

public static void Unbox(out t_GuildMemberInfo[] x, IDecoded o)
{
    var a = o.UnboxArray();
    x = new t_GuildMemberInfo[a.Length];
    for (int n = 0; n < a.Length; n++)
    {
        Unbox_t_GuildMemberInfo(out x[n], a[n]);
    }
}

/// <summary>
/// Same two-position read as the plain overload; the array overloads rely on this name.
/// </summary>
public static void Unbox_t_GuildMemberInfo(out t_GuildMemberInfo x, IDecoded o)
{
    x = new t_GuildMemberInfo();
    var a = o.UnboxArray();
    Unbox_CharacterUID(out x.characterUID, a[0]);
    Unbox_bool(out x.online, a[1]);
}

public static void Unbox_t_GuildMemberInfo(out t_GuildMemberInfo[] x, IDecoded o)
{
    var a = o.UnboxArray();
    x = new t_GuildMemberInfo[a.Length];
    for (int n = 0; n < a.Length; n++)
    {
        Unbox_t_GuildMemberInfo(out x[n], a[n]);
    }
}

/// <summary>
/// Emits characterUID then online; that pair is the whole layout, so a decoded array of length two
/// is enough to read it back.
/// </summary>
public static object Box(t_GuildMemberInfo x)
{
    return new object[]
    {
        Box_CharacterUID(x.characterUID),
        Box_bool(x.online)
    };
}

public static object Box(t_GuildMemberInfo[] x)
{
    return x.Select(y => Box_t_GuildMemberInfo(y)).ToArray();
}

public static object Box_t_GuildMemberInfo(t_GuildMemberInfo x)
{
    return new object[]
    {
        Box_CharacterUID(x.characterUID),
        Box_bool(x.online)
    };
}

public static object Box_t_GuildMemberInfo(t_GuildMemberInfo[] x)
{
    return x.Select(y => Box_t_GuildMemberInfo(y)).ToArray();
}

/// <summary>
/// Reads an application entry from three positions: character UID, ServerTime date and message
/// string.
/// </summary>
public static void Unbox(out t_ApplyInfo x, IDecoded o)
{
    x = new t_ApplyInfo();
    var a = o.UnboxArray();
    Unbox_CharacterUID(out x.characterUID, a[0]);
    // The date goes through the ServerTime codec, so its boxed form is decided by that helper, not
    // by this method.
    Unbox_ServerTime(out x.date, a[1]);
    Unbox_string(out x.message, a[2]);
}

public static void Unbox(out t_ApplyInfo[] x, IDecoded o)
{
    var a = o.UnboxArray();
    x = new t_ApplyInfo[a.Length];
    for (int n = 0; n < a.Length; n++)
    {
        Unbox_t_ApplyInfo(out x[n], a[n]);
    }
}

public static void Unbox_t_ApplyInfo(out t_ApplyInfo x, IDecoded o)
{
    x = new t_ApplyInfo();
    var a = o.UnboxArray();
    Unbox_CharacterUID(out x.characterUID, a[0]);
    Unbox_ServerTime(out x.date, a[1]);
    Unbox_string(out x.message, a[2]);
}

public static void Unbox_t_ApplyInfo(out t_ApplyInfo[] x, IDecoded o)
{
    var a = o.UnboxArray();
    x = new t_ApplyInfo[a.Length];
    for (int n = 0; n < a.Length; n++)
    {
        Unbox_t_ApplyInfo(out x[n], a[n]);
    }
}

/// <summary>
/// Writes UID, date and message at indexes 0 to 2, the order both unbox overloads read.
/// </summary>
public static object Box(t_ApplyInfo x)
{
    return new object[]
    {
        Box_CharacterUID(x.characterUID),
        Box_ServerTime(x.date),
        Box_string(x.message)
    };
}

public static object Box(t_ApplyInfo[] x)
{
    return x.Select(y => Box_t_ApplyInfo(y)).ToArray();
}

public static object Box_t_ApplyInfo(t_ApplyInfo x)
{
    return new object[]
    {
        Box_CharacterUID(x.characterUID),
        Box_ServerTime(x.date),
        Box_string(x.message)
    };
}

public static object Box_t_ApplyInfo(t_ApplyInfo[] x)
{
    return x.Select(y => Box_t_ApplyInfo(y)).ToArray();
}

/// <summary>
/// Reads seven positions for a history entry; the member state at 1 uses the e_GuildMemberState
/// helper and the message identifier at 3 the MessageDataId codec.
/// </summary>
public static void Unbox(out t_ActionHistoryInfo x, IDecoded o)
{
    x = new t_ActionHistoryInfo();
    var a = o.UnboxArray();
    Unbox_CharacterUID(out x.characterUID, a[0]);
    Unbox_e_GuildMemberState(out x.characterState, a[1]);
    Unbox_ServerTime(out x.date, a[2]);
    Unbox_MessageDataId(out x.messageID, a[3]);
    // values, fourccs and multiIDs at positions 4 to 6 each pass through the scalar helper for
    // int, string and uint, so each of those positions holds one such value.
    Unbox_int(out x.values, a[4]);
    Unbox_string(out x.fourccs, a[5]);
    Unbox_uint(out x.multiIDs, a[6]);
}

public static void Unbox(out t_ActionHistoryInfo[] x, IDecoded o)
{
    var a = o.UnboxArray();
    x = new t_ActionHistoryInfo[a.Length];
    for (int n = 0; n < a.Length; n++)
    {
        Unbox_t_ActionHistoryInfo(out x[n], a[n]);
    }
}

public static void Unbox_t_ActionHistoryInfo(out t_ActionHistoryInfo x, IDecoded o)
{
    x = new t_ActionHistoryInfo();
    var a = o.UnboxArray();
    Unbox_CharacterUID(out x.characterUID, a[0]);
    Unbox_e_GuildMemberState(out x.characterState, a[1]);
    Unbox_ServerTime(out x.date, a[2]);
    Unbox_MessageDataId(out x.messageID, a[3]);
    Unbox_int(out x.values, a[4]);
    Unbox_string(out x.fourccs, a[5]);
    Unbox_uint(out x.multiIDs, a[6]);
}

public static void Unbox_t_ActionHistoryInfo(out t_ActionHistoryInfo[] x, IDecoded o)
{
    var a = o.UnboxArray();
    x = new t_ActionHistoryInfo[a.Length];
    for (int n = 0; n < a.Length; n++)
    {
        Unbox_t_ActionHistoryInfo(out x[n], a[n]);
    }
}

/// <summary>
/// Writes the seven history fields in the order the unbox overloads read them, with the member
/// state second and the date third.
/// </summary>
public static object Box(t_ActionHistoryInfo x)
{
    return new object[]
    {
        Box_CharacterUID(x.characterUID),
        Box_e_GuildMemberState(x.characterState),
        Box_ServerTime(x.date),
        Box_MessageDataId(x.messageID),
        Box_int(x.values),
        Box_string(x.fourccs),
        Box_uint(x.multiIDs)
    };
}

public static object Box(t_ActionHistoryInfo[] x)
{
    return x.Select(y => Box_t_ActionHistoryInfo(y)).ToArray();
}

public static object Box_t_ActionHistoryInfo(t_ActionHistoryInfo x)
{
    return new object[]
    {
        Box_CharacterUID(x.characterUID),
        Box_e_GuildMemberState(x.characterState),
        Box_ServerTime(x.date),
        Box_MessageDataId(x.messageID),
        Box_int(x.values),
        Box_string(x.fourccs),
        Box_uint(x.multiIDs)
    };
}

public static object Box_t_ActionHistoryInfo(t_ActionHistoryInfo[] x)
{
    return x.Select(y => Box_t_ActionHistoryInfo(y)).ToArray();
}

/// <summary>
/// Reads four string tags in the order timing, style, pvp, age; all share Unbox_string, so a wrong
/// index would not fail and would only put the wrong text into a field.
/// </summary>
public static void Unbox(out t_SettingTag x, IDecoded o)
{
    x = new t_SettingTag();
    var a = o.UnboxArray();
    Unbox_string(out x.timing, a[0]);
    Unbox_string(out x.style, a[1]);
    Unbox_string(out x.pvp, a[2]);
    Unbox_string(out x.age, a[3]);
}

public static void Unbox(out t_SettingTag[] x, IDecoded o)
{
    var a = o.UnboxArray();
    x = new t_SettingTag[a.Length];
    for (int n = 0; n < a.Length; n++)
    {
        Unbox_t_SettingTag(out x[n], a[n]);
    }
}

public static void Unbox_t_SettingTag(out t_SettingTag x, IDecoded o)
{
    x = new t_SettingTag();
    var a = o.UnboxArray();
    Unbox_string(out x.timing, a[0]);
    Unbox_string(out x.style, a[1]);
    Unbox_string(out x.pvp, a[2]);
    Unbox_string(out x.age, a[3]);
}

public static void Unbox_t_SettingTag(out t_SettingTag[] x, IDecoded o)
{
    var a = o.UnboxArray();
    x = new t_SettingTag[a.Length];
    for (int n = 0; n < a.Length; n++)
    {
        Unbox_t_SettingTag(out x[n], a[n]);
    }
}

/// <summary>
/// Emits the four tags as timing, style, pvp, age at indexes 0 to 3.
/// </summary>
public static object Box(t_SettingTag x)
{
    return new object[]
    {
        Box_string(x.timing),
        Box_string(x.style),
        Box_string(x.pvp),
        Box_string(x.age)
    };
}

public static object Box(t_SettingTag[] x)
{
    return x.Select(y => Box_t_SettingTag(y)).ToArray();
}

public static object Box_t_SettingTag(t_SettingTag x)
{
    return new object[]
    {
        Box_string(x.timing),
        Box_string(x.style),
        Box_string(x.pvp),
        Box_string(x.age)
    };
}

public static object Box_t_SettingTag(t_SettingTag[] x)
{
    return x.Select(y => Box_t_SettingTag(y)).ToArray();
}

/// <summary>
/// Reads an invitation as recipient UID at 0, sender UID at 1 and date at 2.
/// </summary>
public static void Unbox(out t_GuildInvitationListInfo x, IDecoded o)
{
    x = new t_GuildInvitationListInfo();
    var a = o.UnboxArray();
    // Both identifiers use the CharacterUID codec, so only their position tells recipient from
    // sender.
    Unbox_CharacterUID(out x.toCharacterUID, a[0]);
    Unbox_CharacterUID(out x.fromCharacterUID, a[1]);
    Unbox_ServerTime(out x.date, a[2]);
}

public static void Unbox(out t_GuildInvitationListInfo[] x, IDecoded o)
{
    var a = o.UnboxArray();
    x = new t_GuildInvitationListInfo[a.Length];
    for (int n = 0; n < a.Length; n++)
    {
        Unbox_t_GuildInvitationListInfo(out x[n], a[n]);
    }
}

public static void Unbox_t_GuildInvitationListInfo(out t_GuildInvitationListInfo x, IDecoded o)
{
    x = new t_GuildInvitationListInfo();
    var a = o.UnboxArray();
    Unbox_CharacterUID(out x.toCharacterUID, a[0]);
    Unbox_CharacterUID(out x.fromCharacterUID, a[1]);
    Unbox_ServerTime(out x.date, a[2]);
}

public static void Unbox_t_GuildInvitationListInfo(out t_GuildInvitationListInfo[] x, IDecoded o)
{
    var a = o.UnboxArray();
    x = new t_GuildInvitationListInfo[a.Length];
    for (int n = 0; n < a.Length; n++)
    {
        Unbox_t_GuildInvitationListInfo(out x[n], a[n]);
    }
}

/// <summary>
/// Keeps toCharacterUID ahead of fromCharacterUID, as both unbox overloads expect.
/// </summary>
public static object Box(t_GuildInvitationListInfo x)
{
    return new object[]
    {
        Box_CharacterUID(x.toCharacterUID),
        Box_CharacterUID(x.fromCharacterUID),
        Box_ServerTime(x.date)
    };
}

public static object Box(t_GuildInvitationListInfo[] x)
{
    return x.Select(y => Box_t_GuildInvitationListInfo(y)).ToArray();
}

public static object Box_t_GuildInvitationListInfo(t_GuildInvitationListInfo x)
{
    return new object[]
    {
        Box_CharacterUID(x.toCharacterUID),
        Box_CharacterUID(x.fromCharacterUID),
        Box_ServerTime(x.date)
    };
}

public static object Box_t_GuildInvitationListInfo(t_GuildInvitationListInfo[] x)
{
    return x.Select(y => Box_t_GuildInvitationListInfo(y)).ToArray();
}

/// <summary>
/// Reads an eight-element invitation message: the inviting guild's ID, level, name and two member
/// counts, then the sender UID, message and date.
/// </summary>
public static void Unbox(out t_GuildInvitationMessageListInfo x, IDecoded o)
{
    x = new t_GuildInvitationMessageListInfo();
    var a = o.UnboxArray();
    Unbox_GuildID(out x.fromGuildID, a[0]);
    Unbox_GuildLevel(out x.fromGuildLevel, a[1]);
    Unbox_string(out x.fromGuildName, a[2]);
    Unbox_uint(out x.fromGuildMemberNum, a[3]);
    // The counts at 3 and 4 are both uint, so their order is the only thing that keeps the current
    // and maximum member numbers apart.
    Unbox_uint(out x.fromGuildmemberMaxNum, a[4]);
    Unbox_CharacterUID(out x.fromCharacterUID, a[5]);
    Unbox_string(out x.message, a[6]);
    Unbox_ServerTime(out x.date, a[7]);
}

public static void Unbox(out t_GuildInvitationMessageListInfo[] x, IDecoded o)
{
    var a = o.UnboxArray();
    x = new t_GuildInvitationMessageListInfo[a.Length];
    for (int n = 0; n < a.Length; n++)
    {
        Unbox_t_GuildInvitationMessageListInfo(out x[n], a[n]);
    }
}

public static void Unbox_t_GuildInvitationMessageListInfo(out t_GuildInvitationMessageListInfo x, IDecoded o)
{
    x = new t_GuildInvitationMessageListInfo();
    var a = o.UnboxArray();
    Unbox_GuildID(out x.fromGuildID, a[0]);
    Unbox_GuildLevel(out x.fromGuildLevel, a[1]);
    Unbox_string(out x.fromGuildName, a[2]);
    Unbox_uint(out x.fromGuildMemberNum, a[3]);
    Unbox_uint(out x.fromGuildmemberMaxNum, a[4]);
    Unbox_CharacterUID(out x.fromCharacterUID, a[5]);
    Unbox_string(out x.message, a[6]);
    Unbox_ServerTime(out x.date, a[7]);
}

public static void Unbox_t_GuildInvitationMessageListInfo(out t_GuildInvitationMessageListInfo[] x, IDecoded o)
{
    var a = o.UnboxArray();
    x = new t_GuildInvitationMessageListInfo[a.Length];
    for (int n = 0; n < a.Length; n++)
    {
        Unbox_t_GuildInvitationMessageListInfo(out x[n], a[n]);
    }
}

/// <summary>
/// Writes the same eight positions, the guild fields first and the date last at index 7.
/// </summary>
public static object Box(t_GuildInvitationMessageListInfo x)
{
    return new object[]
    {
        Box_GuildID(x.fromGuildID),
        Box_GuildLevel(x.fromGuildLevel),
        Box_string(x.fromGuildName),
        Box_uint(x.fromGuildMemberNum),
        Box_uint(x.fromGuildmemberMaxNum),
        Box_CharacterUID(x.fromCharacterUID),
        Box_string(x.message),
        Box_ServerTime(x.date)
    };
}

public static object Box(t_GuildInvitationMessageListInfo[] x)
{
    return x.Select(y => Box_t_GuildInvitationMessageListInfo(y)).ToArray();
}

public static object Box_t_GuildInvitationMessageListInfo(t_GuildInvitationMessageListInfo x)
{
    return new object[]
    {
        Box_GuildID(x.fromGuildID),
        Box_GuildLevel(x.fromGuildLevel),
        Box_string(x.fromGuildName),
        Box_uint(x.fromGuildMemberNum),
        Box_uint(x.fromGuildmemberMaxNum),
        Box_CharacterUID(x.fromCharacterUID),
        Box_string(x.message),
        Box_ServerTime(x.date)
    };
}

public static object Box_t_GuildInvitationMessageListInfo(t_GuildInvitationMessageListInfo[] x)
{
    return x.Select(y => Box_t_GuildInvitationMessageListInfo(y)).ToArray();
}

/// <summary>
/// Reads a kick-out entry as levelUpperBounds at 0 and timeSpan at 1, both uint, so a swap would go
/// unnoticed by the codec.
/// </summary>
public static void Unbox(out t_GuildKickOutTimeSpan x, IDecoded o)
{
    x = new t_GuildKickOutTimeSpan();
    var a = o.UnboxArray();
    Unbox_uint(out x.levelUpperBounds, a[0]);
    Unbox_uint(out x.timeSpan, a[1]);
}

public static void Unbox(out t_GuildKickOutTimeSpan[] x, IDecoded o)
{
    var a = o.UnboxArray();
    x = new t_GuildKickOutTimeSpan[a.Length];
    for (int n = 0; n < a.Length; n++)
    {
        Unbox_t_GuildKickOutTimeSpan(out x[n], a[n]);
    }
}

public static void Unbox_t_GuildKickOutTimeSpan(out t_GuildKickOutTimeSpan x, IDecoded o)
{
    x = new t_GuildKickOutTimeSpan();
    var a = o.UnboxArray();
    Unbox_uint(out x.levelUpperBounds, a[0]);
    Unbox_uint(out x.timeSpan, a[1]);
}

public static void Unbox_t_GuildKickOutTimeSpan(out t_GuildKickOutTimeSpan[] x, IDecoded o)
{
    var a = o.UnboxArray();
    x = new t_GuildKickOutTimeSpan[a.Length];
    for (int n = 0; n < a.Length; n++)
    {
        Unbox_t_GuildKickOutTimeSpan(out x[n], a[n]);
    }
}

/// <summary>
/// Writes levelUpperBounds then timeSpan, matching indexes 0 and 1.
/// </summary>
public static object Box(t_GuildKickOutTimeSpan x)
{
    return new object[]
    {
        Box_uint(x.levelUpperBounds),
        Box_uint(x.timeSpan)
    };
}

public static object Box(t_GuildKickOutTimeSpan[] x)
{
    return x.Select(y => Box_t_GuildKickOutTimeSpan(y)).ToArray();
}

public static object Box_t_GuildKickOutTimeSpan(t_GuildKickOutTimeSpan x)
{
    return new object[]
    {
        Box_uint(x.levelUpperBounds),
        Box_uint(x.timeSpan)
    };
}

public static object Box_t_GuildKickOutTimeSpan(t_GuildKickOutTimeSpan[] x)
{
    return x.Select(y => Box_t_GuildKickOutTimeSpan(y)).ToArray();
}

/// <summary>
/// Reads a table whose decoded array supplies a single field, data, at index 0.
/// </summary>
public static void Unbox(out t_GuildKickOutTimeSpanTable x, IDecoded o)
{
    x = new t_GuildKickOutTimeSpanTable();
    var a = o.UnboxArray();
    // The Unbox_t_GuildKickOutTimeSpan overload called here is chosen by the declared type of
    // data, so a[0] is read as one entry or as an array of entries to match it.
    Unbox_t_GuildKickOutTimeSpan(out x.data, a[0]);
}

public static void Unbox(out t_GuildKickOutTimeSpanTable[] x, IDecoded o)
{
    var a = o.UnboxArray();
    x = new t_GuildKickOutTimeSpanTable[a.Length];
    for (int n = 0; n < a.Length; n++)
    {
        Unbox_t_GuildKickOutTimeSpanTable(out x[n], a[n]);
    }
}

public static void Unbox_t_GuildKickOutTimeSpanTable(out t_GuildKickOutTimeSpanTable x, IDecoded o)
{
    x = new t_GuildKickOutTimeSpanTable();
    var a = o.UnboxArray();
    Unbox_t_GuildKickOutTimeSpan(out x.data, a[0]);
}

public static void Unbox_t_GuildKickOutTimeSpanTable(out t_GuildKickOutTimeSpanTable[] x, IDecoded o)
{
    var a = o.UnboxArray();
    x = new t_GuildKickOutTimeSpanTable[a.Length];
    for (int n = 0; n < a.Length; n++)
    {
        Unbox_t_GuildKickOutTimeSpanTable(out x[n], a[n]);
    }
}

/// <summary>
/// Wraps data in a one-element array, so a table boxes as one extra nesting level around the
/// kick-out entries.
/// </summary>
public static object Box(t_GuildKickOutTimeSpanTable x)
{
    return new object[]
    {
        Box_t_GuildKickOutTimeSpan(x.data)
    };
}

public static object Box(t_GuildKickOutTimeSpanTable[] x)
{
    return x.Select(y => Box_t_GuildKickOutTimeSpanTable(y)).ToArray();
}

public static object Box_t_GuildKickOutTimeSpanTable(t_GuildKickOutTimeSpanTable x)
{
    return new object[]
    {
        Box_t_GuildKickOutTimeSpan(x.data)
    };
}

public static object Box_t_GuildKickOutTimeSpanTable(t_GuildKickOutTimeSpanTable[] x)
{
    return x.Select(y => Box_t_GuildKickOutTimeSpanTable(y)).ToArray();
}

/// <summary>
/// Reads seven positions of a message board story: story ID, poster UID, posted date, deleted date,
/// message, story index and the isLeaveMember flag.
/// </summary>
public static void Unbox(out MessageBoardStoryParam x, IDecoded o)
{
    x = new MessageBoardStoryParam();
    var a = o.UnboxArray();
    Unbox_GuildMessageBoardStoryID(out x.storyId, a[0]);
    Unbox_CharacterUID(out x.posterId, a[1]);
    // postedDate at 2 and deletedDate at 3 share the ServerTime codec, so only their order
    // distinguishes them.
    Unbox_ServerTime(out x.postedDate, a[2]);
    Unbox_ServerTime(out x.deletedDate, a[3]);
    Unbox_string(out x.message, a[4]);
    Unbox_uint(out x.storyIndex, a[5]);
    Unbox_bool(out x.isLeaveMember, a[6]);
}

/// <summary>
/// Sizes the result to the decoded array and fills each slot through Unbox_MessageBoardStoryParam.
/// </summary>
public static void Unbox(out MessageBoardStoryParam[] x, IDecoded o)
{
    var a = o.UnboxArray();
    x = new MessageBoardStoryParam[a.Length];
    for (int n = 0; n < a.Length; n++)
    {
        Unbox_MessageBoardStoryParam(out x[n], a[n]);
    }
}

public static void Unbox_MessageBoardStoryParam(out MessageBoardStoryParam x, IDecoded o)
{
    x = new MessageBoardStoryParam();
    var a = o.UnboxArray();
    Unbox_GuildMessageBoardStoryID(out x.storyId, a[0]);
    Unbox_CharacterUID(out x.posterId, a[1]);
    Unbox_ServerTime(out x.postedDate, a[2]);
    Unbox_ServerTime(out x.deletedDate, a[3]);
    Unbox_string(out x.message, a[4]);
    Unbox_uint(out x.storyIndex, a[5]);
    Unbox_bool(out x.isLeaveMember, a[6]);
}

public static void Unbox_MessageBoardStoryParam(out MessageBoardStoryParam[] x, IDecoded o)
{
    var a = o.UnboxArray();
    x = new MessageBoardStoryParam[a.Length];
    for (int n = 0; n < a.Length; n++)
    {
        Unbox_MessageBoardStoryParam(out x[n], a[n]);
    }
}

/// <summary>
/// Writes the story fields at the same seven indexes the unbox overloads read.
/// </summary>
public static object Box(MessageBoardStoryParam x)
{
    return new object[]
    {
        Box_GuildMessageBoardStoryID(x.storyId),
        Box_CharacterUID(x.posterId),
        Box_ServerTime(x.postedDate),
        Box_ServerTime(x.deletedDate),
        Box_string(x.message),
        Box_uint(x.storyIndex),
        Box_bool(x.isLeaveMember)
    };
}

/// <summary>
/// Boxes each story with Box_MessageBoardStoryParam in input order, giving an array of
/// seven-element object arrays.
/// </summary>
public static object Box(MessageBoardStoryParam[] x)
{
    return x.Select(y => Box_MessageBoardStoryParam(y)).ToArray();
}

/// <summary>
/// Type-suffixed twin of Box(MessageBoardStoryParam), used for each element by the array overload
/// above.
/// </summary>
public static object Box_MessageBoardStoryParam(MessageBoardStoryParam x)
{
    return new object[]
    {
        Box_GuildMessageBoardStoryID(x.storyId),
        Box_CharacterUID(x.posterId),
        Box_ServerTime(x.postedDate),
        Box_ServerTime(x.deletedDate),
        Box_string(x.message),
        Box_uint(x.storyIndex),
        Box_bool(x.isLeaveMember)
    };
}
}
}
