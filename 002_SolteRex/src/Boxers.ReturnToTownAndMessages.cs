/*
 * Converts each record type here to and from a positional form. Boxing turns a record into an
 * object array of its boxed fields in field order, and unboxing reads an IDecoded value as an
 * array and assigns its elements back to fields by index. Array forms wrap these: boxing maps each
 * element through LINQ, and unboxing decodes each element of the outer decoded array with the
 * per-record method. Nested records, such as the warp parameter or the message inside a message
 * record, go through their own Box_ and Unbox_ helpers, so the layout nests. Element order in each
 * Box method must match the indexes each Unbox method reads, or a round trip lands values in the
 * wrong fields.
 */
using System.Linq;

namespace SolteRex {
	/// <summary>
	/// Boxing and unboxing is like packaging things and unpackaging things.
	/// </summary>
	public static partial class Boxers {
		/// <summary>
		/// Decodes a list of party destination results. The outer decoded value is read as an
		/// array, the result gets the same length, and element i is filled from os[i] by the
		/// single-record unboxer. Three encoded entries give a three-element array; an empty
		/// encoded list gives an empty array.
		/// </summary>
		public static void Unbox(
			out GmsvResultToSelectNextDestinationOfParty[] x,
			IDecoded o
			) {
			IDecoded[] os = o.UnboxArray();
			x = new GmsvResultToSelectNextDestinationOfParty[os.Length];
			// Each element is decoded on its own, so a single malformed element throws out of the
			// whole call.
			for(int i=0; i<os.Length; ++i) {
				Unbox_GmsvResultToSelectNextDestinationOfParty(
					out x[i],
					os[i]);
			}
		}

		/// <summary>
		/// Reads one party destination result from its decoded array: index 0 goes through
		/// Unbox_MapId into mapId and index 1 through Unbox_CharacterUID into players. A shorter
		/// array makes the indexing throw, and elements past index 1 are ignored.
		/// </summary>
		public static void Unbox_GmsvResultToSelectNextDestinationOfParty(
			out GmsvResultToSelectNextDestinationOfParty x,
			IDecoded o) {
			// The out parameter has to be assigned before its fields can be passed as out
			// arguments below, so the record is created first and then filled field by field.
			x = new GmsvResultToSelectNextDestinationOfParty();
			IDecoded[] os = o.UnboxArray();
			Unbox_MapId(out x.mapId, os[0]);
			Unbox_CharacterUID(out x.players, os[1]);
		}

		/// <summary>
		/// Same steps as the array Unbox overload above, under a name that spells out the element
		/// type.
		/// </summary>
		public static void Unbox_GmsvResultToSelectNextDestinationOfParty(
			out GmsvResultToSelectNextDestinationOfParty[] x,
			IDecoded o
			) {
			IDecoded[] os = o.UnboxArray();
			x = new GmsvResultToSelectNextDestinationOfParty[os.Length];
			for(int i=0; i<os.Length; ++i) {
				Unbox_GmsvResultToSelectNextDestinationOfParty(
					out x[i],
					os[i]);
			}
		}

		/// <summary>
		/// Boxes the record as a two-element object array, map id first and players second, which
		/// is the order Unbox_GmsvResultToSelectNextDestinationOfParty reads back.
		/// </summary>
		public static object Box(
			GmsvResultToSelectNextDestinationOfParty x) {
			return new object[] {
				Box_MapId(x.mapId),
				Box_CharacterUID(x.players)
			};
		}

		public static object Box(
			GmsvResultToSelectNextDestinationOfParty[] x
			) {
			// The query maps each record through the type-named boxer, and ToArray runs it at
			// once, giving one boxed entry per input element. A null array throws
			// ArgumentNullException from LINQ instead of returning null.
			return (from y in x select Box_GmsvResultToSelectNextDestinationOfParty(y)).ToArray();
		}

		public static object Box_GmsvResultToSelectNextDestinationOfParty(
			GmsvResultToSelectNextDestinationOfParty x) {
			return new object[] {
				Box_MapId(x.mapId),
				Box_CharacterUID(x.players)
			};
		}

		/// <summary>
		/// Type-named form of the array Box overload. It gives the same output, and an empty input
		/// yields an empty object array.
		/// </summary>
		public static object Box_GmsvResultToSelectNextDestinationOfParty(
			GmsvResultToSelectNextDestinationOfParty[] x
			) {
			return (from y in x select Box_GmsvResultToSelectNextDestinationOfParty(y)).ToArray();
		}

