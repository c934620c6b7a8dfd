namespace SolteRex
{
  /// <summary>
  /// <キャラクターブロック確認結果>
  /// </summary>
  public class GmsvConfirmationToChatBlockResult {
    /// <ブロックフラグ>
    public bool isBlocked;

    /// Clear the fields of structure GmsvConfirmationToChatBlockResult
    public void clear() {
      // isBlocked is false after construction and after clear, so a result that was never set
      // reads as not blocked.
      this.isBlocked = false;
    }
    // <summary>
    //   パックします
    // </summary>
    public byte[] Pack() {
      return SolteRex.MsgPackEncoder.Encode(Boxers.Box_GmsvConfirmationToChatBlockResult(this));
    }

    // <summary>
    //   アンパックします
    // </summary>
    public static GmsvConfirmationToChatBlockResult Unpack(byte[] bin) {
      GmsvConfirmationToChatBlockResult obj;
      Boxers.Unbox_GmsvConfirmationToChatBlockResult(out obj, SolteRex.MsgPackDecoder.Decode(bin));
      return obj;
    }

  }
}
