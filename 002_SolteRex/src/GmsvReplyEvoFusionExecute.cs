namespace SolteRex
{
  /// <summary>
  /// <進化素材情報>
  ///   <進化リプライパケット>
  /// </summary>
  public class GmsvReplyEvoFusionExecute {
    /// <進化実行結果>
    public e_EvoFusionExecuteResult result;

    /// <追加效果決定データ>
    public t_MagicEffect[] addedBonusEffects = new t_MagicEffect[0];

    /// <効果発生判定フラグ>
    public bool isEffectiveBonusEffect;

    /// Clear the fields of structure GmsvReplyEvoFusionExecute
    public void clear() {
      // A cleared reply reads as Success with no added effects and isEffectiveBonusEffect false,
      // so it looks like a successful fusion without bonus.
      this.result = e_EvoFusionExecuteResult.Success;
      this.addedBonusEffects = new t_MagicEffect[0];
      this.isEffectiveBonusEffect = false;
    }
    // <summary>
    //   パックします
    // </summary>
    public byte[] Pack() {
      return SolteRex.MsgPackEncoder.Encode(Boxers.Box_GmsvReplyEvoFusionExecute(this));
    }

    // <summary>
    //   アンパックします
    // </summary>
    public static GmsvReplyEvoFusionExecute Unpack(byte[] bin) {
      GmsvReplyEvoFusionExecute obj;
      Boxers.Unbox_GmsvReplyEvoFusionExecute(out obj, SolteRex.MsgPackDecoder.Decode(bin));
      return obj;
    }

  }
}
