/*
 * Holds one revival kind as a resurrection request message, packed to and from MessagePack bytes.
 */
namespace SolteRex
{
    public class GmsvWaveDungeonResurrectionRequest
    {
        /// <summary>
        /// Has no initializer, so a new instance holds the enum's zero value until clear sets it to
        /// RevivalTicket.
        /// </summary>
        public e_RevivalKind type;

        public void clear() {
            this.type = e_RevivalKind.RevivalTicket;
        }

        #region packing

        public byte[] Pack() { return MsgPackEncoder.Encode(Boxers.Box_GmsvWaveDungeonResurrectionRequest(this)); }

        public static GmsvWaveDungeonResurrectionRequest Unpack(byte[] bin) {
            GmsvWaveDungeonResurrectionRequest obj;
            Boxers.Unbox_GmsvWaveDungeonResurrectionRequest(out obj, MsgPackDecoder.Decode(bin));
            return obj;
        }

        #endregion // packing
    }
}
