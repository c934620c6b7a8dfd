/*
 * Holds the evolution source data as three arrays: material groups, requirement groups and
 * per-grade costs, each starting empty. Pack boxes the object through Boxers and encodes it with
 * MsgPackEncoder; Unpack decodes bytes with MsgPackDecoder and unboxes them into a new object.
 */
namespace SolteRex
{
  /// <summary>
  /// <進化元データ>
  /// </summary>
  public class EvoFusionSourceData {
    /// <進化素材情報>
    public EvoMaterialsGroupData[] materialsTable = new EvoMaterialsGroupData[0];

    /// <進化に必要な素材数情報>
    public EvoRequirementGroupData[] requirementTable = new EvoRequirementGroupData[0];

    /// <master_evo_cost_table>
    public EvoCostData[] costTable = new EvoCostData[0];

    /// Clear the fields of structure EvoFusionSourceData
    public void clear() {
      // Fresh empty arrays are assigned, so any other holder of the old arrays keeps their
      // contents.
      this.materialsTable = new EvoMaterialsGroupData[0];
      this.requirementTable = new EvoRequirementGroupData[0];
      this.costTable = new EvoCostData[0];
    }
    // <summary>
    //   パックします
    // </summary>
    public byte[] Pack() {
      return SolteRex.MsgPackEncoder.Encode(Boxers.Box_EvoFusionSourceData(this));
    }

    // <summary>
    //   アンパックします
    // </summary>
    public static EvoFusionSourceData Unpack(byte[] bin) {
      EvoFusionSourceData obj;
      // The returned object is whatever the unboxer assigns to the out parameter.
      Boxers.Unbox_EvoFusionSourceData(out obj, SolteRex.MsgPackDecoder.Decode(bin));
      return obj;
    }

  }
}
