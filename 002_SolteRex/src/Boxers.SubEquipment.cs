/*
 * Converts sub-equipment, slot-unlock and dressing message types to and from a positional form.
 * Each Box method turns a value into an object array holding its boxed fields in a fixed order.
 * Each Unbox method reads an IDecoded array back into fields by the same indices. Array overloads
 * map element by element through the single-value Box_X or Unbox_X helper, so list-valued and
 * nested fields reuse each type's layout. Scalars and shared types such as ulong, bool,
 * SubSlotPlace, e_EquipType and t_ItemData go through their own Box_ and Unbox_ helpers. The index
 * a field gets in Box must equal the index Unbox reads, so field order here is the contract for
 * both directions.
 */
namespace SolteRex
{
	public static partial class Boxers
	{
		/// <summary>
		/// Boxes each element through Box_GmsvSyncSubEquipments in input order. An empty array
		/// gives an empty object array, and a null array makes Enumerable.Select throw
		/// ArgumentNullException.
		/// </summary>
		public static object Box(GmsvSyncSubEquipments[] x)
		{
			return System.Linq.Enumerable.ToArray(System.Linq.Enumerable.Select(x, y =>
				Box_GmsvSyncSubEquipments(y)));
		}

		/// <summary>
		/// The message has a single field, so it boxes to a one-element array whose slot 0 holds
		/// the boxed equipments value from Box_SubEquipmentDataList.
		/// </summary>
		public static object Box_GmsvSyncSubEquipments(GmsvSyncSubEquipments x)
		{
			return new object[]{
				Box_SubEquipmentDataList(x.equipments)};
		}

		/// <summary>
		/// Produces the same array as Box(GmsvSyncSubEquipments[]), through the type-named form of
		/// the converter.
		/// </summary>
		public static object Box_GmsvSyncSubEquipments(GmsvSyncSubEquipments[] x)
		{
			return System.Linq.Enumerable.ToArray(System.Linq.Enumerable.Select(x, y =>
				Box_GmsvSyncSubEquipments(y)));
		}

		/// <summary>
		/// Reads place from index 0 and itemUID from index 1, the order Box(GmsvEquipSubEquipment)
		/// writes them. A decoded array with fewer than two elements throws
		/// IndexOutOfRangeException, and any extra elements are ignored.
		/// </summary>
		public static void Unbox(out GmsvEquipSubEquipment x, IDecoded o)
		{
			// x gets a fresh instance before its fields are passed as out arguments, because an
			// out parameter must be definitely assigned, and for a class non-null, before its
			// fields can be written.
			x = new GmsvEquipSubEquipment();
			IDecoded[] z = o.UnboxArray();
			Unbox_SubSlotPlace(out x.place, z[0]);
			Unbox_ulong(out x.itemUID, z[1]);
		}

		/// <summary>
		/// Allocates the result at the decoded length and fills slot i from element i, so order is
		/// kept. An empty input yields a zero-length array, not null.
		/// </summary>
		public static void Unbox(out GmsvEquipSubEquipment[] x, IDecoded o)
		{
			IDecoded[] z = o.UnboxArray();
			x = new GmsvEquipSubEquipment[z.Length];
			for (int i = 0; i < z.Length; ++i)
				Unbox_GmsvEquipSubEquipment(out x[i], z[i]);
		}

		/// <summary>
		/// Decodes the same way as Unbox(out GmsvEquipSubEquipment, ...). Both array overloads for
		/// this type call this named form for each element.
		/// </summary>
		public static void Unbox_GmsvEquipSubEquipment(out GmsvEquipSubEquipment x, IDecoded o)
		{
			x = new GmsvEquipSubEquipment();
			IDecoded[] z = o.UnboxArray();
			Unbox_SubSlotPlace(out x.place, z[0]);
			Unbox_ulong(out x.itemUID, z[1]);
		}

		/// <summary>
		/// Loops over the decoded elements exactly as Unbox(out GmsvEquipSubEquipment[], ...) does.
		/// A malformed element throws partway, and x is then never seen by the caller.
		/// </summary>
		public static void Unbox_GmsvEquipSubEquipment(out GmsvEquipSubEquipment[] x, IDecoded o)
		{
			IDecoded[] z = o.UnboxArray();
			x = new GmsvEquipSubEquipment[z.Length];
			for (int i = 0; i < z.Length; ++i)
				Unbox_GmsvEquipSubEquipment(out x[i], z[i]);
		}

		/// <summary>
		/// Boxes to [place, itemUID]. Swapping these two would make Unbox read the item UID through
		/// the slot-place converter.
		/// </summary>
		public static object Box(GmsvEquipSubEquipment x)
		{
			return new object[]{
				Box_SubSlotPlace(x.place)
				, Box_ulong(x.itemUID)
			};
		}

