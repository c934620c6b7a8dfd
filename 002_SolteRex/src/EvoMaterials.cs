namespace SolteRex
{
  /// <summary>
  /// <進化素材情報>
  ///   <進化素材>
  /// </summary>
  public class EvoMaterials {
    /// <アイテムレア度>
    public EvoMaterialsGrade itemRarity = new EvoMaterialsGrade();

    /// <アイテムID>
    public ItemSrcId evoItemId = new ItemSrcId();

    /// Clear the fields of structure EvoMaterials
    public void clear() {
      // itemRarity gets a new EvoMaterialsGrade, whose fields start at their type defaults rather
      // than at the values its own clear would set.
      this.itemRarity = new EvoMaterialsGrade();
      this.evoItemId = new ItemSrcId();
    }
    // <summary>
    //   パックします
    // </summary>
    public byte[] Pack() {
      return SolteRex.MsgPackEncoder.Encode(Boxers.Box_EvoMaterials(this));
    }

    // <summary>
    //   アンパックします
    // </summary>
    public static EvoMaterials Unpack(byte[] bin) {
      EvoMaterials obj;
      Boxers.Unbox_EvoMaterials(out obj, SolteRex.MsgPackDecoder.Decode(bin));
      return obj;
    }

  }
}
