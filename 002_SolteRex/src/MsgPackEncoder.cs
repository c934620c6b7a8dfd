/*
 * Serializes primitives, strings and nested arrays into a MessagePack byte array, and wraps a byte
 * array in a reader-backed IDecoded that decodes on demand. Writing recurses through arrays
 * element by element, and an unsupported type raises NotEncodableException carrying the rejected
 * value.
 */
using System;
using System.IO;
using System.Text;

namespace SolteRex
{
    using MsgPack;
    public static class MsgPackEncoder
    {
        public static byte[] Encode(object args)
        {
            var st = new MemoryStream();
            var w = new MsgPackWriter(st);
            Write(w, args);
            return st.ToArray();
        }

        /// <summary>
        /// Several arguments arrive as one object[] and are written as a MessagePack array with one
        /// entry per argument; a single non-array argument binds to the object overload instead.
        /// </summary>
        public static byte[] Encode(params object[] args)
        {
            var st = new MemoryStream();
            var w = new MsgPackWriter(st);
            Write(w, args);
            return st.ToArray();
        }

        private static void Write(MsgPackWriter w, object o)
        {
            if (o is bool) { w.Write((bool)o); return; }
            if (o is byte) { w.Write((byte)o); return; }
            if (o is sbyte) { w.Write((sbyte)o); return; }
            if (o is short) { w.Write((short)o); return; }
            if (o is ushort) { w.Write((ushort)o); return; }
            if (o is int) { w.Write((int)o); return; }
            if (o is uint) { w.Write((uint)o); return; }
            if (o is long) { w.Write((long)o); return; }
            if (o is ulong) { w.Write((ulong)o); return; }
            if (o is float) { w.Write((float)o); return; }
            if (o is double) { w.Write((double)o); return; }
            // Strings go out as their UTF-8 bytes through the byte[] overload.
            if (o is string) { w.Write(Encoding.UTF8.GetBytes((string)o)); return; }
            // A null value reaches GetType and throws NullReferenceException at this check.
            if (o.GetType().IsArray)
            {
                var ary = (Array)o;
                w.WriteArrayHeader(ary.Length);
                for (var i = 0; i < ary.Length; i++) { Write(w, ary.GetValue(i)); }
                return;
            }
            throw new NotEncodableException(o);
        }
    }

    public static class MsgPackDecoder
    {
        public static IDecoded Decode(byte[] bytes)
        {
            var st = new MemoryStream(bytes);
            var r = new MsgPackReader(st);
            // No bytes are read here; decoding happens as the returned object's Unbox methods run.
            return new MsgPackDecoded(r);
        }
    }
    public class NotEncodableException : Exception
    {
        public NotEncodableException(object o)
        {
            this.Value = o;
        }
        public object Value { get; private set; }
    }
}
