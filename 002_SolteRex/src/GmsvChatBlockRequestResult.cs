namespace SolteRex
{
  /// <summary>
  /// <ブロック追加リザルト>
  /// </summary>
  public class GmsvChatBlockRequestResult {
    /// <結果>
    public bool success;

    /// Clear the fields of structure GmsvChatBlockRequestResult
    public void clear() {
      // A cleared or newly constructed result reports failure, since success stays false until it
      // is set.
      this.success = false;
    }
    // <summary>
    //   パックします
    // </summary>
    public byte[] Pack() {
      return SolteRex.MsgPackEncoder.Encode(Boxers.Box_GmsvChatBlockRequestResult(this));
    }

    // <summary>
    //   アンパックします
    // </summary>
    public static GmsvChatBlockRequestResult Unpack(byte[] bin) {
      GmsvChatBlockRequestResult obj;
      Boxers.Unbox_GmsvChatBlockRequestResult(out obj, SolteRex.MsgPackDecoder.Decode(bin));
      return obj;
    }

  }
}
