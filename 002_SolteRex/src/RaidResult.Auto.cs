/*
 * Holds the level, name and class of one player in a raid result. clear() restores the initial
 * values, with m_class set to e_Class.Fighter, and Pack and Unpack move the object to and from
 * bytes through Boxers and the MsgPack encoder and decoder.
 */
using Packer = SolteRex.MsgPackEncoder;
using Unpacker = SolteRex.MsgPackDecoder;

namespace SolteRex
{
    public class RaidResultPlayerInfo
    {
        public CharacterLevel m_lv = new CharacterLevel();
        public string m_name = "";
        public e_Class m_class;

        public void clear()
        {
            m_lv = new CharacterLevel();
            m_name = "";
            m_class = e_Class.Fighter;
        }
        public byte[] Pack()
        {
            return Packer.Encode(Boxers.Box_RaidResultPlayerInfo(this));
        }

        public static RaidResultPlayerInfo Unpack(byte[] bin)
        {
            RaidResultPlayerInfo obj;
            Boxers.Unbox_RaidResultPlayerInfo(out obj, Unpacker.Decode(bin));
            return obj;
        }

    }
}
