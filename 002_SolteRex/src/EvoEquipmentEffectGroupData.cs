namespace SolteRex
{
  /// <summary>
  /// <進化素材情報>
  /// </summary>
  public class EvoEquipmentEffectGroupData {
    /// <種別>
    public e_EvoEquipmentEffectType effectType;

    /// <ステータス>
    public EvoEquipmentEffectData[] effectData = new EvoEquipmentEffectData[0];

    /// Clear the fields of structure EvoEquipmentEffectGroupData
    public void clear() {
      // clear sets effectType to Over_UR, while a new instance leaves it at the enum's zero value,
      // and the two agree only if Over_UR is zero.
      this.effectType = e_EvoEquipmentEffectType.Over_UR;
      this.effectData = new EvoEquipmentEffectData[0];
    }
    // <summary>
    //   パックします
    // </summary>
    public byte[] Pack() {
      return SolteRex.MsgPackEncoder.Encode(Boxers.Box_EvoEquipmentEffectGroupData(this));
    }

    // <summary>
    //   アンパックします
    // </summary>
    public static EvoEquipmentEffectGroupData Unpack(byte[] bin) {
      EvoEquipmentEffectGroupData obj;
      Boxers.Unbox_EvoEquipmentEffectGroupData(out obj, SolteRex.MsgPackDecoder.Decode(bin));
      return obj;
    }

  }
}