		/// <summary>
		/// Reads the equipment cost pair through the ushort unboxer: index 0 becomes
		/// m_equipTotalCost and index 1 becomes m_equipCostCapacity.
		/// </summary>
		public static void Unbox(
			out GmsvEquipCostNotify x,
			IDecoded o) {
			x = new GmsvEquipCostNotify();
			IDecoded[] os = o.UnboxArray();
			Unbox_ushort(out x.m_equipTotalCost, os[0]);
			Unbox_ushort(out x.m_equipCostCapacity, os[1]);
		}

		public static void Unbox(
			out GmsvEquipCostNotify[] x,
			IDecoded o
			) {
			// The outer array holds one encoded record per element. Each element is itself an
			// array that Unbox_GmsvEquipCostNotify splits into its two fields.
			IDecoded[] os = o.UnboxArray();
			x = new GmsvEquipCostNotify[os.Length];
			for(int i=0; i<os.Length; ++i) {
				Unbox_GmsvEquipCostNotify(
					out x[i],
					os[i]);
			}
		}

		public static void Unbox_GmsvEquipCostNotify(
			out GmsvEquipCostNotify x,
			IDecoded o) {
			x = new GmsvEquipCostNotify();
			IDecoded[] os = o.UnboxArray();
			Unbox_ushort(out x.m_equipTotalCost, os[0]);
			Unbox_ushort(out x.m_equipCostCapacity, os[1]);
		}

		public static void Unbox_GmsvEquipCostNotify(
			out GmsvEquipCostNotify[] x,
			IDecoded o
			) {
			IDecoded[] os = o.UnboxArray();
			x = new GmsvEquipCostNotify[os.Length];
			for(int i=0; i<os.Length; ++i) {
				Unbox_GmsvEquipCostNotify(
					out x[i],
					os[i]);
			}
		}

		/// <summary>
		/// For a record with total cost 30 and capacity 50, the result is an object array whose
		/// first element is Box_ushort(30) and whose second is Box_ushort(50). Swapping these lines
		/// without swapping the Unbox indexes would read back total 50 and capacity 30.
		/// </summary>
		public static object Box(
			GmsvEquipCostNotify x) {
			return new object[] {
				Box_ushort(x.m_equipTotalCost),
				Box_ushort(x.m_equipCostCapacity)
			};
		}

		public static object Box(
			GmsvEquipCostNotify[] x
			) {
			// Each element goes through Box_GmsvEquipCostNotify, so the output is an array of
			// two-element arrays.
			return (from y in x select Box_GmsvEquipCostNotify(y)).ToArray();
		}

		public static object Box_GmsvEquipCostNotify(
			GmsvEquipCostNotify x) {
			return new object[] {
				Box_ushort(x.m_equipTotalCost),
				Box_ushort(x.m_equipCostCapacity)
			};
		}

		public static object Box_GmsvEquipCostNotify(
			GmsvEquipCostNotify[] x
			) {
			return (from y in x select Box_GmsvEquipCostNotify(y)).ToArray();
		}

		/// <summary>
		/// Four-position layout: index 0 is read as a ulong into m_ullItemUID, indexes 1 and 2 as
		/// ints into m_lType and m_lBoxType, and index 3 through the short unboxer into
		/// m_lEquipType.
		/// </summary>
		public static void Unbox(
			out GmsvRequestEquipItem x,
			IDecoded o) {
			x = new GmsvRequestEquipItem();
			IDecoded[] os = o.UnboxArray();
			Unbox_ulong(out x.m_ullItemUID, os[0]);
			Unbox_int(out x.m_lType, os[1]);
			Unbox_int(out x.m_lBoxType, os[2]);
			Unbox_short(out x.m_lEquipType, os[3]);
		}

		public static void Unbox(
			out GmsvRequestEquipItem[] x,
			IDecoded o
			) {
			IDecoded[] os = o.UnboxArray();
			x = new GmsvRequestEquipItem[os.Length];
			for(int i=0; i<os.Length; ++i) {
				Unbox_GmsvRequestEquipItem(
					out x[i],
					os[i]);
			}
		}

