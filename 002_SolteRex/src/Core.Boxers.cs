/*
 * Converts between single-value wrapper types and a generic boxed form, and back from IDecoded
 * values. Boxing reads the wrapper's Value and hands it to a primitive Box overload elsewhere in
 * this partial class; arrays are boxed one element at a time into an object array. Unboxing
 * decodes the underlying primitive with Unbox_uint, Unbox_ulong or Unbox_double and passes it to
 * the wrapper's constructor. Array unboxing first asks the decoded value for its elements, then
 * decodes each one in index order. Most operations exist twice, as an overload of Box or Unbox and
 * as a type-named variant with the same body, so either form may be called.
 */
using System.Linq;

namespace SolteRex
{
	public static partial class Boxers
	{
		// boxers for `GuildPoint`
		public static object Box_GuildPoint(GuildPoint x)
		{
			// Overload resolution happens at compile time on the static type of Value, so changing
			// that type silently changes which primitive encoder runs.
			return Box(x.Value);
		}

		public static object Box_GuildPoint(GuildPoint[] x)
		{
			// Each element goes through Box_GuildPoint, so the result is an object[] of boxed
			// values returned as object. An empty input gives an empty array, and a null input
			// makes Select throw ArgumentNullException.
			return x.Select(y => Box_GuildPoint(y)).ToArray();
		}

		/// <summary>
		/// GuildExp is decoded as a uint: Unbox_uint fills y from o, then the constructor wraps it,
		/// so a decoded 42 becomes new GuildExp(42). No check happens here, so whatever Unbox_uint
		/// does with a value that is not a uint carries through unchanged.
		/// </summary>
		public static void Unbox(out GuildExp x, IDecoded o)
		{
			uint y;
			// As an out argument, y needs no initial value; Unbox_uint must assign it before it
			// returns.
			Unbox_uint(out y, o);
			x = new GuildExp(y);
		}

		public static void Unbox(out GuildExp[] x, IDecoded o)
		{
			// Decoding an array takes two steps. UnboxArray splits o into its element values, and
			// each element is then decoded on its own by the scalar Unbox_GuildExp.
			var os = o.UnboxArray();
			// Sizing the array from os.Length gives one slot per decoded element, and an empty
			// decoded array gives a zero-length result without entering the loop. Because x is an
			// out parameter, this assignment reaches the caller's variable at once: if decoding an
			// element throws, a caller that catches it still sees this array, with the earlier
			// slots filled and the rest left at their default.
			x = new GuildExp[os.Length];
			// Elements are decoded in index order and written straight into the array through out
			// x[i], so no temporary list is needed. For example, decoded elements 3, 8 and 1 give
			// x[0], x[1] and x[2] wrapping 3, 8 and 1.
			for (var i = 0; i < os.Length; i++)
				Unbox_GuildExp(out x[i], os[i]);
		}

		/// <summary>
		/// Same body as the Unbox(out GuildExp, IDecoded) overload, so a change to how GuildExp is
		/// decoded must be made in both.
		/// </summary>
		public static void Unbox_GuildExp(out GuildExp x, IDecoded o)
		{
			uint y;
			Unbox_uint(out y, o);
			x = new GuildExp(y);
		}

		/// <summary>
		/// Both array forms, this one and the overload above, call the scalar Unbox_GuildExp for
		/// each element, so element decoding only needs to change in that one method.
		/// </summary>
		public static void Unbox_GuildExp(out GuildExp[] x, IDecoded o)
		{
			var os = o.UnboxArray();
			x = new GuildExp[os.Length];
			for (var i = 0; i < os.Length; i++)
				Unbox_GuildExp(out x[i], os[i]);
		}

		// boxers for `GuildExp`
		public static object Box(GuildExp x)
		{
			// Box(GuildExp) and Box_GuildExp return the same result; keep them in step if the
			// encoding of GuildExp changes.
			return Box(x.Value);
		}

		public static object Box(GuildExp[] x)
		{
			// The array overload sends each element through Box_GuildExp rather than Box, so both
			// array forms share the type-named scalar boxer.
			return x.Select(y => Box_GuildExp(y)).ToArray();
		}