		/// <summary>
		/// Boxes element by element through Box_GmsvEquipSubEquipment. For example, two entries
		/// give an outer array holding two two-element arrays.
		/// </summary>
		public static object Box(GmsvEquipSubEquipment[] x)
		{
			return System.Linq.Enumerable.ToArray(System.Linq.Enumerable.Select(x, y =>
				Box_GmsvEquipSubEquipment(y)));
		}

		/// <summary>
		/// Gives the same [place, itemUID] array as Box(GmsvEquipSubEquipment).
		/// </summary>
		public static object Box_GmsvEquipSubEquipment(GmsvEquipSubEquipment x)
		{
			return new object[]{
				Box_SubSlotPlace(x.place)
				, Box_ulong(x.itemUID)
			};
		}

		public static object Box_GmsvEquipSubEquipment(GmsvEquipSubEquipment[] x)
		{
			return System.Linq.Enumerable.ToArray(System.Linq.Enumerable.Select(x, y =>
				Box_GmsvEquipSubEquipment(y)));
		}

		/// <summary>
		/// The layout is [type, placeA, placeB]. A three-element decoded array fills type from
		/// z[0], placeA from z[1] and placeB from z[2]. A two-element array throws when z[2] is
		/// read, after type and placeA are already set.
		/// </summary>
		public static void Unbox(out GmsvSwapSubEquipment x, IDecoded o)
		{
			x = new GmsvSwapSubEquipment();
			IDecoded[] z = o.UnboxArray();
			Unbox_e_EquipType(out x.type, z[0]);
			Unbox_SubSlotPlace(out x.placeA, z[1]);
			Unbox_SubSlotPlace(out x.placeB, z[2]);
		}

		/// <summary>
		/// Each decoded element must itself be a three-element array, since every one goes through
		/// Unbox_GmsvSwapSubEquipment.
		/// </summary>
		public static void Unbox(out GmsvSwapSubEquipment[] x, IDecoded o)
		{
			IDecoded[] z = o.UnboxArray();
			x = new GmsvSwapSubEquipment[z.Length];
			for (int i = 0; i < z.Length; ++i)
				Unbox_GmsvSwapSubEquipment(out x[i], z[i]);
		}

		/// <summary>
		/// Same index mapping as Unbox(out GmsvSwapSubEquipment, ...): type, then placeA, then
		/// placeB.
		/// </summary>
		public static void Unbox_GmsvSwapSubEquipment(out GmsvSwapSubEquipment x, IDecoded o)
		{
			x = new GmsvSwapSubEquipment();
			IDecoded[] z = o.UnboxArray();
			Unbox_e_EquipType(out x.type, z[0]);
			Unbox_SubSlotPlace(out x.placeA, z[1]);
			Unbox_SubSlotPlace(out x.placeB, z[2]);
		}

		public static void Unbox_GmsvSwapSubEquipment(out GmsvSwapSubEquipment[] x, IDecoded o)
		{
			IDecoded[] z = o.UnboxArray();
			x = new GmsvSwapSubEquipment[z.Length];
			for (int i = 0; i < z.Length; ++i)
				Unbox_GmsvSwapSubEquipment(out x[i], z[i]);
		}

		/// <summary>
		/// Field order matches the Unbox above. placeA and placeB share one converter, so
		/// exchanging them would still compile but silently swap the two slots.
		/// </summary>
		public static object Box(GmsvSwapSubEquipment x)
		{
			return new object[]{
				Box_e_EquipType(x.type)
				, Box_SubSlotPlace(x.placeA)
				, Box_SubSlotPlace(x.placeB)
			};
		}

		/// <summary>
		/// Maps each swap message to its three-element array, keeping input order.
		/// </summary>
		public static object Box(GmsvSwapSubEquipment[] x)
		{
			return System.Linq.Enumerable.ToArray(System.Linq.Enumerable.Select(x, y =>
				Box_GmsvSwapSubEquipment(y)));
		}

		/// <summary>
		/// Gives the same [type, placeA, placeB] array as Box(GmsvSwapSubEquipment).
		/// </summary>
		public static object Box_GmsvSwapSubEquipment(GmsvSwapSubEquipment x)
		{
			return new object[]{
				Box_e_EquipType(x.type)
				, Box_SubSlotPlace(x.placeA)
				, Box_SubSlotPlace(x.placeB)
			};
		}

		public static object Box_GmsvSwapSubEquipment(GmsvSwapSubEquipment[] x)
		{
			return System.Linq.Enumerable.ToArray(System.Linq.Enumerable.Select(x, y =>
				Box_GmsvSwapSubEquipment(y)));
		}