		/// <summary>
		/// Has the same four reads as the Unbox overload above. A field added to one of the two
		/// bodies has to be added to the other at the same index.
		/// </summary>
		public static void Unbox_GmsvRequestEquipItem(
			out GmsvRequestEquipItem x,
			IDecoded o) {
			x = new GmsvRequestEquipItem();
			IDecoded[] os = o.UnboxArray();
			Unbox_ulong(out x.m_ullItemUID, os[0]);
			Unbox_int(out x.m_lType, os[1]);
			Unbox_int(out x.m_lBoxType, os[2]);
			Unbox_short(out x.m_lEquipType, os[3]);
		}

		public static void Unbox_GmsvRequestEquipItem(
			out GmsvRequestEquipItem[] x,
			IDecoded o
			) {
			IDecoded[] os = o.UnboxArray();
			x = new GmsvRequestEquipItem[os.Length];
			for(int i=0; i<os.Length; ++i) {
				Unbox_GmsvRequestEquipItem(
					out x[i],
					os[i]);
			}
		}

		/// <summary>
		/// Box output follows the same four positions, item id first and equip type last, so the
		/// array this returns always has four elements.
		/// </summary>
		public static object Box(
			GmsvRequestEquipItem x) {
			return new object[] {
				Box_ulong(x.m_ullItemUID),
				Box_int(x.m_lType),
				Box_int(x.m_lBoxType),
				Box_short(x.m_lEquipType)
			};
		}

		public static object Box(
			GmsvRequestEquipItem[] x
			) {
			return (from y in x select Box_GmsvRequestEquipItem(y)).ToArray();
		}

		public static object Box_GmsvRequestEquipItem(
			GmsvRequestEquipItem x) {
			return new object[] {
				Box_ulong(x.m_ullItemUID),
				Box_int(x.m_lType),
				Box_int(x.m_lBoxType),
				Box_short(x.m_lEquipType)
			};
		}

		public static object Box_GmsvRequestEquipItem(
			GmsvRequestEquipItem[] x
			) {
			return (from y in x select Box_GmsvRequestEquipItem(y)).ToArray();
		}

		/// <summary>
		/// Single-field record. The decoded value must still be an array, and only its first
		/// element, the int result, is read.
		/// </summary>
		public static void Unbox(
			out GmsvResponseEquipItemResult x,
			IDecoded o) {
			x = new GmsvResponseEquipItemResult();
			IDecoded[] os = o.UnboxArray();
			Unbox_int(out x.m_lResult, os[0]);
		}

		public static void Unbox(
			out GmsvResponseEquipItemResult[] x,
			IDecoded o
			) {
			IDecoded[] os = o.UnboxArray();
			x = new GmsvResponseEquipItemResult[os.Length];
			for(int i=0; i<os.Length; ++i) {
				Unbox_GmsvResponseEquipItemResult(
					out x[i],
					os[i]);
			}
		}

		public static void Unbox_GmsvResponseEquipItemResult(
			out GmsvResponseEquipItemResult x,
			IDecoded o) {
			x = new GmsvResponseEquipItemResult();
			IDecoded[] os = o.UnboxArray();
			Unbox_int(out x.m_lResult, os[0]);
		}

		public static void Unbox_GmsvResponseEquipItemResult(
			out GmsvResponseEquipItemResult[] x,
			IDecoded o
			) {
			IDecoded[] os = o.UnboxArray();
			x = new GmsvResponseEquipItemResult[os.Length];
			for(int i=0; i<os.Length; ++i) {
				Unbox_GmsvResponseEquipItemResult(
					out x[i],
					os[i]);
			}
		}

		/// <summary>
		/// Even one field is wrapped in a one-element object array. This keeps the positional form
		/// the same as for the multi-field records and matches the os[0] read in the unboxers.
		/// </summary>
		public static object Box(
			GmsvResponseEquipItemResult x) {
			return new object[] {
				Box_int(x.m_lResult)
			};
		}

		public static object Box(
			GmsvResponseEquipItemResult[] x
			) {
			return (from y in x select Box_GmsvResponseEquipItemResult(y)).ToArray();
		}

		public static object Box_GmsvResponseEquipItemResult(
			GmsvResponseEquipItemResult x) {
			return new object[] {
				Box_int(x.m_lResult)
			};
		}

		public static object Box_GmsvResponseEquipItemResult(
			GmsvResponseEquipItemResult[] x
			) {
			return (from y in x select Box_GmsvResponseEquipItemResult(y)).ToArray();
		}