		public static object Box_GuildExp(GuildExp x)
		{
			return Box(x.Value);
		}

		public static object Box_GuildExp(GuildExp[] x)
		{
			return x.Select(y => Box_GuildExp(y)).ToArray();
		}

		/// <summary>
		/// FloorUID is carried as a ulong, unlike the uint-backed wrappers above it. The value read
		/// by Unbox_ulong goes straight into the constructor, so a decoded 900 becomes new
		/// FloorUID(900).
		/// </summary>
		public static void Unbox(out FloorUID x, IDecoded o)
		{
			ulong y;
			Unbox_ulong(out y, o);
			x = new FloorUID(y);
		}

		/// <summary>
		/// Same two-step pattern as the GuildExp arrays. Only the element type and the scalar
		/// decoder differ, and an empty decoded array again gives a zero-length FloorUID array.
		/// </summary>
		public static void Unbox(out FloorUID[] x, IDecoded o)
		{
			var os = o.UnboxArray();
			x = new FloorUID[os.Length];
			for (var i = 0; i < os.Length; i++)
				Unbox_FloorUID(out x[i], os[i]);
		}

		/// <summary>
		/// Twin of the FloorUID overload above; the ulong width must match in both.
		/// </summary>
		public static void Unbox_FloorUID(out FloorUID x, IDecoded o)
		{
			ulong y;
			Unbox_ulong(out y, o);
			x = new FloorUID(y);
		}

		public static void Unbox_FloorUID(out FloorUID[] x, IDecoded o)
		{
			var os = o.UnboxArray();
			x = new FloorUID[os.Length];
			for (var i = 0; i < os.Length; i++)
				Unbox_FloorUID(out x[i], os[i]);
		}

		// boxers for `FloorUID`
		public static object Box(FloorUID x)
		{
			// FloorUID is decoded from a ulong, so a round trip only works if the Box overload
			// chosen for Value produces something Unbox_ulong accepts.
			return Box(x.Value);
		}

		public static object Box(FloorUID[] x)
		{
			// Select and ToArray keep the input order, so output index i always holds the boxed
			// form of input index i.
			return x.Select(y => Box_FloorUID(y)).ToArray();
		}

		public static object Box_FloorUID(FloorUID x)
		{
			return Box(x.Value);
		}

		public static object Box_FloorUID(FloorUID[] x)
		{
			return x.Select(y => Box_FloorUID(y)).ToArray();
		}

		/// <summary>
		/// MatchingUID is read the same way as FloorUID, as a ulong, and is wrapped without range
		/// checks, so any 64-bit unsigned value passes through.
		/// </summary>
		public static void Unbox(out MatchingUID x, IDecoded o)
		{
			ulong y;
			Unbox_ulong(out y, o);
			x = new MatchingUID(y);
		}

		public static void Unbox(out MatchingUID[] x, IDecoded o)
		{
			var os = o.UnboxArray();
			x = new MatchingUID[os.Length];
			for (var i = 0; i < os.Length; i++)
				Unbox_MatchingUID(out x[i], os[i]);
		}

		/// <summary>
		/// Named twin of the overload above; a change to one must be copied to the other.
		/// </summary>
		public static void Unbox_MatchingUID(out MatchingUID x, IDecoded o)
		{
			ulong y;
			Unbox_ulong(out y, o);
			x = new MatchingUID(y);
		}

		public static void Unbox_MatchingUID(out MatchingUID[] x, IDecoded o)
		{
			var os = o.UnboxArray();
			x = new MatchingUID[os.Length];
			for (var i = 0; i < os.Length; i++)
				Unbox_MatchingUID(out x[i], os[i]);
		}

		// boxers for `MatchingUID`
		public static object Box(MatchingUID x)
		{
			// Boxing reads Value, the same field the ulong constructor fills when decoding.
			return Box(x.Value);
		}

		public static object Box(MatchingUID[] x)
		{
			return x.Select(y => Box_MatchingUID(y)).ToArray();
		}

		public static object Box_MatchingUID(MatchingUID x)
		{
			return Box(x.Value);
		}

		public static object Box_MatchingUID(MatchingUID[] x)
		{
			return x.Select(y => Box_MatchingUID(y)).ToArray();
		}

