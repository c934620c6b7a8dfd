/*
 * Converts guide-invitation, storage-equipment and storage-expansion message types to and from a
 * positional form. Each Box method turns one value into an object array whose slots hold its
 * fields in a fixed order. Each Unbox method asks an IDecoded for its element array and writes the
 * elements back into fields by index. Per-field work is handed to helpers such as Box_uint,
 * Unbox_e_GuideType and Unbox_VLPoint, so nested types are handled by calling the matching helper
 * for each slot. Array variants wrap the single-value methods element by element, so an encoded
 * array is an array of per-element arrays. For every type, the slot order that Box writes and the
 * indexes that Unbox reads must stay aligned.
 */
using System.Linq;

namespace SolteRex
{
  public static partial class Boxers
  {
    /// <summary>
    /// Maps each request through Box_GmsvToBeFoundInvitationCodeRequest, so the result is an
    /// object[] typed as object, with one inner array per element. Three requests give an outer
    /// array of length 3, each element a one-slot array holding the boxed guide type. An empty
    /// input yields an empty object[], and a null input throws from Select.
    /// </summary>
    public static object Box(GmsvToBeFoundInvitationCodeRequest[] x)
    {
      return x.Select(
    y => Box_GmsvToBeFoundInvitationCodeRequest(y)).ToArray();
    }

    /// <summary>
    /// Builds a one-slot array: index 0 carries the guide type, the only field this request
    /// contributes.
    /// </summary>
    public static object Box_GmsvToBeFoundInvitationCodeRequest(GmsvToBeFoundInvitationCodeRequest x)
    {
      return new object[]
    {
      Box_e_GuideType(x.type),
    }/*GmsvToBeFoundInvitationCodeRequest*/;
    }

    /// <summary>
    /// Array overload of the named helper. The compiler picks it when the argument is an array, and
    /// its output has the same shape as the Box array overload above.
    /// </summary>
    public static object Box_GmsvToBeFoundInvitationCodeRequest(GmsvToBeFoundInvitationCodeRequest[] x)
    {
      return x.Select(
    y => Box_GmsvToBeFoundInvitationCodeRequest(y)).ToArray();
    }

    /// <summary>
    /// Reads a two-slot array: slot 0 becomes type and slot 1 becomes ret, which is the order Box
    /// writes them in. A decoded array with fewer than two elements fails when a[1] is read.
    /// </summary>
    public static void Unbox(out GmsvToBeFoundInvitationCodeResult x, IDecoded o)
    {
      // x is assigned before any field is touched so that its fields can be passed as out targets
      // to the helpers below.
      x = new GmsvToBeFoundInvitationCodeResult();
      var a = o.UnboxArray();
      Unbox_e_GuideType(out x.type, a[0]);
      Unbox_bool(out x.ret, a[1]);
    }

    /// <summary>
    /// Sizes the result to the decoded element count, then decodes each element with the
    /// single-value helper. An empty encoded array gives a zero-length result, and each element
    /// must itself decode to a two-slot array.
    /// </summary>
    public static void Unbox(out GmsvToBeFoundInvitationCodeResult[] x, IDecoded o)
    {
      var a = o.UnboxArray();
      // Allocation happens after UnboxArray so the length matches exactly. Every index from 0 to
      // a.Length - 1 is filled by the loop, so no slot is left at its default.
      x = new GmsvToBeFoundInvitationCodeResult[a.Length];
      for (int i=0;i<a.Length;++i){
        Unbox_GmsvToBeFoundInvitationCodeResult(out x[i], a[i]);
      }
    }

    /// <summary>
    /// Decodes one result exactly as the Unbox overload does. It is the name the array loops call.
    /// </summary>
    public static void Unbox_GmsvToBeFoundInvitationCodeResult(out GmsvToBeFoundInvitationCodeResult x, IDecoded o)
    {
      x = new GmsvToBeFoundInvitationCodeResult();
      var a = o.UnboxArray();
      Unbox_e_GuideType(out x.type, a[0]);
      Unbox_bool(out x.ret, a[1]);
    }

    /// <summary>
    /// Array form under the type-specific name. Like the Unbox overload, it yields one result per
    /// encoded element, in the same order.
    /// </summary>
    public static void Unbox_GmsvToBeFoundInvitationCodeResult(out GmsvToBeFoundInvitationCodeResult[] x, IDecoded o)
    {
      var a = o.UnboxArray();
      x = new GmsvToBeFoundInvitationCodeResult[a.Length];
      for (int i=0;i<a.Length;++i){
        Unbox_GmsvToBeFoundInvitationCodeResult(out x[i], a[i]);
      }
    }