		/// <summary>
		/// This record has no fields, so after the array read the fresh record is returned as
		/// created, and the decoded array's length is not checked.
		/// </summary>
		public static void Unbox(
			out GmsvReturnToTownRequest x,
			IDecoded o) {
			x = new GmsvReturnToTownRequest();
			IDecoded[] os = o.UnboxArray();
		}

		public static void Unbox(
			out GmsvReturnToTownRequest[] x,
			IDecoded o
			) {
			// The outer length alone sets how many empty records come back. Five encoded entries
			// give five default records.
			IDecoded[] os = o.UnboxArray();
			x = new GmsvReturnToTownRequest[os.Length];
			for(int i=0; i<os.Length; ++i) {
				Unbox_GmsvReturnToTownRequest(
					out x[i],
					os[i]);
			}
		}

		public static void Unbox_GmsvReturnToTownRequest(
			out GmsvReturnToTownRequest x,
			IDecoded o) {
			x = new GmsvReturnToTownRequest();
			IDecoded[] os = o.UnboxArray();
		}

		public static void Unbox_GmsvReturnToTownRequest(
			out GmsvReturnToTownRequest[] x,
			IDecoded o
			) {
			IDecoded[] os = o.UnboxArray();
			x = new GmsvReturnToTownRequest[os.Length];
			for(int i=0; i<os.Length; ++i) {
				Unbox_GmsvReturnToTownRequest(
					out x[i],
					os[i]);
			}
		}

		/// <summary>
		/// With no fields the boxed form is an empty object array, so an array of these boxes to an
		/// array of empty arrays.
		/// </summary>
		public static object Box(
			GmsvReturnToTownRequest x) {
			return new object[] {
			};
		}

		public static object Box(
			GmsvReturnToTownRequest[] x
			) {
			return (from y in x select Box_GmsvReturnToTownRequest(y)).ToArray();
		}

		public static object Box_GmsvReturnToTownRequest(
			GmsvReturnToTownRequest x) {
			return new object[] {
			};
		}

		public static object Box_GmsvReturnToTownRequest(
			GmsvReturnToTownRequest[] x
			) {
			return (from y in x select Box_GmsvReturnToTownRequest(y)).ToArray();
		}

		/// <summary>
		/// Reads the bool result from index 0 into the result field.
		/// </summary>
		public static void Unbox(
			out GmsvReturnToTownRequestResponse x,
			IDecoded o) {
			x = new GmsvReturnToTownRequestResponse();
			IDecoded[] os = o.UnboxArray();
			Unbox_bool(out x.result, os[0]);
		}

		public static void Unbox(
			out GmsvReturnToTownRequestResponse[] x,
			IDecoded o
			) {
			IDecoded[] os = o.UnboxArray();
			x = new GmsvReturnToTownRequestResponse[os.Length];
			for(int i=0; i<os.Length; ++i) {
				Unbox_GmsvReturnToTownRequestResponse(
					out x[i],
					os[i]);
			}
		}

		public static void Unbox_GmsvReturnToTownRequestResponse(
			out GmsvReturnToTownRequestResponse x,
			IDecoded o) {
			x = new GmsvReturnToTownRequestResponse();
			IDecoded[] os = o.UnboxArray();
			Unbox_bool(out x.result, os[0]);
		}

		public static void Unbox_GmsvReturnToTownRequestResponse(
			out GmsvReturnToTownRequestResponse[] x,
			IDecoded o
			) {
			IDecoded[] os = o.UnboxArray();
			x = new GmsvReturnToTownRequestResponse[os.Length];
			for(int i=0; i<os.Length; ++i) {
				Unbox_GmsvReturnToTownRequestResponse(
					out x[i],
					os[i]);
			}
		}

		/// <summary>
		/// One-element array holding the boxed bool, mirroring the index 0 read in the unboxers.
		/// </summary>
		public static object Box(
			GmsvReturnToTownRequestResponse x) {
			return new object[] {
				Box_bool(x.result)
			};
		}

		public static object Box(
			GmsvReturnToTownRequestResponse[] x
			) {
			return (from y in x select Box_GmsvReturnToTownRequestResponse(y)).ToArray();
		}

		public static object Box_GmsvReturnToTownRequestResponse(
			GmsvReturnToTownRequestResponse x) {
			return new object[] {
				Box_bool(x.result)
			};
		}

		public static object Box_GmsvReturnToTownRequestResponse(
			GmsvReturnToTownRequestResponse[] x
			) {
			return (from y in x select Box_GmsvReturnToTownRequestResponse(y)).ToArray();
		}

