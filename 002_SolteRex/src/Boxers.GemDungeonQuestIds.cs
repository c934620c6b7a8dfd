/*
 * Converts between decoded values and a set of small wrapper types that each hold one primitive,
 * in both directions and for single values and arrays. Decoding reads the primitive with the
 * matching Unbox_byte/ushort/uint/int/ulong helper and passes it to the wrapper's constructor.
 * Array decoding asks the IDecoded for its elements with UnboxArray and converts each one in
 * order. Boxing goes the other way: a wrapper is reduced to its Value and handed to the Box
 * overload for that value's type, and arrays become object arrays built element by element with
 * LINQ. The Unbox_X and Box_X methods give each type a named entry point next to the plain
 * overloads.
 */
using System.Linq;

namespace SolteRex
{
	public static partial class Boxers
	{
		/// <summary>
		/// Allocates the result at the decoded element count, then fills it slot by slot. For
		/// example, three decoded entries give a three-element array whose slots 0, 1 and 2 come
		/// from u[0], u[1] and u[2]. An empty decoded array gives an empty result, not null.
		/// </summary>
		public static void Unbox(out GemKindId[] x, IDecoded o)
		{
			var u = o.UnboxArray();
			x = new GemKindId[u.Length];
			for(var k = 0; k < u.Length; k++)
			{
				// Passing x[k] as an out argument lets the element conversion write straight into
				// the array slot, so no temporary is needed. If a conversion throws, the caller's
				// variable already refers to this partly filled array, because out aliases the
				// caller's variable.
				Unbox_GemKindId(out x[k], u[k]);
			}
		}

		/// <summary>
		/// For GemKindId this named method holds the scalar conversion itself, with no plain Unbox
		/// overload for a single GemKindId. The array loop above depends on it for every element.
		/// </summary>
		public static void Unbox_GemKindId(out GemKindId x, IDecoded o)
		{
			uint raw;
			// The wire value is read as a uint and only then wrapped, so any range check belongs
			// to Unbox_uint or to the GemKindId constructor.
			Unbox_uint(out raw, o);
			x = new GemKindId(raw);
		}

		/// <summary>
		/// Overload resolution on the out array type selects the array Unbox above, so this call
		/// does not recurse.
		/// </summary>
		public static void Unbox_GemKindId(out GemKindId[] x, IDecoded o)
		{
			Unbox(out x, o);
		}

		/// <summary>
		/// Boxes only the wrapped Value. The result carries no trace of the GemKindId wrapper, so
		/// unboxing it must name the target type again.
		/// </summary>
		public static object Box(GemKindId x)
		{
			return Box(x.Value);
		}

		/// <summary>
		/// Array boxing is delegated to the named method so both entry points share one LINQ
		/// conversion.
		/// </summary>
		public static object Box(GemKindId[] x)
		{
			return Box_GemKindId(x);
		}

		/// <summary>
		/// Box(x) binds to the Box(GemKindId) overload by the static type of x, not to this method,
		/// so the chain ends at Box(x.Value).
		/// </summary>
		public static object Box_GemKindId(GemKindId x)
		{
			return Box(x);
		}

		public static object Box_GemKindId(GemKindId[] x)
		{
			// Select maps each element through the scalar Box_GemKindId and ToArray materialises
			// an object[] of the same length. An empty input gives an empty array, and a null
			// input makes Enumerable.Select throw ArgumentNullException.
			return System.Linq.Enumerable.Select(x, y => Box_GemKindId(y)).ToArray();
		}

		/// <summary>
		/// GemLv is carried as a single byte, so its decoded value is read with Unbox_byte rather
		/// than the uint reader used by the id types.
		/// </summary>
		public static void Unbox(out GemLv x, IDecoded o)
		{
			byte raw;
			Unbox_byte(out raw, o);
			x = new GemLv(raw);
		}

		/// <summary>
		/// Same shape as the GemKindId array decoder: one output slot per decoded element, filled
		/// in index order through the named scalar method.
		/// </summary>
		public static void Unbox(out GemLv[] x, IDecoded o)
		{
			var u = o.UnboxArray();
			x = new GemLv[u.Length];
			for(var k = 0; k < u.Length; k++)
			{
				Unbox_GemLv(out x[k], u[k]);
			}
		}

		/// <summary>
		/// From here on, each named Unbox_X method just forwards to the plain Unbox overload. The
		/// out parameter's static type picks the scalar or the array version.
		/// </summary>
		public static void Unbox_GemLv(out GemLv x, IDecoded o)
		{
			Unbox(out x, o);
		}

