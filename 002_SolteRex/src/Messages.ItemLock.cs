using System.CodeDom;
#if _NET20_
using Linq20;
#endif

namespace SolteRex
{
    public class GmsvChangeItemLockStateRequest
    {
        public ulong itemUID;
        public bool toLock;

        public void clear()
        {
            itemUID = 0;
            toLock = false;
        }

        public byte[] Pack()
        {
            return MsgPackEncoder.Encode(Boxers.Box_GmsvChangeItemLockStateRequest(this));
        }

        public static GmsvChangeItemLockStateRequest Unpack(byte[] bin)
        {
            GmsvChangeItemLockStateRequest self;
            Boxers.Unbox_GmsvChangeItemLockStateRequest(
                out self, MsgPackDecoder.Decode(bin));
            return self;
        }
    }

    public class GmsvChangeItemLockStateResult
    {
        public bool success;

        public void clear()
        {
            success = false;
        }

        public byte[] Pack()
        {
            return MsgPackEncoder.Encode(Boxers.Box_GmsvChangeItemLockStateResult(this));
        }

        public static GmsvChangeItemLockStateResult Unpack(byte[] bin)
        {
            GmsvChangeItemLockStateResult self;
            Boxers.Unbox_GmsvChangeItemLockStateResult(
                out self, MsgPackDecoder.Decode(bin));
            return self;
        }
    }
}
