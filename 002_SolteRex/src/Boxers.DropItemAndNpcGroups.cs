/*
 * Converts the message and table records described in the comments above between their typed form
 * and a positional tree: IDecoded nodes on the way in, nested object arrays on the way out. Each
 * record becomes one array whose elements follow the field order in its header comment, so Unbox
 * reads element i exactly where Box wrote it, and the two sides must change together. Nested
 * records and record arrays recurse through the matching Box_ or Unbox_ helper, which is how
 * t_NpcGroupData carries a whole t_NpcGroupDataOne inside itself. Records can be reached through
 * overloads named Box or Unbox, chosen by argument type, and through Box_Type or Unbox_Type names
 * that repeat the same work.
 */
using System.Linq;

namespace SolteRex
{
	// GMSV_SellTreasureBoxResult
	//   fields:
	//     logical success;
	
	// GMSV_TreasureBoxContentsRequest
	//   uses:
	//     TreasureBoxId
	//   fields:
	//     TreasureBoxId m_boxId;
	
	// GMSV_TreasureBoxContentsResult
	//   uses:
	//     t_Commodity
	//   fields:
	//     t_Commodity m_contentsItems;
	
	// GMSV_TreasureBoxConfirmedCategory
	//   uses:
	//     TreasureBoxCategoryID
	//   fields:
	//     TreasureBoxCategoryID m_categoryId;
	
	// t_DropItemData
	//   uses:
	//     ItemSrcId
	//   fields:
	//     uint64 m_uid;
	//     int32 m_slotNo;
	//     ItemSrcId m_srcId;
	//     float m_x;
	//     float m_y;
	
	// GMSV_DropItem
	//   uses:
	//     t_DropItemData
	//   fields:
	//     t_DropItemData m_aDropItem;
	
	// GMSV_DropItemDelete
	//   fields:
	//     int8 m_eKind;
	//     int32 m_aItemSlotNo;
	
	// GMSV_RequestDropItemPickUp
	//   fields:
	//     uint64 m_aItemUID;
	
	// t_NpcGroupDataOne
	//   uses:
	//     NpcStatusId
	//   fields:
	//     NpcStatusId id;
	//     uint32 groupId;
	//     float64 lottery;
	//     float64 rareRate;
	//     int32 correctLv;
	//     int32 maxCount;
	
	// t_NpcGroupData
	//   uses:
	//     t_NpcGroupDataOne
	//   fields:
	//     uint32 id;
	//     uint8 popMode;
	//     t_NpcGroupDataOne a_npc_data;
	
	// t_NpcGroupsetData
	//   fields:
	//     uint32 id;
	//     uint32 a_npc_group_id;
	
	// t_FixedStage
	//   uses:
	//     MapId
	//   fields:
	//     uint32 stage;
	//     MapId map_id;
	
	public static partial class Boxers
	{
		/// <summary>
		/// Unboxes a list of sell results. The node must hold an array, and each of its children is
		/// decoded by Unbox_GmsvSellTreasureBoxResult; an empty array yields an empty result array.
		/// </summary>
		public static void Unbox(out GmsvSellTreasureBoxResult[] x, IDecoded o)
		{
			// UnboxArray is called once on the outer node. Its length sizes the result, so output
			// element i is built from child i and wire order is kept.
			IDecoded[] os = o.UnboxArray();
			x = new GmsvSellTreasureBoxResult[os.Length];
			for (int i = 0; i < os.Length; i++)
				Unbox_GmsvSellTreasureBoxResult(out x[i], os[i]);
		}
	
		/// <summary>
		/// Builds a sell result from a one-element array node. The new instance is created first so
		/// the out parameter is assigned before its field is filled.
		/// </summary>
		public static void Unbox_GmsvSellTreasureBoxResult(out GmsvSellTreasureBoxResult x, IDecoded o)
		{
			x = new GmsvSellTreasureBoxResult();
			// Even with a single field, the record is encoded as an array, so the bool sits at
			// position 0 instead of being the node itself.
			IDecoded[] xs = o.UnboxArray();
			// An array with no elements makes this index throw IndexOutOfRangeException. Elements
			// past position 0 are ignored.
			Unbox_bool(out x.success, xs[0]);
		}
	
		/// <summary>
		/// Does the same work as the Unbox array overload above, so callers may use either the
		/// overloaded name or the type-named form.
		/// </summary>
		public static void Unbox_GmsvSellTreasureBoxResult(out GmsvSellTreasureBoxResult[] x, IDecoded o)
		{
			IDecoded[] os = o.UnboxArray();
			x = new GmsvSellTreasureBoxResult[os.Length];
			for (int i = 0; i < os.Length; i++)
				Unbox_GmsvSellTreasureBoxResult(out x[i], os[i]);
		}
	
