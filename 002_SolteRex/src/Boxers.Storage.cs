/*
 * Turns storage records into nested object arrays for the MessagePack encoder and rebuilds them
 * from an IDecoded. A record becomes an object[] whose elements are its fields boxed by position,
 * and a record array becomes an object[] of those. Unbox reads the array header and then each
 * field by index, in order. The two field-less records box as empty arrays. StorageOwner nests a
 * CharacterUID box with a string and an int. GmsvShowableCharacterStorageOfAccount wraps its
 * owners in a one-element array, so its reader depends on StorageOwner's.
 */
using System.Linq;

namespace SolteRex
{
	/// <summary>
	/// Boxers of the storage types that had none; the wire order is the order the classes declare
	/// their fields in (StorageOwner: cuid, name, charSlotNo; the showable list: owners).
	/// </summary>
	public static partial class Boxers
	{
		/// <summary>
		/// Boxes as an empty object[] whatever the instance holds, so n items in the array form
		/// give n empty arrays.
		/// </summary>
		public static object Box(SlotKind x) { return new object[] { }; }
		public static object Box(SlotKind[] x) { return x.Select(y => Box_SlotKind(y)).ToArray(); }
		public static object Box_SlotKind(SlotKind x) { return new object[] { }; }
		public static object Box_SlotKind(SlotKind[] x) { return x.Select(y => Box_SlotKind(y)).ToArray(); }
		/// <summary>
		/// Returns a new SlotKind with its defaults. The UnboxArray call consumes this value's
		/// array header, so the decoder has moved past it before the caller reads the next sibling.
		/// </summary>
		public static void Unbox(out SlotKind x, IDecoded o) { x = new SlotKind(); var a = o.UnboxArray(); }
		/// <summary>
		/// Sizes x from the wire length, then fills each slot by position. out x[i] writes straight
		/// into the array element, so a 3-element wire array gives three new SlotKind instances.
		/// </summary>
		public static void Unbox(out SlotKind[] x, IDecoded o) { var a = o.UnboxArray(); x = new SlotKind[a.Length]; for (var i = 0; i < a.Length; i++) Unbox_SlotKind(out x[i], a[i]); }
		public static void Unbox_SlotKind(out SlotKind x, IDecoded o) { x = new SlotKind(); var a = o.UnboxArray(); }
		public static void Unbox_SlotKind(out SlotKind[] x, IDecoded o) { var a = o.UnboxArray(); x = new SlotKind[a.Length]; for (var i = 0; i < a.Length; i++) Unbox_SlotKind(out x[i], a[i]); }

		/// <summary>
		/// Same empty shape as SlotKind: no field goes on the wire, and each Unbox below returns a
		/// fresh instance after reading the empty array's header.
		/// </summary>
		public static object Box(GmsvRequestVisitableCharacterStorage x) { return new object[] { }; }
		public static object Box(GmsvRequestVisitableCharacterStorage[] x) { return x.Select(y => Box_GmsvRequestVisitableCharacterStorage(y)).ToArray(); }
		public static object Box_GmsvRequestVisitableCharacterStorage(GmsvRequestVisitableCharacterStorage x) { return new object[] { }; }
		public static object Box_GmsvRequestVisitableCharacterStorage(GmsvRequestVisitableCharacterStorage[] x) { return x.Select(y => Box_GmsvRequestVisitableCharacterStorage(y)).ToArray(); }
		public static void Unbox(out GmsvRequestVisitableCharacterStorage x, IDecoded o) { x = new GmsvRequestVisitableCharacterStorage(); var a = o.UnboxArray(); }
		public static void Unbox(out GmsvRequestVisitableCharacterStorage[] x, IDecoded o) { var a = o.UnboxArray(); x = new GmsvRequestVisitableCharacterStorage[a.Length]; for (var i = 0; i < a.Length; i++) Unbox_GmsvRequestVisitableCharacterStorage(out x[i], a[i]); }
		public static void Unbox_GmsvRequestVisitableCharacterStorage(out GmsvRequestVisitableCharacterStorage x, IDecoded o) { x = new GmsvRequestVisitableCharacterStorage(); var a = o.UnboxArray(); }
		public static void Unbox_GmsvRequestVisitableCharacterStorage(out GmsvRequestVisitableCharacterStorage[] x, IDecoded o) { var a = o.UnboxArray(); x = new GmsvRequestVisitableCharacterStorage[a.Length]; for (var i = 0; i < a.Length; i++) Unbox_GmsvRequestVisitableCharacterStorage(out x[i], a[i]); }

