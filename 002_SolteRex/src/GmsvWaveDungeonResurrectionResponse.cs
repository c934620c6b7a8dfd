/*
 * Pairs a character UID with a revival error code as a resurrection response message, converted to
 * and from MessagePack bytes through Boxers.
 */
namespace SolteRex
{
    public class GmsvWaveDungeonResurrectionResponse
    {
        public CharacterUID characterUID = new CharacterUID();
        /// <summary>
        /// Has no initializer, so a new instance holds the enum's zero value, while clear sets None
        /// explicitly.
        /// </summary>
        public e_RevivalError error;

        public void clear() {
            this.characterUID = new CharacterUID();
            this.error = e_RevivalError.None;
        }

        #region packing

        public byte[] Pack() { return MsgPackEncoder.Encode(Boxers.Box_GmsvWaveDungeonResurrectionResponse(this)); }

        public static GmsvWaveDungeonResurrectionResponse Unpack(byte[] bin) {
            GmsvWaveDungeonResurrectionResponse obj;
            Boxers.Unbox_GmsvWaveDungeonResurrectionResponse(out obj, MsgPackDecoder.Decode(bin));
            return obj;
        }

        #endregion // packing
    }
}