		public static void Unbox_GemLv(out GemLv[] x, IDecoded o)
		{
			Unbox(out x, o);
		}

		public static object Box(GemLv x)
		{
			return Box(x.Value);
		}

		public static object Box(GemLv[] x)
		{
			return Box_GemLv(x);
		}

		public static object Box_GemLv(GemLv x)
		{
			return Box(x);
		}

		public static object Box_GemLv(GemLv[] x)
		{
			// Produces one boxed Value per level in input order, as an object[] returned through
			// an object-typed result.
			return System.Linq.Enumerable.Select(x, y => Box_GemLv(y)).ToArray();
		}

		/// <summary>
		/// GemIconId wraps a uint read through Unbox_uint.
		/// </summary>
		public static void Unbox(out GemIconId x, IDecoded o)
		{
			uint raw;
			Unbox_uint(out raw, o);
			x = new GemIconId(raw);
		}

		/// <summary>
		/// Element count and order follow UnboxArray exactly.
		/// </summary>
		public static void Unbox(out GemIconId[] x, IDecoded o)
		{
			var u = o.UnboxArray();
			x = new GemIconId[u.Length];
			for(var k = 0; k < u.Length; k++)
			{
				Unbox_GemIconId(out x[k], u[k]);
			}
		}

		public static void Unbox_GemIconId(out GemIconId x, IDecoded o)
		{
			Unbox(out x, o);
		}

		public static void Unbox_GemIconId(out GemIconId[] x, IDecoded o)
		{
			Unbox(out x, o);
		}

		public static object Box(GemIconId x)
		{
			return Box(x.Value);
		}

		public static object Box(GemIconId[] x)
		{
			return Box_GemIconId(x);
		}

		public static object Box_GemIconId(GemIconId x)
		{
			return Box(x);
		}

		public static object Box_GemIconId(GemIconId[] x)
		{
			return System.Linq.Enumerable.Select(x, y => Box_GemIconId(y)).ToArray();
		}

		/// <summary>
		/// SocketUID is the one type here read as a 64-bit ulong. Its boxed form is therefore the
		/// Box result for its ulong Value rather than a 32-bit one.
		/// </summary>
		public static void Unbox(out SocketUID x, IDecoded o)
		{
			ulong raw;
			Unbox_ulong(out raw, o);
			x = new SocketUID(raw);
		}

		public static void Unbox(out SocketUID[] x, IDecoded o)
		{
			var u = o.UnboxArray();
			x = new SocketUID[u.Length];
			for(var k = 0; k < u.Length; k++)
			{
				Unbox_SocketUID(out x[k], u[k]);
			}
		}

		public static void Unbox_SocketUID(out SocketUID x, IDecoded o)
		{
			Unbox(out x, o);
		}

		public static void Unbox_SocketUID(out SocketUID[] x, IDecoded o)
		{
			Unbox(out x, o);
		}

		public static object Box(SocketUID x)
		{
			return Box(x.Value);
		}

		public static object Box(SocketUID[] x)
		{
			return Box_SocketUID(x);
		}

		public static object Box_SocketUID(SocketUID x)
		{
			return Box(x);
		}

		public static object Box_SocketUID(SocketUID[] x)
		{
			// Each socket id is boxed independently, so the output length always equals the input
			// length.
			return System.Linq.Enumerable.Select(x, y => Box_SocketUID(y)).ToArray();
		}

		/// <summary>
		/// SkillSummonId wraps a uint.
		/// </summary>
		public static void Unbox(out SkillSummonId x, IDecoded o)
		{
			uint raw;
			Unbox_uint(out raw, o);
			x = new SkillSummonId(raw);
		}

		public static void Unbox(out SkillSummonId[] x, IDecoded o)
		{
			var u = o.UnboxArray();
			x = new SkillSummonId[u.Length];
			for(var k = 0; k < u.Length; k++)
			{
				Unbox_SkillSummonId(out x[k], u[k]);
			}
		}

		public static void Unbox_SkillSummonId(out SkillSummonId x, IDecoded o)
		{
			Unbox(out x, o);
		}

		public static void Unbox_SkillSummonId(out SkillSummonId[] x, IDecoded o)
		{
			Unbox(out x, o);
		}

		public static object Box(SkillSummonId x)
		{
			return Box(x.Value);
		}

		public static object Box(SkillSummonId[] x)
		{
			return Box_SkillSummonId(x);
		}

