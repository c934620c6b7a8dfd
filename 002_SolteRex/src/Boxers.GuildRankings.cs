/*
 * Converts the guild-ranking request and response messages between their typed form and a generic
 * positional form: Unbox reads an IDecoded value as an array and fills each field from a fixed
 * slot, and Box builds an object[] with the same fields in the same slots. Each message type gets
 * two identical sets of methods, the overloaded Unbox/Box and the type-named Unbox_X/Box_X. Both
 * array overloads delegate each element to the type-named single-value method. A field's slot
 * index is the only link between the two directions, so Box and Unbox for a type must list their
 * fields in the same order.
 */
using System;
using System.Linq;

namespace SolteRex
{
public static partial class Boxers {
/// <summary>
/// GmsvRequestPersonalGuildRankings has no fields, so the decoded array is read and its contents
/// are ignored. The result is a fresh default instance no matter how many elements the input holds.
/// </summary>
public static void Unbox(out GmsvRequestPersonalGuildRankings x, IDecoded o) {
  x = new GmsvRequestPersonalGuildRankings();
  o.UnboxArray();
}
/// <summary>
/// Produces an array the same length as the decoded one, with x[i] decoded from a[i]. An encoded
/// array of 3 entries yields 3 instances, and an empty encoded array yields an empty array rather
/// than null.
/// </summary>
public static void Unbox(out GmsvRequestPersonalGuildRankings[] x, IDecoded o) {
IDecoded[] a = o.UnboxArray();
x = new GmsvRequestPersonalGuildRankings[a.Length];
for (int i = 0; i < a.Length; i++) {
// Elements go through the type-named single-value method, so the overloaded and type-named entry
// points decode each element the same way.
Unbox_GmsvRequestPersonalGuildRankings(out x[i], a[i]);
}
}

/// <summary>
/// Same body as the overloaded Unbox above; a change to this message's layout has to be made in
/// both.
/// </summary>
public static void Unbox_GmsvRequestPersonalGuildRankings(out GmsvRequestPersonalGuildRankings x, IDecoded o) {
  x = new GmsvRequestPersonalGuildRankings();
  o.UnboxArray();
}

/// <summary>
/// Same as the overloaded array Unbox above; each element is handed to the type-named single-value
/// method.
/// </summary>
public static void Unbox_GmsvRequestPersonalGuildRankings(out GmsvRequestPersonalGuildRankings[] x, IDecoded o) {
IDecoded[] a = o.UnboxArray();
x = new GmsvRequestPersonalGuildRankings[a.Length];
for (int i = 0; i < a.Length; i++) {
Unbox_GmsvRequestPersonalGuildRankings(out x[i], a[i]);
}
}

/// <summary>
/// A message with no fields boxes to an empty object[], which is the positional form the matching
/// Unbox reads and ignores.
/// </summary>
public static object Box(GmsvRequestPersonalGuildRankings x) {
  return new object[] {
  };
}
/// <summary>
/// LINQ Select boxes each element in order and ToArray gathers the results into an object[]
/// returned as object. An empty input gives an empty array, and a null input throws
/// ArgumentNullException from Select.
/// </summary>
public static object Box(GmsvRequestPersonalGuildRankings[] x) {
return x.Select(y => Box_GmsvRequestPersonalGuildRankings(y)).ToArray();}

/// <summary>
/// Same as the overloaded Box above; keep both in step if fields are ever added.
/// </summary>
public static object Box_GmsvRequestPersonalGuildRankings(GmsvRequestPersonalGuildRankings x) {
  return new object[] {
  };
}
public static object Box_GmsvRequestPersonalGuildRankings(GmsvRequestPersonalGuildRankings[] x) {
return x.Select(y => Box_GmsvRequestPersonalGuildRankings(y)).ToArray();}
/// <summary>
/// The response carries a single field in slot 0. If the decoded array is empty, a0[0] throws
/// IndexOutOfRangeException, and any slots after the first are ignored.
/// </summary>
public static void Unbox(out GmsvPersonalGuildRankings x, IDecoded o) {
  x = new GmsvPersonalGuildRankings();
  IDecoded[] a0 = o.UnboxArray();
// The nested value is decoded by its own type's Unbox helper, so its layout is handled elsewhere
// and this method only picks the slot.
Unbox_GuildRankForIndividual(out x.ranks, a0[0]);
}
public static void Unbox(out GmsvPersonalGuildRankings[] x, IDecoded o) {
IDecoded[] a = o.UnboxArray();
x = new GmsvPersonalGuildRankings[a.Length];
for (int i = 0; i < a.Length; i++) {
Unbox_GmsvPersonalGuildRankings(out x[i], a[i]);
}
}

public static void Unbox_GmsvPersonalGuildRankings(out GmsvPersonalGuildRankings x, IDecoded o) {
  x = new GmsvPersonalGuildRankings();
  IDecoded[] a0 = o.UnboxArray();
Unbox_GuildRankForIndividual(out x.ranks, a0[0]);
}

public static void Unbox_GmsvPersonalGuildRankings(out GmsvPersonalGuildRankings[] x, IDecoded o) {
IDecoded[] a = o.UnboxArray();
x = new GmsvPersonalGuildRankings[a.Length];
for (int i = 0; i < a.Length; i++) {
Unbox_GmsvPersonalGuildRankings(out x[i], a[i]);
}
}

/// <summary>
/// Slot 0 holds the boxed ranks, which matches the a0[0] read in the Unbox methods above.
/// </summary>
public static object Box(GmsvPersonalGuildRankings x) {
  return new object[] {
    /* ranks        */ Box_GuildRankForIndividual(x.ranks)
  };
}
public static object Box(GmsvPersonalGuildRankings[] x) {
return x.Select(y => Box_GmsvPersonalGuildRankings(y)).ToArray();}

/// <summary>
/// Same as the overloaded Box; both must keep ranks in slot 0.
/// </summary>
public static object Box_GmsvPersonalGuildRankings(GmsvPersonalGuildRankings x) {
  return new object[] {
    /* ranks        */ Box_GuildRankForIndividual(x.ranks)
  };
}
public static object Box_GmsvPersonalGuildRankings(GmsvPersonalGuildRankings[] x) {
return x.Select(y => Box_GmsvPersonalGuildRankings(y)).ToArray();}
/// <summary>
/// The past-rankings request also has no fields; it reads and ignores the decoded array the same
/// way as the personal request.
/// </summary>
public static void Unbox(out GmsvRequestPastGuildRankings x, IDecoded o) {
  x = new GmsvRequestPastGuildRankings();
  o.UnboxArray();
}
public static void Unbox(out GmsvRequestPastGuildRankings[] x, IDecoded o) {
IDecoded[] a = o.UnboxArray();
x = new GmsvRequestPastGuildRankings[a.Length];
for (int i = 0; i < a.Length; i++) {
Unbox_GmsvRequestPastGuildRankings(out x[i], a[i]);
}
}

public static void Unbox_GmsvRequestPastGuildRankings(out GmsvRequestPastGuildRankings x, IDecoded o) {
  x = new GmsvRequestPastGuildRankings();
  o.UnboxArray();
}

public static void Unbox_GmsvRequestPastGuildRankings(out GmsvRequestPastGuildRankings[] x, IDecoded o) {
IDecoded[] a = o.UnboxArray();
x = new GmsvRequestPastGuildRankings[a.Length];
for (int i = 0; i < a.Length; i++) {
Unbox_GmsvRequestPastGuildRankings(out x[i], a[i]);
}
}

/// <summary>
/// Boxes to an empty object[], the same shape the Unbox methods for this type accept.
/// </summary>
public static object Box(GmsvRequestPastGuildRankings x) {
  return new object[] {
  };
}
public static object Box(GmsvRequestPastGuildRankings[] x) {
return x.Select(y => Box_GmsvRequestPastGuildRankings(y)).ToArray();}

public static object Box_GmsvRequestPastGuildRankings(GmsvRequestPastGuildRankings x) {
  return new object[] {
  };
}
public static object Box_GmsvRequestPastGuildRankings(GmsvRequestPastGuildRankings[] x) {
return x.Select(y => Box_GmsvRequestPastGuildRankings(y)).ToArray();}
/// <summary>
/// Same shape as the personal-rankings response, except the ranks field is decoded with the
/// guild-level helper instead of the individual one.
/// </summary>
public static void Unbox(out GmsvPastGuildRankings x, IDecoded o) {
  x = new GmsvPastGuildRankings();
  IDecoded[] a0 = o.UnboxArray();
Unbox_GuildRankForGuild(out x.ranks, a0[0]);
}
public static void Unbox(out GmsvPastGuildRankings[] x, IDecoded o) {
IDecoded[] a = o.UnboxArray();
x = new GmsvPastGuildRankings[a.Length];
for (int i = 0; i < a.Length; i++) {
Unbox_GmsvPastGuildRankings(out x[i], a[i]);
}
}

public static void Unbox_GmsvPastGuildRankings(out GmsvPastGuildRankings x, IDecoded o) {
  x = new GmsvPastGuildRankings();
  IDecoded[] a0 = o.UnboxArray();
Unbox_GuildRankForGuild(out x.ranks, a0[0]);
}

public static void Unbox_GmsvPastGuildRankings(out GmsvPastGuildRankings[] x, IDecoded o) {
IDecoded[] a = o.UnboxArray();
x = new GmsvPastGuildRankings[a.Length];
for (int i = 0; i < a.Length; i++) {
Unbox_GmsvPastGuildRankings(out x[i], a[i]);
}
}

/// <summary>
/// Slot 0 holds the ranks field, boxed with the guild-level helper.
/// </summary>
public static object Box(GmsvPastGuildRankings x) {
  return new object[] {
    /* ranks        */ Box_GuildRankForGuild(x.ranks)
  };
}
public static object Box(GmsvPastGuildRankings[] x) {
return x.Select(y => Box_GmsvPastGuildRankings(y)).ToArray();}

public static object Box_GmsvPastGuildRankings(GmsvPastGuildRankings x) {
  return new object[] {
    /* ranks        */ Box_GuildRankForGuild(x.ranks)
  };
}
public static object Box_GmsvPastGuildRankings(GmsvPastGuildRankings[] x) {
return x.Select(y => Box_GmsvPastGuildRankings(y)).ToArray();}
/// <summary>
/// Three slots in fixed order: 0 type, 1 startingTime, 2 endTime. A decoded array with fewer than 3
/// elements throws when the missing index is read, and extra elements are ignored.
/// </summary>
public static void Unbox(out GmsvRequestGuildRankingRankers x, IDecoded o) {
  x = new GmsvRequestGuildRankingRankers();
  IDecoded[] a0 = o.UnboxArray();
Unbox_GuildRankingType(out x.type, a0[0]);
// startingTime and endTime share the same decoder, so only their slot tells them apart. Swapping
// slots 1 and 2 here or in Box would quietly exchange the two times without any error.
Unbox_ServerTime(out x.startingTime, a0[1]);
Unbox_ServerTime(out x.endTime, a0[2]);
}
public static void Unbox(out GmsvRequestGuildRankingRankers[] x, IDecoded o) {
IDecoded[] a = o.UnboxArray();
x = new GmsvRequestGuildRankingRankers[a.Length];
for (int i = 0; i < a.Length; i++) {
Unbox_GmsvRequestGuildRankingRankers(out x[i], a[i]);
}
}

public static void Unbox_GmsvRequestGuildRankingRankers(out GmsvRequestGuildRankingRankers x, IDecoded o) {
  x = new GmsvRequestGuildRankingRankers();
  IDecoded[] a0 = o.UnboxArray();
Unbox_GuildRankingType(out x.type, a0[0]);
Unbox_ServerTime(out x.startingTime, a0[1]);
Unbox_ServerTime(out x.endTime, a0[2]);
}

public static void Unbox_GmsvRequestGuildRankingRankers(out GmsvRequestGuildRankingRankers[] x, IDecoded o) {
IDecoded[] a = o.UnboxArray();
x = new GmsvRequestGuildRankingRankers[a.Length];
for (int i = 0; i < a.Length; i++) {
Unbox_GmsvRequestGuildRankingRankers(out x[i], a[i]);
}
}

/// <summary>
/// Emits [type, startingTime, endTime], the exact order the Unbox methods read back. For example,
/// boxing and then unboxing a request puts slot 1 back into startingTime and slot 2 into endTime.
/// </summary>
public static object Box(GmsvRequestGuildRankingRankers x) {
  return new object[] {
    /* type         */ Box_GuildRankingType(x.type),
    /* startingTime */ Box_ServerTime(x.startingTime),
    /* endTime      */ Box_ServerTime(x.endTime)
  };
}
/// <summary>
/// Each element is boxed with the type-named method, so the array form is an object[] of three-slot
/// object[] values.
/// </summary>
public static object Box(GmsvRequestGuildRankingRankers[] x) {
return x.Select(y => Box_GmsvRequestGuildRankingRankers(y)).ToArray();}

public static object Box_GmsvRequestGuildRankingRankers(GmsvRequestGuildRankingRankers x) {
  return new object[] {
    /* type         */ Box_GuildRankingType(x.type),
    /* startingTime */ Box_ServerTime(x.startingTime),
    /* endTime      */ Box_ServerTime(x.endTime)
  };
}
public static object Box_GmsvRequestGuildRankingRankers(GmsvRequestGuildRankingRankers[] x) {
return x.Select(y => Box_GmsvRequestGuildRankingRankers(y)).ToArray();}
/// <summary>
/// Four slots: 0 myGuildID, 1 rankingData, 2 topRankers, 3 aroundMine. An input shorter than 4
/// fails at the first missing index.
/// </summary>
public static void Unbox(out GmsvGuildRankingRankers x, IDecoded o) {
  x = new GmsvGuildRankingRankers();
  IDecoded[] a0 = o.UnboxArray();
Unbox_GuildID(out x.myGuildID, a0[0]);
Unbox_GuildRankingDataForClient(out x.rankingData, a0[1]);
// topRankers and aroundMine use the same decoder, so only slots 2 and 3 keep them apart.
Unbox_GuildRankingRanker(out x.topRankers, a0[2]);
Unbox_GuildRankingRanker(out x.aroundMine, a0[3]);
}
public static void Unbox(out GmsvGuildRankingRankers[] x, IDecoded o) {
IDecoded[] a = o.UnboxArray();
x = new GmsvGuildRankingRankers[a.Length];
for (int i = 0; i < a.Length; i++) {
Unbox_GmsvGuildRankingRankers(out x[i], a[i]);
}
}

public static void Unbox_GmsvGuildRankingRankers(out GmsvGuildRankingRankers x, IDecoded o) {
  x = new GmsvGuildRankingRankers();
  IDecoded[] a0 = o.UnboxArray();
Unbox_GuildID(out x.myGuildID, a0[0]);
Unbox_GuildRankingDataForClient(out x.rankingData, a0[1]);
Unbox_GuildRankingRanker(out x.topRankers, a0[2]);
Unbox_GuildRankingRanker(out x.aroundMine, a0[3]);
}

public static void Unbox_GmsvGuildRankingRankers(out GmsvGuildRankingRankers[] x, IDecoded o) {
IDecoded[] a = o.UnboxArray();
x = new GmsvGuildRankingRankers[a.Length];
for (int i = 0; i < a.Length; i++) {
Unbox_GmsvGuildRankingRankers(out x[i], a[i]);
}
}

/// <summary>
/// Slot order here has to match the four a0 reads in Unbox; reordering only one side would put the
/// wrong list into topRankers or aroundMine.
/// </summary>
public static object Box(GmsvGuildRankingRankers x) {
  return new object[] {
    /* myGuildID    */ Box_GuildID(x.myGuildID),
    /* rankingData  */ Box_GuildRankingDataForClient(x.rankingData),
    /* topRankers   */ Box_GuildRankingRanker(x.topRankers),
    /* aroundMine   */ Box_GuildRankingRanker(x.aroundMine)
  };
}
public static object Box(GmsvGuildRankingRankers[] x) {
return x.Select(y => Box_GmsvGuildRankingRankers(y)).ToArray();}

public static object Box_GmsvGuildRankingRankers(GmsvGuildRankingRankers x) {
  return new object[] {
    /* myGuildID    */ Box_GuildID(x.myGuildID),
    /* rankingData  */ Box_GuildRankingDataForClient(x.rankingData),
    /* topRankers   */ Box_GuildRankingRanker(x.topRankers),
    /* aroundMine   */ Box_GuildRankingRanker(x.aroundMine)
  };
}
public static object Box_GmsvGuildRankingRankers(GmsvGuildRankingRankers[] x) {
return x.Select(y => Box_GmsvGuildRankingRankers(y)).ToArray();}
/// <summary>
/// Same three-slot layout as GmsvRequestGuildRankingRankers (type, startingTime, endTime); only the
/// target type differs.
/// </summary>
public static void Unbox(out GmsvRequestPersonalGuildRankingRankers x, IDecoded o) {
  x = new GmsvRequestPersonalGuildRankingRankers();
  IDecoded[] a0 = o.UnboxArray();
Unbox_GuildRankingType(out x.type, a0[0]);
// Start and end times share one decoder here too, so their order depends only on slots 1 and 2.
Unbox_ServerTime(out x.startingTime, a0[1]);
Unbox_ServerTime(out x.endTime, a0[2]);
}
public static void Unbox(out GmsvRequestPersonalGuildRankingRankers[] x, IDecoded o) {
IDecoded[] a = o.UnboxArray();
x = new GmsvRequestPersonalGuildRankingRankers[a.Length];
for (int i = 0; i < a.Length; i++) {
Unbox_GmsvRequestPersonalGuildRankingRankers(out x[i], a[i]);
}
}

public static void Unbox_GmsvRequestPersonalGuildRankingRankers(out GmsvRequestPersonalGuildRankingRankers x, IDecoded o) {
  x = new GmsvRequestPersonalGuildRankingRankers();
  IDecoded[] a0 = o.UnboxArray();
Unbox_GuildRankingType(out x.type, a0[0]);
Unbox_ServerTime(out x.startingTime, a0[1]);
Unbox_ServerTime(out x.endTime, a0[2]);
}

public static void Unbox_GmsvRequestPersonalGuildRankingRankers(out GmsvRequestPersonalGuildRankingRankers[] x, IDecoded o) {
IDecoded[] a = o.UnboxArray();
x = new GmsvRequestPersonalGuildRankingRankers[a.Length];
for (int i = 0; i < a.Length; i++) {
Unbox_GmsvRequestPersonalGuildRankingRankers(out x[i], a[i]);
}
}

/// <summary>
/// Emits type, startingTime and endTime in slots 0 to 2, matching the reads above.
/// </summary>
public static object Box(GmsvRequestPersonalGuildRankingRankers x) {
  return new object[] {
    /* type         */ Box_GuildRankingType(x.type),
    /* startingTime */ Box_ServerTime(x.startingTime),
    /* endTime      */ Box_ServerTime(x.endTime)
  };
}
public static object Box(GmsvRequestPersonalGuildRankingRankers[] x) {
return x.Select(y => Box_GmsvRequestPersonalGuildRankingRankers(y)).ToArray();}

public static object Box_GmsvRequestPersonalGuildRankingRankers(GmsvRequestPersonalGuildRankingRankers x) {
  return new object[] {
    /* type         */ Box_GuildRankingType(x.type),
    /* startingTime */ Box_ServerTime(x.startingTime),
    /* endTime      */ Box_ServerTime(x.endTime)
  };
}
public static object Box_GmsvRequestPersonalGuildRankingRankers(GmsvRequestPersonalGuildRankingRankers[] x) {
return x.Select(y => Box_GmsvRequestPersonalGuildRankingRankers(y)).ToArray();}
/// <summary>
/// Same four-slot shape as the guild rankers response, except slot 0 is a CharacterUID instead of a
/// GuildID and both ranker lists use the personal ranker decoder.
/// </summary>
public static void Unbox(out GmsvPersonalGuildRankingRankers x, IDecoded o) {
  x = new GmsvPersonalGuildRankingRankers();
  IDecoded[] a0 = o.UnboxArray();
Unbox_CharacterUID(out x.myCharacterUID, a0[0]);
Unbox_GuildRankingDataForClient(out x.rankingData, a0[1]);
// Slots 2 and 3 again go through the same decoder, so their order alone separates topRankers from
// aroundMine.
Unbox_PersonalGuildRankingRanker(out x.topRankers, a0[2]);
Unbox_PersonalGuildRankingRanker(out x.aroundMine, a0[3]);
}
public static void Unbox(out GmsvPersonalGuildRankingRankers[] x, IDecoded o) {
IDecoded[] a = o.UnboxArray();
x = new GmsvPersonalGuildRankingRankers[a.Length];
for (int i = 0; i < a.Length; i++) {
Unbox_GmsvPersonalGuildRankingRankers(out x[i], a[i]);
}
}

public static void Unbox_GmsvPersonalGuildRankingRankers(out GmsvPersonalGuildRankingRankers x, IDecoded o) {
  x = new GmsvPersonalGuildRankingRankers();
  IDecoded[] a0 = o.UnboxArray();
Unbox_CharacterUID(out x.myCharacterUID, a0[0]);
Unbox_GuildRankingDataForClient(out x.rankingData, a0[1]);
Unbox_PersonalGuildRankingRanker(out x.topRankers, a0[2]);
Unbox_PersonalGuildRankingRanker(out x.aroundMine, a0[3]);
}

public static void Unbox_GmsvPersonalGuildRankingRankers(out GmsvPersonalGuildRankingRankers[] x, IDecoded o) {
IDecoded[] a = o.UnboxArray();
x = new GmsvPersonalGuildRankingRankers[a.Length];
for (int i = 0; i < a.Length; i++) {
Unbox_GmsvPersonalGuildRankingRankers(out x[i], a[i]);
}
}

/// <summary>
/// Boxes the four fields in the order Unbox reads them, with the CharacterUID in slot 0.
/// </summary>
public static object Box(GmsvPersonalGuildRankingRankers x) {
  return new object[] {
    /* myCharacterUID */ Box_CharacterUID(x.myCharacterUID),
    /* rankingData  */ Box_GuildRankingDataForClient(x.rankingData),
    /* topRankers   */ Box_PersonalGuildRankingRanker(x.topRankers),
    /* aroundMine   */ Box_PersonalGuildRankingRanker(x.aroundMine)
  };
}
public static object Box(GmsvPersonalGuildRankingRankers[] x) {
return x.Select(y => Box_GmsvPersonalGuildRankingRankers(y)).ToArray();}

public static object Box_GmsvPersonalGuildRankingRankers(GmsvPersonalGuildRankingRankers x) {
  return new object[] {
    /* myCharacterUID */ Box_CharacterUID(x.myCharacterUID),
    /* rankingData  */ Box_GuildRankingDataForClient(x.rankingData),
    /* topRankers   */ Box_PersonalGuildRankingRanker(x.topRankers),
    /* aroundMine   */ Box_PersonalGuildRankingRanker(x.aroundMine)
  };
}
public static object Box_GmsvPersonalGuildRankingRankers(GmsvPersonalGuildRankingRankers[] x) {
return x.Select(y => Box_GmsvPersonalGuildRankingRankers(y)).ToArray();}
/// <summary>
/// Single field: the guildID in slot 0. An empty decoded array throws when a0[0] is read.
/// </summary>
public static void Unbox(out GmsvRequestGuildRankingPoints x, IDecoded o) {
  x = new GmsvRequestGuildRankingPoints();
  IDecoded[] a0 = o.UnboxArray();
Unbox_GuildID(out x.guildID, a0[0]);
}
public static void Unbox(out GmsvRequestGuildRankingPoints[] x, IDecoded o) {
IDecoded[] a = o.UnboxArray();
x = new GmsvRequestGuildRankingPoints[a.Length];
for (int i = 0; i < a.Length; i++) {
Unbox_GmsvRequestGuildRankingPoints(out x[i], a[i]);
}
}

public static void Unbox_GmsvRequestGuildRankingPoints(out GmsvRequestGuildRankingPoints x, IDecoded o) {
  x = new GmsvRequestGuildRankingPoints();
  IDecoded[] a0 = o.UnboxArray();
Unbox_GuildID(out x.guildID, a0[0]);
}

public static void Unbox_GmsvRequestGuildRankingPoints(out GmsvRequestGuildRankingPoints[] x, IDecoded o) {
IDecoded[] a = o.UnboxArray();
x = new GmsvRequestGuildRankingPoints[a.Length];
for (int i = 0; i < a.Length; i++) {
Unbox_GmsvRequestGuildRankingPoints(out x[i], a[i]);
}
}

/// <summary>
/// The boxed guild ID sits in slot 0, where Unbox reads it.
/// </summary>
public static object Box(GmsvRequestGuildRankingPoints x) {
  return new object[] {
    /* guildID      */ Box_GuildID(x.guildID)
  };
}
public static object Box(GmsvRequestGuildRankingPoints[] x) {
return x.Select(y => Box_GmsvRequestGuildRankingPoints(y)).ToArray();}

public static object Box_GmsvRequestGuildRankingPoints(GmsvRequestGuildRankingPoints x) {
  return new object[] {
    /* guildID      */ Box_GuildID(x.guildID)
  };
}
public static object Box_GmsvRequestGuildRankingPoints(GmsvRequestGuildRankingPoints[] x) {
return x.Select(y => Box_GmsvRequestGuildRankingPoints(y)).ToArray();}
/// <summary>
/// Two slots: 0 guildID and 1 data. The guild ID comes back with the point data, so a caller can
/// tell which guild the data belongs to.
/// </summary>
public static void Unbox(out GmsvGuildRankingPoints x, IDecoded o) {
  x = new GmsvGuildRankingPoints();
  IDecoded[] a0 = o.UnboxArray();
Unbox_GuildID(out x.guildID, a0[0]);
Unbox_GuildRankingPointData(out x.data, a0[1]);
}
public static void Unbox(out GmsvGuildRankingPoints[] x, IDecoded o) {
IDecoded[] a = o.UnboxArray();
x = new GmsvGuildRankingPoints[a.Length];
for (int i = 0; i < a.Length; i++) {
Unbox_GmsvGuildRankingPoints(out x[i], a[i]);
}
}

public static void Unbox_GmsvGuildRankingPoints(out GmsvGuildRankingPoints x, IDecoded o) {
  x = new GmsvGuildRankingPoints();
  IDecoded[] a0 = o.UnboxArray();
Unbox_GuildID(out x.guildID, a0[0]);
Unbox_GuildRankingPointData(out x.data, a0[1]);
}

public static void Unbox_GmsvGuildRankingPoints(out GmsvGuildRankingPoints[] x, IDecoded o) {
IDecoded[] a = o.UnboxArray();
x = new GmsvGuildRankingPoints[a.Length];
for (int i = 0; i < a.Length; i++) {
Unbox_GmsvGuildRankingPoints(out x[i], a[i]);
}
}

/// <summary>
/// Emits [guildID, data] in the order the Unbox methods read them.
/// </summary>
public static object Box(GmsvGuildRankingPoints x) {
  return new object[] {
    /* guildID      */ Box_GuildID(x.guildID),
    /* data         */ Box_GuildRankingPointData(x.data)
  };
}
public static object Box(GmsvGuildRankingPoints[] x) {
return x.Select(y => Box_GmsvGuildRankingPoints(y)).ToArray();}

public static object Box_GmsvGuildRankingPoints(GmsvGuildRankingPoints x) {
  return new object[] {
    /* guildID      */ Box_GuildID(x.guildID),
    /* data         */ Box_GuildRankingPointData(x.data)
  };
}
public static object Box_GmsvGuildRankingPoints(GmsvGuildRankingPoints[] x) {
return x.Select(y => Box_GmsvGuildRankingPoints(y)).ToArray();}
/// <summary>
/// Same shape as GmsvRequestGuildRankingPoints, but slot 0 holds a CharacterUID decoded with the
/// character helper.
/// </summary>
public static void Unbox(out GmsvRequestGuildRankingPointsFromCharacterUID x, IDecoded o) {
  x = new GmsvRequestGuildRankingPointsFromCharacterUID();
  IDecoded[] a0 = o.UnboxArray();
Unbox_CharacterUID(out x.characterUID, a0[0]);
}
public static void Unbox(out GmsvRequestGuildRankingPointsFromCharacterUID[] x, IDecoded o) {
IDecoded[] a = o.UnboxArray();
x = new GmsvRequestGuildRankingPointsFromCharacterUID[a.Length];
for (int i = 0; i < a.Length; i++) {
Unbox_GmsvRequestGuildRankingPointsFromCharacterUID(out x[i], a[i]);
}
}

public static void Unbox_GmsvRequestGuildRankingPointsFromCharacterUID(out GmsvRequestGuildRankingPointsFromCharacterUID x, IDecoded o) {
  x = new GmsvRequestGuildRankingPointsFromCharacterUID();
  IDecoded[] a0 = o.UnboxArray();
Unbox_CharacterUID(out x.characterUID, a0[0]);
}

public static void Unbox_GmsvRequestGuildRankingPointsFromCharacterUID(out GmsvRequestGuildRankingPointsFromCharacterUID[] x, IDecoded o) {
IDecoded[] a = o.UnboxArray();
x = new GmsvRequestGuildRankingPointsFromCharacterUID[a.Length];
for (int i = 0; i < a.Length; i++) {
Unbox_GmsvRequestGuildRankingPointsFromCharacterUID(out x[i], a[i]);
}
}

/// <summary>
/// The character UID sits in slot 0, matching the a0[0] read.
/// </summary>
public static object Box(GmsvRequestGuildRankingPointsFromCharacterUID x) {
  return new object[] {
    /* characterUID  */ Box_CharacterUID(x.characterUID)
  };
}
public static object Box(GmsvRequestGuildRankingPointsFromCharacterUID[] x) {
return x.Select(y => Box_GmsvRequestGuildRankingPointsFromCharacterUID(y)).ToArray();}

public static object Box_GmsvRequestGuildRankingPointsFromCharacterUID(GmsvRequestGuildRankingPointsFromCharacterUID x) {
  return new object[] {
    /* characterUID  */ Box_CharacterUID(x.characterUID)
  };
}
public static object Box_GmsvRequestGuildRankingPointsFromCharacterUID(GmsvRequestGuildRankingPointsFromCharacterUID[] x) {
return x.Select(y => Box_GmsvRequestGuildRankingPointsFromCharacterUID(y)).ToArray();}
/// <summary>
/// Three slots: 0 characterUID, 1 dataForGuild, 2 dataForMember. Slots 1 and 2 use the same
/// point-data decoder.
/// </summary>
public static void Unbox(out GmsvGuildRankingPointsFromCharacterUID x, IDecoded o) {
  x = new GmsvGuildRankingPointsFromCharacterUID();
  IDecoded[] a0 = o.UnboxArray();
Unbox_CharacterUID(out x.characterUID, a0[0]);
// Only the slot index separates guild-level from member-level point data, so slots 1 and 2 must
// stay in this order to match the boxed layout.
Unbox_GuildRankingPointData(out x.dataForGuild, a0[1]);
Unbox_GuildRankingPointData(out x.dataForMember, a0[2]);
}
}
}