		/// <summary>
		/// Boxes the result as a one-element object array with success at index 0, the same layout
		/// Unbox_GmsvSellTreasureBoxResult reads.
		/// </summary>
		public static object Box(GmsvSellTreasureBoxResult x)
		{
			return new object[] {
				Box_bool(x.success)
			};
		}
	
		/// <summary>
		/// Overload picked when the argument is an array. It delegates per element, so every
		/// element gets the same layout as a single record.
		/// </summary>
		public static object Box(GmsvSellTreasureBoxResult[] x)
		{
			// Select maps each element through the single-record boxer and ToArray collects the
			// results, so 3 results become an object[] of 3 one-element arrays. A null array makes
			// Select throw ArgumentNullException.
			return x.Select(y => Box_GmsvSellTreasureBoxResult(y)).ToArray();
		}
	
		/// <summary>
		/// Type-named twin of Box(GmsvSellTreasureBoxResult). The field list here and in that
		/// overload must stay identical, or the two paths would produce different layouts.
		/// </summary>
		public static object Box_GmsvSellTreasureBoxResult(GmsvSellTreasureBoxResult x)
		{
			return new object[] {
				Box_bool(x.success)
			};
		}
	
		public static object Box_GmsvSellTreasureBoxResult(GmsvSellTreasureBoxResult[] x)
		{
			return x.Select(y => Box_GmsvSellTreasureBoxResult(y)).ToArray();
		}
		
		/// <summary>
		/// Reads a contents request whose only field, the box id, sits at index 0 and is decoded by
		/// Unbox_TreasureBoxId.
		/// </summary>
		public static void Unbox(out GmsvTreasureBoxContentsRequest x, IDecoded o)
		{
			x = new GmsvTreasureBoxContentsRequest();
			IDecoded[] xs = o.UnboxArray();
			Unbox_TreasureBoxId(out x.m_boxId, xs[0]);
		}
	
		public static void Unbox(out GmsvTreasureBoxContentsRequest[] x, IDecoded o)
		{
			IDecoded[] os = o.UnboxArray();
			x = new GmsvTreasureBoxContentsRequest[os.Length];
			for (int i = 0; i < os.Length; i++)
				Unbox_GmsvTreasureBoxContentsRequest(out x[i], os[i]);
		}
	
		public static void Unbox_GmsvTreasureBoxContentsRequest(out GmsvTreasureBoxContentsRequest x, IDecoded o)
		{
			x = new GmsvTreasureBoxContentsRequest();
			IDecoded[] xs = o.UnboxArray();
			Unbox_TreasureBoxId(out x.m_boxId, xs[0]);
		}
	
		public static void Unbox_GmsvTreasureBoxContentsRequest(out GmsvTreasureBoxContentsRequest[] x, IDecoded o)
		{
			IDecoded[] os = o.UnboxArray();
			x = new GmsvTreasureBoxContentsRequest[os.Length];
			for (int i = 0; i < os.Length; i++)
				Unbox_GmsvTreasureBoxContentsRequest(out x[i], os[i]);
		}
	
		/// <summary>
		/// Output is a one-element array holding the boxed box id, so a round trip through
		/// Unbox_GmsvTreasureBoxContentsRequest restores m_boxId from index 0.
		/// </summary>
		public static object Box(GmsvTreasureBoxContentsRequest x)
		{
			return new object[] {
				Box_TreasureBoxId(x.m_boxId)
			};
		}
	
		/// <summary>
		/// Maps n requests to n one-element arrays; an empty input gives an empty array.
		/// </summary>
		public static object Box(GmsvTreasureBoxContentsRequest[] x)
		{
			return x.Select(y => Box_GmsvTreasureBoxContentsRequest(y)).ToArray();
		}
	
		public static object Box_GmsvTreasureBoxContentsRequest(GmsvTreasureBoxContentsRequest x)
		{
			return new object[] {
				Box_TreasureBoxId(x.m_boxId)
			};
		}
	
		public static object Box_GmsvTreasureBoxContentsRequest(GmsvTreasureBoxContentsRequest[] x)
		{
			return x.Select(y => Box_GmsvTreasureBoxContentsRequest(y)).ToArray();
		}
		