		public static object Box_SkillSummonId(SkillSummonId x)
		{
			return Box(x);
		}

		public static object Box_SkillSummonId(SkillSummonId[] x)
		{
			return System.Linq.Enumerable.Select(x, y => Box_SkillSummonId(y)).ToArray();
		}

		/// <summary>
		/// SummonCategoryId wraps a uint.
		/// </summary>
		public static void Unbox(out SummonCategoryId x, IDecoded o)
		{
			uint raw;
			Unbox_uint(out raw, o);
			x = new SummonCategoryId(raw);
		}

		public static void Unbox(out SummonCategoryId[] x, IDecoded o)
		{
			var u = o.UnboxArray();
			x = new SummonCategoryId[u.Length];
			for(var k = 0; k < u.Length; k++)
			{
				Unbox_SummonCategoryId(out x[k], u[k]);
			}
		}

		public static void Unbox_SummonCategoryId(out SummonCategoryId x, IDecoded o)
		{
			Unbox(out x, o);
		}

		public static void Unbox_SummonCategoryId(out SummonCategoryId[] x, IDecoded o)
		{
			Unbox(out x, o);
		}

		public static object Box(SummonCategoryId x)
		{
			return Box(x.Value);
		}

		public static object Box(SummonCategoryId[] x)
		{
			return Box_SummonCategoryId(x);
		}

		public static object Box_SummonCategoryId(SummonCategoryId x)
		{
			return Box(x);
		}

		public static object Box_SummonCategoryId(SummonCategoryId[] x)
		{
			return System.Linq.Enumerable.Select(x, y => Box_SummonCategoryId(y)).ToArray();
		}

		/// <summary>
		/// SkillPoint is read with the signed Unbox_int reader. It is the only type here whose raw
		/// value is signed, so negative decoded values reach the constructor as-is.
		/// </summary>
		public static void Unbox(out SkillPoint x, IDecoded o)
		{
			int raw;
			Unbox_int(out raw, o);
			x = new SkillPoint(raw);
		}

		/// <summary>
		/// Decodes every SkillPoint element with the signed reader in order.
		/// </summary>
		public static void Unbox(out SkillPoint[] x, IDecoded o)
		{
			var u = o.UnboxArray();
			x = new SkillPoint[u.Length];
			for(var k = 0; k < u.Length; k++)
			{
				Unbox_SkillPoint(out x[k], u[k]);
			}
		}

		public static void Unbox_SkillPoint(out SkillPoint x, IDecoded o)
		{
			Unbox(out x, o);
		}

		public static void Unbox_SkillPoint(out SkillPoint[] x, IDecoded o)
		{
			Unbox(out x, o);
		}

		public static object Box(SkillPoint x)
		{
			return Box(x.Value);
		}

		public static object Box(SkillPoint[] x)
		{
			return Box_SkillPoint(x);
		}

		public static object Box_SkillPoint(SkillPoint x)
		{
			return Box(x);
		}

		public static object Box_SkillPoint(SkillPoint[] x)
		{
			return System.Linq.Enumerable.Select(x, y => Box_SkillPoint(y)).ToArray();
		}

		/// <summary>
		/// SkillLevel uses the unsigned uint reader, unlike the signed SkillPoint above.
		/// </summary>
		public static void Unbox(out SkillLevel x, IDecoded o)
		{
			uint raw;
			Unbox_uint(out raw, o);
			x = new SkillLevel(raw);
		}

		public static void Unbox(out SkillLevel[] x, IDecoded o)
		{
			var u = o.UnboxArray();
			x = new SkillLevel[u.Length];
			for(var k = 0; k < u.Length; k++)
			{
				Unbox_SkillLevel(out x[k], u[k]);
			}
		}

		public static void Unbox_SkillLevel(out SkillLevel x, IDecoded o)
		{
			Unbox(out x, o);
		}

		public static void Unbox_SkillLevel(out SkillLevel[] x, IDecoded o)
		{
			Unbox(out x, o);
		}

		public static object Box(SkillLevel x)
		{
			return Box(x.Value);
		}

		public static object Box(SkillLevel[] x)
		{
			return Box_SkillLevel(x);
		}

		public static object Box_SkillLevel(SkillLevel x)
		{
			return Box(x);
		}

		public static object Box_SkillLevel(SkillLevel[] x)
		{
			return System.Linq.Enumerable.Select(x, y => Box_SkillLevel(y)).ToArray();
		}

