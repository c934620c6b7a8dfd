/*
 * Converts the class-change messages between typed objects and a positional object-array form, in
 * both directions. Each Box method turns a message into an object[] whose slots hold its boxed
 * fields in a fixed order. Each Unbox method reads an IDecoded as an array and fills a new message
 * from the same slots, so both directions must agree on slot order. Most message types get paired
 * overloads: a plain Box/Unbox and a type-named Box_X/Unbox_X with identical bodies, plus array
 * forms that map each element through the type-named single-item version. Fieldless messages box
 * to an empty array and unbox without reading any slot.
 */
using System.Linq;

#pragma warning disable 219

namespace SolteRex
{
	public static partial class Boxers
	{
		/// <summary>
		/// Boxes each element through the single-item boxer and collects the results in order. A
		/// three-element input yields an object[] of three boxed items, and an empty input yields
		/// an empty array. LINQ's Select throws on a null array rather than returning null.
		/// </summary>
		public static object Box_GmsvResponseChangingToHigherClass(GmsvResponseChangingToHigherClass[] x) { return x.Select((y) => Box_GmsvResponseChangingToHigherClass(y)).ToArray(); }
		/// <summary>
		/// Fieldless message: the result is a fresh default instance. The decoded value is still
		/// read with UnboxArray, but its result is discarded and no slot is taken from it.
		/// </summary>
		public static void Unbox(out GmsvIsPossibleToChangeToHigherClass x, IDecoded o)
		{
			x = new GmsvIsPossibleToChangeToHigherClass();
			o.UnboxArray();
		}
		/// <summary>
		/// Reads the outer array and allocates a result of the same length. It then unboxes slot i
		/// into element i through the type-named overload, so element order is kept and an empty
		/// outer array gives an empty result.
		/// </summary>
		public static void Unbox(out GmsvIsPossibleToChangeToHigherClass[] x, IDecoded o)
		{
			var a = o.UnboxArray();
			x = new GmsvIsPossibleToChangeToHigherClass[a.Length];
			for (int i = 0; i < a.Length; ++i) Unbox_GmsvIsPossibleToChangeToHigherClass(out x[i], a[i]);
		}
		/// <summary>
		/// Same body as the plain overload. The array versions call this one, so any change to the
		/// slot layout has to be made in both.
		/// </summary>
		public static void Unbox_GmsvIsPossibleToChangeToHigherClass(out GmsvIsPossibleToChangeToHigherClass x, IDecoded o)
		{
			x = new GmsvIsPossibleToChangeToHigherClass();
			o.UnboxArray();
		}
		/// <summary>
		/// Same as the plain array overload: outer length sets the result length, and each slot is
		/// decoded by the single-item type-named method.
		/// </summary>
		public static void Unbox_GmsvIsPossibleToChangeToHigherClass(out GmsvIsPossibleToChangeToHigherClass[] x, IDecoded o)
		{
			var a = o.UnboxArray();
			x = new GmsvIsPossibleToChangeToHigherClass[a.Length];
			for (int i = 0; i < a.Length; ++i) Unbox_GmsvIsPossibleToChangeToHigherClass(out x[i], a[i]);
		}
		/// <summary>
		/// Boxes to an empty object[], the counterpart of Unbox reading no slots; the argument is
		/// never read.
		/// </summary>
		public static object Box(GmsvIsPossibleToChangeToHigherClass x) { return new object[] {}; }
		/// <summary>
		/// Element-wise boxing, so an array of two empty messages becomes an object[] holding two
		/// empty object[] values.
		/// </summary>
		public static object Box(GmsvIsPossibleToChangeToHigherClass[] x) { return x.Select((y) => Box_GmsvIsPossibleToChangeToHigherClass(y)).ToArray(); }
		public static object Box_GmsvIsPossibleToChangeToHigherClass(GmsvIsPossibleToChangeToHigherClass x) { return new object[] {}; }
		public static object Box_GmsvIsPossibleToChangeToHigherClass(GmsvIsPossibleToChangeToHigherClass[] x) { return x.Select((y) => Box_GmsvIsPossibleToChangeToHigherClass(y)).ToArray(); }
		/// <summary>
		/// The flag is read from slot 0, and any slots after it are ignored. An input with no slots
		/// has nothing at index 0 for the lookup to find.
		/// </summary>
		public static void Unbox(out GmsvTellPossibleToChangeToHigherClass x, IDecoded o)
		{
			x = new GmsvTellPossibleToChangeToHigherClass();
			var a = o.UnboxArray();
			Unbox_bool(out x.possible, a[0]);
		}
		/// <summary>
		/// Each outer slot is itself a whole encoded message, decoded by the type-named single-item
		/// method.
		/// </summary>
		public static void Unbox(out GmsvTellPossibleToChangeToHigherClass[] x, IDecoded o)
		{
			var a = o.UnboxArray();
			x = new GmsvTellPossibleToChangeToHigherClass[a.Length];
			for (int i = 0; i < a.Length; ++i) Unbox_GmsvTellPossibleToChangeToHigherClass(out x[i], a[i]);
		}
		/// <summary>
		/// Must stay identical to the plain overload, since the array forms go through this name.
		/// </summary>
		public static void Unbox_GmsvTellPossibleToChangeToHigherClass(out GmsvTellPossibleToChangeToHigherClass x, IDecoded o)
		{
			x = new GmsvTellPossibleToChangeToHigherClass();
			var a = o.UnboxArray();
			Unbox_bool(out x.possible, a[0]);
		}
		public static void Unbox_GmsvTellPossibleToChangeToHigherClass(out GmsvTellPossibleToChangeToHigherClass[] x, IDecoded o)
		{
			var a = o.UnboxArray();
			x = new GmsvTellPossibleToChangeToHigherClass[a.Length];
			for (int i = 0; i < a.Length; ++i) Unbox_GmsvTellPossibleToChangeToHigherClass(out x[i], a[i]);
		}
		/// <summary>
		/// Writes possible into slot 0, the slot Unbox reads, so a value with possible true boxes
		/// to a one-element array holding Box_bool(true).
		/// </summary>
		public static object Box(GmsvTellPossibleToChangeToHigherClass x) { return new object[] {Box_bool(x.possible)}; }
		public static object Box(GmsvTellPossibleToChangeToHigherClass[] x) { return x.Select((y) => Box_GmsvTellPossibleToChangeToHigherClass(y)).ToArray(); }
		public static object Box_GmsvTellPossibleToChangeToHigherClass(GmsvTellPossibleToChangeToHigherClass x) { return new object[] {Box_bool(x.possible)}; }
		public static object Box_GmsvTellPossibleToChangeToHigherClass(GmsvTellPossibleToChangeToHigherClass[] x) { return x.Select((y) => Box_GmsvTellPossibleToChangeToHigherClass(y)).ToArray(); }
		/// <summary>
		/// Fieldless request; decoding only reads the input as an array and returns a default
		/// instance.
		/// </summary>
		public static void Unbox(out GmsvRequestChangeableHigherClasses x, IDecoded o)
		{
			x = new GmsvRequestChangeableHigherClasses();
			o.UnboxArray();
		}
		public static void Unbox(out GmsvRequestChangeableHigherClasses[] x, IDecoded o)
		{
			var a = o.UnboxArray();
			x = new GmsvRequestChangeableHigherClasses[a.Length];
			for (int i = 0; i < a.Length; ++i) Unbox_GmsvRequestChangeableHigherClasses(out x[i], a[i]);
		}
		public static void Unbox_GmsvRequestChangeableHigherClasses(out GmsvRequestChangeableHigherClasses x, IDecoded o)
		{
			x = new GmsvRequestChangeableHigherClasses();
			o.UnboxArray();
		}
		public static void Unbox_GmsvRequestChangeableHigherClasses(out GmsvRequestChangeableHigherClasses[] x, IDecoded o)
		{
			var a = o.UnboxArray();
			x = new GmsvRequestChangeableHigherClasses[a.Length];
			for (int i = 0; i < a.Length; ++i) Unbox_GmsvRequestChangeableHigherClasses(out x[i], a[i]);
		}
		/// <summary>
		/// Empty slot list, matching the Unbox side that reads nothing.
		/// </summary>
		public static object Box(GmsvRequestChangeableHigherClasses x) { return new object[] {}; }
		public static object Box(GmsvRequestChangeableHigherClasses[] x) { return x.Select((y) => Box_GmsvRequestChangeableHigherClasses(y)).ToArray(); }
		public static object Box_GmsvRequestChangeableHigherClasses(GmsvRequestChangeableHigherClasses x) { return new object[] {}; }
		public static object Box_GmsvRequestChangeableHigherClasses(GmsvRequestChangeableHigherClasses[] x) { return x.Select((y) => Box_GmsvRequestChangeableHigherClasses(y)).ToArray(); }
		/// <summary>
		/// The class value sits in slot 0 and is decoded by Unbox_e_Class. Passing x.classes as an
		/// out argument requires it to be a field, not a property.
		/// </summary>
		public static void Unbox(out GmsvResponseChangeableHigherClasses x, IDecoded o)
		{
			x = new GmsvResponseChangeableHigherClasses();
			var a = o.UnboxArray();
			Unbox_e_Class(out x.classes, a[0]);
		}
		/// <summary>
		/// Result length equals the number of encoded messages in the outer array.
		/// </summary>
		public static void Unbox(out GmsvResponseChangeableHigherClasses[] x, IDecoded o)
		{
			var a = o.UnboxArray();
			x = new GmsvResponseChangeableHigherClasses[a.Length];
			for (int i = 0; i < a.Length; ++i) Unbox_GmsvResponseChangeableHigherClasses(out x[i], a[i]);
		}
		public static void Unbox_GmsvResponseChangeableHigherClasses(out GmsvResponseChangeableHigherClasses x, IDecoded o)
		{
			x = new GmsvResponseChangeableHigherClasses();
			var a = o.UnboxArray();
			Unbox_e_Class(out x.classes, a[0]);
		}
		public static void Unbox_GmsvResponseChangeableHigherClasses(out GmsvResponseChangeableHigherClasses[] x, IDecoded o)
		{
			var a = o.UnboxArray();
			x = new GmsvResponseChangeableHigherClasses[a.Length];
			for (int i = 0; i < a.Length; ++i) Unbox_GmsvResponseChangeableHigherClasses(out x[i], a[i]);
		}
		/// <summary>
		/// Boxes classes into slot 0 through Box_e_Class, mirroring the single Unbox_e_Class read.
		/// </summary>
		public static object Box(GmsvResponseChangeableHigherClasses x) { return new object[] {Box_e_Class(x.classes)}; }
		public static object Box(GmsvResponseChangeableHigherClasses[] x) { return x.Select((y) => Box_GmsvResponseChangeableHigherClasses(y)).ToArray(); }
		public static object Box_GmsvResponseChangeableHigherClasses(GmsvResponseChangeableHigherClasses x) { return new object[] {Box_e_Class(x.classes)}; }
		public static object Box_GmsvResponseChangeableHigherClasses(GmsvResponseChangeableHigherClasses[] x) { return x.Select((y) => Box_GmsvResponseChangeableHigherClasses(y)).ToArray(); }
		/// <summary>
		/// targetClass is the only slot, at index 0.
		/// </summary>
		public static void Unbox(out GmsvSameClassChangeTicketRequest x, IDecoded o)
		{
			x = new GmsvSameClassChangeTicketRequest();
			var a = o.UnboxArray();
			Unbox_e_Class(out x.targetClass, a[0]);
		}
		public static void Unbox(out GmsvSameClassChangeTicketRequest[] x, IDecoded o)
		{
			var a = o.UnboxArray();
			x = new GmsvSameClassChangeTicketRequest[a.Length];
			for (int i = 0; i < a.Length; ++i) Unbox_GmsvSameClassChangeTicketRequest(out x[i], a[i]);
		}
		public static void Unbox_GmsvSameClassChangeTicketRequest(out GmsvSameClassChangeTicketRequest x, IDecoded o)
		{
			x = new GmsvSameClassChangeTicketRequest();
			var a = o.UnboxArray();
			Unbox_e_Class(out x.targetClass, a[0]);
		}
		public static void Unbox_GmsvSameClassChangeTicketRequest(out GmsvSameClassChangeTicketRequest[] x, IDecoded o)
		{
			var a = o.UnboxArray();
			x = new GmsvSameClassChangeTicketRequest[a.Length];
			for (int i = 0; i < a.Length; ++i) Unbox_GmsvSameClassChangeTicketRequest(out x[i], a[i]);
		}
		/// <summary>
		/// One-slot layout matching the Unbox side; the boxed target class is the whole payload.
		/// </summary>
		public static object Box(GmsvSameClassChangeTicketRequest x) { return new object[] {Box_e_Class(x.targetClass)}; }
		public static object Box(GmsvSameClassChangeTicketRequest[] x) { return x.Select((y) => Box_GmsvSameClassChangeTicketRequest(y)).ToArray(); }
		public static object Box_GmsvSameClassChangeTicketRequest(GmsvSameClassChangeTicketRequest x) { return new object[] {Box_e_Class(x.targetClass)}; }
		public static object Box_GmsvSameClassChangeTicketRequest(GmsvSameClassChangeTicketRequest[] x) { return x.Select((y) => Box_GmsvSameClassChangeTicketRequest(y)).ToArray(); }
		/// <summary>
		/// Same slot layout as the ticket request, but a distinct type with its own boxers.
		/// Changing one layout does not change the other.
		/// </summary>
		public static void Unbox(out GmsvSameClassChangePaymentRequest x, IDecoded o)
		{
			x = new GmsvSameClassChangePaymentRequest();
			var a = o.UnboxArray();
			Unbox_e_Class(out x.targetClass, a[0]);
		}
		public static void Unbox(out GmsvSameClassChangePaymentRequest[] x, IDecoded o)
		{
			var a = o.UnboxArray();
			x = new GmsvSameClassChangePaymentRequest[a.Length];
			for (int i = 0; i < a.Length; ++i) Unbox_GmsvSameClassChangePaymentRequest(out x[i], a[i]);
		}
		public static void Unbox_GmsvSameClassChangePaymentRequest(out GmsvSameClassChangePaymentRequest x, IDecoded o)
		{
			x = new GmsvSameClassChangePaymentRequest();
			var a = o.UnboxArray();
			Unbox_e_Class(out x.targetClass, a[0]);
		}
		public static void Unbox_GmsvSameClassChangePaymentRequest(out GmsvSameClassChangePaymentRequest[] x, IDecoded o)
		{
			var a = o.UnboxArray();
			x = new GmsvSameClassChangePaymentRequest[a.Length];
			for (int i = 0; i < a.Length; ++i) Unbox_GmsvSameClassChangePaymentRequest(out x[i], a[i]);
		}
		/// <summary>
		/// Slot 0 holds the boxed targetClass, as Unbox expects.
		/// </summary>
		public static object Box(GmsvSameClassChangePaymentRequest x) { return new object[] {Box_e_Class(x.targetClass)}; }
		public static object Box(GmsvSameClassChangePaymentRequest[] x) { return x.Select((y) => Box_GmsvSameClassChangePaymentRequest(y)).ToArray(); }
		public static object Box_GmsvSameClassChangePaymentRequest(GmsvSameClassChangePaymentRequest x) { return new object[] {Box_e_Class(x.targetClass)}; }
		public static object Box_GmsvSameClassChangePaymentRequest(GmsvSameClassChangePaymentRequest[] x) { return x.Select((y) => Box_GmsvSameClassChangePaymentRequest(y)).ToArray(); }
		/// <summary>
		/// Two slots: slot 0 is the result, decoded by Unbox_ResultToChangingSameClass, and slot 1
		/// is afterClass. Swapping these reads without swapping the Box side would mis-decode every
		/// message of this type.
		/// </summary>
		public static void Unbox(out GmsvResponseChangingSameClass x, IDecoded o)
		{
			x = new GmsvResponseChangingSameClass();
			var a = o.UnboxArray();
			Unbox_ResultToChangingSameClass(out x.result, a[0]);
			Unbox_e_Class(out x.afterClass, a[1]);
		}
		/// <summary>
		/// Each outer slot holds one two-slot message, decoded in order.
		/// </summary>
		public static void Unbox(out GmsvResponseChangingSameClass[] x, IDecoded o)
		{
			var a = o.UnboxArray();
			x = new GmsvResponseChangingSameClass[a.Length];
			for (int i = 0; i < a.Length; ++i) Unbox_GmsvResponseChangingSameClass(out x[i], a[i]);
		}
		/// <summary>
		/// Must keep the same slot order as the plain overload: result first, afterClass second.
		/// </summary>
		public static void Unbox_GmsvResponseChangingSameClass(out GmsvResponseChangingSameClass x, IDecoded o)
		{
			x = new GmsvResponseChangingSameClass();
			var a = o.UnboxArray();
			Unbox_ResultToChangingSameClass(out x.result, a[0]);
			Unbox_e_Class(out x.afterClass, a[1]);
		}
		public static void Unbox_GmsvResponseChangingSameClass(out GmsvResponseChangingSameClass[] x, IDecoded o)
		{
			var a = o.UnboxArray();
			x = new GmsvResponseChangingSameClass[a.Length];
			for (int i = 0; i < a.Length; ++i) Unbox_GmsvResponseChangingSameClass(out x[i], a[i]);
		}
		/// <summary>
		/// Slot order is result then afterClass, the order both Unbox overloads read. For example,
		/// a message boxes to {boxed result, boxed afterClass}.
		/// </summary>
		public static object Box(GmsvResponseChangingSameClass x) { return new object[] {Box_ResultToChangingSameClass(x.result), Box_e_Class(x.afterClass)}; }
		public static object Box(GmsvResponseChangingSameClass[] x) { return x.Select((y) => Box_GmsvResponseChangingSameClass(y)).ToArray(); }
		public static object Box_GmsvResponseChangingSameClass(GmsvResponseChangingSameClass x) { return new object[] {Box_ResultToChangingSameClass(x.result), Box_e_Class(x.afterClass)}; }
		public static object Box_GmsvResponseChangingSameClass(GmsvResponseChangingSameClass[] x) { return x.Select((y) => Box_GmsvResponseChangingSameClass(y)).ToArray(); }
		/// <summary>
		/// Fieldless message; the decoded array is read but not indexed.
		/// </summary>
		public static void Unbox(out GmsvIsPossibleToChangingSameClass x, IDecoded o)
		{
			x = new GmsvIsPossibleToChangingSameClass();
			o.UnboxArray();
		}
		public static void Unbox(out GmsvIsPossibleToChangingSameClass[] x, IDecoded o)
		{
			var a = o.UnboxArray();
			x = new GmsvIsPossibleToChangingSameClass[a.Length];
			for (int i = 0; i < a.Length; ++i) Unbox_GmsvIsPossibleToChangingSameClass(out x[i], a[i]);
		}
		public static void Unbox_GmsvIsPossibleToChangingSameClass(out GmsvIsPossibleToChangingSameClass x, IDecoded o)
		{
			x = new GmsvIsPossibleToChangingSameClass();
			o.UnboxArray();
		}
		public static void Unbox_GmsvIsPossibleToChangingSameClass(out GmsvIsPossibleToChangingSameClass[] x, IDecoded o)
		{
			var a = o.UnboxArray();
			x = new GmsvIsPossibleToChangingSameClass[a.Length];
			for (int i = 0; i < a.Length; ++i) Unbox_GmsvIsPossibleToChangingSameClass(out x[i], a[i]);
		}
		/// <summary>
		/// Empty array out, matching the Unbox side.
		/// </summary>
		public static object Box(GmsvIsPossibleToChangingSameClass x) { return new object[] {}; }
		public static object Box(GmsvIsPossibleToChangingSameClass[] x) { return x.Select((y) => Box_GmsvIsPossibleToChangingSameClass(y)).ToArray(); }
		public static object Box_GmsvIsPossibleToChangingSameClass(GmsvIsPossibleToChangingSameClass x) { return new object[] {}; }
		public static object Box_GmsvIsPossibleToChangingSameClass(GmsvIsPossibleToChangingSameClass[] x) { return x.Select((y) => Box_GmsvIsPossibleToChangingSameClass(y)).ToArray(); }
		/// <summary>
		/// Same one-flag layout as GmsvTellPossibleToChangeToHigherClass, kept as a separate type:
		/// possible is read from slot 0.
		/// </summary>
		public static void Unbox(out GmsvTellPossibleToChangeClass x, IDecoded o)
		{
			x = new GmsvTellPossibleToChangeClass();
			var a = o.UnboxArray();
			Unbox_bool(out x.possible, a[0]);
		}
		/// <summary>
		/// Allocates one element per outer slot and decodes each in turn.
		/// </summary>
		public static void Unbox(out GmsvTellPossibleToChangeClass[] x, IDecoded o)
		{
			var a = o.UnboxArray();
			x = new GmsvTellPossibleToChangeClass[a.Length];
			for (int i = 0; i < a.Length; ++i) Unbox_GmsvTellPossibleToChangeClass(out x[i], a[i]);
		}
		public static void Unbox_GmsvTellPossibleToChangeClass(out GmsvTellPossibleToChangeClass x, IDecoded o)
		{
			x = new GmsvTellPossibleToChangeClass();
			var a = o.UnboxArray();
			Unbox_bool(out x.possible, a[0]);
		}
		public static void Unbox_GmsvTellPossibleToChangeClass(out GmsvTellPossibleToChangeClass[] x, IDecoded o)
		{
			var a = o.UnboxArray();
			x = new GmsvTellPossibleToChangeClass[a.Length];
			for (int i = 0; i < a.Length; ++i) Unbox_GmsvTellPossibleToChangeClass(out x[i], a[i]);
		}
		/// <summary>
		/// possible goes into slot 0, the only slot Unbox reads.
		/// </summary>
		public static object Box(GmsvTellPossibleToChangeClass x) { return new object[] {Box_bool(x.possible)}; }
		public static object Box(GmsvTellPossibleToChangeClass[] x) { return x.Select((y) => Box_GmsvTellPossibleToChangeClass(y)).ToArray(); }
		public static object Box_GmsvTellPossibleToChangeClass(GmsvTellPossibleToChangeClass x) { return new object[] {Box_bool(x.possible)}; }
		public static object Box_GmsvTellPossibleToChangeClass(GmsvTellPossibleToChangeClass[] x) { return x.Select((y) => Box_GmsvTellPossibleToChangeClass(y)).ToArray(); }
		/// <summary>
		/// Fieldless message; only the array read happens.
		/// </summary>
		public static void Unbox(out GmsvTryToSameClassChangeByVLPoint x, IDecoded o)
		{
			x = new GmsvTryToSameClassChangeByVLPoint();
			o.UnboxArray();
		}
		public static void Unbox(out GmsvTryToSameClassChangeByVLPoint[] x, IDecoded o)
		{
			var a = o.UnboxArray();
			x = new GmsvTryToSameClassChangeByVLPoint[a.Length];
			for (int i = 0; i < a.Length; ++i) Unbox_GmsvTryToSameClassChangeByVLPoint(out x[i], a[i]);
		}
		public static void Unbox_GmsvTryToSameClassChangeByVLPoint(out GmsvTryToSameClassChangeByVLPoint x, IDecoded o)
		{
			x = new GmsvTryToSameClassChangeByVLPoint();
			o.UnboxArray();
		}
		public static void Unbox_GmsvTryToSameClassChangeByVLPoint(out GmsvTryToSameClassChangeByVLPoint[] x, IDecoded o)
		{
			var a = o.UnboxArray();
			x = new GmsvTryToSameClassChangeByVLPoint[a.Length];
			for (int i = 0; i < a.Length; ++i) Unbox_GmsvTryToSameClassChangeByVLPoint(out x[i], a[i]);
		}
		/// <summary>
		/// Boxes to an empty object[], since the type has no slots.
		/// </summary>
		public static object Box(GmsvTryToSameClassChangeByVLPoint x) { return new object[] {}; }
		public static object Box(GmsvTryToSameClassChangeByVLPoint[] x) { return x.Select((y) => Box_GmsvTryToSameClassChangeByVLPoint(y)).ToArray(); }
		public static object Box_GmsvTryToSameClassChangeByVLPoint(GmsvTryToSameClassChangeByVLPoint x) { return new object[] {}; }
		public static object Box_GmsvTryToSameClassChangeByVLPoint(GmsvTryToSameClassChangeByVLPoint[] x) { return x.Select((y) => Box_GmsvTryToSameClassChangeByVLPoint(y)).ToArray(); }
		/// <summary>
		/// Three slots: success at 0, usablePoint at 1 and requirePoint at 2. Both points go
		/// through Unbox_VLPoint and share a type, so swapping slots 1 and 2 would still decode
		/// without error while silently exchanging the two values.
		/// </summary>
		public static void Unbox(out GmsvResponseSameClassChangeByVLPoint x, IDecoded o)
		{
			x = new GmsvResponseSameClassChangeByVLPoint();
			var a = o.UnboxArray();
			Unbox_bool(out x.success, a[0]);
			Unbox_VLPoint(out x.usablePoint, a[1]);
			Unbox_VLPoint(out x.requirePoint, a[2]);
		}
		/// <summary>
		/// Each outer slot is one three-slot response, decoded by the type-named method.
		/// </summary>
		public static void Unbox(out GmsvResponseSameClassChangeByVLPoint[] x, IDecoded o)
		{
			var a = o.UnboxArray();
			x = new GmsvResponseSameClassChangeByVLPoint[a.Length];
			for (int i = 0; i < a.Length; ++i) Unbox_GmsvResponseSameClassChangeByVLPoint(out x[i], a[i]);
		}
		/// <summary>
		/// Must keep the same slot order as the plain overload, since the array forms use this one.
		/// </summary>
		public static void Unbox_GmsvResponseSameClassChangeByVLPoint(out GmsvResponseSameClassChangeByVLPoint x, IDecoded o)
		{
			x = new GmsvResponseSameClassChangeByVLPoint();
			var a = o.UnboxArray();
			Unbox_bool(out x.success, a[0]);
			Unbox_VLPoint(out x.usablePoint, a[1]);
			Unbox_VLPoint(out x.requirePoint, a[2]);
		}
		public static void Unbox_GmsvResponseSameClassChangeByVLPoint(out GmsvResponseSameClassChangeByVLPoint[] x, IDecoded o)
		{
			var a = o.UnboxArray();
			x = new GmsvResponseSameClassChangeByVLPoint[a.Length];
			for (int i = 0; i < a.Length; ++i) Unbox_GmsvResponseSameClassChangeByVLPoint(out x[i], a[i]);
		}
		/// <summary>
		/// Boxes in the order Unbox reads: success, then usablePoint, then requirePoint. Reordering
		/// here alone would swap the two point values on decode.
		/// </summary>
		public static object Box(GmsvResponseSameClassChangeByVLPoint x) { return new object[] {Box_bool(x.success), Box_VLPoint(x.usablePoint), Box_VLPoint(x.requirePoint)}; }
		public static object Box(GmsvResponseSameClassChangeByVLPoint[] x) { return x.Select((y) => Box_GmsvResponseSameClassChangeByVLPoint(y)).ToArray(); }
		public static object Box_GmsvResponseSameClassChangeByVLPoint(GmsvResponseSameClassChangeByVLPoint x) { return new object[] {Box_bool(x.success), Box_VLPoint(x.usablePoint), Box_VLPoint(x.requirePoint)}; }
		public static object Box_GmsvResponseSameClassChangeByVLPoint(GmsvResponseSameClassChangeByVLPoint[] x) { return x.Select((y) => Box_GmsvResponseSameClassChangeByVLPoint(y)).ToArray(); }
		/// <summary>
		/// Fieldless request; returns a default instance after reading the input as an array.
		/// </summary>
		public static void Unbox(out GmsvRequestChangeableSameClasses x, IDecoded o)
		{
			x = new GmsvRequestChangeableSameClasses();
			o.UnboxArray();
		}
		/// <summary>
		/// Result length equals the outer slot count, and elements are decoded in order.
		/// </summary>
		public static void Unbox(out GmsvRequestChangeableSameClasses[] x, IDecoded o)
		{
			var a = o.UnboxArray();
			x = new GmsvRequestChangeableSameClasses[a.Length];
			for (int i = 0; i < a.Length; ++i) Unbox_GmsvRequestChangeableSameClasses(out x[i], a[i]);
		}
		/// <summary>
		/// Identical to the plain overload; the array versions call this name.
		/// </summary>
		public static void Unbox_GmsvRequestChangeableSameClasses(out GmsvRequestChangeableSameClasses x, IDecoded o)
		{
			x = new GmsvRequestChangeableSameClasses();
			o.UnboxArray();
		}
		public static void Unbox_GmsvRequestChangeableSameClasses(out GmsvRequestChangeableSameClasses[] x, IDecoded o)
		{
			var a = o.UnboxArray();
			x = new GmsvRequestChangeableSameClasses[a.Length];
			for (int i = 0; i < a.Length; ++i) Unbox_GmsvRequestChangeableSameClasses(out x[i], a[i]);
		}
		/// <summary>
		/// Boxes to an empty object[], the counterpart of Unbox reading no slots.
		/// </summary>
		public static object Box(GmsvRequestChangeableSameClasses x) { return new object[] {}; }
	}
}
