/*
 * Converts each raid-ranking message or record to a nested positional object[] (Box) and rebuilds
 * it from an IDecoded tree (Unbox). Each record's fields go into the array in a fixed order, and
 * the Unbox side reads the same indexes back, so the two sides must always list fields in the same
 * order. Composite records box and unbox their sub-records by calling the matching Box_/Unbox_
 * helpers, so a whole ranking result becomes one tree of nested arrays. Array overloads map the
 * single-item routine over every element.
 */
using System.Linq;
namespace SolteRex
{
	public static partial class Boxers
	{
		#region a_GmsvShowRaidRankingListRequest

		// type=a_GmsvShowRaidRankingListRequest
		public static /* Box p2 */ object Box(GmsvShowRaidRankingListRequest[] x)
		{
			// Select runs the single-item boxing on each element and ToArray materializes the lazy
			// sequence, so the caller gets a finished object[] with one entry per request, not a
			// deferred query. A null array makes Select throw before anything is boxed.
			return x.Select(y => Box_GmsvShowRaidRankingListRequest(y)).ToArray();
		}


		// array type=GmsvShowRaidRankingListRequest
		public static /* Box p2 */ object Box_GmsvShowRaidRankingListRequest(GmsvShowRaidRankingListRequest x)
		{
			// The request carries no fields, so it boxes to a zero-length object[]. Any content
			// the receiver needs must therefore come from the message type itself.
			return new object[] { };
		}
		public static /* Box p2 */ object Box_GmsvShowRaidRankingListRequest(GmsvShowRaidRankingListRequest[] x)
		{
			// Returns the same result as the Box overload above: for example, two requests become
			// an object[] of length 2 whose entries are each an empty object[].
			return x.Select(y => Box_GmsvShowRaidRankingListRequest(y)).ToArray();
		}

		#endregion

		#region a_GmsvShowRaidRankingListResult

		// type=a_GmsvShowRaidRankingListResult
		public static void Unbox(out GmsvShowRaidRankingListResult x, IDecoded o)
		{
			// The result record has one slot. Index 0 of the decoded array holds the rankings
			// payload, matching the single-element array built by Box below.
			x = new GmsvShowRaidRankingListResult();
			var xs = o.UnboxArray();
			// x.rankings is passed by out, so it must be a field rather than a property. The
			// Unbox_RaidRanking overload that runs is chosen by that field's declared type.
			Unbox_RaidRanking(out x.rankings, xs[0]);
		}
				

		public static void /* Unbox */ Unbox(out GmsvShowRaidRankingListResult[] x, IDecoded o)
		{
			// The decoded value must itself be an array whose elements are each encoded results.
			// The output has exactly xs.Length entries.
			var xs = o.UnboxArray();
			x = new GmsvShowRaidRankingListResult[xs.Length];
			// Each x[i] is filled from xs[i] in place, so order is kept: for three decoded items,
			// x[0] comes from xs[0] and x[2] from xs[2]. An empty decoded array yields an empty
			// result array.
			for (int i = 0; i < xs.Length; i++)
				Unbox_GmsvShowRaidRankingListResult(out x[i], xs[i]);
		}


		// array type=GmsvShowRaidRankingListResult
		public static void Unbox_GmsvShowRaidRankingListResult(out GmsvShowRaidRankingListResult x, IDecoded o)
		{
			// Decodes exactly like the Unbox overload above: rankings is read from slot 0.
			x = new GmsvShowRaidRankingListResult();
			var xs = o.UnboxArray();
			Unbox_RaidRanking(out x.rankings, xs[0]);
		}
				

		public static void /* Unbox */ Unbox_GmsvShowRaidRankingListResult(out GmsvShowRaidRankingListResult[] x, IDecoded o)
		{
			// Same element-by-element decoding as the Unbox array overload, so either name can be
			// used for nested arrays.
			var xs = o.UnboxArray();
			x = new GmsvShowRaidRankingListResult[xs.Length];
			for (int i = 0; i < xs.Length; i++)
				Unbox_GmsvShowRaidRankingListResult(out x[i], xs[i]);
		}



		// type=GmsvShowRaidRankingListResult
		public static /* Box p2 */ object Box(GmsvShowRaidRankingListResult x)
		{
			// Boxes to a one-element array with rankings at index 0. This is the index Unbox
			// reads, so the order must stay in step with it.
			return new object[] { Box_RaidRanking(x.rankings) };
		}

		public static /* Box p2' */ object Box(GmsvShowRaidRankingListResult[] x)
		{
			// Each element goes through the single-item Box_ helper, so every entry of the outer
			// array is itself a one-element array.
			return x.Select(y => Box_GmsvShowRaidRankingListResult(y)).ToArray();
		}


