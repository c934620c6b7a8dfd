/*
 * Converts guild and gacha record types to and from positional object arrays, so each record
 * becomes a tree of nested object[] values. Each Box method lists a record's fields in a fixed
 * order as an object[]. Each Unbox method calls UnboxArray on an IDecoded once and assigns the
 * fields back from the same indices. Scalars and nested records go through other Box_ and Unbox_
 * helpers in the partial class. Every type has a plain Box/Unbox overload and a type-named
 * Box_X/Unbox_X overload with identical bodies, plus array forms that convert element by element,
 * so a field order change must be made in all four places.
 */
using System.Linq;

namespace SolteRex
{
  public static partial class Boxers
  {
    /// <summary>
    /// Boxes each request through the single-record overload and collects the results into an
    /// object[] of the same length and order. An empty input gives an empty object[], and a null
    /// input makes Select throw ArgumentNullException.
    /// </summary>
    public static object Box_GmsvGachaEquipmentDetailRequest(GmsvGachaEquipmentDetailRequest[] x)
    {
      return x.Select(y => Box_GmsvGachaEquipmentDetailRequest(y)).ToArray();
    }
    /// <summary>
    /// The record is created before any field is read, and since x is an out parameter the caller's
    /// variable already holds it. If the nested unbox throws, the caller is left with a record
    /// whose itemDetail was never set.
    /// </summary>
    public static void Unbox(out GmsvGachaEquipmentDetailResult x, IDecoded o)
    {
      x = new GmsvGachaEquipmentDetailResult();
      // Fields are taken by fixed index from this one decoded array; only index 0 is read here, so
      // any further elements are ignored.
      var z = o.UnboxArray();
      Unbox_t_ItemData(out x.itemDetail, z[0]);
    }
    /// <summary>
    /// Sizes the result from the decoded array and fills each slot in order, so three decoded
    /// elements give a three-element array and an empty one gives an empty array.
    /// </summary>
    public static void Unbox(out GmsvGachaEquipmentDetailResult[] x, IDecoded o)
    {
      var y = o.UnboxArray();
      x = new GmsvGachaEquipmentDetailResult[y.Length];
      // The out array is assigned before the loop, so if element i fails, the caller already sees
      // the new array with slots before i filled and the rest at their default.
      for (int i = 0; i < y.Length; i++)
      {
        Unbox_GmsvGachaEquipmentDetailResult(out x[i], y[i]);
      }
    }
    /// <summary>
    /// Same decoding as the plain Unbox overload above; changing only one of the two lets the two
    /// entry points read the wire layout differently.
    /// </summary>
    public static void Unbox_GmsvGachaEquipmentDetailResult(out GmsvGachaEquipmentDetailResult x, IDecoded o)
    {
      x = new GmsvGachaEquipmentDetailResult();
      var z = o.UnboxArray();
      Unbox_t_ItemData(out x.itemDetail, z[0]);
    }
    public static void Unbox_GmsvGachaEquipmentDetailResult(out GmsvGachaEquipmentDetailResult[] x, IDecoded o)
    {
      var y = o.UnboxArray();
      x = new GmsvGachaEquipmentDetailResult[y.Length];
      for (int i = 0; i < y.Length; i++)
      {
        Unbox_GmsvGachaEquipmentDetailResult(out x[i], y[i]);
      }
    }
    /// <summary>
    /// Puts the single field at index 0, the index both Unbox overloads read.
    /// </summary>
    public static object Box(GmsvGachaEquipmentDetailResult x)
    {
      return new object[] { Box_t_ItemData(x.itemDetail) };
    }
    public static object Box(GmsvGachaEquipmentDetailResult[] x)
    {
      // Every element goes through the type-named single overload, so both array entry points
      // produce the same nested layout.
      return x.Select(y => Box_GmsvGachaEquipmentDetailResult(y)).ToArray();
    }
    public static object Box_GmsvGachaEquipmentDetailResult(GmsvGachaEquipmentDetailResult x)
    {
      return new object[] { Box_t_ItemData(x.itemDetail) };
    }
    public static object Box_GmsvGachaEquipmentDetailResult(GmsvGachaEquipmentDetailResult[] x)
    {
      return x.Select(y => Box_GmsvGachaEquipmentDetailResult(y)).ToArray();
    }
    /// <summary>
    /// Reads fourCC from index 0 and multiId from index 1, so the decoded array needs at least two
    /// elements. For example, boxing fourCC "abcd" with multiId 7 gives { Box_string("abcd"),
    /// Box_uint(7) }, and unboxing that restores both fields unchanged.
    /// </summary>
    public static void Unbox(out t_MessageId x, IDecoded o)
    {
      x = new t_MessageId();
      var z = o.UnboxArray();
      Unbox_string(out x.fourCC, z[0]);
      Unbox_uint(out x.multiId, z[1]);
    }
    public static void Unbox(out t_MessageId[] x, IDecoded o)
    {
      var y = o.UnboxArray();
      x = new t_MessageId[y.Length];
      for (int i = 0; i < y.Length; i++)
      {
        Unbox_t_MessageId(out x[i], y[i]);
      }
    }
    /// <summary>
    /// Identical to the plain overload; both must keep fourCC first and multiId second.
    /// </summary>
    public static void Unbox_t_MessageId(out t_MessageId x, IDecoded o)
    {
      x = new t_MessageId();
      var z = o.UnboxArray();
      Unbox_string(out x.fourCC, z[0]);
      Unbox_uint(out x.multiId, z[1]);
    }
    public static void Unbox_t_MessageId(out t_MessageId[] x, IDecoded o)
    {
      var y = o.UnboxArray();
      x = new t_MessageId[y.Length];
      for (int i = 0; i < y.Length; i++)
      {
        Unbox_t_MessageId(out x[i], y[i]);
      }
    }
    /// <summary>
    /// Writes the two fields in the order Unbox reads them; reordering here without changing both
    /// Unbox overloads would swap the decoded values.
    /// </summary>
    public static object Box(t_MessageId x)
    {
      return new object[] { Box_string(x.fourCC), Box_uint(x.multiId) };
    }
    public static object Box(t_MessageId[] x)
    {
      return x.Select(y => Box_t_MessageId(y)).ToArray();
    }
    public static object Box_t_MessageId(t_MessageId x)
    {
      return new object[] { Box_string(x.fourCC), Box_uint(x.multiId) };
    }
    public static object Box_t_MessageId(t_MessageId[] x)
    {
      return x.Select(y => Box_t_MessageId(y)).ToArray();
    }
    /// <summary>
    /// Expects five positions: sequence at 0, playerName at 1, playerCUID at 2, date at 3 and
    /// message at 4. Indices 0 and 2 both go through Unbox_ulong, so swapping them would not
    /// surface as a type mismatch.
    /// </summary>
    public static void Unbox(out t_GuildBbsListInfo x, IDecoded o)
    {
      x = new t_GuildBbsListInfo();
      var z = o.UnboxArray();
      Unbox_ulong(out x.sequence, z[0]);
      Unbox_string(out x.playerName, z[1]);
      Unbox_ulong(out x.playerCUID, z[2]);
      Unbox_uint(out x.date, z[3]);
      Unbox_string(out x.message, z[4]);
    }
    /// <summary>
    /// Each element of the decoded array must itself be a five-element array in the layout read by
    /// the single overload.
    /// </summary>
    public static void Unbox(out t_GuildBbsListInfo[] x, IDecoded o)
    {
      var y = o.UnboxArray();
      x = new t_GuildBbsListInfo[y.Length];
      for (int i = 0; i < y.Length; i++)
      {
        Unbox_t_GuildBbsListInfo(out x[i], y[i]);
      }
    }
    public static void Unbox_t_GuildBbsListInfo(out t_GuildBbsListInfo x, IDecoded o)
    {
      x = new t_GuildBbsListInfo();
      var z = o.UnboxArray();
      Unbox_ulong(out x.sequence, z[0]);
      Unbox_string(out x.playerName, z[1]);
      Unbox_ulong(out x.playerCUID, z[2]);
      Unbox_uint(out x.date, z[3]);
      Unbox_string(out x.message, z[4]);
    }
    public static void Unbox_t_GuildBbsListInfo(out t_GuildBbsListInfo[] x, IDecoded o)
    {
      var y = o.UnboxArray();
      x = new t_GuildBbsListInfo[y.Length];
      for (int i = 0; i < y.Length; i++)
      {
        Unbox_t_GuildBbsListInfo(out x[i], y[i]);
      }
    }
    /// <summary>
    /// Field order mirrors the five indices Unbox reads, so a record round-trips as sequence,
    /// playerName, playerCUID, date, message.
    /// </summary>
    public static object Box(t_GuildBbsListInfo x)
    {
      return new object[] { Box_ulong(x.sequence), Box_string(x.playerName), Box_ulong(x.playerCUID), Box_uint(x.date), Box_string(x.message) };
    }
    public static object Box(t_GuildBbsListInfo[] x)
    {
      return x.Select(y => Box_t_GuildBbsListInfo(y)).ToArray();
    }
    public static object Box_t_GuildBbsListInfo(t_GuildBbsListInfo x)
    {
      return new object[] { Box_ulong(x.sequence), Box_string(x.playerName), Box_ulong(x.playerCUID), Box_uint(x.date), Box_string(x.message) };
    }
    public static object Box_t_GuildBbsListInfo(t_GuildBbsListInfo[] x)
    {
      return x.Select(y => Box_t_GuildBbsListInfo(y)).ToArray();
    }
    /// <summary>
    /// kind at index 0 and value at index 1 are both ints, so a swapped order on one side would
    /// decode without error but with the two fields exchanged.
    /// </summary>
    public static void Unbox(out t_GuildSettingValueData x, IDecoded o)
    {
      x = new t_GuildSettingValueData();
      var z = o.UnboxArray();
      Unbox_int(out x.kind, z[0]);
      Unbox_int(out x.value, z[1]);
    }
    public static void Unbox(out t_GuildSettingValueData[] x, IDecoded o)
    {
      var y = o.UnboxArray();
      x = new t_GuildSettingValueData[y.Length];
      for (int i = 0; i < y.Length; i++)
      {
        Unbox_t_GuildSettingValueData(out x[i], y[i]);
      }
    }
    public static void Unbox_t_GuildSettingValueData(out t_GuildSettingValueData x, IDecoded o)
    {
      x = new t_GuildSettingValueData();
      var z = o.UnboxArray();
      Unbox_int(out x.kind, z[0]);
      Unbox_int(out x.value, z[1]);
    }
    public static void Unbox_t_GuildSettingValueData(out t_GuildSettingValueData[] x, IDecoded o)
    {
      var y = o.UnboxArray();
      x = new t_GuildSettingValueData[y.Length];
      for (int i = 0; i < y.Length; i++)
      {
        Unbox_t_GuildSettingValueData(out x[i], y[i]);
      }
    }
    /// <summary>
    /// Emits kind then value, the order the matching Unbox reads.
    /// </summary>
    public static object Box(t_GuildSettingValueData x)
    {
      return new object[] { Box_int(x.kind), Box_int(x.value) };
    }
    public static object Box(t_GuildSettingValueData[] x)
    {
      return x.Select(y => Box_t_GuildSettingValueData(y)).ToArray();
    }
    public static object Box_t_GuildSettingValueData(t_GuildSettingValueData x)
    {
      return new object[] { Box_int(x.kind), Box_int(x.value) };
    }
    public static object Box_t_GuildSettingValueData(t_GuildSettingValueData[] x)
    {
      return x.Select(y => Box_t_GuildSettingValueData(y)).ToArray();
    }
    /// <summary>
    /// The wrapper's only field, data, is read from index 0. Whether the single or the array
    /// overload of Unbox_t_GuildSettingValueData runs depends on the declared type of data.
    /// </summary>
    public static void Unbox(out t_GuildSettingValueDataList x, IDecoded o)
    {
      x = new t_GuildSettingValueDataList();
      var z = o.UnboxArray();
      Unbox_t_GuildSettingValueData(out x.data, z[0]);
    }
    public static void Unbox(out t_GuildSettingValueDataList[] x, IDecoded o)
    {
      var y = o.UnboxArray();
      x = new t_GuildSettingValueDataList[y.Length];
      for (int i = 0; i < y.Length; i++)
      {
        Unbox_t_GuildSettingValueDataList(out x[i], y[i]);
      }
    }
    public static void Unbox_t_GuildSettingValueDataList(out t_GuildSettingValueDataList x, IDecoded o)
    {
      x = new t_GuildSettingValueDataList();
      var z = o.UnboxArray();
      Unbox_t_GuildSettingValueData(out x.data, z[0]);
    }
    public static void Unbox_t_GuildSettingValueDataList(out t_GuildSettingValueDataList[] x, IDecoded o)
    {
      var y = o.UnboxArray();
      x = new t_GuildSettingValueDataList[y.Length];
      for (int i = 0; i < y.Length; i++)
      {
        Unbox_t_GuildSettingValueDataList(out x[i], y[i]);
      }
    }
    /// <summary>
    /// Nests the boxed contents of data as the sole element of a one-element object[], so the
    /// wrapper adds one level of array around its data.
    /// </summary>
    public static object Box(t_GuildSettingValueDataList x)
    {
      return new object[] { Box_t_GuildSettingValueData(x.data) };
    }
    public static object Box(t_GuildSettingValueDataList[] x)
    {
      return x.Select(y => Box_t_GuildSettingValueDataList(y)).ToArray();
    }
    public static object Box_t_GuildSettingValueDataList(t_GuildSettingValueDataList x)
    {
      return new object[] { Box_t_GuildSettingValueData(x.data) };
    }
    public static object Box_t_GuildSettingValueDataList(t_GuildSettingValueDataList[] x)
    {
      return x.Select(y => Box_t_GuildSettingValueDataList(y)).ToArray();
    }
    /// <summary>
    /// Reads kind as an int from index 0 and messageid as a string from index 1.
    /// </summary>
    public static void Unbox(out t_GuildSettingTagData x, IDecoded o)
    {
      x = new t_GuildSettingTagData();
      var z = o.UnboxArray();
      Unbox_int(out x.kind, z[0]);
      Unbox_string(out x.messageid, z[1]);
    }
    public static void Unbox(out t_GuildSettingTagData[] x, IDecoded o)
    {
      var y = o.UnboxArray();
      x = new t_GuildSettingTagData[y.Length];
      for (int i = 0; i < y.Length; i++)
      {
        Unbox_t_GuildSettingTagData(out x[i], y[i]);
      }
    }
    public static void Unbox_t_GuildSettingTagData(out t_GuildSettingTagData x, IDecoded o)
    {
      x = new t_GuildSettingTagData();
      var z = o.UnboxArray();
      Unbox_int(out x.kind, z[0]);
      Unbox_string(out x.messageid, z[1]);
    }
    public static void Unbox_t_GuildSettingTagData(out t_GuildSettingTagData[] x, IDecoded o)
    {
      var y = o.UnboxArray();
      x = new t_GuildSettingTagData[y.Length];
      for (int i = 0; i < y.Length; i++)
      {
        Unbox_t_GuildSettingTagData(out x[i], y[i]);
      }
    }
    /// <summary>
    /// Emits kind then messageid, matching the two indices Unbox reads.
    /// </summary>
    public static object Box(t_GuildSettingTagData x)
    {
      return new object[] { Box_int(x.kind), Box_string(x.messageid) };
    }
    public static object Box(t_GuildSettingTagData[] x)
    {
      return x.Select(y => Box_t_GuildSettingTagData(y)).ToArray();
    }
    public static object Box_t_GuildSettingTagData(t_GuildSettingTagData x)
    {
      return new object[] { Box_int(x.kind), Box_string(x.messageid) };
    }
    public static object Box_t_GuildSettingTagData(t_GuildSettingTagData[] x)
    {
      return x.Select(y => Box_t_GuildSettingTagData(y)).ToArray();
    }
    /// <summary>
    /// Only data at index 0 is read, so a decoded wrapper with extra elements still unboxes.
    /// </summary>
    public static void Unbox(out t_GuildSettingTagDataList x, IDecoded o)
    {
      x = new t_GuildSettingTagDataList();
      var z = o.UnboxArray();
      Unbox_t_GuildSettingTagData(out x.data, z[0]);
    }
    public static void Unbox(out t_GuildSettingTagDataList[] x, IDecoded o)
    {
      var y = o.UnboxArray();
      x = new t_GuildSettingTagDataList[y.Length];
      for (int i = 0; i < y.Length; i++)
      {
        Unbox_t_GuildSettingTagDataList(out x[i], y[i]);
      }
    }
    public static void Unbox_t_GuildSettingTagDataList(out t_GuildSettingTagDataList x, IDecoded o)
    {
      x = new t_GuildSettingTagDataList();
      var z = o.UnboxArray();
      Unbox_t_GuildSettingTagData(out x.data, z[0]);
    }
    public static void Unbox_t_GuildSettingTagDataList(out t_GuildSettingTagDataList[] x, IDecoded o)
    {
      var y = o.UnboxArray();
      x = new t_GuildSettingTagDataList[y.Length];
      for (int i = 0; i < y.Length; i++)
      {
        Unbox_t_GuildSettingTagDataList(out x[i], y[i]);
      }
    }
    /// <summary>
    /// Adds one level of array nesting around the boxed data, which the Unbox overloads undo by
    /// reading index 0.
    /// </summary>
    public static object Box(t_GuildSettingTagDataList x)
    {
      return new object[] { Box_t_GuildSettingTagData(x.data) };
    }
    public static object Box(t_GuildSettingTagDataList[] x)
    {
      return x.Select(y => Box_t_GuildSettingTagDataList(y)).ToArray();
    }
    public static object Box_t_GuildSettingTagDataList(t_GuildSettingTagDataList x)
    {
      return new object[] { Box_t_GuildSettingTagData(x.data) };
    }
    public static object Box_t_GuildSettingTagDataList(t_GuildSettingTagDataList[] x)
    {
      return x.Select(y => Box_t_GuildSettingTagDataList(y)).ToArray();
    }
    /// <summary>
    /// Needs at least six decoded elements: kind at 0, messageid at 1, openlevel and effectlevel as
    /// uint at 2 and 3, valueint at 4 and valuefloat at 5. The fields are filled in this order, so
    /// if a helper fails partway, the fields before it are already set on the caller's record.
    /// </summary>
    public static void Unbox(out t_GuildSettingBonusData x, IDecoded o)
    {
      x = new t_GuildSettingBonusData();
      var z = o.UnboxArray();
      Unbox_int(out x.kind, z[0]);
      Unbox_string(out x.messageid, z[1]);
      Unbox_uint(out x.openlevel, z[2]);
      Unbox_uint(out x.effectlevel, z[3]);
      Unbox_int(out x.valueint, z[4]);
      Unbox_float(out x.valuefloat, z[5]);
    }
    public static void Unbox(out t_GuildSettingBonusData[] x, IDecoded o)
    {
      var y = o.UnboxArray();
      x = new t_GuildSettingBonusData[y.Length];
      for (int i = 0; i < y.Length; i++)
      {
        Unbox_t_GuildSettingBonusData(out x[i], y[i]);
      }
    }
    public static void Unbox_t_GuildSettingBonusData(out t_GuildSettingBonusData x, IDecoded o)
    {
      x = new t_GuildSettingBonusData();
      var z = o.UnboxArray();
      Unbox_int(out x.kind, z[0]);
      Unbox_string(out x.messageid, z[1]);
      Unbox_uint(out x.openlevel, z[2]);
      Unbox_uint(out x.effectlevel, z[3]);
      Unbox_int(out x.valueint, z[4]);
      Unbox_float(out x.valuefloat, z[5]);
    }
    public static void Unbox_t_GuildSettingBonusData(out t_GuildSettingBonusData[] x, IDecoded o)
    {
      var y = o.UnboxArray();
      x = new t_GuildSettingBonusData[y.Length];
      for (int i = 0; i < y.Length; i++)
      {
        Unbox_t_GuildSettingBonusData(out x[i], y[i]);
      }
    }
    /// <summary>
    /// The six boxed values follow the same order as the indices in Unbox; openlevel and
    /// effectlevel share a type, so their order is kept only by position.
    /// </summary>
    public static object Box(t_GuildSettingBonusData x)
    {
      return new object[] { Box_int(x.kind), Box_string(x.messageid), Box_uint(x.openlevel), Box_uint(x.effectlevel), Box_int(x.valueint), Box_float(x.valuefloat) };
    }
    public static object Box(t_GuildSettingBonusData[] x)
    {
      return x.Select(y => Box_t_GuildSettingBonusData(y)).ToArray();
    }
    public static object Box_t_GuildSettingBonusData(t_GuildSettingBonusData x)
    {
      return new object[] { Box_int(x.kind), Box_string(x.messageid), Box_uint(x.openlevel), Box_uint(x.effectlevel), Box_int(x.valueint), Box_float(x.valuefloat) };
    }
    public static object Box_t_GuildSettingBonusData(t_GuildSettingBonusData[] x)
    {
      return x.Select(y => Box_t_GuildSettingBonusData(y)).ToArray();
    }
    /// <summary>
    /// Unboxes data from index 0 with the overload picked by data's declared type.
    /// </summary>
    public static void Unbox(out t_GuildSettingBonusDataList x, IDecoded o)
    {
      x = new t_GuildSettingBonusDataList();
      var z = o.UnboxArray();
      Unbox_t_GuildSettingBonusData(out x.data, z[0]);
    }
    public static void Unbox(out t_GuildSettingBonusDataList[] x, IDecoded o)
    {
      var y = o.UnboxArray();
      x = new t_GuildSettingBonusDataList[y.Length];
      for (int i = 0; i < y.Length; i++)
      {
        Unbox_t_GuildSettingBonusDataList(out x[i], y[i]);
      }
    }
    public static void Unbox_t_GuildSettingBonusDataList(out t_GuildSettingBonusDataList x, IDecoded o)
    {
      x = new t_GuildSettingBonusDataList();
      var z = o.UnboxArray();
      Unbox_t_GuildSettingBonusData(out x.data, z[0]);
    }
    public static void Unbox_t_GuildSettingBonusDataList(out t_GuildSettingBonusDataList[] x, IDecoded o)
    {
      var y = o.UnboxArray();
      x = new t_GuildSettingBonusDataList[y.Length];
      for (int i = 0; i < y.Length; i++)
      {
        Unbox_t_GuildSettingBonusDataList(out x[i], y[i]);
      }
    }
    /// <summary>
    /// Wraps the boxed data in a one-element object[] to match index 0 in Unbox.
    /// </summary>
    public static object Box(t_GuildSettingBonusDataList x)
    {
      return new object[] { Box_t_GuildSettingBonusData(x.data) };
    }
    public static object Box(t_GuildSettingBonusDataList[] x)
    {
      return x.Select(y => Box_t_GuildSettingBonusDataList(y)).ToArray();
    }
    public static object Box_t_GuildSettingBonusDataList(t_GuildSettingBonusDataList x)
    {
      return new object[] { Box_t_GuildSettingBonusData(x.data) };
    }
    public static object Box_t_GuildSettingBonusDataList(t_GuildSettingBonusDataList[] x)
    {
      return x.Select(y => Box_t_GuildSettingBonusDataList(y)).ToArray();
    }
    /// <summary>
    /// level is a uint at index 0 and exp a ulong at index 1.
    /// </summary>
    public static void Unbox(out t_GuildExp x, IDecoded o)
    {
      x = new t_GuildExp();
      var z = o.UnboxArray();
      Unbox_uint(out x.level, z[0]);
      Unbox_ulong(out x.exp, z[1]);
    }
    public static void Unbox(out t_GuildExp[] x, IDecoded o)
    {
      var y = o.UnboxArray();
      x = new t_GuildExp[y.Length];
      for (int i = 0; i < y.Length; i++)
      {
        Unbox_t_GuildExp(out x[i], y[i]);
      }
    }
    public static void Unbox_t_GuildExp(out t_GuildExp x, IDecoded o)
    {
      x = new t_GuildExp();
      var z = o.UnboxArray();
      Unbox_uint(out x.level, z[0]);
      Unbox_ulong(out x.exp, z[1]);
    }
    public static void Unbox_t_GuildExp(out t_GuildExp[] x, IDecoded o)
    {
      var y = o.UnboxArray();
      x = new t_GuildExp[y.Length];
      for (int i = 0; i < y.Length; i++)
      {
        Unbox_t_GuildExp(out x[i], y[i]);
      }
    }
    /// <summary>
    /// Emits level then exp, so a record with level 3 and exp 1200 boxes as { Box_uint(3),
    /// Box_ulong(1200) }.
    /// </summary>
    public static object Box(t_GuildExp x)
    {
      return new object[] { Box_uint(x.level), Box_ulong(x.exp) };
    }
    public static object Box(t_GuildExp[] x)
    {
      return x.Select(y => Box_t_GuildExp(y)).ToArray();
    }
    public static object Box_t_GuildExp(t_GuildExp x)
    {
      return new object[] { Box_uint(x.level), Box_ulong(x.exp) };
    }
    public static object Box_t_GuildExp(t_GuildExp[] x)
    {
      return x.Select(y => Box_t_GuildExp(y)).ToArray();
    }
    /// <summary>
    /// The table's single field comes from index 0 through the t_GuildExp unboxer, which reads
    /// level and exp from the element it is given.
    /// </summary>
    public static void Unbox(out t_GuildExpTable x, IDecoded o)
    {
      x = new t_GuildExpTable();
      var z = o.UnboxArray();
      Unbox_t_GuildExp(out x.data, z[0]);
    }
    public static void Unbox(out t_GuildExpTable[] x, IDecoded o)
    {
      var y = o.UnboxArray();
      x = new t_GuildExpTable[y.Length];
      for (int i = 0; i < y.Length; i++)
      {
        Unbox_t_GuildExpTable(out x[i], y[i]);
      }
    }
    public static void Unbox_t_GuildExpTable(out t_GuildExpTable x, IDecoded o)
    {
      x = new t_GuildExpTable();
      var z = o.UnboxArray();
      Unbox_t_GuildExp(out x.data, z[0]);
    }
    public static void Unbox_t_GuildExpTable(out t_GuildExpTable[] x, IDecoded o)
    {
      var y = o.UnboxArray();
      x = new t_GuildExpTable[y.Length];
      for (int i = 0; i < y.Length; i++)
      {
        Unbox_t_GuildExpTable(out x[i], y[i]);
      }
    }
    /// <summary>
    /// Adds one array level around the boxed data, matching the index-0 read in Unbox.
    /// </summary>
    public static object Box(t_GuildExpTable x)
    {
      return new object[] { Box_t_GuildExp(x.data) };
    }
    public static object Box(t_GuildExpTable[] x)
    {
      return x.Select(y => Box_t_GuildExpTable(y)).ToArray();
    }
    public static object Box_t_GuildExpTable(t_GuildExpTable x)
    {
      return new object[] { Box_t_GuildExp(x.data) };
    }
    public static object Box_t_GuildExpTable(t_GuildExpTable[] x)
    {
      return x.Select(y => Box_t_GuildExpTable(y)).ToArray();
    }
    /// <summary>
    /// Reads characterUID through Unbox_CharacterUID at index 0, firstGuild as a bool at 1 and
    /// guildName as a string at 2.
    /// </summary>
    public static void Unbox(out t_GuildNameUpdateData x, IDecoded o)
    {
      x = new t_GuildNameUpdateData();
      var z = o.UnboxArray();
      Unbox_CharacterUID(out x.characterUID, z[0]);
      Unbox_bool(out x.firstGuild, z[1]);
      Unbox_string(out x.guildName, z[2]);
    }
    public static void Unbox(out t_GuildNameUpdateData[] x, IDecoded o)
    {
      var y = o.UnboxArray();
      x = new t_GuildNameUpdateData[y.Length];
      for (int i = 0; i < y.Length; i++)
      {
        Unbox_t_GuildNameUpdateData(out x[i], y[i]);
      }
    }
    public static void Unbox_t_GuildNameUpdateData(out t_GuildNameUpdateData x, IDecoded o)
    {
      x = new t_GuildNameUpdateData();
      var z = o.UnboxArray();
      Unbox_CharacterUID(out x.characterUID, z[0]);
      Unbox_bool(out x.firstGuild, z[1]);
      Unbox_string(out x.guildName, z[2]);
    }
    public static void Unbox_t_GuildNameUpdateData(out t_GuildNameUpdateData[] x, IDecoded o)
    {
      var y = o.UnboxArray();
      x = new t_GuildNameUpdateData[y.Length];
      for (int i = 0; i < y.Length; i++)
      {
        Unbox_t_GuildNameUpdateData(out x[i], y[i]);
      }
    }
    /// <summary>
    /// Emits characterUID, firstGuild, guildName, the order both Unbox overloads read.
    /// </summary>
    public static object Box(t_GuildNameUpdateData x)
    {
      return new object[] { Box_CharacterUID(x.characterUID), Box_bool(x.firstGuild), Box_string(x.guildName) };
    }
    public static object Box(t_GuildNameUpdateData[] x)
    {
      return x.Select(y => Box_t_GuildNameUpdateData(y)).ToArray();
    }
    public static object Box_t_GuildNameUpdateData(t_GuildNameUpdateData x)
    {
      return new object[] { Box_CharacterUID(x.characterUID), Box_bool(x.firstGuild), Box_string(x.guildName) };
    }
    public static object Box_t_GuildNameUpdateData(t_GuildNameUpdateData[] x)
    {
      return x.Select(y => Box_t_GuildNameUpdateData(y)).ToArray();
    }
    /// <summary>
    /// Needs at least twelve decoded elements, read from indices 0 to 11 in declaration order.
    /// guildExp, needNextLevelUpExp and prevLevelExp at 4, 5 and 6 all go through Unbox_GuildExp,
    /// so only their position tells them apart. guildName and introduction at 9 and 10 are both
    /// strings, so they are likewise kept apart only by position.
    /// </summary>
    public static void Unbox(out t_GuildInfo x, IDecoded o)
    {
      x = new t_GuildInfo();
      var z = o.UnboxArray();
      Unbox_GuildID(out x.guildID, z[0]);
      Unbox_CharacterUID(out x.masterID, z[1]);
      Unbox_uint(out x.memberNum, z[2]);
      Unbox_uint(out x.memberMaxNum, z[3]);
      Unbox_GuildExp(out x.guildExp, z[4]);
      Unbox_GuildExp(out x.needNextLevelUpExp, z[5]);
      Unbox_GuildExp(out x.prevLevelExp, z[6]);
      Unbox_GuildPoint(out x.guildPoint, z[7]);
      Unbox_GuildLevel(out x.guildLevel, z[8]);
      Unbox_string(out x.guildName, z[9]);
      Unbox_string(out x.introduction, z[10]);
      Unbox_bool(out x.firstGuild, z[11]);
    }
    /// <summary>
    /// Decodes each element through Unbox_t_GuildInfo into the slot of the same index. An empty
    /// decoded array gives an empty result.
    /// </summary>
    public static void Unbox(out t_GuildInfo[] x, IDecoded o)
    {
      var y = o.UnboxArray();
      x = new t_GuildInfo[y.Length];
      for (int i = 0; i < y.Length; i++)
      {
        Unbox_t_GuildInfo(out x[i], y[i]);
      }
    }
  }
}
