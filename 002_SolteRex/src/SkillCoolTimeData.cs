/*
 * Holds a skillId with startCoolTime and endCoolTime, resets them through clear, and converts to
 * and from MessagePack bytes by boxing through Boxers.
 */
namespace SolteRex {
  public class SkillCoolTimeData {
    public void clear() {
      // clear assigns new instances to each field, so other references to the old objects are left
      // as they were.
      skillId = new SkillId();
      startCoolTime = new FloorTime();
      endCoolTime = new FloorTime();
    }

    public byte[] Pack() {
      return MsgPackEncoder.Encode(Boxers.Box_SkillCoolTimeData(this));
    }

    public static SkillCoolTimeData Unpack(byte[] bin) {
      SkillCoolTimeData value;
      Boxers.Unbox_SkillCoolTimeData(
          out value,
          MsgPackDecoder.Decode(bin));
      return value;
    }

    public SkillId skillId = new SkillId();

    public FloorTime startCoolTime = new FloorTime();

    public FloorTime endCoolTime = new FloorTime();
  }
}
