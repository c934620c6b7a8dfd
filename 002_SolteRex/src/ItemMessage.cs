namespace SolteRex
{
  /// <summary>
  /// <メッセージセット>
  ///   <タキシードバッジメッセージ>
  /// </summary>
  public class ItemMessage {
    /// <サーバー時間>
    public ServerTime time = new ServerTime();

    /// <チャットグループ>
    public ChatGroup chatGroup;

    /// <キャラクターID>
    public CharacterUID cuid = new CharacterUID();

    /// <キャラクター名>
    public string name = "";

    /// <アイテムユニークID>
    public ulong itemUID;

    /// <グレード>
    public e_ItemGrade grade;

    /// <アイテムID>
    public ItemSrcId srcId = new ItemSrcId();

    /// アイテムのパーティション番号
    public uint dbPartitionNo;

    /// Clear the fields of structure ItemMessage
    public void clear() {
      // Nested values get fresh instances instead of being cleared in place, so code still holding
      // the old time, cuid or srcId keeps those values.
      this.time = new ServerTime();
      this.chatGroup = ChatGroup.Channel;
      this.cuid = new CharacterUID();
      this.name = "";
      this.itemUID = 0ul;
      this.grade = e_ItemGrade.Common;
      this.srcId = new ItemSrcId();
      this.dbPartitionNo = 0u;
    }
    // <summary>
    //   パックします
    // </summary>
    public byte[] Pack() {
      return SolteRex.MsgPackEncoder.Encode(Boxers.Box_ItemMessage(this));
    }

    // <summary>
    //   アンパックします
    // </summary>
    public static ItemMessage Unpack(byte[] bin) {
      ItemMessage obj;
      // Decode runs before Unbox, so if decoding throws, Unbox_ItemMessage is never called.
      Boxers.Unbox_ItemMessage(out obj, SolteRex.MsgPackDecoder.Decode(bin));
      return obj;
    }

  }
}
