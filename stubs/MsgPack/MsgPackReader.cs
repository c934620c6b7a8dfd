// Stands in for MsgPackReader of the old msgpack C# library (namespace MsgPack), which no
// registry serves. Reads MessagePack one value header at a time, as 002_SolteRex calls it.
using System;
using System.IO;
using System.Text;

namespace MsgPack
{
	public class MsgPackReader
	{
		readonly Stream _s;
		readonly byte[] _buf = new byte[8];

		public MsgPackReader(Stream s) { _s = s; }

		/// <summary>Fix forms are normalised: PositiveFixNum, NegativeFixNum, FixRaw, FixArray, FixMap.</summary>
		public TypePrefixes Type { get; private set; }
		public bool ValueBoolean { get; private set; }
		public int ValueSigned { get; private set; }
		public uint ValueUnsigned { get; private set; }
		public long ValueSigned64 { get; private set; }
		public ulong ValueUnsigned64 { get; private set; }
		public float ValueFloat { get; private set; }
		public double ValueDouble { get; private set; }
		/// <summary>Element count of an array, pair count of a map, byte count of a raw.</summary>
		public uint Length { get; private set; }

		/// <summary>Reads the next value header; false at the end of the stream.
		/// Array elements and raw bytes are left for the following calls.</summary>
		public bool Read()
		{
			int b = _s.ReadByte();
			if (b < 0) return false;
			if (b <= 0x7f) { Type = TypePrefixes.PositiveFixNum; SetSigned(b); return true; }
			if (b >= 0xe0) { Type = TypePrefixes.NegativeFixNum; SetSigned((sbyte)b); return true; }
			if (b >= 0xa0 && b <= 0xbf) { Type = TypePrefixes.FixRaw; Length = (uint)(b & 0x1f); return true; }
			if (b >= 0x90 && b <= 0x9f) { Type = TypePrefixes.FixArray; Length = (uint)(b & 0x0f); return true; }
			if (b >= 0x80 && b <= 0x8f) { Type = TypePrefixes.FixMap; Length = (uint)(b & 0x0f); return true; }
			switch (b)
			{
				case 0xc0: Type = TypePrefixes.Nil; return true;
				case 0xc2: Type = TypePrefixes.False; ValueBoolean = false; return true;
				case 0xc3: Type = TypePrefixes.True; ValueBoolean = true; return true;
				case 0xca: Type = TypePrefixes.Float; Fill(4); ValueFloat = BitConverter.Int32BitsToSingle((int)BE(4)); return true;
				case 0xcb: Type = TypePrefixes.Double; Fill(8); ValueDouble = BitConverter.Int64BitsToDouble((long)BE(8)); return true;
				case 0xcc: Type = TypePrefixes.UInt8; Fill(1); SetUnsigned(BE(1)); return true;
				case 0xcd: Type = TypePrefixes.UInt16; Fill(2); SetUnsigned(BE(2)); return true;
				case 0xce: Type = TypePrefixes.UInt32; Fill(4); SetUnsigned(BE(4)); return true;
				case 0xcf: Type = TypePrefixes.UInt64; Fill(8); ValueUnsigned64 = BE(8); ValueSigned64 = (long)ValueUnsigned64; return true;
				case 0xd0: Type = TypePrefixes.Int8; Fill(1); SetSigned((sbyte)BE(1)); return true;
				case 0xd1: Type = TypePrefixes.Int16; Fill(2); SetSigned((short)BE(2)); return true;
				case 0xd2: Type = TypePrefixes.Int32; Fill(4); SetSigned((int)BE(4)); return true;
				case 0xd3: Type = TypePrefixes.Int64; Fill(8); ValueSigned64 = (long)BE(8); ValueUnsigned64 = (ulong)ValueSigned64; return true;
				// str8 and bin8/16/32 of the newer spec are read as raws of the same length
				case 0xd9: case 0xc4: Type = TypePrefixes.Raw16; Fill(1); Length = (uint)BE(1); return true;
				case 0xda: case 0xc5: Type = TypePrefixes.Raw16; Fill(2); Length = (uint)BE(2); return true;
				case 0xdb: case 0xc6: Type = TypePrefixes.Raw32; Fill(4); Length = (uint)BE(4); return true;
				case 0xdc: Type = TypePrefixes.Array16; Fill(2); Length = (uint)BE(2); return true;
				case 0xdd: Type = TypePrefixes.Array32; Fill(4); Length = (uint)BE(4); return true;
				case 0xde: Type = TypePrefixes.Map16; Fill(2); Length = (uint)BE(2); return true;
				case 0xdf: Type = TypePrefixes.Map32; Fill(4); Length = (uint)BE(4); return true;
			}
			throw new FormatException("unsupported MessagePack type byte 0x" + b.ToString("x2"));
		}

		/// <summary>After a raw header: reads Length bytes as UTF-8.</summary>
		public string ReadRawString()
		{
			var bytes = new byte[Length];
			ReadExact(bytes, bytes.Length);
			return Encoding.UTF8.GetString(bytes);
		}

		void SetSigned(int v) { ValueSigned = v; ValueUnsigned = (uint)v; ValueSigned64 = v; ValueUnsigned64 = (ulong)(long)v; }
		void SetUnsigned(ulong v) { ValueUnsigned = (uint)v; ValueSigned = (int)v; ValueSigned64 = (long)v; ValueUnsigned64 = v; }
		void Fill(int n) { ReadExact(_buf, n); }
		// a value cut short is malformed input, reported like an exhausted stream
		void ReadExact(byte[] b, int n)
		{
			try { _s.ReadExactly(b, 0, n); }
			catch (EndOfStreamException e) { throw new FormatException("MessagePack value cut short", e); }
		}
		ulong BE(int n) { ulong v = 0; for (int i = 0; i < n; i++) v = (v << 8) | _buf[i]; return v; }
	}
}