		/// <summary>
		/// Carries no fields, like the return-to-town request, so decoding only creates the record
		/// and performs the array read.
		/// </summary>
		public static void Unbox(
			out GmsvBreakUpParty x,
			IDecoded o) {
			x = new GmsvBreakUpParty();
			IDecoded[] os = o.UnboxArray();
		}

		public static void Unbox(
			out GmsvBreakUpParty[] x,
			IDecoded o
			) {
			IDecoded[] os = o.UnboxArray();
			x = new GmsvBreakUpParty[os.Length];
			for(int i=0; i<os.Length; ++i) {
				Unbox_GmsvBreakUpParty(
					out x[i],
					os[i]);
			}
		}

		public static void Unbox_GmsvBreakUpParty(
			out GmsvBreakUpParty x,
			IDecoded o) {
			x = new GmsvBreakUpParty();
			IDecoded[] os = o.UnboxArray();
		}

		public static void Unbox_GmsvBreakUpParty(
			out GmsvBreakUpParty[] x,
			IDecoded o
			) {
			IDecoded[] os = o.UnboxArray();
			x = new GmsvBreakUpParty[os.Length];
			for(int i=0; i<os.Length; ++i) {
				Unbox_GmsvBreakUpParty(
					out x[i],
					os[i]);
			}
		}

		/// <summary>
		/// Boxes to an empty object array because the record has nothing to write.
		/// </summary>
		public static object Box(
			GmsvBreakUpParty x) {
			return new object[] {
			};
		}

		public static object Box(
			GmsvBreakUpParty[] x
			) {
			return (from y in x select Box_GmsvBreakUpParty(y)).ToArray();
		}

		public static object Box_GmsvBreakUpParty(
			GmsvBreakUpParty x) {
			return new object[] {
			};
		}

		public static object Box_GmsvBreakUpParty(
			GmsvBreakUpParty[] x
			) {
			return (from y in x select Box_GmsvBreakUpParty(y)).ToArray();
		}

		/// <summary>
		/// Index 0 holds a nested warp value, decoded by Unbox_GmsvWarp into warpParameter. The
		/// single element here is itself the warp's own encoded form.
		/// </summary>
		public static void Unbox(
			out GmsvReturnToTown x,
			IDecoded o) {
			x = new GmsvReturnToTown();
			IDecoded[] os = o.UnboxArray();
			Unbox_GmsvWarp(out x.warpParameter, os[0]);
		}

		public static void Unbox(
			out GmsvReturnToTown[] x,
			IDecoded o
			) {
			IDecoded[] os = o.UnboxArray();
			x = new GmsvReturnToTown[os.Length];
			for(int i=0; i<os.Length; ++i) {
				Unbox_GmsvReturnToTown(
					out x[i],
					os[i]);
			}
		}

		public static void Unbox_GmsvReturnToTown(
			out GmsvReturnToTown x,
			IDecoded o) {
			x = new GmsvReturnToTown();
			IDecoded[] os = o.UnboxArray();
			Unbox_GmsvWarp(out x.warpParameter, os[0]);
		}

		public static void Unbox_GmsvReturnToTown(
			out GmsvReturnToTown[] x,
			IDecoded o
			) {
			IDecoded[] os = o.UnboxArray();
			x = new GmsvReturnToTown[os.Length];
			for(int i=0; i<os.Length; ++i) {
				Unbox_GmsvReturnToTown(
					out x[i],
					os[i]);
			}
		}

		/// <summary>
		/// Nests the warp's boxed form as the only element, so the whole record boxes to a
		/// one-element array around whatever Box_GmsvWarp returns.
		/// </summary>
		public static object Box(
			GmsvReturnToTown x) {
			return new object[] {
				Box_GmsvWarp(x.warpParameter)
			};
		}

		public static object Box(
			GmsvReturnToTown[] x
			) {
			return (from y in x select Box_GmsvReturnToTown(y)).ToArray();
		}

		public static object Box_GmsvReturnToTown(
			GmsvReturnToTown x) {
			return new object[] {
				Box_GmsvWarp(x.warpParameter)
			};
		}

		public static object Box_GmsvReturnToTown(
			GmsvReturnToTown[] x
			) {
			return (from y in x select Box_GmsvReturnToTown(y)).ToArray();
		}