		// array type=GmsvShowRaidRankingListResult
		public static /* Box p2 */ object Box_GmsvShowRaidRankingListResult(GmsvShowRaidRankingListResult x)
		{
			return new object[] { Box_RaidRanking(x.rankings) };
		}

		public static /* Box p2' */ object Box_GmsvShowRaidRankingListResult(GmsvShowRaidRankingListResult[] x)
		{
			return x.Select(y => Box_GmsvShowRaidRankingListResult(y)).ToArray();
		}

		#endregion

		#region a_RaidRankingRanker

		// type=a_RaidRankingRanker
		public static void Unbox(out RaidRankingRanker x, IDecoded o)
		{
			// The ranker layout is five slots in this order: 0 cuid, 1 name, 2 deleted, 3 rank, 4
			// point. The decoded array must hold at least five elements.
			x = new RaidRankingRanker();
			var xs = o.UnboxArray();
			// Every field is filled by its own typed Unbox_ helper in slot order. Reordering these
			// reads without reordering Box would put values into the wrong fields.
			Unbox_CharacterUID(out x.cuid, xs[0]);
			Unbox_string(out x.name, xs[1]);
			Unbox_bool(out x.deleted, xs[2]);
			Unbox_ulong(out x.rank, xs[3]);
			// point is the last slot. A record boxed by the Box overload below ends with the boxed
			// point at index 4.
			Unbox_RaidRankingPoint(out x.point, xs[4]);
		}
				

		public static void /* Unbox */ Unbox(out RaidRankingRanker[] x, IDecoded o)
		{
			var xs = o.UnboxArray();
			// The result array is sized from the decoded length before the loop, so every index
			// from 0 to xs.Length - 1 is written exactly once.
			x = new RaidRankingRanker[xs.Length];
			for (int i = 0; i < xs.Length; i++)
				Unbox_RaidRankingRanker(out x[i], xs[i]);
		}


		// array type=RaidRankingRanker
		public static void Unbox_RaidRankingRanker(out RaidRankingRanker x, IDecoded o)
		{
			// Same five-slot layout as Unbox(out RaidRankingRanker): cuid, name, deleted, rank,
			// point.
			x = new RaidRankingRanker();
			var xs = o.UnboxArray();
			Unbox_CharacterUID(out x.cuid, xs[0]);
			Unbox_string(out x.name, xs[1]);
			Unbox_bool(out x.deleted, xs[2]);
			Unbox_ulong(out x.rank, xs[3]);
			Unbox_RaidRankingPoint(out x.point, xs[4]);
		}
				

		public static void /* Unbox */ Unbox_RaidRankingRanker(out RaidRankingRanker[] x, IDecoded o)
		{
			var xs = o.UnboxArray();
			x = new RaidRankingRanker[xs.Length];
			for (int i = 0; i < xs.Length; i++)
				Unbox_RaidRankingRanker(out x[i], xs[i]);
		}



		// type=RaidRankingRanker
		public static /* Box p2 */ object Box(RaidRankingRanker x)
		{
			// Produces a five-element object[] whose order mirrors the Unbox reads. For example, a
			// ranker with deleted false and rank 7 has Box_bool(false) at index 2 and Box_ulong(7)
			// at index 3.
			return new object[] { Box_CharacterUID(x.cuid), Box_string(x.name), Box_bool(x.deleted), Box_ulong(x.rank), Box_RaidRankingPoint(x.point) };
		}

		public static /* Box p2' */ object Box(RaidRankingRanker[] x)
		{
			// Maps each ranker to its own five-element array, giving a list of rankers as an array
			// of arrays.
			return x.Select(y => Box_RaidRankingRanker(y)).ToArray();
		}


		// array type=RaidRankingRanker
		public static /* Box p2 */ object Box_RaidRankingRanker(RaidRankingRanker x)
		{
			// Identical layout to Box(RaidRankingRanker), so both names yield interchangeable
			// encodings.
			return new object[] { Box_CharacterUID(x.cuid), Box_string(x.name), Box_bool(x.deleted), Box_ulong(x.rank), Box_RaidRankingPoint(x.point) };
		}

		public static /* Box p2' */ object Box_RaidRankingRanker(RaidRankingRanker[] x)
		{
			return x.Select(y => Box_RaidRankingRanker(y)).ToArray();
		}

		#endregion

		#region a_RaidRankingRankersToShow

		// type=a_RaidRankingRankersToShow
		public static void Unbox(out RaidRankingRankersToShow x, IDecoded o)
		{
			// Two slots: 0 holds the singled-out ranker and 1 holds the ranker list.
			x = new RaidRankingRankersToShow();
			var xs = o.UnboxArray();
			// The same method name is used for both fields. Overload resolution picks the
			// single-record or the array form from each field's declared type, so changing a
			// field's type silently switches which decoder runs.
			Unbox_RaidRankingRanker(out x.pickedUpRanker, xs[0]);
			Unbox_RaidRankingRanker(out x.rankers, xs[1]);
		}
				