    /// <summary>
    /// Writes type before ret. A result with ret true becomes { Box_e_GuideType(type),
    /// Box_bool(true) }, and Unbox reads those two slots back at indexes 0 and 1.
    /// </summary>
    public static object Box(GmsvToBeFoundInvitationCodeResult x)
    {
      return new object[]
    {
      Box_e_GuideType(x.type),
      Box_bool(x.ret),
    }/*GmsvToBeFoundInvitationCodeResult*/;
    }

    /// <summary>
    /// The outer array has the same length and order as the input, so element i of the encoded form
    /// decodes back to element i.
    /// </summary>
    public static object Box(GmsvToBeFoundInvitationCodeResult[] x)
    {
      return x.Select(
    y => Box_GmsvToBeFoundInvitationCodeResult(y)).ToArray();
    }

    /// <summary>
    /// Same two-slot layout as Box for this type. Any change to the order must be made in Box, in
    /// this method and in both single-value Unbox methods together.
    /// </summary>
    public static object Box_GmsvToBeFoundInvitationCodeResult(GmsvToBeFoundInvitationCodeResult x)
    {
      return new object[]
    {
      Box_e_GuideType(x.type),
      Box_bool(x.ret),
    }/*GmsvToBeFoundInvitationCodeResult*/;
    }

    public static object Box_GmsvToBeFoundInvitationCodeResult(GmsvToBeFoundInvitationCodeResult[] x)
    {
      return x.Select(
    y => Box_GmsvToBeFoundInvitationCodeResult(y)).ToArray();
    }

    /// <summary>
    /// Only slot 0, the guide type, is read. Any extra decoded elements are ignored, but an empty
    /// decoded array fails at a[0].
    /// </summary>
    public static void Unbox(out GmsvDeleteGuideNotifyInvitationCodeRequest x, IDecoded o)
    {
      x = new GmsvDeleteGuideNotifyInvitationCodeRequest();
      var a = o.UnboxArray();
      Unbox_e_GuideType(out x.type, a[0]);
    }

    /// <summary>
    /// Each element is decoded by the single-value helper, so every element must carry at least its
    /// guide-type slot.
    /// </summary>
    public static void Unbox(out GmsvDeleteGuideNotifyInvitationCodeRequest[] x, IDecoded o)
    {
      var a = o.UnboxArray();
      x = new GmsvDeleteGuideNotifyInvitationCodeRequest[a.Length];
      for (int i=0;i<a.Length;++i){
        Unbox_GmsvDeleteGuideNotifyInvitationCodeRequest(out x[i], a[i]);
      }
    }

    public static void Unbox_GmsvDeleteGuideNotifyInvitationCodeRequest(out GmsvDeleteGuideNotifyInvitationCodeRequest x, IDecoded o)
    {
      x = new GmsvDeleteGuideNotifyInvitationCodeRequest();
      var a = o.UnboxArray();
      Unbox_e_GuideType(out x.type, a[0]);
    }

    public static void Unbox_GmsvDeleteGuideNotifyInvitationCodeRequest(out GmsvDeleteGuideNotifyInvitationCodeRequest[] x, IDecoded o)
    {
      var a = o.UnboxArray();
      x = new GmsvDeleteGuideNotifyInvitationCodeRequest[a.Length];
      for (int i=0;i<a.Length;++i){
        Unbox_GmsvDeleteGuideNotifyInvitationCodeRequest(out x[i], a[i]);
      }
    }

    /// <summary>
    /// One-slot layout matching the single read in the Unbox methods for this request.
    /// </summary>
    public static object Box(GmsvDeleteGuideNotifyInvitationCodeRequest x)
    {
      return new object[]
    {
      Box_e_GuideType(x.type),
    }/*GmsvDeleteGuideNotifyInvitationCodeRequest*/;
    }

    /// <summary>
    /// An array of n requests becomes n one-slot arrays.
    /// </summary>
    public static object Box(GmsvDeleteGuideNotifyInvitationCodeRequest[] x)
    {
      return x.Select(
    y => Box_GmsvDeleteGuideNotifyInvitationCodeRequest(y)).ToArray();
    }