		/// <summary>
		/// The contents result wraps one t_Commodity value. Unbox_t_Commodity handles its inner
		/// layout, so this method only picks index 0.
		/// </summary>
		public static void Unbox(out GmsvTreasureBoxContentsResult x, IDecoded o)
		{
			x = new GmsvTreasureBoxContentsResult();
			IDecoded[] xs = o.UnboxArray();
			// The declared type of m_contentsItems decides whether the single or array overload of
			// Unbox_t_Commodity runs.
			Unbox_t_Commodity(out x.m_contentsItems, xs[0]);
		}
	
		public static void Unbox(out GmsvTreasureBoxContentsResult[] x, IDecoded o)
		{
			IDecoded[] os = o.UnboxArray();
			x = new GmsvTreasureBoxContentsResult[os.Length];
			for (int i = 0; i < os.Length; i++)
				Unbox_GmsvTreasureBoxContentsResult(out x[i], os[i]);
		}
	
		public static void Unbox_GmsvTreasureBoxContentsResult(out GmsvTreasureBoxContentsResult x, IDecoded o)
		{
			x = new GmsvTreasureBoxContentsResult();
			IDecoded[] xs = o.UnboxArray();
			Unbox_t_Commodity(out x.m_contentsItems, xs[0]);
		}
	
		public static void Unbox_GmsvTreasureBoxContentsResult(out GmsvTreasureBoxContentsResult[] x, IDecoded o)
		{
			IDecoded[] os = o.UnboxArray();
			x = new GmsvTreasureBoxContentsResult[os.Length];
			for (int i = 0; i < os.Length; i++)
				Unbox_GmsvTreasureBoxContentsResult(out x[i], os[i]);
		}
	
		/// <summary>
		/// Box_t_Commodity builds the nested form, so the result is an outer one-element array
		/// holding whatever that helper returns.
		/// </summary>
		public static object Box(GmsvTreasureBoxContentsResult x)
		{
			return new object[] {
				Box_t_Commodity(x.m_contentsItems)
			};
		}
	
		public static object Box(GmsvTreasureBoxContentsResult[] x)
		{
			return x.Select(y => Box_GmsvTreasureBoxContentsResult(y)).ToArray();
		}
	
		public static object Box_GmsvTreasureBoxContentsResult(GmsvTreasureBoxContentsResult x)
		{
			return new object[] {
				Box_t_Commodity(x.m_contentsItems)
			};
		}
	
		public static object Box_GmsvTreasureBoxContentsResult(GmsvTreasureBoxContentsResult[] x)
		{
			return x.Select(y => Box_GmsvTreasureBoxContentsResult(y)).ToArray();
		}
		
		/// <summary>
		/// Decodes the confirmed-category message: one TreasureBoxCategoryID at index 0.
		/// </summary>
		public static void Unbox(out GmsvTreasureBoxConfirmedCategory x, IDecoded o)
		{
			x = new GmsvTreasureBoxConfirmedCategory();
			IDecoded[] xs = o.UnboxArray();
			Unbox_TreasureBoxCategoryID(out x.m_categoryId, xs[0]);
		}
	
		public static void Unbox(out GmsvTreasureBoxConfirmedCategory[] x, IDecoded o)
		{
			IDecoded[] os = o.UnboxArray();
			x = new GmsvTreasureBoxConfirmedCategory[os.Length];
			for (int i = 0; i < os.Length; i++)
				Unbox_GmsvTreasureBoxConfirmedCategory(out x[i], os[i]);
		}
	
		public static void Unbox_GmsvTreasureBoxConfirmedCategory(out GmsvTreasureBoxConfirmedCategory x, IDecoded o)
		{
			x = new GmsvTreasureBoxConfirmedCategory();
			IDecoded[] xs = o.UnboxArray();
			Unbox_TreasureBoxCategoryID(out x.m_categoryId, xs[0]);
		}
	
		public static void Unbox_GmsvTreasureBoxConfirmedCategory(out GmsvTreasureBoxConfirmedCategory[] x, IDecoded o)
		{
			IDecoded[] os = o.UnboxArray();
			x = new GmsvTreasureBoxConfirmedCategory[os.Length];
			for (int i = 0; i < os.Length; i++)
				Unbox_GmsvTreasureBoxConfirmedCategory(out x[i], os[i]);
		}
	
		/// <summary>
		/// Boxes the category id into a one-element array, the layout
		/// Unbox_GmsvTreasureBoxConfirmedCategory expects.
		/// </summary>
		public static object Box(GmsvTreasureBoxConfirmedCategory x)
		{
			return new object[] {
				Box_TreasureBoxCategoryID(x.m_categoryId)
			};
		}
	
