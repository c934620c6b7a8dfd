namespace SolteRex
{
  /// <summary>
  /// <帝国チャットチャンネル移動リクエスト>
  /// </summary>
  public class GmsvMoveChannelChatRoomRequest {
    /// <チャンネル番号>
    public ChannelChatRoomNo requestNo = new ChannelChatRoomNo();

    /// Clear the fields of structure GmsvMoveChannelChatRoomRequest
    public void clear() {
      // A new ChannelChatRoomNo replaces the old one, so a room number handed out before clear
      // keeps its value.
      this.requestNo = new ChannelChatRoomNo();
    }
    // <summary>
    //   パックします
    // </summary>
    public byte[] Pack() {
      return SolteRex.MsgPackEncoder.Encode(Boxers.Box_GmsvMoveChannelChatRoomRequest(this));
    }

    // <summary>
    //   アンパックします
    // </summary>
    public static GmsvMoveChannelChatRoomRequest Unpack(byte[] bin) {
      GmsvMoveChannelChatRoomRequest obj;
      Boxers.Unbox_GmsvMoveChannelChatRoomRequest(out obj, SolteRex.MsgPackDecoder.Decode(bin));
      return obj;
    }

  }
}