		/// <summary>
		/// MatchingKey is another ulong-backed wrapper: a decoded 12345 becomes new
		/// MatchingKey(12345) with no further checks.
		/// </summary>
		public static void Unbox(out MatchingKey x, IDecoded o)
		{
			ulong y;
			Unbox_ulong(out y, o);
			x = new MatchingKey(y);
		}

		public static void Unbox(out MatchingKey[] x, IDecoded o)
		{
			var os = o.UnboxArray();
			x = new MatchingKey[os.Length];
			for (var i = 0; i < os.Length; i++)
				Unbox_MatchingKey(out x[i], os[i]);
		}

		/// <summary>
		/// Identical to the MatchingKey overload above; the two array decoders both call this
		/// method for each element.
		/// </summary>
		public static void Unbox_MatchingKey(out MatchingKey x, IDecoded o)
		{
			ulong y;
			Unbox_ulong(out y, o);
			x = new MatchingKey(y);
		}

		public static void Unbox_MatchingKey(out MatchingKey[] x, IDecoded o)
		{
			var os = o.UnboxArray();
			x = new MatchingKey[os.Length];
			for (var i = 0; i < os.Length; i++)
				Unbox_MatchingKey(out x[i], os[i]);
		}

		// boxers for `MatchingKey`
		public static object Box(MatchingKey x)
		{
			// Both MatchingKey boxers unwrap Value the same way, so either may be used when
			// encoding.
			return Box(x.Value);
		}

		public static object Box(MatchingKey[] x)
		{
			return x.Select(y => Box_MatchingKey(y)).ToArray();
		}

		public static object Box_MatchingKey(MatchingKey x)
		{
			return Box(x.Value);
		}

		public static object Box_MatchingKey(MatchingKey[] x)
		{
			return x.Select(y => Box_MatchingKey(y)).ToArray();
		}

		/// <summary>
		/// PvPRatingPoint is decoded through Unbox_uint, so at this point the value it wraps lies
		/// in the uint range 0 to 4294967295.
		/// </summary>
		public static void Unbox(out PvPRatingPoint x, IDecoded o)
		{
			uint y;
			Unbox_uint(out y, o);
			x = new PvPRatingPoint(y);
		}

		public static void Unbox(out PvPRatingPoint[] x, IDecoded o)
		{
			var os = o.UnboxArray();
			x = new PvPRatingPoint[os.Length];
			for (var i = 0; i < os.Length; i++)
				Unbox_PvPRatingPoint(out x[i], os[i]);
		}

		/// <summary>
		/// Same steps as the overload above. The array forms call this method, so it is the single
		/// point for element decoding.
		/// </summary>
		public static void Unbox_PvPRatingPoint(out PvPRatingPoint x, IDecoded o)
		{
			uint y;
			Unbox_uint(out y, o);
			x = new PvPRatingPoint(y);
		}

		public static void Unbox_PvPRatingPoint(out PvPRatingPoint[] x, IDecoded o)
		{
			var os = o.UnboxArray();
			x = new PvPRatingPoint[os.Length];
			for (var i = 0; i < os.Length; i++)
				Unbox_PvPRatingPoint(out x[i], os[i]);
		}

		// boxers for `PvPRatingPoint`
		public static object Box(PvPRatingPoint x)
		{
			// Boxing unwraps Value. PvPRatingPoint is read back through Unbox_uint, so the encoded
			// form must be one that decoder accepts.
			return Box(x.Value);
		}

		public static object Box(PvPRatingPoint[] x)
		{
			return x.Select(y => Box_PvPRatingPoint(y)).ToArray();
		}

		public static object Box_PvPRatingPoint(PvPRatingPoint x)
		{
			return Box(x.Value);
		}

		public static object Box_PvPRatingPoint(PvPRatingPoint[] x)
		{
			return x.Select(y => Box_PvPRatingPoint(y)).ToArray();
		}

		/// <summary>
		/// MatchingQuality is the only wrapper in this file decoded as a double, through
		/// Unbox_double. The double goes into the constructor as is, so a decoded 0.75 becomes new
		/// MatchingQuality(0.75).
		/// </summary>
		public static void Unbox(out MatchingQuality x, IDecoded o)
		{
			double y;
			Unbox_double(out y, o);
			x = new MatchingQuality(y);
		}

