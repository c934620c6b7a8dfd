/*
 * Holds one evolution requirement group: its id, the id of the bonus-effect group used when
 * drawing evolution effects, and an array of per-grade entries that each point to a material group
 * id. Pack and Unpack convert it through Boxers and the MsgPack encoder and decoder.
 */
namespace SolteRex
{
  /// <summary>
  /// <進化必要素材数情報>
  ///   <進化必要素材数グループデータ>
  /// </summary>
  public class EvoRequirementGroupData {
    /// <進化必要素材数グループID>
    public EvoRequirementGroupId groupId = new EvoRequirementGroupId();

    /// <進化効果の抽選で使用するグループへの参照ID>
    public EvoBonusEffectGroupId bonusEffectGroupId = new EvoBonusEffectGroupId();

    /// <進化必要素材数データ群>
    public EvoRequirementData[] datas = new EvoRequirementData[0];

    /// Clear the fields of structure EvoRequirementGroupData
    public void clear() {
      this.groupId = new EvoRequirementGroupId();
      this.bonusEffectGroupId = new EvoBonusEffectGroupId();
      // Assigning a new empty array leaves any previously shared array untouched.
      this.datas = new EvoRequirementData[0];
    }
    // <summary>
    //   パックします
    // </summary>
    public byte[] Pack() {
      return SolteRex.MsgPackEncoder.Encode(Boxers.Box_EvoRequirementGroupData(this));
    }

    // <summary>
    //   アンパックします
    // </summary>
    public static EvoRequirementGroupData Unpack(byte[] bin) {
      EvoRequirementGroupData obj;
      // The decoded value is unboxed straight into the object that is returned.
      Boxers.Unbox_EvoRequirementGroupData(out obj, SolteRex.MsgPackDecoder.Decode(bin));
      return obj;
    }

  }
}
