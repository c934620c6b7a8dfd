/*
 * Converts a set of PvP-watch, anarchy, tutorial-quest, mission and countdown message types to and
 * from a positional form. Each Box method turns one message into an object[] whose slots hold its
 * fields in a fixed order. Each field is first converted by its own Box_ helper. Each Unbox method
 * does the reverse: it calls UnboxArray on the IDecoded input and reads the same slots by index
 * into a freshly constructed message. Array variants work element by element, so an array of
 * messages becomes an object[] of per-message arrays. Wherever both forms exist, the overloaded
 * Box or Unbox and the type-named method have identical bodies, and the array forms call the named
 * single-item method.
 */
using System.Linq;
using SolteRex;
namespace SolteRex {
  public static partial class Boxers {
    /// <summary>
    /// Puts the single battlePower field, converted by Box_BattlePower, into slot 0 of a
    /// one-element array. Any decoder for this message has to read it at index 0.
    /// </summary>
    public static object Box(GmsvTryEquipBattlePowerResult x) => new object[]{Box_BattlePower(x.battlePower)};
    /// <summary>
    /// Sends each element through the named single-item boxer. Two results become an object[2] in
    /// which each element is an object[1]. An empty array gives an empty object[], and a null array
    /// throws ArgumentNullException from Select.
    /// </summary>
    public static object Box(GmsvTryEquipBattlePowerResult[] x) => x.Select(y => Box_GmsvTryEquipBattlePowerResult(y)).ToArray();
    /// <summary>
    /// Same body as the Box overload above. Calling it by name selects the single-item form
    /// explicitly, which is how the array boxers reach it.
    /// </summary>
    public static object Box_GmsvTryEquipBattlePowerResult(GmsvTryEquipBattlePowerResult x) => new object[]{Box_BattlePower(x.battlePower)};
    public static object Box_GmsvTryEquipBattlePowerResult(GmsvTryEquipBattlePowerResult[] x) => x.Select(y => Box_GmsvTryEquipBattlePowerResult(y)).ToArray();
    /// <summary>
    /// The message carries no fields, so the returned value is a newly constructed instance however
    /// many elements the decoded array holds.
    /// </summary>
    public static void Unbox(out GmsvRequestPvPFloorInSession x, IDecoded o) {
      x = new GmsvRequestPvPFloorInSession();
      var __rpc_fields = o.UnboxArray();
    }
    /// <summary>
    /// Allocates exactly ds.Length slots and fills slot i from ds[i], so the output keeps the
    /// length and order of the decoded list. An empty list gives a zero-length array, not null.
    /// </summary>
    public static void Unbox(out GmsvRequestPvPFloorInSession[] x, IDecoded o) {
      var ds = o.UnboxArray();
      x = new GmsvRequestPvPFloorInSession[ds.Length];
      for (int i0 = 0; i0 < ds.Length; i0++) Unbox_GmsvRequestPvPFloorInSession(out x[i0], ds[i0]);
    }
    /// <summary>
    /// Identical to the overloaded Unbox above. The array decoders call this named form once per
    /// element.
    /// </summary>
    public static void Unbox_GmsvRequestPvPFloorInSession(out GmsvRequestPvPFloorInSession x, IDecoded o) {
      x = new GmsvRequestPvPFloorInSession();
      var __rpc_fields = o.UnboxArray();
    }
    public static void Unbox_GmsvRequestPvPFloorInSession(out GmsvRequestPvPFloorInSession[] x, IDecoded o) {
      var ds = o.UnboxArray();
      x = new GmsvRequestPvPFloorInSession[ds.Length];
      for (int i0 = 0; i0 < ds.Length; i0++) Unbox_GmsvRequestPvPFloorInSession(out x[i0], ds[i0]);
    }
    /// <summary>
    /// Encodes as an empty object[], which agrees with the decoder reading no slots.
    /// </summary>
    public static object Box(GmsvRequestPvPFloorInSession x) => new object[]{};
    /// <summary>
    /// Yields one empty object[] per element, so three requests encode as an object[3] of empty
    /// arrays.
    /// </summary>
    public static object Box(GmsvRequestPvPFloorInSession[] x) => x.Select(y => Box_GmsvRequestPvPFloorInSession(y)).ToArray();
    public static object Box_GmsvRequestPvPFloorInSession(GmsvRequestPvPFloorInSession x) => new object[]{};
    public static object Box_GmsvRequestPvPFloorInSession(GmsvRequestPvPFloorInSession[] x) => x.Select(y => Box_GmsvRequestPvPFloorInSession(y)).ToArray();
    /// <summary>
    /// Slot 0 holds the encoded floors value, and Unbox_WatchingPvPFloorData rebuilds it. If the
    /// decoded array is empty, indexing slot 0 throws IndexOutOfRangeException and the call fails
    /// before floors is filled.
    /// </summary>
    public static void Unbox(out GmsvPvPFloorInSession x, IDecoded o) {
      x = new GmsvPvPFloorInSession();
      var __rpc_fields = o.UnboxArray();
      Unbox_WatchingPvPFloorData(out x.floors, __rpc_fields[0]);
    }
    /// <summary>
    /// Decodes the list element by element through the named single-message decoder, preserving
    /// order.
    /// </summary>
    public static void Unbox(out GmsvPvPFloorInSession[] x, IDecoded o) {
      var ds = o.UnboxArray();
      x = new GmsvPvPFloorInSession[ds.Length];
      for (int i0 = 0; i0 < ds.Length; i0++) Unbox_GmsvPvPFloorInSession(out x[i0], ds[i0]);
    }
    public static void Unbox_GmsvPvPFloorInSession(out GmsvPvPFloorInSession x, IDecoded o) {
      x = new GmsvPvPFloorInSession();
      var __rpc_fields = o.UnboxArray();
      Unbox_WatchingPvPFloorData(out x.floors, __rpc_fields[0]);
    }
    public static void Unbox_GmsvPvPFloorInSession(out GmsvPvPFloorInSession[] x, IDecoded o) {
      var ds = o.UnboxArray();
      x = new GmsvPvPFloorInSession[ds.Length];
      for (int i0 = 0; i0 < ds.Length; i0++) Unbox_GmsvPvPFloorInSession(out x[i0], ds[i0]);
    }
    /// <summary>
    /// Wraps the encoded floors in a one-element array so the layout matches the decoder's read of
    /// slot 0. The nested shape is whatever Box_WatchingPvPFloorData returns.
    /// </summary>
    public static object Box(GmsvPvPFloorInSession x) => new object[]{Box_WatchingPvPFloorData(x.floors)};
    public static object Box(GmsvPvPFloorInSession[] x) => x.Select(y => Box_GmsvPvPFloorInSession(y)).ToArray();
    public static object Box_GmsvPvPFloorInSession(GmsvPvPFloorInSession x) => new object[]{Box_WatchingPvPFloorData(x.floors)};
    public static object Box_GmsvPvPFloorInSession(GmsvPvPFloorInSession[] x) => x.Select(y => Box_GmsvPvPFloorInSession(y)).ToArray();
    /// <summary>
    /// Reads the result enum from slot 0 through Unbox_e_PvPWatchResult. Any elements after slot 0
    /// are ignored.
    /// </summary>
    public static void Unbox(out GmsvPvPWatchResult x, IDecoded o) {
      x = new GmsvPvPWatchResult();
      var __rpc_fields = o.UnboxArray();
      Unbox_e_PvPWatchResult(out x.result, __rpc_fields[0]);
    }
    /// <summary>
    /// An empty decoded list gives an empty GmsvPvPWatchResult[]. A malformed element makes the
    /// single-item decoder throw partway through the loop.
    /// </summary>
    public static void Unbox(out GmsvPvPWatchResult[] x, IDecoded o) {
      var ds = o.UnboxArray();
      x = new GmsvPvPWatchResult[ds.Length];
      for (int i0 = 0; i0 < ds.Length; i0++) Unbox_GmsvPvPWatchResult(out x[i0], ds[i0]);
    }
    public static void Unbox_GmsvPvPWatchResult(out GmsvPvPWatchResult x, IDecoded o) {
      x = new GmsvPvPWatchResult();
      var __rpc_fields = o.UnboxArray();
      Unbox_e_PvPWatchResult(out x.result, __rpc_fields[0]);
    }
    public static void Unbox_GmsvPvPWatchResult(out GmsvPvPWatchResult[] x, IDecoded o) {
      var ds = o.UnboxArray();
      x = new GmsvPvPWatchResult[ds.Length];
      for (int i0 = 0; i0 < ds.Length; i0++) Unbox_GmsvPvPWatchResult(out x[i0], ds[i0]);
    }
    /// <summary>
    /// One-slot layout, [result]. Box_e_PvPWatchResult decides how the enum value itself is
    /// represented.
    /// </summary>
    public static object Box(GmsvPvPWatchResult x) => new object[]{Box_e_PvPWatchResult(x.result)};
    public static object Box(GmsvPvPWatchResult[] x) => x.Select(y => Box_GmsvPvPWatchResult(y)).ToArray();
    public static object Box_GmsvPvPWatchResult(GmsvPvPWatchResult x) => new object[]{Box_e_PvPWatchResult(x.result)};
    public static object Box_GmsvPvPWatchResult(GmsvPvPWatchResult[] x) => x.Select(y => Box_GmsvPvPWatchResult(y)).ToArray();
    /// <summary>
    /// Same one-slot shape as GmsvPvPWatchResult, but the result goes through
    /// Unbox_e_PvPWatchWarpFailure. The caller has to pick the right decoder, because the outer
    /// array looks alike for both messages.
    /// </summary>
    public static void Unbox(out GmsvPvPWatchWarpFailure x, IDecoded o) {
      x = new GmsvPvPWatchWarpFailure();
      var __rpc_fields = o.UnboxArray();
      Unbox_e_PvPWatchWarpFailure(out x.result, __rpc_fields[0]);
    }
    public static void Unbox(out GmsvPvPWatchWarpFailure[] x, IDecoded o) {
      var ds = o.UnboxArray();
      x = new GmsvPvPWatchWarpFailure[ds.Length];
      for (int i0 = 0; i0 < ds.Length; i0++) Unbox_GmsvPvPWatchWarpFailure(out x[i0], ds[i0]);
    }
    public static void Unbox_GmsvPvPWatchWarpFailure(out GmsvPvPWatchWarpFailure x, IDecoded o) {
      x = new GmsvPvPWatchWarpFailure();
      var __rpc_fields = o.UnboxArray();
      Unbox_e_PvPWatchWarpFailure(out x.result, __rpc_fields[0]);
    }
    public static void Unbox_GmsvPvPWatchWarpFailure(out GmsvPvPWatchWarpFailure[] x, IDecoded o) {
      var ds = o.UnboxArray();
      x = new GmsvPvPWatchWarpFailure[ds.Length];
      for (int i0 = 0; i0 < ds.Length; i0++) Unbox_GmsvPvPWatchWarpFailure(out x[i0], ds[i0]);
    }
    /// <summary>
    /// Encodes as [result], using the warp-failure enum helper so the representation agrees with
    /// the decoder above.
    /// </summary>
    public static object Box(GmsvPvPWatchWarpFailure x) => new object[]{Box_e_PvPWatchWarpFailure(x.result)};
    public static object Box(GmsvPvPWatchWarpFailure[] x) => x.Select(y => Box_GmsvPvPWatchWarpFailure(y)).ToArray();
    public static object Box_GmsvPvPWatchWarpFailure(GmsvPvPWatchWarpFailure x) => new object[]{Box_e_PvPWatchWarpFailure(x.result)};
    public static object Box_GmsvPvPWatchWarpFailure(GmsvPvPWatchWarpFailure[] x) => x.Select(y => Box_GmsvPvPWatchWarpFailure(y)).ToArray();
    /// <summary>
    /// Three slots in fixed order: 0 is id, 1 is type and 2 is value as a string. The boxers write
    /// them in the same order. Swapping two reads here without changing the boxers would send, for
    /// example, the type slot into Unbox_BattleUIValueId.
    /// </summary>
    public static void Unbox(out GmsvBattleUIValue x, IDecoded o) {
      x = new GmsvBattleUIValue();
      var __rpc_fields = o.UnboxArray();
      Unbox_BattleUIValueId(out x.id, __rpc_fields[0]);
      Unbox_e_BattleUIValueType(out x.type, __rpc_fields[1]);
      Unbox_string(out x.value, __rpc_fields[2]);
    }
    /// <summary>
    /// Each element of ds must itself decode to an array of at least three slots. A shorter one
    /// throws IndexOutOfRangeException in the single-item decoder.
    /// </summary>
    public static void Unbox(out GmsvBattleUIValue[] x, IDecoded o) {
      var ds = o.UnboxArray();
      x = new GmsvBattleUIValue[ds.Length];
      for (int i0 = 0; i0 < ds.Length; i0++) Unbox_GmsvBattleUIValue(out x[i0], ds[i0]);
    }
    public static void Unbox_GmsvBattleUIValue(out GmsvBattleUIValue x, IDecoded o) {
      x = new GmsvBattleUIValue();
      var __rpc_fields = o.UnboxArray();
      Unbox_BattleUIValueId(out x.id, __rpc_fields[0]);
      Unbox_e_BattleUIValueType(out x.type, __rpc_fields[1]);
      Unbox_string(out x.value, __rpc_fields[2]);
    }
    public static void Unbox_GmsvBattleUIValue(out GmsvBattleUIValue[] x, IDecoded o) {
      var ds = o.UnboxArray();
      x = new GmsvBattleUIValue[ds.Length];
      for (int i0 = 0; i0 < ds.Length; i0++) Unbox_GmsvBattleUIValue(out x[i0], ds[i0]);
    }
    /// <summary>
    /// Produces [id, type, value]. The value stays a string whatever the type slot holds, so any
    /// reading of it by type happens outside these methods.
    /// </summary>
    public static object Box(GmsvBattleUIValue x) => new object[]{Box_BattleUIValueId(x.id), Box_e_BattleUIValueType(x.type), Box_string(x.value)};
    public static object Box(GmsvBattleUIValue[] x) => x.Select(y => Box_GmsvBattleUIValue(y)).ToArray();
    public static object Box_GmsvBattleUIValue(GmsvBattleUIValue x) => new object[]{Box_BattleUIValueId(x.id), Box_e_BattleUIValueType(x.type), Box_string(x.value)};
    public static object Box_GmsvBattleUIValue(GmsvBattleUIValue[] x) => x.Select(y => Box_GmsvBattleUIValue(y)).ToArray();
    /// <summary>
    /// Layout is [uid, toPositionX, toPositionY]. For X = 3.5 and Y = -2, Box yields
    /// {Box_CharacterUID(uid), Box_float(3.5f), Box_float(-2f)}, and this method reads slot 1 back
    /// into toPositionX and slot 2 into toPositionY.
    /// </summary>
    public static void Unbox(out GmsvAnarchyStart x, IDecoded o) {
      x = new GmsvAnarchyStart();
      var __rpc_fields = o.UnboxArray();
      Unbox_CharacterUID(out x.uid, __rpc_fields[0]);
      Unbox_float(out x.toPositionX, __rpc_fields[1]);
      Unbox_float(out x.toPositionY, __rpc_fields[2]);
    }
    /// <summary>
    /// Allocates to ds.Length, then decodes each element with the three-slot rule of the
    /// single-item form.
    /// </summary>
    public static void Unbox(out GmsvAnarchyStart[] x, IDecoded o) {
      var ds = o.UnboxArray();
      x = new GmsvAnarchyStart[ds.Length];
      for (int i0 = 0; i0 < ds.Length; i0++) Unbox_GmsvAnarchyStart(out x[i0], ds[i0]);
    }
    public static void Unbox_GmsvAnarchyStart(out GmsvAnarchyStart x, IDecoded o) {
      x = new GmsvAnarchyStart();
      var __rpc_fields = o.UnboxArray();
      Unbox_CharacterUID(out x.uid, __rpc_fields[0]);
      Unbox_float(out x.toPositionX, __rpc_fields[1]);
      Unbox_float(out x.toPositionY, __rpc_fields[2]);
    }
    public static void Unbox_GmsvAnarchyStart(out GmsvAnarchyStart[] x, IDecoded o) {
      var ds = o.UnboxArray();
      x = new GmsvAnarchyStart[ds.Length];
      for (int i0 = 0; i0 < ds.Length; i0++) Unbox_GmsvAnarchyStart(out x[i0], ds[i0]);
    }
    /// <summary>
    /// Writes uid before the two coordinates. The decoders rely on X at index 1 and Y at index 2,
    /// so any change here must be made in all four single-item methods for this type.
    /// </summary>
    public static object Box(GmsvAnarchyStart x) => new object[]{Box_CharacterUID(x.uid), Box_float(x.toPositionX), Box_float(x.toPositionY)};
    public static object Box(GmsvAnarchyStart[] x) => x.Select(y => Box_GmsvAnarchyStart(y)).ToArray();
    public static object Box_GmsvAnarchyStart(GmsvAnarchyStart x) => new object[]{Box_CharacterUID(x.uid), Box_float(x.toPositionX), Box_float(x.toPositionY)};
    public static object Box_GmsvAnarchyStart(GmsvAnarchyStart[] x) => x.Select(y => Box_GmsvAnarchyStart(y)).ToArray();
    /// <summary>
    /// Single slot holding the character uid, read at index 0 through Unbox_CharacterUID.
    /// </summary>
    public static void Unbox(out GmsvAnarchyEnd x, IDecoded o) {
      x = new GmsvAnarchyEnd();
      var __rpc_fields = o.UnboxArray();
      Unbox_CharacterUID(out x.uid, __rpc_fields[0]);
    }
    /// <summary>
    /// Two end messages decode to a GmsvAnarchyEnd[2] in the same order as the input list.
    /// </summary>
    public static void Unbox(out GmsvAnarchyEnd[] x, IDecoded o) {
      var ds = o.UnboxArray();
      x = new GmsvAnarchyEnd[ds.Length];
      for (int i0 = 0; i0 < ds.Length; i0++) Unbox_GmsvAnarchyEnd(out x[i0], ds[i0]);
    }
    public static void Unbox_GmsvAnarchyEnd(out GmsvAnarchyEnd x, IDecoded o) {
      x = new GmsvAnarchyEnd();
      var __rpc_fields = o.UnboxArray();
      Unbox_CharacterUID(out x.uid, __rpc_fields[0]);
    }
    public static void Unbox_GmsvAnarchyEnd(out GmsvAnarchyEnd[] x, IDecoded o) {
      var ds = o.UnboxArray();
      x = new GmsvAnarchyEnd[ds.Length];
      for (int i0 = 0; i0 < ds.Length; i0++) Unbox_GmsvAnarchyEnd(out x[i0], ds[i0]);
    }
    /// <summary>
    /// Encodes as [uid], the same one-slot layout the end decoder reads.
    /// </summary>
    public static object Box(GmsvAnarchyEnd x) => new object[]{Box_CharacterUID(x.uid)};
    public static object Box(GmsvAnarchyEnd[] x) => x.Select(y => Box_GmsvAnarchyEnd(y)).ToArray();
    public static object Box_GmsvAnarchyEnd(GmsvAnarchyEnd x) => new object[]{Box_CharacterUID(x.uid)};
    public static object Box_GmsvAnarchyEnd(GmsvAnarchyEnd[] x) => x.Select(y => Box_GmsvAnarchyEnd(y)).ToArray();
    /// <summary>
    /// Two float slots, [fromPositionX, fromPositionY]. X must stay at index 0 and Y at index 1 to
    /// agree with the boxers.
    /// </summary>
    public static void Unbox(out GmsvAnarchyResetRandomPosition x, IDecoded o) {
      x = new GmsvAnarchyResetRandomPosition();
      var __rpc_fields = o.UnboxArray();
      Unbox_float(out x.fromPositionX, __rpc_fields[0]);
      Unbox_float(out x.fromPositionY, __rpc_fields[1]);
    }
    /// <summary>
    /// Each element is rebuilt independently, so a failure on element k throws and returns no
    /// partial array to the caller.
    /// </summary>
    public static void Unbox(out GmsvAnarchyResetRandomPosition[] x, IDecoded o) {
      var ds = o.UnboxArray();
      x = new GmsvAnarchyResetRandomPosition[ds.Length];
      for (int i0 = 0; i0 < ds.Length; i0++) Unbox_GmsvAnarchyResetRandomPosition(out x[i0], ds[i0]);
    }
    public static void Unbox_GmsvAnarchyResetRandomPosition(out GmsvAnarchyResetRandomPosition x, IDecoded o) {
      x = new GmsvAnarchyResetRandomPosition();
      var __rpc_fields = o.UnboxArray();
      Unbox_float(out x.fromPositionX, __rpc_fields[0]);
      Unbox_float(out x.fromPositionY, __rpc_fields[1]);
    }
    public static void Unbox_GmsvAnarchyResetRandomPosition(out GmsvAnarchyResetRandomPosition[] x, IDecoded o) {
      var ds = o.UnboxArray();
      x = new GmsvAnarchyResetRandomPosition[ds.Length];
      for (int i0 = 0; i0 < ds.Length; i0++) Unbox_GmsvAnarchyResetRandomPosition(out x[i0], ds[i0]);
    }
    /// <summary>
    /// Writes X before Y. With fromPositionX 10 and fromPositionY 4, the result is {Box_float(10f),
    /// Box_float(4f)}.
    /// </summary>
    public static object Box(GmsvAnarchyResetRandomPosition x) => new object[]{Box_float(x.fromPositionX), Box_float(x.fromPositionY)};
    public static object Box(GmsvAnarchyResetRandomPosition[] x) => x.Select(y => Box_GmsvAnarchyResetRandomPosition(y)).ToArray();
    public static object Box_GmsvAnarchyResetRandomPosition(GmsvAnarchyResetRandomPosition x) => new object[]{Box_float(x.fromPositionX), Box_float(x.fromPositionY)};
    public static object Box_GmsvAnarchyResetRandomPosition(GmsvAnarchyResetRandomPosition[] x) => x.Select(y => Box_GmsvAnarchyResetRandomPosition(y)).ToArray();
    /// <summary>
    /// Uses the same two-float layout as GmsvAnarchyResetRandomPosition, so an encoded payload
    /// alone does not show which of the two types produced it. The caller chooses the decoder.
    /// </summary>
    public static void Unbox(out GmsvAnarchyRePosition x, IDecoded o) {
      x = new GmsvAnarchyRePosition();
      var __rpc_fields = o.UnboxArray();
      Unbox_float(out x.fromPositionX, __rpc_fields[0]);
      Unbox_float(out x.fromPositionY, __rpc_fields[1]);
    }
    /// <summary>
    /// Array decoding follows the same length-preserving loop as the other message types in this
    /// class.
    /// </summary>
    public static void Unbox(out GmsvAnarchyRePosition[] x, IDecoded o) {
      var ds = o.UnboxArray();
      x = new GmsvAnarchyRePosition[ds.Length];
      for (int i0 = 0; i0 < ds.Length; i0++) Unbox_GmsvAnarchyRePosition(out x[i0], ds[i0]);
    }
    public static void Unbox_GmsvAnarchyRePosition(out GmsvAnarchyRePosition x, IDecoded o) {
      x = new GmsvAnarchyRePosition();
      var __rpc_fields = o.UnboxArray();
      Unbox_float(out x.fromPositionX, __rpc_fields[0]);
      Unbox_float(out x.fromPositionY, __rpc_fields[1]);
    }
    public static void Unbox_GmsvAnarchyRePosition(out GmsvAnarchyRePosition[] x, IDecoded o) {
      var ds = o.UnboxArray();
      x = new GmsvAnarchyRePosition[ds.Length];
      for (int i0 = 0; i0 < ds.Length; i0++) Unbox_GmsvAnarchyRePosition(out x[i0], ds[i0]);
    }
    /// <summary>
    /// Same [fromPositionX, fromPositionY] order as its decoder. Swapping the two Box_float calls
    /// would transpose the coordinates after a round trip.
    /// </summary>
    public static object Box(GmsvAnarchyRePosition x) => new object[]{Box_float(x.fromPositionX), Box_float(x.fromPositionY)};
    public static object Box(GmsvAnarchyRePosition[] x) => x.Select(y => Box_GmsvAnarchyRePosition(y)).ToArray();
    public static object Box_GmsvAnarchyRePosition(GmsvAnarchyRePosition x) => new object[]{Box_float(x.fromPositionX), Box_float(x.fromPositionY)};
    public static object Box_GmsvAnarchyRePosition(GmsvAnarchyRePosition[] x) => x.Select(y => Box_GmsvAnarchyRePosition(y)).ToArray();
    /// <summary>
    /// Slot 0 carries the quest id, decoded through Unbox_QuestId.
    /// </summary>
    public static void Unbox(out GmsvAutomaticallyAcceptQuestByTutorial x, IDecoded o) {
      x = new GmsvAutomaticallyAcceptQuestByTutorial();
      var __rpc_fields = o.UnboxArray();
      Unbox_QuestId(out x.questId, __rpc_fields[0]);
    }
    /// <summary>
    /// Produces one decoded message per element of ds, in order.
    /// </summary>
    public static void Unbox(out GmsvAutomaticallyAcceptQuestByTutorial[] x, IDecoded o) {
      var ds = o.UnboxArray();
      x = new GmsvAutomaticallyAcceptQuestByTutorial[ds.Length];
      for (int i0 = 0; i0 < ds.Length; i0++) Unbox_GmsvAutomaticallyAcceptQuestByTutorial(out x[i0], ds[i0]);
    }
    public static void Unbox_GmsvAutomaticallyAcceptQuestByTutorial(out GmsvAutomaticallyAcceptQuestByTutorial x, IDecoded o) {
      x = new GmsvAutomaticallyAcceptQuestByTutorial();
      var __rpc_fields = o.UnboxArray();
      Unbox_QuestId(out x.questId, __rpc_fields[0]);
    }
    public static void Unbox_GmsvAutomaticallyAcceptQuestByTutorial(out GmsvAutomaticallyAcceptQuestByTutorial[] x, IDecoded o) {
      var ds = o.UnboxArray();
      x = new GmsvAutomaticallyAcceptQuestByTutorial[ds.Length];
      for (int i0 = 0; i0 < ds.Length; i0++) Unbox_GmsvAutomaticallyAcceptQuestByTutorial(out x[i0], ds[i0]);
    }
    /// <summary>
    /// Encodes as [questId], with Box_QuestId choosing the inner representation.
    /// </summary>
    public static object Box(GmsvAutomaticallyAcceptQuestByTutorial x) => new object[]{Box_QuestId(x.questId)};
    public static object Box(GmsvAutomaticallyAcceptQuestByTutorial[] x) => x.Select(y => Box_GmsvAutomaticallyAcceptQuestByTutorial(y)).ToArray();
    public static object Box_GmsvAutomaticallyAcceptQuestByTutorial(GmsvAutomaticallyAcceptQuestByTutorial x) => new object[]{Box_QuestId(x.questId)};
    public static object Box_GmsvAutomaticallyAcceptQuestByTutorial(GmsvAutomaticallyAcceptQuestByTutorial[] x) => x.Select(y => Box_GmsvAutomaticallyAcceptQuestByTutorial(y)).ToArray();
    /// <summary>
    /// Slot 0 holds startTime, converted by Unbox_ServerTime. That helper defines how the time is
    /// represented, not this method.
    /// </summary>
    public static void Unbox(out GmsvMissionStart x, IDecoded o) {
      x = new GmsvMissionStart();
      var __rpc_fields = o.UnboxArray();
      Unbox_ServerTime(out x.startTime, __rpc_fields[0]);
    }
    /// <summary>
    /// An empty decoded list yields a zero-length GmsvMissionStart[].
    /// </summary>
    public static void Unbox(out GmsvMissionStart[] x, IDecoded o) {
      var ds = o.UnboxArray();
      x = new GmsvMissionStart[ds.Length];
      for (int i0 = 0; i0 < ds.Length; i0++) Unbox_GmsvMissionStart(out x[i0], ds[i0]);
    }
    public static void Unbox_GmsvMissionStart(out GmsvMissionStart x, IDecoded o) {
      x = new GmsvMissionStart();
      var __rpc_fields = o.UnboxArray();
      Unbox_ServerTime(out x.startTime, __rpc_fields[0]);
    }
    public static void Unbox_GmsvMissionStart(out GmsvMissionStart[] x, IDecoded o) {
      var ds = o.UnboxArray();
      x = new GmsvMissionStart[ds.Length];
      for (int i0 = 0; i0 < ds.Length; i0++) Unbox_GmsvMissionStart(out x[i0], ds[i0]);
    }
    /// <summary>
    /// Encodes as [startTime], matching the decoder's read of index 0.
    /// </summary>
    public static object Box(GmsvMissionStart x) => new object[]{Box_ServerTime(x.startTime)};
    public static object Box(GmsvMissionStart[] x) => x.Select(y => Box_GmsvMissionStart(y)).ToArray();
    public static object Box_GmsvMissionStart(GmsvMissionStart x) => new object[]{Box_ServerTime(x.startTime)};
    public static object Box_GmsvMissionStart(GmsvMissionStart[] x) => x.Select(y => Box_GmsvMissionStart(y)).ToArray();
    /// <summary>
    /// duration is read as an unsigned integer through Unbox_uint, and Box_uint writes it back at
    /// the same index.
    /// </summary>
    public static void Unbox(out GmsvStartCountdown x, IDecoded o) {
      x = new GmsvStartCountdown();
      var __rpc_fields = o.UnboxArray();
      Unbox_uint(out x.duration, __rpc_fields[0]);
    }
    /// <summary>
    /// Length and order of the result follow ds exactly, one countdown message per decoded element.
    /// </summary>
    public static void Unbox(out GmsvStartCountdown[] x, IDecoded o) {
      var ds = o.UnboxArray();
      x = new GmsvStartCountdown[ds.Length];
      for (int i0 = 0; i0 < ds.Length; i0++) Unbox_GmsvStartCountdown(out x[i0], ds[i0]);
    }
    public static void Unbox_GmsvStartCountdown(out GmsvStartCountdown x, IDecoded o) {
      x = new GmsvStartCountdown();
      var __rpc_fields = o.UnboxArray();
      Unbox_uint(out x.duration, __rpc_fields[0]);
    }
    public static void Unbox_GmsvStartCountdown(out GmsvStartCountdown[] x, IDecoded o) {
      var ds = o.UnboxArray();
      x = new GmsvStartCountdown[ds.Length];
      for (int i0 = 0; i0 < ds.Length; i0++) Unbox_GmsvStartCountdown(out x[i0], ds[i0]);
    }
    /// <summary>
    /// Encodes as [duration]. With duration 5, the result is a one-element object[] holding
    /// Box_uint(5).
    /// </summary>
    public static object Box(GmsvStartCountdown x) => new object[]{Box_uint(x.duration)};
    /// <summary>
    /// Sends each countdown through the named single-item boxer, so an empty input gives an empty
    /// object[].
    /// </summary>
    public static object Box(GmsvStartCountdown[] x) => x.Select(y => Box_GmsvStartCountdown(y)).ToArray();
    public static object Box_GmsvStartCountdown(GmsvStartCountdown x) => new object[]{Box_uint(x.duration)};
    public static object Box_GmsvStartCountdown(GmsvStartCountdown[] x) => x.Select(y => Box_GmsvStartCountdown(y)).ToArray();
  }
}