		/// <summary>
		/// BarricadeId wraps a uint.
		/// </summary>
		public static void Unbox(out BarricadeId x, IDecoded o)
		{
			uint raw;
			Unbox_uint(out raw, o);
			x = new BarricadeId(raw);
		}

		public static void Unbox(out BarricadeId[] x, IDecoded o)
		{
			var u = o.UnboxArray();
			x = new BarricadeId[u.Length];
			for(var k = 0; k < u.Length; k++)
			{
				Unbox_BarricadeId(out x[k], u[k]);
			}
		}

		public static void Unbox_BarricadeId(out BarricadeId x, IDecoded o)
		{
			Unbox(out x, o);
		}

		public static void Unbox_BarricadeId(out BarricadeId[] x, IDecoded o)
		{
			Unbox(out x, o);
		}

		public static object Box(BarricadeId x)
		{
			return Box(x.Value);
		}

		public static object Box(BarricadeId[] x)
		{
			return Box_BarricadeId(x);
		}

		public static object Box_BarricadeId(BarricadeId x)
		{
			return Box(x);
		}

		public static object Box_BarricadeId(BarricadeId[] x)
		{
			return System.Linq.Enumerable.Select(x, y => Box_BarricadeId(y)).ToArray();
		}

		/// <summary>
		/// DungeonId wraps a uint.
		/// </summary>
		public static void Unbox(out DungeonId x, IDecoded o)
		{
			uint raw;
			Unbox_uint(out raw, o);
			x = new DungeonId(raw);
		}

		public static void Unbox(out DungeonId[] x, IDecoded o)
		{
			var u = o.UnboxArray();
			x = new DungeonId[u.Length];
			for(var k = 0; k < u.Length; k++)
			{
				Unbox_DungeonId(out x[k], u[k]);
			}
		}

		public static void Unbox_DungeonId(out DungeonId x, IDecoded o)
		{
			Unbox(out x, o);
		}

		public static void Unbox_DungeonId(out DungeonId[] x, IDecoded o)
		{
			Unbox(out x, o);
		}

		public static object Box(DungeonId x)
		{
			return Box(x.Value);
		}

		public static object Box(DungeonId[] x)
		{
			return Box_DungeonId(x);
		}

		public static object Box_DungeonId(DungeonId x)
		{
			return Box(x);
		}

		public static object Box_DungeonId(DungeonId[] x)
		{
			return System.Linq.Enumerable.Select(x, y => Box_DungeonId(y)).ToArray();
		}

		/// <summary>
		/// DungeonGroupId wraps a uint. It is a separate type from DungeonId, so overload
		/// resolution keeps the two from being mixed even though both hold the same raw width.
		/// </summary>
		public static void Unbox(out DungeonGroupId x, IDecoded o)
		{
			uint raw;
			Unbox_uint(out raw, o);
			x = new DungeonGroupId(raw);
		}

		public static void Unbox(out DungeonGroupId[] x, IDecoded o)
		{
			var u = o.UnboxArray();
			x = new DungeonGroupId[u.Length];
			for(var k = 0; k < u.Length; k++)
			{
				Unbox_DungeonGroupId(out x[k], u[k]);
			}
		}

		public static void Unbox_DungeonGroupId(out DungeonGroupId x, IDecoded o)
		{
			Unbox(out x, o);
		}

		public static void Unbox_DungeonGroupId(out DungeonGroupId[] x, IDecoded o)
		{
			Unbox(out x, o);
		}

		public static object Box(DungeonGroupId x)
		{
			return Box(x.Value);
		}

		public static object Box(DungeonGroupId[] x)
		{
			return Box_DungeonGroupId(x);
		}

		public static object Box_DungeonGroupId(DungeonGroupId x)
		{
			return Box(x);
		}

		public static object Box_DungeonGroupId(DungeonGroupId[] x)
		{
			return System.Linq.Enumerable.Select(x, y => Box_DungeonGroupId(y)).ToArray();
		}

		/// <summary>
		/// DungeonStage wraps a uint.
		/// </summary>
		public static void Unbox(out DungeonStage x, IDecoded o)
		{
			uint raw;
			Unbox_uint(out raw, o);
			x = new DungeonStage(raw);
		}

		public static void Unbox(out DungeonStage[] x, IDecoded o)
		{
			var u = o.UnboxArray();
			x = new DungeonStage[u.Length];
			for(var k = 0; k < u.Length; k++)
			{
				Unbox_DungeonStage(out x[k], u[k]);
			}
		}