		/// <summary>
		/// Only the item UID is carried, at index 0. No slot or equip type is read for this
		/// message.
		/// </summary>
		public static void Unbox(out GmsvAutomaticallyEquipSubEquipment x, IDecoded o)
		{
			x = new GmsvAutomaticallyEquipSubEquipment();
			IDecoded[] z = o.UnboxArray();
			Unbox_ulong(out x.itemUID, z[0]);
		}

		/// <summary>
		/// Decodes a list of single-UID messages. Each element is an array of its own, not a bare
		/// UID.
		/// </summary>
		public static void Unbox(out GmsvAutomaticallyEquipSubEquipment[] x, IDecoded o)
		{
			IDecoded[] z = o.UnboxArray();
			x = new GmsvAutomaticallyEquipSubEquipment[z.Length];
			for (int i = 0; i < z.Length; ++i)
				Unbox_GmsvAutomaticallyEquipSubEquipment(out x[i], z[i]);
		}

		public static void Unbox_GmsvAutomaticallyEquipSubEquipment(out GmsvAutomaticallyEquipSubEquipment x, IDecoded o)
		{
			x = new GmsvAutomaticallyEquipSubEquipment();
			IDecoded[] z = o.UnboxArray();
			Unbox_ulong(out x.itemUID, z[0]);
		}

		public static void Unbox_GmsvAutomaticallyEquipSubEquipment(out GmsvAutomaticallyEquipSubEquipment[] x, IDecoded o)
		{
			IDecoded[] z = o.UnboxArray();
			x = new GmsvAutomaticallyEquipSubEquipment[z.Length];
			for (int i = 0; i < z.Length; ++i)
				Unbox_GmsvAutomaticallyEquipSubEquipment(out x[i], z[i]);
		}

		/// <summary>
		/// Wraps the single UID in a one-element array instead of boxing it bare, which keeps the
		/// array shape that Unbox indexes into.
		/// </summary>
		public static object Box(GmsvAutomaticallyEquipSubEquipment x)
		{
			return new object[]{
				Box_ulong(x.itemUID)
			};
		}

		public static object Box(GmsvAutomaticallyEquipSubEquipment[] x)
		{
			return System.Linq.Enumerable.ToArray(System.Linq.Enumerable.Select(x, y =>
				Box_GmsvAutomaticallyEquipSubEquipment(y)));
		}

		/// <summary>
		/// Gives the same one-element array as Box(GmsvAutomaticallyEquipSubEquipment).
		/// </summary>
		public static object Box_GmsvAutomaticallyEquipSubEquipment(GmsvAutomaticallyEquipSubEquipment x)
		{
			return new object[]{
				Box_ulong(x.itemUID)
			};
		}

		public static object Box_GmsvAutomaticallyEquipSubEquipment(GmsvAutomaticallyEquipSubEquipment[] x)
		{
			return System.Linq.Enumerable.ToArray(System.Linq.Enumerable.Select(x, y =>
				Box_GmsvAutomaticallyEquipSubEquipment(y)));
		}

		/// <summary>
		/// Three fields in order: type at 0, place at 1, itemUID at 2. This is the same order Box
		/// writes them in.
		/// </summary>
		public static void Unbox(out GmsvRemoveSubEquipment x, IDecoded o)
		{
			x = new GmsvRemoveSubEquipment();
			IDecoded[] z = o.UnboxArray();
			Unbox_e_EquipType(out x.type, z[0]);
			Unbox_SubSlotPlace(out x.place, z[1]);
			Unbox_ulong(out x.itemUID, z[2]);
		}

		/// <summary>
		/// Output length equals the decoded length, with element i decoded by
		/// Unbox_GmsvRemoveSubEquipment.
		/// </summary>
		public static void Unbox(out GmsvRemoveSubEquipment[] x, IDecoded o)
		{
			IDecoded[] z = o.UnboxArray();
			x = new GmsvRemoveSubEquipment[z.Length];
			for (int i = 0; i < z.Length; ++i)
				Unbox_GmsvRemoveSubEquipment(out x[i], z[i]);
		}

		/// <summary>
		/// Same index mapping as Unbox(out GmsvRemoveSubEquipment, ...).
		/// </summary>
		public static void Unbox_GmsvRemoveSubEquipment(out GmsvRemoveSubEquipment x, IDecoded o)
		{
			x = new GmsvRemoveSubEquipment();
			IDecoded[] z = o.UnboxArray();
			Unbox_e_EquipType(out x.type, z[0]);
			Unbox_SubSlotPlace(out x.place, z[1]);
			Unbox_ulong(out x.itemUID, z[2]);
		}