		public static object Box(GmsvTreasureBoxConfirmedCategory[] x)
		{
			return x.Select(y => Box_GmsvTreasureBoxConfirmedCategory(y)).ToArray();
		}
	
		public static object Box_GmsvTreasureBoxConfirmedCategory(GmsvTreasureBoxConfirmedCategory x)
		{
			return new object[] {
				Box_TreasureBoxCategoryID(x.m_categoryId)
			};
		}
	
		public static object Box_GmsvTreasureBoxConfirmedCategory(GmsvTreasureBoxConfirmedCategory[] x)
		{
			return x.Select(y => Box_GmsvTreasureBoxConfirmedCategory(y)).ToArray();
		}
		
		/// <summary>
		/// Decodes a dropped item from a five-element array holding the unique id, slot number,
		/// item source id and the two float coordinates, in that order.
		/// </summary>
		public static void Unbox(out t_DropItemData x, IDecoded o)
		{
			x = new t_DropItemData();
			IDecoded[] xs = o.UnboxArray();
			// Element 0 is read as a 64-bit unsigned id, matching the uint64 m_uid in the header
			// comment.
			Unbox_ulong(out x.m_uid, xs[0]);
			Unbox_int(out x.m_slotNo, xs[1]);
			// The source id has its own decoder, Unbox_ItemSrcId, so its inner layout is set
			// outside this method.
			Unbox_ItemSrcId(out x.m_srcId, xs[2]);
			// m_x and m_y are decoded as single-precision float, unlike lottery and rareRate in
			// t_NpcGroupDataOne, which are double.
			Unbox_float(out x.m_x, xs[3]);
			Unbox_float(out x.m_y, xs[4]);
		}
	
		/// <summary>
		/// Each child must be a five-element array; a shorter child throws while its own fields are
		/// read, so no partial result array is returned.
		/// </summary>
		public static void Unbox(out t_DropItemData[] x, IDecoded o)
		{
			IDecoded[] os = o.UnboxArray();
			x = new t_DropItemData[os.Length];
			for (int i = 0; i < os.Length; i++)
				Unbox_t_DropItemData(out x[i], os[i]);
		}
	
		public static void Unbox_t_DropItemData(out t_DropItemData x, IDecoded o)
		{
			x = new t_DropItemData();
			IDecoded[] xs = o.UnboxArray();
			Unbox_ulong(out x.m_uid, xs[0]);
			Unbox_int(out x.m_slotNo, xs[1]);
			Unbox_ItemSrcId(out x.m_srcId, xs[2]);
			Unbox_float(out x.m_x, xs[3]);
			Unbox_float(out x.m_y, xs[4]);
		}
	
		public static void Unbox_t_DropItemData(out t_DropItemData[] x, IDecoded o)
		{
			IDecoded[] os = o.UnboxArray();
			x = new t_DropItemData[os.Length];
			for (int i = 0; i < os.Length; i++)
				Unbox_t_DropItemData(out x[i], os[i]);
		}
	
		/// <summary>
		/// Example: uid 7, slot 3 and position (1.5, 2.0) box to a five-element array holding the
		/// boxed forms of 7, 3, the source id, 1.5 and 2.0. Unbox reads those five slots back in
		/// the same order.
		/// </summary>
		public static object Box(t_DropItemData x)
		{
			return new object[] {
				Box_ulong(x.m_uid),
				Box_int(x.m_slotNo),
				Box_ItemSrcId(x.m_srcId),
				Box_float(x.m_x),
				Box_float(x.m_y)
			};
		}
	
		/// <summary>
		/// Each element is boxed into its own five-element array, so n drops become an array of n
		/// arrays.
		/// </summary>
		public static object Box(t_DropItemData[] x)
		{
			return x.Select(y => Box_t_DropItemData(y)).ToArray();
		}
	
		public static object Box_t_DropItemData(t_DropItemData x)
		{
			return new object[] {
				Box_ulong(x.m_uid),
				Box_int(x.m_slotNo),
				Box_ItemSrcId(x.m_srcId),
				Box_float(x.m_x),
				Box_float(x.m_y)
			};
		}
	
		public static object Box_t_DropItemData(t_DropItemData[] x)
		{
			return x.Select(y => Box_t_DropItemData(y)).ToArray();
		}
		