    public static object Box_GmsvDeleteGuideNotifyInvitationCodeRequest(GmsvDeleteGuideNotifyInvitationCodeRequest x)
    {
      return new object[]
    {
      Box_e_GuideType(x.type),
    }/*GmsvDeleteGuideNotifyInvitationCodeRequest*/;
    }

    public static object Box_GmsvDeleteGuideNotifyInvitationCodeRequest(GmsvDeleteGuideNotifyInvitationCodeRequest[] x)
    {
      return x.Select(
    y => Box_GmsvDeleteGuideNotifyInvitationCodeRequest(y)).ToArray();
    }

    /// <summary>
    /// Three slots in a fixed order: the item UID as a ulong at 0, the slot number as an int at 1
    /// and the box type at 2. All three must be present, or reading a[2] fails.
    /// </summary>
    public static void Unbox(out EquipmentLocation x, IDecoded o)
    {
      x = new EquipmentLocation();
      var a = o.UnboxArray();
      Unbox_ulong(out x.itemUID, a[0]);
      Unbox_int(out x.slotNo, a[1]);
      Unbox_e_ItemBoxType(out x.boxType, a[2]);
    }

    /// <summary>
    /// Builds one EquipmentLocation per encoded element. This is also the path taken when a
    /// message's nested location data is decoded through the array overload.
    /// </summary>
    public static void Unbox(out EquipmentLocation[] x, IDecoded o)
    {
      var a = o.UnboxArray();
      x = new EquipmentLocation[a.Length];
      for (int i=0;i<a.Length;++i){
        Unbox_EquipmentLocation(out x[i], a[i]);
      }
    }

    public static void Unbox_EquipmentLocation(out EquipmentLocation x, IDecoded o)
    {
      x = new EquipmentLocation();
      var a = o.UnboxArray();
      Unbox_ulong(out x.itemUID, a[0]);
      Unbox_int(out x.slotNo, a[1]);
      Unbox_e_ItemBoxType(out x.boxType, a[2]);
    }

    public static void Unbox_EquipmentLocation(out EquipmentLocation[] x, IDecoded o)
    {
      var a = o.UnboxArray();
      x = new EquipmentLocation[a.Length];
      for (int i=0;i<a.Length;++i){
        Unbox_EquipmentLocation(out x[i], a[i]);
      }
    }

    /// <summary>
    /// With itemUID 42 and slotNo 3, the result is { Box_ulong(42), Box_int(3),
    /// Box_e_ItemBoxType(boxType) }, a three-slot array that the Unbox methods read back at the
    /// same indexes.
    /// </summary>
    public static object Box(EquipmentLocation x)
    {
      return new object[]
    {
      Box_ulong(x.itemUID),
      Box_int(x.slotNo),
      Box_e_ItemBoxType(x.boxType),
    }/*EquipmentLocation*/;
    }

    /// <summary>
    /// The result is an array of three-slot arrays, one per location, in input order.
    /// </summary>
    public static object Box(EquipmentLocation[] x)
    {
      return x.Select(
    y => Box_EquipmentLocation(y)).ToArray();
    }

    /// <summary>
    /// Same layout as Box for EquipmentLocation. It is the name used by the array mappers and by
    /// the sync message's boxing.
    /// </summary>
    public static object Box_EquipmentLocation(EquipmentLocation x)
    {
      return new object[]
    {
      Box_ulong(x.itemUID),
      Box_int(x.slotNo),
      Box_e_ItemBoxType(x.boxType),
    }/*EquipmentLocation*/;
    }

    public static object Box_EquipmentLocation(EquipmentLocation[] x)
    {
      return x.Select(
    y => Box_EquipmentLocation(y)).ToArray();
    }

    /// <summary>
    /// This message has no fields: UnboxArray is still called on o, and x is returned as a newly
    /// constructed instance with default field values.
    /// </summary>
    public static void Unbox(out GmsvLoadStorageEquipments x, IDecoded o)
    {
      x = new GmsvLoadStorageEquipments();
      var a = o.UnboxArray();
    }

    /// <summary>
    /// The result length equals the decoded element count even though each element carries no data,
    /// so the count alone is what this array conveys.
    /// </summary>
    public static void Unbox(out GmsvLoadStorageEquipments[] x, IDecoded o)
    {
      var a = o.UnboxArray();
      x = new GmsvLoadStorageEquipments[a.Length];
      for (int i=0;i<a.Length;++i){
        Unbox_GmsvLoadStorageEquipments(out x[i], a[i]);
      }
    }

