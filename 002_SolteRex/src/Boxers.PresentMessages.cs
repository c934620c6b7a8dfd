/*
 * Converts the present-list, present-receipt, new-present check, VL point and payment message
 * types to and from a positional form. Each Box method packs an instance's fields into an object
 * array in a fixed order, and each Unbox method reads an IDecoded value as an array and assigns
 * fields by the same indexes. Per-field work goes to Box_ and Unbox_ helpers of this same static
 * class. Most types have two entry points with identical bodies, a plain overload and a
 * type-suffixed one, and the array forms map each element through the suffixed single-value
 * method. A round trip stays intact only while Box and Unbox agree on every field's index.
 */
using System.Linq;

namespace SolteRex {
	public static partial class Boxers {
		/// <summary>
		/// The array overload delegates each element to the suffixed single-value method, so the
		/// result is an object array holding one nested array per element; an empty input gives an
		/// empty array, and a null input makes Select throw ArgumentNullException.
		/// </summary>
		public static object Box(GmsvRefreshPresentList[] x) {
			return x.Select(y => Box_GmsvRefreshPresentList(y)).ToArray();
		}

		/// <summary>
		/// Only currentPageNum is encoded, so the result is always a one-element array whose index
		/// 0 is the boxed page number.
		/// </summary>
		public static object Box_GmsvRefreshPresentList(GmsvRefreshPresentList x) {
			return new object[] {
				Box_uint(x.currentPageNum),
			};
		}
		/// <summary>
		/// Same body as Box(GmsvRefreshPresentList[]); either name can be called with the same
		/// result.
		/// </summary>
		public static object Box_GmsvRefreshPresentList(GmsvRefreshPresentList[] x) {
			return x.Select(y => Box_GmsvRefreshPresentList(y)).ToArray();
		}

		/// <summary>
		/// Reads the decoded value as a positional array: index 0 feeds dataList and index 1 feeds
		/// maxCount, which is the same order Box writes them in; elements past index 1 are ignored.
		/// </summary>
		public static void Unbox(out GmsvReplyUsePresentBox x, IDecoded o) {
			// The out parameter has to be assigned before its fields can be passed by out below,
			// so a fresh instance is created before any decoding starts.
			x = new GmsvReplyUsePresentBox();
			var a = o.UnboxArray();
			// Unbox_PresentData is called with an out field, so it writes straight into x.dataList
			// and no temporary copy is made.
			Unbox_PresentData(out x.dataList, a[0]);
			Unbox_uint(out x.maxCount, a[1]);
		}
		/// <summary>
		/// The result array is sized from the decoded array's Length before the loop, so an empty
		/// input gives an empty result, and each slot is filled in place through out x[i].
		/// </summary>
		public static void Unbox(out GmsvReplyUsePresentBox[] x, IDecoded o) {
			var a = o.UnboxArray();
			x = new GmsvReplyUsePresentBox[a.Length];
			for (var i = 0; i < a.Length; i++) {
				// Each element goes through the suffixed single-value method, so the plain and
				// suffixed array overloads decode exactly the same way.
				Unbox_GmsvReplyUsePresentBox(out x[i], a[i]);
			}
		}

		/// <summary>
		/// Identical to Unbox(out GmsvReplyUsePresentBox, IDecoded); if the field order changes,
		/// both bodies and both Box bodies must change together.
		/// </summary>
		public static void Unbox_GmsvReplyUsePresentBox(out GmsvReplyUsePresentBox x, IDecoded o) {
			x = new GmsvReplyUsePresentBox();
			var a = o.UnboxArray();
			Unbox_PresentData(out x.dataList, a[0]);
			Unbox_uint(out x.maxCount, a[1]);
		}
		public static void Unbox_GmsvReplyUsePresentBox(out GmsvReplyUsePresentBox[] x, IDecoded o) {
			var a = o.UnboxArray();
			x = new GmsvReplyUsePresentBox[a.Length];
			for (var i = 0; i < a.Length; i++) {
				Unbox_GmsvReplyUsePresentBox(out x[i], a[i]);
			}
		}