		public static void Unbox(out MatchingQuality[] x, IDecoded o)
		{
			var os = o.UnboxArray();
			x = new MatchingQuality[os.Length];
			for (var i = 0; i < os.Length; i++)
				Unbox_MatchingQuality(out x[i], os[i]);
		}

		/// <summary>
		/// Twin of the double decoder above; the out type of Unbox_double fixes y as a double in
		/// both.
		/// </summary>
		public static void Unbox_MatchingQuality(out MatchingQuality x, IDecoded o)
		{
			double y;
			Unbox_double(out y, o);
			x = new MatchingQuality(y);
		}

		public static void Unbox_MatchingQuality(out MatchingQuality[] x, IDecoded o)
		{
			var os = o.UnboxArray();
			x = new MatchingQuality[os.Length];
			for (var i = 0; i < os.Length; i++)
				Unbox_MatchingQuality(out x[i], os[i]);
		}

		// boxers for `MatchingQuality`
		public static object Box(MatchingQuality x)
		{
			// Value's static type picks the Box overload, here the one used for the double-backed
			// wrapper.
			return Box(x.Value);
		}

		/// <summary>
		/// Produces an object[] whose length equals the input length, each entry boxed by
		/// Box_MatchingQuality.
		/// </summary>
		public static object Box(MatchingQuality[] x)
		{
			return x.Select(y => Box_MatchingQuality(y)).ToArray();
		}

		public static object Box_MatchingQuality(MatchingQuality x)
		{
			return Box(x.Value);
		}

		public static object Box_MatchingQuality(MatchingQuality[] x)
		{
			return x.Select(y => Box_MatchingQuality(y)).ToArray();
		}

		/// <summary>
		/// The wrappers from AreaId down to CharShapeId are all uint-backed, and each follows the
		/// same four-method unboxing pattern: scalar and array, overloaded and type-named.
		/// </summary>
		public static void Unbox(out AreaId x, IDecoded o)
		{
			uint y;
			Unbox_uint(out y, o);
			x = new AreaId(y);
		}

		public static void Unbox(out AreaId[] x, IDecoded o)
		{
			var os = o.UnboxArray();
			x = new AreaId[os.Length];
			for (var i = 0; i < os.Length; i++)
				Unbox_AreaId(out x[i], os[i]);
		}

		public static void Unbox_AreaId(out AreaId x, IDecoded o)
		{
			uint y;
			Unbox_uint(out y, o);
			x = new AreaId(y);
		}

		public static void Unbox_AreaId(out AreaId[] x, IDecoded o)
		{
			var os = o.UnboxArray();
			x = new AreaId[os.Length];
			for (var i = 0; i < os.Length; i++)
				Unbox_AreaId(out x[i], os[i]);
		}

		// boxers for `AreaId`
		public static object Box(AreaId x)
		{
			// Same unwrap-and-box step as the other wrappers; the result depends only on Value.
			return Box(x.Value);
		}

		public static object Box(AreaId[] x)
		{
			return x.Select(y => Box_AreaId(y)).ToArray();
		}

		public static object Box_AreaId(AreaId x)
		{
			return Box(x.Value);
		}

		public static object Box_AreaId(AreaId[] x)
		{
			return x.Select(y => Box_AreaId(y)).ToArray();
		}

		/// <summary>
		/// WorldId is decoded as a uint, so a decoded 7 becomes new WorldId(7).
		/// </summary>
		public static void Unbox(out WorldId x, IDecoded o)
		{
			uint y;
			Unbox_uint(out y, o);
			x = new WorldId(y);
		}

		public static void Unbox(out WorldId[] x, IDecoded o)
		{
			var os = o.UnboxArray();
			x = new WorldId[os.Length];
			for (var i = 0; i < os.Length; i++)
				Unbox_WorldId(out x[i], os[i]);
		}

		public static void Unbox_WorldId(out WorldId x, IDecoded o)
		{
			uint y;
			Unbox_uint(out y, o);
			x = new WorldId(y);
		}