		public static void Unbox_GmsvRemoveSubEquipment(out GmsvRemoveSubEquipment[] x, IDecoded o)
		{
			IDecoded[] z = o.UnboxArray();
			x = new GmsvRemoveSubEquipment[z.Length];
			for (int i = 0; i < z.Length; ++i)
				Unbox_GmsvRemoveSubEquipment(out x[i], z[i]);
		}

		/// <summary>
		/// Boxes to [type, place, itemUID]. A change here needs the matching change in both
		/// single-value Unbox methods for this type.
		/// </summary>
		public static object Box(GmsvRemoveSubEquipment x)
		{
			return new object[]{
				Box_e_EquipType(x.type)
				, Box_SubSlotPlace(x.place)
				, Box_ulong(x.itemUID)
			};
		}

		public static object Box(GmsvRemoveSubEquipment[] x)
		{
			return System.Linq.Enumerable.ToArray(System.Linq.Enumerable.Select(x, y =>
				Box_GmsvRemoveSubEquipment(y)));
		}

		/// <summary>
		/// Gives the same three-element array as Box(GmsvRemoveSubEquipment).
		/// </summary>
		public static object Box_GmsvRemoveSubEquipment(GmsvRemoveSubEquipment x)
		{
			return new object[]{
				Box_e_EquipType(x.type)
				, Box_SubSlotPlace(x.place)
				, Box_ulong(x.itemUID)
			};
		}

		public static object Box_GmsvRemoveSubEquipment(GmsvRemoveSubEquipment[] x)
		{
			return System.Linq.Enumerable.ToArray(System.Linq.Enumerable.Select(x, y =>
				Box_GmsvRemoveSubEquipment(y)));
		}

		/// <summary>
		/// Only type is read, from index 0.
		/// </summary>
		public static void Unbox(out GmsvResultOfEquipSubEquipment x, IDecoded o)
		{
			x = new GmsvResultOfEquipSubEquipment();
			IDecoded[] z = o.UnboxArray();
			Unbox_e_EquipType(out x.type, z[0]);
		}

		public static void Unbox(out GmsvResultOfEquipSubEquipment[] x, IDecoded o)
		{
			IDecoded[] z = o.UnboxArray();
			x = new GmsvResultOfEquipSubEquipment[z.Length];
			for (int i = 0; i < z.Length; ++i)
				Unbox_GmsvResultOfEquipSubEquipment(out x[i], z[i]);
		}

		/// <summary>
		/// Same single-field decoding as Unbox(out GmsvResultOfEquipSubEquipment, ...).
		/// </summary>
		public static void Unbox_GmsvResultOfEquipSubEquipment(out GmsvResultOfEquipSubEquipment x, IDecoded o)
		{
			x = new GmsvResultOfEquipSubEquipment();
			IDecoded[] z = o.UnboxArray();
			Unbox_e_EquipType(out x.type, z[0]);
		}

		public static void Unbox_GmsvResultOfEquipSubEquipment(out GmsvResultOfEquipSubEquipment[] x, IDecoded o)
		{
			IDecoded[] z = o.UnboxArray();
			x = new GmsvResultOfEquipSubEquipment[z.Length];
			for (int i = 0; i < z.Length; ++i)
				Unbox_GmsvResultOfEquipSubEquipment(out x[i], z[i]);
		}

		/// <summary>
		/// Boxes to a one-element array holding the boxed equip type.
		/// </summary>
		public static object Box(GmsvResultOfEquipSubEquipment x)
		{
			return new object[]{
				Box_e_EquipType(x.type)
			};
		}

		public static object Box(GmsvResultOfEquipSubEquipment[] x)
		{
			return System.Linq.Enumerable.ToArray(System.Linq.Enumerable.Select(x, y =>
				Box_GmsvResultOfEquipSubEquipment(y)));
		}

		public static object Box_GmsvResultOfEquipSubEquipment(GmsvResultOfEquipSubEquipment x)
		{
			return new object[]{
				Box_e_EquipType(x.type)
			};
		}

		public static object Box_GmsvResultOfEquipSubEquipment(GmsvResultOfEquipSubEquipment[] x)
		{
			return System.Linq.Enumerable.ToArray(System.Linq.Enumerable.Select(x, y =>
				Box_GmsvResultOfEquipSubEquipment(y)));
		}

		/// <summary>
		/// This type has no fields to decode. UnboxArray is still called on o, but its result is
		/// discarded and x is only a new instance.
		/// </summary>
		public static void Unbox(out GmsvResultOfSwapSubEquipment x, IDecoded o)
		{
			x = new GmsvResultOfSwapSubEquipment();
			o.UnboxArray();
		}