		/// <summary>
		/// Writes dataList first and maxCount second; Unbox reads these back from indexes 0 and 1,
		/// so swapping the two lines here without changing Unbox would swap the fields after a
		/// round trip.
		/// </summary>
		public static object Box(GmsvReplyUsePresentBox x) {
			return new object[] {
				Box_PresentData(x.dataList),
				Box_uint(x.maxCount),
			};
		}
		/// <summary>
		/// Routes each element through Box_GmsvReplyUsePresentBox rather than Box, so the two
		/// single-value bodies must stay identical for array and single encodings to match.
		/// </summary>
		public static object Box(GmsvReplyUsePresentBox[] x) {
			return x.Select(y => Box_GmsvReplyUsePresentBox(y)).ToArray();
		}

		public static object Box_GmsvReplyUsePresentBox(GmsvReplyUsePresentBox x) {
			return new object[] {
				Box_PresentData(x.dataList),
				Box_uint(x.maxCount),
			};
		}
		public static object Box_GmsvReplyUsePresentBox(GmsvReplyUsePresentBox[] x) {
			return x.Select(y => Box_GmsvReplyUsePresentBox(y)).ToArray();
		}

		/// <summary>
		/// The request carries a single field, so the decoded array needs at least one element, and
		/// only index 0 is read.
		/// </summary>
		public static void Unbox(out GmsvRequestReceivePresent x, IDecoded o) {
			x = new GmsvRequestReceivePresent();
			var a = o.UnboxArray();
			Unbox_PresentUID(out x.presentUID, a[0]);
		}
		public static void Unbox(out GmsvRequestReceivePresent[] x, IDecoded o) {
			var a = o.UnboxArray();
			x = new GmsvRequestReceivePresent[a.Length];
			for (var i = 0; i < a.Length; i++) {
				Unbox_GmsvRequestReceivePresent(out x[i], a[i]);
			}
		}

		public static void Unbox_GmsvRequestReceivePresent(out GmsvRequestReceivePresent x, IDecoded o) {
			x = new GmsvRequestReceivePresent();
			var a = o.UnboxArray();
			Unbox_PresentUID(out x.presentUID, a[0]);
		}
		public static void Unbox_GmsvRequestReceivePresent(out GmsvRequestReceivePresent[] x, IDecoded o) {
			var a = o.UnboxArray();
			x = new GmsvRequestReceivePresent[a.Length];
			for (var i = 0; i < a.Length; i++) {
				Unbox_GmsvRequestReceivePresent(out x[i], a[i]);
			}
		}

		/// <summary>
		/// A one-element array holding the boxed presentUID at index 0, which matches what Unbox
		/// reads.
		/// </summary>
		public static object Box(GmsvRequestReceivePresent x) {
			return new object[] {
				Box_PresentUID(x.presentUID),
			};
		}
		public static object Box(GmsvRequestReceivePresent[] x) {
			return x.Select(y => Box_GmsvRequestReceivePresent(y)).ToArray();
		}

		public static object Box_GmsvRequestReceivePresent(GmsvRequestReceivePresent x) {
			return new object[] {
				Box_PresentUID(x.presentUID),
			};
		}
		public static object Box_GmsvRequestReceivePresent(GmsvRequestReceivePresent[] x) {
			return x.Select(y => Box_GmsvRequestReceivePresent(y)).ToArray();
		}

		/// <summary>
		/// Four positions are read in order: presentUID at 0, type at 1, commodity at 2 and result
		/// at 3; a decoded array must have at least four elements.
		/// </summary>
		public static void Unbox(out GmsvReplyReceivePresent x, IDecoded o) {
			x = new GmsvReplyReceivePresent();
			var a = o.UnboxArray();
			Unbox_PresentUID(out x.presentUID, a[0]);
			Unbox_PresentType(out x.type, a[1]);
			Unbox_t_Commodity(out x.commodity, a[2]);
			// The result field is decoded last, at index 3, after the identifying and content
			// fields.
			Unbox_PresentReceiveResult(out x.result, a[3]);
		}
		public static void Unbox(out GmsvReplyReceivePresent[] x, IDecoded o) {
			var a = o.UnboxArray();
			x = new GmsvReplyReceivePresent[a.Length];
			for (var i = 0; i < a.Length; i++) {
				Unbox_GmsvReplyReceivePresent(out x[i], a[i]);
			}
		}

