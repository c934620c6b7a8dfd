namespace SolteRex
{
  /// <summary>
  /// <進化素材情報>
  ///   <ステータス>
  /// </summary>
  public class EvoEquipmentEffectData {
    /// <装備数>
    public uint equippingNum;

    /// <効果ID>
    public EffectId effectId = new EffectId();

    /// Clear the fields of structure EvoEquipmentEffectData
    public void clear() {
      // equippingNum is an unsigned count reset to zero, and effectId gets a new EffectId instead
      // of being changed in place.
      this.equippingNum = 0u;
      this.effectId = new EffectId();
    }
    // <summary>
    //   パックします
    // </summary>
    public byte[] Pack() {
      return SolteRex.MsgPackEncoder.Encode(Boxers.Box_EvoEquipmentEffectData(this));
    }

    // <summary>
    //   アンパックします
    // </summary>
    public static EvoEquipmentEffectData Unpack(byte[] bin) {
      EvoEquipmentEffectData obj;
      Boxers.Unbox_EvoEquipmentEffectData(out obj, SolteRex.MsgPackDecoder.Decode(bin));
      return obj;
    }

  }
}
