/*
 * Lays out the fixed 16-byte packet header, and the 16-byte header of each message followed by its
 * body. Assign parses fields with BitConverter, which uses the machine's byte order, while WriteTo
 * emits them with BinaryWriter, which is always little-endian, so the two agree on little-endian
 * hosts.
 */
using System.IO;

namespace SolteRex
{
    internal struct PacketHeader
    {
        public void Assign(byte[] buf)
        {
            // Bytes 1 to 3 are reserved and skipped, and buf needs at least Length bytes.
            this.CryptType = buf[0];
            this.Code = (PacketCode)System.BitConverter.ToUInt32(buf, 4);
            this.MessageCount = System.BitConverter.ToInt32(buf, 8);
            this.PayloadSize = System.BitConverter.ToInt32(buf, 12);
        }

        public void WriteTo(BinaryWriter dst)
        {
            dst.Write((byte)this.CryptType);
            dst.Write((byte)0); // Reserved1
            dst.Write((byte)0); // Reserved2
            dst.Write((byte)0); // Reserved3
            dst.Write((uint)this.Code);
            dst.Write((int)this.MessageCount);
            dst.Write((int)this.PayloadSize);
        }

        public const int Length = 16;

        public byte CryptType;
        public PacketCode Code;
        public int MessageCount;
        public int PayloadSize;
    }

    internal struct MessageBody
    {
        public void Assign(byte[] buf, int offset)
        {
            this.MessageId = System.BitConverter.ToInt32(buf, offset + 0);
            int payloadLength = System.BitConverter.ToInt32(buf, offset + 4); // Start idx == 4
            this.SequenceNo = System.BitConverter.ToInt32(buf, offset + 8);
            // The long cast keeps offset + 16 + length from overflowing int. For example, offset
            // 32 with length 100 needs at least 148 bytes, so a 140-byte buffer throws.
            if (payloadLength < 0 || (long)offset + HeaderLength + payloadLength > buf.Length)
            {
                throw new InvalidDataException(string.Format("message payload length {0} exceeds packet bounds", payloadLength));
            }
            this.Body = new byte[payloadLength];
            System.Array.Copy(buf, offset + 16, Body, 0, payloadLength);
        }

        public void WriteTo(BinaryWriter dst)
        {
            dst.Write((int)this.MessageId);
            dst.Write((int)this.Body.Length);
            dst.Write((int)this.SequenceNo);
            // Four zero bytes pad the header to HeaderLength, and Assign skips them.
            dst.Write((int)0);
            dst.Write(this.Body);
        }

        public const int HeaderLength = 16;

        public int MessageId;
        public int SequenceNo;
        public byte[] Body;
    }
}
