namespace SolteRex
{
  /// <summary>
  /// <進化素材情報>
  /// </summary>
  public class EvoEquipmentEffectTable {
    /// <グループ情報群>
    public EvoEquipmentEffectGroupData[] groupData = new EvoEquipmentEffectGroupData[0];

    /// Clear the fields of structure EvoEquipmentEffectTable
    public void clear() {
      // groupData is replaced by an empty array, and groups read from it before clear are not
      // modified.
      this.groupData = new EvoEquipmentEffectGroupData[0];
    }
    // <summary>
    //   パックします
    // </summary>
    public byte[] Pack() {
      return SolteRex.MsgPackEncoder.Encode(Boxers.Box_EvoEquipmentEffectTable(this));
    }

    // <summary>
    //   アンパックします
    // </summary>
    public static EvoEquipmentEffectTable Unpack(byte[] bin) {
      EvoEquipmentEffectTable obj;
      Boxers.Unbox_EvoEquipmentEffectTable(out obj, SolteRex.MsgPackDecoder.Decode(bin));
      return obj;
    }

  }
}
