namespace SolteRex
{
  /// <summary>
  /// <ルーム一覧の返信>
  /// </summary>
  public class GmsvReplyDungeonRoomList {
    /// <情報>
    public DungeonRoomInfo[] roomInfo = new DungeonRoomInfo[0];

    /// Clear the fields of structure GmsvReplyDungeonRoomList
    public void clear() {
      // After clear, an empty roomInfo array, never null, stands for no rooms.
      this.roomInfo = new DungeonRoomInfo[0];
    }
    // <summary>
    //   パックします
    // </summary>
    public byte[] Pack() {
      return SolteRex.MsgPackEncoder.Encode(Boxers.Box_GmsvReplyDungeonRoomList(this));
    }

    // <summary>
    //   アンパックします
    // </summary>
    public static GmsvReplyDungeonRoomList Unpack(byte[] bin) {
      GmsvReplyDungeonRoomList obj;
      Boxers.Unbox_GmsvReplyDungeonRoomList(out obj, SolteRex.MsgPackDecoder.Decode(bin));
      return obj;
    }

  }
}
