namespace SolteRex
{
  /// <summary>
  /// <進化素材情報>
  ///   <進化素材設定データ>
  /// </summary>
  public class EvoMaterialsSettingData {
    /// <進化素材インデックス番号>
    public uint materialsIndex;

    /// <素材ユニークID>
    public ulong materialsItemUid;

    /// Clear the fields of structure EvoMaterialsSettingData
    public void clear() {
      // Both values reset to zero. Each entry pairs a material index with the unique id of a
      // material item.
      this.materialsIndex = 0u;
      this.materialsItemUid = 0ul;
    }
    // <summary>
    //   パックします
    // </summary>
    public byte[] Pack() {
      return SolteRex.MsgPackEncoder.Encode(Boxers.Box_EvoMaterialsSettingData(this));
    }

    // <summary>
    //   アンパックします
    // </summary>
    public static EvoMaterialsSettingData Unpack(byte[] bin) {
      EvoMaterialsSettingData obj;
      Boxers.Unbox_EvoMaterialsSettingData(out obj, SolteRex.MsgPackDecoder.Decode(bin));
      return obj;
    }

  }
}
