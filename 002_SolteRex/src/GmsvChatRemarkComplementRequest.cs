/*
 * Carries two ServerTime values for chat completion, the last time channel chat was received and
 * the last time guild chat was received. It converts to and from bytes through Boxers with the
 * MsgPack encoder and decoder.
 */
namespace SolteRex
{
  /// <summary>
  /// <Llaベント>
  ///   <チャット補完リクエストパケット>
  /// </summary>
  public class GmsvChatRemarkComplementRequest {
    /// <チャンネルチャットログ最終受信時刻>
    public ServerTime channelChatLastReceiveTime = new ServerTime();

    /// <ギルドチャットログ最終受信時刻>
    public ServerTime guildChatLastReceiveTime = new ServerTime();

    /// Clear the fields of structure GmsvChatRemarkComplementRequest
    public void clear() {
      // Both times are replaced with newly constructed ServerTime values.
      this.channelChatLastReceiveTime = new ServerTime();
      this.guildChatLastReceiveTime = new ServerTime();
    }
    // <summary>
    //   パックします
    // </summary>
    public byte[] Pack() {
      return SolteRex.MsgPackEncoder.Encode(Boxers.Box_GmsvChatRemarkComplementRequest(this));
    }

    // <summary>
    //   アンパックします
    // </summary>
    public static GmsvChatRemarkComplementRequest Unpack(byte[] bin) {
      GmsvChatRemarkComplementRequest obj;
      Boxers.Unbox_GmsvChatRemarkComplementRequest(out obj, SolteRex.MsgPackDecoder.Decode(bin));
      return obj;
    }

  }
}
