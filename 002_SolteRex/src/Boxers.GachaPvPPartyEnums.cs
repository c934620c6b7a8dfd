/*
 * Converts a series of enum types to and from a loosely typed form. Boxing turns a value into its
 * integer, and an array into an object array. Unboxing reads an integer or an array out of an
 * IDecoded node and casts it back to the enum. Most enums get the same eight members: a general
 * Box/Unbox overload and a type-suffixed twin, each for a single value and for an array. The array
 * unboxers take their length from the decoded array and fill each slot through the single-value
 * unboxer. No fields are involved, and each method works only on its arguments.
 */
using System.Linq;

namespace SolteRex
{
	public static partial class Boxers
	{
		#region Box
		/// <summary>
		/// Passes each flag through the single-value Box_AccountFlag overload and gathers the
		/// results into a new object array, one slot per input element, in input order. An empty
		/// input gives an empty array. A null input makes Select throw ArgumentNullException before
		/// anything is boxed.
		/// </summary>
		public static object Box_AccountFlag(AccountFlag[] x)
		{
			return x.Select(y=>Box_AccountFlag(y)).ToArray();
		}
		/// <summary>
		/// Reads the node as an integer and casts it. The cast does no range check, so a decoded 7
		/// becomes (AccountProgress)7 even if no named member has that value. Such a value flows on
		/// to callers as is.
		/// </summary>
		public static void Unbox(out AccountProgress x, IDecoded o)
		{
			var v = o.UnboxInt();
			x = (AccountProgress)v;
		}
		public static void Unbox(out AccountProgress[] x, IDecoded o)
		{
			// UnboxArray is called before anything is allocated, so a node that is not an array
			// fails here and no result array is built.
			var a = o.UnboxArray();
			// The result length comes from the decoded array before any element is read. A
			// three-element node always yields a three-slot array, and an empty node yields an
			// empty one.
			x = new AccountProgress[a.Length];
			// Each element is written straight into its slot through out x[i], so input element i
			// always lands at index i and no temporary list is needed.
			for (var i = 0; i < a.Length; i++)
				Unbox_AccountProgress(out x[i], a[i]);
		}
		/// <summary>
		/// Gives the same result as Unbox(out AccountProgress, IDecoded), under a name that carries
		/// the target type. The array unboxers in this group call this form for each element.
		/// </summary>
		public static void Unbox_AccountProgress(out AccountProgress x, IDecoded o)
		{
			var v = o.UnboxInt();
			x = (AccountProgress)v;
		}
		/// <summary>
		/// Does the same work as the array overload of Unbox above: allocate from the decoded
		/// length, then convert slot by slot.
		/// </summary>
		public static void Unbox_AccountProgress(out AccountProgress[] x, IDecoded o)
		{
			var a = o.UnboxArray();
			x = new AccountProgress[a.Length];
			for (var i = 0; i < a.Length; i++)
				Unbox_AccountProgress(out x[i], a[i]);
		}
		/// <summary>
		/// Returns the value's integer form boxed as an int, not as the enum type. A value cast
		/// from 4 therefore comes back as the int 4.
		/// </summary>
		public static object Box(AccountProgress x)
		{
			return (int)x;
		}
		/// <summary>
		/// Enumerable.Cast&lt;object&gt; boxes each element as its enum type, not as int. The
		/// resulting object array holds AccountProgress values, unlike the array produced by
		/// Box_AccountProgress(AccountProgress[]). A null array throws ArgumentNullException.
		/// </summary>
		public static object Box(AccountProgress[] x)
		{
			return x.Cast<object>().ToArray();
		}
		/// <summary>
		/// Same result as Box(AccountProgress): the boxed int form of the value.
		/// </summary>
		public static object Box_AccountProgress(AccountProgress x)
		{
			return (int)x;
		}
		/// <summary>
		/// Each element goes through Box_AccountProgress, so the object array holds boxed ints. For
		/// example, {(AccountProgress)1, (AccountProgress)2} becomes {1, 2}, while the general Box
		/// overload would keep the enum type in each slot.
		/// </summary>
		public static object Box_AccountProgress(AccountProgress[] x)
		{
			return x.Select(y=>Box_AccountProgress(y)).ToArray();
		}
		/// <summary>
		/// Same integer-then-cast pattern as the other unboxers. A decoded 0 becomes the
		/// GachaPaymentType member with value 0, or an unnamed 0 if none is declared.
		/// </summary>
		public static void Unbox(out GachaPaymentType x, IDecoded o)
		{
			var v = o.UnboxInt();
			x = (GachaPaymentType)v;
		}
		/// <summary>
		/// The output array is sized to the decoded array and filled in index order through
		/// Unbox_GachaPaymentType, so an element that fails to decode stops the loop at that index.
		/// </summary>
		public static void Unbox(out GachaPaymentType[] x, IDecoded o)
		{
			var a = o.UnboxArray();
			x = new GachaPaymentType[a.Length];
			for (var i = 0; i < a.Length; i++)
				Unbox_GachaPaymentType(out x[i], a[i]);
		}
		public static void Unbox_GachaPaymentType(out GachaPaymentType x, IDecoded o)
		{
			var v = o.UnboxInt();
			x = (GachaPaymentType)v;
		}
		public static void Unbox_GachaPaymentType(out GachaPaymentType[] x, IDecoded o)
		{
			var a = o.UnboxArray();
			x = new GachaPaymentType[a.Length];
			for (var i = 0; i < a.Length; i++)
				Unbox_GachaPaymentType(out x[i], a[i]);
		}
		public static object Box(GachaPaymentType x)
		{
			return (int)x;
		}
		/// <summary>
		/// Returns an object array whose elements stay typed as GachaPaymentType. Code that expects
		/// ints in the array should use Box_GachaPaymentType instead.
		/// </summary>
		public static object Box(GachaPaymentType[] x)
		{
			return x.Cast<object>().ToArray();
		}
		public static object Box_GachaPaymentType(GachaPaymentType x)
		{
			return (int)x;
		}
		/// <summary>
		/// Converts element by element through the single-value Box_GachaPaymentType, giving an
		/// object array of ints the same length as the input.
		/// </summary>
		public static object Box_GachaPaymentType(GachaPaymentType[] x)
		{
			return x.Select(y=>Box_GachaPaymentType(y)).ToArray();
		}
		/// <summary>
		/// The cast accepts any integer UnboxInt returns, so validation values outside the declared
		/// members pass through unchanged.
		/// </summary>
		public static void Unbox(out GachaValidation x, IDecoded o)
		{
			var v = o.UnboxInt();
			x = (GachaValidation)v;
		}
		public static void Unbox(out GachaValidation[] x, IDecoded o)
		{
			// Reading the array first means the length is known up front. For a decoded array of
			// length 0, the loop below never runs and the result is an empty GachaValidation
			// array.
			var a = o.UnboxArray();
			x = new GachaValidation[a.Length];
			for (var i = 0; i < a.Length; i++)
				Unbox_GachaValidation(out x[i], a[i]);
		}
		public static void Unbox_GachaValidation(out GachaValidation x, IDecoded o)
		{
			var v = o.UnboxInt();
			x = (GachaValidation)v;
		}
		public static void Unbox_GachaValidation(out GachaValidation[] x, IDecoded o)
		{
			var a = o.UnboxArray();
			x = new GachaValidation[a.Length];
			for (var i = 0; i < a.Length; i++)
				Unbox_GachaValidation(out x[i], a[i]);
		}
		public static object Box(GachaValidation x)
		{
			return (int)x;
		}
		/// <summary>
		/// Cast&lt;object&gt; keeps each element's runtime type as GachaValidation. This is the one
		/// place in the group where the boxed array differs from the int form.
		/// </summary>
		public static object Box(GachaValidation[] x)
		{
			return x.Cast<object>().ToArray();
		}
		public static object Box_GachaValidation(GachaValidation x)
		{
			return (int)x;
		}
		/// <summary>
		/// Produces boxed ints, one per input value, in the same order.
		/// </summary>
		public static object Box_GachaValidation(GachaValidation[] x)
		{
			return x.Select(y=>Box_GachaValidation(y)).ToArray();
		}
		/// <summary>
		/// A decoded integer becomes a tab kind by a plain cast, with no check against the named
		/// tabs.
		/// </summary>
		public static void Unbox(out GachaWindowTabKind x, IDecoded o)
		{
			var v = o.UnboxInt();
			x = (GachaWindowTabKind)v;
		}
		public static void Unbox(out GachaWindowTabKind[] x, IDecoded o)
		{
			var a = o.UnboxArray();
			x = new GachaWindowTabKind[a.Length];
			for (var i = 0; i < a.Length; i++)
				Unbox_GachaWindowTabKind(out x[i], a[i]);
		}
		public static void Unbox_GachaWindowTabKind(out GachaWindowTabKind x, IDecoded o)
		{
			var v = o.UnboxInt();
			x = (GachaWindowTabKind)v;
		}
		/// <summary>
		/// Identical in effect to the array overload of Unbox for GachaWindowTabKind; both delegate
		/// each element to the single-value Unbox_GachaWindowTabKind.
		/// </summary>
		public static void Unbox_GachaWindowTabKind(out GachaWindowTabKind[] x, IDecoded o)
		{
			var a = o.UnboxArray();
			x = new GachaWindowTabKind[a.Length];
			for (var i = 0; i < a.Length; i++)
				Unbox_GachaWindowTabKind(out x[i], a[i]);
		}
		public static object Box(GachaWindowTabKind x)
		{
			return (int)x;
		}
		/// <summary>
		/// The returned array holds boxed GachaWindowTabKind values, not ints.
		/// </summary>
		public static object Box(GachaWindowTabKind[] x)
		{
			return x.Cast<object>().ToArray();
		}
		public static object Box_GachaWindowTabKind(GachaWindowTabKind x)
		{
			return (int)x;
		}
		/// <summary>
		/// The returned array holds boxed ints, one per tab kind.
		/// </summary>
		public static object Box_GachaWindowTabKind(GachaWindowTabKind[] x)
		{
			return x.Select(y=>Box_GachaWindowTabKind(y)).ToArray();
		}
		/// <summary>
		/// Rarity values are cast from the decoded integer as is. A number beyond the declared
		/// rarities is kept, not rejected.
		/// </summary>
		public static void Unbox(out GachaRarityType x, IDecoded o)
		{
			var v = o.UnboxInt();
			x = (GachaRarityType)v;
		}
		public static void Unbox(out GachaRarityType[] x, IDecoded o)
		{
			var a = o.UnboxArray();
			x = new GachaRarityType[a.Length];
			for (var i = 0; i < a.Length; i++)
				Unbox_GachaRarityType(out x[i], a[i]);
		}
		public static void Unbox_GachaRarityType(out GachaRarityType x, IDecoded o)
		{
			var v = o.UnboxInt();
			x = (GachaRarityType)v;
		}
		/// <summary>
		/// Allocates once from the decoded length, then fills slots 0 through Length - 1 by
		/// decoding each child node.
		/// </summary>
		public static void Unbox_GachaRarityType(out GachaRarityType[] x, IDecoded o)
		{
			var a = o.UnboxArray();
			x = new GachaRarityType[a.Length];
			for (var i = 0; i < a.Length; i++)
				Unbox_GachaRarityType(out x[i], a[i]);
		}
		/// <summary>
		/// The explicit int cast is what makes the result an int rather than a boxed
		/// GachaRarityType.
		/// </summary>
		public static object Box(GachaRarityType x)
		{
			return (int)x;
		}
		public static object Box(GachaRarityType[] x)
		{
			return x.Cast<object>().ToArray();
		}
		public static object Box_GachaRarityType(GachaRarityType x)
		{
			return (int)x;
		}
		/// <summary>
		/// Maps through Box_GachaRarityType, so {(GachaRarityType)3} becomes an object array
		/// holding the int 3.
		/// </summary>
		public static object Box_GachaRarityType(GachaRarityType[] x)
		{
			return x.Select(y=>Box_GachaRarityType(y)).ToArray();
		}
		/// <summary>
		/// Converts the decoded integer to a reset type by casting, with no range check.
		/// </summary>
		public static void Unbox(out GachaDrawLimitResetType x, IDecoded o)
		{
			var v = o.UnboxInt();
			x = (GachaDrawLimitResetType)v;
		}
		public static void Unbox(out GachaDrawLimitResetType[] x, IDecoded o)
		{
			var a = o.UnboxArray();
			x = new GachaDrawLimitResetType[a.Length];
			for (var i = 0; i < a.Length; i++)
				Unbox_GachaDrawLimitResetType(out x[i], a[i]);
		}
		public static void Unbox_GachaDrawLimitResetType(out GachaDrawLimitResetType x, IDecoded o)
		{
			var v = o.UnboxInt();
			x = (GachaDrawLimitResetType)v;
		}
		public static void Unbox_GachaDrawLimitResetType(out GachaDrawLimitResetType[] x, IDecoded o)
		{
			var a = o.UnboxArray();
			x = new GachaDrawLimitResetType[a.Length];
			for (var i = 0; i < a.Length; i++)
				Unbox_GachaDrawLimitResetType(out x[i], a[i]);
		}
		public static object Box(GachaDrawLimitResetType x)
		{
			return (int)x;
		}
		/// <summary>
		/// Elements keep their enum type inside the object array. Compare
		/// Box_GachaDrawLimitResetType(GachaDrawLimitResetType[]), which yields ints.
		/// </summary>
		public static object Box(GachaDrawLimitResetType[] x)
		{
			return x.Cast<object>().ToArray();
		}
		public static object Box_GachaDrawLimitResetType(GachaDrawLimitResetType x)
		{
			return (int)x;
		}
		public static object Box_GachaDrawLimitResetType(GachaDrawLimitResetType[] x)
		{
			return x.Select(y=>Box_GachaDrawLimitResetType(y)).ToArray();
		}
		/// <summary>
		/// Result codes are cast straight from the decoded integer, so a code with no named member
		/// is passed to the caller unchanged.
		/// </summary>
		public static void Unbox(out ResultAssentingApplicationAutomatically x, IDecoded o)
		{
			var v = o.UnboxInt();
			x = (ResultAssentingApplicationAutomatically)v;
		}
		public static void Unbox(out ResultAssentingApplicationAutomatically[] x, IDecoded o)
		{
			var a = o.UnboxArray();
			x = new ResultAssentingApplicationAutomatically[a.Length];
			for (var i = 0; i < a.Length; i++)
				Unbox_ResultAssentingApplicationAutomatically(out x[i], a[i]);
		}
		public static void Unbox_ResultAssentingApplicationAutomatically(out ResultAssentingApplicationAutomatically x, IDecoded o)
		{
			var v = o.UnboxInt();
			x = (ResultAssentingApplicationAutomatically)v;
		}
		/// <summary>
		/// Same as the general array Unbox for this enum. The per-element call order means slot i
		/// is filled before slot i + 1 is read.
		/// </summary>
		public static void Unbox_ResultAssentingApplicationAutomatically(out ResultAssentingApplicationAutomatically[] x, IDecoded o)
		{
			var a = o.UnboxArray();
			x = new ResultAssentingApplicationAutomatically[a.Length];
			for (var i = 0; i < a.Length; i++)
				Unbox_ResultAssentingApplicationAutomatically(out x[i], a[i]);
		}
		public static object Box(ResultAssentingApplicationAutomatically x)
		{
			return (int)x;
		}
		/// <summary>
		/// Boxes each element as ResultAssentingApplicationAutomatically inside an object array.
		/// </summary>
		public static object Box(ResultAssentingApplicationAutomatically[] x)
		{
			return x.Cast<object>().ToArray();
		}
		public static object Box_ResultAssentingApplicationAutomatically(ResultAssentingApplicationAutomatically x)
		{
			return (int)x;
		}
		/// <summary>
		/// Boxes each element as an int inside an object array.
		/// </summary>
		public static object Box_ResultAssentingApplicationAutomatically(ResultAssentingApplicationAutomatically[] x)
		{
			return x.Select(y=>Box_ResultAssentingApplicationAutomatically(y)).ToArray();
		}
		/// <summary>
		/// Any decoded integer is accepted as a JoinableSaveResult.
		/// </summary>
		public static void Unbox(out JoinableSaveResult x, IDecoded o)
		{
			var v = o.UnboxInt();
			x = (JoinableSaveResult)v;
		}
		public static void Unbox(out JoinableSaveResult[] x, IDecoded o)
		{
			var a = o.UnboxArray();
			x = new JoinableSaveResult[a.Length];
			for (var i = 0; i < a.Length; i++)
				Unbox_JoinableSaveResult(out x[i], a[i]);
		}
		public static void Unbox_JoinableSaveResult(out JoinableSaveResult x, IDecoded o)
		{
			var v = o.UnboxInt();
			x = (JoinableSaveResult)v;
		}
		/// <summary>
		/// Sizes the result from the decoded node and decodes each child into its matching slot.
		/// </summary>
		public static void Unbox_JoinableSaveResult(out JoinableSaveResult[] x, IDecoded o)
		{
			var a = o.UnboxArray();
			x = new JoinableSaveResult[a.Length];
			for (var i = 0; i < a.Length; i++)
				Unbox_JoinableSaveResult(out x[i], a[i]);
		}
		public static object Box(JoinableSaveResult x)
		{
			return (int)x;
		}
		/// <summary>
		/// Elements keep their enum type. An empty input gives an empty object array.
		/// </summary>
		public static object Box(JoinableSaveResult[] x)
		{
			return x.Cast<object>().ToArray();
		}
		public static object Box_JoinableSaveResult(JoinableSaveResult x)
		{
			return (int)x;
		}
		public static object Box_JoinableSaveResult(JoinableSaveResult[] x)
		{
			return x.Select(y=>Box_JoinableSaveResult(y)).ToArray();
		}
		/// <summary>
		/// A decoded integer is cast to PresentDestination without checking it against the declared
		/// destinations.
		/// </summary>
		public static void Unbox(out PresentDestination x, IDecoded o)
		{
			var v = o.UnboxInt();
			x = (PresentDestination)v;
		}
		public static void Unbox(out PresentDestination[] x, IDecoded o)
		{
			var a = o.UnboxArray();
			x = new PresentDestination[a.Length];
			for (var i = 0; i < a.Length; i++)
				Unbox_PresentDestination(out x[i], a[i]);
		}
		public static void Unbox_PresentDestination(out PresentDestination x, IDecoded o)
		{
			var v = o.UnboxInt();
			x = (PresentDestination)v;
		}
		/// <summary>
		/// Performs the same fill as the array Unbox overload for PresentDestination, one decoded
		/// child per slot.
		/// </summary>
		public static void Unbox_PresentDestination(out PresentDestination[] x, IDecoded o)
		{
			var a = o.UnboxArray();
			x = new PresentDestination[a.Length];
			for (var i = 0; i < a.Length; i++)
				Unbox_PresentDestination(out x[i], a[i]);
		}
		public static object Box(PresentDestination x)
		{
			return (int)x;
		}
		public static object Box(PresentDestination[] x)
		{
			return x.Cast<object>().ToArray();
		}
		public static object Box_PresentDestination(PresentDestination x)
		{
			return (int)x;
		}
		/// <summary>
		/// Boxes each destination to its int through the single-value overload.
		/// </summary>
		public static object Box_PresentDestination(PresentDestination[] x)
		{
			return x.Select(y=>Box_PresentDestination(y)).ToArray();
		}
		/// <summary>
		/// Ranks are cast from the integer as is. A decoded 99 yields (PvPRank)99 whether or not
		/// such a rank is declared.
		/// </summary>
		public static void Unbox(out PvPRank x, IDecoded o)
		{
			var v = o.UnboxInt();
			x = (PvPRank)v;
		}
		public static void Unbox(out PvPRank[] x, IDecoded o)
		{
			var a = o.UnboxArray();
			x = new PvPRank[a.Length];
			for (var i = 0; i < a.Length; i++)
				Unbox_PvPRank(out x[i], a[i]);
		}
		public static void Unbox_PvPRank(out PvPRank x, IDecoded o)
		{
			var v = o.UnboxInt();
			x = (PvPRank)v;
		}
		/// <summary>
		/// The array length always equals the decoded array's length, and every slot is written
		/// before the method returns normally.
		/// </summary>
		public static void Unbox_PvPRank(out PvPRank[] x, IDecoded o)
		{
			var a = o.UnboxArray();
			x = new PvPRank[a.Length];
			for (var i = 0; i < a.Length; i++)
				Unbox_PvPRank(out x[i], a[i]);
		}
		public static object Box(PvPRank x)
		{
			return (int)x;
		}
		/// <summary>
		/// Holds PvPRank values inside an object array, not ints.
		/// </summary>
		public static object Box(PvPRank[] x)
		{
			return x.Cast<object>().ToArray();
		}
		public static object Box_PvPRank(PvPRank x)
		{
			return (int)x;
		}
		/// <summary>
		/// Produces the int form of each rank, in input order.
		/// </summary>
		public static object Box_PvPRank(PvPRank[] x)
		{
			return x.Select(y=>Box_PvPRank(y)).ToArray();
		}
		/// <summary>
		/// Casts the decoded integer to PvPContestKind with no validation.
		/// </summary>
		public static void Unbox(out PvPContestKind x, IDecoded o)
		{
			var v = o.UnboxInt();
			x = (PvPContestKind)v;
		}
		public static void Unbox(out PvPContestKind[] x, IDecoded o)
		{
			var a = o.UnboxArray();
			x = new PvPContestKind[a.Length];
			for (var i = 0; i < a.Length; i++)
				Unbox_PvPContestKind(out x[i], a[i]);
		}
		public static void Unbox_PvPContestKind(out PvPContestKind x, IDecoded o)
		{
			var v = o.UnboxInt();
			x = (PvPContestKind)v;
		}
		/// <summary>
		/// Fills a new PvPContestKind array in index order from the decoded children.
		/// </summary>
		public static void Unbox_PvPContestKind(out PvPContestKind[] x, IDecoded o)
		{
			var a = o.UnboxArray();
			x = new PvPContestKind[a.Length];
			for (var i = 0; i < a.Length; i++)
				Unbox_PvPContestKind(out x[i], a[i]);
		}
		public static object Box(PvPContestKind x)
		{
			return (int)x;
		}
		/// <summary>
		/// Enum-typed boxes, one per contest kind.
		/// </summary>
		public static object Box(PvPContestKind[] x)
		{
			return x.Cast<object>().ToArray();
		}
		public static object Box_PvPContestKind(PvPContestKind x)
		{
			return (int)x;
		}
		/// <summary>
		/// Int boxes, one per contest kind.
		/// </summary>
		public static object Box_PvPContestKind(PvPContestKind[] x)
		{
			return x.Select(y=>Box_PvPContestKind(y)).ToArray();
		}
		/// <summary>
		/// The decoded integer becomes a matching kind by a plain cast.
		/// </summary>
		public static void Unbox(out PvPMatchingKind x, IDecoded o)
		{
			var v = o.UnboxInt();
			x = (PvPMatchingKind)v;
		}
		public static void Unbox(out PvPMatchingKind[] x, IDecoded o)
		{
			var a = o.UnboxArray();
			x = new PvPMatchingKind[a.Length];
			for (var i = 0; i < a.Length; i++)
				Unbox_PvPMatchingKind(out x[i], a[i]);
		}
		public static void Unbox_PvPMatchingKind(out PvPMatchingKind x, IDecoded o)
		{
			var v = o.UnboxInt();
			x = (PvPMatchingKind)v;
		}
		/// <summary>
		/// Sizes the output from the decoded array and fills each slot in order.
		/// </summary>
		public static void Unbox_PvPMatchingKind(out PvPMatchingKind[] x, IDecoded o)
		{
			var a = o.UnboxArray();
			x = new PvPMatchingKind[a.Length];
			for (var i = 0; i < a.Length; i++)
				Unbox_PvPMatchingKind(out x[i], a[i]);
		}
		public static object Box(PvPMatchingKind x)
		{
			return (int)x;
		}
		/// <summary>
		/// The object array keeps the PvPMatchingKind type on each element.
		/// </summary>
		public static object Box(PvPMatchingKind[] x)
		{
			return x.Cast<object>().ToArray();
		}
		public static object Box_PvPMatchingKind(PvPMatchingKind x)
		{
			return (int)x;
		}
		public static object Box_PvPMatchingKind(PvPMatchingKind[] x)
		{
			return x.Select(y=>Box_PvPMatchingKind(y)).ToArray();
		}
		/// <summary>
		/// Accepts any integer from the node as an InvitationExistenceResult.
		/// </summary>
		public static void Unbox(out InvitationExistenceResult x, IDecoded o)
		{
			var v = o.UnboxInt();
			x = (InvitationExistenceResult)v;
		}
		public static void Unbox(out InvitationExistenceResult[] x, IDecoded o)
		{
			var a = o.UnboxArray();
			x = new InvitationExistenceResult[a.Length];
			for (var i = 0; i < a.Length; i++)
				Unbox_InvitationExistenceResult(out x[i], a[i]);
		}
		public static void Unbox_InvitationExistenceResult(out InvitationExistenceResult x, IDecoded o)
		{
			var v = o.UnboxInt();
			x = (InvitationExistenceResult)v;
		}
		/// <summary>
		/// Decodes each child into the slot with the same index, using the single-value overload.
		/// </summary>
		public static void Unbox_InvitationExistenceResult(out InvitationExistenceResult[] x, IDecoded o)
		{
			var a = o.UnboxArray();
			x = new InvitationExistenceResult[a.Length];
			for (var i = 0; i < a.Length; i++)
				Unbox_InvitationExistenceResult(out x[i], a[i]);
		}
		public static object Box(InvitationExistenceResult x)
		{
			return (int)x;
		}
		/// <summary>
		/// Returns enum-typed boxes, not ints.
		/// </summary>
		public static object Box(InvitationExistenceResult[] x)
		{
			return x.Cast<object>().ToArray();
		}
		public static object Box_InvitationExistenceResult(InvitationExistenceResult x)
		{
			return (int)x;
		}
		/// <summary>
		/// Returns int boxes, so {(InvitationExistenceResult)0} becomes {0}.
		/// </summary>
		public static object Box_InvitationExistenceResult(InvitationExistenceResult[] x)
		{
			return x.Select(y=>Box_InvitationExistenceResult(y)).ToArray();
		}
		/// <summary>
		/// Casts the decoded integer to AcceptingInvitationResult; unnamed values are kept.
		/// </summary>
		public static void Unbox(out AcceptingInvitationResult x, IDecoded o)
		{
			var v = o.UnboxInt();
			x = (AcceptingInvitationResult)v;
		}
		public static void Unbox(out AcceptingInvitationResult[] x, IDecoded o)
		{
			var a = o.UnboxArray();
			x = new AcceptingInvitationResult[a.Length];
			for (var i = 0; i < a.Length; i++)
				Unbox_AcceptingInvitationResult(out x[i], a[i]);
		}
		public static void Unbox_AcceptingInvitationResult(out AcceptingInvitationResult x, IDecoded o)
		{
			var v = o.UnboxInt();
			x = (AcceptingInvitationResult)v;
		}
		/// <summary>
		/// Allocates from the decoded length, then fills every slot in order.
		/// </summary>
		public static void Unbox_AcceptingInvitationResult(out AcceptingInvitationResult[] x, IDecoded o)
		{
			var a = o.UnboxArray();
			x = new AcceptingInvitationResult[a.Length];
			for (var i = 0; i < a.Length; i++)
				Unbox_AcceptingInvitationResult(out x[i], a[i]);
		}
		public static object Box(AcceptingInvitationResult x)
		{
			return (int)x;
		}
		/// <summary>
		/// Each element stays typed as AcceptingInvitationResult inside the object array.
		/// </summary>
		public static object Box(AcceptingInvitationResult[] x)
		{
			return x.Cast<object>().ToArray();
		}
		public static object Box_AcceptingInvitationResult(AcceptingInvitationResult x)
		{
			return (int)x;
		}
		public static object Box_AcceptingInvitationResult(AcceptingInvitationResult[] x)
		{
			return x.Select(y=>Box_AcceptingInvitationResult(y)).ToArray();
		}
		/// <summary>
		/// Casts the integer read from the node to ResultStartingFromPartyLobby, with no range
		/// check.
		/// </summary>
		public static void Unbox(out ResultStartingFromPartyLobby x, IDecoded o)
		{
			var v = o.UnboxInt();
			x = (ResultStartingFromPartyLobby)v;
		}
		public static void Unbox(out ResultStartingFromPartyLobby[] x, IDecoded o)
		{
			var a = o.UnboxArray();
			x = new ResultStartingFromPartyLobby[a.Length];
			for (var i = 0; i < a.Length; i++)
				Unbox_ResultStartingFromPartyLobby(out x[i], a[i]);
		}
		public static void Unbox_ResultStartingFromPartyLobby(out ResultStartingFromPartyLobby x, IDecoded o)
		{
			var v = o.UnboxInt();
			x = (ResultStartingFromPartyLobby)v;
		}
		/// <summary>
		/// Converts the decoded array element by element into a new array of the same length.
		/// </summary>
		public static void Unbox_ResultStartingFromPartyLobby(out ResultStartingFromPartyLobby[] x, IDecoded o)
		{
			var a = o.UnboxArray();
			x = new ResultStartingFromPartyLobby[a.Length];
			for (var i = 0; i < a.Length; i++)
				Unbox_ResultStartingFromPartyLobby(out x[i], a[i]);
		}
		public static object Box(ResultStartingFromPartyLobby x)
		{
			return (int)x;
		}
		/// <summary>
		/// Enum-typed boxes; use Box_ResultStartingFromPartyLobby for ints.
		/// </summary>
		public static object Box(ResultStartingFromPartyLobby[] x)
		{
			return x.Cast<object>().ToArray();
		}
		public static object Box_ResultStartingFromPartyLobby(ResultStartingFromPartyLobby x)
		{
			return (int)x;
		}
		public static object Box_ResultStartingFromPartyLobby(ResultStartingFromPartyLobby[] x)
		{
			return x.Select(y=>Box_ResultStartingFromPartyLobby(y)).ToArray();
		}
		/// <summary>
		/// Unnamed integer values pass through the cast unchanged.
		/// </summary>
		public static void Unbox(out InvitingToPartyLobbyResult x, IDecoded o)
		{
			var v = o.UnboxInt();
			x = (InvitingToPartyLobbyResult)v;
		}
		public static void Unbox(out InvitingToPartyLobbyResult[] x, IDecoded o)
		{
			var a = o.UnboxArray();
			x = new InvitingToPartyLobbyResult[a.Length];
			for (var i = 0; i < a.Length; i++)
				Unbox_InvitingToPartyLobbyResult(out x[i], a[i]);
		}
		public static void Unbox_InvitingToPartyLobbyResult(out InvitingToPartyLobbyResult x, IDecoded o)
		{
			var v = o.UnboxInt();
			x = (InvitingToPartyLobbyResult)v;
		}
		/// <summary>
		/// Same allocation and per-slot decoding as the other array unboxers.
		/// </summary>
		public static void Unbox_InvitingToPartyLobbyResult(out InvitingToPartyLobbyResult[] x, IDecoded o)
		{
			var a = o.UnboxArray();
			x = new InvitingToPartyLobbyResult[a.Length];
			for (var i = 0; i < a.Length; i++)
				Unbox_InvitingToPartyLobbyResult(out x[i], a[i]);
		}
		public static object Box(InvitingToPartyLobbyResult x)
		{
			return (int)x;
		}
		/// <summary>
		/// Object array of InvitingToPartyLobbyResult-typed boxes.
		/// </summary>
		public static object Box(InvitingToPartyLobbyResult[] x)
		{
			return x.Cast<object>().ToArray();
		}
		public static object Box_InvitingToPartyLobbyResult(InvitingToPartyLobbyResult x)
		{
			return (int)x;
		}
		public static object Box_InvitingToPartyLobbyResult(InvitingToPartyLobbyResult[] x)
		{
			return x.Select(y=>Box_InvitingToPartyLobbyResult(y)).ToArray();
		}
		/// <summary>
		/// Casts the decoded integer to SendFriendRequestResult as is.
		/// </summary>
		public static void Unbox(out SendFriendRequestResult x, IDecoded o)
		{
			var v = o.UnboxInt();
			x = (SendFriendRequestResult)v;
		}
		public static void Unbox(out SendFriendRequestResult[] x, IDecoded o)
		{
			var a = o.UnboxArray();
			x = new SendFriendRequestResult[a.Length];
			for (var i = 0; i < a.Length; i++)
				Unbox_SendFriendRequestResult(out x[i], a[i]);
		}
		public static void Unbox_SendFriendRequestResult(out SendFriendRequestResult x, IDecoded o)
		{
			var v = o.UnboxInt();
			x = (SendFriendRequestResult)v;
		}
		/// <summary>
		/// Fills one slot per decoded child, in index order.
		/// </summary>
		public static void Unbox_SendFriendRequestResult(out SendFriendRequestResult[] x, IDecoded o)
		{
			var a = o.UnboxArray();
			x = new SendFriendRequestResult[a.Length];
			for (var i = 0; i < a.Length; i++)
				Unbox_SendFriendRequestResult(out x[i], a[i]);
		}
		public static object Box(SendFriendRequestResult x)
		{
			return (int)x;
		}
		/// <summary>
		/// Each element keeps its SendFriendRequestResult type in the object array.
		/// </summary>
		public static object Box(SendFriendRequestResult[] x)
		{
			return x.Cast<object>().ToArray();
		}
		public static object Box_SendFriendRequestResult(SendFriendRequestResult x)
		{
			return (int)x;
		}
		public static object Box_SendFriendRequestResult(SendFriendRequestResult[] x)
		{
			return x.Select(y=>Box_SendFriendRequestResult(y)).ToArray();
		}
		/// <summary>
		/// A decline reason is cast straight from the integer, so unrecognised reasons stay as raw
		/// numbers.
		/// </summary>
		public static void Unbox(out DeclineFriendRequestReason x, IDecoded o)
		{
			var v = o.UnboxInt();
			x = (DeclineFriendRequestReason)v;
		}
		public static void Unbox(out DeclineFriendRequestReason[] x, IDecoded o)
		{
			var a = o.UnboxArray();
			x = new DeclineFriendRequestReason[a.Length];
			for (var i = 0; i < a.Length; i++)
				Unbox_DeclineFriendRequestReason(out x[i], a[i]);
		}
		public static void Unbox_DeclineFriendRequestReason(out DeclineFriendRequestReason x, IDecoded o)
		{
			var v = o.UnboxInt();
			x = (DeclineFriendRequestReason)v;
		}
		/// <summary>
		/// The result array always has the decoded array's length.
		/// </summary>
		public static void Unbox_DeclineFriendRequestReason(out DeclineFriendRequestReason[] x, IDecoded o)
		{
			var a = o.UnboxArray();
			x = new DeclineFriendRequestReason[a.Length];
			for (var i = 0; i < a.Length; i++)
				Unbox_DeclineFriendRequestReason(out x[i], a[i]);
		}
		public static object Box(DeclineFriendRequestReason x)
		{
			return (int)x;
		}
		/// <summary>
		/// Enum-typed boxes of each reason.
		/// </summary>
		public static object Box(DeclineFriendRequestReason[] x)
		{
			return x.Cast<object>().ToArray();
		}
		public static object Box_DeclineFriendRequestReason(DeclineFriendRequestReason x)
		{
			return (int)x;
		}
		/// <summary>
		/// Int boxes of each reason, in input order.
		/// </summary>
		public static object Box_DeclineFriendRequestReason(DeclineFriendRequestReason[] x)
		{
			return x.Select(y=>Box_DeclineFriendRequestReason(y)).ToArray();
		}
		/// <summary>
		/// Reads the node as an integer and casts it to DeclineFriendRequestResult, with no check
		/// that the value is a named member.
		/// </summary>
		public static void Unbox(out DeclineFriendRequestResult x, IDecoded o)
		{
			var v = o.UnboxInt();
			x = (DeclineFriendRequestResult)v;
		}
		#endregion Box
	}
}