    public static void Unbox_GmsvLoadStorageEquipments(out GmsvLoadStorageEquipments x, IDecoded o)
    {
      x = new GmsvLoadStorageEquipments();
      var a = o.UnboxArray();
    }

    public static void Unbox_GmsvLoadStorageEquipments(out GmsvLoadStorageEquipments[] x, IDecoded o)
    {
      var a = o.UnboxArray();
      x = new GmsvLoadStorageEquipments[a.Length];
      for (int i=0;i<a.Length;++i){
        Unbox_GmsvLoadStorageEquipments(out x[i], a[i]);
      }
    }

    /// <summary>
    /// Boxes to an empty object array, since no field of x is read.
    /// </summary>
    public static object Box(GmsvLoadStorageEquipments x)
    {
      return new object[]
    {
    }/*GmsvLoadStorageEquipments*/;
    }

    /// <summary>
    /// An array of n such messages becomes n empty inner arrays.
    /// </summary>
    public static object Box(GmsvLoadStorageEquipments[] x)
    {
      return x.Select(
    y => Box_GmsvLoadStorageEquipments(y)).ToArray();
    }

    public static object Box_GmsvLoadStorageEquipments(GmsvLoadStorageEquipments x)
    {
      return new object[]
    {
    }/*GmsvLoadStorageEquipments*/;
    }

    public static object Box_GmsvLoadStorageEquipments(GmsvLoadStorageEquipments[] x)
    {
      return x.Select(
    y => Box_GmsvLoadStorageEquipments(y)).ToArray();
    }

    /// <summary>
    /// Slot 0 holds capacity as a uint, and slot 1 is decoded by Unbox_t_ItemData into equipments.
    /// Which overload of that helper runs follows the declared type of equipments.
    /// </summary>
    public static void Unbox(out GmsvCharacterStorageEquipments x, IDecoded o)
    {
      x = new GmsvCharacterStorageEquipments();
      var a = o.UnboxArray();
      Unbox_uint(out x.capacity, a[0]);
      Unbox_t_ItemData(out x.equipments, a[1]);
    }

    /// <summary>
    /// Each encoded element must be a two-slot array in the capacity-then-equipments order.
    /// </summary>
    public static void Unbox(out GmsvCharacterStorageEquipments[] x, IDecoded o)
    {
      var a = o.UnboxArray();
      x = new GmsvCharacterStorageEquipments[a.Length];
      for (int i=0;i<a.Length;++i){
        Unbox_GmsvCharacterStorageEquipments(out x[i], a[i]);
      }
    }

    public static void Unbox_GmsvCharacterStorageEquipments(out GmsvCharacterStorageEquipments x, IDecoded o)
    {
      x = new GmsvCharacterStorageEquipments();
      var a = o.UnboxArray();
      Unbox_uint(out x.capacity, a[0]);
      Unbox_t_ItemData(out x.equipments, a[1]);
    }

    public static void Unbox_GmsvCharacterStorageEquipments(out GmsvCharacterStorageEquipments[] x, IDecoded o)
    {
      var a = o.UnboxArray();
      x = new GmsvCharacterStorageEquipments[a.Length];
      for (int i=0;i<a.Length;++i){
        Unbox_GmsvCharacterStorageEquipments(out x[i], a[i]);
      }
    }

    /// <summary>
    /// Writes capacity then equipments, the same order the Unbox methods read. Box_t_ItemData
    /// determines the nested shape of slot 1.
    /// </summary>
    public static object Box(GmsvCharacterStorageEquipments x)
    {
      return new object[]
    {
      Box_uint(x.capacity),
      Box_t_ItemData(x.equipments),
    }/*GmsvCharacterStorageEquipments*/;
    }

    public static object Box(GmsvCharacterStorageEquipments[] x)
    {
      return x.Select(
    y => Box_GmsvCharacterStorageEquipments(y)).ToArray();
    }

    public static object Box_GmsvCharacterStorageEquipments(GmsvCharacterStorageEquipments x)
    {
      return new object[]
    {
      Box_uint(x.capacity),
      Box_t_ItemData(x.equipments),
    }/*GmsvCharacterStorageEquipments*/;
    }

