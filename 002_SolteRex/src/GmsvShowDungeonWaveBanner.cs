/*
 * Carries a wave index and a reward ID as a message. clear resets both, and Pack/Unpack convert
 * the message to and from MessagePack bytes.
 */
namespace SolteRex
{
    public class GmsvShowDungeonWaveBanner
    {
        public uint index = default;
        public RewardId rewardID = new RewardId();

        /// <summary>
        /// Sets index back to zero and rewardID to a new RewardId, matching the field initializers.
        /// </summary>
        public void clear() {
            this.index = 0;
            this.rewardID = new RewardId();
        }

        #region packing

        public byte[] Pack() { return MsgPackEncoder.Encode(Boxers.Box_GmsvShowDungeonWaveBanner(this)); }

        public static GmsvShowDungeonWaveBanner Unpack(byte[] bin) {
            GmsvShowDungeonWaveBanner obj;
            Boxers.Unbox_GmsvShowDungeonWaveBanner(out obj, MsgPackDecoder.Decode(bin));
            return obj;
        }

        #endregion // packing
    }
}
