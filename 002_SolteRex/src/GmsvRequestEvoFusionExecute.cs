namespace SolteRex
{
  /// <summary>
  /// <進化素材情報>
  ///   <進化リクエストパケット>
  /// </summary>
  public class GmsvRequestEvoFusionExecute {
    /// <素材ベースユニークID>
    public ulong baseItemUid;

    /// <素材ユニークID>
    public EvoMaterialsSettingData[] materialsItemUid = new EvoMaterialsSettingData[0];

    /// Clear the fields of structure GmsvRequestEvoFusionExecute
    public void clear() {
      this.baseItemUid = 0ul;
      // materialsItemUid holds EvoMaterialsSettingData entries, each with its own index and uid,
      // and clear empties it and zeroes baseItemUid.
      this.materialsItemUid = new EvoMaterialsSettingData[0];
    }
    // <summary>
    //   パックします
    // </summary>
    public byte[] Pack() {
      return SolteRex.MsgPackEncoder.Encode(Boxers.Box_GmsvRequestEvoFusionExecute(this));
    }

    // <summary>
    //   アンパックします
    // </summary>
    public static GmsvRequestEvoFusionExecute Unpack(byte[] bin) {
      GmsvRequestEvoFusionExecute obj;
      Boxers.Unbox_GmsvRequestEvoFusionExecute(out obj, SolteRex.MsgPackDecoder.Decode(bin));
      return obj;
    }

  }
}