    public static object Box_GmsvCharacterStorageEquipments(GmsvCharacterStorageEquipments[] x)
    {
      return x.Select(
    y => Box_GmsvCharacterStorageEquipments(y)).ToArray();
    }

    /// <summary>
    /// A single slot whose content goes to Unbox_EquipmentLocation. The declared type of locations
    /// decides whether the single-value or the array overload is chosen, and so whether slot 0 is
    /// read as one three-slot array or as an array of them.
    /// </summary>
    public static void Unbox(out GmsvSyncStorageEquipments x, IDecoded o)
    {
      x = new GmsvSyncStorageEquipments();
      var a = o.UnboxArray();
      Unbox_EquipmentLocation(out x.locations, a[0]);
    }

    /// <summary>
    /// Decodes each encoded message independently. An empty encoded array gives a zero-length
    /// result.
    /// </summary>
    public static void Unbox(out GmsvSyncStorageEquipments[] x, IDecoded o)
    {
      var a = o.UnboxArray();
      x = new GmsvSyncStorageEquipments[a.Length];
      for (int i=0;i<a.Length;++i){
        Unbox_GmsvSyncStorageEquipments(out x[i], a[i]);
      }
    }

    public static void Unbox_GmsvSyncStorageEquipments(out GmsvSyncStorageEquipments x, IDecoded o)
    {
      x = new GmsvSyncStorageEquipments();
      var a = o.UnboxArray();
      Unbox_EquipmentLocation(out x.locations, a[0]);
    }

    public static void Unbox_GmsvSyncStorageEquipments(out GmsvSyncStorageEquipments[] x, IDecoded o)
    {
      var a = o.UnboxArray();
      x = new GmsvSyncStorageEquipments[a.Length];
      for (int i=0;i<a.Length;++i){
        Unbox_GmsvSyncStorageEquipments(out x[i], a[i]);
      }
    }

    /// <summary>
    /// Nests the boxed location data inside slot 0, so the encoded message is an array wrapping the
    /// EquipmentLocation form.
    /// </summary>
    public static object Box(GmsvSyncStorageEquipments x)
    {
      return new object[]
    {
      Box_EquipmentLocation(x.locations),
    }/*GmsvSyncStorageEquipments*/;
    }

    /// <summary>
    /// Each element keeps its own one-slot wrapper, so the depth of nesting is the same as for a
    /// single message plus one outer array.
    /// </summary>
    public static object Box(GmsvSyncStorageEquipments[] x)
    {
      return x.Select(
    y => Box_GmsvSyncStorageEquipments(y)).ToArray();
    }

    public static object Box_GmsvSyncStorageEquipments(GmsvSyncStorageEquipments x)
    {
      return new object[]
    {
      Box_EquipmentLocation(x.locations),
    }/*GmsvSyncStorageEquipments*/;
    }

    public static object Box_GmsvSyncStorageEquipments(GmsvSyncStorageEquipments[] x)
    {
      return x.Select(
    y => Box_GmsvSyncStorageEquipments(y)).ToArray();
    }

    /// <summary>
    /// No fields are read. The result is a newly constructed instance, and the decoded array's
    /// length has no effect.
    /// </summary>
    public static void Unbox(out GmsvCompleteSyncStorageEquipments x, IDecoded o)
    {
      x = new GmsvCompleteSyncStorageEquipments();
      var a = o.UnboxArray();
    }

    public static void Unbox(out GmsvCompleteSyncStorageEquipments[] x, IDecoded o)
    {
      var a = o.UnboxArray();
      x = new GmsvCompleteSyncStorageEquipments[a.Length];
      for (int i=0;i<a.Length;++i){
        Unbox_GmsvCompleteSyncStorageEquipments(out x[i], a[i]);
      }
    }

    public static void Unbox_GmsvCompleteSyncStorageEquipments(out GmsvCompleteSyncStorageEquipments x, IDecoded o)
    {
      x = new GmsvCompleteSyncStorageEquipments();
      var a = o.UnboxArray();
    }

    public static void Unbox_GmsvCompleteSyncStorageEquipments(out GmsvCompleteSyncStorageEquipments[] x, IDecoded o)
    {
      var a = o.UnboxArray();
      x = new GmsvCompleteSyncStorageEquipments[a.Length];
      for (int i=0;i<a.Length;++i){
        Unbox_GmsvCompleteSyncStorageEquipments(out x[i], a[i]);
      }
    }

