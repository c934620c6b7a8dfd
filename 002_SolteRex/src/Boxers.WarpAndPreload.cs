/*
 * Converts the warp, preload, player-appearance and equipment message types to and from a nested
 * object-array form, one field per array slot. Each Unbox reads the encoded value with UnboxArray
 * and copies slot i into a fixed field through a per-field helper. Each Box builds the matching
 * object[] with the fields in the same order. A field that is itself a structure is encoded as a
 * nested array, so GmsvWarp carries a t_CharWarp array inside its own. Most types get two
 * identical single and array overloads, one named Unbox or Box and one carrying the type name; the
 * array forms always call the type-named single form per element.
 */
using System.Linq;
using System.Timers;

namespace SolteRex {
  public static partial class Boxers {
    // pattern t_MapInfoConfigDataCli[]
    public static object Box_t_MapInfoConfigDataCli(t_MapInfoConfigDataCli[] x) =>
      x.Select(y => (object)Box_t_MapInfoConfigDataCli(y)).ToArray();
    // pattern t_PlayerStyle
    public static void Unbox(out t_PlayerStyle x, IDecoded o) {
      // A new instance is created first so that its fields exist to receive the per-field out
      // writes that follow. If a helper throws partway, the exception escapes and no partly filled
      // value is handed back as a result.
      x = new t_PlayerStyle();
      // Slots are read only by position, with no names or tags, so the sender's order is the only
      // thing tying slot 0 to m_sex and slot 3 to m_skinColorIndex.
      var oo = o.UnboxArray();
      Unbox_byte(out x.m_sex, oo[0]);
      Unbox_byte(out x.m_hairStyleIndex, oo[1]);
      Unbox_byte(out x.m_hairColorIndex, oo[2]);
      Unbox_byte(out x.m_skinColorIndex, oo[3]);
    }
    /// <summary>
    /// The result length comes from the encoded array, and each element is decoded through
    /// Unbox_t_PlayerStyle. An encoded array of three entries gives a t_PlayerStyle[3]; an empty
    /// one gives a zero-length array and no element calls.
    /// </summary>
    public static void Unbox(out t_PlayerStyle[] x, IDecoded o) {
      var oo = o.UnboxArray();
      x = new t_PlayerStyle[oo.Length];
      for(var i = 0; i < oo.Length; ++i) Unbox_t_PlayerStyle(out x[i], oo[i]);
    }
    /// <summary>
    /// This has the same slot-to-field mapping as the Unbox overload above, and the array overloads
    /// call this one. A change to the layout has to be made here, in Unbox and in both Box forms,
    /// or a round trip will move values between fields.
    /// </summary>
    public static void Unbox_t_PlayerStyle(out t_PlayerStyle x, IDecoded o) {
      x = new t_PlayerStyle();
      var oo = o.UnboxArray();
      Unbox_byte(out x.m_sex, oo[0]);
      Unbox_byte(out x.m_hairStyleIndex, oo[1]);
      Unbox_byte(out x.m_hairColorIndex, oo[2]);
      Unbox_byte(out x.m_skinColorIndex, oo[3]);
    }
    public static void Unbox_t_PlayerStyle(out t_PlayerStyle[] x, IDecoded o) {
      var oo = o.UnboxArray();
      x = new t_PlayerStyle[oo.Length];
      for(var i = 0; i < oo.Length; ++i) Unbox_t_PlayerStyle(out x[i], oo[i]);
    }
    /// <summary>
    /// The output order mirrors the Unbox slots. For a style with sex 1, hair style 2, hair colour
    /// 0 and skin colour 3, this yields the four boxed bytes in that order, and Unbox reads them
    /// back from slots 0 to 3 into the same fields.
    /// </summary>
    public static object Box(t_PlayerStyle x) => new object[] {
      Box_byte(x.m_sex), Box_byte(x.m_hairStyleIndex), Box_byte(x.m_hairColorIndex), Box_byte(x.m_skinColorIndex)
    };
    /// <summary>
    /// Here y has the element type, so the call resolves to the single-value Box_t_PlayerStyle and
    /// not to this array overload. Select on a null array throws ArgumentNullException, and an
    /// empty array gives an empty object[].
    /// </summary>
    public static object Box(t_PlayerStyle[] x) =>
      x.Select(y => (object)Box_t_PlayerStyle(y)).ToArray();
    public static object Box_t_PlayerStyle(t_PlayerStyle x) => new object[] {
      Box_byte(x.m_sex), Box_byte(x.m_hairStyleIndex), Box_byte(x.m_hairColorIndex), Box_byte(x.m_skinColorIndex)
    };
    public static object Box_t_PlayerStyle(t_PlayerStyle[] x) =>
      x.Select(y => (object)Box_t_PlayerStyle(y)).ToArray();
    // pattern t_PlayerMainEquipment
    public static void Unbox(out t_PlayerMainEquipment x, IDecoded o) {
      // There are five item source ids in slot order: head, upper body, left hand, right hand and
      // lower body. The same order is used by Box below and by the first five slots of
      // t_PlayerShowingEquipment.
      x = new t_PlayerMainEquipment();
      var oo = o.UnboxArray();
      Unbox_ItemSrcId(out x.m_headItemSrcId, oo[0]);
      Unbox_ItemSrcId(out x.m_upperBodyItemSrcId, oo[1]);
      Unbox_ItemSrcId(out x.m_leftHandItemSrcId, oo[2]);
      Unbox_ItemSrcId(out x.m_rightHandItemSrcId, oo[3]);
      Unbox_ItemSrcId(out x.m_lowerBodyItemSrcId, oo[4]);
    }
    /// <summary>
    /// This is the array form, giving one decoded t_PlayerMainEquipment per encoded element, with
    /// the length taken from the encoded array.
    /// </summary>
    public static void Unbox(out t_PlayerMainEquipment[] x, IDecoded o) {
      var oo = o.UnboxArray();
      x = new t_PlayerMainEquipment[oo.Length];
      for(var i = 0; i < oo.Length; ++i) Unbox_t_PlayerMainEquipment(out x[i], oo[i]);
    }
    /// <summary>
    /// This repeats the Unbox mapping slot for slot, so both copies must stay in step.
    /// </summary>
    public static void Unbox_t_PlayerMainEquipment(out t_PlayerMainEquipment x, IDecoded o) {
      x = new t_PlayerMainEquipment();
      var oo = o.UnboxArray();
      Unbox_ItemSrcId(out x.m_headItemSrcId, oo[0]);
      Unbox_ItemSrcId(out x.m_upperBodyItemSrcId, oo[1]);
      Unbox_ItemSrcId(out x.m_leftHandItemSrcId, oo[2]);
      Unbox_ItemSrcId(out x.m_rightHandItemSrcId, oo[3]);
      Unbox_ItemSrcId(out x.m_lowerBodyItemSrcId, oo[4]);
    }
    public static void Unbox_t_PlayerMainEquipment(out t_PlayerMainEquipment[] x, IDecoded o) {
      var oo = o.UnboxArray();
      x = new t_PlayerMainEquipment[oo.Length];
      for(var i = 0; i < oo.Length; ++i) Unbox_t_PlayerMainEquipment(out x[i], oo[i]);
    }
    /// <summary>
    /// These are the five slots in the same head-to-lower-body order that Unbox reads.
    /// </summary>
    public static object Box(t_PlayerMainEquipment x) => new object[] {
      Box_ItemSrcId(x.m_headItemSrcId), Box_ItemSrcId(x.m_upperBodyItemSrcId), Box_ItemSrcId(x.m_leftHandItemSrcId), Box_ItemSrcId(x.m_rightHandItemSrcId), Box_ItemSrcId(x.m_lowerBodyItemSrcId)
    };
    /// <summary>
    /// Each element goes to the single-value Box_t_PlayerMainEquipment, and the results are
    /// gathered into an object[] of the same length.
    /// </summary>
    public static object Box(t_PlayerMainEquipment[] x) =>
      x.Select(y => (object)Box_t_PlayerMainEquipment(y)).ToArray();
    public static object Box_t_PlayerMainEquipment(t_PlayerMainEquipment x) => new object[] {
      Box_ItemSrcId(x.m_headItemSrcId), Box_ItemSrcId(x.m_upperBodyItemSrcId), Box_ItemSrcId(x.m_leftHandItemSrcId), Box_ItemSrcId(x.m_rightHandItemSrcId), Box_ItemSrcId(x.m_lowerBodyItemSrcId)
    };
    public static object Box_t_PlayerMainEquipment(t_PlayerMainEquipment[] x) =>
      x.Select(y => (object)Box_t_PlayerMainEquipment(y)).ToArray();
    // pattern t_PlayerShowingEquipment
    public static void Unbox(out t_PlayerShowingEquipment x, IDecoded o) {
      // Slots 0 to 4 match t_PlayerMainEquipment exactly, and slot 5 adds the evo equipment effect
      // id. A five-slot main-equipment encoding passed here has no element at index 5, so the read
      // of oo[5] does not succeed.
      x = new t_PlayerShowingEquipment();
      var oo = o.UnboxArray();
      Unbox_ItemSrcId(out x.m_headItemSrcId, oo[0]);
      Unbox_ItemSrcId(out x.m_upperBodyItemSrcId, oo[1]);
      Unbox_ItemSrcId(out x.m_leftHandItemSrcId, oo[2]);
      Unbox_ItemSrcId(out x.m_rightHandItemSrcId, oo[3]);
      Unbox_ItemSrcId(out x.m_lowerBodyItemSrcId, oo[4]);
      Unbox_EffectId(out x.m_evoEquipmentEffectId, oo[5]);
    }
    /// <summary>
    /// The array form delegates each element to Unbox_t_PlayerShowingEquipment.
    /// </summary>
    public static void Unbox(out t_PlayerShowingEquipment[] x, IDecoded o) {
      var oo = o.UnboxArray();
      x = new t_PlayerShowingEquipment[oo.Length];
      for(var i = 0; i < oo.Length; ++i) Unbox_t_PlayerShowingEquipment(out x[i], oo[i]);
    }
    public static void Unbox_t_PlayerShowingEquipment(out t_PlayerShowingEquipment x, IDecoded o) {
      x = new t_PlayerShowingEquipment();
      var oo = o.UnboxArray();
      Unbox_ItemSrcId(out x.m_headItemSrcId, oo[0]);
      Unbox_ItemSrcId(out x.m_upperBodyItemSrcId, oo[1]);
      Unbox_ItemSrcId(out x.m_leftHandItemSrcId, oo[2]);
      Unbox_ItemSrcId(out x.m_rightHandItemSrcId, oo[3]);
      Unbox_ItemSrcId(out x.m_lowerBodyItemSrcId, oo[4]);
      Unbox_EffectId(out x.m_evoEquipmentEffectId, oo[5]);
    }
    public static void Unbox_t_PlayerShowingEquipment(out t_PlayerShowingEquipment[] x, IDecoded o) {
      var oo = o.UnboxArray();
      x = new t_PlayerShowingEquipment[oo.Length];
      for(var i = 0; i < oo.Length; ++i) Unbox_t_PlayerShowingEquipment(out x[i], oo[i]);
    }
    /// <summary>
    /// There are six slots: the five item ids in equipment order, then the effect id last, matching
    /// what Unbox reads.
    /// </summary>
    public static object Box(t_PlayerShowingEquipment x) => new object[] {
      Box_ItemSrcId(x.m_headItemSrcId), Box_ItemSrcId(x.m_upperBodyItemSrcId), Box_ItemSrcId(x.m_leftHandItemSrcId), Box_ItemSrcId(x.m_rightHandItemSrcId), Box_ItemSrcId(x.m_lowerBodyItemSrcId), Box_EffectId(x.m_evoEquipmentEffectId)
    };
    public static object Box(t_PlayerShowingEquipment[] x) =>
      x.Select(y => (object)Box_t_PlayerShowingEquipment(y)).ToArray();
    public static object Box_t_PlayerShowingEquipment(t_PlayerShowingEquipment x) => new object[] {
      Box_ItemSrcId(x.m_headItemSrcId), Box_ItemSrcId(x.m_upperBodyItemSrcId), Box_ItemSrcId(x.m_leftHandItemSrcId), Box_ItemSrcId(x.m_rightHandItemSrcId), Box_ItemSrcId(x.m_lowerBodyItemSrcId), Box_EffectId(x.m_evoEquipmentEffectId)
    };
    public static object Box_t_PlayerShowingEquipment(t_PlayerShowingEquipment[] x) =>
      x.Select(y => (object)Box_t_PlayerShowingEquipment(y)).ToArray();
    // pattern t_CharWarp
    public static void Unbox(out t_CharWarp x, IDecoded o) {
      // There are seven slots: floor UID, floor id (decoded as a MapId), server time, game-server
      // number, a short angle, and the x and y coordinates as floats. The position is split into
      // separate x and y slots, not sent as one pair.
      x = new t_CharWarp();
      var oo = o.UnboxArray();
      Unbox_FloorUID(out x.m_floorUID, oo[0]);
      Unbox_MapId(out x.m_floorId, oo[1]);
      Unbox_ServerTime(out x.m_serverTime, oo[2]);
      Unbox_GameNo(out x.m_gmsvNo, oo[3]);
      Unbox_short(out x.m_angle, oo[4]);
      Unbox_float(out x.m_x, oo[5]);
      Unbox_float(out x.m_y, oo[6]);
    }
    /// <summary>
    /// This is the array form, with one t_CharWarp per encoded element.
    /// </summary>
    public static void Unbox(out t_CharWarp[] x, IDecoded o) {
      var oo = o.UnboxArray();
      x = new t_CharWarp[oo.Length];
      for(var i = 0; i < oo.Length; ++i) Unbox_t_CharWarp(out x[i], oo[i]);
    }
    public static void Unbox_t_CharWarp(out t_CharWarp x, IDecoded o) {
      x = new t_CharWarp();
      var oo = o.UnboxArray();
      Unbox_FloorUID(out x.m_floorUID, oo[0]);
      Unbox_MapId(out x.m_floorId, oo[1]);
      Unbox_ServerTime(out x.m_serverTime, oo[2]);
      Unbox_GameNo(out x.m_gmsvNo, oo[3]);
      Unbox_short(out x.m_angle, oo[4]);
      Unbox_float(out x.m_x, oo[5]);
      Unbox_float(out x.m_y, oo[6]);
    }
    public static void Unbox_t_CharWarp(out t_CharWarp[] x, IDecoded o) {
      var oo = o.UnboxArray();
      x = new t_CharWarp[oo.Length];
      for(var i = 0; i < oo.Length; ++i) Unbox_t_CharWarp(out x[i], oo[i]);
    }
    /// <summary>
    /// The fields are boxed in the same seven-slot order that Unbox_t_CharWarp reads, so x stays at
    /// slot 5 and y at slot 6.
    /// </summary>
    public static object Box(t_CharWarp x) => new object[] {
      Box_FloorUID(x.m_floorUID), Box_MapId(x.m_floorId), Box_ServerTime(x.m_serverTime), Box_GameNo(x.m_gmsvNo), Box_short(x.m_angle), Box_float(x.m_x), Box_float(x.m_y)
    };
    public static object Box(t_CharWarp[] x) =>
      x.Select(y => (object)Box_t_CharWarp(y)).ToArray();
    public static object Box_t_CharWarp(t_CharWarp x) => new object[] {
      Box_FloorUID(x.m_floorUID), Box_MapId(x.m_floorId), Box_ServerTime(x.m_serverTime), Box_GameNo(x.m_gmsvNo), Box_short(x.m_angle), Box_float(x.m_x), Box_float(x.m_y)
    };
    public static object Box_t_CharWarp(t_CharWarp[] x) =>
      x.Select(y => (object)Box_t_CharWarp(y)).ToArray();
    // pattern t_BarricadeInfo
    public static void Unbox(out t_BarricadeInfo x, IDecoded o) {
      // Slot 0 is itself an encoded structure, which Unbox_t_Barricade decodes from its own inner
      // array. Slot 1 is a signed byte holding the barricade status.
      x = new t_BarricadeInfo();
      var oo = o.UnboxArray();
      Unbox_t_Barricade(out x.m_barricade, oo[0]);
      Unbox_sbyte(out x.m_eBarricadeStatus, oo[1]);
    }
    /// <summary>
    /// Each element is decoded by Unbox_t_BarricadeInfo. GmsvWarp below uses this family of
    /// overloads for its barricade field.
    /// </summary>
    public static void Unbox(out t_BarricadeInfo[] x, IDecoded o) {
      var oo = o.UnboxArray();
      x = new t_BarricadeInfo[oo.Length];
      for(var i = 0; i < oo.Length; ++i) Unbox_t_BarricadeInfo(out x[i], oo[i]);
    }
    public static void Unbox_t_BarricadeInfo(out t_BarricadeInfo x, IDecoded o) {
      x = new t_BarricadeInfo();
      var oo = o.UnboxArray();
      Unbox_t_Barricade(out x.m_barricade, oo[0]);
      Unbox_sbyte(out x.m_eBarricadeStatus, oo[1]);
    }
    public static void Unbox_t_BarricadeInfo(out t_BarricadeInfo[] x, IDecoded o) {
      var oo = o.UnboxArray();
      x = new t_BarricadeInfo[oo.Length];
      for(var i = 0; i < oo.Length; ++i) Unbox_t_BarricadeInfo(out x[i], oo[i]);
    }
    /// <summary>
    /// The barricade becomes a nested boxed value in slot 0 and the status sbyte goes in slot 1.
    /// </summary>
    public static object Box(t_BarricadeInfo x) => new object[] {
      Box_t_Barricade(x.m_barricade), Box_sbyte(x.m_eBarricadeStatus)
    };
    public static object Box(t_BarricadeInfo[] x) =>
      x.Select(y => (object)Box_t_BarricadeInfo(y)).ToArray();
    public static object Box_t_BarricadeInfo(t_BarricadeInfo x) => new object[] {
      Box_t_Barricade(x.m_barricade), Box_sbyte(x.m_eBarricadeStatus)
    };
    public static object Box_t_BarricadeInfo(t_BarricadeInfo[] x) =>
      x.Select(y => (object)Box_t_BarricadeInfo(y)).ToArray();
    // pattern GmsvInterserverWarp
    public static void Unbox(out GmsvInterserverWarp x, IDecoded o) {
      // Even with a single field, the message is encoded as a one-element array, so the character
      // UID is read from oo[0] and not from the value itself.
      x = new GmsvInterserverWarp();
      var oo = o.UnboxArray();
      Unbox_CharacterUID(out x.whom, oo[0]);
    }
    public static void Unbox(out GmsvInterserverWarp[] x, IDecoded o) {
      var oo = o.UnboxArray();
      x = new GmsvInterserverWarp[oo.Length];
      for(var i = 0; i < oo.Length; ++i) Unbox_GmsvInterserverWarp(out x[i], oo[i]);
    }
    public static void Unbox_GmsvInterserverWarp(out GmsvInterserverWarp x, IDecoded o) {
      x = new GmsvInterserverWarp();
      var oo = o.UnboxArray();
      Unbox_CharacterUID(out x.whom, oo[0]);
    }
    public static void Unbox_GmsvInterserverWarp(out GmsvInterserverWarp[] x, IDecoded o) {
      var oo = o.UnboxArray();
      x = new GmsvInterserverWarp[oo.Length];
      for(var i = 0; i < oo.Length; ++i) Unbox_GmsvInterserverWarp(out x[i], oo[i]);
    }
    /// <summary>
    /// This wraps the character UID in a one-element array to match the layout Unbox expects.
    /// </summary>
    public static object Box(GmsvInterserverWarp x) => new object[] {
      Box_CharacterUID(x.whom)
    };
    public static object Box(GmsvInterserverWarp[] x) =>
      x.Select(y => (object)Box_GmsvInterserverWarp(y)).ToArray();
    public static object Box_GmsvInterserverWarp(GmsvInterserverWarp x) => new object[] {
      Box_CharacterUID(x.whom)
    };
    public static object Box_GmsvInterserverWarp(GmsvInterserverWarp[] x) =>
      x.Select(y => (object)Box_GmsvInterserverWarp(y)).ToArray();
    // pattern GmsvWarp
    public static void Unbox(out GmsvWarp x, IDecoded o) {
      // This is the composite warp message. Slot 0 is a nested t_CharWarp array, slots 1 and 2 are
      // handed to the barricade and team-grid decoders, slot 3 is a uint mission occurrence id,
      // slots 4 and 5 are the dungeon id and stage, and slots 6 and 7 are two flags. Which
      // overload of each helper runs depends on the declared type of the target field.
      x = new GmsvWarp();
      var oo = o.UnboxArray();
      Unbox_t_CharWarp(out x.m_charWarp, oo[0]);
      Unbox_t_BarricadeInfo(out x.m_aBarricadeInfo, oo[1]);
      Unbox_t_TeamSpecificGrid(out x.m_aTeamSpecificGridInfo, oo[2]);
      Unbox_uint(out x.m_missionOccuredId, oo[3]);
      Unbox_DungeonId(out x.m_dungeonId, oo[4]);
      Unbox_DungeonStage(out x.m_dungeonStage, oo[5]);
      Unbox_bool(out x.m_isWatchMap, oo[6]);
      Unbox_bool(out x.m_isGeneratedRaidBattle, oo[7]);
    }
    /// <summary>
    /// The array form decodes each element through Unbox_GmsvWarp.
    /// </summary>
    public static void Unbox(out GmsvWarp[] x, IDecoded o) {
      var oo = o.UnboxArray();
      x = new GmsvWarp[oo.Length];
      for(var i = 0; i < oo.Length; ++i) Unbox_GmsvWarp(out x[i], oo[i]);
    }
    public static void Unbox_GmsvWarp(out GmsvWarp x, IDecoded o) {
      x = new GmsvWarp();
      var oo = o.UnboxArray();
      Unbox_t_CharWarp(out x.m_charWarp, oo[0]);
      Unbox_t_BarricadeInfo(out x.m_aBarricadeInfo, oo[1]);
      Unbox_t_TeamSpecificGrid(out x.m_aTeamSpecificGridInfo, oo[2]);
      Unbox_uint(out x.m_missionOccuredId, oo[3]);
      Unbox_DungeonId(out x.m_dungeonId, oo[4]);
      Unbox_DungeonStage(out x.m_dungeonStage, oo[5]);
      Unbox_bool(out x.m_isWatchMap, oo[6]);
      Unbox_bool(out x.m_isGeneratedRaidBattle, oo[7]);
    }
    public static void Unbox_GmsvWarp(out GmsvWarp[] x, IDecoded o) {
      var oo = o.UnboxArray();
      x = new GmsvWarp[oo.Length];
      for(var i = 0; i < oo.Length; ++i) Unbox_GmsvWarp(out x[i], oo[i]);
    }
    /// <summary>
    /// Nested fields are boxed by their own Box helpers, so the result is a tree. Slot 0 is the
    /// seven-slot char-warp array, and the two booleans come last at slots 6 and 7.
    /// </summary>
    public static object Box(GmsvWarp x) => new object[] {
      Box_t_CharWarp(x.m_charWarp), Box_t_BarricadeInfo(x.m_aBarricadeInfo), Box_t_TeamSpecificGrid(x.m_aTeamSpecificGridInfo), Box_uint(x.m_missionOccuredId), Box_DungeonId(x.m_dungeonId), Box_DungeonStage(x.m_dungeonStage), Box_bool(x.m_isWatchMap), Box_bool(x.m_isGeneratedRaidBattle)
    };
    public static object Box(GmsvWarp[] x) =>
      x.Select(y => (object)Box_GmsvWarp(y)).ToArray();
    public static object Box_GmsvWarp(GmsvWarp x) => new object[] {
      Box_t_CharWarp(x.m_charWarp), Box_t_BarricadeInfo(x.m_aBarricadeInfo), Box_t_TeamSpecificGrid(x.m_aTeamSpecificGridInfo), Box_uint(x.m_missionOccuredId), Box_DungeonId(x.m_dungeonId), Box_DungeonStage(x.m_dungeonStage), Box_bool(x.m_isWatchMap), Box_bool(x.m_isGeneratedRaidBattle)
    };
    public static object Box_GmsvWarp(GmsvWarp[] x) =>
      x.Select(y => (object)Box_GmsvWarp(y)).ToArray();
    // pattern GmsvFinishWarp
    public static void Unbox(out GmsvFinishWarp x, IDecoded o) {
      // The only payload is a success flag, carried in a one-element array.
      x = new GmsvFinishWarp();
      var oo = o.UnboxArray();
      Unbox_bool(out x.m_success, oo[0]);
    }
    public static void Unbox(out GmsvFinishWarp[] x, IDecoded o) {
      var oo = o.UnboxArray();
      x = new GmsvFinishWarp[oo.Length];
      for(var i = 0; i < oo.Length; ++i) Unbox_GmsvFinishWarp(out x[i], oo[i]);
    }
    public static void Unbox_GmsvFinishWarp(out GmsvFinishWarp x, IDecoded o) {
      x = new GmsvFinishWarp();
      var oo = o.UnboxArray();
      Unbox_bool(out x.m_success, oo[0]);
    }
    public static void Unbox_GmsvFinishWarp(out GmsvFinishWarp[] x, IDecoded o) {
      var oo = o.UnboxArray();
      x = new GmsvFinishWarp[oo.Length];
      for(var i = 0; i < oo.Length; ++i) Unbox_GmsvFinishWarp(out x[i], oo[i]);
    }
    /// <summary>
    /// This produces a one-element array holding the boxed success flag, the same shape Unbox
    /// reads.
    /// </summary>
    public static object Box(GmsvFinishWarp x) => new object[] {
      Box_bool(x.m_success)
    };
    public static object Box(GmsvFinishWarp[] x) =>
      x.Select(y => (object)Box_GmsvFinishWarp(y)).ToArray();
    public static object Box_GmsvFinishWarp(GmsvFinishWarp x) => new object[] {
      Box_bool(x.m_success)
    };
    public static object Box_GmsvFinishWarp(GmsvFinishWarp[] x) =>
      x.Select(y => (object)Box_GmsvFinishWarp(y)).ToArray();
    // pattern GmsvRequestPreloadData
    public static void Unbox(out GmsvRequestPreloadData x, IDecoded o) {
      // The request has two slots: the floor UID at 0 and the watching flag at 1.
      x = new GmsvRequestPreloadData();
      var oo = o.UnboxArray();
      Unbox_FloorUID(out x.m_floorUID, oo[0]);
      Unbox_bool(out x.m_isWatching, oo[1]);
    }
    public static void Unbox(out GmsvRequestPreloadData[] x, IDecoded o) {
      var oo = o.UnboxArray();
      x = new GmsvRequestPreloadData[oo.Length];
      for(var i = 0; i < oo.Length; ++i) Unbox_GmsvRequestPreloadData(out x[i], oo[i]);
    }
    public static void Unbox_GmsvRequestPreloadData(out GmsvRequestPreloadData x, IDecoded o) {
      x = new GmsvRequestPreloadData();
      var oo = o.UnboxArray();
      Unbox_FloorUID(out x.m_floorUID, oo[0]);
      Unbox_bool(out x.m_isWatching, oo[1]);
    }
    public static void Unbox_GmsvRequestPreloadData(out GmsvRequestPreloadData[] x, IDecoded o) {
      var oo = o.UnboxArray();
      x = new GmsvRequestPreloadData[oo.Length];
      for(var i = 0; i < oo.Length; ++i) Unbox_GmsvRequestPreloadData(out x[i], oo[i]);
    }
    /// <summary>
    /// The boxed order is floor UID then watching flag, as Unbox reads them.
    /// </summary>
    public static object Box(GmsvRequestPreloadData x) => new object[] {
      Box_FloorUID(x.m_floorUID), Box_bool(x.m_isWatching)
    };
    public static object Box(GmsvRequestPreloadData[] x) =>
      x.Select(y => (object)Box_GmsvRequestPreloadData(y)).ToArray();
    public static object Box_GmsvRequestPreloadData(GmsvRequestPreloadData x) => new object[] {
      Box_FloorUID(x.m_floorUID), Box_bool(x.m_isWatching)
    };
    public static object Box_GmsvRequestPreloadData(GmsvRequestPreloadData[] x) =>
      x.Select(y => (object)Box_GmsvRequestPreloadData(y)).ToArray();
    // pattern GmsvPreloadData
    public static void Unbox(out GmsvPreloadData x, IDecoded o) {
      // There are five slots, each decoded by a helper named for its element kind: item source
      // ids, player sex values, model ids as uint, NPC shape ids and weapon types. The declared
      // field type decides which overload of each helper is chosen.
      x = new GmsvPreloadData();
      var oo = o.UnboxArray();
      Unbox_ItemSrcId(out x.m_itemSrcIds, oo[0]);
      Unbox_e_Sex(out x.m_playersSex, oo[1]);
      Unbox_uint(out x.m_modelIds, oo[2]);
      Unbox_CharShapeId(out x.m_npcShapeIds, oo[3]);
      Unbox_e_WeaponType(out x.m_allWeaponTypes, oo[4]);
    }
    public static void Unbox(out GmsvPreloadData[] x, IDecoded o) {
      var oo = o.UnboxArray();
      x = new GmsvPreloadData[oo.Length];
      for(var i = 0; i < oo.Length; ++i) Unbox_GmsvPreloadData(out x[i], oo[i]);
    }
    public static void Unbox_GmsvPreloadData(out GmsvPreloadData x, IDecoded o) {
      x = new GmsvPreloadData();
      var oo = o.UnboxArray();
      Unbox_ItemSrcId(out x.m_itemSrcIds, oo[0]);
      Unbox_e_Sex(out x.m_playersSex, oo[1]);
      Unbox_uint(out x.m_modelIds, oo[2]);
      Unbox_CharShapeId(out x.m_npcShapeIds, oo[3]);
      Unbox_e_WeaponType(out x.m_allWeaponTypes, oo[4]);
    }
    public static void Unbox_GmsvPreloadData(out GmsvPreloadData[] x, IDecoded o) {
      var oo = o.UnboxArray();
      x = new GmsvPreloadData[oo.Length];
      for(var i = 0; i < oo.Length; ++i) Unbox_GmsvPreloadData(out x[i], oo[i]);
    }
    /// <summary>
    /// The boxed order matches Unbox: item ids, sexes, model ids, NPC shapes, then weapon types.
    /// </summary>
    public static object Box(GmsvPreloadData x) => new object[] {
      Box_ItemSrcId(x.m_itemSrcIds), Box_e_Sex(x.m_playersSex), Box_uint(x.m_modelIds), Box_CharShapeId(x.m_npcShapeIds), Box_e_WeaponType(x.m_allWeaponTypes)
    };
    public static object Box(GmsvPreloadData[] x) =>
      x.Select(y => (object)Box_GmsvPreloadData(y)).ToArray();
    public static object Box_GmsvPreloadData(GmsvPreloadData x) => new object[] {
      Box_ItemSrcId(x.m_itemSrcIds), Box_e_Sex(x.m_playersSex), Box_uint(x.m_modelIds), Box_CharShapeId(x.m_npcShapeIds), Box_e_WeaponType(x.m_allWeaponTypes)
    };
    public static object Box_GmsvPreloadData(GmsvPreloadData[] x) =>
      x.Select(y => (object)Box_GmsvPreloadData(y)).ToArray();
    // pattern GmsvOccur
    public static void Unbox(out GmsvOccur x, IDecoded o) {
      // Two uint slots are read: the occurrence id at 0 and the trigger state flag value at 1.
      x = new GmsvOccur();
      var oo = o.UnboxArray();
      Unbox_uint(out x.m_occuredId, oo[0]);
      Unbox_uint(out x.m_triggerStateFlag, oo[1]);
    }
    /// <summary>
    /// This is the array form, decoding each element with Unbox_GmsvOccur.
    /// </summary>
    public static void Unbox(out GmsvOccur[] x, IDecoded o) {
      var oo = o.UnboxArray();
      x = new GmsvOccur[oo.Length];
      for(var i = 0; i < oo.Length; ++i) Unbox_GmsvOccur(out x[i], oo[i]);
    }
    /// <summary>
    /// This uses the same two-slot mapping as the Unbox overload above, so a change to either slot
    /// has to be made in both.
    /// </summary>
    public static void Unbox_GmsvOccur(out GmsvOccur x, IDecoded o) {
      x = new GmsvOccur();
      var oo = o.UnboxArray();
      Unbox_uint(out x.m_occuredId, oo[0]);
      Unbox_uint(out x.m_triggerStateFlag, oo[1]);
    }
  }
}
