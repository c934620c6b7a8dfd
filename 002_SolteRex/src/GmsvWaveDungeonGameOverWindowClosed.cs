/*
 * Defines a message type with no fields, so its meaning lies only in its type; clear does nothing,
 * and Pack/Unpack go through Boxers and MessagePack.
 */
namespace SolteRex
{
    public class GmsvWaveDungeonGameOverWindowClosed
    {

        public void clear() {
        }

        #region packing

        public byte[] Pack() { return MsgPackEncoder.Encode(Boxers.Box_GmsvWaveDungeonGameOverWindowClosed(this)); }

        /// <summary>
        /// Returns whatever object Unbox assigns to the out parameter after MsgPackDecoder decodes
        /// bin.
        /// </summary>
        public static GmsvWaveDungeonGameOverWindowClosed Unpack(byte[] bin) {
            GmsvWaveDungeonGameOverWindowClosed obj;
            Boxers.Unbox_GmsvWaveDungeonGameOverWindowClosed(out obj, MsgPackDecoder.Decode(bin));
            return obj;
        }

        #endregion // packing
    }
}