		/// <summary>
		/// Each element decodes to a fresh empty result, so the output length equals the number of
		/// decoded elements.
		/// </summary>
		public static void Unbox(out GmsvResultOfSwapSubEquipment[] x, IDecoded o)
		{
			IDecoded[] z = o.UnboxArray();
			x = new GmsvResultOfSwapSubEquipment[z.Length];
			for (int i = 0; i < z.Length; ++i)
				Unbox_GmsvResultOfSwapSubEquipment(out x[i], z[i]);
		}

		/// <summary>
		/// Like Unbox(out GmsvResultOfSwapSubEquipment, ...), this reads no elements from the
		/// decoded array.
		/// </summary>
		public static void Unbox_GmsvResultOfSwapSubEquipment(out GmsvResultOfSwapSubEquipment x, IDecoded o)
		{
			x = new GmsvResultOfSwapSubEquipment();
			o.UnboxArray();
		}

		public static void Unbox_GmsvResultOfSwapSubEquipment(out GmsvResultOfSwapSubEquipment[] x, IDecoded o)
		{
			IDecoded[] z = o.UnboxArray();
			x = new GmsvResultOfSwapSubEquipment[z.Length];
			for (int i = 0; i < z.Length; ++i)
				Unbox_GmsvResultOfSwapSubEquipment(out x[i], z[i]);
		}

		/// <summary>
		/// Boxes to an empty array, the counterpart of an Unbox that reads no elements. The fields
		/// of x are not read.
		/// </summary>
		public static object Box(GmsvResultOfSwapSubEquipment x)
		{
			return new object[0];
		}

		/// <summary>
		/// Each element becomes its own empty array. For example, an input of three gives an outer
		/// array of three empty arrays.
		/// </summary>
		public static object Box(GmsvResultOfSwapSubEquipment[] x)
		{
			return System.Linq.Enumerable.ToArray(System.Linq.Enumerable.Select(x, y =>
				Box_GmsvResultOfSwapSubEquipment(y)));
		}

		public static object Box_GmsvResultOfSwapSubEquipment(GmsvResultOfSwapSubEquipment x)
		{
			return new object[0];
		}

		public static object Box_GmsvResultOfSwapSubEquipment(GmsvResultOfSwapSubEquipment[] x)
		{
			return System.Linq.Enumerable.ToArray(System.Linq.Enumerable.Select(x, y =>
				Box_GmsvResultOfSwapSubEquipment(y)));
		}

		/// <summary>
		/// Like the swap result, this has no fields. The decoded array is fetched and discarded.
		/// </summary>
		public static void Unbox(out GmsvResultOfRemoveSubEquipment x, IDecoded o)
		{
			x = new GmsvResultOfRemoveSubEquipment();
			o.UnboxArray();
		}

		/// <summary>
		/// The output length equals the decoded length, and every slot holds a new empty instance.
		/// </summary>
		public static void Unbox(out GmsvResultOfRemoveSubEquipment[] x, IDecoded o)
		{
			IDecoded[] z = o.UnboxArray();
			x = new GmsvResultOfRemoveSubEquipment[z.Length];
			for (int i = 0; i < z.Length; ++i)
				Unbox_GmsvResultOfRemoveSubEquipment(out x[i], z[i]);
		}

		public static void Unbox_GmsvResultOfRemoveSubEquipment(out GmsvResultOfRemoveSubEquipment x, IDecoded o)
		{
			x = new GmsvResultOfRemoveSubEquipment();
			o.UnboxArray();
		}

		public static void Unbox_GmsvResultOfRemoveSubEquipment(out GmsvResultOfRemoveSubEquipment[] x, IDecoded o)
		{
			IDecoded[] z = o.UnboxArray();
			x = new GmsvResultOfRemoveSubEquipment[z.Length];
			for (int i = 0; i < z.Length; ++i)
				Unbox_GmsvResultOfRemoveSubEquipment(out x[i], z[i]);
		}

		/// <summary>
		/// Boxes to an empty array regardless of x.
		/// </summary>
		public static object Box(GmsvResultOfRemoveSubEquipment x)
		{
			return new object[0];
		}

		/// <summary>
		/// Gives one empty inner array per input element, keeping the count.
		/// </summary>
		public static object Box(GmsvResultOfRemoveSubEquipment[] x)
		{
			return System.Linq.Enumerable.ToArray(System.Linq.Enumerable.Select(x, y =>
				Box_GmsvResultOfRemoveSubEquipment(y)));
		}

		public static object Box_GmsvResultOfRemoveSubEquipment(GmsvResultOfRemoveSubEquipment x)
		{
			return new object[0];
		}

