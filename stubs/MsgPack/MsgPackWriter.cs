// Stands in for MsgPackWriter of the old msgpack C# library (namespace MsgPack), which no
// registry serves. Writes MessagePack in the smallest form (raws in the old-spec forms).
using System;
using System.IO;

namespace MsgPack
{
	public class MsgPackWriter
	{
		readonly Stream _s;

		public MsgPackWriter(Stream s) { _s = s; }

		public void Write(bool x) { _s.WriteByte(x ? (byte)0xc3 : (byte)0xc2); }
		public void Write(byte x) { Write((uint)x); }
		public void Write(ushort x) { Write((uint)x); }
		public void Write(sbyte x) { Write((int)x); }
		public void Write(short x) { Write((int)x); }

		public void Write(int x)
		{
			if (x >= 0) { Write((uint)x); return; }
			if (x >= -32) _s.WriteByte((byte)(sbyte)x);
			else if (x >= sbyte.MinValue) { _s.WriteByte(0xd0); BE((ulong)x, 1); }
			else if (x >= short.MinValue) { _s.WriteByte(0xd1); BE((ulong)x, 2); }
			else { _s.WriteByte(0xd2); BE((ulong)x, 4); }
		}

		public void Write(uint x)
		{
			if (x <= 0x7f) _s.WriteByte((byte)x);
			else if (x <= byte.MaxValue) { _s.WriteByte(0xcc); BE(x, 1); }
			else if (x <= ushort.MaxValue) { _s.WriteByte(0xcd); BE(x, 2); }
			else { _s.WriteByte(0xce); BE(x, 4); }
		}

		public void Write(long x)
		{
			if (x >= int.MinValue && x <= uint.MaxValue) { if (x < 0) Write((int)x); else Write((uint)x); return; }
			_s.WriteByte(0xd3); BE((ulong)x, 8);
		}

		public void Write(ulong x)
		{
			if (x <= uint.MaxValue) { Write((uint)x); return; }
			_s.WriteByte(0xcf); BE(x, 8);
		}

		public void Write(float x) { _s.WriteByte(0xca); BE((uint)BitConverter.SingleToInt32Bits(x), 4); }
		public void Write(double x) { _s.WriteByte(0xcb); BE((ulong)BitConverter.DoubleToInt64Bits(x), 8); }

		/// <summary>An old-spec raw: FixRaw, Raw16 (0xda) or Raw32 (0xdb).</summary>
		public void Write(byte[] x)
		{
			Header(x.Length, 0xa0, 31, 0xda, 0xdb);
			_s.Write(x, 0, x.Length);
		}

		public void WriteArrayHeader(int n) { Header(n, 0x90, 15, 0xdc, 0xdd); }

		void Header(int n, int fix, int fixMax, byte p16, byte p32)
		{
			if (n <= fixMax) _s.WriteByte((byte)(fix | n));
			else if (n <= ushort.MaxValue) { _s.WriteByte(p16); BE((ulong)n, 2); }
			else { _s.WriteByte(p32); BE((ulong)n, 4); }
		}

		void BE(ulong v, int n) { for (int i = n - 1; i >= 0; i--) _s.WriteByte((byte)(v >> (8 * i))); }
	}
}
