/*
 * Converts dungeon-room records and request/reply messages to and from a positional form. Each Box
 * writes a value's fields into an object array in a fixed order and passes each field to its own
 * Box_ helper. Each Unbox reads an IDecoded node as an array and fills a new value from fixed
 * indices. Array overloads apply the single-value helpers to every element, so a list of N records
 * becomes an array of N nested arrays. Each generic overload has a type-named Box_T or Unbox_T
 * twin with the same body, and the index a field gets in Box must match the index its Unbox reads.
 * None of these methods reads or writes a field of the class.
 */
namespace SolteRex {
  public static partial class Boxers {
    /// <summary>
    /// Boxes each room count through Box_DungeonRoomCount and collects the results with ToArray, so
    /// the output is an object array of two-element arrays. An empty input gives an empty array,
    /// and a null input makes Select throw ArgumentNullException.
    /// </summary>
    public static object Box(DungeonRoomCount[] x) {
      return System.Linq.Enumerable.ToArray(System.Linq.Enumerable.Select(x, (DungeonRoomCount y) => Box_DungeonRoomCount(y)));}
    /// <summary>
    /// Position 0 holds the group id and position 1 the room count. For example, a count of 3 boxes
    /// as {boxed group id, boxed 3}, and any reader must take the fields in that order.
    /// </summary>
    public static object Box_DungeonRoomCount(DungeonRoomCount x) {
      return new object[] {
        Box_DungeonGroupId(x.dgid),
        Box_uint(x.roomCount)};}
    /// <summary>
    /// Does the same element-wise mapping as Box(DungeonRoomCount[]), under the type-named helper
    /// name.
    /// </summary>
    public static object Box_DungeonRoomCount(DungeonRoomCount[] x) {
      return System.Linq.Enumerable.ToArray(System.Linq.Enumerable.Select(x, (DungeonRoomCount y) => Box_DungeonRoomCount(y)));}
    /// <summary>
    /// Reads the two entries that Box(AutoSelectEntryByDungeonRoomInfo) writes: room info at index
    /// 0 and matching key at index 1. Entries after index 1 are ignored. A decoded array with fewer
    /// than two entries makes the indexing fail after some fields of x are already set.
    /// </summary>
    public static void Unbox(out AutoSelectEntryByDungeonRoomInfo x, IDecoded o) {
      x = new AutoSelectEntryByDungeonRoomInfo();
      // These positional indices are the only link between the field names and the decoded
      // entries.
      var a = o.UnboxArray();
      // x must already be assigned before its fields can be passed as out arguments, which is why
      // it is created first.
      Unbox_DungeonRoomInfo(out x.info, a[0]);
      Unbox_MatchingKey(out x.dungeonRoomKey, a[1]);
    }
    /// <summary>
    /// Sizes the result from the decoded element count and unboxes each element in place. An empty
    /// decoded array yields an empty result array, and a three-element one yields three records.
    /// </summary>
    public static void Unbox(out AutoSelectEntryByDungeonRoomInfo[] x, IDecoded o) {
      var a = o.UnboxArray();
      x = new AutoSelectEntryByDungeonRoomInfo[a.Length];
      // Element b of the decoded array becomes element b of the result, which keeps the list
      // order.
      for (uint b = 0; b < a.Length; ++b) {
        Unbox_AutoSelectEntryByDungeonRoomInfo(out x[b], a[b]);
      }
    }
    /// <summary>
    /// Has the same body as Unbox(out AutoSelectEntryByDungeonRoomInfo). Both array overloads call
    /// this name, so a change to the field layout has to be made in both bodies.
    /// </summary>
    public static void Unbox_AutoSelectEntryByDungeonRoomInfo(out AutoSelectEntryByDungeonRoomInfo x, IDecoded o) {
      x = new AutoSelectEntryByDungeonRoomInfo();
      var a = o.UnboxArray();
      Unbox_DungeonRoomInfo(out x.info, a[0]);
      Unbox_MatchingKey(out x.dungeonRoomKey, a[1]);
    }
    /// <summary>
    /// Same as the array Unbox overload above it, and both hand each element to
    /// Unbox_AutoSelectEntryByDungeonRoomInfo.
    /// </summary>
    public static void Unbox_AutoSelectEntryByDungeonRoomInfo(out AutoSelectEntryByDungeonRoomInfo[] x, IDecoded o) {
      var a = o.UnboxArray();
      x = new AutoSelectEntryByDungeonRoomInfo[a.Length];
      for (uint b = 0; b < a.Length; ++b) {
        Unbox_AutoSelectEntryByDungeonRoomInfo(out x[b], a[b]);
      }
    }
    /// <summary>
    /// Writes room info then matching key, the order that Unbox reads back at indices 0 and 1.
    /// </summary>
    public static object Box(AutoSelectEntryByDungeonRoomInfo x) {
      return new object[] {
        Box_DungeonRoomInfo(x.info),
        Box_MatchingKey(x.dungeonRoomKey)};}
    /// <summary>
    /// Each element goes through Box_AutoSelectEntryByDungeonRoomInfo, not Box, so that helper and
    /// Box(AutoSelectEntryByDungeonRoomInfo) must stay in step.
    /// </summary>
    public static object Box(AutoSelectEntryByDungeonRoomInfo[] x) {
      return System.Linq.Enumerable.ToArray(System.Linq.Enumerable.Select(x, (AutoSelectEntryByDungeonRoomInfo y) => Box_AutoSelectEntryByDungeonRoomInfo(y)));}
    /// <summary>
    /// Has the same body as Box(AutoSelectEntryByDungeonRoomInfo), and both array overloads depend
    /// on it.
    /// </summary>
    public static object Box_AutoSelectEntryByDungeonRoomInfo(AutoSelectEntryByDungeonRoomInfo x) {
      return new object[] {
        Box_DungeonRoomInfo(x.info),
        Box_MatchingKey(x.dungeonRoomKey)};}
    /// <summary>
    /// The output length always equals the input length, with one nested two-element array per
    /// entry.
    /// </summary>
    public static object Box_AutoSelectEntryByDungeonRoomInfo(AutoSelectEntryByDungeonRoomInfo[] x) {
      return System.Linq.Enumerable.ToArray(System.Linq.Enumerable.Select(x, (AutoSelectEntryByDungeonRoomInfo y) => Box_AutoSelectEntryByDungeonRoomInfo(y)));}
    /// <summary>
    /// Index 0 holds the dungeon group id and index 1 the difficulty, matching
    /// Box(GmsvRequestDungeonRoomList).
    /// </summary>
    public static void Unbox(out GmsvRequestDungeonRoomList x, IDecoded o) {
      x = new GmsvRequestDungeonRoomList();
      var a = o.UnboxArray();
      Unbox_DungeonGroupId(out x.dgid, a[0]);
      // A decoded array of length 1 fails here, after dgid has already been written into x.
      Unbox_e_DungeonRoomListDifficulty(out x.difficulty, a[1]);
    }
    /// <summary>
    /// Builds one request per decoded element through Unbox_GmsvRequestDungeonRoomList, in the same
    /// order.
    /// </summary>
    public static void Unbox(out GmsvRequestDungeonRoomList[] x, IDecoded o) {
      var a = o.UnboxArray();
      x = new GmsvRequestDungeonRoomList[a.Length];
      for (uint b = 0; b < a.Length; ++b) {
        Unbox_GmsvRequestDungeonRoomList(out x[b], a[b]);
      }
    }
    /// <summary>
    /// Has the same body as Unbox(out GmsvRequestDungeonRoomList), so both must keep reading the
    /// same indices.
    /// </summary>
    public static void Unbox_GmsvRequestDungeonRoomList(out GmsvRequestDungeonRoomList x, IDecoded o) {
      x = new GmsvRequestDungeonRoomList();
      var a = o.UnboxArray();
      Unbox_DungeonGroupId(out x.dgid, a[0]);
      Unbox_e_DungeonRoomListDifficulty(out x.difficulty, a[1]);
    }
    /// <summary>
    /// Array twin of the overload above. An empty decoded array gives a zero-length result, not
    /// null.
    /// </summary>
    public static void Unbox_GmsvRequestDungeonRoomList(out GmsvRequestDungeonRoomList[] x, IDecoded o) {
      var a = o.UnboxArray();
      x = new GmsvRequestDungeonRoomList[a.Length];
      for (uint b = 0; b < a.Length; ++b) {
        Unbox_GmsvRequestDungeonRoomList(out x[b], a[b]);
      }
    }
    /// <summary>
    /// Writes the group id first and the difficulty second. Swapping these lines would make the
    /// Unbox side read the difficulty as a group id.
    /// </summary>
    public static object Box(GmsvRequestDungeonRoomList x) {
      return new object[] {
        Box_DungeonGroupId(x.dgid),
        Box_e_DungeonRoomListDifficulty(x.difficulty)};}
    /// <summary>
    /// Maps each request through Box_GmsvRequestDungeonRoomList.
    /// </summary>
    public static object Box(GmsvRequestDungeonRoomList[] x) {
      return System.Linq.Enumerable.ToArray(System.Linq.Enumerable.Select(x, (GmsvRequestDungeonRoomList y) => Box_GmsvRequestDungeonRoomList(y)));}
    public static object Box_GmsvRequestDungeonRoomList(GmsvRequestDungeonRoomList x) {
      return new object[] {
        Box_DungeonGroupId(x.dgid),
        Box_e_DungeonRoomListDifficulty(x.difficulty)};}
    /// <summary>
    /// Element-wise twin of Box(GmsvRequestDungeonRoomList[]).
    /// </summary>
    public static object Box_GmsvRequestDungeonRoomList(GmsvRequestDungeonRoomList[] x) {
      return System.Linq.Enumerable.ToArray(System.Linq.Enumerable.Select(x, (GmsvRequestDungeonRoomList y) => Box_GmsvRequestDungeonRoomList(y)));}
    /// <summary>
    /// The reply has a single field but is still stored as a one-element array, so the room info is
    /// read from index 0 of a nested array, not from the node itself.
    /// </summary>
    public static void Unbox(out GmsvReplyDungeonRoomList x, IDecoded o) {
      x = new GmsvReplyDungeonRoomList();
      var a = o.UnboxArray();
      Unbox_DungeonRoomInfo(out x.roomInfo, a[0]);
    }
    /// <summary>
    /// Unboxes one reply per decoded element, so a list of N replies gives N records.
    /// </summary>
    public static void Unbox(out GmsvReplyDungeonRoomList[] x, IDecoded o) {
      var a = o.UnboxArray();
      x = new GmsvReplyDungeonRoomList[a.Length];
      for (uint b = 0; b < a.Length; ++b) {
        Unbox_GmsvReplyDungeonRoomList(out x[b], a[b]);
      }
    }
    /// <summary>
    /// Does the same single-index read as Unbox(out GmsvReplyDungeonRoomList).
    /// </summary>
    public static void Unbox_GmsvReplyDungeonRoomList(out GmsvReplyDungeonRoomList x, IDecoded o) {
      x = new GmsvReplyDungeonRoomList();
      var a = o.UnboxArray();
      Unbox_DungeonRoomInfo(out x.roomInfo, a[0]);
    }
    public static void Unbox_GmsvReplyDungeonRoomList(out GmsvReplyDungeonRoomList[] x, IDecoded o) {
      var a = o.UnboxArray();
      x = new GmsvReplyDungeonRoomList[a.Length];
      for (uint b = 0; b < a.Length; ++b) {
        Unbox_GmsvReplyDungeonRoomList(out x[b], a[b]);
      }
    }
    /// <summary>
    /// Wraps the room info in a one-element array so the shape matches what Unbox expects at index
    /// 0.
    /// </summary>
    public static object Box(GmsvReplyDungeonRoomList x) {
      return new object[] {
        Box_DungeonRoomInfo(x.roomInfo)};}
    /// <summary>
    /// Boxes each reply through Box_GmsvReplyDungeonRoomList, giving an array of one-element
    /// arrays.
    /// </summary>
    public static object Box(GmsvReplyDungeonRoomList[] x) {
      return System.Linq.Enumerable.ToArray(System.Linq.Enumerable.Select(x, (GmsvReplyDungeonRoomList y) => Box_GmsvReplyDungeonRoomList(y)));}
    public static object Box_GmsvReplyDungeonRoomList(GmsvReplyDungeonRoomList x) {
      return new object[] {
        Box_DungeonRoomInfo(x.roomInfo)};}
    public static object Box_GmsvReplyDungeonRoomList(GmsvReplyDungeonRoomList[] x) {
      return System.Linq.Enumerable.ToArray(System.Linq.Enumerable.Select(x, (GmsvReplyDungeonRoomList y) => Box_GmsvReplyDungeonRoomList(y)));}
    /// <summary>
    /// The pass number is the only field and is read from index 0 of the decoded array.
    /// </summary>
    public static void Unbox(out GmsvRequestDungeonRoomPassNumber x, IDecoded o) {
      x = new GmsvRequestDungeonRoomPassNumber();
      var a = o.UnboxArray();
      Unbox_MatchingPassNumber(out x.passnumber, a[0]);
    }
    /// <summary>
    /// Sizes the result from the decoded element count and fills it element by element.
    /// </summary>
    public static void Unbox(out GmsvRequestDungeonRoomPassNumber[] x, IDecoded o) {
      var a = o.UnboxArray();
      x = new GmsvRequestDungeonRoomPassNumber[a.Length];
      for (uint b = 0; b < a.Length; ++b) {
        Unbox_GmsvRequestDungeonRoomPassNumber(out x[b], a[b]);
      }
    }
    public static void Unbox_GmsvRequestDungeonRoomPassNumber(out GmsvRequestDungeonRoomPassNumber x, IDecoded o) {
      x = new GmsvRequestDungeonRoomPassNumber();
      var a = o.UnboxArray();
      Unbox_MatchingPassNumber(out x.passnumber, a[0]);
    }
    public static void Unbox_GmsvRequestDungeonRoomPassNumber(out GmsvRequestDungeonRoomPassNumber[] x, IDecoded o) {
      var a = o.UnboxArray();
      x = new GmsvRequestDungeonRoomPassNumber[a.Length];
      for (uint b = 0; b < a.Length; ++b) {
        Unbox_GmsvRequestDungeonRoomPassNumber(out x[b], a[b]);
      }
    }
    /// <summary>
    /// Wraps the lone pass number in an array of length 1, mirroring the single index Unbox reads.
    /// </summary>
    public static object Box(GmsvRequestDungeonRoomPassNumber x) {
      return new object[] {
        Box_MatchingPassNumber(x.passnumber)};}
    /// <summary>
    /// Maps each pass-number request through Box_GmsvRequestDungeonRoomPassNumber.
    /// </summary>
    public static object Box(GmsvRequestDungeonRoomPassNumber[] x) {
      return System.Linq.Enumerable.ToArray(System.Linq.Enumerable.Select(x, (GmsvRequestDungeonRoomPassNumber y) => Box_GmsvRequestDungeonRoomPassNumber(y)));}
    public static object Box_GmsvRequestDungeonRoomPassNumber(GmsvRequestDungeonRoomPassNumber x) {
      return new object[] {
        Box_MatchingPassNumber(x.passnumber)};}
    public static object Box_GmsvRequestDungeonRoomPassNumber(GmsvRequestDungeonRoomPassNumber[] x) {
      return System.Linq.Enumerable.ToArray(System.Linq.Enumerable.Select(x, (GmsvRequestDungeonRoomPassNumber y) => Box_GmsvRequestDungeonRoomPassNumber(y)));}
    /// <summary>
    /// Reads room info at index 0 and the result value at index 1, the order
    /// Box(GmsvReplyDungeonRoomPassNumber) writes them.
    /// </summary>
    public static void Unbox(out GmsvReplyDungeonRoomPassNumber x, IDecoded o) {
      x = new GmsvReplyDungeonRoomPassNumber();
      var a = o.UnboxArray();
      Unbox_DungeonRoomInfo(out x.roomInfo, a[0]);
      Unbox_e_ReplyPassNumberDungeonRoom(out x.result, a[1]);
    }
    /// <summary>
    /// Unboxes each decoded element as a pass-number reply, in list order.
    /// </summary>
    public static void Unbox(out GmsvReplyDungeonRoomPassNumber[] x, IDecoded o) {
      var a = o.UnboxArray();
      x = new GmsvReplyDungeonRoomPassNumber[a.Length];
      for (uint b = 0; b < a.Length; ++b) {
        Unbox_GmsvReplyDungeonRoomPassNumber(out x[b], a[b]);
      }
    }
    /// <summary>
    /// Has the same body as Unbox(out GmsvReplyDungeonRoomPassNumber), so edits to either must be
    /// mirrored in the other.
    /// </summary>
    public static void Unbox_GmsvReplyDungeonRoomPassNumber(out GmsvReplyDungeonRoomPassNumber x, IDecoded o) {
      x = new GmsvReplyDungeonRoomPassNumber();
      var a = o.UnboxArray();
      Unbox_DungeonRoomInfo(out x.roomInfo, a[0]);
      Unbox_e_ReplyPassNumberDungeonRoom(out x.result, a[1]);
    }
    public static void Unbox_GmsvReplyDungeonRoomPassNumber(out GmsvReplyDungeonRoomPassNumber[] x, IDecoded o) {
      var a = o.UnboxArray();
      x = new GmsvReplyDungeonRoomPassNumber[a.Length];
      for (uint b = 0; b < a.Length; ++b) {
        Unbox_GmsvReplyDungeonRoomPassNumber(out x[b], a[b]);
      }
    }
    /// <summary>
    /// Writes the room info before the result, matching indices 0 and 1 on the Unbox side.
    /// </summary>
    public static object Box(GmsvReplyDungeonRoomPassNumber x) {
      return new object[] {
        Box_DungeonRoomInfo(x.roomInfo),
        Box_e_ReplyPassNumberDungeonRoom(x.result)};}
    /// <summary>
    /// Produces one two-element array per reply.
    /// </summary>
    public static object Box(GmsvReplyDungeonRoomPassNumber[] x) {
      return System.Linq.Enumerable.ToArray(System.Linq.Enumerable.Select(x, (GmsvReplyDungeonRoomPassNumber y) => Box_GmsvReplyDungeonRoomPassNumber(y)));}
    public static object Box_GmsvReplyDungeonRoomPassNumber(GmsvReplyDungeonRoomPassNumber x) {
      return new object[] {
        Box_DungeonRoomInfo(x.roomInfo),
        Box_e_ReplyPassNumberDungeonRoom(x.result)};}
    public static object Box_GmsvReplyDungeonRoomPassNumber(GmsvReplyDungeonRoomPassNumber[] x) {
      return System.Linq.Enumerable.ToArray(System.Linq.Enumerable.Select(x, (GmsvReplyDungeonRoomPassNumber y) => Box_GmsvReplyDungeonRoomPassNumber(y)));}
    /// <summary>
    /// Reads five positional fields: the pass-number flag, level limit, battle-power limit, comment
    /// and dungeon id at indices 0 to 4. The decoded array needs at least five entries.
    /// </summary>
    public static void Unbox(out GmsvRequestCreateDungeonRoom x, IDecoded o) {
      x = new GmsvRequestCreateDungeonRoom();
      var a = o.UnboxArray();
      // Index 0 is the pass-number setting flag, decoded by the shared bool helper.
      Unbox_bool(out x.isPassNumberSetting, a[0]);
      Unbox_CharacterLevel(out x.limitLevel, a[1]);
      Unbox_BattlePower(out x.limitBattlePower, a[2]);
      Unbox_string(out x.comment, a[3]);
      // Index 4 is read last, so a change to the field order must also be made in
      // Box(GmsvRequestCreateDungeonRoom) and Box_GmsvRequestCreateDungeonRoom.
      Unbox_DungeonId(out x.dungeonID, a[4]);
    }
    /// <summary>
    /// Builds one create request per decoded element through Unbox_GmsvRequestCreateDungeonRoom.
    /// </summary>
    public static void Unbox(out GmsvRequestCreateDungeonRoom[] x, IDecoded o) {
      var a = o.UnboxArray();
      x = new GmsvRequestCreateDungeonRoom[a.Length];
      for (uint b = 0; b < a.Length; ++b) {
        Unbox_GmsvRequestCreateDungeonRoom(out x[b], a[b]);
      }
    }
    /// <summary>
    /// Has the same body as Unbox(out GmsvRequestCreateDungeonRoom), and both read the same five
    /// indices.
    /// </summary>
    public static void Unbox_GmsvRequestCreateDungeonRoom(out GmsvRequestCreateDungeonRoom x, IDecoded o) {
      x = new GmsvRequestCreateDungeonRoom();
      var a = o.UnboxArray();
      Unbox_bool(out x.isPassNumberSetting, a[0]);
      Unbox_CharacterLevel(out x.limitLevel, a[1]);
      Unbox_BattlePower(out x.limitBattlePower, a[2]);
      Unbox_string(out x.comment, a[3]);
      Unbox_DungeonId(out x.dungeonID, a[4]);
    }
    public static void Unbox_GmsvRequestCreateDungeonRoom(out GmsvRequestCreateDungeonRoom[] x, IDecoded o) {
      var a = o.UnboxArray();
      x = new GmsvRequestCreateDungeonRoom[a.Length];
      for (uint b = 0; b < a.Length; ++b) {
        Unbox_GmsvRequestCreateDungeonRoom(out x[b], a[b]);
      }
    }
    /// <summary>
    /// Writes the five fields in the order Unbox reads them, from the flag at position 0 to the
    /// dungeon id at position 4.
    /// </summary>
    public static object Box(GmsvRequestCreateDungeonRoom x) {
      return new object[] {
        Box_bool(x.isPassNumberSetting),
        Box_CharacterLevel(x.limitLevel),
        Box_BattlePower(x.limitBattlePower),
        Box_string(x.comment),
        Box_DungeonId(x.dungeonID)};}
    /// <summary>
    /// Maps each create request to its five-element array through Box_GmsvRequestCreateDungeonRoom.
    /// </summary>
    public static object Box(GmsvRequestCreateDungeonRoom[] x) {
      return System.Linq.Enumerable.ToArray(System.Linq.Enumerable.Select(x, (GmsvRequestCreateDungeonRoom y) => Box_GmsvRequestCreateDungeonRoom(y)));}
    /// <summary>
    /// Has the same body as Box(GmsvRequestCreateDungeonRoom), and both array overloads call this
    /// one.
    /// </summary>
    public static object Box_GmsvRequestCreateDungeonRoom(GmsvRequestCreateDungeonRoom x) {
      return new object[] {
        Box_bool(x.isPassNumberSetting),
        Box_CharacterLevel(x.limitLevel),
        Box_BattlePower(x.limitBattlePower),
        Box_string(x.comment),
        Box_DungeonId(x.dungeonID)};}
    public static object Box_GmsvRequestCreateDungeonRoom(GmsvRequestCreateDungeonRoom[] x) {
      return System.Linq.Enumerable.ToArray(System.Linq.Enumerable.Select(x, (GmsvRequestCreateDungeonRoom y) => Box_GmsvRequestCreateDungeonRoom(y)));}
    /// <summary>
    /// The reply holds only its result, read from index 0.
    /// </summary>
    public static void Unbox(out GmsvReplyCreateDungeonRoom x, IDecoded o) {
      x = new GmsvReplyCreateDungeonRoom();
      var a = o.UnboxArray();
      Unbox_e_ReplyCreateDungeonRoom(out x.result, a[0]);
    }
    /// <summary>
    /// Unboxes one create reply per decoded element.
    /// </summary>
    public static void Unbox(out GmsvReplyCreateDungeonRoom[] x, IDecoded o) {
      var a = o.UnboxArray();
      x = new GmsvReplyCreateDungeonRoom[a.Length];
      for (uint b = 0; b < a.Length; ++b) {
        Unbox_GmsvReplyCreateDungeonRoom(out x[b], a[b]);
      }
    }
    public static void Unbox_GmsvReplyCreateDungeonRoom(out GmsvReplyCreateDungeonRoom x, IDecoded o) {
      x = new GmsvReplyCreateDungeonRoom();
      var a = o.UnboxArray();
      Unbox_e_ReplyCreateDungeonRoom(out x.result, a[0]);
    }
    public static void Unbox_GmsvReplyCreateDungeonRoom(out GmsvReplyCreateDungeonRoom[] x, IDecoded o) {
      var a = o.UnboxArray();
      x = new GmsvReplyCreateDungeonRoom[a.Length];
      for (uint b = 0; b < a.Length; ++b) {
        Unbox_GmsvReplyCreateDungeonRoom(out x[b], a[b]);
      }
    }
    /// <summary>
    /// Wraps the result in a one-element array to match the single index Unbox reads.
    /// </summary>
    public static object Box(GmsvReplyCreateDungeonRoom x) {
      return new object[] {
        Box_e_ReplyCreateDungeonRoom(x.result)};}
    /// <summary>
    /// Maps each create reply through Box_GmsvReplyCreateDungeonRoom.
    /// </summary>
    public static object Box(GmsvReplyCreateDungeonRoom[] x) {
      return System.Linq.Enumerable.ToArray(System.Linq.Enumerable.Select(x, (GmsvReplyCreateDungeonRoom y) => Box_GmsvReplyCreateDungeonRoom(y)));}
    public static object Box_GmsvReplyCreateDungeonRoom(GmsvReplyCreateDungeonRoom x) {
      return new object[] {
        Box_e_ReplyCreateDungeonRoom(x.result)};}
    public static object Box_GmsvReplyCreateDungeonRoom(GmsvReplyCreateDungeonRoom[] x) {
      return System.Linq.Enumerable.ToArray(System.Linq.Enumerable.Select(x, (GmsvReplyCreateDungeonRoom y) => Box_GmsvReplyCreateDungeonRoom(y)));}
    /// <summary>
    /// Reads the matching UID at index 0, the dungeon id at 1 and the pass number at 2.
    /// </summary>
    public static void Unbox(out GmsvRequestDungeonRoomEntryCheck x, IDecoded o) {
      x = new GmsvRequestDungeonRoomEntryCheck();
      var a = o.UnboxArray();
      Unbox_MatchingUID(out x.matchingUID, a[0]);
      Unbox_DungeonId(out x.dungeonID, a[1]);
      // The pass number is read last, so a two-entry array sets the UID and dungeon id before the
      // read at index 2 fails.
      Unbox_MatchingPassNumber(out x.passNumber, a[2]);
    }
    /// <summary>
    /// Unboxes each decoded element as an entry-check request, keeping order.
    /// </summary>
    public static void Unbox(out GmsvRequestDungeonRoomEntryCheck[] x, IDecoded o) {
      var a = o.UnboxArray();
      x = new GmsvRequestDungeonRoomEntryCheck[a.Length];
      for (uint b = 0; b < a.Length; ++b) {
        Unbox_GmsvRequestDungeonRoomEntryCheck(out x[b], a[b]);
      }
    }
    /// <summary>
    /// Has the same body as Unbox(out GmsvRequestDungeonRoomEntryCheck), so both must read the same
    /// three indices.
    /// </summary>
    public static void Unbox_GmsvRequestDungeonRoomEntryCheck(out GmsvRequestDungeonRoomEntryCheck x, IDecoded o) {
      x = new GmsvRequestDungeonRoomEntryCheck();
      var a = o.UnboxArray();
      Unbox_MatchingUID(out x.matchingUID, a[0]);
      Unbox_DungeonId(out x.dungeonID, a[1]);
      Unbox_MatchingPassNumber(out x.passNumber, a[2]);
    }
    public static void Unbox_GmsvRequestDungeonRoomEntryCheck(out GmsvRequestDungeonRoomEntryCheck[] x, IDecoded o) {
      var a = o.UnboxArray();
      x = new GmsvRequestDungeonRoomEntryCheck[a.Length];
      for (uint b = 0; b < a.Length; ++b) {
        Unbox_GmsvRequestDungeonRoomEntryCheck(out x[b], a[b]);
      }
    }
    /// <summary>
    /// Writes UID, dungeon id and pass number in that order, matching indices 0 to 2 on the Unbox
    /// side.
    /// </summary>
    public static object Box(GmsvRequestDungeonRoomEntryCheck x) {
      return new object[] {
        Box_MatchingUID(x.matchingUID),
        Box_DungeonId(x.dungeonID),
        Box_MatchingPassNumber(x.passNumber)};}
    /// <summary>
    /// Maps each entry-check request through Box_GmsvRequestDungeonRoomEntryCheck.
    /// </summary>
    public static object Box(GmsvRequestDungeonRoomEntryCheck[] x) {
      return System.Linq.Enumerable.ToArray(System.Linq.Enumerable.Select(x, (GmsvRequestDungeonRoomEntryCheck y) => Box_GmsvRequestDungeonRoomEntryCheck(y)));}
    public static object Box_GmsvRequestDungeonRoomEntryCheck(GmsvRequestDungeonRoomEntryCheck x) {
      return new object[] {
        Box_MatchingUID(x.matchingUID),
        Box_DungeonId(x.dungeonID),
        Box_MatchingPassNumber(x.passNumber)};}
    public static object Box_GmsvRequestDungeonRoomEntryCheck(GmsvRequestDungeonRoomEntryCheck[] x) {
      return System.Linq.Enumerable.ToArray(System.Linq.Enumerable.Select(x, (GmsvRequestDungeonRoomEntryCheck y) => Box_GmsvRequestDungeonRoomEntryCheck(y)));}
    /// <summary>
    /// Reads the result at index 0 and the room key at index 1.
    /// </summary>
    public static void Unbox(out GmsvReplyDungeonRoomEntryCheck x, IDecoded o) {
      x = new GmsvReplyDungeonRoomEntryCheck();
      var a = o.UnboxArray();
      Unbox_e_ReplyEntryDungeonRoom(out x.result, a[0]);
      Unbox_MatchingKey(out x.dungeonRoomKey, a[1]);
    }
    /// <summary>
    /// Builds one entry-check reply per decoded element.
    /// </summary>
    public static void Unbox(out GmsvReplyDungeonRoomEntryCheck[] x, IDecoded o) {
      var a = o.UnboxArray();
      x = new GmsvReplyDungeonRoomEntryCheck[a.Length];
      for (uint b = 0; b < a.Length; ++b) {
        Unbox_GmsvReplyDungeonRoomEntryCheck(out x[b], a[b]);
      }
    }
    /// <summary>
    /// Has the same body as Unbox(out GmsvReplyDungeonRoomEntryCheck).
    /// </summary>
    public static void Unbox_GmsvReplyDungeonRoomEntryCheck(out GmsvReplyDungeonRoomEntryCheck x, IDecoded o) {
      x = new GmsvReplyDungeonRoomEntryCheck();
      var a = o.UnboxArray();
      Unbox_e_ReplyEntryDungeonRoom(out x.result, a[0]);
      Unbox_MatchingKey(out x.dungeonRoomKey, a[1]);
    }
    public static void Unbox_GmsvReplyDungeonRoomEntryCheck(out GmsvReplyDungeonRoomEntryCheck[] x, IDecoded o) {
      var a = o.UnboxArray();
      x = new GmsvReplyDungeonRoomEntryCheck[a.Length];
      for (uint b = 0; b < a.Length; ++b) {
        Unbox_GmsvReplyDungeonRoomEntryCheck(out x[b], a[b]);
      }
    }
    /// <summary>
    /// Writes the result before the room key, matching the Unbox indices.
    /// </summary>
    public static object Box(GmsvReplyDungeonRoomEntryCheck x) {
      return new object[] {
        Box_e_ReplyEntryDungeonRoom(x.result),
        Box_MatchingKey(x.dungeonRoomKey)};}
    /// <summary>
    /// Produces one two-element array per entry-check reply.
    /// </summary>
    public static object Box(GmsvReplyDungeonRoomEntryCheck[] x) {
      return System.Linq.Enumerable.ToArray(System.Linq.Enumerable.Select(x, (GmsvReplyDungeonRoomEntryCheck y) => Box_GmsvReplyDungeonRoomEntryCheck(y)));}
    public static object Box_GmsvReplyDungeonRoomEntryCheck(GmsvReplyDungeonRoomEntryCheck x) {
      return new object[] {
        Box_e_ReplyEntryDungeonRoom(x.result),
        Box_MatchingKey(x.dungeonRoomKey)};}
    public static object Box_GmsvReplyDungeonRoomEntryCheck(GmsvReplyDungeonRoomEntryCheck[] x) {
      return System.Linq.Enumerable.ToArray(System.Linq.Enumerable.Select(x, (GmsvReplyDungeonRoomEntryCheck y) => Box_GmsvReplyDungeonRoomEntryCheck(y)));}
    /// <summary>
    /// Reads the dungeon id at index 0 and the room key at index 1, the order
    /// Box(GmsvRequestDungeonRoomEntry) writes them.
    /// </summary>
    public static void Unbox(out GmsvRequestDungeonRoomEntry x, IDecoded o) {
      x = new GmsvRequestDungeonRoomEntry();
      var a = o.UnboxArray();
      Unbox_DungeonId(out x.dungeonID, a[0]);
      Unbox_MatchingKey(out x.dungeonRoomKey, a[1]);
    }
    /// <summary>
    /// Unboxes each decoded element as an entry request, in list order.
    /// </summary>
    public static void Unbox(out GmsvRequestDungeonRoomEntry[] x, IDecoded o) {
      var a = o.UnboxArray();
      x = new GmsvRequestDungeonRoomEntry[a.Length];
      for (uint b = 0; b < a.Length; ++b) {
        Unbox_GmsvRequestDungeonRoomEntry(out x[b], a[b]);
      }
    }
    /// <summary>
    /// Has the same body as Unbox(out GmsvRequestDungeonRoomEntry), so both must read the same two
    /// indices.
    /// </summary>
    public static void Unbox_GmsvRequestDungeonRoomEntry(out GmsvRequestDungeonRoomEntry x, IDecoded o) {
      x = new GmsvRequestDungeonRoomEntry();
      var a = o.UnboxArray();
      Unbox_DungeonId(out x.dungeonID, a[0]);
      Unbox_MatchingKey(out x.dungeonRoomKey, a[1]);
    }
    public static void Unbox_GmsvRequestDungeonRoomEntry(out GmsvRequestDungeonRoomEntry[] x, IDecoded o) {
      var a = o.UnboxArray();
      x = new GmsvRequestDungeonRoomEntry[a.Length];
      for (uint b = 0; b < a.Length; ++b) {
        Unbox_GmsvRequestDungeonRoomEntry(out x[b], a[b]);
      }
    }
    /// <summary>
    /// Writes the dungeon id before the room key, matching the Unbox indices 0 and 1.
    /// </summary>
    public static object Box(GmsvRequestDungeonRoomEntry x) {
      return new object[] {
        Box_DungeonId(x.dungeonID),
        Box_MatchingKey(x.dungeonRoomKey)};}
    /// <summary>
    /// Maps each entry request through Box_GmsvRequestDungeonRoomEntry.
    /// </summary>
    public static object Box(GmsvRequestDungeonRoomEntry[] x) {
      return System.Linq.Enumerable.ToArray(System.Linq.Enumerable.Select(x, (GmsvRequestDungeonRoomEntry y) => Box_GmsvRequestDungeonRoomEntry(y)));}
    public static object Box_GmsvRequestDungeonRoomEntry(GmsvRequestDungeonRoomEntry x) {
      return new object[] {
        Box_DungeonId(x.dungeonID),
        Box_MatchingKey(x.dungeonRoomKey)};}
    public static object Box_GmsvRequestDungeonRoomEntry(GmsvRequestDungeonRoomEntry[] x) {
      return System.Linq.Enumerable.ToArray(System.Linq.Enumerable.Select(x, (GmsvRequestDungeonRoomEntry y) => Box_GmsvRequestDungeonRoomEntry(y)));}
    /// <summary>
    /// Reads only the result at index 0, and any further entries in the decoded array are ignored.
    /// </summary>
    public static void Unbox(out GmsvReplyDungeonRoomEntry x, IDecoded o) {
      x = new GmsvReplyDungeonRoomEntry();
      var a = o.UnboxArray();
      Unbox_e_ReplyEntryDungeonRoom(out x.result, a[0]);
    }
  }
}