		/// <summary>
		/// Same layout as the return-to-town record, a single warp parameter at index 0, but this
		/// is a separate type with its own methods.
		/// </summary>
		public static void Unbox(
			out GmsvReturnToGuildTop x,
			IDecoded o) {
			x = new GmsvReturnToGuildTop();
			IDecoded[] os = o.UnboxArray();
			Unbox_GmsvWarp(out x.warpParameter, os[0]);
		}

		public static void Unbox(
			out GmsvReturnToGuildTop[] x,
			IDecoded o
			) {
			IDecoded[] os = o.UnboxArray();
			x = new GmsvReturnToGuildTop[os.Length];
			for(int i=0; i<os.Length; ++i) {
				Unbox_GmsvReturnToGuildTop(
					out x[i],
					os[i]);
			}
		}

		public static void Unbox_GmsvReturnToGuildTop(
			out GmsvReturnToGuildTop x,
			IDecoded o) {
			x = new GmsvReturnToGuildTop();
			IDecoded[] os = o.UnboxArray();
			Unbox_GmsvWarp(out x.warpParameter, os[0]);
		}

		public static void Unbox_GmsvReturnToGuildTop(
			out GmsvReturnToGuildTop[] x,
			IDecoded o
			) {
			IDecoded[] os = o.UnboxArray();
			x = new GmsvReturnToGuildTop[os.Length];
			for(int i=0; i<os.Length; ++i) {
				Unbox_GmsvReturnToGuildTop(
					out x[i],
					os[i]);
			}
		}

		/// <summary>
		/// Wraps the boxed warp parameter in a one-element array, read back at index 0 by the
		/// unboxers.
		/// </summary>
		public static object Box(
			GmsvReturnToGuildTop x) {
			return new object[] {
				Box_GmsvWarp(x.warpParameter)
			};
		}

		public static object Box(
			GmsvReturnToGuildTop[] x
			) {
			return (from y in x select Box_GmsvReturnToGuildTop(y)).ToArray();
		}

		public static object Box_GmsvReturnToGuildTop(
			GmsvReturnToGuildTop x) {
			return new object[] {
				Box_GmsvWarp(x.warpParameter)
			};
		}

		public static object Box_GmsvReturnToGuildTop(
			GmsvReturnToGuildTop[] x
			) {
			return (from y in x select Box_GmsvReturnToGuildTop(y)).ToArray();
		}

		/// <summary>
		/// Index 0 is decoded as a MessageDataSheetName into m_type, and index 1 as an int into
		/// m_value.
		/// </summary>
		public static void Unbox(
			out t_MessageArg x,
			IDecoded o) {
			x = new t_MessageArg();
			IDecoded[] os = o.UnboxArray();
			Unbox_MessageDataSheetName(out x.m_type, os[0]);
			Unbox_int(out x.m_value, os[1]);
		}

		public static void Unbox(
			out t_MessageArg[] x,
			IDecoded o
			) {
			IDecoded[] os = o.UnboxArray();
			x = new t_MessageArg[os.Length];
			for(int i=0; i<os.Length; ++i) {
				Unbox_t_MessageArg(
					out x[i],
					os[i]);
			}
		}

		/// <summary>
		/// The array decoders for t_MessageArg call this, and t_Message decoding reaches it for its
		/// argument field.
		/// </summary>
		public static void Unbox_t_MessageArg(
			out t_MessageArg x,
			IDecoded o) {
			x = new t_MessageArg();
			IDecoded[] os = o.UnboxArray();
			Unbox_MessageDataSheetName(out x.m_type, os[0]);
			Unbox_int(out x.m_value, os[1]);
		}

		public static void Unbox_t_MessageArg(
			out t_MessageArg[] x,
			IDecoded o
			) {
			IDecoded[] os = o.UnboxArray();
			x = new t_MessageArg[os.Length];
			for(int i=0; i<os.Length; ++i) {
				Unbox_t_MessageArg(
					out x[i],
					os[i]);
			}
		}

		/// <summary>
		/// Boxes the type first and the value second, which is the pair order every t_MessageArg
		/// unboxer expects.
		/// </summary>
		public static object Box(
			t_MessageArg x) {
			return new object[] {
				Box_MessageDataSheetName(x.m_type),
				Box_int(x.m_value)
			};
		}

		public static object Box(
			t_MessageArg[] x
			) {
			return (from y in x select Box_t_MessageArg(y)).ToArray();
		}