    /// <summary>
    /// Empty layout, matching the Unbox methods, which read nothing.
    /// </summary>
    public static object Box(GmsvCompleteSyncStorageEquipments x)
    {
      return new object[]
    {
    }/*GmsvCompleteSyncStorageEquipments*/;
    }

    public static object Box(GmsvCompleteSyncStorageEquipments[] x)
    {
      return x.Select(
    y => Box_GmsvCompleteSyncStorageEquipments(y)).ToArray();
    }

    public static object Box_GmsvCompleteSyncStorageEquipments(GmsvCompleteSyncStorageEquipments x)
    {
      return new object[]
    {
    }/*GmsvCompleteSyncStorageEquipments*/;
    }

    public static object Box_GmsvCompleteSyncStorageEquipments(GmsvCompleteSyncStorageEquipments[] x)
    {
      return x.Select(
    y => Box_GmsvCompleteSyncStorageEquipments(y)).ToArray();
    }

    /// <summary>
    /// Another field-less message: x is constructed and nothing is copied from the decoded
    /// elements.
    /// </summary>
    public static void Unbox(out GmsvFailToLoadCharacterStorage x, IDecoded o)
    {
      x = new GmsvFailToLoadCharacterStorage();
      var a = o.UnboxArray();
    }

    public static void Unbox(out GmsvFailToLoadCharacterStorage[] x, IDecoded o)
    {
      var a = o.UnboxArray();
      x = new GmsvFailToLoadCharacterStorage[a.Length];
      for (int i=0;i<a.Length;++i){
        Unbox_GmsvFailToLoadCharacterStorage(out x[i], a[i]);
      }
    }

    public static void Unbox_GmsvFailToLoadCharacterStorage(out GmsvFailToLoadCharacterStorage x, IDecoded o)
    {
      x = new GmsvFailToLoadCharacterStorage();
      var a = o.UnboxArray();
    }

    public static void Unbox_GmsvFailToLoadCharacterStorage(out GmsvFailToLoadCharacterStorage[] x, IDecoded o)
    {
      var a = o.UnboxArray();
      x = new GmsvFailToLoadCharacterStorage[a.Length];
      for (int i=0;i<a.Length;++i){
        Unbox_GmsvFailToLoadCharacterStorage(out x[i], a[i]);
      }
    }

    /// <summary>
    /// Boxes to a zero-slot array, so any two instances encode identically.
    /// </summary>
    public static object Box(GmsvFailToLoadCharacterStorage x)
    {
      return new object[]
    {
    }/*GmsvFailToLoadCharacterStorage*/;
    }

    public static object Box(GmsvFailToLoadCharacterStorage[] x)
    {
      return x.Select(
    y => Box_GmsvFailToLoadCharacterStorage(y)).ToArray();
    }

    public static object Box_GmsvFailToLoadCharacterStorage(GmsvFailToLoadCharacterStorage x)
    {
      return new object[]
    {
    }/*GmsvFailToLoadCharacterStorage*/;
    }

    public static object Box_GmsvFailToLoadCharacterStorage(GmsvFailToLoadCharacterStorage[] x)
    {
      return x.Select(
    y => Box_GmsvFailToLoadCharacterStorage(y)).ToArray();
    }

    /// <summary>
    /// Field-less request: decoding only constructs x.
    /// </summary>
    public static void Unbox(out GmsvInquireCostToExpandStorageRequest x, IDecoded o)
    {
      x = new GmsvInquireCostToExpandStorageRequest();
      var a = o.UnboxArray();
    }

    public static void Unbox(out GmsvInquireCostToExpandStorageRequest[] x, IDecoded o)
    {
      var a = o.UnboxArray();
      x = new GmsvInquireCostToExpandStorageRequest[a.Length];
      for (int i=0;i<a.Length;++i){
        Unbox_GmsvInquireCostToExpandStorageRequest(out x[i], a[i]);
      }
    }

    public static void Unbox_GmsvInquireCostToExpandStorageRequest(out GmsvInquireCostToExpandStorageRequest x, IDecoded o)
    {
      x = new GmsvInquireCostToExpandStorageRequest();
      var a = o.UnboxArray();
    }