		public static void Unbox_GmsvReplyReceivePresent(out GmsvReplyReceivePresent x, IDecoded o) {
			x = new GmsvReplyReceivePresent();
			var a = o.UnboxArray();
			Unbox_PresentUID(out x.presentUID, a[0]);
			Unbox_PresentType(out x.type, a[1]);
			Unbox_t_Commodity(out x.commodity, a[2]);
			Unbox_PresentReceiveResult(out x.result, a[3]);
		}
		public static void Unbox_GmsvReplyReceivePresent(out GmsvReplyReceivePresent[] x, IDecoded o) {
			var a = o.UnboxArray();
			x = new GmsvReplyReceivePresent[a.Length];
			for (var i = 0; i < a.Length; i++) {
				Unbox_GmsvReplyReceivePresent(out x[i], a[i]);
			}
		}

		/// <summary>
		/// Emits presentUID, type, commodity and result in that order; for example, element 2 of
		/// the returned array is always the boxed commodity, which is what Unbox reads from a[2].
		/// </summary>
		public static object Box(GmsvReplyReceivePresent x) {
			return new object[] {
				Box_PresentUID(x.presentUID),
				Box_PresentType(x.type),
				Box_t_Commodity(x.commodity),
				Box_PresentReceiveResult(x.result),
			};
		}
		/// <summary>
		/// A null array throws from Select; null elements are passed on to the single-value method
		/// unchanged.
		/// </summary>
		public static object Box(GmsvReplyReceivePresent[] x) {
			return x.Select(y => Box_GmsvReplyReceivePresent(y)).ToArray();
		}

		public static object Box_GmsvReplyReceivePresent(GmsvReplyReceivePresent x) {
			return new object[] {
				Box_PresentUID(x.presentUID),
				Box_PresentType(x.type),
				Box_t_Commodity(x.commodity),
				Box_PresentReceiveResult(x.result),
			};
		}
		public static object Box_GmsvReplyReceivePresent(GmsvReplyReceivePresent[] x) {
			return x.Select(y => Box_GmsvReplyReceivePresent(y)).ToArray();
		}

		/// <summary>
		/// Only index 0 is read, and it fills presentUIDList.
		/// </summary>
		public static void Unbox(out GmsvRequestReceiveFullPresentInPage x, IDecoded o) {
			x = new GmsvRequestReceiveFullPresentInPage();
			var a = o.UnboxArray();
			// The same Unbox_PresentUID name is used here for a list field as for the single
			// presentUID elsewhere; because this class pairs single and array overloads under one
			// name, C# picks the overload from the field's declared type.
			Unbox_PresentUID(out x.presentUIDList, a[0]);
		}
		public static void Unbox(out GmsvRequestReceiveFullPresentInPage[] x, IDecoded o) {
			var a = o.UnboxArray();
			x = new GmsvRequestReceiveFullPresentInPage[a.Length];
			for (var i = 0; i < a.Length; i++) {
				Unbox_GmsvRequestReceiveFullPresentInPage(out x[i], a[i]);
			}
		}

		public static void Unbox_GmsvRequestReceiveFullPresentInPage(out GmsvRequestReceiveFullPresentInPage x, IDecoded o) {
			x = new GmsvRequestReceiveFullPresentInPage();
			var a = o.UnboxArray();
			Unbox_PresentUID(out x.presentUIDList, a[0]);
		}
		public static void Unbox_GmsvRequestReceiveFullPresentInPage(out GmsvRequestReceiveFullPresentInPage[] x, IDecoded o) {
			var a = o.UnboxArray();
			x = new GmsvRequestReceiveFullPresentInPage[a.Length];
			for (var i = 0; i < a.Length; i++) {
				Unbox_GmsvRequestReceiveFullPresentInPage(out x[i], a[i]);
			}
		}