		public static void Unbox_DungeonStage(out DungeonStage x, IDecoded o)
		{
			Unbox(out x, o);
		}

		public static void Unbox_DungeonStage(out DungeonStage[] x, IDecoded o)
		{
			Unbox(out x, o);
		}

		public static object Box(DungeonStage x)
		{
			return Box(x.Value);
		}

		public static object Box(DungeonStage[] x)
		{
			return Box_DungeonStage(x);
		}

		public static object Box_DungeonStage(DungeonStage x)
		{
			return Box(x);
		}

		public static object Box_DungeonStage(DungeonStage[] x)
		{
			return System.Linq.Enumerable.Select(x, y => Box_DungeonStage(y)).ToArray();
		}

		/// <summary>
		/// TeleportOutPointId wraps a uint.
		/// </summary>
		public static void Unbox(out TeleportOutPointId x, IDecoded o)
		{
			uint raw;
			Unbox_uint(out raw, o);
			x = new TeleportOutPointId(raw);
		}

		public static void Unbox(out TeleportOutPointId[] x, IDecoded o)
		{
			var u = o.UnboxArray();
			x = new TeleportOutPointId[u.Length];
			for(var k = 0; k < u.Length; k++)
			{
				Unbox_TeleportOutPointId(out x[k], u[k]);
			}
		}

		public static void Unbox_TeleportOutPointId(out TeleportOutPointId x, IDecoded o)
		{
			Unbox(out x, o);
		}

		public static void Unbox_TeleportOutPointId(out TeleportOutPointId[] x, IDecoded o)
		{
			Unbox(out x, o);
		}

		public static object Box(TeleportOutPointId x)
		{
			return Box(x.Value);
		}

		public static object Box(TeleportOutPointId[] x)
		{
			return Box_TeleportOutPointId(x);
		}

		public static object Box_TeleportOutPointId(TeleportOutPointId x)
		{
			return Box(x);
		}

		public static object Box_TeleportOutPointId(TeleportOutPointId[] x)
		{
			return System.Linq.Enumerable.Select(x, y => Box_TeleportOutPointId(y)).ToArray();
		}

		/// <summary>
		/// TeleportInPointId wraps a uint. It has its own overloads separate from the out-point
		/// type, so the two ids are not interchangeable at these call sites.
		/// </summary>
		public static void Unbox(out TeleportInPointId x, IDecoded o)
		{
			uint raw;
			Unbox_uint(out raw, o);
			x = new TeleportInPointId(raw);
		}

		public static void Unbox(out TeleportInPointId[] x, IDecoded o)
		{
			var u = o.UnboxArray();
			x = new TeleportInPointId[u.Length];
			for(var k = 0; k < u.Length; k++)
			{
				Unbox_TeleportInPointId(out x[k], u[k]);
			}
		}

		public static void Unbox_TeleportInPointId(out TeleportInPointId x, IDecoded o)
		{
			Unbox(out x, o);
		}

		public static void Unbox_TeleportInPointId(out TeleportInPointId[] x, IDecoded o)
		{
			Unbox(out x, o);
		}

		public static object Box(TeleportInPointId x)
		{
			return Box(x.Value);
		}

		public static object Box(TeleportInPointId[] x)
		{
			return Box_TeleportInPointId(x);
		}

		public static object Box_TeleportInPointId(TeleportInPointId x)
		{
			return Box(x);
		}

		public static object Box_TeleportInPointId(TeleportInPointId[] x)
		{
			return System.Linq.Enumerable.Select(x, y => Box_TeleportInPointId(y)).ToArray();
		}

		/// <summary>
		/// QuestId wraps a uint.
		/// </summary>
		public static void Unbox(out QuestId x, IDecoded o)
		{
			uint raw;
			Unbox_uint(out raw, o);
			x = new QuestId(raw);
		}

		public static void Unbox(out QuestId[] x, IDecoded o)
		{
			var u = o.UnboxArray();
			x = new QuestId[u.Length];
			for(var k = 0; k < u.Length; k++)
			{
				Unbox_QuestId(out x[k], u[k]);
			}
		}

		public static void Unbox_QuestId(out QuestId x, IDecoded o)
		{
			Unbox(out x, o);
		}

		public static void Unbox_QuestId(out QuestId[] x, IDecoded o)
		{
			Unbox(out x, o);
		}

		public static object Box(QuestId x)
		{
			return Box(x.Value);
		}

