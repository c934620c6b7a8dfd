namespace SolteRex
{
  /// <summary>
  /// <マッチングルーム情報>
  ///   <マッチングルームメンバー情報>
  /// </summary>
  public class DungeonRoomMemberInfo {
    /// <クラス>
    public e_Class eClass;

    /// <キャラクターUID>
    public CharacterUID cuid = new CharacterUID();

    /// <レベル>
    public CharacterLevel level = new CharacterLevel();

    /// <リーダーフラグ>
    public bool isLeader;

    /// Clear the fields of structure DungeonRoomMemberInfo
    public void clear() {
      // The assignment order differs from the declarations, but the fields are independent. eClass
      // resets to Fighter, while a new instance leaves it at the enum's zero value.
      this.cuid = new CharacterUID();
      this.eClass = e_Class.Fighter;
      this.level = new CharacterLevel();
      this.isLeader = false;
    }
    // <summary>
    //   パックします
    // </summary>
    public byte[] Pack() {
      return SolteRex.MsgPackEncoder.Encode(Boxers.Box_DungeonRoomMemberInfo(this));
    }

    // <summary>
    //   アンパックします
    // </summary>
    public static DungeonRoomMemberInfo Unpack(byte[] bin) {
      DungeonRoomMemberInfo obj;
      Boxers.Unbox_DungeonRoomMemberInfo(out obj, SolteRex.MsgPackDecoder.Decode(bin));
      return obj;
    }

  }
}
