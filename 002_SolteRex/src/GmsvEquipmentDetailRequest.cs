namespace SolteRex
{
  /// <summary>
  /// <装備詳細リクエスト>
  /// </summary>
  public class GmsvEquipmentDetailRequest {
    /// <対象CharacterUID>
    public CharacterUID targetUID = new CharacterUID();

    /// <アイテムユニークID>
    public ulong itemUID;

    /// アイテムのパーティション番号
    public uint dbPartitionNo;

    /// Clear the fields of structure GmsvEquipmentDetailRequest
    public void clear() {
      this.targetUID = new CharacterUID();
      // itemUID and dbPartitionNo have the same types as the pair ItemMessage carries, so values
      // from an item message can be copied here as they are.
      this.itemUID = 0ul;
      this.dbPartitionNo = 0u;
    }
    // <summary>
    //   パックします
    // </summary>
    public byte[] Pack() {
      return SolteRex.MsgPackEncoder.Encode(Boxers.Box_GmsvEquipmentDetailRequest(this));
    }

    // <summary>
    //   アンパックします
    // </summary>
    public static GmsvEquipmentDetailRequest Unpack(byte[] bin) {
      GmsvEquipmentDetailRequest obj;
      Boxers.Unbox_GmsvEquipmentDetailRequest(out obj, SolteRex.MsgPackDecoder.Decode(bin));
      return obj;
    }

  }
}