		public static void /* Unbox */ Unbox(out RaidRankingRankersToShow[] x, IDecoded o)
		{
			// Each decoded element must itself be a two-slot array as read above.
			var xs = o.UnboxArray();
			x = new RaidRankingRankersToShow[xs.Length];
			for (int i = 0; i < xs.Length; i++)
				Unbox_RaidRankingRankersToShow(out x[i], xs[i]);
		}


		// array type=RaidRankingRankersToShow
		public static void Unbox_RaidRankingRankersToShow(out RaidRankingRankersToShow x, IDecoded o)
		{
			x = new RaidRankingRankersToShow();
			var xs = o.UnboxArray();
			// Slot order matches Unbox(out RaidRankingRankersToShow): pickedUpRanker first, then
			// rankers.
			Unbox_RaidRankingRanker(out x.pickedUpRanker, xs[0]);
			Unbox_RaidRankingRanker(out x.rankers, xs[1]);
		}
				

		public static void /* Unbox */ Unbox_RaidRankingRankersToShow(out RaidRankingRankersToShow[] x, IDecoded o)
		{
			var xs = o.UnboxArray();
			x = new RaidRankingRankersToShow[xs.Length];
			for (int i = 0; i < xs.Length; i++)
				Unbox_RaidRankingRankersToShow(out x[i], xs[i]);
		}



		// type=RaidRankingRankersToShow
		public static /* Box p2 */ object Box(RaidRankingRankersToShow x)
		{
			// Boxes to a two-element array, with pickedUpRanker at index 0 and rankers at index 1.
			// The Box_RaidRankingRanker overload used for each is again chosen by the field's
			// type.
			return new object[] { Box_RaidRankingRanker(x.pickedUpRanker), Box_RaidRankingRanker(x.rankers) };
		}

		public static /* Box p2' */ object Box(RaidRankingRankersToShow[] x)
		{
			// Each entry of the outer array is one two-slot encoding as built by
			// Box_RaidRankingRankersToShow.
			return x.Select(y => Box_RaidRankingRankersToShow(y)).ToArray();
		}


		// array type=RaidRankingRankersToShow
		public static /* Box p2 */ object Box_RaidRankingRankersToShow(RaidRankingRankersToShow x)
		{
			return new object[] { Box_RaidRankingRanker(x.pickedUpRanker), Box_RaidRankingRanker(x.rankers) };
		}

		public static /* Box p2' */ object Box_RaidRankingRankersToShow(RaidRankingRankersToShow[] x)
		{
			return x.Select(y => Box_RaidRankingRankersToShow(y)).ToArray();
		}

		#endregion

		#region a_GmsvShowRaidRankingTopRanksRequest

		// type=a_GmsvShowRaidRankingTopRanksRequest
		public static void Unbox(out GmsvShowRaidRankingTopRanksRequest x, IDecoded o)
		{
			// This request has no fields. A new instance is created, and xs is decoded but nothing
			// is read from it, so the record keeps its default state.
			x = new GmsvShowRaidRankingTopRanksRequest();
			var xs = o.UnboxArray();
		}
				

		public static void /* Unbox */ Unbox(out GmsvShowRaidRankingTopRanksRequest[] x, IDecoded o)
		{
			// Output length equals the decoded length even though each element contributes no
			// data, so a count of requests still survives the round trip.
			var xs = o.UnboxArray();
			x = new GmsvShowRaidRankingTopRanksRequest[xs.Length];
			for (int i = 0; i < xs.Length; i++)
				Unbox_GmsvShowRaidRankingTopRanksRequest(out x[i], xs[i]);
		}


		// array type=GmsvShowRaidRankingTopRanksRequest
		public static void Unbox_GmsvShowRaidRankingTopRanksRequest(out GmsvShowRaidRankingTopRanksRequest x, IDecoded o)
		{
			x = new GmsvShowRaidRankingTopRanksRequest();
			var xs = o.UnboxArray();
		}
				

		public static void /* Unbox */ Unbox_GmsvShowRaidRankingTopRanksRequest(out GmsvShowRaidRankingTopRanksRequest[] x, IDecoded o)
		{
			var xs = o.UnboxArray();
			x = new GmsvShowRaidRankingTopRanksRequest[xs.Length];
			for (int i = 0; i < xs.Length; i++)
				Unbox_GmsvShowRaidRankingTopRanksRequest(out x[i], xs[i]);
		}