		public static object Box_GmsvResultOfRemoveSubEquipment(GmsvResultOfRemoveSubEquipment[] x)
		{
			return System.Linq.Enumerable.ToArray(System.Linq.Enumerable.Select(x, y =>
				Box_GmsvResultOfRemoveSubEquipment(y)));
		}

		/// <summary>
		/// Reads unlockedList from index 0 and alreadyAnimatingList from index 1. Each goes through
		/// the Unbox_SubSlotPlace overload chosen by that field's declared type.
		/// </summary>
		public static void Unbox(out GmsvUnlockedSlotList x, IDecoded o)
		{
			x = new GmsvUnlockedSlotList();
			IDecoded[] z = o.UnboxArray();
			Unbox_SubSlotPlace(out x.unlockedList, z[0]);
			Unbox_SubSlotPlace(out x.alreadyAnimatingList, z[1]);
		}

		/// <summary>
		/// Decodes each element as a two-element array through Unbox_GmsvUnlockedSlotList.
		/// </summary>
		public static void Unbox(out GmsvUnlockedSlotList[] x, IDecoded o)
		{
			IDecoded[] z = o.UnboxArray();
			x = new GmsvUnlockedSlotList[z.Length];
			for (int i = 0; i < z.Length; ++i)
				Unbox_GmsvUnlockedSlotList(out x[i], z[i]);
		}

		/// <summary>
		/// Same two-index mapping as Unbox(out GmsvUnlockedSlotList, ...).
		/// </summary>
		public static void Unbox_GmsvUnlockedSlotList(out GmsvUnlockedSlotList x, IDecoded o)
		{
			x = new GmsvUnlockedSlotList();
			IDecoded[] z = o.UnboxArray();
			Unbox_SubSlotPlace(out x.unlockedList, z[0]);
			Unbox_SubSlotPlace(out x.alreadyAnimatingList, z[1]);
		}

		public static void Unbox_GmsvUnlockedSlotList(out GmsvUnlockedSlotList[] x, IDecoded o)
		{
			IDecoded[] z = o.UnboxArray();
			x = new GmsvUnlockedSlotList[z.Length];
			for (int i = 0; i < z.Length; ++i)
				Unbox_GmsvUnlockedSlotList(out x[i], z[i]);
		}

		/// <summary>
		/// The order [unlockedList, alreadyAnimatingList] must stay in step with Unbox, which reads
		/// them back by position.
		/// </summary>
		public static object Box(GmsvUnlockedSlotList x)
		{
			return new object[]{
				Box_SubSlotPlace(x.unlockedList)
				, Box_SubSlotPlace(x.alreadyAnimatingList)
			};
		}

		public static object Box(GmsvUnlockedSlotList[] x)
		{
			return System.Linq.Enumerable.ToArray(System.Linq.Enumerable.Select(x, y =>
				Box_GmsvUnlockedSlotList(y)));
		}

		/// <summary>
		/// Gives the same two-element array as Box(GmsvUnlockedSlotList).
		/// </summary>
		public static object Box_GmsvUnlockedSlotList(GmsvUnlockedSlotList x)
		{
			return new object[]{
				Box_SubSlotPlace(x.unlockedList)
				, Box_SubSlotPlace(x.alreadyAnimatingList)
			};
		}

		public static object Box_GmsvUnlockedSlotList(GmsvUnlockedSlotList[] x)
		{
			return System.Linq.Enumerable.ToArray(System.Linq.Enumerable.Select(x, y =>
				Box_GmsvUnlockedSlotList(y)));
		}

		/// <summary>
		/// This message carries no fields. Only the UnboxArray call on o is made, and its result
		/// goes unused.
		/// </summary>
		public static void Unbox(out GmsvCompleteUnlock x, IDecoded o)
		{
			x = new GmsvCompleteUnlock();
			o.UnboxArray();
		}

		/// <summary>
		/// Produces one new empty instance per decoded element.
		/// </summary>
		public static void Unbox(out GmsvCompleteUnlock[] x, IDecoded o)
		{
			IDecoded[] z = o.UnboxArray();
			x = new GmsvCompleteUnlock[z.Length];
			for (int i = 0; i < z.Length; ++i)
				Unbox_GmsvCompleteUnlock(out x[i], z[i]);
		}

		public static void Unbox_GmsvCompleteUnlock(out GmsvCompleteUnlock x, IDecoded o)
		{
			x = new GmsvCompleteUnlock();
			o.UnboxArray();
		}

		public static void Unbox_GmsvCompleteUnlock(out GmsvCompleteUnlock[] x, IDecoded o)
		{
			IDecoded[] z = o.UnboxArray();
			x = new GmsvCompleteUnlock[z.Length];
			for (int i = 0; i < z.Length; ++i)
				Unbox_GmsvCompleteUnlock(out x[i], z[i]);
		}

