namespace SolteRex
{
  /// <summary>
  /// <進化素材情報>
  ///   <進化素材データ>
  /// </summary>
  public class EvoMaterialsData {
    /// <ノーマル素材>
    public EvoMaterials normalMaterials = new EvoMaterials();

    /// <特殊素材>
    public EvoMaterials[] specialMaterials = new EvoMaterials[0];

    /// Clear the fields of structure EvoMaterialsData
    public void clear() {
      this.normalMaterials = new EvoMaterials();
      // normalMaterials is one object while specialMaterials may hold any number of entries,
      // including none, and clear leaves zero special entries.
      this.specialMaterials = new EvoMaterials[0];
    }
    // <summary>
    //   パックします
    // </summary>
    public byte[] Pack() {
      return SolteRex.MsgPackEncoder.Encode(Boxers.Box_EvoMaterialsData(this));
    }

    // <summary>
    //   アンパックします
    // </summary>
    public static EvoMaterialsData Unpack(byte[] bin) {
      EvoMaterialsData obj;
      Boxers.Unbox_EvoMaterialsData(out obj, SolteRex.MsgPackDecoder.Decode(bin));
      return obj;
    }

  }
}