		// type=GmsvShowRaidRankingTopRanksRequest
		public static /* Box p2 */ object Box(GmsvShowRaidRankingTopRanksRequest x)
		{
			// Boxes to an empty object[], which is the mirror of the Unbox above reading no slots.
			return new object[] { };
		}

		public static /* Box p2' */ object Box(GmsvShowRaidRankingTopRanksRequest[] x)
		{
			// For example, three requests box to an object[] of three empty arrays.
			return x.Select(y => Box_GmsvShowRaidRankingTopRanksRequest(y)).ToArray();
		}


		// array type=GmsvShowRaidRankingTopRanksRequest
		public static /* Box p2 */ object Box_GmsvShowRaidRankingTopRanksRequest(GmsvShowRaidRankingTopRanksRequest x)
		{
			return new object[] { };
		}

		public static /* Box p2' */ object Box_GmsvShowRaidRankingTopRanksRequest(GmsvShowRaidRankingTopRanksRequest[] x)
		{
			return x.Select(y => Box_GmsvShowRaidRankingTopRanksRequest(y)).ToArray();
		}

		#endregion

		#region a_GmsvShowRaidRankingAroundMineRanksRequest

		// type=a_GmsvShowRaidRankingAroundMineRanksRequest
		public static void Unbox(out GmsvShowRaidRankingAroundMineRanksRequest x, IDecoded o)
		{
			// Like the top-ranks request, this one carries no fields. xs is read but nothing is
			// taken from it.
			x = new GmsvShowRaidRankingAroundMineRanksRequest();
			var xs = o.UnboxArray();
		}
				

		public static void /* Unbox */ Unbox(out GmsvShowRaidRankingAroundMineRanksRequest[] x, IDecoded o)
		{
			// Decodes one empty request per element, keeping the element count.
			var xs = o.UnboxArray();
			x = new GmsvShowRaidRankingAroundMineRanksRequest[xs.Length];
			for (int i = 0; i < xs.Length; i++)
				Unbox_GmsvShowRaidRankingAroundMineRanksRequest(out x[i], xs[i]);
		}


		// array type=GmsvShowRaidRankingAroundMineRanksRequest
		public static void Unbox_GmsvShowRaidRankingAroundMineRanksRequest(out GmsvShowRaidRankingAroundMineRanksRequest x, IDecoded o)
		{
			x = new GmsvShowRaidRankingAroundMineRanksRequest();
			var xs = o.UnboxArray();
		}
				

		public static void /* Unbox */ Unbox_GmsvShowRaidRankingAroundMineRanksRequest(out GmsvShowRaidRankingAroundMineRanksRequest[] x, IDecoded o)
		{
			var xs = o.UnboxArray();
			x = new GmsvShowRaidRankingAroundMineRanksRequest[xs.Length];
			for (int i = 0; i < xs.Length; i++)
				Unbox_GmsvShowRaidRankingAroundMineRanksRequest(out x[i], xs[i]);
		}



		// type=GmsvShowRaidRankingAroundMineRanksRequest
		public static /* Box p2 */ object Box(GmsvShowRaidRankingAroundMineRanksRequest x)
		{
			// Empty payload: the boxed form is a zero-length object[].
			return new object[] { };
		}

		public static /* Box p2' */ object Box(GmsvShowRaidRankingAroundMineRanksRequest[] x)
		{
			// Each element boxes to an empty array through the single-item helper.
			return x.Select(y => Box_GmsvShowRaidRankingAroundMineRanksRequest(y)).ToArray();
		}


		// array type=GmsvShowRaidRankingAroundMineRanksRequest
		public static /* Box p2 */ object Box_GmsvShowRaidRankingAroundMineRanksRequest(GmsvShowRaidRankingAroundMineRanksRequest x)
		{
			return new object[] { };
		}

		public static /* Box p2' */ object Box_GmsvShowRaidRankingAroundMineRanksRequest(GmsvShowRaidRankingAroundMineRanksRequest[] x)
		{
			return x.Select(y => Box_GmsvShowRaidRankingAroundMineRanksRequest(y)).ToArray();
		}

		#endregion

		#region a_GmsvShowRaidRankingAroundSpecificRankRequest

		// type=a_GmsvShowRaidRankingAroundSpecificRankRequest
		public static void Unbox(out GmsvShowRaidRankingAroundSpecificRankRequest x, IDecoded o)
		{
			// One slot: index 0 holds the requested rank, decoded as a ulong.
			x = new GmsvShowRaidRankingAroundSpecificRankRequest();
			var xs = o.UnboxArray();
			// Unbox_ulong writes straight into the rank field through out. This is the only value
			// this request carries.
			Unbox_ulong(out x.rank, xs[0]);
		}
				