		public static object Box(QuestId[] x)
		{
			return Box_QuestId(x);
		}

		public static object Box_QuestId(QuestId x)
		{
			return Box(x);
		}

		public static object Box_QuestId(QuestId[] x)
		{
			return System.Linq.Enumerable.Select(x, y => Box_QuestId(y)).ToArray();
		}

		/// <summary>
		/// QuestNo is read as a 16-bit ushort through Unbox_ushort, narrower than the uint used by
		/// QuestId.
		/// </summary>
		public static void Unbox(out QuestNo x, IDecoded o)
		{
			ushort raw;
			Unbox_ushort(out raw, o);
			x = new QuestNo(raw);
		}

		public static void Unbox(out QuestNo[] x, IDecoded o)
		{
			var u = o.UnboxArray();
			x = new QuestNo[u.Length];
			for(var k = 0; k < u.Length; k++)
			{
				Unbox_QuestNo(out x[k], u[k]);
			}
		}

		public static void Unbox_QuestNo(out QuestNo x, IDecoded o)
		{
			Unbox(out x, o);
		}

		public static void Unbox_QuestNo(out QuestNo[] x, IDecoded o)
		{
			Unbox(out x, o);
		}

		public static object Box(QuestNo x)
		{
			return Box(x.Value);
		}

		public static object Box(QuestNo[] x)
		{
			return Box_QuestNo(x);
		}

		public static object Box_QuestNo(QuestNo x)
		{
			return Box(x);
		}

		public static object Box_QuestNo(QuestNo[] x)
		{
			return System.Linq.Enumerable.Select(x, y => Box_QuestNo(y)).ToArray();
		}

		/// <summary>
		/// CommentId wraps a uint.
		/// </summary>
		public static void Unbox(out CommentId x, IDecoded o)
		{
			uint raw;
			Unbox_uint(out raw, o);
			x = new CommentId(raw);
		}

		public static void Unbox(out CommentId[] x, IDecoded o)
		{
			var u = o.UnboxArray();
			x = new CommentId[u.Length];
			for(var k = 0; k < u.Length; k++)
			{
				Unbox_CommentId(out x[k], u[k]);
			}
		}

		public static void Unbox_CommentId(out CommentId x, IDecoded o)
		{
			Unbox(out x, o);
		}

		public static void Unbox_CommentId(out CommentId[] x, IDecoded o)
		{
			Unbox(out x, o);
		}

		public static object Box(CommentId x)
		{
			return Box(x.Value);
		}

		public static object Box(CommentId[] x)
		{
			return Box_CommentId(x);
		}

		public static object Box_CommentId(CommentId x)
		{
			return Box(x);
		}

		public static object Box_CommentId(CommentId[] x)
		{
			return System.Linq.Enumerable.Select(x, y => Box_CommentId(y)).ToArray();
		}

		/// <summary>
		/// CategoryForQuest is read as a single byte, like GemLv.
		/// </summary>
		public static void Unbox(out CategoryForQuest x, IDecoded o)
		{
			byte raw;
			Unbox_byte(out raw, o);
			x = new CategoryForQuest(raw);
		}

		public static void Unbox(out CategoryForQuest[] x, IDecoded o)
		{
			var u = o.UnboxArray();
			x = new CategoryForQuest[u.Length];
			for(var k = 0; k < u.Length; k++)
			{
				Unbox_CategoryForQuest(out x[k], u[k]);
			}
		}

		public static void Unbox_CategoryForQuest(out CategoryForQuest x, IDecoded o)
		{
			Unbox(out x, o);
		}

		public static void Unbox_CategoryForQuest(out CategoryForQuest[] x, IDecoded o)
		{
			Unbox(out x, o);
		}

		public static object Box(CategoryForQuest x)
		{
			return Box(x.Value);
		}

		/// <summary>
		/// Unlike the other types, the array overload does the Select itself and there is no
		/// Box_CategoryForQuest overload taking an array. Each element still goes through
		/// Box_CategoryForQuest, then Box(CategoryForQuest), then Box of its Value.
		/// </summary>
		public static object Box(CategoryForQuest[] x)
		{
			return System.Linq.Enumerable.Select(x, y => Box_CategoryForQuest(y)).ToArray();
		}

		/// <summary>
		/// Binds to Box(CategoryForQuest) by static type, so the boxed result is the byte-backed
		/// Value.
		/// </summary>
		public static object Box_CategoryForQuest(CategoryForQuest x)
		{
			return Box(x);
		}
	}
}