		/// <summary>
		/// Boxes to an empty array, matching an Unbox that reads nothing.
		/// </summary>
		public static object Box(GmsvCompleteUnlock x)
		{
			return new object[0];
		}

		/// <summary>
		/// Keeps the element count: n inputs give n empty inner arrays.
		/// </summary>
		public static object Box(GmsvCompleteUnlock[] x)
		{
			return System.Linq.Enumerable.ToArray(System.Linq.Enumerable.Select(x, y =>
				Box_GmsvCompleteUnlock(y)));
		}

		public static object Box_GmsvCompleteUnlock(GmsvCompleteUnlock x)
		{
			return new object[0];
		}

		public static object Box_GmsvCompleteUnlock(GmsvCompleteUnlock[] x)
		{
			return System.Linq.Enumerable.ToArray(System.Linq.Enumerable.Select(x, y =>
				Box_GmsvCompleteUnlock(y)));
		}

		/// <summary>
		/// Reads the equip type at 0, the item data at 1 and the effectively flag at 2. item data
		/// goes through the t_ItemData converter, so its own layout is nested inside slot 1.
		/// </summary>
		public static void Unbox(out DressingData x, IDecoded o)
		{
			x = new DressingData();
			IDecoded[] z = o.UnboxArray();
			Unbox_e_EquipType(out x.type, z[0]);
			Unbox_t_ItemData(out x.itemData, z[1]);
			Unbox_bool(out x.effectively, z[2]);
		}

		/// <summary>
		/// Decodes each element as a three-element dressing array.
		/// </summary>
		public static void Unbox(out DressingData[] x, IDecoded o)
		{
			IDecoded[] z = o.UnboxArray();
			x = new DressingData[z.Length];
			for (int i = 0; i < z.Length; ++i)
				Unbox_DressingData(out x[i], z[i]);
		}

		/// <summary>
		/// Same mapping as Unbox(out DressingData, ...). Unbox_GmsvSyncDressingData reaches this
		/// helper for its dressings field.
		/// </summary>
		public static void Unbox_DressingData(out DressingData x, IDecoded o)
		{
			x = new DressingData();
			IDecoded[] z = o.UnboxArray();
			Unbox_e_EquipType(out x.type, z[0]);
			Unbox_t_ItemData(out x.itemData, z[1]);
			Unbox_bool(out x.effectively, z[2]);
		}

		public static void Unbox_DressingData(out DressingData[] x, IDecoded o)
		{
			IDecoded[] z = o.UnboxArray();
			x = new DressingData[z.Length];
			for (int i = 0; i < z.Length; ++i)
				Unbox_DressingData(out x[i], z[i]);
		}

		/// <summary>
		/// Boxes to [type, itemData, effectively], with itemData itself boxed as a nested value.
		/// </summary>
		public static object Box(DressingData x)
		{
			return new object[]{
				Box_e_EquipType(x.type)
				, Box_t_ItemData(x.itemData)
				, Box_bool(x.effectively)
			};
		}

		/// <summary>
		/// Maps each dressing to its three-element array in input order.
		/// </summary>
		public static object Box(DressingData[] x)
		{
			return System.Linq.Enumerable.ToArray(System.Linq.Enumerable.Select(x, y =>
				Box_DressingData(y)));
		}

		/// <summary>
		/// Gives the same array as Box(DressingData). Box_GmsvSyncDressingData uses this name for
		/// its dressings field.
		/// </summary>
		public static object Box_DressingData(DressingData x)
		{
			return new object[]{
				Box_e_EquipType(x.type)
				, Box_t_ItemData(x.itemData)
				, Box_bool(x.effectively)
			};
		}

		public static object Box_DressingData(DressingData[] x)
		{
			return System.Linq.Enumerable.ToArray(System.Linq.Enumerable.Select(x, y =>
				Box_DressingData(y)));
		}

		/// <summary>
		/// Reads dressings from index 0 through Unbox_DressingData, whose overload is picked by the
		/// field's declared type.
		/// </summary>
		public static void Unbox(out GmsvSyncDressingData x, IDecoded o)
		{
			x = new GmsvSyncDressingData();
			IDecoded[] z = o.UnboxArray();
			Unbox_DressingData(out x.dressings, z[0]);
		}

		/// <summary>
		/// Each decoded element must be a one-element array wrapping the dressings value.
		/// </summary>
		public static void Unbox(out GmsvSyncDressingData[] x, IDecoded o)
		{
			IDecoded[] z = o.UnboxArray();
			x = new GmsvSyncDressingData[z.Length];
			for (int i = 0; i < z.Length; ++i)
				Unbox_GmsvSyncDressingData(out x[i], z[i]);
		}