		public static void /* Unbox */ Unbox(out GmsvShowRaidRankingAroundSpecificRankRequest[] x, IDecoded o)
		{
			// The decoded value must be an array of one-slot arrays. Each becomes one request at
			// the same index.
			var xs = o.UnboxArray();
			x = new GmsvShowRaidRankingAroundSpecificRankRequest[xs.Length];
			for (int i = 0; i < xs.Length; i++)
				Unbox_GmsvShowRaidRankingAroundSpecificRankRequest(out x[i], xs[i]);
		}


		// array type=GmsvShowRaidRankingAroundSpecificRankRequest
		public static void Unbox_GmsvShowRaidRankingAroundSpecificRankRequest(out GmsvShowRaidRankingAroundSpecificRankRequest x, IDecoded o)
		{
			x = new GmsvShowRaidRankingAroundSpecificRankRequest();
			var xs = o.UnboxArray();
			// Same one-slot layout as the Unbox overload above.
			Unbox_ulong(out x.rank, xs[0]);
		}
				

		public static void /* Unbox */ Unbox_GmsvShowRaidRankingAroundSpecificRankRequest(out GmsvShowRaidRankingAroundSpecificRankRequest[] x, IDecoded o)
		{
			var xs = o.UnboxArray();
			x = new GmsvShowRaidRankingAroundSpecificRankRequest[xs.Length];
			for (int i = 0; i < xs.Length; i++)
				Unbox_GmsvShowRaidRankingAroundSpecificRankRequest(out x[i], xs[i]);
		}



		// type=GmsvShowRaidRankingAroundSpecificRankRequest
		public static /* Box p2 */ object Box(GmsvShowRaidRankingAroundSpecificRankRequest x)
		{
			// Boxes to a one-element array. A request for rank 50 becomes an array holding
			// Box_ulong(50) at index 0.
			return new object[] { Box_ulong(x.rank) };
		}

		public static /* Box p2' */ object Box(GmsvShowRaidRankingAroundSpecificRankRequest[] x)
		{
			// Maps each request to its one-element encoding.
			return x.Select(y => Box_GmsvShowRaidRankingAroundSpecificRankRequest(y)).ToArray();
		}


		// array type=GmsvShowRaidRankingAroundSpecificRankRequest
		public static /* Box p2 */ object Box_GmsvShowRaidRankingAroundSpecificRankRequest(GmsvShowRaidRankingAroundSpecificRankRequest x)
		{
			return new object[] { Box_ulong(x.rank) };
		}

		public static /* Box p2' */ object Box_GmsvShowRaidRankingAroundSpecificRankRequest(GmsvShowRaidRankingAroundSpecificRankRequest[] x)
		{
			return x.Select(y => Box_GmsvShowRaidRankingAroundSpecificRankRequest(y)).ToArray();
		}

		#endregion

		#region a_GmsvShowRaidRankingRanksResult

		// type=a_GmsvShowRaidRankingRanksResult
		public static void Unbox(out GmsvShowRaidRankingRanksResult x, IDecoded o)
		{
			// The result wraps a single RaidRankingRankersToShow in slot 0, so decoding goes two
			// levels deep: this array, then the two-slot rankers array inside it.
			x = new GmsvShowRaidRankingRanksResult();
			var xs = o.UnboxArray();
			// data is decoded with the full RaidRankingRankersToShow layout (picked-up ranker,
			// then ranker list).
			Unbox_RaidRankingRankersToShow(out x.data, xs[0]);
		}
				

		public static void /* Unbox */ Unbox(out GmsvShowRaidRankingRanksResult[] x, IDecoded o)
		{
			// One result per decoded element, each itself a one-slot array.
			var xs = o.UnboxArray();
			x = new GmsvShowRaidRankingRanksResult[xs.Length];
			for (int i = 0; i < xs.Length; i++)
				Unbox_GmsvShowRaidRankingRanksResult(out x[i], xs[i]);
		}


		// array type=GmsvShowRaidRankingRanksResult
		public static void Unbox_GmsvShowRaidRankingRanksResult(out GmsvShowRaidRankingRanksResult x, IDecoded o)
		{
			x = new GmsvShowRaidRankingRanksResult();
			var xs = o.UnboxArray();
			// Same one-slot layout as Unbox(out GmsvShowRaidRankingRanksResult).
			Unbox_RaidRankingRankersToShow(out x.data, xs[0]);
		}
				

		public static void /* Unbox */ Unbox_GmsvShowRaidRankingRanksResult(out GmsvShowRaidRankingRanksResult[] x, IDecoded o)
		{
			var xs = o.UnboxArray();
			x = new GmsvShowRaidRankingRanksResult[xs.Length];
			for (int i = 0; i < xs.Length; i++)
				Unbox_GmsvShowRaidRankingRanksResult(out x[i], xs[i]);
		}