		/// <summary>
		/// A drop message carries one node at index 0. The declared type of m_aDropItem decides
		/// whether the single or array overload of Unbox_t_DropItemData runs.
		/// </summary>
		public static void Unbox(out GmsvDropItem x, IDecoded o)
		{
			x = new GmsvDropItem();
			IDecoded[] xs = o.UnboxArray();
			Unbox_t_DropItemData(out x.m_aDropItem, xs[0]);
		}
	
		public static void Unbox(out GmsvDropItem[] x, IDecoded o)
		{
			IDecoded[] os = o.UnboxArray();
			x = new GmsvDropItem[os.Length];
			for (int i = 0; i < os.Length; i++)
				Unbox_GmsvDropItem(out x[i], os[i]);
		}
	
		public static void Unbox_GmsvDropItem(out GmsvDropItem x, IDecoded o)
		{
			x = new GmsvDropItem();
			IDecoded[] xs = o.UnboxArray();
			Unbox_t_DropItemData(out x.m_aDropItem, xs[0]);
		}
	
		public static void Unbox_GmsvDropItem(out GmsvDropItem[] x, IDecoded o)
		{
			IDecoded[] os = o.UnboxArray();
			x = new GmsvDropItem[os.Length];
			for (int i = 0; i < os.Length; i++)
				Unbox_GmsvDropItem(out x[i], os[i]);
		}
	
		/// <summary>
		/// Box_t_DropItemData boxes the drop data and places it as the only element, so the output
		/// nests one level deeper than a bare t_DropItemData.
		/// </summary>
		public static object Box(GmsvDropItem x)
		{
			return new object[] {
				Box_t_DropItemData(x.m_aDropItem)
			};
		}
	
		public static object Box(GmsvDropItem[] x)
		{
			return x.Select(y => Box_GmsvDropItem(y)).ToArray();
		}
	
		public static object Box_GmsvDropItem(GmsvDropItem x)
		{
			return new object[] {
				Box_t_DropItemData(x.m_aDropItem)
			};
		}
	
		public static object Box_GmsvDropItem(GmsvDropItem[] x)
		{
			return x.Select(y => Box_GmsvDropItem(y)).ToArray();
		}
		
		/// <summary>
		/// Decodes a drop deletion: a signed 8-bit kind at index 0 and a slot number at index 1.
		/// </summary>
		public static void Unbox(out GmsvDropItemDelete x, IDecoded o)
		{
			x = new GmsvDropItemDelete();
			IDecoded[] xs = o.UnboxArray();
			// The int8 in the header comment maps to sbyte, both here and in
			// Box_GmsvDropItemDelete, so the kind keeps its sign.
			Unbox_sbyte(out x.m_eKind, xs[0]);
			Unbox_int(out x.m_aItemSlotNo, xs[1]);
		}
	
		public static void Unbox(out GmsvDropItemDelete[] x, IDecoded o)
		{
			IDecoded[] os = o.UnboxArray();
			x = new GmsvDropItemDelete[os.Length];
			for (int i = 0; i < os.Length; i++)
				Unbox_GmsvDropItemDelete(out x[i], os[i]);
		}
	
		public static void Unbox_GmsvDropItemDelete(out GmsvDropItemDelete x, IDecoded o)
		{
			x = new GmsvDropItemDelete();
			IDecoded[] xs = o.UnboxArray();
			Unbox_sbyte(out x.m_eKind, xs[0]);
			Unbox_int(out x.m_aItemSlotNo, xs[1]);
		}
	
		public static void Unbox_GmsvDropItemDelete(out GmsvDropItemDelete[] x, IDecoded o)
		{
			IDecoded[] os = o.UnboxArray();
			x = new GmsvDropItemDelete[os.Length];
			for (int i = 0; i < os.Length; i++)
				Unbox_GmsvDropItemDelete(out x[i], os[i]);
		}
	
		/// <summary>
		/// Writes the kind, then the slot number. Swapping them would send each value into the
		/// other field's decoder on the way back.
		/// </summary>
		public static object Box(GmsvDropItemDelete x)
		{
			return new object[] {
				Box_sbyte(x.m_eKind),
				Box_int(x.m_aItemSlotNo)
			};
		}
	
		public static object Box(GmsvDropItemDelete[] x)
		{
			return x.Select(y => Box_GmsvDropItemDelete(y)).ToArray();
		}
	
		public static object Box_GmsvDropItemDelete(GmsvDropItemDelete x)
		{
			return new object[] {
				Box_sbyte(x.m_eKind),
				Box_int(x.m_aItemSlotNo)
			};
		}
	
		public static object Box_GmsvDropItemDelete(GmsvDropItemDelete[] x)
		{
			return x.Select(y => Box_GmsvDropItemDelete(y)).ToArray();
		}
		
