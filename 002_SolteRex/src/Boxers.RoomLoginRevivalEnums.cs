/*
 * Converts a set of enums between their typed C# values and the loosely typed form used by the
 * decoder and encoder. Decoding goes through an IDecoded: single values are read with UnboxInt and
 * cast to the enum, and arrays are read with UnboxArray and then decoded element by element
 * through the single-value form. Encoding turns a value into a boxed int and an array into an
 * object[]. Every enum gets a plain overload (Unbox/Box) and a type-named copy (Unbox_X/Box_X).
 * The two array Box forms differ in what they put in the result: Cast yields boxed enum values,
 * while the Select form yields boxed ints.
 */
using System.Linq;

namespace SolteRex {
  public static partial class Boxers {
    /// <summary>
    /// Encodes each element through the single-value Box_e_EvoEquipmentEffectType, so the result's
    /// slots hold whatever that method returns, in input order. An empty array gives an empty
    /// object[]. A null array makes Select throw ArgumentNullException.
    /// </summary>
    public static object Box_e_EvoEquipmentEffectType(e_EvoEquipmentEffectType[] x) {
      return ((e_EvoEquipmentEffectType[])x).Select((y) => Box_e_EvoEquipmentEffectType(y)).ToArray();
    }
    /// <summary>
    /// The int from UnboxInt is cast straight to the enum. C# does not check such casts against the
    /// declared members, so a decoded 99 becomes an e_EvoFusionExecuteResult holding 99 even if no
    /// member has that value.
    /// </summary>
    public static void Unbox(out e_EvoFusionExecuteResult x, IDecoded o) {
      x = (e_EvoFusionExecuteResult)o.UnboxInt();
    }
    public static void Unbox(out e_EvoFusionExecuteResult[] x, IDecoded o) {
      // The decoded element list sets the output length. An empty list gives a zero-length array
      // and the loop never runs. If UnboxArray returned null, reading xs.Length would throw
      // NullReferenceException.
      var xs = o.UnboxArray();
      // x is assigned the full-size array before any element is decoded, and out x[i] writes each
      // result straight into its slot. Because x is an out parameter, the caller's variable
      // already refers to this array if a later element throws, so it can be left partly filled.
      x = new e_EvoFusionExecuteResult[xs.Length];
      for (int i = 0; i < xs.Length; ++i) {
        // Each element is handed to the type-named single-value decoder, not to the overloaded
        // Unbox. Both perform the same cast. For example, decoded entries 2, 0, 5 give a
        // three-element array holding those three numbers as enum values.
        Unbox_e_EvoFusionExecuteResult(out x[i], xs[i]);
      }
    }
    /// <summary>
    /// Has the same effect as Unbox(out e_EvoFusionExecuteResult, IDecoded). The array decoders in
    /// this class call this named form for each element.
    /// </summary>
    public static void Unbox_e_EvoFusionExecuteResult(out e_EvoFusionExecuteResult x, IDecoded o) {
      x = (e_EvoFusionExecuteResult)o.UnboxInt();
    }
    public static void Unbox_e_EvoFusionExecuteResult(out e_EvoFusionExecuteResult[] x, IDecoded o) {
      var xs = o.UnboxArray();
      x = new e_EvoFusionExecuteResult[xs.Length];
      for (int i = 0; i < xs.Length; ++i) {
        Unbox_e_EvoFusionExecuteResult(out x[i], xs[i]);
      }
    }
    /// <summary>
    /// Returns the underlying number boxed as an int, not as the enum. A value of 3 comes back as
    /// (object)3, whose runtime type is Int32.
    /// </summary>
    public static object Box(e_EvoFusionExecuteResult x) {
      return (int)x;
    }
    /// <summary>
    /// Cast&lt;object&gt; boxes each element as e_EvoFusionExecuteResult itself, so the object[]
    /// holds enum-typed boxes rather than ints. Code that expects Int32 elements gets different
    /// runtime types here than from Box_e_EvoFusionExecuteResult on the same array. A null array
    /// makes Cast throw ArgumentNullException.
    /// </summary>
    public static object Box(e_EvoFusionExecuteResult[] x) {
      return ((System.Collections.IEnumerable)x).Cast<object>().ToArray();
    }
    public static object Box_e_EvoFusionExecuteResult(e_EvoFusionExecuteResult x) {
      return (int)x;
    }
    /// <summary>
    /// Maps each element through the single-value named form, so every slot is a boxed int. For
    /// example, values 1 and 4 give object[] { 1, 4 } with Int32 elements, where the Box overload
    /// above would give enum boxes.
    /// </summary>
    public static object Box_e_EvoFusionExecuteResult(e_EvoFusionExecuteResult[] x) {
      return ((e_EvoFusionExecuteResult[])x).Select((y) => Box_e_EvoFusionExecuteResult(y)).ToArray();
    }
    public static void Unbox(out e_DungeonRoomListDifficulty x, IDecoded o) {
      // Same unchecked int-to-enum cast as the other single-value decoders. A negative integer
      // passes through unchanged as an e_DungeonRoomListDifficulty value.
      x = (e_DungeonRoomListDifficulty)o.UnboxInt();
    }
    public static void Unbox(out e_DungeonRoomListDifficulty[] x, IDecoded o) {
      var xs = o.UnboxArray();
      // The output length always matches the decoded list: a list of four entries yields four
      // difficulties in the same order, each decoded in turn by the loop below.
      x = new e_DungeonRoomListDifficulty[xs.Length];
      for (int i = 0; i < xs.Length; ++i) {
        Unbox_e_DungeonRoomListDifficulty(out x[i], xs[i]);
      }
    }
    public static void Unbox_e_DungeonRoomListDifficulty(out e_DungeonRoomListDifficulty x, IDecoded o) {
      x = (e_DungeonRoomListDifficulty)o.UnboxInt();
    }
    /// <summary>
    /// Produces the same array as the overloaded Unbox for this enum. Both loop over UnboxArray's
    /// entries and call the named single-value decoder.
    /// </summary>
    public static void Unbox_e_DungeonRoomListDifficulty(out e_DungeonRoomListDifficulty[] x, IDecoded o) {
      var xs = o.UnboxArray();
      x = new e_DungeonRoomListDifficulty[xs.Length];
      for (int i = 0; i < xs.Length; ++i) {
        Unbox_e_DungeonRoomListDifficulty(out x[i], xs[i]);
      }
    }
    public static object Box(e_DungeonRoomListDifficulty x) {
      return (int)x;
    }
    public static object Box(e_DungeonRoomListDifficulty[] x) {
      // Each element becomes a box of type e_DungeonRoomListDifficulty, not int. The named array
      // encoder below yields ints for the same input.
      return ((System.Collections.IEnumerable)x).Cast<object>().ToArray();
    }
    public static object Box_e_DungeonRoomListDifficulty(e_DungeonRoomListDifficulty x) {
      return (int)x;
    }
    public static object Box_e_DungeonRoomListDifficulty(e_DungeonRoomListDifficulty[] x) {
      // Produces one boxed int per element, in input order. An empty array gives an empty
      // object[].
      return ((e_DungeonRoomListDifficulty[])x).Select((y) => Box_e_DungeonRoomListDifficulty(y)).ToArray();
    }
    public static void Unbox(out e_ReplyCreateDungeonRoom x, IDecoded o) {
      // Decodes a single e_ReplyCreateDungeonRoom from its integer form without any range or
      // definedness check.
      x = (e_ReplyCreateDungeonRoom)o.UnboxInt();
    }
    public static void Unbox(out e_ReplyCreateDungeonRoom[] x, IDecoded o) {
      var xs = o.UnboxArray();
      // Sized from the decoded list before the loop, so indexing x[i] for i below xs.Length stays
      // in bounds.
      x = new e_ReplyCreateDungeonRoom[xs.Length];
      for (int i = 0; i < xs.Length; ++i) {
        Unbox_e_ReplyCreateDungeonRoom(out x[i], xs[i]);
      }
    }
    public static void Unbox_e_ReplyCreateDungeonRoom(out e_ReplyCreateDungeonRoom x, IDecoded o) {
      x = (e_ReplyCreateDungeonRoom)o.UnboxInt();
    }
    public static void Unbox_e_ReplyCreateDungeonRoom(out e_ReplyCreateDungeonRoom[] x, IDecoded o) {
      var xs = o.UnboxArray();
      x = new e_ReplyCreateDungeonRoom[xs.Length];
      for (int i = 0; i < xs.Length; ++i) {
        Unbox_e_ReplyCreateDungeonRoom(out x[i], xs[i]);
      }
    }
    public static object Box(e_ReplyCreateDungeonRoom x) {
      // Encoding and the matching Unbox are inverse for any int: boxing a value of 7 gives 7, and
      // UnboxInt on 7 followed by the cast gives the same enum value back.
      return (int)x;
    }
    public static object Box(e_ReplyCreateDungeonRoom[] x) {
      // The object[] holds enum-typed boxes, so a consumer that casts an element to int directly
      // would need to unbox it as e_ReplyCreateDungeonRoom first.
      return ((System.Collections.IEnumerable)x).Cast<object>().ToArray();
    }
    public static object Box_e_ReplyCreateDungeonRoom(e_ReplyCreateDungeonRoom x) {
      return (int)x;
    }
    public static object Box_e_ReplyCreateDungeonRoom(e_ReplyCreateDungeonRoom[] x) {
      // Elements come out as boxed ints through the single-value Box_e_ReplyCreateDungeonRoom.
      return ((e_ReplyCreateDungeonRoom[])x).Select((y) => Box_e_ReplyCreateDungeonRoom(y)).ToArray();
    }
    public static void Unbox(out e_ReplyEntryDungeonRoom x, IDecoded o) {
      // Casts the decoded int to e_ReplyEntryDungeonRoom. Undefined numbers are kept as they are
      // rather than rejected.
      x = (e_ReplyEntryDungeonRoom)o.UnboxInt();
    }
    public static void Unbox(out e_ReplyEntryDungeonRoom[] x, IDecoded o) {
      var xs = o.UnboxArray();
      x = new e_ReplyEntryDungeonRoom[xs.Length];
      for (int i = 0; i < xs.Length; ++i) {
        // Each entry is decoded independently. An exception from one entry stops the loop, leaving
        // later slots at the enum's default value of zero.
        Unbox_e_ReplyEntryDungeonRoom(out x[i], xs[i]);
      }
    }
    public static void Unbox_e_ReplyEntryDungeonRoom(out e_ReplyEntryDungeonRoom x, IDecoded o) {
      x = (e_ReplyEntryDungeonRoom)o.UnboxInt();
    }
    public static void Unbox_e_ReplyEntryDungeonRoom(out e_ReplyEntryDungeonRoom[] x, IDecoded o) {
      var xs = o.UnboxArray();
      x = new e_ReplyEntryDungeonRoom[xs.Length];
      for (int i = 0; i < xs.Length; ++i) {
        Unbox_e_ReplyEntryDungeonRoom(out x[i], xs[i]);
      }
    }
    public static object Box(e_ReplyEntryDungeonRoom x) {
      return (int)x;
    }
    public static object Box(e_ReplyEntryDungeonRoom[] x) {
      // Unlike Box_e_ReplyEntryDungeonRoom below, this keeps the enum type on each boxed element.
      return ((System.Collections.IEnumerable)x).Cast<object>().ToArray();
    }
    public static object Box_e_ReplyEntryDungeonRoom(e_ReplyEntryDungeonRoom x) {
      return (int)x;
    }
    public static object Box_e_ReplyEntryDungeonRoom(e_ReplyEntryDungeonRoom[] x) {
      return ((e_ReplyEntryDungeonRoom[])x).Select((y) => Box_e_ReplyEntryDungeonRoom(y)).ToArray();
    }
    public static void Unbox(out e_ReplyPassNumberDungeonRoom x, IDecoded o) {
      // Decodes a single e_ReplyPassNumberDungeonRoom from the IDecoded's integer value.
      x = (e_ReplyPassNumberDungeonRoom)o.UnboxInt();
    }
    public static void Unbox(out e_ReplyPassNumberDungeonRoom[] x, IDecoded o) {
      var xs = o.UnboxArray();
      // A zero-length decoded list yields a zero-length result rather than null.
      x = new e_ReplyPassNumberDungeonRoom[xs.Length];
      for (int i = 0; i < xs.Length; ++i) {
        Unbox_e_ReplyPassNumberDungeonRoom(out x[i], xs[i]);
      }
    }
    public static void Unbox_e_ReplyPassNumberDungeonRoom(out e_ReplyPassNumberDungeonRoom x, IDecoded o) {
      x = (e_ReplyPassNumberDungeonRoom)o.UnboxInt();
    }
    public static void Unbox_e_ReplyPassNumberDungeonRoom(out e_ReplyPassNumberDungeonRoom[] x, IDecoded o) {
      var xs = o.UnboxArray();
      x = new e_ReplyPassNumberDungeonRoom[xs.Length];
      for (int i = 0; i < xs.Length; ++i) {
        Unbox_e_ReplyPassNumberDungeonRoom(out x[i], xs[i]);
      }
    }
    public static object Box(e_ReplyPassNumberDungeonRoom x) {
      return (int)x;
    }
    public static object Box(e_ReplyPassNumberDungeonRoom[] x) {
      // The elements are boxed e_ReplyPassNumberDungeonRoom values, in the same order as the input
      // array.
      return ((System.Collections.IEnumerable)x).Cast<object>().ToArray();
    }
    public static object Box_e_ReplyPassNumberDungeonRoom(e_ReplyPassNumberDungeonRoom x) {
      return (int)x;
    }
    public static object Box_e_ReplyPassNumberDungeonRoom(e_ReplyPassNumberDungeonRoom[] x) {
      // Each element goes through Box_e_ReplyPassNumberDungeonRoom, giving boxed ints. For
      // example, an input of length 2 gives an object[] of length 2.
      return ((e_ReplyPassNumberDungeonRoom[])x).Select((y) => Box_e_ReplyPassNumberDungeonRoom(y)).ToArray();
    }
    public static void Unbox(out GameDeviceKind x, IDecoded o) {
      // Casts the decoded int to GameDeviceKind. Any int value, defined or not, is accepted.
      x = (GameDeviceKind)o.UnboxInt();
    }
    public static void Unbox(out GameDeviceKind[] x, IDecoded o) {
      var xs = o.UnboxArray();
      // Allocates one slot per decoded element, then fills each slot in order through
      // Unbox_GameDeviceKind.
      x = new GameDeviceKind[xs.Length];
      for (int i = 0; i < xs.Length; ++i) {
        Unbox_GameDeviceKind(out x[i], xs[i]);
      }
    }
    public static void Unbox_GameDeviceKind(out GameDeviceKind x, IDecoded o) {
      x = (GameDeviceKind)o.UnboxInt();
    }
    public static void Unbox_GameDeviceKind(out GameDeviceKind[] x, IDecoded o) {
      var xs = o.UnboxArray();
      x = new GameDeviceKind[xs.Length];
      for (int i = 0; i < xs.Length; ++i) {
        Unbox_GameDeviceKind(out x[i], xs[i]);
      }
    }
    public static object Box(GameDeviceKind x) {
      // Boxes the device kind's underlying integer, so a value of 1 is encoded as the Int32 1.
      return (int)x;
    }
    public static object Box(GameDeviceKind[] x) {
      // Elements keep the GameDeviceKind type inside their boxes. Box_GameDeviceKind on an array
      // yields Int32 boxes instead.
      return ((System.Collections.IEnumerable)x).Cast<object>().ToArray();
    }
    public static object Box_GameDeviceKind(GameDeviceKind x) {
      return (int)x;
    }
    public static object Box_GameDeviceKind(GameDeviceKind[] x) {
      return ((GameDeviceKind[])x).Select((y) => Box_GameDeviceKind(y)).ToArray();
    }
    public static void Unbox(out e_MissionClearRank x, IDecoded o) {
      // Decodes a single e_MissionClearRank by casting the int from UnboxInt.
      x = (e_MissionClearRank)o.UnboxInt();
    }
    public static void Unbox(out e_MissionClearRank[] x, IDecoded o) {
      var xs = o.UnboxArray();
      // The rank array length comes from the decoded list. Each slot is filled by
      // Unbox_e_MissionClearRank.
      x = new e_MissionClearRank[xs.Length];
      for (int i = 0; i < xs.Length; ++i) {
        Unbox_e_MissionClearRank(out x[i], xs[i]);
      }
    }
    public static void Unbox_e_MissionClearRank(out e_MissionClearRank x, IDecoded o) {
      x = (e_MissionClearRank)o.UnboxInt();
    }
    public static void Unbox_e_MissionClearRank(out e_MissionClearRank[] x, IDecoded o) {
      var xs = o.UnboxArray();
      x = new e_MissionClearRank[xs.Length];
      for (int i = 0; i < xs.Length; ++i) {
        Unbox_e_MissionClearRank(out x[i], xs[i]);
      }
    }
    public static object Box(e_MissionClearRank x) {
      return (int)x;
    }
    public static object Box(e_MissionClearRank[] x) {
      // Cast<object> leaves each rank boxed as e_MissionClearRank rather than as its number.
      return ((System.Collections.IEnumerable)x).Cast<object>().ToArray();
    }
    public static object Box_e_MissionClearRank(e_MissionClearRank x) {
      return (int)x;
    }
    public static object Box_e_MissionClearRank(e_MissionClearRank[] x) {
      return ((e_MissionClearRank[])x).Select((y) => Box_e_MissionClearRank(y)).ToArray();
    }
    public static void Unbox(out e_LoginFailedReason x, IDecoded o) {
      // An unexpected integer becomes an e_LoginFailedReason with that numeric value, since the
      // cast performs no validation.
      x = (e_LoginFailedReason)o.UnboxInt();
    }
    public static void Unbox(out e_LoginFailedReason[] x, IDecoded o) {
      var xs = o.UnboxArray();
      // Decodes the array in two steps: first allocate by the decoded count, then convert each
      // element in place.
      x = new e_LoginFailedReason[xs.Length];
      for (int i = 0; i < xs.Length; ++i) {
        Unbox_e_LoginFailedReason(out x[i], xs[i]);
      }
    }
    public static void Unbox_e_LoginFailedReason(out e_LoginFailedReason x, IDecoded o) {
      x = (e_LoginFailedReason)o.UnboxInt();
    }
    public static void Unbox_e_LoginFailedReason(out e_LoginFailedReason[] x, IDecoded o) {
      var xs = o.UnboxArray();
      x = new e_LoginFailedReason[xs.Length];
      for (int i = 0; i < xs.Length; ++i) {
        Unbox_e_LoginFailedReason(out x[i], xs[i]);
      }
    }
    public static object Box(e_LoginFailedReason x) {
      return (int)x;
    }
    public static object Box(e_LoginFailedReason[] x) {
      // Returns enum-typed boxes. Pair it with the Unbox array overload only if the consumer turns
      // elements back into ints before decoding.
      return ((System.Collections.IEnumerable)x).Cast<object>().ToArray();
    }
    public static object Box_e_LoginFailedReason(e_LoginFailedReason x) {
      return (int)x;
    }
    public static object Box_e_LoginFailedReason(e_LoginFailedReason[] x) {
      return ((e_LoginFailedReason[])x).Select((y) => Box_e_LoginFailedReason(y)).ToArray();
    }
    public static void Unbox(out e_LogoutResult x, IDecoded o) {
      // Decodes e_LogoutResult from the integer held by the IDecoded.
      x = (e_LogoutResult)o.UnboxInt();
    }
    public static void Unbox(out e_LogoutResult[] x, IDecoded o) {
      var xs = o.UnboxArray();
      // Empty decoded input gives an empty e_LogoutResult array. The loop writes nothing.
      x = new e_LogoutResult[xs.Length];
      for (int i = 0; i < xs.Length; ++i) {
        Unbox_e_LogoutResult(out x[i], xs[i]);
      }
    }
    public static void Unbox_e_LogoutResult(out e_LogoutResult x, IDecoded o) {
      x = (e_LogoutResult)o.UnboxInt();
    }
    public static void Unbox_e_LogoutResult(out e_LogoutResult[] x, IDecoded o) {
      var xs = o.UnboxArray();
      x = new e_LogoutResult[xs.Length];
      for (int i = 0; i < xs.Length; ++i) {
        Unbox_e_LogoutResult(out x[i], xs[i]);
      }
    }
    public static object Box(e_LogoutResult x) {
      return (int)x;
    }
    public static object Box(e_LogoutResult[] x) {
      return ((System.Collections.IEnumerable)x).Cast<object>().ToArray();
    }
    public static object Box_e_LogoutResult(e_LogoutResult x) {
      return (int)x;
    }
    public static object Box_e_LogoutResult(e_LogoutResult[] x) {
      // Maps element by element to boxed ints through Box_e_LogoutResult, keeping input order.
      return ((e_LogoutResult[])x).Select((y) => Box_e_LogoutResult(y)).ToArray();
    }
    public static void Unbox(out e_PlayerEjectKind x, IDecoded o) {
      // Casts the decoded integer directly to e_PlayerEjectKind with no check against its members.
      x = (e_PlayerEjectKind)o.UnboxInt();
    }
    public static void Unbox(out e_PlayerEjectKind[] x, IDecoded o) {
      var xs = o.UnboxArray();
      // One output slot per decoded element. Entries are converted left to right through
      // Unbox_e_PlayerEjectKind.
      x = new e_PlayerEjectKind[xs.Length];
      for (int i = 0; i < xs.Length; ++i) {
        Unbox_e_PlayerEjectKind(out x[i], xs[i]);
      }
    }
    public static void Unbox_e_PlayerEjectKind(out e_PlayerEjectKind x, IDecoded o) {
      x = (e_PlayerEjectKind)o.UnboxInt();
    }
    public static void Unbox_e_PlayerEjectKind(out e_PlayerEjectKind[] x, IDecoded o) {
      var xs = o.UnboxArray();
      x = new e_PlayerEjectKind[xs.Length];
      for (int i = 0; i < xs.Length; ++i) {
        Unbox_e_PlayerEjectKind(out x[i], xs[i]);
      }
    }
    public static object Box(e_PlayerEjectKind x) {
      return (int)x;
    }
    public static object Box(e_PlayerEjectKind[] x) {
      // Elements are boxed with their enum type, not converted to int.
      return ((System.Collections.IEnumerable)x).Cast<object>().ToArray();
    }
    public static object Box_e_PlayerEjectKind(e_PlayerEjectKind x) {
      return (int)x;
    }
    public static object Box_e_PlayerEjectKind(e_PlayerEjectKind[] x) {
      return ((e_PlayerEjectKind[])x).Select((y) => Box_e_PlayerEjectKind(y)).ToArray();
    }
    public static void Unbox(out e_RevivalKind x, IDecoded o) {
      // Decodes a single e_RevivalKind through UnboxInt and an unchecked cast.
      x = (e_RevivalKind)o.UnboxInt();
    }
    public static void Unbox(out e_RevivalKind[] x, IDecoded o) {
      var xs = o.UnboxArray();
      // Sized from the decoded list, so the result always has exactly as many revival kinds as the
      // list has entries.
      x = new e_RevivalKind[xs.Length];
      for (int i = 0; i < xs.Length; ++i) {
        Unbox_e_RevivalKind(out x[i], xs[i]);
      }
    }
    public static void Unbox_e_RevivalKind(out e_RevivalKind x, IDecoded o) {
      x = (e_RevivalKind)o.UnboxInt();
    }
    public static void Unbox_e_RevivalKind(out e_RevivalKind[] x, IDecoded o) {
      var xs = o.UnboxArray();
      x = new e_RevivalKind[xs.Length];
      for (int i = 0; i < xs.Length; ++i) {
        Unbox_e_RevivalKind(out x[i], xs[i]);
      }
    }
    public static object Box(e_RevivalKind x) {
      return (int)x;
    }
    public static object Box(e_RevivalKind[] x) {
      return ((System.Collections.IEnumerable)x).Cast<object>().ToArray();
    }
    public static object Box_e_RevivalKind(e_RevivalKind x) {
      return (int)x;
    }
    public static object Box_e_RevivalKind(e_RevivalKind[] x) {
      // Each revival kind becomes a boxed int. For example, an array of three kinds yields three
      // Int32 objects.
      return ((e_RevivalKind[])x).Select((y) => Box_e_RevivalKind(y)).ToArray();
    }
    public static void Unbox(out e_RevivalError x, IDecoded o) {
      // Casts the decoded int to e_RevivalError. A value outside the declared members is still
      // returned.
      x = (e_RevivalError)o.UnboxInt();
    }
    public static void Unbox(out e_RevivalError[] x, IDecoded o) {
      var xs = o.UnboxArray();
      // Allocates to the decoded count, then fills each slot through Unbox_e_RevivalError.
      x = new e_RevivalError[xs.Length];
      for (int i = 0; i < xs.Length; ++i) {
        Unbox_e_RevivalError(out x[i], xs[i]);
      }
    }
    public static void Unbox_e_RevivalError(out e_RevivalError x, IDecoded o) {
      x = (e_RevivalError)o.UnboxInt();
    }
    public static void Unbox_e_RevivalError(out e_RevivalError[] x, IDecoded o) {
      var xs = o.UnboxArray();
      x = new e_RevivalError[xs.Length];
      for (int i = 0; i < xs.Length; ++i) {
        Unbox_e_RevivalError(out x[i], xs[i]);
      }
    }
    public static object Box(e_RevivalError x) {
      return (int)x;
    }
    public static object Box(e_RevivalError[] x) {
      // This overload's elements carry the e_RevivalError type in their boxes. Box_e_RevivalError
      // on the same array gives ints.
      return ((System.Collections.IEnumerable)x).Cast<object>().ToArray();
    }
    public static object Box_e_RevivalError(e_RevivalError x) {
      return (int)x;
    }
    public static object Box_e_RevivalError(e_RevivalError[] x) {
      return ((e_RevivalError[])x).Select((y) => Box_e_RevivalError(y)).ToArray();
    }
    public static void Unbox(out StaminaPaymentResult x, IDecoded o) {
      // Decodes a StaminaPaymentResult from the integer form without validation.
      x = (StaminaPaymentResult)o.UnboxInt();
    }
    public static void Unbox(out StaminaPaymentResult[] x, IDecoded o) {
      var xs = o.UnboxArray();
      // The output array has one entry per decoded element. A decoding error on any entry
      // propagates out of the loop.
      x = new StaminaPaymentResult[xs.Length];
      for (int i = 0; i < xs.Length; ++i) {
        Unbox_StaminaPaymentResult(out x[i], xs[i]);
      }
    }
    public static void Unbox_StaminaPaymentResult(out StaminaPaymentResult x, IDecoded o) {
      x = (StaminaPaymentResult)o.UnboxInt();
    }
    public static void Unbox_StaminaPaymentResult(out StaminaPaymentResult[] x, IDecoded o) {
      var xs = o.UnboxArray();
      x = new StaminaPaymentResult[xs.Length];
      for (int i = 0; i < xs.Length; ++i) {
        Unbox_StaminaPaymentResult(out x[i], xs[i]);
      }
    }
    public static object Box(StaminaPaymentResult x) {
      return (int)x;
    }
    public static object Box(StaminaPaymentResult[] x) {
      // Boxes each StaminaPaymentResult as its enum type via Cast<object>.
      return ((System.Collections.IEnumerable)x).Cast<object>().ToArray();
    }
    public static object Box_StaminaPaymentResult(StaminaPaymentResult x) {
      return (int)x;
    }
    public static object Box_StaminaPaymentResult(StaminaPaymentResult[] x) {
      return ((StaminaPaymentResult[])x).Select((y) => Box_StaminaPaymentResult(y)).ToArray();
    }
    public static void Unbox(out RaidPointPaymentResult x, IDecoded o) {
      // Casts UnboxInt's value to RaidPointPaymentResult, keeping any integer unchanged.
      x = (RaidPointPaymentResult)o.UnboxInt();
    }
    public static void Unbox(out RaidPointPaymentResult[] x, IDecoded o) {
      var xs = o.UnboxArray();
      // Decodes the array by count, then converts each element through
      // Unbox_RaidPointPaymentResult.
      x = new RaidPointPaymentResult[xs.Length];
      for (int i = 0; i < xs.Length; ++i) {
        Unbox_RaidPointPaymentResult(out x[i], xs[i]);
      }
    }
    public static void Unbox_RaidPointPaymentResult(out RaidPointPaymentResult x, IDecoded o) {
      x = (RaidPointPaymentResult)o.UnboxInt();
    }
    public static void Unbox_RaidPointPaymentResult(out RaidPointPaymentResult[] x, IDecoded o) {
      var xs = o.UnboxArray();
      x = new RaidPointPaymentResult[xs.Length];
      for (int i = 0; i < xs.Length; ++i) {
        Unbox_RaidPointPaymentResult(out x[i], xs[i]);
      }
    }
    public static object Box(RaidPointPaymentResult x) {
      return (int)x;
    }
    public static object Box(RaidPointPaymentResult[] x) {
      return ((System.Collections.IEnumerable)x).Cast<object>().ToArray();
    }
    public static object Box_RaidPointPaymentResult(RaidPointPaymentResult x) {
      return (int)x;
    }
    public static object Box_RaidPointPaymentResult(RaidPointPaymentResult[] x) {
      // Yields boxed ints, one per element, through Box_RaidPointPaymentResult.
      return ((RaidPointPaymentResult[])x).Select((y) => Box_RaidPointPaymentResult(y)).ToArray();
    }
    public static void Unbox(out e_MoveType x, IDecoded o) {
      // Decodes a single e_MoveType by casting the decoded int.
      x = (e_MoveType)o.UnboxInt();
    }
    public static void Unbox(out e_MoveType[] x, IDecoded o) {
      var xs = o.UnboxArray();
      // The move-type array is sized from the decoded list before the per-element conversion.
      x = new e_MoveType[xs.Length];
      for (int i = 0; i < xs.Length; ++i) {
        Unbox_e_MoveType(out x[i], xs[i]);
      }
    }
    public static void Unbox_e_MoveType(out e_MoveType x, IDecoded o) {
      x = (e_MoveType)o.UnboxInt();
    }
    public static void Unbox_e_MoveType(out e_MoveType[] x, IDecoded o) {
      var xs = o.UnboxArray();
      x = new e_MoveType[xs.Length];
      for (int i = 0; i < xs.Length; ++i) {
        Unbox_e_MoveType(out x[i], xs[i]);
      }
    }
    public static object Box(e_MoveType x) {
      return (int)x;
    }
    public static object Box(e_MoveType[] x) {
      // The result's elements keep the e_MoveType type rather than becoming ints.
      return ((System.Collections.IEnumerable)x).Cast<object>().ToArray();
    }
    public static object Box_e_MoveType(e_MoveType x) {
      return (int)x;
    }
    public static object Box_e_MoveType(e_MoveType[] x) {
      return ((e_MoveType[])x).Select((y) => Box_e_MoveType(y)).ToArray();
    }
    public static void Unbox(out WarpCancelResult x, IDecoded o) {
      // Casts the decoded int to WarpCancelResult. Undefined numbers pass through unchanged.
      x = (WarpCancelResult)o.UnboxInt();
    }
    public static void Unbox(out WarpCancelResult[] x, IDecoded o) {
      var xs = o.UnboxArray();
      // One slot per decoded element, each filled in order through Unbox_WarpCancelResult.
      x = new WarpCancelResult[xs.Length];
      for (int i = 0; i < xs.Length; ++i) {
        Unbox_WarpCancelResult(out x[i], xs[i]);
      }
    }
    public static void Unbox_WarpCancelResult(out WarpCancelResult x, IDecoded o) {
      x = (WarpCancelResult)o.UnboxInt();
    }
    public static void Unbox_WarpCancelResult(out WarpCancelResult[] x, IDecoded o) {
      var xs = o.UnboxArray();
      x = new WarpCancelResult[xs.Length];
      for (int i = 0; i < xs.Length; ++i) {
        Unbox_WarpCancelResult(out x[i], xs[i]);
      }
    }
    public static object Box(WarpCancelResult x) {
      return (int)x;
    }
    public static object Box(WarpCancelResult[] x) {
      return ((System.Collections.IEnumerable)x).Cast<object>().ToArray();
    }
    public static object Box_WarpCancelResult(WarpCancelResult x) {
      return (int)x;
    }
    public static object Box_WarpCancelResult(WarpCancelResult[] x) {
      // Encodes each element to a boxed int. For example, an empty input yields an empty object[].
      return ((WarpCancelResult[])x).Select((y) => Box_WarpCancelResult(y)).ToArray();
    }
    public static void Unbox(out e_RequestWarpResult x, IDecoded o) {
      // Decodes e_RequestWarpResult from its integer without a definedness check.
      x = (e_RequestWarpResult)o.UnboxInt();
    }
    public static void Unbox(out e_RequestWarpResult[] x, IDecoded o) {
      var xs = o.UnboxArray();
      // Allocates to the decoded length, then converts each entry in place through the named
      // decoder.
      x = new e_RequestWarpResult[xs.Length];
      for (int i = 0; i < xs.Length; ++i) {
        Unbox_e_RequestWarpResult(out x[i], xs[i]);
      }
    }
    public static void Unbox_e_RequestWarpResult(out e_RequestWarpResult x, IDecoded o) {
      x = (e_RequestWarpResult)o.UnboxInt();
    }
    public static void Unbox_e_RequestWarpResult(out e_RequestWarpResult[] x, IDecoded o) {
      var xs = o.UnboxArray();
      x = new e_RequestWarpResult[xs.Length];
      for (int i = 0; i < xs.Length; ++i) {
        Unbox_e_RequestWarpResult(out x[i], xs[i]);
      }
    }
    public static object Box(e_RequestWarpResult x) {
      return (int)x;
    }
    public static object Box(e_RequestWarpResult[] x) {
      // Elements are boxed as e_RequestWarpResult, unlike the named array encoder below, which
      // produces ints.
      return ((System.Collections.IEnumerable)x).Cast<object>().ToArray();
    }
    public static object Box_e_RequestWarpResult(e_RequestWarpResult x) {
      return (int)x;
    }
    public static object Box_e_RequestWarpResult(e_RequestWarpResult[] x) {
      return ((e_RequestWarpResult[])x).Select((y) => Box_e_RequestWarpResult(y)).ToArray();
    }
    public static void Unbox(out e_EquipItemResultSV x, IDecoded o) {
      // Casts the decoded int to e_EquipItemResultSV with no check against its members.
      x = (e_EquipItemResultSV)o.UnboxInt();
    }
    public static void Unbox(out e_EquipItemResultSV[] x, IDecoded o) {
      var xs = o.UnboxArray();
      // Sized from the decoded list. Each element is then converted through
      // Unbox_e_EquipItemResultSV, and an empty list gives an empty array.
      x = new e_EquipItemResultSV[xs.Length];
      for (int i = 0; i < xs.Length; ++i) {
        Unbox_e_EquipItemResultSV(out x[i], xs[i]);
      }
    }
  }
}