		// type=GmsvShowRaidRankingRanksResult
		public static /* Box p2 */ object Box(GmsvShowRaidRankingRanksResult x)
		{
			// Builds the nested form: an outer one-element array whose only entry is the two-slot
			// encoding of data.
			return new object[] { Box_RaidRankingRankersToShow(x.data) };
		}

		public static /* Box p2' */ object Box(GmsvShowRaidRankingRanksResult[] x)
		{
			// Each result boxes to its own nested one-element array.
			return x.Select(y => Box_GmsvShowRaidRankingRanksResult(y)).ToArray();
		}


		// array type=GmsvShowRaidRankingRanksResult
		public static /* Box p2 */ object Box_GmsvShowRaidRankingRanksResult(GmsvShowRaidRankingRanksResult x)
		{
			return new object[] { Box_RaidRankingRankersToShow(x.data) };
		}

		public static /* Box p2' */ object Box_GmsvShowRaidRankingRanksResult(GmsvShowRaidRankingRanksResult[] x)
		{
			return x.Select(y => Box_GmsvShowRaidRankingRanksResult(y)).ToArray();
		}

		#endregion

		#region a_RaidDamageRankingRanker

		// type=a_RaidDamageRankingRanker
		public static void Unbox(out RaidDamageRankingRanker x, IDecoded o)
		{
			// The damage ranker has seven slots: 0 cuid, 1 deleted, 2 name, 3 level, 4 class_, 5
			// damage, 6 rank. Note that deleted comes before name here, the reverse of
			// RaidRankingRanker, so the two layouts are not interchangeable.
			x = new RaidDamageRankingRanker();
			var xs = o.UnboxArray();
			// Each slot is decoded by its typed helper. rank is read as uint here, unlike the
			// ulong rank of RaidRankingRanker.
			Unbox_CharacterUID(out x.cuid, xs[0]);
			Unbox_bool(out x.deleted, xs[1]);
			Unbox_string(out x.name, xs[2]);
			Unbox_CharacterLevel(out x.level, xs[3]);
			Unbox_e_Class(out x.class_, xs[4]);
			Unbox_uint(out x.damage, xs[5]);
			// rank is the last slot, so the decoded array must hold at least seven elements.
			Unbox_uint(out x.rank, xs[6]);
		}
				

		public static void /* Unbox */ Unbox(out RaidDamageRankingRanker[] x, IDecoded o)
		{
			// Each decoded element must be a seven-slot array as read above. The output keeps
			// decoded order.
			var xs = o.UnboxArray();
			x = new RaidDamageRankingRanker[xs.Length];
			for (int i = 0; i < xs.Length; i++)
				Unbox_RaidDamageRankingRanker(out x[i], xs[i]);
		}


		// array type=RaidDamageRankingRanker
		public static void Unbox_RaidDamageRankingRanker(out RaidDamageRankingRanker x, IDecoded o)
		{
			// Same seven-slot layout as Unbox(out RaidDamageRankingRanker).
			x = new RaidDamageRankingRanker();
			var xs = o.UnboxArray();
			Unbox_CharacterUID(out x.cuid, xs[0]);
			Unbox_bool(out x.deleted, xs[1]);
			Unbox_string(out x.name, xs[2]);
			Unbox_CharacterLevel(out x.level, xs[3]);
			Unbox_e_Class(out x.class_, xs[4]);
			Unbox_uint(out x.damage, xs[5]);
			Unbox_uint(out x.rank, xs[6]);
		}
				

		public static void /* Unbox */ Unbox_RaidDamageRankingRanker(out RaidDamageRankingRanker[] x, IDecoded o)
		{
			var xs = o.UnboxArray();
			x = new RaidDamageRankingRanker[xs.Length];
			for (int i = 0; i < xs.Length; i++)
				Unbox_RaidDamageRankingRanker(out x[i], xs[i]);
		}



		// type=RaidDamageRankingRanker
		public static /* Box p2 */ object Box(RaidDamageRankingRanker x)
		{
			// Emits the seven fields in the order Unbox reads them. A ranker with damage 1200 and
			// rank 3 has Box_uint(1200) at index 5 and Box_uint(3) at index 6.
			return new object[] { Box_CharacterUID(x.cuid), Box_bool(x.deleted), Box_string(x.name), Box_CharacterLevel(x.level), Box_e_Class(x.class_), Box_uint(x.damage), Box_uint(x.rank) };
		}

		public static /* Box p2' */ object Box(RaidDamageRankingRanker[] x)
		{
			// Maps each damage ranker to its seven-element array.
			return x.Select(y => Box_RaidDamageRankingRanker(y)).ToArray();
		}