		public static object Box_t_MessageArg(
			t_MessageArg x) {
			return new object[] {
				Box_MessageDataSheetName(x.m_type),
				Box_int(x.m_value)
			};
		}

		public static object Box_t_MessageArg(
			t_MessageArg[] x
			) {
			return (from y in x select Box_t_MessageArg(y)).ToArray();
		}

		/// <summary>
		/// Three positions: the format id at 0, the argument field at 1 through Unbox_t_MessageArg,
		/// and the string field at 2. Whether the single or array overload of Unbox_t_MessageArg
		/// runs is fixed by the declared type of m_aArg.
		/// </summary>
		public static void Unbox(
			out t_Message x,
			IDecoded o) {
			x = new t_Message();
			IDecoded[] os = o.UnboxArray();
			Unbox_MessageDataId(out x.m_fmtId, os[0]);
			Unbox_t_MessageArg(out x.m_aArg, os[1]);
			Unbox_string(out x.m_aString, os[2]);
		}

		public static void Unbox(
			out t_Message[] x,
			IDecoded o
			) {
			IDecoded[] os = o.UnboxArray();
			x = new t_Message[os.Length];
			for(int i=0; i<os.Length; ++i) {
				Unbox_t_Message(
					out x[i],
					os[i]);
			}
		}

		/// <summary>
		/// Same three reads as the overload above. Changing the order of m_fmtId, m_aArg and
		/// m_aString here needs the same change in both Box methods for t_Message.
		/// </summary>
		public static void Unbox_t_Message(
			out t_Message x,
			IDecoded o) {
			x = new t_Message();
			IDecoded[] os = o.UnboxArray();
			Unbox_MessageDataId(out x.m_fmtId, os[0]);
			Unbox_t_MessageArg(out x.m_aArg, os[1]);
			Unbox_string(out x.m_aString, os[2]);
		}

		public static void Unbox_t_Message(
			out t_Message[] x,
			IDecoded o
			) {
			IDecoded[] os = o.UnboxArray();
			x = new t_Message[os.Length];
			for(int i=0; i<os.Length; ++i) {
				Unbox_t_Message(
					out x[i],
					os[i]);
			}
		}

		/// <summary>
		/// Box_t_MessageArg picks its single or array overload by the type of m_aArg, so the second
		/// element is a nested boxed form that the unboxers read back at index 1.
		/// </summary>
		public static object Box(
			t_Message x) {
			return new object[] {
				Box_MessageDataId(x.m_fmtId),
				Box_t_MessageArg(x.m_aArg),
				Box_string(x.m_aString)
			};
		}

		public static object Box(
			t_Message[] x
			) {
			return (from y in x select Box_t_Message(y)).ToArray();
		}

		public static object Box_t_Message(
			t_Message x) {
			return new object[] {
				Box_MessageDataId(x.m_fmtId),
				Box_t_MessageArg(x.m_aArg),
				Box_string(x.m_aString)
			};
		}

		public static object Box_t_Message(
			t_Message[] x
			) {
			return (from y in x select Box_t_Message(y)).ToArray();
		}

		/// <summary>
		/// Reads the character id at index 0, the message type as an sbyte at index 1, and the
		/// nested message at index 2 through Unbox_t_Message. That call in turn unboxes the message
		/// arguments, so decoding recurses through the message and its arguments.
		/// </summary>
		public static void Unbox(
			out GmsvMessageReq x,
			IDecoded o) {
			x = new GmsvMessageReq();
			IDecoded[] os = o.UnboxArray();
			Unbox_CharacterUID(out x.m_uid, os[0]);
			Unbox_sbyte(out x.m_eMessageType, os[1]);
			Unbox_t_Message(out x.m_message, os[2]);
		}

		public static void Unbox(
			out GmsvMessageReq[] x,
			IDecoded o
			) {
			// Each outer element is one full request, decoded with all of its nested message data
			// by Unbox_GmsvMessageReq.
			IDecoded[] os = o.UnboxArray();
			x = new GmsvMessageReq[os.Length];
			for(int i=0; i<os.Length; ++i) {
				Unbox_GmsvMessageReq(
					out x[i],
					os[i]);
			}
		}

		public static void Unbox_GmsvMessageReq(
			out GmsvMessageReq x,
			IDecoded o) {
			x = new GmsvMessageReq();
			IDecoded[] os = o.UnboxArray();
			Unbox_CharacterUID(out x.m_uid, os[0]);
			Unbox_sbyte(out x.m_eMessageType, os[1]);
			Unbox_t_Message(out x.m_message, os[2]);
		}