		/// <summary>
		/// Decodes a pick-up request: the item's unique id as a 64-bit unsigned value at index 0.
		/// </summary>
		public static void Unbox(out GmsvRequestDropItemPickUp x, IDecoded o)
		{
			x = new GmsvRequestDropItemPickUp();
			IDecoded[] xs = o.UnboxArray();
			Unbox_ulong(out x.m_aItemUID, xs[0]);
		}
	
		public static void Unbox(out GmsvRequestDropItemPickUp[] x, IDecoded o)
		{
			IDecoded[] os = o.UnboxArray();
			x = new GmsvRequestDropItemPickUp[os.Length];
			for (int i = 0; i < os.Length; i++)
				Unbox_GmsvRequestDropItemPickUp(out x[i], os[i]);
		}
	
		public static void Unbox_GmsvRequestDropItemPickUp(out GmsvRequestDropItemPickUp x, IDecoded o)
		{
			x = new GmsvRequestDropItemPickUp();
			IDecoded[] xs = o.UnboxArray();
			Unbox_ulong(out x.m_aItemUID, xs[0]);
		}
	
		public static void Unbox_GmsvRequestDropItemPickUp(out GmsvRequestDropItemPickUp[] x, IDecoded o)
		{
			IDecoded[] os = o.UnboxArray();
			x = new GmsvRequestDropItemPickUp[os.Length];
			for (int i = 0; i < os.Length; i++)
				Unbox_GmsvRequestDropItemPickUp(out x[i], os[i]);
		}
	
		/// <summary>
		/// Mirror of the pick-up decoder: a one-element array holding the boxed uid.
		/// </summary>
		public static object Box(GmsvRequestDropItemPickUp x)
		{
			return new object[] {
				Box_ulong(x.m_aItemUID)
			};
		}
	
		public static object Box(GmsvRequestDropItemPickUp[] x)
		{
			return x.Select(y => Box_GmsvRequestDropItemPickUp(y)).ToArray();
		}
	
		public static object Box_GmsvRequestDropItemPickUp(GmsvRequestDropItemPickUp x)
		{
			return new object[] {
				Box_ulong(x.m_aItemUID)
			};
		}
	
		public static object Box_GmsvRequestDropItemPickUp(GmsvRequestDropItemPickUp[] x)
		{
			return x.Select(y => Box_GmsvRequestDropItemPickUp(y)).ToArray();
		}
		
		/// <summary>
		/// Decodes one NPC entry of a group from a six-element array: status id, group id, lottery,
		/// rareRate, correctLv and maxCount.
		/// </summary>
		public static void Unbox(out t_NpcGroupDataOne x, IDecoded o)
		{
			x = new t_NpcGroupDataOne();
			IDecoded[] xs = o.UnboxArray();
			Unbox_NpcStatusId(out x.id, xs[0]);
			Unbox_uint(out x.groupId, xs[1]);
			// lottery and rareRate are float64 in the header comment and are read as double.
			Unbox_double(out x.lottery, xs[2]);
			Unbox_double(out x.rareRate, xs[3]);
			// correctLv and maxCount are signed 32-bit values at indices 4 and 5. An array shorter
			// than six elements throws at the first missing index.
			Unbox_int(out x.correctLv, xs[4]);
			Unbox_int(out x.maxCount, xs[5]);
		}
	
		public static void Unbox(out t_NpcGroupDataOne[] x, IDecoded o)
		{
			IDecoded[] os = o.UnboxArray();
			x = new t_NpcGroupDataOne[os.Length];
			for (int i = 0; i < os.Length; i++)
				Unbox_t_NpcGroupDataOne(out x[i], os[i]);
		}
	
		public static void Unbox_t_NpcGroupDataOne(out t_NpcGroupDataOne x, IDecoded o)
		{
			x = new t_NpcGroupDataOne();
			IDecoded[] xs = o.UnboxArray();
			Unbox_NpcStatusId(out x.id, xs[0]);
			Unbox_uint(out x.groupId, xs[1]);
			Unbox_double(out x.lottery, xs[2]);
			Unbox_double(out x.rareRate, xs[3]);
			Unbox_int(out x.correctLv, xs[4]);
			Unbox_int(out x.maxCount, xs[5]);
		}
	
		public static void Unbox_t_NpcGroupDataOne(out t_NpcGroupDataOne[] x, IDecoded o)
		{
			IDecoded[] os = o.UnboxArray();
			x = new t_NpcGroupDataOne[os.Length];
			for (int i = 0; i < os.Length; i++)
				Unbox_t_NpcGroupDataOne(out x[i], os[i]);
		}
	