		public static object Box(GmsvRequestReceiveFullPresentInPage x) {
			return new object[] {
				Box_PresentUID(x.presentUIDList),
			};
		}
		public static object Box(GmsvRequestReceiveFullPresentInPage[] x) {
			return x.Select(y => Box_GmsvRequestReceiveFullPresentInPage(y)).ToArray();
		}

		public static object Box_GmsvRequestReceiveFullPresentInPage(GmsvRequestReceiveFullPresentInPage x) {
			return new object[] {
				Box_PresentUID(x.presentUIDList),
			};
		}
		public static object Box_GmsvRequestReceiveFullPresentInPage(GmsvRequestReceiveFullPresentInPage[] x) {
			return x.Select(y => Box_GmsvRequestReceiveFullPresentInPage(y)).ToArray();
		}

		/// <summary>
		/// Reads four parallel positions: the UID list at 0, commodities at 1, present types at 2
		/// and a uint result at 3; nothing here checks that the three lists have equal lengths.
		/// </summary>
		public static void Unbox(out GmsvReplyReceiveFullPresentInPage x, IDecoded o) {
			x = new GmsvReplyReceiveFullPresentInPage();
			var a = o.UnboxArray();
			Unbox_PresentUID(out x.presentUIDList, a[0]);
			Unbox_t_Commodity(out x.commodities, a[1]);
			Unbox_PresentType(out x.presentTypes, a[2]);
			// Unlike GmsvReplyReceivePresent, whose result goes through
			// Unbox_PresentReceiveResult, this reply decodes its result as a plain uint.
			Unbox_uint(out x.result, a[3]);
		}
		public static void Unbox(out GmsvReplyReceiveFullPresentInPage[] x, IDecoded o) {
			var a = o.UnboxArray();
			x = new GmsvReplyReceiveFullPresentInPage[a.Length];
			for (var i = 0; i < a.Length; i++) {
				Unbox_GmsvReplyReceiveFullPresentInPage(out x[i], a[i]);
			}
		}

		public static void Unbox_GmsvReplyReceiveFullPresentInPage(out GmsvReplyReceiveFullPresentInPage x, IDecoded o) {
			x = new GmsvReplyReceiveFullPresentInPage();
			var a = o.UnboxArray();
			Unbox_PresentUID(out x.presentUIDList, a[0]);
			Unbox_t_Commodity(out x.commodities, a[1]);
			Unbox_PresentType(out x.presentTypes, a[2]);
			Unbox_uint(out x.result, a[3]);
		}
		public static void Unbox_GmsvReplyReceiveFullPresentInPage(out GmsvReplyReceiveFullPresentInPage[] x, IDecoded o) {
			var a = o.UnboxArray();
			x = new GmsvReplyReceiveFullPresentInPage[a.Length];
			for (var i = 0; i < a.Length; i++) {
				Unbox_GmsvReplyReceiveFullPresentInPage(out x[i], a[i]);
			}
		}

		/// <summary>
		/// Produces a four-element array in the same order Unbox reads: the UID list, commodities,
		/// present types, then the uint result.
		/// </summary>
		public static object Box(GmsvReplyReceiveFullPresentInPage x) {
			return new object[] {
				Box_PresentUID(x.presentUIDList),
				Box_t_Commodity(x.commodities),
				Box_PresentType(x.presentTypes),
				Box_uint(x.result),
			};
		}
		public static object Box(GmsvReplyReceiveFullPresentInPage[] x) {
			return x.Select(y => Box_GmsvReplyReceiveFullPresentInPage(y)).ToArray();
		}

		public static object Box_GmsvReplyReceiveFullPresentInPage(GmsvReplyReceiveFullPresentInPage x) {
			return new object[] {
				Box_PresentUID(x.presentUIDList),
				Box_t_Commodity(x.commodities),
				Box_PresentType(x.presentTypes),
				Box_uint(x.result),
			};
		}
		public static object Box_GmsvReplyReceiveFullPresentInPage(GmsvReplyReceiveFullPresentInPage[] x) {
			return x.Select(y => Box_GmsvReplyReceiveFullPresentInPage(y)).ToArray();
		}

