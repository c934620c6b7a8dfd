namespace SolteRex
{
  /// <summary>
  /// <進化素材情報>
  ///   <追加効果グループテーブル>
  /// </summary>
  public class EvoBonusEffectGroupTable {
    /// <追加効果グループデータ>
    public EvoBonusEffectGroupData[] groupData = new EvoBonusEffectGroupData[0];

    /// Clear the fields of structure EvoBonusEffectGroupTable
    public void clear() {
      // The table is only an array of groups, so clear drops every group at once and leaves an
      // empty, non-null array.
      this.groupData = new EvoBonusEffectGroupData[0];
    }
    // <summary>
    //   パックします
    // </summary>
    public byte[] Pack() {
      return SolteRex.MsgPackEncoder.Encode(Boxers.Box_EvoBonusEffectGroupTable(this));
    }

    // <summary>
    //   アンパックします
    // </summary>
    public static EvoBonusEffectGroupTable Unpack(byte[] bin) {
      EvoBonusEffectGroupTable obj;
      Boxers.Unbox_EvoBonusEffectGroupTable(out obj, SolteRex.MsgPackDecoder.Decode(bin));
      return obj;
    }

  }
}
