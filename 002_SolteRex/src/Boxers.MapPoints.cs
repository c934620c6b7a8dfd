/*
 * Converts map-related records to and from positional object arrays. Each single-record Box method
 * builds an object[] whose slots follow a fixed field order, and child records and lists become
 * nested arrays. Each single-record Unbox method calls UnboxArray on an IDecoded value and reads
 * the fields back by index in the same order. Array overloads apply the single-record versions to
 * each element, so decoding a t_ServerData descends through its place list into the point, grid
 * and destination lists. Position alone identifies a field, so any reordering in a Box method must
 * be mirrored in its Unbox.
 */
using System.Linq;
namespace SolteRex{
public static partial class Boxers
{

#region t_WarpOutPoint

/// <summary>
/// Boxes a warp-out point as a six-slot array. The coordinates sit at 0 and 1, the angle at 2, the
/// sequence and group bytes at 3 and 4, and the category at 5. Any decoder for this record has to
/// read those same indices.
/// </summary>
public static object Box(t_WarpOutPoint x){
    return new object[]{
        Box_float(x.m_x),
        Box_float(x.m_y),
        Box_short(x.m_angle),
        Box_byte(x.m_warpPointSequence),
        Box_byte(x.m_charGroup),
        Box_WarpOutPointCategory(x.m_category),
    };
}
/// <summary>
/// Boxes each element through Box_t_WarpOutPoint and collects the results in order. An empty input
/// yields an empty object array. A null input throws from Enumerable.Select before any element is
/// touched.
/// </summary>
public static object Box(t_WarpOutPoint[] x){
    return x.Select(y=>Box_t_WarpOutPoint(y)).ToArray();
}
/// <summary>
/// Produces the same array as Box(t_WarpOutPoint). Callers such as the t_ServerPlaceData boxer use
/// this type-suffixed name, so the conversion is picked by name rather than by overload resolution.
/// </summary>
public static object Box_t_WarpOutPoint(t_WarpOutPoint x){
    return new object[]{
        Box_float(x.m_x),
        Box_float(x.m_y),
        Box_short(x.m_angle),
        Box_byte(x.m_warpPointSequence),
        Box_byte(x.m_charGroup),
        Box_WarpOutPointCategory(x.m_category),
    };
}
/// <summary>
/// Array form used for the m_aWarpOutPoint slot of a place. It gives one nested six-slot array per
/// point.
/// </summary>
public static object Box_t_WarpOutPoint(t_WarpOutPoint[] x){
    return x.Select(y=>Box_t_WarpOutPoint(y)).ToArray();
}
#endregion

#region t_BlowPoint
/// <summary>
/// Reads a blow point from a decoded array: x comes from index 0 and y from index 1. The instance
/// is created first so that its fields can be filled through out arguments. Elements after index 1
/// are ignored.
/// </summary>
public static void Unbox(out t_BlowPoint x, IDecoded o){
    x = new t_BlowPoint();
    // UnboxArray exposes the record's positional elements, and every field below is read by its
    // fixed index.
    var elems = o.UnboxArray();
    Unbox_float(out x.m_x, elems[0]);
    Unbox_float(out x.m_y, elems[1]);
}
/// <summary>
/// The decoded array's length sets the result's length, and each element is decoded on its own. An
/// empty decoded array therefore gives a zero-length array, not null.
/// </summary>
public static void Unbox(out t_BlowPoint[] x, IDecoded o){
    var elems = o.UnboxArray();
    x = new t_BlowPoint[elems.Length];
    // Passing x[i] as an out argument writes each decoded record straight into its slot, so no
    // temporary copy is needed.
    for (var i=0; i<elems.Length; i++)
        Unbox_t_BlowPoint(out x[i], elems[i]);
}
/// <summary>
/// Same reading as Unbox(out t_BlowPoint). The array decoders and the t_ServerPlaceData decoder
/// call this named form.
/// </summary>
public static void Unbox_t_BlowPoint(out t_BlowPoint x, IDecoded o){
    x = new t_BlowPoint();
    var elems = o.UnboxArray();
    Unbox_float(out x.m_x, elems[0]);
    Unbox_float(out x.m_y, elems[1]);
}
/// <summary>
/// Used for index 8 of a place record, where the whole blow-point list sits as a single nested
/// element.
/// </summary>
public static void Unbox_t_BlowPoint(out t_BlowPoint[] x, IDecoded o){
    var elems = o.UnboxArray();
    x = new t_BlowPoint[elems.Length];
    for (var i=0; i<elems.Length; i++)
        Unbox_t_BlowPoint(out x[i], elems[i]);
}
/// <summary>
/// Example: a point with m_x 3 and m_y 4 becomes a two-slot array holding Box_float(3) and then
/// Box_float(4). That is the order Unbox_t_BlowPoint reads back.
/// </summary>
public static object Box(t_BlowPoint x){
    return new object[]{
        Box_float(x.m_x),
        Box_float(x.m_y),
    };
}
/// <summary>
/// One nested two-slot array per point, in input order. A null array throws from Select.
/// </summary>
public static object Box(t_BlowPoint[] x){
    return x.Select(y=>Box_t_BlowPoint(y)).ToArray();
}
public static object Box_t_BlowPoint(t_BlowPoint x){
    return new object[]{
        Box_float(x.m_x),
        Box_float(x.m_y),
    };
}
/// <summary>
/// Output feeds slot 8 of a boxed place, matching where the decoder expects the blow-point list.
/// </summary>
public static object Box_t_BlowPoint(t_BlowPoint[] x){
    return x.Select(y=>Box_t_BlowPoint(y)).ToArray();
}
#endregion

#region t_BackStagePoint
/// <summary>
/// Back-stage points share the two-float layout of blow points. Their own overloads keep the place
/// record's lists separately typed.
/// </summary>
public static void Unbox(out t_BackStagePoint x, IDecoded o){
    x = new t_BackStagePoint();
    var elems = o.UnboxArray();
    Unbox_float(out x.m_x, elems[0]);
    Unbox_float(out x.m_y, elems[1]);
}
/// <summary>
/// Allocates exactly elems.Length records and then fills them in order, so the output preserves the
/// decoded element order.
/// </summary>
public static void Unbox(out t_BackStagePoint[] x, IDecoded o){
    var elems = o.UnboxArray();
    x = new t_BackStagePoint[elems.Length];
    for (var i=0; i<elems.Length; i++)
        Unbox_t_BackStagePoint(out x[i], elems[i]);
}
/// <summary>
/// Named form called by the list decoder and by slot 9 of the place decoder.
/// </summary>
public static void Unbox_t_BackStagePoint(out t_BackStagePoint x, IDecoded o){
    x = new t_BackStagePoint();
    var elems = o.UnboxArray();
    Unbox_float(out x.m_x, elems[0]);
    Unbox_float(out x.m_y, elems[1]);
}
public static void Unbox_t_BackStagePoint(out t_BackStagePoint[] x, IDecoded o){
    var elems = o.UnboxArray();
    x = new t_BackStagePoint[elems.Length];
    for (var i=0; i<elems.Length; i++)
        Unbox_t_BackStagePoint(out x[i], elems[i]);
}
/// <summary>
/// Mirrors the decoder: m_x goes to slot 0 and m_y to slot 1.
/// </summary>
public static object Box(t_BackStagePoint x){
    return new object[]{
        Box_float(x.m_x),
        Box_float(x.m_y),
    };
}
public static object Box(t_BackStagePoint[] x){
    return x.Select(y=>Box_t_BackStagePoint(y)).ToArray();
}
public static object Box_t_BackStagePoint(t_BackStagePoint x){
    return new object[]{
        Box_float(x.m_x),
        Box_float(x.m_y),
    };
}
/// <summary>
/// Array form for slot 9 of a boxed place.
/// </summary>
public static object Box_t_BackStagePoint(t_BackStagePoint[] x){
    return x.Select(y=>Box_t_BackStagePoint(y)).ToArray();
}
#endregion



#region t_TeleportOutPoint
/// <summary>
/// Teleport-out points put their id at index 0, ahead of the coordinates at 1 and 2. This record's
/// fields are named id, x and y, without the m_ prefix used elsewhere.
/// </summary>
public static void Unbox(out t_TeleportOutPoint x, IDecoded o){
    x = new t_TeleportOutPoint();
    var elems = o.UnboxArray();
    // The id has its own decoder, Unbox_TeleportOutPointId, rather than a plain numeric one.
    // Teleport-in records decode their outPointId reference with the same call.
    Unbox_TeleportOutPointId(out x.id, elems[0]);
    Unbox_float(out x.x, elems[1]);
    Unbox_float(out x.y, elems[2]);
}
public static void Unbox(out t_TeleportOutPoint[] x, IDecoded o){
    var elems = o.UnboxArray();
    x = new t_TeleportOutPoint[elems.Length];
    for (var i=0; i<elems.Length; i++)
        Unbox_t_TeleportOutPoint(out x[i], elems[i]);
}
/// <summary>
/// Same three reads as Unbox(out t_TeleportOutPoint), in the same order.
/// </summary>
public static void Unbox_t_TeleportOutPoint(out t_TeleportOutPoint x, IDecoded o){
    x = new t_TeleportOutPoint();
    var elems = o.UnboxArray();
    Unbox_TeleportOutPointId(out x.id, elems[0]);
    Unbox_float(out x.x, elems[1]);
    Unbox_float(out x.y, elems[2]);
}
public static void Unbox_t_TeleportOutPoint(out t_TeleportOutPoint[] x, IDecoded o){
    var elems = o.UnboxArray();
    x = new t_TeleportOutPoint[elems.Length];
    for (var i=0; i<elems.Length; i++)
        Unbox_t_TeleportOutPoint(out x[i], elems[i]);
}
/// <summary>
/// Keeps the decoder's id-then-coordinates order, so each field goes back to the slot it was read
/// from.
/// </summary>
public static object Box(t_TeleportOutPoint x){
    return new object[]{
        Box_TeleportOutPointId(x.id),
        Box_float(x.x),
        Box_float(x.y),
    };
}
public static object Box(t_TeleportOutPoint[] x){
    return x.Select(y=>Box_t_TeleportOutPoint(y)).ToArray();
}
public static object Box_t_TeleportOutPoint(t_TeleportOutPoint x){
    return new object[]{
        Box_TeleportOutPointId(x.id),
        Box_float(x.x),
        Box_float(x.y),
    };
}
/// <summary>
/// Array form for slot 10 of a boxed place.
/// </summary>
public static object Box_t_TeleportOutPoint(t_TeleportOutPoint[] x){
    return x.Select(y=>Box_t_TeleportOutPoint(y)).ToArray();
}
#endregion

#region t_TeleportInPoint
/// <summary>
/// Decodes four positional fields: the record's own id, the id of a teleport-out point it refers
/// to, a nested rectangle, and an enable flag at index 3.
/// </summary>
public static void Unbox(out t_TeleportInPoint x, IDecoded o){
    x = new t_TeleportInPoint();
    var elems = o.UnboxArray();
    Unbox_TeleportInPointId(out x.id, elems[0]);
    // This is the same id type used as the key of teleport-out points, so the value links to an
    // entry that a place stores at index 10.
    Unbox_TeleportOutPointId(out x.outPointId, elems[1]);
    // The rectangle arrives as its own nested element and Unbox_t_AllocatableRectObject decodes
    // it. The rect's internal layout is defined by that method, not here.
    Unbox_t_AllocatableRectObject(out x.rect, elems[2]);
Unbox_bool(out x.enable, elems[3]);
}
public static void Unbox(out t_TeleportInPoint[] x, IDecoded o){
    var elems = o.UnboxArray();
    x = new t_TeleportInPoint[elems.Length];
    for (var i=0; i<elems.Length; i++)
        Unbox_t_TeleportInPoint(out x[i], elems[i]);
}
/// <summary>
/// Named form with the identical four-slot read. The list decoder relies on it.
/// </summary>
public static void Unbox_t_TeleportInPoint(out t_TeleportInPoint x, IDecoded o){
    x = new t_TeleportInPoint();
    var elems = o.UnboxArray();
    Unbox_TeleportInPointId(out x.id, elems[0]);
    Unbox_TeleportOutPointId(out x.outPointId, elems[1]);
    Unbox_t_AllocatableRectObject(out x.rect, elems[2]);
Unbox_bool(out x.enable, elems[3]);
}
public static void Unbox_t_TeleportInPoint(out t_TeleportInPoint[] x, IDecoded o){
    var elems = o.UnboxArray();
    x = new t_TeleportInPoint[elems.Length];
    for (var i=0; i<elems.Length; i++)
        Unbox_t_TeleportInPoint(out x[i], elems[i]);
}
/// <summary>
/// Mirrors the decoder: the two ids, the rect boxed as one nested element, then the flag. Removing
/// or reordering a slot shifts every index after it.
/// </summary>
public static object Box(t_TeleportInPoint x){
    return new object[]{
        Box_TeleportInPointId(x.id),
        Box_TeleportOutPointId(x.outPointId),
        Box_t_AllocatableRectObject(x.rect),
        Box_bool(x.enable),
    };
}
public static object Box(t_TeleportInPoint[] x){
    return x.Select(y=>Box_t_TeleportInPoint(y)).ToArray();
}
public static object Box_t_TeleportInPoint(t_TeleportInPoint x){
    return new object[]{
        Box_TeleportInPointId(x.id),
        Box_TeleportOutPointId(x.outPointId),
        Box_t_AllocatableRectObject(x.rect),
        Box_bool(x.enable),
    };
}
/// <summary>
/// Array form for slot 11 of a boxed place.
/// </summary>
public static object Box_t_TeleportInPoint(t_TeleportInPoint[] x){
    return x.Select(y=>Box_t_TeleportInPoint(y)).ToArray();
}
#endregion

#region t_TeamSpecificGrid
/// <summary>
/// Team-specific grids carry a byte group at index 0 and a nested rectangle at index 1. The
/// rectangle is decoded by the same helper as teleport-in rects.
/// </summary>
public static void Unbox(out t_TeamSpecificGrid x, IDecoded o){
    x = new t_TeamSpecificGrid();
    var elems = o.UnboxArray();
    Unbox_byte(out x.m_charGroup, elems[0]);
    Unbox_t_AllocatableRectObject(out x.m_tRect, elems[1]);
}
public static void Unbox(out t_TeamSpecificGrid[] x, IDecoded o){
    var elems = o.UnboxArray();
    x = new t_TeamSpecificGrid[elems.Length];
    for (var i=0; i<elems.Length; i++)
        Unbox_t_TeamSpecificGrid(out x[i], elems[i]);
}
/// <summary>
/// Named form used by the list decoder and by slot 6 of the place decoder.
/// </summary>
public static void Unbox_t_TeamSpecificGrid(out t_TeamSpecificGrid x, IDecoded o){
    x = new t_TeamSpecificGrid();
    var elems = o.UnboxArray();
    Unbox_byte(out x.m_charGroup, elems[0]);
    Unbox_t_AllocatableRectObject(out x.m_tRect, elems[1]);
}
public static void Unbox_t_TeamSpecificGrid(out t_TeamSpecificGrid[] x, IDecoded o){
    var elems = o.UnboxArray();
    x = new t_TeamSpecificGrid[elems.Length];
    for (var i=0; i<elems.Length; i++)
        Unbox_t_TeamSpecificGrid(out x[i], elems[i]);
}
/// <summary>
/// Boxes the group byte and then the nested rect, matching the decoder's indices 0 and 1.
/// </summary>
public static object Box(t_TeamSpecificGrid x){
    return new object[]{
        Box_byte(x.m_charGroup),
        Box_t_AllocatableRectObject(x.m_tRect),
    };
}
public static object Box(t_TeamSpecificGrid[] x){
    return x.Select(y=>Box_t_TeamSpecificGrid(y)).ToArray();
}
public static object Box_t_TeamSpecificGrid(t_TeamSpecificGrid x){
    return new object[]{
        Box_byte(x.m_charGroup),
        Box_t_AllocatableRectObject(x.m_tRect),
    };
}
public static object Box_t_TeamSpecificGrid(t_TeamSpecificGrid[] x){
    return x.Select(y=>Box_t_TeamSpecificGrid(y)).ToArray();
}
#endregion

#region t_TruckDestination
/// <summary>
/// Truck destinations store npcGeneratorId as a uint at index 0, followed by the x and y
/// coordinates at 1 and 2.
/// </summary>
public static void Unbox(out t_TruckDestination x, IDecoded o){
    x = new t_TruckDestination();
    var elems = o.UnboxArray();
    Unbox_uint(out x.npcGeneratorId, elems[0]);
    Unbox_float(out x.x, elems[1]);
    Unbox_float(out x.y, elems[2]);
}
public static void Unbox(out t_TruckDestination[] x, IDecoded o){
    var elems = o.UnboxArray();
    x = new t_TruckDestination[elems.Length];
    for (var i=0; i<elems.Length; i++)
        Unbox_t_TruckDestination(out x[i], elems[i]);
}
/// <summary>
/// Named form with the same three reads, called for slot 12 of a place record.
/// </summary>
public static void Unbox_t_TruckDestination(out t_TruckDestination x, IDecoded o){
    x = new t_TruckDestination();
    var elems = o.UnboxArray();
    Unbox_uint(out x.npcGeneratorId, elems[0]);
    Unbox_float(out x.x, elems[1]);
    Unbox_float(out x.y, elems[2]);
}
public static void Unbox_t_TruckDestination(out t_TruckDestination[] x, IDecoded o){
    var elems = o.UnboxArray();
    x = new t_TruckDestination[elems.Length];
    for (var i=0; i<elems.Length; i++)
        Unbox_t_TruckDestination(out x[i], elems[i]);
}
/// <summary>
/// Keeps npcGeneratorId first, so a decoded destination lines its id up with index 0 again.
/// </summary>
public static object Box(t_TruckDestination x){
    return new object[]{
        Box_uint(x.npcGeneratorId),
        Box_float(x.x),
        Box_float(x.y),
    };
}
public static object Box(t_TruckDestination[] x){
    return x.Select(y=>Box_t_TruckDestination(y)).ToArray();
}
public static object Box_t_TruckDestination(t_TruckDestination x){
    return new object[]{
        Box_uint(x.npcGeneratorId),
        Box_float(x.x),
        Box_float(x.y),
    };
}
/// <summary>
/// Array form for the last slot, index 12, of a boxed place.
/// </summary>
public static object Box_t_TruckDestination(t_TruckDestination[] x){
    return x.Select(y=>Box_t_TruckDestination(y)).ToArray();
}
#endregion

#region t_ServerPlaceData
/// <summary>
/// Decodes a place from thirteen positional elements, with the place number at index 0. Every list
/// slot is itself a nested decoded array that goes to the matching array decoder; for example,
/// elems[3] yields the whole m_aWarpOutPoint array. Index 7 holds the single uint m_clearOccuredId
/// between the grid lists and the blow points, so inserting a field before it renumbers it as well.
/// </summary>
public static void Unbox(out t_ServerPlaceData x, IDecoded o){
    x = new t_ServerPlaceData();
    var elems = o.UnboxArray();
    Unbox_int(out x.m_placeNo, elems[0]);
    Unbox_t_NpcGenerator(out x.m_aNpcGenerator, elems[1]);
    Unbox_t_WarpPoint(out x.m_aWarpPoint, elems[2]);
    Unbox_t_WarpOutPoint(out x.m_aWarpOutPoint, elems[3]);
    Unbox_t_Barricade(out x.m_aBarricade, elems[4]);
    Unbox_t_OccurGrid(out x.m_aOccurGrid, elems[5]);
    Unbox_t_TeamSpecificGrid(out x.m_aTeamSpecificGrid, elems[6]);
    Unbox_uint(out x.m_clearOccuredId, elems[7]);
    Unbox_t_BlowPoint(out x.m_aBlowPoint, elems[8]);
    Unbox_t_BackStagePoint(out x.m_aBackStagePoint, elems[9]);
    Unbox_t_TeleportOutPoint(out x.m_aTeleportOutPoint, elems[10]);
    Unbox_t_TeleportInPoint(out x.m_aTeleportInPoint, elems[11]);
    Unbox_t_TruckDestination(out x.m_aTruckDestination, elems[12]);
}
/// <summary>
/// Decodes the place list of a server map. Each place in turn decodes all its nested lists before
/// the next place is read.
/// </summary>
public static void Unbox(out t_ServerPlaceData[] x, IDecoded o){
    var elems = o.UnboxArray();
    x = new t_ServerPlaceData[elems.Length];
    for (var i=0; i<elems.Length; i++)
        Unbox_t_ServerPlaceData(out x[i], elems[i]);
}
/// <summary>
/// Named form with the same thirteen-slot read. Unbox_t_ServerData reaches places through the array
/// version of this method.
/// </summary>
public static void Unbox_t_ServerPlaceData(out t_ServerPlaceData x, IDecoded o){
    x = new t_ServerPlaceData();
    var elems = o.UnboxArray();
    Unbox_int(out x.m_placeNo, elems[0]);
    Unbox_t_NpcGenerator(out x.m_aNpcGenerator, elems[1]);
    Unbox_t_WarpPoint(out x.m_aWarpPoint, elems[2]);
    Unbox_t_WarpOutPoint(out x.m_aWarpOutPoint, elems[3]);
    Unbox_t_Barricade(out x.m_aBarricade, elems[4]);
    Unbox_t_OccurGrid(out x.m_aOccurGrid, elems[5]);
    Unbox_t_TeamSpecificGrid(out x.m_aTeamSpecificGrid, elems[6]);
    Unbox_uint(out x.m_clearOccuredId, elems[7]);
    Unbox_t_BlowPoint(out x.m_aBlowPoint, elems[8]);
    Unbox_t_BackStagePoint(out x.m_aBackStagePoint, elems[9]);
    Unbox_t_TeleportOutPoint(out x.m_aTeleportOutPoint, elems[10]);
    Unbox_t_TeleportInPoint(out x.m_aTeleportInPoint, elems[11]);
    Unbox_t_TruckDestination(out x.m_aTruckDestination, elems[12]);
}
public static void Unbox_t_ServerPlaceData(out t_ServerPlaceData[] x, IDecoded o){
    var elems = o.UnboxArray();
    x = new t_ServerPlaceData[elems.Length];
    for (var i=0; i<elems.Length; i++)
        Unbox_t_ServerPlaceData(out x[i], elems[i]);
}
/// <summary>
/// Boxes the thirteen fields in the decoder's order. Each list field goes through its array boxer,
/// so the result nests object arrays three levels deep: place, list, then record.
/// </summary>
public static object Box(t_ServerPlaceData x){
    return new object[]{
        Box_int(x.m_placeNo),
        Box_t_NpcGenerator(x.m_aNpcGenerator),
        Box_t_WarpPoint(x.m_aWarpPoint),
        Box_t_WarpOutPoint(x.m_aWarpOutPoint),
        Box_t_Barricade(x.m_aBarricade),
        Box_t_OccurGrid(x.m_aOccurGrid),
        Box_t_TeamSpecificGrid(x.m_aTeamSpecificGrid),
        Box_uint(x.m_clearOccuredId),
        Box_t_BlowPoint(x.m_aBlowPoint),
        Box_t_BackStagePoint(x.m_aBackStagePoint),
        Box_t_TeleportOutPoint(x.m_aTeleportOutPoint),
        Box_t_TeleportInPoint(x.m_aTeleportInPoint),
        Box_t_TruckDestination(x.m_aTruckDestination),
    };
}
/// <summary>
/// One boxed place per element. A null array throws from Select, and an empty one gives an empty
/// array.
/// </summary>
public static object Box(t_ServerPlaceData[] x){
    return x.Select(y=>Box_t_ServerPlaceData(y)).ToArray();
}
public static object Box_t_ServerPlaceData(t_ServerPlaceData x){
    return new object[]{
        Box_int(x.m_placeNo),
        Box_t_NpcGenerator(x.m_aNpcGenerator),
        Box_t_WarpPoint(x.m_aWarpPoint),
        Box_t_WarpOutPoint(x.m_aWarpOutPoint),
        Box_t_Barricade(x.m_aBarricade),
        Box_t_OccurGrid(x.m_aOccurGrid),
        Box_t_TeamSpecificGrid(x.m_aTeamSpecificGrid),
        Box_uint(x.m_clearOccuredId),
        Box_t_BlowPoint(x.m_aBlowPoint),
        Box_t_BackStagePoint(x.m_aBackStagePoint),
        Box_t_TeleportOutPoint(x.m_aTeleportOutPoint),
        Box_t_TeleportInPoint(x.m_aTeleportInPoint),
        Box_t_TruckDestination(x.m_aTruckDestination),
    };
}
/// <summary>
/// Array form used by the t_ServerData boxer for its slot 5.
/// </summary>
public static object Box_t_ServerPlaceData(t_ServerPlaceData[] x){
    return x.Select(y=>Box_t_ServerPlaceData(y)).ToArray();
}
#endregion

#region t_ServerData
/// <summary>
/// Decodes the top-level server map: version at index 0, map id at 1, width and height at 2 and 3,
/// grid bytes at 4, and the place list at 5. The place list recursively decodes every place and its
/// point lists.
/// </summary>
public static void Unbox(out t_ServerData x, IDecoded o){
    x = new t_ServerData();
    var elems = o.UnboxArray();
    Unbox_uint(out x.m_version, elems[0]);
    Unbox_MapDataId(out x.m_mapDataId, elems[1]);
    Unbox_int(out x.m_width, elems[2]);
    Unbox_int(out x.m_height, elems[3]);
    // The Unbox_byte overload is picked by the declared type of m_aGridData. This method reads
    // width, height and grid bytes independently and does not compare them.
    Unbox_byte(out x.m_aGridData, elems[4]);
    Unbox_t_ServerPlaceData(out x.m_aPlaceData, elems[5]);
}
/// <summary>
/// Each element is a complete map record, decoded down through all of its places.
/// </summary>
public static void Unbox(out t_ServerData[] x, IDecoded o){
    var elems = o.UnboxArray();
    x = new t_ServerData[elems.Length];
    for (var i=0; i<elems.Length; i++)
        Unbox_t_ServerData(out x[i], elems[i]);
}
/// <summary>
/// Named form with the identical six-slot read, used by the list decoder.
/// </summary>
public static void Unbox_t_ServerData(out t_ServerData x, IDecoded o){
    x = new t_ServerData();
    var elems = o.UnboxArray();
    Unbox_uint(out x.m_version, elems[0]);
    Unbox_MapDataId(out x.m_mapDataId, elems[1]);
    Unbox_int(out x.m_width, elems[2]);
    Unbox_int(out x.m_height, elems[3]);
    Unbox_byte(out x.m_aGridData, elems[4]);
    Unbox_t_ServerPlaceData(out x.m_aPlaceData, elems[5]);
}
public static void Unbox_t_ServerData(out t_ServerData[] x, IDecoded o){
    var elems = o.UnboxArray();
    x = new t_ServerData[elems.Length];
    for (var i=0; i<elems.Length; i++)
        Unbox_t_ServerData(out x[i], elems[i]);
}
/// <summary>
/// Boxes the map in decoder order, ending with the fully nested place list in slot 5.
/// </summary>
public static object Box(t_ServerData x){
    return new object[]{
        Box_uint(x.m_version),
        Box_MapDataId(x.m_mapDataId),
        Box_int(x.m_width),
        Box_int(x.m_height),
        Box_byte(x.m_aGridData),
        Box_t_ServerPlaceData(x.m_aPlaceData),
    };
}
public static object Box(t_ServerData[] x){
    return x.Select(y=>Box_t_ServerData(y)).ToArray();
}
public static object Box_t_ServerData(t_ServerData x){
    return new object[]{
        Box_uint(x.m_version),
        Box_MapDataId(x.m_mapDataId),
        Box_int(x.m_width),
        Box_int(x.m_height),
        Box_byte(x.m_aGridData),
        Box_t_ServerPlaceData(x.m_aPlaceData),
    };
}
public static object Box_t_ServerData(t_ServerData[] x){
    return x.Select(y=>Box_t_ServerData(y)).ToArray();
}
#endregion

#region t_RawGridData
/// <summary>
/// Raw grid data keeps id, width, height and grid bytes at indices 0 to 3. This four-slot layout is
/// separate from t_ServerData, although both carry width, height and bytes.
/// </summary>
public static void Unbox(out t_RawGridData x, IDecoded o){
    x = new t_RawGridData();
    var elems = o.UnboxArray();
    Unbox_uint(out x.id, elems[0]);
    Unbox_int(out x.width, elems[1]);
    Unbox_int(out x.height, elems[2]);
    Unbox_byte(out x.grids, elems[3]);
}
public static void Unbox(out t_RawGridData[] x, IDecoded o){
    var elems = o.UnboxArray();
    x = new t_RawGridData[elems.Length];
    for (var i=0; i<elems.Length; i++)
        Unbox_t_RawGridData(out x[i], elems[i]);
}
/// <summary>
/// Named form with the same four reads in the same order.
/// </summary>
public static void Unbox_t_RawGridData(out t_RawGridData x, IDecoded o){
    x = new t_RawGridData();
    var elems = o.UnboxArray();
    Unbox_uint(out x.id, elems[0]);
    Unbox_int(out x.width, elems[1]);
    Unbox_int(out x.height, elems[2]);
    Unbox_byte(out x.grids, elems[3]);
}
public static void Unbox_t_RawGridData(out t_RawGridData[] x, IDecoded o){
    var elems = o.UnboxArray();
    x = new t_RawGridData[elems.Length];
    for (var i=0; i<elems.Length; i++)
        Unbox_t_RawGridData(out x[i], elems[i]);
}
/// <summary>
/// Mirrors the decoder's four slots. A decoded record boxes back with id first and bytes last.
/// </summary>
public static object Box(t_RawGridData x){
    return new object[]{
        Box_uint(x.id),
        Box_int(x.width),
        Box_int(x.height),
        Box_byte(x.grids),
    };
}
public static object Box(t_RawGridData[] x){
    return x.Select(y=>Box_t_RawGridData(y)).ToArray();
}
public static object Box_t_RawGridData(t_RawGridData x){
    return new object[]{
        Box_uint(x.id),
        Box_int(x.width),
        Box_int(x.height),
        Box_byte(x.grids),
    };
}
public static object Box_t_RawGridData(t_RawGridData[] x){
    return x.Select(y=>Box_t_RawGridData(y)).ToArray();
}
#endregion

#region t_MissionSrcDataOne
/// <summary>
/// Mission source entries hold a MapDataId at index 0, the reward id at 1 and the repeat reward id
/// at 2.
/// </summary>
public static void Unbox(out t_MissionSrcDataOne x, IDecoded o){
    x = new t_MissionSrcDataOne();
    var elems = o.UnboxArray();
    Unbox_MapDataId(out x.m_id, elems[0]);
    Unbox_RewardId(out x.m_mRewardId, elems[1]);
    Unbox_RewardId(out x.m_mRewardIdRepeat, elems[2]);
}
public static void Unbox(out t_MissionSrcDataOne[] x, IDecoded o){
    var elems = o.UnboxArray();
    x = new t_MissionSrcDataOne[elems.Length];
    for (var i=0; i<elems.Length; i++)
        Unbox_t_MissionSrcDataOne(out x[i], elems[i]);
}
/// <summary>
/// Named form used by the list decoder, with identical reads.
/// </summary>
public static void Unbox_t_MissionSrcDataOne(out t_MissionSrcDataOne x, IDecoded o){
    x = new t_MissionSrcDataOne();
    var elems = o.UnboxArray();
    Unbox_MapDataId(out x.m_id, elems[0]);
    Unbox_RewardId(out x.m_mRewardId, elems[1]);
    Unbox_RewardId(out x.m_mRewardIdRepeat, elems[2]);
}
public static void Unbox_t_MissionSrcDataOne(out t_MissionSrcDataOne[] x, IDecoded o){
    var elems = o.UnboxArray();
    x = new t_MissionSrcDataOne[elems.Length];
    for (var i=0; i<elems.Length; i++)
        Unbox_t_MissionSrcDataOne(out x[i], elems[i]);
}
/// <summary>
/// Boxes the three ids in decoder order. Both reward slots go through Box_RewardId.
/// </summary>
public static object Box(t_MissionSrcDataOne x){
    return new object[]{
        Box_MapDataId(x.m_id),
        Box_RewardId(x.m_mRewardId),
        Box_RewardId(x.m_mRewardIdRepeat),
    };
}
public static object Box(t_MissionSrcDataOne[] x){
    return x.Select(y=>Box_t_MissionSrcDataOne(y)).ToArray();
}
public static object Box_t_MissionSrcDataOne(t_MissionSrcDataOne x){
    return new object[]{
        Box_MapDataId(x.m_id),
        Box_RewardId(x.m_mRewardId),
        Box_RewardId(x.m_mRewardIdRepeat),
    };
}
public static object Box_t_MissionSrcDataOne(t_MissionSrcDataOne[] x){
    return x.Select(y=>Box_t_MissionSrcDataOne(y)).ToArray();
}
#endregion

#region t_DungeonMissionSrcDataOne
/// <summary>
/// Dungeon mission entries use the same three-slot layout as mission entries, but index 0 is
/// decoded with Unbox_DungeonId instead of Unbox_MapDataId.
/// </summary>
public static void Unbox(out t_DungeonMissionSrcDataOne x, IDecoded o){
    x = new t_DungeonMissionSrcDataOne();
    var elems = o.UnboxArray();
    Unbox_DungeonId(out x.m_id, elems[0]);
    Unbox_RewardId(out x.m_mRewardId, elems[1]);
    Unbox_RewardId(out x.m_mRewardIdRepeat, elems[2]);
}
public static void Unbox(out t_DungeonMissionSrcDataOne[] x, IDecoded o){
    var elems = o.UnboxArray();
    x = new t_DungeonMissionSrcDataOne[elems.Length];
    for (var i=0; i<elems.Length; i++)
        Unbox_t_DungeonMissionSrcDataOne(out x[i], elems[i]);
}
/// <summary>
/// Named form with the same reads, called once per element by the list decoder below.
/// </summary>
public static void Unbox_t_DungeonMissionSrcDataOne(out t_DungeonMissionSrcDataOne x, IDecoded o){
    x = new t_DungeonMissionSrcDataOne();
    var elems = o.UnboxArray();
    Unbox_DungeonId(out x.m_id, elems[0]);
    Unbox_RewardId(out x.m_mRewardId, elems[1]);
    Unbox_RewardId(out x.m_mRewardIdRepeat, elems[2]);
}
/// <summary>
/// Decodes a list of dungeon mission entries one element at a time. The result has one entry per
/// decoded element.
/// </summary>
public static void Unbox_t_DungeonMissionSrcDataOne(out t_DungeonMissionSrcDataOne[] x, IDecoded o){
    var elems = o.UnboxArray();
    x = new t_DungeonMissionSrcDataOne[elems.Length];
    for (var i=0; i<elems.Length; i++)
        Unbox_t_DungeonMissionSrcDataOne(out x[i], elems[i]);
}
#endregion
}
}
