namespace SolteRex
{
  /// <summary>
  /// <メッセージセット>
  ///   <システムメッセージ>
  /// </summary>
  public class SystemMessage {
    /// <サーバー時間>
    public ServerTime time = new ServerTime();

    /// <チャットグループ>
    public ChatGroup chatGroup;

    /// <キャラクターID>
    public CharacterUID cuid = new CharacterUID();

    /// <シート名>
    public string sheetName = "";

    /// <メッセージデータID>
    public MessageDataId messageDataId = new MessageDataId();

    /// <テキスト群>
    public string[] texts = new string[0];

    /// Clear the fields of structure SystemMessage
    public void clear() {
      this.time = new ServerTime();
      this.chatGroup = ChatGroup.Channel;
      this.cuid = new CharacterUID();
      this.sheetName = "";
      this.messageDataId = new MessageDataId();
      // texts becomes an empty array, never null, so a cleared message can be iterated without a
      // null check.
      this.texts = new string[0];
    }
    // <summary>
    //   パックします
    // </summary>
    public byte[] Pack() {
      return SolteRex.MsgPackEncoder.Encode(Boxers.Box_SystemMessage(this));
    }

    // <summary>
    //   アンパックします
    // </summary>
    public static SystemMessage Unpack(byte[] bin) {
      SystemMessage obj;
      // The decoded value goes to Unbox_SystemMessage, which hands back the object through its out
      // parameter.
      Boxers.Unbox_SystemMessage(out obj, SolteRex.MsgPackDecoder.Decode(bin));
      return obj;
    }

  }
}
