namespace SolteRex
{
  /// <summary>
  /// <ログイン通知>
  /// </summary>
  public class GmsvChatLogin {
    /// <チャンネル番号>
    public ChannelChatRoomNo requestNo = new ChannelChatRoomNo();

    /// Clear the fields of structure GmsvChatLogin
    public void clear() {
      // requestNo is the only field, with the same ChannelChatRoomNo type that the move request
      // and its result use.
      this.requestNo = new ChannelChatRoomNo();
    }
    // <summary>
    //   パックします
    // </summary>
    public byte[] Pack() {
      return SolteRex.MsgPackEncoder.Encode(Boxers.Box_GmsvChatLogin(this));
    }

    // <summary>
    //   アンパックします
    // </summary>
    public static GmsvChatLogin Unpack(byte[] bin) {
      GmsvChatLogin obj;
      Boxers.Unbox_GmsvChatLogin(out obj, SolteRex.MsgPackDecoder.Decode(bin));
      return obj;
    }

  }
}