		public static void Unbox_WorldId(out WorldId[] x, IDecoded o)
		{
			var os = o.UnboxArray();
			x = new WorldId[os.Length];
			for (var i = 0; i < os.Length; i++)
				Unbox_WorldId(out x[i], os[i]);
		}

		// boxers for `WorldId`
		public static object Box(WorldId x)
		{
			return Box(x.Value);
		}

		/// <summary>
		/// Each element is boxed through Box_WorldId, so the array overload and
		/// Box_WorldId(WorldId[]) give element-for-element equal results.
		/// </summary>
		public static object Box(WorldId[] x)
		{
			return x.Select(y => Box_WorldId(y)).ToArray();
		}

		public static object Box_WorldId(WorldId x)
		{
			return Box(x.Value);
		}

		public static object Box_WorldId(WorldId[] x)
		{
			return x.Select(y => Box_WorldId(y)).ToArray();
		}

		/// <summary>
		/// MapId is decoded as a uint and wrapped directly, with no lookup or validation.
		/// </summary>
		public static void Unbox(out MapId x, IDecoded o)
		{
			uint y;
			Unbox_uint(out y, o);
			x = new MapId(y);
		}

		public static void Unbox(out MapId[] x, IDecoded o)
		{
			var os = o.UnboxArray();
			x = new MapId[os.Length];
			for (var i = 0; i < os.Length; i++)
				Unbox_MapId(out x[i], os[i]);
		}

		public static void Unbox_MapId(out MapId x, IDecoded o)
		{
			uint y;
			Unbox_uint(out y, o);
			x = new MapId(y);
		}

		public static void Unbox_MapId(out MapId[] x, IDecoded o)
		{
			var os = o.UnboxArray();
			x = new MapId[os.Length];
			for (var i = 0; i < os.Length; i++)
				Unbox_MapId(out x[i], os[i]);
		}

		// boxers for `MapId`
		public static object Box(MapId x)
		{
			return Box(x.Value);
		}

		public static object Box(MapId[] x)
		{
			return x.Select(y => Box_MapId(y)).ToArray();
		}

		public static object Box_MapId(MapId x)
		{
			return Box(x.Value);
		}

		public static object Box_MapId(MapId[] x)
		{
			return x.Select(y => Box_MapId(y)).ToArray();
		}

		/// <summary>
		/// MapDataId follows the uint pattern: Unbox_uint fills y, then new MapDataId(y).
		/// </summary>
		public static void Unbox(out MapDataId x, IDecoded o)
		{
			uint y;
			Unbox_uint(out y, o);
			x = new MapDataId(y);
		}

		public static void Unbox(out MapDataId[] x, IDecoded o)
		{
			var os = o.UnboxArray();
			x = new MapDataId[os.Length];
			for (var i = 0; i < os.Length; i++)
				Unbox_MapDataId(out x[i], os[i]);
		}

		public static void Unbox_MapDataId(out MapDataId x, IDecoded o)
		{
			uint y;
			Unbox_uint(out y, o);
			x = new MapDataId(y);
		}

		public static void Unbox_MapDataId(out MapDataId[] x, IDecoded o)
		{
			var os = o.UnboxArray();
			x = new MapDataId[os.Length];
			for (var i = 0; i < os.Length; i++)
				Unbox_MapDataId(out x[i], os[i]);
		}

		// boxers for `MapDataId`
		public static object Box(MapDataId x)
		{
			return Box(x.Value);
		}

		public static object Box(MapDataId[] x)
		{
			return x.Select(y => Box_MapDataId(y)).ToArray();
		}

		public static object Box_MapDataId(MapDataId x)
		{
			return Box(x.Value);
		}

		public static object Box_MapDataId(MapDataId[] x)
		{
			return x.Select(y => Box_MapDataId(y)).ToArray();
		}

		/// <summary>
		/// RewardId is decoded as a uint and passed to its constructor unchanged.
		/// </summary>
		public static void Unbox(out RewardId x, IDecoded o)
		{
			uint y;
			Unbox_uint(out y, o);
			x = new RewardId(y);
		}

		public static void Unbox(out RewardId[] x, IDecoded o)
		{
			var os = o.UnboxArray();
			x = new RewardId[os.Length];
			for (var i = 0; i < os.Length; i++)
				Unbox_RewardId(out x[i], os[i]);
		}

