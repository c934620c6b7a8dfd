namespace SolteRex
{
  /// <summary>
  /// <進化素材情報>
  ///   <追加効果グループデータ>
  /// </summary>
  public class EvoBonusEffectGroupData {
    /// <追加効果グループid>
    public EvoBonusEffectGroupId groupId = new EvoBonusEffectGroupId();

    /// <追加効果データ>
    public EvoBonusEffectData[] bonusEffects = new EvoBonusEffectData[0];

    /// Clear the fields of structure EvoBonusEffectGroupData
    public void clear() {
      this.groupId = new EvoBonusEffectGroupId();
      // bonusEffects is emptied, not set to null, and groupId has the type held in
      // EvoRequirementGroupData.bonusEffectGroupId.
      this.bonusEffects = new EvoBonusEffectData[0];
    }
    // <summary>
    //   パックします
    // </summary>
    public byte[] Pack() {
      return SolteRex.MsgPackEncoder.Encode(Boxers.Box_EvoBonusEffectGroupData(this));
    }

    // <summary>
    //   アンパックします
    // </summary>
    public static EvoBonusEffectGroupData Unpack(byte[] bin) {
      EvoBonusEffectGroupData obj;
      Boxers.Unbox_EvoBonusEffectGroupData(out obj, SolteRex.MsgPackDecoder.Decode(bin));
      return obj;
    }

  }
}