		// array type=RaidDamageRankingRanker
		public static /* Box p2 */ object Box_RaidDamageRankingRanker(RaidDamageRankingRanker x)
		{
			// Identical encoding to Box(RaidDamageRankingRanker).
			return new object[] { Box_CharacterUID(x.cuid), Box_bool(x.deleted), Box_string(x.name), Box_CharacterLevel(x.level), Box_e_Class(x.class_), Box_uint(x.damage), Box_uint(x.rank) };
		}

		public static /* Box p2' */ object Box_RaidDamageRankingRanker(RaidDamageRankingRanker[] x)
		{
			return x.Select(y => Box_RaidDamageRankingRanker(y)).ToArray();
		}

		#endregion

		#region a_RaidDamageRankingDataToShow

		// type=a_RaidDamageRankingDataToShow
		public static void Unbox(out RaidDamageRankingDataToShow x, IDecoded o)
		{
			// Two slots, with the same shape as RaidRankingRankersToShow: 0 is the singled-out
			// damage ranker and 1 is the ranker list.
			x = new RaidDamageRankingDataToShow();
			var xs = o.UnboxArray();
			// Both fields go through Unbox_RaidDamageRankingRanker. Whether the single or array
			// overload runs depends on each field's declared type.
			Unbox_RaidDamageRankingRanker(out x.pickedUpRanker, xs[0]);
			Unbox_RaidDamageRankingRanker(out x.rankers, xs[1]);
		}
				

		public static void /* Unbox */ Unbox(out RaidDamageRankingDataToShow[] x, IDecoded o)
		{
			// One two-slot record is decoded per element, at the matching index.
			var xs = o.UnboxArray();
			x = new RaidDamageRankingDataToShow[xs.Length];
			for (int i = 0; i < xs.Length; i++)
				Unbox_RaidDamageRankingDataToShow(out x[i], xs[i]);
		}


		// array type=RaidDamageRankingDataToShow
		public static void Unbox_RaidDamageRankingDataToShow(out RaidDamageRankingDataToShow x, IDecoded o)
		{
			x = new RaidDamageRankingDataToShow();
			var xs = o.UnboxArray();
			// Same two-slot layout as Unbox(out RaidDamageRankingDataToShow).
			Unbox_RaidDamageRankingRanker(out x.pickedUpRanker, xs[0]);
			Unbox_RaidDamageRankingRanker(out x.rankers, xs[1]);
		}
				

		public static void /* Unbox */ Unbox_RaidDamageRankingDataToShow(out RaidDamageRankingDataToShow[] x, IDecoded o)
		{
			var xs = o.UnboxArray();
			x = new RaidDamageRankingDataToShow[xs.Length];
			for (int i = 0; i < xs.Length; i++)
				Unbox_RaidDamageRankingDataToShow(out x[i], xs[i]);
		}



		// type=RaidDamageRankingDataToShow
		public static /* Box p2 */ object Box(RaidDamageRankingDataToShow x)
		{
			// Boxes pickedUpRanker at index 0 and rankers at index 1, mirroring the Unbox reads.
			return new object[] { Box_RaidDamageRankingRanker(x.pickedUpRanker), Box_RaidDamageRankingRanker(x.rankers) };
		}

		public static /* Box p2' */ object Box(RaidDamageRankingDataToShow[] x)
		{
			// Each element becomes its own two-slot encoding.
			return x.Select(y => Box_RaidDamageRankingDataToShow(y)).ToArray();
		}


		// array type=RaidDamageRankingDataToShow
		public static /* Box p2 */ object Box_RaidDamageRankingDataToShow(RaidDamageRankingDataToShow x)
		{
			return new object[] { Box_RaidDamageRankingRanker(x.pickedUpRanker), Box_RaidDamageRankingRanker(x.rankers) };
		}

		public static /* Box p2' */ object Box_RaidDamageRankingDataToShow(RaidDamageRankingDataToShow[] x)
		{
			return x.Select(y => Box_RaidDamageRankingDataToShow(y)).ToArray();
		}

		#endregion

		#region a_GmsvShowHoldingRaidDamageRankingRequest

		// type=a_GmsvShowHoldingRaidDamageRankingRequest
		public static void Unbox(out GmsvShowHoldingRaidDamageRankingRequest x, IDecoded o)
		{
			// One slot: index 0 holds the raid identifier, decoded by Unbox_RaidUID.
			x = new GmsvShowHoldingRaidDamageRankingRequest();
			var xs = o.UnboxArray();
			Unbox_RaidUID(out x.raidUID, xs[0]);
		}
				

		public static void /* Unbox */ Unbox(out GmsvShowHoldingRaidDamageRankingRequest[] x, IDecoded o)
		{
			// Each decoded element is one single-slot request. The count and order are kept.
			var xs = o.UnboxArray();
			x = new GmsvShowHoldingRaidDamageRankingRequest[xs.Length];
			for (int i = 0; i < xs.Length; i++)
				Unbox_GmsvShowHoldingRaidDamageRankingRequest(out x[i], xs[i]);
		}