		/// <summary>
		/// Writes the six fields in the order the decoder reads them; positions, not names, tie
		/// each value to its field.
		/// </summary>
		public static object Box(t_NpcGroupDataOne x)
		{
			return new object[] {
				Box_NpcStatusId(x.id),
				Box_uint(x.groupId),
				Box_double(x.lottery),
				Box_double(x.rareRate),
				Box_int(x.correctLv),
				Box_int(x.maxCount)
			};
		}
	
		public static object Box(t_NpcGroupDataOne[] x)
		{
			return x.Select(y => Box_t_NpcGroupDataOne(y)).ToArray();
		}
	
		public static object Box_t_NpcGroupDataOne(t_NpcGroupDataOne x)
		{
			return new object[] {
				Box_NpcStatusId(x.id),
				Box_uint(x.groupId),
				Box_double(x.lottery),
				Box_double(x.rareRate),
				Box_int(x.correctLv),
				Box_int(x.maxCount)
			};
		}
	
		public static object Box_t_NpcGroupDataOne(t_NpcGroupDataOne[] x)
		{
			return x.Select(y => Box_t_NpcGroupDataOne(y)).ToArray();
		}
		
		/// <summary>
		/// Decodes an NPC group: id at index 0, popMode as an unsigned byte at index 1, and the
		/// nested NPC entry at index 2.
		/// </summary>
		public static void Unbox(out t_NpcGroupData x, IDecoded o)
		{
			x = new t_NpcGroupData();
			IDecoded[] xs = o.UnboxArray();
			Unbox_uint(out x.id, xs[0]);
			Unbox_byte(out x.popMode, xs[1]);
			// Index 2 is itself an array node handled by the t_NpcGroupDataOne decoder. The
			// declared type of a_npc_data decides whether the single or array overload runs.
			Unbox_t_NpcGroupDataOne(out x.a_npc_data, xs[2]);
		}
	
		/// <summary>
		/// Each child must itself hold the three-part group layout, including its nested entry.
		/// </summary>
		public static void Unbox(out t_NpcGroupData[] x, IDecoded o)
		{
			IDecoded[] os = o.UnboxArray();
			x = new t_NpcGroupData[os.Length];
			for (int i = 0; i < os.Length; i++)
				Unbox_t_NpcGroupData(out x[i], os[i]);
		}
	
		public static void Unbox_t_NpcGroupData(out t_NpcGroupData x, IDecoded o)
		{
			x = new t_NpcGroupData();
			IDecoded[] xs = o.UnboxArray();
			Unbox_uint(out x.id, xs[0]);
			Unbox_byte(out x.popMode, xs[1]);
			Unbox_t_NpcGroupDataOne(out x.a_npc_data, xs[2]);
		}
	
		public static void Unbox_t_NpcGroupData(out t_NpcGroupData[] x, IDecoded o)
		{
			IDecoded[] os = o.UnboxArray();
			x = new t_NpcGroupData[os.Length];
			for (int i = 0; i < os.Length; i++)
				Unbox_t_NpcGroupData(out x[i], os[i]);
		}
	
		/// <summary>
		/// Example: a group boxes to a three-element array of id, popMode and an inner six-element
		/// array from Box_t_NpcGroupDataOne, so the full record is two levels deep.
		/// </summary>
		public static object Box(t_NpcGroupData x)
		{
			return new object[] {
				Box_uint(x.id),
				Box_byte(x.popMode),
				Box_t_NpcGroupDataOne(x.a_npc_data)
			};
		}
	
		public static object Box(t_NpcGroupData[] x)
		{
			return x.Select(y => Box_t_NpcGroupData(y)).ToArray();
		}
	
		public static object Box_t_NpcGroupData(t_NpcGroupData x)
		{
			return new object[] {
				Box_uint(x.id),
				Box_byte(x.popMode),
				Box_t_NpcGroupDataOne(x.a_npc_data)
			};
		}
	
		public static object Box_t_NpcGroupData(t_NpcGroupData[] x)
		{
			return x.Select(y => Box_t_NpcGroupData(y)).ToArray();
		}
		
		/// <summary>
		/// Decodes a group-set row of two unsigned 32-bit values: its own id, then a_npc_group_id.
		/// </summary>
		public static void Unbox(out t_NpcGroupsetData x, IDecoded o)
		{
			x = new t_NpcGroupsetData();
			IDecoded[] xs = o.UnboxArray();
			Unbox_uint(out x.id, xs[0]);
			Unbox_uint(out x.a_npc_group_id, xs[1]);
		}
	