		/// <summary>
		/// The type has no fields, but the decoded value is still read as an array and the result
		/// is discarded, so x stays a fresh default instance.
		/// </summary>
		public static void Unbox(out GmsvCheckNewPresent x, IDecoded o) {
			x = new GmsvCheckNewPresent();
			o.UnboxArray();
		}
		public static void Unbox(out GmsvCheckNewPresent[] x, IDecoded o) {
			var a = o.UnboxArray();
			x = new GmsvCheckNewPresent[a.Length];
			for (var i = 0; i < a.Length; i++) {
				Unbox_GmsvCheckNewPresent(out x[i], a[i]);
			}
		}

		/// <summary>
		/// Identical to the plain overload; no element of the decoded array is inspected, so any
		/// length, including zero, yields the same empty instance.
		/// </summary>
		public static void Unbox_GmsvCheckNewPresent(out GmsvCheckNewPresent x, IDecoded o) {
			x = new GmsvCheckNewPresent();
			o.UnboxArray();
		}
		public static void Unbox_GmsvCheckNewPresent(out GmsvCheckNewPresent[] x, IDecoded o) {
			var a = o.UnboxArray();
			x = new GmsvCheckNewPresent[a.Length];
			for (var i = 0; i < a.Length; i++) {
				Unbox_GmsvCheckNewPresent(out x[i], a[i]);
			}
		}

		/// <summary>
		/// A field-less type boxes to an empty object array, which keeps it the same shape as the
		/// other messages.
		/// </summary>
		public static object Box(GmsvCheckNewPresent x) {
			return new object[] {
			};
		}
		/// <summary>
		/// Yields one empty nested array per input element; for example, an input of three
		/// instances gives an array of three empty arrays.
		/// </summary>
		public static object Box(GmsvCheckNewPresent[] x) {
			return x.Select(y => Box_GmsvCheckNewPresent(y)).ToArray();
		}

		public static object Box_GmsvCheckNewPresent(GmsvCheckNewPresent x) {
			return new object[] {
			};
		}
		public static object Box_GmsvCheckNewPresent(GmsvCheckNewPresent[] x) {
			return x.Select(y => Box_GmsvCheckNewPresent(y)).ToArray();
		}

		/// <summary>
		/// Index 0 holds the existence flag, decoded through Unbox_bool; extra elements are
		/// ignored.
		/// </summary>
		public static void Unbox(out GmsvResultCheckNewPresent x, IDecoded o) {
			x = new GmsvResultCheckNewPresent();
			var a = o.UnboxArray();
			Unbox_bool(out x.existence, a[0]);
		}
		public static void Unbox(out GmsvResultCheckNewPresent[] x, IDecoded o) {
			var a = o.UnboxArray();
			x = new GmsvResultCheckNewPresent[a.Length];
			for (var i = 0; i < a.Length; i++) {
				Unbox_GmsvResultCheckNewPresent(out x[i], a[i]);
			}
		}

		public static void Unbox_GmsvResultCheckNewPresent(out GmsvResultCheckNewPresent x, IDecoded o) {
			x = new GmsvResultCheckNewPresent();
			var a = o.UnboxArray();
			Unbox_bool(out x.existence, a[0]);
		}
		public static void Unbox_GmsvResultCheckNewPresent(out GmsvResultCheckNewPresent[] x, IDecoded o) {
			var a = o.UnboxArray();
			x = new GmsvResultCheckNewPresent[a.Length];
			for (var i = 0; i < a.Length; i++) {
				Unbox_GmsvResultCheckNewPresent(out x[i], a[i]);
			}
		}

		/// <summary>
		/// A single-element array carrying the boxed existence flag at index 0.
		/// </summary>
		public static object Box(GmsvResultCheckNewPresent x) {
			return new object[] {
				Box_bool(x.existence),
			};
		}
		public static object Box(GmsvResultCheckNewPresent[] x) {
			return x.Select(y => Box_GmsvResultCheckNewPresent(y)).ToArray();
		}

