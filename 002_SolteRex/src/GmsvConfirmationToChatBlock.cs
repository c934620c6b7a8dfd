namespace SolteRex
{
  /// <summary>
  /// <キャラクターブロック確認リクエスト>
  /// </summary>
  public class GmsvConfirmationToChatBlock {
    /// <キャラクターID>
    public CharacterUID confirmCUID = new CharacterUID();

    /// Clear the fields of structure GmsvConfirmationToChatBlock
    public void clear() {
      // confirmCUID names the character whose block state is checked, and clear resets it to a new
      // CharacterUID instance.
      this.confirmCUID = new CharacterUID();
    }
    // <summary>
    //   パックします
    // </summary>
    public byte[] Pack() {
      return SolteRex.MsgPackEncoder.Encode(Boxers.Box_GmsvConfirmationToChatBlock(this));
    }

    // <summary>
    //   アンパックします
    // </summary>
    public static GmsvConfirmationToChatBlock Unpack(byte[] bin) {
      GmsvConfirmationToChatBlock obj;
      Boxers.Unbox_GmsvConfirmationToChatBlock(out obj, SolteRex.MsgPackDecoder.Decode(bin));
      return obj;
    }

  }
}
