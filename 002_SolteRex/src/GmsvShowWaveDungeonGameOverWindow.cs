/*
 * Defines a message type with no fields, so its packed form depends only on what Boxers produces
 * for the type.
 */
namespace SolteRex
{
    public class GmsvShowWaveDungeonGameOverWindow
    {

        /// <summary>
        /// Empty because the class has no fields to reset.
        /// </summary>
        public void clear() {
        }

        #region packing

        public byte[] Pack() { return MsgPackEncoder.Encode(Boxers.Box_GmsvShowWaveDungeonGameOverWindow(this)); }

        public static GmsvShowWaveDungeonGameOverWindow Unpack(byte[] bin) {
            GmsvShowWaveDungeonGameOverWindow obj;
            Boxers.Unbox_GmsvShowWaveDungeonGameOverWindow(out obj, MsgPackDecoder.Decode(bin));
            return obj;
        }

        #endregion // packing
    }
}