		public static object Box_GmsvResultCheckNewPresent(GmsvResultCheckNewPresent x) {
			return new object[] {
				Box_bool(x.existence),
			};
		}
		public static object Box_GmsvResultCheckNewPresent(GmsvResultCheckNewPresent[] x) {
			return x.Select(y => Box_GmsvResultCheckNewPresent(y)).ToArray();
		}

		/// <summary>
		/// PaymentItemKind is handled like the other field-less types: the decoded array is read
		/// and ignored, and x is left as a new default instance.
		/// </summary>
		public static void Unbox(out PaymentItemKind x, IDecoded o) {
			x = new PaymentItemKind();
			o.UnboxArray();
		}
		public static void Unbox(out PaymentItemKind[] x, IDecoded o) {
			var a = o.UnboxArray();
			x = new PaymentItemKind[a.Length];
			for (var i = 0; i < a.Length; i++) {
				Unbox_PaymentItemKind(out x[i], a[i]);
			}
		}

		public static void Unbox_PaymentItemKind(out PaymentItemKind x, IDecoded o) {
			x = new PaymentItemKind();
			o.UnboxArray();
		}
		public static void Unbox_PaymentItemKind(out PaymentItemKind[] x, IDecoded o) {
			var a = o.UnboxArray();
			x = new PaymentItemKind[a.Length];
			for (var i = 0; i < a.Length; i++) {
				Unbox_PaymentItemKind(out x[i], a[i]);
			}
		}

		/// <summary>
		/// Boxes to an empty array, so nothing about an instance's state is encoded.
		/// </summary>
		public static object Box(PaymentItemKind x) {
			return new object[] {
			};
		}
		public static object Box(PaymentItemKind[] x) {
			return x.Select(y => Box_PaymentItemKind(y)).ToArray();
		}

		public static object Box_PaymentItemKind(PaymentItemKind x) {
			return new object[] {
			};
		}
		public static object Box_PaymentItemKind(PaymentItemKind[] x) {
			return x.Select(y => Box_PaymentItemKind(y)).ToArray();
		}

		/// <summary>
		/// The request has no fields, so decoding only reads the array and returns a default
		/// instance.
		/// </summary>
		public static void Unbox(out GmsvReferenceVLPointRequest x, IDecoded o) {
			x = new GmsvReferenceVLPointRequest();
			o.UnboxArray();
		}
		public static void Unbox(out GmsvReferenceVLPointRequest[] x, IDecoded o) {
			var a = o.UnboxArray();
			x = new GmsvReferenceVLPointRequest[a.Length];
			for (var i = 0; i < a.Length; i++) {
				Unbox_GmsvReferenceVLPointRequest(out x[i], a[i]);
			}
		}

		public static void Unbox_GmsvReferenceVLPointRequest(out GmsvReferenceVLPointRequest x, IDecoded o) {
			x = new GmsvReferenceVLPointRequest();
			o.UnboxArray();
		}
		public static void Unbox_GmsvReferenceVLPointRequest(out GmsvReferenceVLPointRequest[] x, IDecoded o) {
			var a = o.UnboxArray();
			x = new GmsvReferenceVLPointRequest[a.Length];
			for (var i = 0; i < a.Length; i++) {
				Unbox_GmsvReferenceVLPointRequest(out x[i], a[i]);
			}
		}

		/// <summary>
		/// An empty array, the counterpart of the field-less Unbox above.
		/// </summary>
		public static object Box(GmsvReferenceVLPointRequest x) {
			return new object[] {
			};
		}
		public static object Box(GmsvReferenceVLPointRequest[] x) {
			return x.Select(y => Box_GmsvReferenceVLPointRequest(y)).ToArray();
		}

		public static object Box_GmsvReferenceVLPointRequest(GmsvReferenceVLPointRequest x) {
			return new object[] {
			};
		}
		public static object Box_GmsvReferenceVLPointRequest(GmsvReferenceVLPointRequest[] x) {
			return x.Select(y => Box_GmsvReferenceVLPointRequest(y)).ToArray();
		}