		public static void Unbox_RewardId(out RewardId x, IDecoded o)
		{
			uint y;
			Unbox_uint(out y, o);
			x = new RewardId(y);
		}

		public static void Unbox_RewardId(out RewardId[] x, IDecoded o)
		{
			var os = o.UnboxArray();
			x = new RewardId[os.Length];
			for (var i = 0; i < os.Length; i++)
				Unbox_RewardId(out x[i], os[i]);
		}

		// boxers for `RewardId`
		public static object Box(RewardId x)
		{
			return Box(x.Value);
		}

		public static object Box(RewardId[] x)
		{
			return x.Select(y => Box_RewardId(y)).ToArray();
		}

		public static object Box_RewardId(RewardId x)
		{
			return Box(x.Value);
		}

		public static object Box_RewardId(RewardId[] x)
		{
			return x.Select(y => Box_RewardId(y)).ToArray();
		}

		/// <summary>
		/// EffectId is decoded as a uint; whatever Unbox_uint produces becomes its wrapped value.
		/// </summary>
		public static void Unbox(out EffectId x, IDecoded o)
		{
			uint y;
			Unbox_uint(out y, o);
			x = new EffectId(y);
		}

		public static void Unbox(out EffectId[] x, IDecoded o)
		{
			var os = o.UnboxArray();
			x = new EffectId[os.Length];
			for (var i = 0; i < os.Length; i++)
				Unbox_EffectId(out x[i], os[i]);
		}

		public static void Unbox_EffectId(out EffectId x, IDecoded o)
		{
			uint y;
			Unbox_uint(out y, o);
			x = new EffectId(y);
		}

		public static void Unbox_EffectId(out EffectId[] x, IDecoded o)
		{
			var os = o.UnboxArray();
			x = new EffectId[os.Length];
			for (var i = 0; i < os.Length; i++)
				Unbox_EffectId(out x[i], os[i]);
		}

		// boxers for `EffectId`
		public static object Box(EffectId x)
		{
			return Box(x.Value);
		}

		public static object Box(EffectId[] x)
		{
			return x.Select(y => Box_EffectId(y)).ToArray();
		}

		public static object Box_EffectId(EffectId x)
		{
			return Box(x.Value);
		}

		public static object Box_EffectId(EffectId[] x)
		{
			return x.Select(y => Box_EffectId(y)).ToArray();
		}

		/// <summary>
		/// PvPScheduleId is decoded as a uint, like the other PvP id wrappers below it.
		/// </summary>
		public static void Unbox(out PvPScheduleId x, IDecoded o)
		{
			uint y;
			Unbox_uint(out y, o);
			x = new PvPScheduleId(y);
		}

		public static void Unbox(out PvPScheduleId[] x, IDecoded o)
		{
			var os = o.UnboxArray();
			x = new PvPScheduleId[os.Length];
			for (var i = 0; i < os.Length; i++)
				Unbox_PvPScheduleId(out x[i], os[i]);
		}

		public static void Unbox_PvPScheduleId(out PvPScheduleId x, IDecoded o)
		{
			uint y;
			Unbox_uint(out y, o);
			x = new PvPScheduleId(y);
		}

		public static void Unbox_PvPScheduleId(out PvPScheduleId[] x, IDecoded o)
		{
			var os = o.UnboxArray();
			x = new PvPScheduleId[os.Length];
			for (var i = 0; i < os.Length; i++)
				Unbox_PvPScheduleId(out x[i], os[i]);
		}

		// boxers for `PvPScheduleId`
		public static object Box(PvPScheduleId x)
		{
			return Box(x.Value);
		}

		public static object Box(PvPScheduleId[] x)
		{
			return x.Select(y => Box_PvPScheduleId(y)).ToArray();
		}

		public static object Box_PvPScheduleId(PvPScheduleId x)
		{
			return Box(x.Value);
		}

		public static object Box_PvPScheduleId(PvPScheduleId[] x)
		{
			return x.Select(y => Box_PvPScheduleId(y)).ToArray();
		}