    public static void Unbox_GmsvInquireCostToExpandStorageRequest(out GmsvInquireCostToExpandStorageRequest[] x, IDecoded o)
    {
      var a = o.UnboxArray();
      x = new GmsvInquireCostToExpandStorageRequest[a.Length];
      for (int i=0;i<a.Length;++i){
        Unbox_GmsvInquireCostToExpandStorageRequest(out x[i], a[i]);
      }
    }

    /// <summary>
    /// Zero-slot layout, consistent with the Unbox methods for this request.
    /// </summary>
    public static object Box(GmsvInquireCostToExpandStorageRequest x)
    {
      return new object[]
    {
    }/*GmsvInquireCostToExpandStorageRequest*/;
    }

    public static object Box(GmsvInquireCostToExpandStorageRequest[] x)
    {
      return x.Select(
    y => Box_GmsvInquireCostToExpandStorageRequest(y)).ToArray();
    }

    public static object Box_GmsvInquireCostToExpandStorageRequest(GmsvInquireCostToExpandStorageRequest x)
    {
      return new object[]
    {
    }/*GmsvInquireCostToExpandStorageRequest*/;
    }

    public static object Box_GmsvInquireCostToExpandStorageRequest(GmsvInquireCostToExpandStorageRequest[] x)
    {
      return x.Select(
    y => Box_GmsvInquireCostToExpandStorageRequest(y)).ToArray();
    }

    /// <summary>
    /// Both slots are decoded by Unbox_VLPoint: usablePoint from slot 0 and requirePoint from slot
    /// 1. Because they share a type, reversing the order on one side would raise no error but would
    /// silently exchange the two values.
    /// </summary>
    public static void Unbox(out GmsvInquireCostToExpandStorageResult x, IDecoded o)
    {
      x = new GmsvInquireCostToExpandStorageResult();
      var a = o.UnboxArray();
      Unbox_VLPoint(out x.usablePoint, a[0]);
      Unbox_VLPoint(out x.requirePoint, a[1]);
    }

    /// <summary>
    /// Each element must be a two-slot array in usable-then-required order.
    /// </summary>
    public static void Unbox(out GmsvInquireCostToExpandStorageResult[] x, IDecoded o)
    {
      var a = o.UnboxArray();
      x = new GmsvInquireCostToExpandStorageResult[a.Length];
      for (int i=0;i<a.Length;++i){
        Unbox_GmsvInquireCostToExpandStorageResult(out x[i], a[i]);
      }
    }

    public static void Unbox_GmsvInquireCostToExpandStorageResult(out GmsvInquireCostToExpandStorageResult x, IDecoded o)
    {
      x = new GmsvInquireCostToExpandStorageResult();
      var a = o.UnboxArray();
      Unbox_VLPoint(out x.usablePoint, a[0]);
      Unbox_VLPoint(out x.requirePoint, a[1]);
    }

    public static void Unbox_GmsvInquireCostToExpandStorageResult(out GmsvInquireCostToExpandStorageResult[] x, IDecoded o)
    {
      var a = o.UnboxArray();
      x = new GmsvInquireCostToExpandStorageResult[a.Length];
      for (int i=0;i<a.Length;++i){
        Unbox_GmsvInquireCostToExpandStorageResult(out x[i], a[i]);
      }
    }

    /// <summary>
    /// Writes usablePoint before requirePoint. Box_VLPoint handles the nested form of each point.
    /// </summary>
    public static object Box(GmsvInquireCostToExpandStorageResult x)
    {
      return new object[]
    {
      Box_VLPoint(x.usablePoint),
      Box_VLPoint(x.requirePoint),
    }/*GmsvInquireCostToExpandStorageResult*/;
    }

    public static object Box(GmsvInquireCostToExpandStorageResult[] x)
    {
      return x.Select(
    y => Box_GmsvInquireCostToExpandStorageResult(y)).ToArray();
    }

    public static object Box_GmsvInquireCostToExpandStorageResult(GmsvInquireCostToExpandStorageResult x)
    {
      return new object[]
    {
      Box_VLPoint(x.usablePoint),
      Box_VLPoint(x.requirePoint),
    }/*GmsvInquireCostToExpandStorageResult*/;
    }

    public static object Box_GmsvInquireCostToExpandStorageResult(GmsvInquireCostToExpandStorageResult[] x)
    {
      return x.Select(
    y => Box_GmsvInquireCostToExpandStorageResult(y)).ToArray();
    }

