/*
 * Converts each primitive and its array to the plain object form that the MessagePack encoder
 * takes, and reads it back from an IDecoded. A scalar comes back as itself, boxed, and an array
 * comes back as a new object[] with one boxed element per entry. Unbox overloads are picked by the
 * type of the out argument. The array readers take one array header and then read each element in
 * index order. The Box_T and Unbox_T names do the same work as the plain overloads, and they are
 * the forms that record boxers such as Box_StorageOwner call.
 */
using System.Linq;

namespace SolteRex
{
	/// <summary>
	/// Boxers of the primitives, in the pattern of Box_short/Box_sbyte/Box_string (Boxers.AuthServer.cs): a
	/// scalar boxes as itself, an array as object[]; Unbox reads one value or one array of values.
	/// </summary>
	public static partial class Boxers
	{
		/// <summary>
		/// Returning the bool as object boxes a copy, so later changes to the caller's variable do
		/// not reach the boxed value.
		/// </summary>
		public static object Box(bool x) { return x; }
		/// <summary>
		/// Cast&lt;object&gt; boxes each element and ToArray copies them into a new object[] of the
		/// same length, e.g. {true, false} gives object[]{true, false}. An empty array gives an
		/// empty object[], and a null array makes Cast throw ArgumentNullException.
		/// </summary>
		public static object Box(bool[] x) { return x.Cast<object>().ToArray(); }
		public static object Box_bool(bool x) { return x; }
		public static object Box_bool(bool[] x) { return x.Cast<object>().ToArray(); }
		public static void Unbox(out bool x, IDecoded o) { x = o.UnboxBool(); }
		/// <summary>
		/// ToArray runs the Select at once, so every element reader is used in index order before
		/// this returns, which the decoder's in-order rule needs. x is assigned only after all
		/// elements are read, so an exception part-way leaves the caller's variable unchanged.
		/// </summary>
		public static void Unbox(out bool[] x, IDecoded o) { x = o.UnboxArray().Select(e => e.UnboxBool()).ToArray(); }
		public static void Unbox_bool(out bool x, IDecoded o) { x = o.UnboxBool(); }
		public static void Unbox_bool(out bool[] x, IDecoded o) { x = o.UnboxArray().Select(e => e.UnboxBool()).ToArray(); }

		public static object Box(byte x) { return x; }
		/// <summary>
		/// A byte[] goes out as an object[] of boxed bytes, one element per byte, not as the byte[]
		/// itself; a 4-byte array becomes a 4-element object[].
		/// </summary>
		public static object Box(byte[] x) { return x.Cast<object>().ToArray(); }
		public static object Box_byte(byte x) { return x; }
		public static object Box_byte(byte[] x) { return x.Cast<object>().ToArray(); }
		public static void Unbox(out byte x, IDecoded o) { x = o.UnboxByte(); }
		/// <summary>
		/// Reads back that shape: one array header, then each element as a byte, giving a new
		/// byte[] whose length is the element count.
		/// </summary>
		public static void Unbox(out byte[] x, IDecoded o) { x = o.UnboxArray().Select(e => e.UnboxByte()).ToArray(); }
		public static void Unbox_byte(out byte x, IDecoded o) { x = o.UnboxByte(); }
		public static void Unbox_byte(out byte[] x, IDecoded o) { x = o.UnboxArray().Select(e => e.UnboxByte()).ToArray(); }

		public static object Box(ushort x) { return x; }
		public static object Box(ushort[] x) { return x.Cast<object>().ToArray(); }
		public static object Box_ushort(ushort x) { return x; }
		public static object Box_ushort(ushort[] x) { return x.Cast<object>().ToArray(); }
		public static void Unbox(out ushort x, IDecoded o) { x = o.UnboxUShort(); }
		public static void Unbox(out ushort[] x, IDecoded o) { x = o.UnboxArray().Select(e => e.UnboxUShort()).ToArray(); }
		public static void Unbox_ushort(out ushort x, IDecoded o) { x = o.UnboxUShort(); }
		public static void Unbox_ushort(out ushort[] x, IDecoded o) { x = o.UnboxArray().Select(e => e.UnboxUShort()).ToArray(); }

		public static object Box(uint x) { return x; }
		public static object Box(uint[] x) { return x.Cast<object>().ToArray(); }
		public static object Box_uint(uint x) { return x; }
		public static object Box_uint(uint[] x) { return x.Cast<object>().ToArray(); }
		public static void Unbox(out uint x, IDecoded o) { x = o.UnboxUInt(); }
		public static void Unbox(out uint[] x, IDecoded o) { x = o.UnboxArray().Select(e => e.UnboxUInt()).ToArray(); }
		public static void Unbox_uint(out uint x, IDecoded o) { x = o.UnboxUInt(); }
		public static void Unbox_uint(out uint[] x, IDecoded o) { x = o.UnboxArray().Select(e => e.UnboxUInt()).ToArray(); }

