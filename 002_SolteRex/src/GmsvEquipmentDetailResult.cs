namespace SolteRex
{
  /// <summary>
  /// <装備詳細リザルト>
  /// </summary>
  public class GmsvEquipmentDetailResult {
    /// <アイテムデータ>
    public t_ItemData itemDetail = new t_ItemData();

    /// Clear the fields of structure GmsvEquipmentDetailResult
    public void clear() {
      // itemDetail is replaced by a new t_ItemData rather than cleared, so an earlier reference to
      // the old detail is unchanged.
      this.itemDetail = new t_ItemData();
    }
    // <summary>
    //   パックします
    // </summary>
    public byte[] Pack() {
      return SolteRex.MsgPackEncoder.Encode(Boxers.Box_GmsvEquipmentDetailResult(this));
    }

    // <summary>
    //   アンパックします
    // </summary>
    public static GmsvEquipmentDetailResult Unpack(byte[] bin) {
      GmsvEquipmentDetailResult obj;
      Boxers.Unbox_GmsvEquipmentDetailResult(out obj, SolteRex.MsgPackDecoder.Decode(bin));
      return obj;
    }

  }
}
