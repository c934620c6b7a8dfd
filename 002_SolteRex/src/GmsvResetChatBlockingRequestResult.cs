namespace SolteRex
{
  /// <summary>
  /// <ブロック解除リザルト>
  /// </summary>
  public class GmsvResetChatBlockingRequestResult {
    /// <結果>
    public bool success;

    /// Clear the fields of structure GmsvResetChatBlockingRequestResult
    public void clear() {
      // success is false after construction and after clear, so only an explicit assignment marks
      // the unblock as done.
      this.success = false;
    }
    // <summary>
    //   パックします
    // </summary>
    public byte[] Pack() {
      return SolteRex.MsgPackEncoder.Encode(Boxers.Box_GmsvResetChatBlockingRequestResult(this));
    }

    // <summary>
    //   アンパックします
    // </summary>
    public static GmsvResetChatBlockingRequestResult Unpack(byte[] bin) {
      GmsvResetChatBlockingRequestResult obj;
      Boxers.Unbox_GmsvResetChatBlockingRequestResult(out obj, SolteRex.MsgPackDecoder.Decode(bin));
      return obj;
    }

  }
}
