namespace SolteRex
{
  /// <summary>
  /// <進化素材情報>
  ///   <追加効果データ>
  /// </summary>
  public class EvoBonusEffectData {
    /// <追加効果id>
    public BonusEffectId effectId = new BonusEffectId();

    /// <抽選値>
    public double lotteryValue;

    /// Clear the fields of structure EvoBonusEffectData
    public void clear() {
      this.effectId = new BonusEffectId();
      // lotteryValue is a double reset to 0.0, and effectId gets a new BonusEffectId rather than
      // being modified.
      this.lotteryValue = 0.0;
    }
    // <summary>
    //   パックします
    // </summary>
    public byte[] Pack() {
      return SolteRex.MsgPackEncoder.Encode(Boxers.Box_EvoBonusEffectData(this));
    }

    // <summary>
    //   アンパックします
    // </summary>
    public static EvoBonusEffectData Unpack(byte[] bin) {
      EvoBonusEffectData obj;
      Boxers.Unbox_EvoBonusEffectData(out obj, SolteRex.MsgPackDecoder.Decode(bin));
      return obj;
    }

  }
}
