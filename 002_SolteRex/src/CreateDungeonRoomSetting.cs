namespace SolteRex
{
  /// <summary>
  /// <フレンドサーバーへのパケット>
  ///   <ルーム確認作成時のリクエストデータ>
  /// </summary>
  public class CreateDungeonRoomSetting {
    /// <合言葉指定フラグ>
    public bool isPassNumberSetting;

    /// <レベル制限>
    public CharacterLevel limitLevel = new CharacterLevel();

    /// <戦闘力制限>
    public BattlePower limitBattlePower = new BattlePower();

    /// <コメント>
    public string comment = "";

    /// Clear the fields of structure CreateDungeonRoomSetting
    public void clear() {
      // isPassNumberSetting only flags whether a pass number is used, and this class stores no
      // pass number value.
      this.isPassNumberSetting = false;
      // Both limits get new instances, so limit objects read from this setting earlier keep their
      // values.
      this.limitLevel = new CharacterLevel();
      this.limitBattlePower = new BattlePower();
      this.comment = "";
    }
    // <summary>
    //   パックします
    // </summary>
    public byte[] Pack() {
      return SolteRex.MsgPackEncoder.Encode(Boxers.Box_CreateDungeonRoomSetting(this));
    }

    // <summary>
    //   アンパックします
    // </summary>
    public static CreateDungeonRoomSetting Unpack(byte[] bin) {
      CreateDungeonRoomSetting obj;
      Boxers.Unbox_CreateDungeonRoomSetting(out obj, SolteRex.MsgPackDecoder.Decode(bin));
      return obj;
    }

  }
}