		public static void Unbox_GmsvMessageReq(
			out GmsvMessageReq[] x,
			IDecoded o
			) {
			IDecoded[] os = o.UnboxArray();
			x = new GmsvMessageReq[os.Length];
			for(int i=0; i<os.Length; ++i) {
				Unbox_GmsvMessageReq(
					out x[i],
					os[i]);
			}
		}

		/// <summary>
		/// Three-element array: boxed character id, boxed sbyte message type, then the message
		/// boxed by Box_t_Message. This order matches indexes 0 to 2 in the unboxers.
		/// </summary>
		public static object Box(
			GmsvMessageReq x) {
			return new object[] {
				Box_CharacterUID(x.m_uid),
				Box_sbyte(x.m_eMessageType),
				Box_t_Message(x.m_message)
			};
		}

		public static object Box(
			GmsvMessageReq[] x
			) {
			return (from y in x select Box_GmsvMessageReq(y)).ToArray();
		}

		public static object Box_GmsvMessageReq(
			GmsvMessageReq x) {
			return new object[] {
				Box_CharacterUID(x.m_uid),
				Box_sbyte(x.m_eMessageType),
				Box_t_Message(x.m_message)
			};
		}

		public static object Box_GmsvMessageReq(
			GmsvMessageReq[] x
			) {
			return (from y in x select Box_GmsvMessageReq(y)).ToArray();
		}

		/// <summary>
		/// Same three-position layout as the request record: character id, sbyte message type and
		/// nested message. It is still a distinct type with its own methods.
		/// </summary>
		public static void Unbox(
			out GmsvMessage x,
			IDecoded o) {
			x = new GmsvMessage();
			IDecoded[] os = o.UnboxArray();
			Unbox_CharacterUID(out x.m_uid, os[0]);
			Unbox_sbyte(out x.m_eMessageType, os[1]);
			Unbox_t_Message(out x.m_message, os[2]);
		}

		public static void Unbox(
			out GmsvMessage[] x,
			IDecoded o
			) {
			IDecoded[] os = o.UnboxArray();
			x = new GmsvMessage[os.Length];
			for(int i=0; i<os.Length; ++i) {
				Unbox_GmsvMessage(
					out x[i],
					os[i]);
			}
		}

		/// <summary>
		/// Reads the same three indexes as the Unbox overload above. The array form below calls
		/// this for each element.
		/// </summary>
		public static void Unbox_GmsvMessage(
			out GmsvMessage x,
			IDecoded o) {
			x = new GmsvMessage();
			IDecoded[] os = o.UnboxArray();
			Unbox_CharacterUID(out x.m_uid, os[0]);
			Unbox_sbyte(out x.m_eMessageType, os[1]);
			Unbox_t_Message(out x.m_message, os[2]);
		}

		public static void Unbox_GmsvMessage(
			out GmsvMessage[] x,
			IDecoded o
			) {
			IDecoded[] os = o.UnboxArray();
			x = new GmsvMessage[os.Length];
			for(int i=0; i<os.Length; ++i) {
				Unbox_GmsvMessage(
					out x[i],
					os[i]);
			}
		}

		/// <summary>
		/// Boxes the message record in the same order it is unboxed, with the nested t_Message as
		/// the last element.
		/// </summary>
		public static object Box(
			GmsvMessage x) {
			return new object[] {
				Box_CharacterUID(x.m_uid),
				Box_sbyte(x.m_eMessageType),
				Box_t_Message(x.m_message)
			};
		}

		public static object Box(
			GmsvMessage[] x
			) {
			return (from y in x select Box_GmsvMessage(y)).ToArray();
		}

		public static object Box_GmsvMessage(
			GmsvMessage x) {
			return new object[] {
				Box_CharacterUID(x.m_uid),
				Box_sbyte(x.m_eMessageType),
				Box_t_Message(x.m_message)
			};
		}

		/// <summary>
		/// Maps every message through Box_GmsvMessage and returns the results as an object array.
		/// An empty input gives an empty array, and a null input throws from LINQ.
		/// </summary>
		public static object Box_GmsvMessage(
			GmsvMessage[] x
			) {
			return (from y in x select Box_GmsvMessage(y)).ToArray();
		}
	}
}