		/// <summary>
		/// Both positions go through the same Unbox_VLPoint helper: index 0 fills point and index 1
		/// fills gratisPoint, so reversing them would silently swap the two balances, since they
		/// share a type.
		/// </summary>
		public static void Unbox(out GmsvReferenceVLPointReply x, IDecoded o) {
			x = new GmsvReferenceVLPointReply();
			var a = o.UnboxArray();
			Unbox_VLPoint(out x.point, a[0]);
			Unbox_VLPoint(out x.gratisPoint, a[1]);
		}
		public static void Unbox(out GmsvReferenceVLPointReply[] x, IDecoded o) {
			var a = o.UnboxArray();
			x = new GmsvReferenceVLPointReply[a.Length];
			for (var i = 0; i < a.Length; i++) {
				Unbox_GmsvReferenceVLPointReply(out x[i], a[i]);
			}
		}

		public static void Unbox_GmsvReferenceVLPointReply(out GmsvReferenceVLPointReply x, IDecoded o) {
			x = new GmsvReferenceVLPointReply();
			var a = o.UnboxArray();
			Unbox_VLPoint(out x.point, a[0]);
			Unbox_VLPoint(out x.gratisPoint, a[1]);
		}
		public static void Unbox_GmsvReferenceVLPointReply(out GmsvReferenceVLPointReply[] x, IDecoded o) {
			var a = o.UnboxArray();
			x = new GmsvReferenceVLPointReply[a.Length];
			for (var i = 0; i < a.Length; i++) {
				Unbox_GmsvReferenceVLPointReply(out x[i], a[i]);
			}
		}

		/// <summary>
		/// Order matters here more than elsewhere because both fields are VLPoint: point must stay
		/// at index 0 and gratisPoint at index 1 to match Unbox.
		/// </summary>
		public static object Box(GmsvReferenceVLPointReply x) {
			return new object[] {
				Box_VLPoint(x.point),
				Box_VLPoint(x.gratisPoint),
			};
		}
		public static object Box(GmsvReferenceVLPointReply[] x) {
			return x.Select(y => Box_GmsvReferenceVLPointReply(y)).ToArray();
		}

		public static object Box_GmsvReferenceVLPointReply(GmsvReferenceVLPointReply x) {
			return new object[] {
				Box_VLPoint(x.point),
				Box_VLPoint(x.gratisPoint),
			};
		}
		public static object Box_GmsvReferenceVLPointReply(GmsvReferenceVLPointReply[] x) {
			return x.Select(y => Box_GmsvReferenceVLPointReply(y)).ToArray();
		}

		/// <summary>
		/// No fields are carried, so the decoded array is read but none of its elements is used.
		/// </summary>
		public static void Unbox(out GmsvReferenceVLPointFailure x, IDecoded o) {
			x = new GmsvReferenceVLPointFailure();
			o.UnboxArray();
		}
		public static void Unbox(out GmsvReferenceVLPointFailure[] x, IDecoded o) {
			var a = o.UnboxArray();
			x = new GmsvReferenceVLPointFailure[a.Length];
			for (var i = 0; i < a.Length; i++) {
				Unbox_GmsvReferenceVLPointFailure(out x[i], a[i]);
			}
		}

		public static void Unbox_GmsvReferenceVLPointFailure(out GmsvReferenceVLPointFailure x, IDecoded o) {
			x = new GmsvReferenceVLPointFailure();
			o.UnboxArray();
		}
		public static void Unbox_GmsvReferenceVLPointFailure(out GmsvReferenceVLPointFailure[] x, IDecoded o) {
			var a = o.UnboxArray();
			x = new GmsvReferenceVLPointFailure[a.Length];
			for (var i = 0; i < a.Length; i++) {
				Unbox_GmsvReferenceVLPointFailure(out x[i], a[i]);
			}
		}

		/// <summary>
		/// Boxes to an empty array like the other field-less messages.
		/// </summary>
		public static object Box(GmsvReferenceVLPointFailure x) {
			return new object[] {
			};
		}
		public static object Box(GmsvReferenceVLPointFailure[] x) {
			return x.Select(y => Box_GmsvReferenceVLPointFailure(y)).ToArray();
		}

