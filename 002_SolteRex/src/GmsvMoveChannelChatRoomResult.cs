namespace SolteRex
{
  /// <summary>
  /// <移動結果>
  /// </summary>
  public class GmsvMoveChannelChatRoomResult {
    /// <チャンネル番号>
    public ChannelChatRoomNo resultNo = new ChannelChatRoomNo();

    /// Clear the fields of structure GmsvMoveChannelChatRoomResult
    public void clear() {
      // resultNo resets to a new ChannelChatRoomNo and shares its type with the request's
      // requestNo under a different name.
      this.resultNo = new ChannelChatRoomNo();
    }
    // <summary>
    //   パックします
    // </summary>
    public byte[] Pack() {
      return SolteRex.MsgPackEncoder.Encode(Boxers.Box_GmsvMoveChannelChatRoomResult(this));
    }

    // <summary>
    //   アンパックします
    // </summary>
    public static GmsvMoveChannelChatRoomResult Unpack(byte[] bin) {
      GmsvMoveChannelChatRoomResult obj;
      Boxers.Unbox_GmsvMoveChannelChatRoomResult(out obj, SolteRex.MsgPackDecoder.Decode(bin));
      return obj;
    }

  }
}
