namespace SolteRex
{
  /// <summary>
  /// <フレンドサーバーへのパケット>
  ///   <マッチングルーム情報>
  /// </summary>
  public class DungeonRoomInfo {
    /// <MatchingUID>
    public MatchingUID muid = new MatchingUID();

    /// <対象ダンジョン>
    public DungeonId dungeonID = new DungeonId();

    /// <スタミナ>
    public uint stamina;

    /// <コメント>
    public string comment = "";

    /// <メンバー情報群>
    public DungeonRoomMemberInfo[] members = new DungeonRoomMemberInfo[0];

    /// Clear the fields of structure DungeonRoomInfo
    public void clear() {
      // Every field is reset, with members set to an empty array and comment to an empty string,
      // so a cleared room has no members and no text.
      this.muid = new MatchingUID();
      this.dungeonID = new DungeonId();
      this.stamina = 0u;
      this.comment = "";
      this.members = new DungeonRoomMemberInfo[0];
    }
    // <summary>
    //   パックします
    // </summary>
    public byte[] Pack() {
      return SolteRex.MsgPackEncoder.Encode(Boxers.Box_DungeonRoomInfo(this));
    }

    // <summary>
    //   アンパックします
    // </summary>
    public static DungeonRoomInfo Unpack(byte[] bin) {
      DungeonRoomInfo obj;
      Boxers.Unbox_DungeonRoomInfo(out obj, SolteRex.MsgPackDecoder.Decode(bin));
      return obj;
    }

  }
}