		public static void Unbox_GmsvSyncDressingData(out GmsvSyncDressingData x, IDecoded o)
		{
			x = new GmsvSyncDressingData();
			IDecoded[] z = o.UnboxArray();
			Unbox_DressingData(out x.dressings, z[0]);
		}

		public static void Unbox_GmsvSyncDressingData(out GmsvSyncDressingData[] x, IDecoded o)
		{
			IDecoded[] z = o.UnboxArray();
			x = new GmsvSyncDressingData[z.Length];
			for (int i = 0; i < z.Length; ++i)
				Unbox_GmsvSyncDressingData(out x[i], z[i]);
		}

		/// <summary>
		/// The boxed dressings sit in slot 0 of a one-element array, so the whole dressing
		/// structure is nested one level below the message.
		/// </summary>
		public static object Box(GmsvSyncDressingData x)
		{
			return new object[]{
				Box_DressingData(x.dressings)
			};
		}

		/// <summary>
		/// Boxes each sync message through Box_GmsvSyncDressingData, keeping order.
		/// </summary>
		public static object Box(GmsvSyncDressingData[] x)
		{
			return System.Linq.Enumerable.ToArray(System.Linq.Enumerable.Select(x, y =>
				Box_GmsvSyncDressingData(y)));
		}

		public static object Box_GmsvSyncDressingData(GmsvSyncDressingData x)
		{
			return new object[]{
				Box_DressingData(x.dressings)
			};
		}

		public static object Box_GmsvSyncDressingData(GmsvSyncDressingData[] x)
		{
			return System.Linq.Enumerable.ToArray(System.Linq.Enumerable.Select(x, y =>
				Box_GmsvSyncDressingData(y)));
		}

		/// <summary>
		/// Reads type at index 0 and itemUID at index 1, the order Box writes them in.
		/// </summary>
		public static void Unbox(out GmsvRequestToEquipDressingBySlot x, IDecoded o)
		{
			x = new GmsvRequestToEquipDressingBySlot();
			IDecoded[] z = o.UnboxArray();
			Unbox_e_EquipType(out x.type, z[0]);
			Unbox_ulong(out x.itemUID, z[1]);
		}

		/// <summary>
		/// Decodes each element as a two-element [type, itemUID] array.
		/// </summary>
		public static void Unbox(out GmsvRequestToEquipDressingBySlot[] x, IDecoded o)
		{
			IDecoded[] z = o.UnboxArray();
			x = new GmsvRequestToEquipDressingBySlot[z.Length];
			for (int i = 0; i < z.Length; ++i)
				Unbox_GmsvRequestToEquipDressingBySlot(out x[i], z[i]);
		}

		public static void Unbox_GmsvRequestToEquipDressingBySlot(out GmsvRequestToEquipDressingBySlot x, IDecoded o)
		{
			x = new GmsvRequestToEquipDressingBySlot();
			IDecoded[] z = o.UnboxArray();
			Unbox_e_EquipType(out x.type, z[0]);
			Unbox_ulong(out x.itemUID, z[1]);
		}

		public static void Unbox_GmsvRequestToEquipDressingBySlot(out GmsvRequestToEquipDressingBySlot[] x, IDecoded o)
		{
			IDecoded[] z = o.UnboxArray();
			x = new GmsvRequestToEquipDressingBySlot[z.Length];
			for (int i = 0; i < z.Length; ++i)
				Unbox_GmsvRequestToEquipDressingBySlot(out x[i], z[i]);
		}

		/// <summary>
		/// Boxes to [type, itemUID]. Reordering would pass the UID through the equip-type converter
		/// on decode.
		/// </summary>
		public static object Box(GmsvRequestToEquipDressingBySlot x)
		{
			return new object[]{
				Box_e_EquipType(x.type)
				, Box_ulong(x.itemUID)
			};
		}

		public static object Box(GmsvRequestToEquipDressingBySlot[] x)
		{
			return System.Linq.Enumerable.ToArray(System.Linq.Enumerable.Select(x, y =>
				Box_GmsvRequestToEquipDressingBySlot(y)));
		}

		/// <summary>
		/// Gives the same two-element array as Box(GmsvRequestToEquipDressingBySlot).
		/// </summary>
		public static object Box_GmsvRequestToEquipDressingBySlot(GmsvRequestToEquipDressingBySlot x)
		{
			return new object[]{
				Box_e_EquipType(x.type)
				, Box_ulong(x.itemUID)
			};
		}
	}
}
