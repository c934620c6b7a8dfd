/*
 * Adapts a MsgPackReader to the IDecoded interface so that unboxing code can pull typed values one
 * at a time. Each Unbox call moves the shared reader on by one value and throws FormatException
 * when Read reports no further value. It then widens or narrows the MessagePack integer and float
 * encodings to the requested C# type. Arrays hand out one wrapper per element over the same
 * reader, so values must be consumed strictly in stream order.
 */
using System;
using System.Linq;

namespace SolteRex
{
    using MsgPack;
    public class MsgPackDecoded : IDecoded
    {
        /// <summary>
        /// Holds the reader without reading from it; the first Unbox call performs the first Read.
        /// </summary>
        public MsgPackDecoded(MsgPackReader o)
        {
            this.o = o;
        }

        public bool UnboxBool()
        {
            if (!o.Read())
            {
                throw new FormatException();
            }
            // Returned without consulting reader.Type, unlike the numeric unboxers, which switch
            // on it.
            return o.ValueBoolean;
        }

        public byte UnboxByte()
        {
            if (!o.Read())
            {
                throw new FormatException();
            }
            // Negative values wrap in the casts: a stored -1 becomes 4294967295 in ConvertUIntType
            // and then 255 here.
            return (byte)ConvertUIntType(o);
        }

        public double UnboxDouble()
        {
            if (!o.Read())
            {
                throw new FormatException();
            }
            return ConvertDoubleType(o);
        }

        public short UnboxShort()
        {
            if (!o.Read())
            {
                throw new FormatException();
            }
            // The int result is truncated to 16 bits, so 70000 becomes 4464 (70000 - 65536).
            return (short)ConvertIntType(o);
        }

        public int UnboxInt()
        {
            if (!o.Read())
            {
                throw new FormatException();
            }
            return ConvertIntType(o);
        }

        public long UnboxLong()
        {
            if (!o.Read())
            {
                throw new FormatException();
            }
            return ConvertLongType(o);
        }

        public sbyte UnboxSByte()
        {
            if (!o.Read())
            {
                throw new FormatException();
            }
            return (sbyte)ConvertIntType(o);
        }

        public float UnboxFloat()
        {
            if (!o.Read())
            {
                throw new FormatException();
            }
            return ConvertFloatType(o);
        }

        public string UnboxString()
        {
            if (!o.Read())
            {
                throw new FormatException();
            }
            return o.ReadRawString();
        }

        public ushort UnboxUShort()
        {
            if (!o.Read())
            {
                throw new FormatException();
            }
            return (ushort)ConvertUIntType(o);
        }

        public uint UnboxUInt()
        {
            if (!o.Read())
            {
                throw new FormatException();
            }
            return (uint)ConvertUIntType(o);
        }

        public ulong UnboxULong()
        {
            if (!o.Read())
            {
                throw new FormatException();
            }
            return (ulong)ConvertULongType(o);
        }

        public IDecoded[] UnboxArray()
        {
            if (!o.Read())
            {
                throw new FormatException();
            }
            // Each of the Length elements gets a MsgPackDecoded over the same reader, and none of
            // them reads anything yet, so whichever element is unboxed first consumes the next
            // value. For a three-item array, calling res[2].UnboxInt() first returns the first
            // item, and a nested array element needs its own children read before the next
            // sibling.
            var res = Enumerable.Range(0, (int)o.Length).Select(x => new MsgPackDecoded(o)).ToArray();
            return res;
        }

        /// <summary>
        /// Accepts fix numbers and the 8-, 16- and 32-bit signed and unsigned encodings. UInt32
        /// values above int.MaxValue wrap negative, and any other type, such as nil, a string or a
        /// 64-bit integer, yields 0 rather than an error.
        /// </summary>
        private static int ConvertIntType(MsgPackReader reader)
        {
            switch (reader.Type)
            {
                case TypePrefixes.NegativeFixNum:
                case TypePrefixes.PositiveFixNum:
                case TypePrefixes.Int8:
                case TypePrefixes.Int16:
                case TypePrefixes.Int32:
                    return reader.ValueSigned;
                case TypePrefixes.UInt8:
                case TypePrefixes.UInt16:
                case TypePrefixes.UInt32:
                    return (int)reader.ValueUnsigned;
            }
            return 0;
        }
        /// <summary>
        /// Unsigned counterpart of ConvertIntType: signed values are reinterpreted, so -2 becomes
        /// 4294967294.
        /// </summary>
        private static uint ConvertUIntType(MsgPackReader reader)
        {
            switch (reader.Type)
            {
                case TypePrefixes.NegativeFixNum:
                case TypePrefixes.PositiveFixNum:
                case TypePrefixes.Int8:
                case TypePrefixes.Int16:
                case TypePrefixes.Int32:
                    return (uint)reader.ValueSigned;
                case TypePrefixes.UInt8:
                case TypePrefixes.UInt16:
                case TypePrefixes.UInt32:
                    return reader.ValueUnsigned;
            }
            return 0;
        }
        /// <summary>
        /// The only converter here besides ConvertULongType that also accepts Int64 and UInt64; a
        /// UInt64 above long.MaxValue wraps negative.
        /// </summary>
        private static long ConvertLongType(MsgPackReader reader)
        {
            switch (reader.Type)
            {
                case TypePrefixes.NegativeFixNum:
                case TypePrefixes.PositiveFixNum:
                case TypePrefixes.Int8:
                case TypePrefixes.Int16:
                case TypePrefixes.Int32:
                    return reader.ValueSigned;
                case TypePrefixes.UInt8:
                case TypePrefixes.UInt16:
                case TypePrefixes.UInt32:
                    return reader.ValueUnsigned;
                case TypePrefixes.Int64:
                    return reader.ValueSigned64;
                case TypePrefixes.UInt64:
                    return (long)reader.ValueUnsigned64;
            }
            return 0;
        }
        /// <summary>
        /// Accepts every integer encoding; negative signed values are reinterpreted, so -1 becomes
        /// 18446744073709551615.
        /// </summary>
        private static ulong ConvertULongType(MsgPackReader reader)
        {
            switch (reader.Type)
            {
                case TypePrefixes.NegativeFixNum:
                case TypePrefixes.PositiveFixNum:
                case TypePrefixes.Int8:
                case TypePrefixes.Int16:
                case TypePrefixes.Int32:
                    return (ulong)reader.ValueSigned;
                case TypePrefixes.UInt8:
                case TypePrefixes.UInt16:
                case TypePrefixes.UInt32:
                    return reader.ValueUnsigned;
                case TypePrefixes.Int64:
                    return (ulong)reader.ValueSigned64;
                case TypePrefixes.UInt64:
                    return reader.ValueUnsigned64;
            }
            return 0;
        }
        /// <summary>
        /// Reads only Float and Double; integer-encoded items yield 0 instead of being converted.
        /// </summary>
        private static float ConvertFloatType(MsgPackReader reader)
        {
            switch (reader.Type)
            {
                case TypePrefixes.Float:
                    return reader.ValueFloat;
                case TypePrefixes.Double:
                    // A Double item is narrowed to float, keeping only about seven significant
                    // digits.
                    return (float)reader.ValueDouble;
            }
            return 0;
        }
        private static double ConvertDoubleType(MsgPackReader reader)
        {
            switch (reader.Type)
            {
                case TypePrefixes.Float:
                    return reader.ValueFloat;
                case TypePrefixes.Double:
                    return reader.ValueDouble;
            }
            return 0;
        }
        /// <summary>
        /// The single reader shared with every array-element wrapper that UnboxArray creates.
        /// </summary>
        private MsgPackReader o;
    }
}
