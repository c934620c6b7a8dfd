namespace SolteRex
{
  /// <summary>
  /// <チャットブロックリスト取得リザルト>
  /// </summary>
  public class GmsvChatBlockedUserListRequestResult {
    /// <チャットブロックリスト>
    public CharacterUID[] chatBlockedUsers = new CharacterUID[0];

    /// Clear the fields of structure GmsvChatBlockedUserListRequestResult
    public void clear() {
      // Entries are plain CharacterUID values without names, and clear leaves an empty array,
      // never null, meaning no blocked users.
      this.chatBlockedUsers = new CharacterUID[0];
    }
    // <summary>
    //   パックします
    // </summary>
    public byte[] Pack() {
      return SolteRex.MsgPackEncoder.Encode(Boxers.Box_GmsvChatBlockedUserListRequestResult(this));
    }

    // <summary>
    //   アンパックします
    // </summary>
    public static GmsvChatBlockedUserListRequestResult Unpack(byte[] bin) {
      GmsvChatBlockedUserListRequestResult obj;
      Boxers.Unbox_GmsvChatBlockedUserListRequestResult(out obj, SolteRex.MsgPackDecoder.Decode(bin));
      return obj;
    }

  }
}