		// array type=GmsvShowHoldingRaidDamageRankingRequest
		public static void Unbox_GmsvShowHoldingRaidDamageRankingRequest(out GmsvShowHoldingRaidDamageRankingRequest x, IDecoded o)
		{
			x = new GmsvShowHoldingRaidDamageRankingRequest();
			var xs = o.UnboxArray();
			// Same one-slot layout as Unbox(out GmsvShowHoldingRaidDamageRankingRequest).
			Unbox_RaidUID(out x.raidUID, xs[0]);
		}
				

		public static void /* Unbox */ Unbox_GmsvShowHoldingRaidDamageRankingRequest(out GmsvShowHoldingRaidDamageRankingRequest[] x, IDecoded o)
		{
			var xs = o.UnboxArray();
			x = new GmsvShowHoldingRaidDamageRankingRequest[xs.Length];
			for (int i = 0; i < xs.Length; i++)
				Unbox_GmsvShowHoldingRaidDamageRankingRequest(out x[i], xs[i]);
		}



		// type=GmsvShowHoldingRaidDamageRankingRequest
		public static /* Box p2 */ object Box(GmsvShowHoldingRaidDamageRankingRequest x)
		{
			// Boxes to a one-element array carrying only the boxed raidUID.
			return new object[] { Box_RaidUID(x.raidUID) };
		}

		public static /* Box p2' */ object Box(GmsvShowHoldingRaidDamageRankingRequest[] x)
		{
			// Maps each request to its one-element encoding.
			return x.Select(y => Box_GmsvShowHoldingRaidDamageRankingRequest(y)).ToArray();
		}


		// array type=GmsvShowHoldingRaidDamageRankingRequest
		public static /* Box p2 */ object Box_GmsvShowHoldingRaidDamageRankingRequest(GmsvShowHoldingRaidDamageRankingRequest x)
		{
			return new object[] { Box_RaidUID(x.raidUID) };
		}

		public static /* Box p2' */ object Box_GmsvShowHoldingRaidDamageRankingRequest(GmsvShowHoldingRaidDamageRankingRequest[] x)
		{
			return x.Select(y => Box_GmsvShowHoldingRaidDamageRankingRequest(y)).ToArray();
		}

		#endregion

		#region a_GmsvShowFinishedRaidDamageRankingRequest

		// type=a_GmsvShowFinishedRaidDamageRankingRequest
		public static void Unbox(out GmsvShowFinishedRaidDamageRankingRequest x, IDecoded o)
		{
			// Same single-slot shape as the holding-raid request: raidUID at index 0.
			x = new GmsvShowFinishedRaidDamageRankingRequest();
			var xs = o.UnboxArray();
			Unbox_RaidUID(out x.raidUID, xs[0]);
		}
				

		public static void /* Unbox */ Unbox(out GmsvShowFinishedRaidDamageRankingRequest[] x, IDecoded o)
		{
			// One request per decoded element, each read from its own one-slot array.
			var xs = o.UnboxArray();
			x = new GmsvShowFinishedRaidDamageRankingRequest[xs.Length];
			for (int i = 0; i < xs.Length; i++)
				Unbox_GmsvShowFinishedRaidDamageRankingRequest(out x[i], xs[i]);
		}


		// array type=GmsvShowFinishedRaidDamageRankingRequest
		public static void Unbox_GmsvShowFinishedRaidDamageRankingRequest(out GmsvShowFinishedRaidDamageRankingRequest x, IDecoded o)
		{
			x = new GmsvShowFinishedRaidDamageRankingRequest();
			var xs = o.UnboxArray();
			// Same one-slot layout as Unbox(out GmsvShowFinishedRaidDamageRankingRequest).
			Unbox_RaidUID(out x.raidUID, xs[0]);
		}
				

		public static void /* Unbox */ Unbox_GmsvShowFinishedRaidDamageRankingRequest(out GmsvShowFinishedRaidDamageRankingRequest[] x, IDecoded o)
		{
			var xs = o.UnboxArray();
			x = new GmsvShowFinishedRaidDamageRankingRequest[xs.Length];
			for (int i = 0; i < xs.Length; i++)
				Unbox_GmsvShowFinishedRaidDamageRankingRequest(out x[i], xs[i]);
		}



		// type=GmsvShowFinishedRaidDamageRankingRequest
		public static /* Box p2 */ object Box(GmsvShowFinishedRaidDamageRankingRequest x)
		{
			// Boxes to a one-element array with raidUID at index 0, the slot that the Unbox
			// overloads above read.
			return new object[] { Box_RaidUID(x.raidUID) };
		}
		#endregion
	}
}