		public static void Unbox(out t_NpcGroupsetData[] x, IDecoded o)
		{
			IDecoded[] os = o.UnboxArray();
			x = new t_NpcGroupsetData[os.Length];
			for (int i = 0; i < os.Length; i++)
				Unbox_t_NpcGroupsetData(out x[i], os[i]);
		}
	
		public static void Unbox_t_NpcGroupsetData(out t_NpcGroupsetData x, IDecoded o)
		{
			x = new t_NpcGroupsetData();
			IDecoded[] xs = o.UnboxArray();
			Unbox_uint(out x.id, xs[0]);
			Unbox_uint(out x.a_npc_group_id, xs[1]);
		}
	
		public static void Unbox_t_NpcGroupsetData(out t_NpcGroupsetData[] x, IDecoded o)
		{
			IDecoded[] os = o.UnboxArray();
			x = new t_NpcGroupsetData[os.Length];
			for (int i = 0; i < os.Length; i++)
				Unbox_t_NpcGroupsetData(out x[i], os[i]);
		}
	
		/// <summary>
		/// Boxes id, then a_npc_group_id. Both are uint, so swapping them here would still decode
		/// without error but would quietly exchange the values.
		/// </summary>
		public static object Box(t_NpcGroupsetData x)
		{
			return new object[] {
				Box_uint(x.id),
				Box_uint(x.a_npc_group_id)
			};
		}
	
		public static object Box(t_NpcGroupsetData[] x)
		{
			return x.Select(y => Box_t_NpcGroupsetData(y)).ToArray();
		}
	
		public static object Box_t_NpcGroupsetData(t_NpcGroupsetData x)
		{
			return new object[] {
				Box_uint(x.id),
				Box_uint(x.a_npc_group_id)
			};
		}
	
		public static object Box_t_NpcGroupsetData(t_NpcGroupsetData[] x)
		{
			return x.Select(y => Box_t_NpcGroupsetData(y)).ToArray();
		}
		
		/// <summary>
		/// Decodes a fixed stage: the stage number as a uint at index 0 and a MapId at index 1
		/// through Unbox_MapId.
		/// </summary>
		public static void Unbox(out t_FixedStage x, IDecoded o)
		{
			x = new t_FixedStage();
			IDecoded[] xs = o.UnboxArray();
			Unbox_uint(out x.stage, xs[0]);
			// Any layout inside the map id is left to Unbox_MapId; this method only chooses
			// position 1.
			Unbox_MapId(out x.map_id, xs[1]);
		}
	
		public static void Unbox(out t_FixedStage[] x, IDecoded o)
		{
			IDecoded[] os = o.UnboxArray();
			x = new t_FixedStage[os.Length];
			for (int i = 0; i < os.Length; i++)
				Unbox_t_FixedStage(out x[i], os[i]);
		}
	
		public static void Unbox_t_FixedStage(out t_FixedStage x, IDecoded o)
		{
			x = new t_FixedStage();
			IDecoded[] xs = o.UnboxArray();
			Unbox_uint(out x.stage, xs[0]);
			Unbox_MapId(out x.map_id, xs[1]);
		}
	
		public static void Unbox_t_FixedStage(out t_FixedStage[] x, IDecoded o)
		{
			IDecoded[] os = o.UnboxArray();
			x = new t_FixedStage[os.Length];
			for (int i = 0; i < os.Length; i++)
				Unbox_t_FixedStage(out x[i], os[i]);
		}
	
		/// <summary>
		/// Boxes stage, then map_id; Unbox_t_FixedStage relies on this exact order.
		/// </summary>
		public static object Box(t_FixedStage x)
		{
			return new object[] {
				Box_uint(x.stage),
				Box_MapId(x.map_id)
			};
		}
	
		public static object Box(t_FixedStage[] x)
		{
			return x.Select(y => Box_t_FixedStage(y)).ToArray();
		}
	
		public static object Box_t_FixedStage(t_FixedStage x)
		{
			return new object[] {
				Box_uint(x.stage),
				Box_MapId(x.map_id)
			};
		}
	
		/// <summary>
		/// Like the other type-named array boxers, returns an object[] of per-element arrays and
		/// gives an empty array for an empty input.
		/// </summary>
		public static object Box_t_FixedStage(t_FixedStage[] x)
		{
			return x.Select(y => Box_t_FixedStage(y)).ToArray();
		}
	}
}
