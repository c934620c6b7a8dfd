/*
 * Byte values that mark each MessagePack value kind; the fixed kinds are base values with a small
 * length or number held in the low bits, so a three-entry map starts with 128 + 3 = 131.
 */
namespace MsgPack
{
    public enum TypePrefixes : byte
    {
        /// <summary>
        /// Values 0 to 127 are stored as the byte itself.
        /// </summary>
        PositiveFixNum = 0,
        /// <summary>
        /// Bytes 224 to 255 stand for -32 to -1.
        /// </summary>
        NegativeFixNum = 224,
        Nil = 192,
        False = 194,
        True = 195,
        Float = 202,
        Double = 203,
        UInt8 = 204,
        UInt16 = 205,
        UInt32 = 206,
        UInt64 = 207,
        Int8 = 208,
        Int16 = 209,
        Int32 = 210,
        Int64 = 211,
        Raw16 = 218,
        Raw32 = 219,
        Array16 = 220,
        Array32 = 221,
        Map16 = 222,
        Map32 = 223,
        FixRaw = 160,
        FixArray = 144,
        FixMap = 128
    }
}
