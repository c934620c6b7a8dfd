namespace SolteRex
{
  /// <summary>
  /// <チャットブロックリスト取得リクエスト>
  ///   <チャットブロックユーザー情報>
  /// </summary>
  public class ChatBlockedUser {
    /// <キャラクター名>
    public string name = "";

    /// <キャラクターID>
    public CharacterUID cuid = new CharacterUID();

    /// Clear the fields of structure ChatBlockedUser
    public void clear() {
      // name resets to an empty string rather than null, and cuid to a new CharacterUID unrelated
      // to the previous one.
      this.name = "";
      this.cuid = new CharacterUID();
    }
    // <summary>
    //   パックします
    // </summary>
    public byte[] Pack() {
      return SolteRex.MsgPackEncoder.Encode(Boxers.Box_ChatBlockedUser(this));
    }

    // <summary>
    //   アンパックします
    // </summary>
    public static ChatBlockedUser Unpack(byte[] bin) {
      ChatBlockedUser obj;
      Boxers.Unbox_ChatBlockedUser(out obj, SolteRex.MsgPackDecoder.Decode(bin));
      return obj;
    }

  }
}
