/*
 * Converts gem messages, equipment sockets and slots, and commodity records to and from a
 * positional array form. Each Unbox overload reads an IDecoded as an array and assigns fields by
 * fixed index, and each Box overload builds an object[] with the same fields in the same order.
 * Array overloads map element by element through the single-record methods. Most record types have
 * a plain overload (Unbox/Box) and a type-suffixed one (Unbox_X/Box_X) with the same body. Nested
 * values are converted by other Box_/Unbox_ helpers of this partial class, so the index order here
 * is the layout both directions must agree on.
 */
using System.Linq;
namespace SolteRex {
	public static partial class Boxers {
		/// <summary>
		/// Maps each element through the single-record Box_GmsvRequestGems, so the result has the
		/// same length as the input. A null array makes Enumerable.Select throw
		/// ArgumentNullException.
		/// </summary>
		public static object Box_GmsvRequestGems(GmsvRequestGems[] x) {
			return x.Select(y => Box_GmsvRequestGems(y)).ToArray();
		}
		/// <summary>
		/// A new instance is assigned first so the out parameter is definitely assigned before its
		/// field is passed on as another out argument. Only index 0 is read (gemNums), matching the
		/// single entry Box writes. Any further elements are ignored.
		/// </summary>
		public static void Unbox(out GmsvGems x, IDecoded o) {
			x = new GmsvGems();
			var a = o.UnboxArray();
			Unbox_GemNum(out x.gemNums, a[0]);
		}
		/// <summary>
		/// Sizes the result from the decoded array's length and fills each slot in place through
		/// out x[i]. A zero-length decoded array yields an empty GmsvGems[].
		/// </summary>
		public static void Unbox(out GmsvGems[] x, IDecoded o) {
			var a = o.UnboxArray(); x = new GmsvGems[a.Length];
			for(int i=0; i<a.Length; i++) Unbox_GmsvGems(out x[i], a[i]);
		}
		/// <summary>
		/// Same body as the Unbox(out GmsvGems, …) overload. A change to the field layout has to be
		/// made in both, and in both Box methods.
		/// </summary>
		public static void Unbox_GmsvGems(out GmsvGems x, IDecoded o) {
			x = new GmsvGems();
			var a = o.UnboxArray();
			Unbox_GemNum(out x.gemNums, a[0]);
		}
		public static void Unbox_GmsvGems(out GmsvGems[] x, IDecoded o) {
			var a = o.UnboxArray(); x = new GmsvGems[a.Length];
			for(int i=0; i<a.Length; i++) Unbox_GmsvGems(out x[i], a[i]);
		}
		/// <summary>
		/// One-element object[] whose position 0 must stay in step with a[0] in both unbox methods.
		/// </summary>
		public static object Box(GmsvGems x) {
			return new object[] {
				Box_GemNum(x.gemNums)
			};
		}
		/// <summary>
		/// Delegates to Box_GmsvGems, not to this class's Box(GmsvGems). An edit to only the plain
		/// single-record overload would therefore not reach arrays.
		/// </summary>
		public static object Box(GmsvGems[] x) {
			return x.Select(y => Box_GmsvGems(y)).ToArray();
		}
		public static object Box_GmsvGems(GmsvGems x) {
			return new object[] {
				Box_GemNum(x.gemNums)
			};
		}
		public static object Box_GmsvGems(GmsvGems[] x) {
			return x.Select(y => Box_GmsvGems(y)).ToArray();
		}
		/// <summary>
		/// Layout is itemUid at 0, gemId at 1 and socketNo at 2, each converted by its own typed
		/// helper. The decoded array must have at least three elements.
		/// </summary>
		public static void Unbox(out GmsvAttachGem x, IDecoded o) {
			x = new GmsvAttachGem();
			var a = o.UnboxArray();
			Unbox_ulong(out x.itemUid, a[0]);
			Unbox_GemId(out x.gemId, a[1]);
			Unbox_byte(out x.socketNo, a[2]);
		}
		public static void Unbox(out GmsvAttachGem[] x, IDecoded o) {
			var a = o.UnboxArray(); x = new GmsvAttachGem[a.Length];
			for(int i=0; i<a.Length; i++) Unbox_GmsvAttachGem(out x[i], a[i]);
		}
		public static void Unbox_GmsvAttachGem(out GmsvAttachGem x, IDecoded o) {
			x = new GmsvAttachGem();
			var a = o.UnboxArray();
			Unbox_ulong(out x.itemUid, a[0]);
			Unbox_GemId(out x.gemId, a[1]);
			Unbox_byte(out x.socketNo, a[2]);
		}
		public static void Unbox_GmsvAttachGem(out GmsvAttachGem[] x, IDecoded o) {
			var a = o.UnboxArray(); x = new GmsvAttachGem[a.Length];
			for(int i=0; i<a.Length; i++) Unbox_GmsvAttachGem(out x[i], a[i]);
		}
		/// <summary>
		/// Builds an object[3] in the same order the unbox methods read it. Keep the three
		/// positions aligned with a[0]..a[2] there.
		/// </summary>
		public static object Box(GmsvAttachGem x) {
			return new object[] {
				Box_ulong(x.itemUid)
				,
				Box_GemId(x.gemId)
				,
				Box_byte(x.socketNo)
			};
		}
		/// <summary>
		/// For an input of two records this yields an object[2] whose elements are each an
		/// object[3].
		/// </summary>
		public static object Box(GmsvAttachGem[] x) {
			return x.Select(y => Box_GmsvAttachGem(y)).ToArray();
		}
		public static object Box_GmsvAttachGem(GmsvAttachGem x) {
			return new object[] {
				Box_ulong(x.itemUid)
				,
				Box_GemId(x.gemId)
				,
				Box_byte(x.socketNo)
			};
		}
		public static object Box_GmsvAttachGem(GmsvAttachGem[] x) {
			return x.Select(y => Box_GmsvAttachGem(y)).ToArray();
		}
		/// <summary>
		/// result goes at index 0 and socket at index 1. GemSocket conversion is left to
		/// Unbox_GemSocket.
		/// </summary>
		public static void Unbox(out GmsvAttachGemResult x, IDecoded o) {
			x = new GmsvAttachGemResult();
			var a = o.UnboxArray();
			Unbox_e_GemAttachResult(out x.result, a[0]);
			Unbox_GemSocket(out x.socket, a[1]);
		}
		public static void Unbox(out GmsvAttachGemResult[] x, IDecoded o) {
			var a = o.UnboxArray(); x = new GmsvAttachGemResult[a.Length];
			for(int i=0; i<a.Length; i++) Unbox_GmsvAttachGemResult(out x[i], a[i]);
		}
		public static void Unbox_GmsvAttachGemResult(out GmsvAttachGemResult x, IDecoded o) {
			x = new GmsvAttachGemResult();
			var a = o.UnboxArray();
			Unbox_e_GemAttachResult(out x.result, a[0]);
			Unbox_GemSocket(out x.socket, a[1]);
		}
		public static void Unbox_GmsvAttachGemResult(out GmsvAttachGemResult[] x, IDecoded o) {
			var a = o.UnboxArray(); x = new GmsvAttachGemResult[a.Length];
			for(int i=0; i<a.Length; i++) Unbox_GmsvAttachGemResult(out x[i], a[i]);
		}
		public static object Box(GmsvAttachGemResult x) {
			return new object[] {
				Box_e_GemAttachResult(x.result)
				,
				Box_GemSocket(x.socket)
			};
		}
		public static object Box(GmsvAttachGemResult[] x) {
			return x.Select(y => Box_GmsvAttachGemResult(y)).ToArray();
		}
		public static object Box_GmsvAttachGemResult(GmsvAttachGemResult x) {
			return new object[] {
				Box_e_GemAttachResult(x.result)
				,
				Box_GemSocket(x.socket)
			};
		}
		public static object Box_GmsvAttachGemResult(GmsvAttachGemResult[] x) {
			return x.Select(y => Box_GmsvAttachGemResult(y)).ToArray();
		}
		/// <summary>
		/// Both fields are ulong, so reading them in the wrong order would convert without
		/// complaint. It would silently swap itemUid and bonusEffectUid.
		/// </summary>
		public static void Unbox(out GmsvDetachGem x, IDecoded o) {
			x = new GmsvDetachGem();
			var a = o.UnboxArray();
			Unbox_ulong(out x.itemUid, a[0]);
			Unbox_ulong(out x.bonusEffectUid, a[1]);
		}
		public static void Unbox(out GmsvDetachGem[] x, IDecoded o) {
			var a = o.UnboxArray(); x = new GmsvDetachGem[a.Length];
			for(int i=0; i<a.Length; i++) Unbox_GmsvDetachGem(out x[i], a[i]);
		}
		public static void Unbox_GmsvDetachGem(out GmsvDetachGem x, IDecoded o) {
			x = new GmsvDetachGem();
			var a = o.UnboxArray();
			Unbox_ulong(out x.itemUid, a[0]);
			Unbox_ulong(out x.bonusEffectUid, a[1]);
		}
		public static void Unbox_GmsvDetachGem(out GmsvDetachGem[] x, IDecoded o) {
			var a = o.UnboxArray(); x = new GmsvDetachGem[a.Length];
			for(int i=0; i<a.Length; i++) Unbox_GmsvDetachGem(out x[i], a[i]);
		}
		/// <summary>
		/// Order must match the unbox side: itemUid first, then bonusEffectUid. A swap here is not
		/// caught by any type check.
		/// </summary>
		public static object Box(GmsvDetachGem x) {
			return new object[] {
				Box_ulong(x.itemUid)
				,
				Box_ulong(x.bonusEffectUid)
			};
		}
		public static object Box(GmsvDetachGem[] x) {
			return x.Select(y => Box_GmsvDetachGem(y)).ToArray();
		}
		public static object Box_GmsvDetachGem(GmsvDetachGem x) {
			return new object[] {
				Box_ulong(x.itemUid)
				,
				Box_ulong(x.bonusEffectUid)
			};
		}
		public static object Box_GmsvDetachGem(GmsvDetachGem[] x) {
			return x.Select(y => Box_GmsvDetachGem(y)).ToArray();
		}
		/// <summary>
		/// The result code takes index 0. This shifts itemUid and bonusEffectUid to 1 and 2, one
		/// place later than in GmsvDetachGem.
		/// </summary>
		public static void Unbox(out GmsvDetachGemResult x, IDecoded o) {
			x = new GmsvDetachGemResult();
			var a = o.UnboxArray();
			Unbox_e_GemDetachResult(out x.result, a[0]);
			Unbox_ulong(out x.itemUid, a[1]);
			Unbox_ulong(out x.bonusEffectUid, a[2]);
		}
		public static void Unbox(out GmsvDetachGemResult[] x, IDecoded o) {
			var a = o.UnboxArray(); x = new GmsvDetachGemResult[a.Length];
			for(int i=0; i<a.Length; i++) Unbox_GmsvDetachGemResult(out x[i], a[i]);
		}
		public static void Unbox_GmsvDetachGemResult(out GmsvDetachGemResult x, IDecoded o) {
			x = new GmsvDetachGemResult();
			var a = o.UnboxArray();
			Unbox_e_GemDetachResult(out x.result, a[0]);
			Unbox_ulong(out x.itemUid, a[1]);
			Unbox_ulong(out x.bonusEffectUid, a[2]);
		}
		public static void Unbox_GmsvDetachGemResult(out GmsvDetachGemResult[] x, IDecoded o) {
			var a = o.UnboxArray(); x = new GmsvDetachGemResult[a.Length];
			for(int i=0; i<a.Length; i++) Unbox_GmsvDetachGemResult(out x[i], a[i]);
		}
		/// <summary>
		/// Three positions: result, itemUid, bonusEffectUid. They mirror a[0]..a[2] in the unbox
		/// methods.
		/// </summary>
		public static object Box(GmsvDetachGemResult x) {
			return new object[] {
				Box_e_GemDetachResult(x.result)
				,
				Box_ulong(x.itemUid)
				,
				Box_ulong(x.bonusEffectUid)
			};
		}
		public static object Box(GmsvDetachGemResult[] x) {
			return x.Select(y => Box_GmsvDetachGemResult(y)).ToArray();
		}
		public static object Box_GmsvDetachGemResult(GmsvDetachGemResult x) {
			return new object[] {
				Box_e_GemDetachResult(x.result)
				,
				Box_ulong(x.itemUid)
				,
				Box_ulong(x.bonusEffectUid)
			};
		}
		public static object Box_GmsvDetachGemResult(GmsvDetachGemResult[] x) {
			return x.Select(y => Box_GmsvDetachGemResult(y)).ToArray();
		}
		/// <summary>
		/// checkFull comes first as a bool. The two ulong identifiers follow at 1 and 2 in the same
		/// order as in the detach message.
		/// </summary>
		public static void Unbox(out GmsvSalvageGem x, IDecoded o) {
			x = new GmsvSalvageGem();
			var a = o.UnboxArray();
			Unbox_bool(out x.checkFull, a[0]);
			Unbox_ulong(out x.itemUid, a[1]);
			Unbox_ulong(out x.bonusEffectUid, a[2]);
		}
		public static void Unbox(out GmsvSalvageGem[] x, IDecoded o) {
			var a = o.UnboxArray(); x = new GmsvSalvageGem[a.Length];
			for(int i=0; i<a.Length; i++) Unbox_GmsvSalvageGem(out x[i], a[i]);
		}
		public static void Unbox_GmsvSalvageGem(out GmsvSalvageGem x, IDecoded o) {
			x = new GmsvSalvageGem();
			var a = o.UnboxArray();
			Unbox_bool(out x.checkFull, a[0]);
			Unbox_ulong(out x.itemUid, a[1]);
			Unbox_ulong(out x.bonusEffectUid, a[2]);
		}
		public static void Unbox_GmsvSalvageGem(out GmsvSalvageGem[] x, IDecoded o) {
			var a = o.UnboxArray(); x = new GmsvSalvageGem[a.Length];
			for(int i=0; i<a.Length; i++) Unbox_GmsvSalvageGem(out x[i], a[i]);
		}
		/// <summary>
		/// Writes checkFull, itemUid and bonusEffectUid in the order the unbox methods read them.
		/// </summary>
		public static object Box(GmsvSalvageGem x) {
			return new object[] {
				Box_bool(x.checkFull)
				,
				Box_ulong(x.itemUid)
				,
				Box_ulong(x.bonusEffectUid)
			};
		}
		public static object Box(GmsvSalvageGem[] x) {
			return x.Select(y => Box_GmsvSalvageGem(y)).ToArray();
		}
		public static object Box_GmsvSalvageGem(GmsvSalvageGem x) {
			return new object[] {
				Box_bool(x.checkFull)
				,
				Box_ulong(x.itemUid)
				,
				Box_ulong(x.bonusEffectUid)
			};
		}
		public static object Box_GmsvSalvageGem(GmsvSalvageGem[] x) {
			return x.Select(y => Box_GmsvSalvageGem(y)).ToArray();
		}
		/// <summary>
		/// Four elements are expected. The result code is at 0, the two ulong identifiers at 1 and
		/// 2, and gemId last at 3.
		/// </summary>
		public static void Unbox(out GmsvSalvageGemResult x, IDecoded o) {
			x = new GmsvSalvageGemResult();
			var a = o.UnboxArray();
			Unbox_e_GemSalvageResult(out x.result, a[0]);
			Unbox_ulong(out x.itemUid, a[1]);
			Unbox_ulong(out x.bonusEffectUid, a[2]);
			Unbox_GemId(out x.gemId, a[3]);
		}
		public static void Unbox(out GmsvSalvageGemResult[] x, IDecoded o) {
			var a = o.UnboxArray(); x = new GmsvSalvageGemResult[a.Length];
			for(int i=0; i<a.Length; i++) Unbox_GmsvSalvageGemResult(out x[i], a[i]);
		}
		public static void Unbox_GmsvSalvageGemResult(out GmsvSalvageGemResult x, IDecoded o) {
			x = new GmsvSalvageGemResult();
			var a = o.UnboxArray();
			Unbox_e_GemSalvageResult(out x.result, a[0]);
			Unbox_ulong(out x.itemUid, a[1]);
			Unbox_ulong(out x.bonusEffectUid, a[2]);
			Unbox_GemId(out x.gemId, a[3]);
		}
		public static void Unbox_GmsvSalvageGemResult(out GmsvSalvageGemResult[] x, IDecoded o) {
			var a = o.UnboxArray(); x = new GmsvSalvageGemResult[a.Length];
			for(int i=0; i<a.Length; i++) Unbox_GmsvSalvageGemResult(out x[i], a[i]);
		}
		/// <summary>
		/// object[4] whose order has to match a[0]..a[3] in both unbox methods for this type.
		/// </summary>
		public static object Box(GmsvSalvageGemResult x) {
			return new object[] {
				Box_e_GemSalvageResult(x.result)
				,
				Box_ulong(x.itemUid)
				,
				Box_ulong(x.bonusEffectUid)
				,
				Box_GemId(x.gemId)
			};
		}
		public static object Box(GmsvSalvageGemResult[] x) {
			return x.Select(y => Box_GmsvSalvageGemResult(y)).ToArray();
		}
		public static object Box_GmsvSalvageGemResult(GmsvSalvageGemResult x) {
			return new object[] {
				Box_e_GemSalvageResult(x.result)
				,
				Box_ulong(x.itemUid)
				,
				Box_ulong(x.bonusEffectUid)
				,
				Box_GemId(x.gemId)
			};
		}
		public static object Box_GmsvSalvageGemResult(GmsvSalvageGemResult[] x) {
			return x.Select(y => Box_GmsvSalvageGemResult(y)).ToArray();
		}
		/// <summary>
		/// The record has no fields. UnboxArray is still called so the decoded value is read in
		/// array form, but its result is dropped and any contents are ignored.
		/// </summary>
		public static void Unbox(out GmsvInquireSalvageGem x, IDecoded o) {
			x = new GmsvInquireSalvageGem();
			o.UnboxArray();
		}
		/// <summary>
		/// The length comes from the decoded array. Every element still goes through the field-less
		/// single-record unbox, so each slot gets a fresh instance.
		/// </summary>
		public static void Unbox(out GmsvInquireSalvageGem[] x, IDecoded o) {
			var a = o.UnboxArray(); x = new GmsvInquireSalvageGem[a.Length];
			for(int i=0; i<a.Length; i++) Unbox_GmsvInquireSalvageGem(out x[i], a[i]);
		}
		public static void Unbox_GmsvInquireSalvageGem(out GmsvInquireSalvageGem x, IDecoded o) {
			x = new GmsvInquireSalvageGem();
			o.UnboxArray();
		}
		public static void Unbox_GmsvInquireSalvageGem(out GmsvInquireSalvageGem[] x, IDecoded o) {
			var a = o.UnboxArray(); x = new GmsvInquireSalvageGem[a.Length];
			for(int i=0; i<a.Length; i++) Unbox_GmsvInquireSalvageGem(out x[i], a[i]);
		}
		/// <summary>
		/// A field-less record boxes to a zero-length object[], matching the unbox side that reads
		/// no indices.
		/// </summary>
		public static object Box(GmsvInquireSalvageGem x) {
			return new object[0];
		}
		public static object Box(GmsvInquireSalvageGem[] x) {
			return x.Select(y => Box_GmsvInquireSalvageGem(y)).ToArray();
		}
		public static object Box_GmsvInquireSalvageGem(GmsvInquireSalvageGem x) {
			return new object[0];
		}
		public static object Box_GmsvInquireSalvageGem(GmsvInquireSalvageGem[] x) {
			return x.Select(y => Box_GmsvInquireSalvageGem(y)).ToArray();
		}
		/// <summary>
		/// success is at 0. usablePoint and requirePoint are at 1 and 2, both VLPoint, so swapping
		/// their indices would go unnoticed by the converters.
		/// </summary>
		public static void Unbox(out GmsvInquireSalvageGemResult x, IDecoded o) {
			x = new GmsvInquireSalvageGemResult();
			var a = o.UnboxArray();
			Unbox_bool(out x.success, a[0]);
			Unbox_VLPoint(out x.usablePoint, a[1]);
			Unbox_VLPoint(out x.requirePoint, a[2]);
		}
		public static void Unbox(out GmsvInquireSalvageGemResult[] x, IDecoded o) {
			var a = o.UnboxArray(); x = new GmsvInquireSalvageGemResult[a.Length];
			for(int i=0; i<a.Length; i++) Unbox_GmsvInquireSalvageGemResult(out x[i], a[i]);
		}
		public static void Unbox_GmsvInquireSalvageGemResult(out GmsvInquireSalvageGemResult x, IDecoded o) {
			x = new GmsvInquireSalvageGemResult();
			var a = o.UnboxArray();
			Unbox_bool(out x.success, a[0]);
			Unbox_VLPoint(out x.usablePoint, a[1]);
			Unbox_VLPoint(out x.requirePoint, a[2]);
		}
		public static void Unbox_GmsvInquireSalvageGemResult(out GmsvInquireSalvageGemResult[] x, IDecoded o) {
			var a = o.UnboxArray(); x = new GmsvInquireSalvageGemResult[a.Length];
			for(int i=0; i<a.Length; i++) Unbox_GmsvInquireSalvageGemResult(out x[i], a[i]);
		}
		/// <summary>
		/// Order is success, usablePoint, requirePoint. The two VLPoint entries must not be
		/// exchanged.
		/// </summary>
		public static object Box(GmsvInquireSalvageGemResult x) {
			return new object[] {
				Box_bool(x.success)
				,
				Box_VLPoint(x.usablePoint)
				,
				Box_VLPoint(x.requirePoint)
			};
		}
		public static object Box(GmsvInquireSalvageGemResult[] x) {
			return x.Select(y => Box_GmsvInquireSalvageGemResult(y)).ToArray();
		}
		public static object Box_GmsvInquireSalvageGemResult(GmsvInquireSalvageGemResult x) {
			return new object[] {
				Box_bool(x.success)
				,
				Box_VLPoint(x.usablePoint)
				,
				Box_VLPoint(x.requirePoint)
			};
		}
		public static object Box_GmsvInquireSalvageGemResult(GmsvInquireSalvageGemResult[] x) {
			return x.Select(y => Box_GmsvInquireSalvageGemResult(y)).ToArray();
		}
		/// <summary>
		/// Four positions: socketId (ulong), level (byte), bonusEffect through the t_MagicEffect
		/// helper, and gemId at 3.
		/// </summary>
		public static void Unbox(out EquipmentSocket x, IDecoded o) {
			x = new EquipmentSocket();
			var a = o.UnboxArray();
			Unbox_ulong(out x.socketId, a[0]);
			Unbox_byte(out x.level, a[1]);
			Unbox_t_MagicEffect(out x.bonusEffect, a[2]);
			Unbox_GemId(out x.gemId, a[3]);
		}
		public static void Unbox(out EquipmentSocket[] x, IDecoded o) {
			var a = o.UnboxArray(); x = new EquipmentSocket[a.Length];
			for(int i=0; i<a.Length; i++) Unbox_EquipmentSocket(out x[i], a[i]);
		}
		public static void Unbox_EquipmentSocket(out EquipmentSocket x, IDecoded o) {
			x = new EquipmentSocket();
			var a = o.UnboxArray();
			Unbox_ulong(out x.socketId, a[0]);
			Unbox_byte(out x.level, a[1]);
			Unbox_t_MagicEffect(out x.bonusEffect, a[2]);
			Unbox_GemId(out x.gemId, a[3]);
		}
		public static void Unbox_EquipmentSocket(out EquipmentSocket[] x, IDecoded o) {
			var a = o.UnboxArray(); x = new EquipmentSocket[a.Length];
			for(int i=0; i<a.Length; i++) Unbox_EquipmentSocket(out x[i], a[i]);
		}
		/// <summary>
		/// Mirrors the unbox layout for sockets. bonusEffect and gemId are boxed by their own
		/// helpers, not inline.
		/// </summary>
		public static object Box(EquipmentSocket x) {
			return new object[] {
				Box_ulong(x.socketId)
				,
				Box_byte(x.level)
				,
				Box_t_MagicEffect(x.bonusEffect)
				,
				Box_GemId(x.gemId)
			};
		}
		public static object Box(EquipmentSocket[] x) {
			return x.Select(y => Box_EquipmentSocket(y)).ToArray();
		}
		public static object Box_EquipmentSocket(EquipmentSocket x) {
			return new object[] {
				Box_ulong(x.socketId)
				,
				Box_byte(x.level)
				,
				Box_t_MagicEffect(x.bonusEffect)
				,
				Box_GemId(x.gemId)
			};
		}
		public static object Box_EquipmentSocket(EquipmentSocket[] x) {
			return x.Select(y => Box_EquipmentSocket(y)).ToArray();
		}
		/// <summary>
		/// Three positions: itemUID at 0, slotNo as a byte at 1, and bonusEffect at 2 through the
		/// same t_MagicEffect helper that sockets use.
		/// </summary>
		public static void Unbox(out EquipmentSlot x, IDecoded o) {
			x = new EquipmentSlot();
			var a = o.UnboxArray();
			Unbox_ulong(out x.itemUID, a[0]);
			Unbox_byte(out x.slotNo, a[1]);
			Unbox_t_MagicEffect(out x.bonusEffect, a[2]);
		}
		public static void Unbox(out EquipmentSlot[] x, IDecoded o) {
			var a = o.UnboxArray(); x = new EquipmentSlot[a.Length];
			for(int i=0; i<a.Length; i++) Unbox_EquipmentSlot(out x[i], a[i]);
		}
		public static void Unbox_EquipmentSlot(out EquipmentSlot x, IDecoded o) {
			x = new EquipmentSlot();
			var a = o.UnboxArray();
			Unbox_ulong(out x.itemUID, a[0]);
			Unbox_byte(out x.slotNo, a[1]);
			Unbox_t_MagicEffect(out x.bonusEffect, a[2]);
		}
		public static void Unbox_EquipmentSlot(out EquipmentSlot[] x, IDecoded o) {
			var a = o.UnboxArray(); x = new EquipmentSlot[a.Length];
			for(int i=0; i<a.Length; i++) Unbox_EquipmentSlot(out x[i], a[i]);
		}
		/// <summary>
		/// Same three-position order as the unbox methods for EquipmentSlot.
		/// </summary>
		public static object Box(EquipmentSlot x) {
			return new object[] {
				Box_ulong(x.itemUID)
				,
				Box_byte(x.slotNo)
				,
				Box_t_MagicEffect(x.bonusEffect)
			};
		}
		/// <summary>
		/// Each slot is boxed through Box_EquipmentSlot, giving one object[3] per element.
		/// </summary>
		public static object Box(EquipmentSlot[] x) {
			return x.Select(y => Box_EquipmentSlot(y)).ToArray();
		}
		public static object Box_EquipmentSlot(EquipmentSlot x) {
			return new object[] {
				Box_ulong(x.itemUID)
				,
				Box_byte(x.slotNo)
				,
				Box_t_MagicEffect(x.bonusEffect)
			};
		}
		public static object Box_EquipmentSlot(EquipmentSlot[] x) {
			return x.Select(y => Box_EquipmentSlot(y)).ToArray();
		}
		/// <summary>
		/// Six elements are read. num is converted with Unbox_int, while commodityId and level use
		/// Unbox_uint, so each helper must stay matched to its field's type.
		/// </summary>
		public static void Unbox(out t_Commodity x, IDecoded o) {
			x = new t_Commodity();
			var a = o.UnboxArray();
			Unbox_e_CommodityCategory(out x.category, a[0]);
			Unbox_uint(out x.commodityId, a[1]);
			Unbox_int(out x.num, a[2]);
			Unbox_e_ItemGrade(out x.grade, a[3]);
			Unbox_uint(out x.level, a[4]);
			Unbox_CommodityIconType(out x.iconType, a[5]);
		}
		public static void Unbox(out t_Commodity[] x, IDecoded o) {
			var a = o.UnboxArray(); x = new t_Commodity[a.Length];
			for(int i=0; i<a.Length; i++) Unbox_t_Commodity(out x[i], a[i]);
		}
		public static void Unbox_t_Commodity(out t_Commodity x, IDecoded o) {
			x = new t_Commodity();
			var a = o.UnboxArray();
			Unbox_e_CommodityCategory(out x.category, a[0]);
			Unbox_uint(out x.commodityId, a[1]);
			Unbox_int(out x.num, a[2]);
			Unbox_e_ItemGrade(out x.grade, a[3]);
			Unbox_uint(out x.level, a[4]);
			Unbox_CommodityIconType(out x.iconType, a[5]);
		}
		public static void Unbox_t_Commodity(out t_Commodity[] x, IDecoded o) {
			var a = o.UnboxArray(); x = new t_Commodity[a.Length];
			for(int i=0; i<a.Length; i++) Unbox_t_Commodity(out x[i], a[i]);
		}
		/// <summary>
		/// Writes category, commodityId, num, grade, level and iconType. That is the same
		/// six-position order as a[0]..a[5] on the unbox side.
		/// </summary>
		public static object Box(t_Commodity x) {
			return new object[] {
				Box_e_CommodityCategory(x.category)
				,
				Box_uint(x.commodityId)
				,
				Box_int(x.num)
				,
				Box_e_ItemGrade(x.grade)
				,
				Box_uint(x.level)
				,
				Box_CommodityIconType(x.iconType)
			};
		}
		/// <summary>
		/// One object[6] per commodity. An empty input gives an empty object[].
		/// </summary>
		public static object Box(t_Commodity[] x) {
			return x.Select(y => Box_t_Commodity(y)).ToArray();
		}
		public static object Box_t_Commodity(t_Commodity x) {
			return new object[] {
				Box_e_CommodityCategory(x.category)
				,
				Box_uint(x.commodityId)
				,
				Box_int(x.num)
				,
				Box_e_ItemGrade(x.grade)
				,
				Box_uint(x.level)
				,
				Box_CommodityIconType(x.iconType)
			};
		}
		public static object Box_t_Commodity(t_Commodity[] x) {
			return x.Select(y => Box_t_Commodity(y)).ToArray();
		}
		/// <summary>
		/// category and iconType are at 0 and 1. The two uint icon identifiers are at 2 (large) and
		/// 3 (small), and since they share a type an index mix-up would not be caught.
		/// </summary>
		public static void Unbox(out t_CommodityDisplayData x, IDecoded o) {
			x = new t_CommodityDisplayData();
			var a = o.UnboxArray();
			Unbox_e_CommodityCategory(out x.m_category, a[0]);
			Unbox_CommodityIconType(out x.m_iconType, a[1]);
			Unbox_uint(out x.m_largeIconId, a[2]);
			Unbox_uint(out x.m_smallIconId, a[3]);
		}
		/// <summary>
		/// Allocates an array of the decoded length and fills each slot through
		/// Unbox_t_CommodityDisplayData. A zero-length input yields an empty array.
		/// </summary>
		public static void Unbox(out t_CommodityDisplayData[] x, IDecoded o) {
			var a = o.UnboxArray(); x = new t_CommodityDisplayData[a.Length];
			for(int i=0; i<a.Length; i++) Unbox_t_CommodityDisplayData(out x[i], a[i]);
		}
	}
}