		/// <summary>
		/// PvPMapSetId is a uint wrapper; a decoded 4 becomes new PvPMapSetId(4).
		/// </summary>
		public static void Unbox(out PvPMapSetId x, IDecoded o)
		{
			uint y;
			Unbox_uint(out y, o);
			x = new PvPMapSetId(y);
		}

		public static void Unbox(out PvPMapSetId[] x, IDecoded o)
		{
			var os = o.UnboxArray();
			x = new PvPMapSetId[os.Length];
			for (var i = 0; i < os.Length; i++)
				Unbox_PvPMapSetId(out x[i], os[i]);
		}

		public static void Unbox_PvPMapSetId(out PvPMapSetId x, IDecoded o)
		{
			uint y;
			Unbox_uint(out y, o);
			x = new PvPMapSetId(y);
		}

		public static void Unbox_PvPMapSetId(out PvPMapSetId[] x, IDecoded o)
		{
			var os = o.UnboxArray();
			x = new PvPMapSetId[os.Length];
			for (var i = 0; i < os.Length; i++)
				Unbox_PvPMapSetId(out x[i], os[i]);
		}

		// boxers for `PvPMapSetId`
		public static object Box(PvPMapSetId x)
		{
			return Box(x.Value);
		}

		public static object Box(PvPMapSetId[] x)
		{
			return x.Select(y => Box_PvPMapSetId(y)).ToArray();
		}

		public static object Box_PvPMapSetId(PvPMapSetId x)
		{
			return Box(x.Value);
		}

		public static object Box_PvPMapSetId(PvPMapSetId[] x)
		{
			return x.Select(y => Box_PvPMapSetId(y)).ToArray();
		}

		/// <summary>
		/// PvPTimeId is decoded through Unbox_uint like the other id wrappers, so its value is a
		/// uint here.
		/// </summary>
		public static void Unbox(out PvPTimeId x, IDecoded o)
		{
			uint y;
			Unbox_uint(out y, o);
			x = new PvPTimeId(y);
		}

		public static void Unbox(out PvPTimeId[] x, IDecoded o)
		{
			var os = o.UnboxArray();
			x = new PvPTimeId[os.Length];
			for (var i = 0; i < os.Length; i++)
				Unbox_PvPTimeId(out x[i], os[i]);
		}

		public static void Unbox_PvPTimeId(out PvPTimeId x, IDecoded o)
		{
			uint y;
			Unbox_uint(out y, o);
			x = new PvPTimeId(y);
		}

		public static void Unbox_PvPTimeId(out PvPTimeId[] x, IDecoded o)
		{
			var os = o.UnboxArray();
			x = new PvPTimeId[os.Length];
			for (var i = 0; i < os.Length; i++)
				Unbox_PvPTimeId(out x[i], os[i]);
		}

		// boxers for `PvPTimeId`
		public static object Box(PvPTimeId x)
		{
			return Box(x.Value);
		}

		public static object Box(PvPTimeId[] x)
		{
			return x.Select(y => Box_PvPTimeId(y)).ToArray();
		}

		public static object Box_PvPTimeId(PvPTimeId x)
		{
			return Box(x.Value);
		}

		public static object Box_PvPTimeId(PvPTimeId[] x)
		{
			return x.Select(y => Box_PvPTimeId(y)).ToArray();
		}

		/// <summary>
		/// SkillId is decoded as a uint and wrapped without checks.
		/// </summary>
		public static void Unbox(out SkillId x, IDecoded o)
		{
			uint y;
			Unbox_uint(out y, o);
			x = new SkillId(y);
		}

		public static void Unbox(out SkillId[] x, IDecoded o)
		{
			var os = o.UnboxArray();
			x = new SkillId[os.Length];
			for (var i = 0; i < os.Length; i++)
				Unbox_SkillId(out x[i], os[i]);
		}

		public static void Unbox_SkillId(out SkillId x, IDecoded o)
		{
			uint y;
			Unbox_uint(out y, o);
			x = new SkillId(y);
		}

		public static void Unbox_SkillId(out SkillId[] x, IDecoded o)
		{
			var os = o.UnboxArray();
			x = new SkillId[os.Length];
			for (var i = 0; i < os.Length; i++)
				Unbox_SkillId(out x[i], os[i]);
		}

