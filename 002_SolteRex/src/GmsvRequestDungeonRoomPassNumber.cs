namespace SolteRex
{
  /// <summary>
  /// <フレンドサーバーへのパケット>
  ///   <合言葉ルーム参加>
  /// </summary>
  public class GmsvRequestDungeonRoomPassNumber {
    /// <MatchingPassNumber>
    public MatchingPassNumber passnumber = new MatchingPassNumber();

    /// Clear the fields of structure GmsvRequestDungeonRoomPassNumber
    public void clear() {
      // passnumber is the only field, and clear swaps in a new MatchingPassNumber instead of
      // changing the current one.
      this.passnumber = new MatchingPassNumber();
    }
    // <summary>
    //   パックします
    // </summary>
    public byte[] Pack() {
      return SolteRex.MsgPackEncoder.Encode(Boxers.Box_GmsvRequestDungeonRoomPassNumber(this));
    }

    // <summary>
    //   アンパックします
    // </summary>
    public static GmsvRequestDungeonRoomPassNumber Unpack(byte[] bin) {
      GmsvRequestDungeonRoomPassNumber obj;
      // Decode runs first, so if decoding throws, Unbox_GmsvRequestDungeonRoomPassNumber is never
      // reached.
      Boxers.Unbox_GmsvRequestDungeonRoomPassNumber(out obj, SolteRex.MsgPackDecoder.Decode(bin));
      return obj;
    }

  }
}