		public static object Box_GmsvReferenceVLPointFailure(GmsvReferenceVLPointFailure x) {
			return new object[] {
			};
		}
		public static object Box_GmsvReferenceVLPointFailure(GmsvReferenceVLPointFailure[] x) {
			return x.Select(y => Box_GmsvReferenceVLPointFailure(y)).ToArray();
		}

		/// <summary>
		/// Nine uint fields are read from indexes 0 through 8 in declaration order; the decoded
		/// array must have at least nine elements, and any beyond index 8 are ignored.
		/// </summary>
		public static void Unbox(out paymentData x, IDecoded o) {
			x = new paymentData();
			var a = o.UnboxArray();
			Unbox_uint(out x.STAMINA_RECOVERY, a[0]);
			Unbox_uint(out x.RAID_POINT_RECOVERY, a[1]);
			Unbox_uint(out x.REVIVAL, a[2]);
			Unbox_uint(out x.AUTO_REVIVAL, a[3]);
			Unbox_uint(out x.SKILLRESET, a[4]);
			Unbox_uint(out x.CLASSCHANGE, a[5]);
			Unbox_uint(out x.SALVAGE_GEM, a[6]);
			Unbox_uint(out x.EXPAND_STORAGE_CAPACITY, a[7]);
			// The last field, at index 8; a new field would have to take index 9 here and the same
			// position in Box to keep the round trip aligned.
			Unbox_uint(out x.EXPAND_BAG_CAPACITY, a[8]);
		}
		/// <summary>
		/// Sizes the result from the decoded array and fills it through Unbox_paymentData, which
		/// has the same nine-field layout as the plain overload.
		/// </summary>
		public static void Unbox(out paymentData[] x, IDecoded o) {
			var a = o.UnboxArray();
			x = new paymentData[a.Length];
			for (var i = 0; i < a.Length; i++) {
				Unbox_paymentData(out x[i], a[i]);
			}
		}

		public static void Unbox_paymentData(out paymentData x, IDecoded o) {
			x = new paymentData();
			var a = o.UnboxArray();
			Unbox_uint(out x.STAMINA_RECOVERY, a[0]);
			Unbox_uint(out x.RAID_POINT_RECOVERY, a[1]);
			Unbox_uint(out x.REVIVAL, a[2]);
			Unbox_uint(out x.AUTO_REVIVAL, a[3]);
			Unbox_uint(out x.SKILLRESET, a[4]);
			Unbox_uint(out x.CLASSCHANGE, a[5]);
			Unbox_uint(out x.SALVAGE_GEM, a[6]);
			Unbox_uint(out x.EXPAND_STORAGE_CAPACITY, a[7]);
			Unbox_uint(out x.EXPAND_BAG_CAPACITY, a[8]);
		}
		public static void Unbox_paymentData(out paymentData[] x, IDecoded o) {
			var a = o.UnboxArray();
			x = new paymentData[a.Length];
			for (var i = 0; i < a.Length; i++) {
				Unbox_paymentData(out x[i], a[i]);
			}
		}

		/// <summary>
		/// Writes the nine uint fields in the order Unbox reads them, so the boxed value of
		/// EXPAND_BAG_CAPACITY is always element 8 of the returned array; unlike the other types,
		/// only this plain single-value Box is defined for paymentData.
		/// </summary>
		public static object Box(paymentData x) {
			return new object[] {
				Box_uint(x.STAMINA_RECOVERY),
				Box_uint(x.RAID_POINT_RECOVERY),
				Box_uint(x.REVIVAL),
				Box_uint(x.AUTO_REVIVAL),
				Box_uint(x.SKILLRESET),
				Box_uint(x.CLASSCHANGE),
				Box_uint(x.SALVAGE_GEM),
				Box_uint(x.EXPAND_STORAGE_CAPACITY),
				Box_uint(x.EXPAND_BAG_CAPACITY),
			};
		}
	}

}
