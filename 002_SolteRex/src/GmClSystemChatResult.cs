namespace SolteRex
{
  /// <summary>
  /// <システムメッセージ受信用>
  /// </summary>
  public class GmClSystemChatResult {
    /// <キャラクターID>
    public CharacterUID recieveCUID = new CharacterUID();

    /// <システムメッセージ>
    public SystemMessage message = new SystemMessage();

    /// Clear the fields of structure GmClSystemChatResult
    public void clear() {
      this.recieveCUID = new CharacterUID();
      // message becomes a new SystemMessage whose texts array starts empty, and a SystemMessage
      // taken from this result earlier is not changed.
      this.message = new SystemMessage();
    }
    // <summary>
    //   パックします
    // </summary>
    public byte[] Pack() {
      return SolteRex.MsgPackEncoder.Encode(Boxers.Box_GmClSystemChatResult(this));
    }

    // <summary>
    //   アンパックします
    // </summary>
    public static GmClSystemChatResult Unpack(byte[] bin) {
      GmClSystemChatResult obj;
      Boxers.Unbox_GmClSystemChatResult(out obj, SolteRex.MsgPackDecoder.Decode(bin));
      return obj;
    }

  }
}
