/*
 * Holds raid timeout details nested in GmsvRaidTimeoutResult: boss HP figures, the entrant count
 * and two times. clear() resets them, and Pack and Unpack convert the object to and from bytes
 * through Boxers and the MsgPack encoder and decoder.
 */
using Packer = SolteRex.MsgPackEncoder;
using Unpacker = SolteRex.MsgPackDecoder;

namespace SolteRex
{
    public class RaidTimeoutResultInfo
    {
        public CharacterUID creatorCUID = new CharacterUID();
        public double bossMaxHp;
        public double bossDifferenceHP;
        public uint bossHpGaugeNum;
        public uint totalEntrant;
        public ServerTime battleEndTime = new ServerTime();
        /// <summary>
        /// forceReturnTime uses FloorTime, unlike the ServerTime of battleEndTime, so the two times
        /// are held as different types.
        /// </summary>
        public FloorTime forceReturnTime = new FloorTime();

        public void clear()
        {
            creatorCUID = new CharacterUID();
            bossMaxHp = 0;
            bossDifferenceHP = 0;
            bossHpGaugeNum = 0;
            totalEntrant = 0;
            battleEndTime = new ServerTime();
            forceReturnTime = new FloorTime();
        }
        public byte[] Pack()
        {
            return Packer.Encode(Boxers.Box_RaidTimeoutResultInfo(this));
        }

        public static RaidTimeoutResultInfo Unpack(byte[] bin)
        {
            RaidTimeoutResultInfo obj;
            Boxers.Unbox_RaidTimeoutResultInfo(out obj, Unpacker.Decode(bin));
            return obj;
        }

    }
}
