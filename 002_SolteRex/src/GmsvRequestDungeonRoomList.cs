namespace SolteRex
{
  /// <summary>
  /// <フレンドサーバーへのパケット>
  ///   <ルーム一覧リクエスト>
  /// </summary>
  public class GmsvRequestDungeonRoomList {
    /// <DungeonGroupId>
    public DungeonGroupId dgid = new DungeonGroupId();

    /// <チェック難易度>
    public e_DungeonRoomListDifficulty difficulty;

    /// Clear the fields of structure GmsvRequestDungeonRoomList
    public void clear() {
      this.dgid = new DungeonGroupId();
      // difficulty resets to NORMAL on clear, while a new request leaves it at the enum's zero
      // value, and the two agree only if NORMAL is zero.
      this.difficulty = e_DungeonRoomListDifficulty.NORMAL;
    }
    // <summary>
    //   パックします
    // </summary>
    public byte[] Pack() {
      return SolteRex.MsgPackEncoder.Encode(Boxers.Box_GmsvRequestDungeonRoomList(this));
    }

    // <summary>
    //   アンパックします
    // </summary>
    public static GmsvRequestDungeonRoomList Unpack(byte[] bin) {
      GmsvRequestDungeonRoomList obj;
      Boxers.Unbox_GmsvRequestDungeonRoomList(out obj, SolteRex.MsgPackDecoder.Decode(bin));
      return obj;
    }

  }
}
