namespace SolteRex
{
  /// <summary>
  /// <進化素材情報>
  ///   <進化素材グレード>
  /// </summary>
  public class EvoMaterialsGrade {
    /// <検索条件フラグ>
    public bool isValidValue;

    /// <アイテムグレード>
    public e_ItemGrade itemGrade;

    /// Clear the fields of structure EvoMaterialsGrade
    public void clear() {
      // isValidValue and itemGrade reset together. A new instance leaves itemGrade at the enum's
      // zero value, which matches Common only if Common is zero.
      this.isValidValue = false;
      this.itemGrade = e_ItemGrade.Common;
    }
    // <summary>
    //   パックします
    // </summary>
    public byte[] Pack() {
      return SolteRex.MsgPackEncoder.Encode(Boxers.Box_EvoMaterialsGrade(this));
    }

    // <summary>
    //   アンパックします
    // </summary>
    public static EvoMaterialsGrade Unpack(byte[] bin) {
      EvoMaterialsGrade obj;
      Boxers.Unbox_EvoMaterialsGrade(out obj, SolteRex.MsgPackDecoder.Decode(bin));
      return obj;
    }

  }
}
