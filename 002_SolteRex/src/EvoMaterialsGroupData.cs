namespace SolteRex
{
  /// <summary>
  /// <進化素材情報>
  ///   <進化素材グループデータ>
  /// </summary>
  public class EvoMaterialsGroupData {
    /// <進化素材グループID>
    public EvoMaterialsGroupId groupId = new EvoMaterialsGroupId();

    /// <素材データ群>
    public EvoMaterialsData[] materials = new EvoMaterialsData[0];

    /// Clear the fields of structure EvoMaterialsGroupData
    public void clear() {
      // groupId has the same type as EvoRequirementData.materialsGroupId, and clear resets it and
      // empties materials to a non-null array.
      this.groupId = new EvoMaterialsGroupId();
      this.materials = new EvoMaterialsData[0];
    }
    // <summary>
    //   パックします
    // </summary>
    public byte[] Pack() {
      return SolteRex.MsgPackEncoder.Encode(Boxers.Box_EvoMaterialsGroupData(this));
    }

    // <summary>
    //   アンパックします
    // </summary>
    public static EvoMaterialsGroupData Unpack(byte[] bin) {
      EvoMaterialsGroupData obj;
      Boxers.Unbox_EvoMaterialsGroupData(out obj, SolteRex.MsgPackDecoder.Decode(bin));
      return obj;
    }

  }
}
