namespace SolteRex
{
  /// <summary>
  /// <Llaベント>
  ///   <プレイヤーメッセージ受信用>
  /// </summary>
  public class GmClPlayerChatResult {
    /// <キャラクターID>
    public CharacterUID recieveCUID = new CharacterUID();

    /// <プレイヤーメッセージ>
    public PlayerMessage message = new PlayerMessage();

    /// Clear the fields of structure GmClPlayerChatResult
    public void clear() {
      this.recieveCUID = new CharacterUID();
      // message is replaced with a new PlayerMessage rather than cleared, so a PlayerMessage taken
      // from this result before clear is left untouched.
      this.message = new PlayerMessage();
    }
    // <summary>
    //   パックします
    // </summary>
    public byte[] Pack() {
      return SolteRex.MsgPackEncoder.Encode(Boxers.Box_GmClPlayerChatResult(this));
    }

    // <summary>
    //   アンパックします
    // </summary>
    public static GmClPlayerChatResult Unpack(byte[] bin) {
      GmClPlayerChatResult obj;
      Boxers.Unbox_GmClPlayerChatResult(out obj, SolteRex.MsgPackDecoder.Decode(bin));
      return obj;
    }

  }
}