    /// <summary>
    /// No fields: x is constructed and the decoded array is not read by index.
    /// </summary>
    public static void Unbox(out GmsvExpandStorageCapacityRequest x, IDecoded o)
    {
      x = new GmsvExpandStorageCapacityRequest();
      var a = o.UnboxArray();
    }

    public static void Unbox(out GmsvExpandStorageCapacityRequest[] x, IDecoded o)
    {
      var a = o.UnboxArray();
      x = new GmsvExpandStorageCapacityRequest[a.Length];
      for (int i=0;i<a.Length;++i){
        Unbox_GmsvExpandStorageCapacityRequest(out x[i], a[i]);
      }
    }

    public static void Unbox_GmsvExpandStorageCapacityRequest(out GmsvExpandStorageCapacityRequest x, IDecoded o)
    {
      x = new GmsvExpandStorageCapacityRequest();
      var a = o.UnboxArray();
    }

    public static void Unbox_GmsvExpandStorageCapacityRequest(out GmsvExpandStorageCapacityRequest[] x, IDecoded o)
    {
      var a = o.UnboxArray();
      x = new GmsvExpandStorageCapacityRequest[a.Length];
      for (int i=0;i<a.Length;++i){
        Unbox_GmsvExpandStorageCapacityRequest(out x[i], a[i]);
      }
    }

    /// <summary>
    /// Zero-slot layout, so boxing this request carries no data beyond its presence.
    /// </summary>
    public static object Box(GmsvExpandStorageCapacityRequest x)
    {
      return new object[]
    {
    }/*GmsvExpandStorageCapacityRequest*/;
    }

    public static object Box(GmsvExpandStorageCapacityRequest[] x)
    {
      return x.Select(
    y => Box_GmsvExpandStorageCapacityRequest(y)).ToArray();
    }

    public static object Box_GmsvExpandStorageCapacityRequest(GmsvExpandStorageCapacityRequest x)
    {
      return new object[]
    {
    }/*GmsvExpandStorageCapacityRequest*/;
    }

    public static object Box_GmsvExpandStorageCapacityRequest(GmsvExpandStorageCapacityRequest[] x)
    {
      return x.Select(
    y => Box_GmsvExpandStorageCapacityRequest(y)).ToArray();
    }

    /// <summary>
    /// Slot 0 is decoded by Unbox_ExpandStorageCapacityState into state, and slot 1 into capacity
    /// as a uint. A decoded array shorter than two elements fails at a[1].
    /// </summary>
    public static void Unbox(out GmsvExpandStorageCapacityResult x, IDecoded o)
    {
      x = new GmsvExpandStorageCapacityResult();
      var a = o.UnboxArray();
      Unbox_ExpandStorageCapacityState(out x.state, a[0]);
      Unbox_uint(out x.capacity, a[1]);
    }

    /// <summary>
    /// One result per encoded element, each read with the state-then-capacity layout.
    /// </summary>
    public static void Unbox(out GmsvExpandStorageCapacityResult[] x, IDecoded o)
    {
      var a = o.UnboxArray();
      x = new GmsvExpandStorageCapacityResult[a.Length];
      for (int i=0;i<a.Length;++i){
        Unbox_GmsvExpandStorageCapacityResult(out x[i], a[i]);
      }
    }

    /// <summary>
    /// Same decoding as the Unbox overload for one result. It is the name the array loops call.
    /// </summary>
    public static void Unbox_GmsvExpandStorageCapacityResult(out GmsvExpandStorageCapacityResult x, IDecoded o)
    {
      x = new GmsvExpandStorageCapacityResult();
      var a = o.UnboxArray();
      Unbox_ExpandStorageCapacityState(out x.state, a[0]);
      Unbox_uint(out x.capacity, a[1]);
    }

    /// <summary>
    /// Array form under the type-specific name: it allocates to the decoded count and fills every
    /// index through the single-value helper.
    /// </summary>
    public static void Unbox_GmsvExpandStorageCapacityResult(out GmsvExpandStorageCapacityResult[] x, IDecoded o)
    {
      var a = o.UnboxArray();
      x = new GmsvExpandStorageCapacityResult[a.Length];
      for (int i=0;i<a.Length;++i){
        Unbox_GmsvExpandStorageCapacityResult(out x[i], a[i]);
      }
    }
  }
}
