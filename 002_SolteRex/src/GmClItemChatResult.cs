namespace SolteRex
{
  /// <summary>
  /// <Llaベント>
  ///   <タキシードバッジメッセージ受信用>
  /// </summary>
  public class GmClItemChatResult {
    /// <キャラクターID>
    public CharacterUID recieveCUID = new CharacterUID();

    /// <アイテムメッセージ>
    public ItemMessage message = new ItemMessage();

    /// Clear the fields of structure GmClItemChatResult
    public void clear() {
      this.recieveCUID = new CharacterUID();
      // message becomes a new ItemMessage with its own defaults, and an ItemMessage read from this
      // result earlier keeps its fields.
      this.message = new ItemMessage();
    }
    // <summary>
    //   パックします
    // </summary>
    public byte[] Pack() {
      return SolteRex.MsgPackEncoder.Encode(Boxers.Box_GmClItemChatResult(this));
    }

    // <summary>
    //   アンパックします
    // </summary>
    public static GmClItemChatResult Unpack(byte[] bin) {
      GmClItemChatResult obj;
      Boxers.Unbox_GmClItemChatResult(out obj, SolteRex.MsgPackDecoder.Decode(bin));
      return obj;
    }

  }
}
