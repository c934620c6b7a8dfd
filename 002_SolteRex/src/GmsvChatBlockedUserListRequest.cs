namespace SolteRex
{
  /// <summary>
  /// <チャットブロックリスト取得リクエスト>
  /// </summary>
  public class GmsvChatBlockedUserListRequest {
    /// Clear the fields of structure GmsvChatBlockedUserListRequest
    public void clear() {
    }
    // <summary>
    //   パックします
    // </summary>
    public byte[] Pack() {
      // The class has no fields, so clear has nothing to reset and the packet holds only what
      // Box_GmsvChatBlockedUserListRequest emits for it.
      return SolteRex.MsgPackEncoder.Encode(Boxers.Box_GmsvChatBlockedUserListRequest(this));
    }

    // <summary>
    //   アンパックします
    // </summary>
    public static GmsvChatBlockedUserListRequest Unpack(byte[] bin) {
      GmsvChatBlockedUserListRequest obj;
      Boxers.Unbox_GmsvChatBlockedUserListRequest(out obj, SolteRex.MsgPackDecoder.Decode(bin));
      return obj;
    }

  }
}
