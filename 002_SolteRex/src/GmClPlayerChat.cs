namespace SolteRex
{
  /// <summary>
  /// <Llaベント>
  ///   <プレイヤーメッセージ送信用>
  /// </summary>
  public class GmClPlayerChat {
    /// <チャットグループ>
    public ChatGroup chatGroup;

    /// <テキスト>
    public string text = "";

    /// Clear the fields of structure GmClPlayerChat
    public void clear() {
      // After clear the chat targets ChatGroup.Channel with empty text, while a new instance
      // leaves chatGroup at the enum's zero value.
      this.chatGroup = ChatGroup.Channel;
      this.text = "";
    }
    // <summary>
    //   パックします
    // </summary>
    public byte[] Pack() {
      return SolteRex.MsgPackEncoder.Encode(Boxers.Box_GmClPlayerChat(this));
    }

    // <summary>
    //   アンパックします
    // </summary>
    public static GmClPlayerChat Unpack(byte[] bin) {
      GmClPlayerChat obj;
      Boxers.Unbox_GmClPlayerChat(out obj, SolteRex.MsgPackDecoder.Decode(bin));
      return obj;
    }

  }
}
