namespace SolteRex
{
  /// <summary>
  /// <master_evo_cost_table>
  ///   <進化グレード別の進化金>
  /// </summary>
  public class EvoCostData {
    /// <グレード>
    public e_ItemGrade grade;

    /// <進化金>
    public uint cost;

    /// Clear the fields of structure EvoCostData
    public void clear() {
      this.grade = e_ItemGrade.Common;
      // cost is unsigned and cannot be negative, and clear pairs a zero cost with
      // e_ItemGrade.Common.
      this.cost = 0u;
    }
    // <summary>
    //   パックします
    // </summary>
    public byte[] Pack() {
      return SolteRex.MsgPackEncoder.Encode(Boxers.Box_EvoCostData(this));
    }

    // <summary>
    //   アンパックします
    // </summary>
    public static EvoCostData Unpack(byte[] bin) {
      EvoCostData obj;
      Boxers.Unbox_EvoCostData(out obj, SolteRex.MsgPackDecoder.Decode(bin));
      return obj;
    }

  }
}
