namespace SolteRex
{
  /// <summary>
  /// <フレンドサーバーへのパケット>
  ///   <マッチングルーム数情報>
  /// </summary>
  public class DungeonRoomCount {
    /// <DungeonGroupId>
    public DungeonGroupId dgid = new DungeonGroupId();

    /// <RoomCount>
    public uint roomCount;

    /// Clear the fields of structure DungeonRoomCount
    public void clear() {
      this.dgid = new DungeonGroupId();
      // roomCount is unsigned and resets to zero with a new DungeonGroupId, so a cleared entry
      // reports no rooms.
      this.roomCount = 0u;
    }
    // <summary>
    //   パックします
    // </summary>
    public byte[] Pack() {
      return SolteRex.MsgPackEncoder.Encode(Boxers.Box_DungeonRoomCount(this));
    }

    // <summary>
    //   アンパックします
    // </summary>
    public static DungeonRoomCount Unpack(byte[] bin) {
      DungeonRoomCount obj;
      Boxers.Unbox_DungeonRoomCount(out obj, SolteRex.MsgPackDecoder.Decode(bin));
      return obj;
    }

  }
}
