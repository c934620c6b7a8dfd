namespace SolteRex
{
  /// <summary>
  /// <ダンジョンへの参加リクエスト>
  ///   <マッチングルーム情報からのダンジョン参加情報>
  /// </summary>
  public class AutoSelectEntryByDungeonRoomInfo {
    /// <情報>
    public DungeonRoomInfo info = new DungeonRoomInfo();

    /// <MatchingKey>
    public MatchingKey dungeonRoomKey = new MatchingKey();

    /// Clear the fields of structure AutoSelectEntryByDungeonRoomInfo
    public void clear() {
      // info is replaced with a new DungeonRoomInfo and dungeonRoomKey with a new MatchingKey, and
      // code still holding the old info sees no change.
      this.info = new DungeonRoomInfo();
      this.dungeonRoomKey = new MatchingKey();
    }
    // <summary>
    //   パックします
    // </summary>
    public byte[] Pack() {
      return SolteRex.MsgPackEncoder.Encode(Boxers.Box_AutoSelectEntryByDungeonRoomInfo(this));
    }

    // <summary>
    //   アンパックします
    // </summary>
    public static AutoSelectEntryByDungeonRoomInfo Unpack(byte[] bin) {
      AutoSelectEntryByDungeonRoomInfo obj;
      Boxers.Unbox_AutoSelectEntryByDungeonRoomInfo(out obj, SolteRex.MsgPackDecoder.Decode(bin));
      return obj;
    }

  }
}
