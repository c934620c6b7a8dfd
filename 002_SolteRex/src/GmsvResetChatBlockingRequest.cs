namespace SolteRex
{
  /// <summary>
  /// <ブロック解除リクエスト>
  /// </summary>
  public class GmsvResetChatBlockingRequest {
    /// <キャラクターID>
    public CharacterUID blockedCUID = new CharacterUID();

    /// Clear the fields of structure GmsvResetChatBlockingRequest
    public void clear() {
      // This has the same layout as GmsvChatBlockRequest: a single blockedCUID, reset to a new
      // CharacterUID rather than changed in place.
      this.blockedCUID = new CharacterUID();
    }
    // <summary>
    //   パックします
    // </summary>
    public byte[] Pack() {
      return SolteRex.MsgPackEncoder.Encode(Boxers.Box_GmsvResetChatBlockingRequest(this));
    }

    // <summary>
    //   アンパックします
    // </summary>
    public static GmsvResetChatBlockingRequest Unpack(byte[] bin) {
      GmsvResetChatBlockingRequest obj;
      Boxers.Unbox_GmsvResetChatBlockingRequest(out obj, SolteRex.MsgPackDecoder.Decode(bin));
      return obj;
    }

  }
}