		public static object Box(ulong x) { return x; }
		public static object Box(ulong[] x) { return x.Cast<object>().ToArray(); }
		public static object Box_ulong(ulong x) { return x; }
		public static object Box_ulong(ulong[] x) { return x.Cast<object>().ToArray(); }
		/// <summary>
		/// Array reader for ulong: a wire array of three elements gives a new ulong[3], and an
		/// empty one gives ulong[0].
		/// </summary>
		public static void Unbox(out ulong[] x, IDecoded o) { x = o.UnboxArray().Select(e => e.UnboxULong()).ToArray(); }
		/// <summary>
		/// The two Unbox_ulong overloads differ only in the out type, which picks a single value or
		/// an array.
		/// </summary>
		public static void Unbox_ulong(out ulong x, IDecoded o) { x = o.UnboxULong(); }
		public static void Unbox_ulong(out ulong[] x, IDecoded o) { x = o.UnboxArray().Select(e => e.UnboxULong()).ToArray(); }

		public static object Box(int x) { return x; }
		public static object Box(int[] x) { return x.Cast<object>().ToArray(); }
		public static object Box_int(int x) { return x; }
		public static object Box_int(int[] x) { return x.Cast<object>().ToArray(); }
		public static void Unbox(out int x, IDecoded o) { x = o.UnboxInt(); }
		public static void Unbox(out int[] x, IDecoded o) { x = o.UnboxArray().Select(e => e.UnboxInt()).ToArray(); }
		public static void Unbox_int(out int x, IDecoded o) { x = o.UnboxInt(); }
		public static void Unbox_int(out int[] x, IDecoded o) { x = o.UnboxArray().Select(e => e.UnboxInt()).ToArray(); }

		public static object Box(long x) { return x; }
		public static object Box(long[] x) { return x.Cast<object>().ToArray(); }
		public static object Box_long(long x) { return x; }
		public static object Box_long(long[] x) { return x.Cast<object>().ToArray(); }
		public static void Unbox(out long x, IDecoded o) { x = o.UnboxLong(); }
		public static void Unbox(out long[] x, IDecoded o) { x = o.UnboxArray().Select(e => e.UnboxLong()).ToArray(); }
		public static void Unbox_long(out long x, IDecoded o) { x = o.UnboxLong(); }
		public static void Unbox_long(out long[] x, IDecoded o) { x = o.UnboxArray().Select(e => e.UnboxLong()).ToArray(); }

		/// <summary>
		/// A float argument resolves to this overload and not to Box(double), because an exact
		/// match beats the implicit float-to-double conversion, so the boxed value keeps single
		/// precision.
		/// </summary>
		public static object Box(float x) { return x; }
		public static object Box(float[] x) { return x.Cast<object>().ToArray(); }
		public static object Box_float(float x) { return x; }
		public static object Box_float(float[] x) { return x.Cast<object>().ToArray(); }
		public static void Unbox(out float x, IDecoded o) { x = o.UnboxFloat(); }
		public static void Unbox(out float[] x, IDecoded o) { x = o.UnboxArray().Select(e => e.UnboxFloat()).ToArray(); }
		public static void Unbox_float(out float x, IDecoded o) { x = o.UnboxFloat(); }
		public static void Unbox_float(out float[] x, IDecoded o) { x = o.UnboxArray().Select(e => e.UnboxFloat()).ToArray(); }

		/// <summary>
		/// Overload choice follows the argument's static type: Box(1.0) lands here, while Box(1)
		/// picks Box(int) and boxes an int.
		/// </summary>
		public static object Box(double x) { return x; }
		public static object Box(double[] x) { return x.Cast<object>().ToArray(); }
		public static object Box_double(double x) { return x; }
		public static object Box_double(double[] x) { return x.Cast<object>().ToArray(); }
		public static void Unbox(out double x, IDecoded o) { x = o.UnboxDouble(); }
		public static void Unbox(out double[] x, IDecoded o) { x = o.UnboxArray().Select(e => e.UnboxDouble()).ToArray(); }
		public static void Unbox_double(out double x, IDecoded o) { x = o.UnboxDouble(); }
		public static void Unbox_double(out double[] x, IDecoded o) { x = o.UnboxArray().Select(e => e.UnboxDouble()).ToArray(); }
	}
}