		/// <summary>
		/// Field order is cuid, name, charSlotNo at positions 0, 1 and 2; e.g. a charSlotNo of 2
		/// ends up as a boxed int 2 in the third element. A null x throws NullReferenceException at
		/// x.cuid.
		/// </summary>
		public static object Box(StorageOwner x) { return new object[] { Box_CharacterUID(x.cuid), Box_string(x.name), Box_int(x.charSlotNo) }; }
		public static object Box(StorageOwner[] x) { return x.Select(y => Box_StorageOwner(y)).ToArray(); }
		public static object Box_StorageOwner(StorageOwner x) { return new object[] { Box_CharacterUID(x.cuid), Box_string(x.name), Box_int(x.charSlotNo) }; }
		public static object Box_StorageOwner(StorageOwner[] x) { return x.Select(y => Box_StorageOwner(y)).ToArray(); }
		/// <summary>
		/// Reads positions 0, 1 and 2 in that order, as the on-demand decoder needs. A wire array
		/// with fewer than three elements throws IndexOutOfRangeException at the first missing
		/// index. Any change to the field order must be made in Box and Unbox together.
		/// </summary>
		public static void Unbox(out StorageOwner x, IDecoded o) { x = new StorageOwner(); var a = o.UnboxArray(); Unbox_CharacterUID(out x.cuid, a[0]); Unbox_string(out x.name, a[1]); Unbox_int(out x.charSlotNo, a[2]); }
		public static void Unbox(out StorageOwner[] x, IDecoded o) { var a = o.UnboxArray(); x = new StorageOwner[a.Length]; for (var i = 0; i < a.Length; i++) Unbox_StorageOwner(out x[i], a[i]); }
		public static void Unbox_StorageOwner(out StorageOwner x, IDecoded o) { x = new StorageOwner(); var a = o.UnboxArray(); Unbox_CharacterUID(out x.cuid, a[0]); Unbox_string(out x.name, a[1]); Unbox_int(out x.charSlotNo, a[2]); }
		public static void Unbox_StorageOwner(out StorageOwner[] x, IDecoded o) { var a = o.UnboxArray(); x = new StorageOwner[a.Length]; for (var i = 0; i < a.Length; i++) Unbox_StorageOwner(out x[i], a[i]); }

		/// <summary>
		/// owners is boxed by the Box_StorageOwner overload that matches its type and becomes the
		/// only element of a one-element outer array.
		/// </summary>
		public static object Box(GmsvShowableCharacterStorageOfAccount x) { return new object[] { Box_StorageOwner(x.owners) }; }
		public static object Box(GmsvShowableCharacterStorageOfAccount[] x) { return x.Select(y => Box_GmsvShowableCharacterStorageOfAccount(y)).ToArray(); }
		public static object Box_GmsvShowableCharacterStorageOfAccount(GmsvShowableCharacterStorageOfAccount x) { return new object[] { Box_StorageOwner(x.owners) }; }
		public static object Box_GmsvShowableCharacterStorageOfAccount(GmsvShowableCharacterStorageOfAccount[] x) { return x.Select(y => Box_GmsvShowableCharacterStorageOfAccount(y)).ToArray(); }
		/// <summary>
		/// Reads the outer header, then hands a[0] to Unbox_StorageOwner to fill owners. An empty
		/// outer array throws IndexOutOfRangeException before owners is set.
		/// </summary>
		public static void Unbox(out GmsvShowableCharacterStorageOfAccount x, IDecoded o) { x = new GmsvShowableCharacterStorageOfAccount(); var a = o.UnboxArray(); Unbox_StorageOwner(out x.owners, a[0]); }
		public static void Unbox(out GmsvShowableCharacterStorageOfAccount[] x, IDecoded o) { var a = o.UnboxArray(); x = new GmsvShowableCharacterStorageOfAccount[a.Length]; for (var i = 0; i < a.Length; i++) Unbox_GmsvShowableCharacterStorageOfAccount(out x[i], a[i]); }
		public static void Unbox_GmsvShowableCharacterStorageOfAccount(out GmsvShowableCharacterStorageOfAccount x, IDecoded o) { x = new GmsvShowableCharacterStorageOfAccount(); var a = o.UnboxArray(); Unbox_StorageOwner(out x.owners, a[0]); }
		/// <summary>
		/// In the array form, each element is its own one-element wrapper, decoded in index order.
		/// </summary>
		public static void Unbox_GmsvShowableCharacterStorageOfAccount(out GmsvShowableCharacterStorageOfAccount[] x, IDecoded o) { var a = o.UnboxArray(); x = new GmsvShowableCharacterStorageOfAccount[a.Length]; for (var i = 0; i < a.Length; i++) Unbox_GmsvShowableCharacterStorageOfAccount(out x[i], a[i]); }
	}
}