		// boxers for `SkillId`
		public static object Box(SkillId x)
		{
			return Box(x.Value);
		}

		public static object Box(SkillId[] x)
		{
			return x.Select(y => Box_SkillId(y)).ToArray();
		}

		public static object Box_SkillId(SkillId x)
		{
			return Box(x.Value);
		}

		public static object Box_SkillId(SkillId[] x)
		{
			return x.Select(y => Box_SkillId(y)).ToArray();
		}

		/// <summary>
		/// NpcSkillSetId is decoded the same way as SkillId: a uint read from o, then passed to the
		/// constructor.
		/// </summary>
		public static void Unbox(out NpcSkillSetId x, IDecoded o)
		{
			uint y;
			Unbox_uint(out y, o);
			x = new NpcSkillSetId(y);
		}

		public static void Unbox(out NpcSkillSetId[] x, IDecoded o)
		{
			var os = o.UnboxArray();
			x = new NpcSkillSetId[os.Length];
			for (var i = 0; i < os.Length; i++)
				Unbox_NpcSkillSetId(out x[i], os[i]);
		}

		public static void Unbox_NpcSkillSetId(out NpcSkillSetId x, IDecoded o)
		{
			uint y;
			Unbox_uint(out y, o);
			x = new NpcSkillSetId(y);
		}

		public static void Unbox_NpcSkillSetId(out NpcSkillSetId[] x, IDecoded o)
		{
			var os = o.UnboxArray();
			x = new NpcSkillSetId[os.Length];
			for (var i = 0; i < os.Length; i++)
				Unbox_NpcSkillSetId(out x[i], os[i]);
		}

		// boxers for `NpcSkillSetId`
		public static object Box(NpcSkillSetId x)
		{
			return Box(x.Value);
		}

		public static object Box(NpcSkillSetId[] x)
		{
			return x.Select(y => Box_NpcSkillSetId(y)).ToArray();
		}

		public static object Box_NpcSkillSetId(NpcSkillSetId x)
		{
			return Box(x.Value);
		}

		public static object Box_NpcSkillSetId(NpcSkillSetId[] x)
		{
			return x.Select(y => Box_NpcSkillSetId(y)).ToArray();
		}

		/// <summary>
		/// CharShapeId is the last uint-backed wrapper; Unbox_uint fills y, then the constructor
		/// wraps it.
		/// </summary>
		public static void Unbox(out CharShapeId x, IDecoded o)
		{
			uint y;
			Unbox_uint(out y, o);
			x = new CharShapeId(y);
		}

		/// <summary>
		/// An empty decoded array gives an empty CharShapeId array; otherwise elements are decoded
		/// in index order through Unbox_CharShapeId.
		/// </summary>
		public static void Unbox(out CharShapeId[] x, IDecoded o)
		{
			var os = o.UnboxArray();
			x = new CharShapeId[os.Length];
			for (var i = 0; i < os.Length; i++)
				Unbox_CharShapeId(out x[i], os[i]);
		}

		public static void Unbox_CharShapeId(out CharShapeId x, IDecoded o)
		{
			uint y;
			Unbox_uint(out y, o);
			x = new CharShapeId(y);
		}

		public static void Unbox_CharShapeId(out CharShapeId[] x, IDecoded o)
		{
			var os = o.UnboxArray();
			x = new CharShapeId[os.Length];
			for (var i = 0; i < os.Length; i++)
				Unbox_CharShapeId(out x[i], os[i]);
		}

		// boxers for `CharShapeId`
		public static object Box(CharShapeId x)
		{
			// Unwraps Value and boxes it the same way as Box_CharShapeId below.
			return Box(x.Value);
		}

		/// <summary>
		/// Each element is boxed through Box_CharShapeId, so the result is an object[] in input
		/// order, and a null input makes Select throw ArgumentNullException.
		/// </summary>
		public static object Box(CharShapeId[] x)
		{
			return x.Select(y => Box_CharShapeId(y)).ToArray();
		}

		/// <summary>
		/// Type-named scalar boxer; it is the method the CharShapeId array overload calls for each
		/// element.
		/// </summary>
		public static object Box_CharShapeId(CharShapeId x)
		{
			return Box(x.Value);
		}
	}
}
