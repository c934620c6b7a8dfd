namespace SolteRex
{
  /// <summary>
  /// <進化必要素材数情報>
  ///   <進化グレード別の必要素材数>
  /// </summary>
  public class EvoRequirementData {
    /// <グレード>
    public e_ItemGrade grade;

    /// <必要素材数>
    public EvoMaterialsGroupId materialsGroupId = new EvoMaterialsGroupId();

    /// Clear the fields of structure EvoRequirementData
    public void clear() {
      this.grade = e_ItemGrade.Common;
      // materialsGroupId holds an EvoMaterialsGroupId, the id type of
      // EvoMaterialsGroupData.groupId, and pairs it here with one grade.
      this.materialsGroupId = new EvoMaterialsGroupId();
    }
    // <summary>
    //   パックします
    // </summary>
    public byte[] Pack() {
      return SolteRex.MsgPackEncoder.Encode(Boxers.Box_EvoRequirementData(this));
    }

    // <summary>
    //   アンパックします
    // </summary>
    public static EvoRequirementData Unpack(byte[] bin) {
      EvoRequirementData obj;
      Boxers.Unbox_EvoRequirementData(out obj, SolteRex.MsgPackDecoder.Decode(bin));
      return obj;
    }

  }
}
