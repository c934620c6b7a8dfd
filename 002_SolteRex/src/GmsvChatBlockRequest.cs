namespace SolteRex
{
  /// <summary>
  /// <ブロック追加リクエスト>
  /// </summary>
  public class GmsvChatBlockRequest {
    /// <キャラクターID>
    public CharacterUID blockedCUID = new CharacterUID();

    /// Clear the fields of structure GmsvChatBlockRequest
    public void clear() {
      // blockedCUID resets to a new CharacterUID, and GmsvResetChatBlockingRequest uses the same
      // field name and type for unblocking.
      this.blockedCUID = new CharacterUID();
    }
    // <summary>
    //   パックします
    // </summary>
    public byte[] Pack() {
      return SolteRex.MsgPackEncoder.Encode(Boxers.Box_GmsvChatBlockRequest(this));
    }

    // <summary>
    //   アンパックします
    // </summary>
    public static GmsvChatBlockRequest Unpack(byte[] bin) {
      GmsvChatBlockRequest obj;
      Boxers.Unbox_GmsvChatBlockRequest(out obj, SolteRex.MsgPackDecoder.Decode(bin));
      return obj;
    }

  }
}
