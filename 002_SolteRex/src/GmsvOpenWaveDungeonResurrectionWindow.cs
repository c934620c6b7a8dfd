/*
 * Holds a wave dungeon resurrection window message: a death count, a cost, a wait time, the
 * player's VLPoint amount and whether the player has a ticket. It converts these to and from
 * MessagePack bytes through Boxers.
 */
namespace SolteRex
{
    public class GmsvOpenWaveDungeonResurrectionWindow
    {
        public uint deathCount = default;
        public VLPoint cost = new VLPoint();
        public uint waitTime = default;
        public VLPoint playerVLPoints = new VLPoint();
        public bool playerHasTicket = default;

        /// <summary>
        /// Returns every field to its initial state and replaces both VLPoint fields with new
        /// instances.
        /// </summary>
        public void clear() {
            this.deathCount = 0;
            this.cost = new VLPoint();
            this.waitTime = 0;
            this.playerVLPoints = new VLPoint();
            this.playerHasTicket = default;
        }

        #region packing

        public byte[] Pack() { return MsgPackEncoder.Encode(Boxers.Box_GmsvOpenWaveDungeonResurrectionWindow(this)); }

        public static GmsvOpenWaveDungeonResurrectionWindow Unpack(byte[] bin) {
            GmsvOpenWaveDungeonResurrectionWindow obj;
            Boxers.Unbox_GmsvOpenWaveDungeonResurrectionWindow(out obj, MsgPackDecoder.Decode(bin));
            return obj;
        }

        #endregion // packing
    }
}
