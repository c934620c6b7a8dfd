/*
 * Carries npcGeneratorId with an x, y float pair, zeroed by clear, and Pack encodes it to
 * MessagePack bytes through Boxers.
 */
namespace SolteRex {
  public class t_TruckDestination {
    public uint npcGeneratorId;
    public float x;
    public float y;

    public void clear() {
      npcGeneratorId = 0U;
      x = 0.0f;
      y = 0.0f;
    }

    public byte[] Pack() {
      return MsgPackEncoder.Encode(Boxers.Box_t_TruckDestination(this));
    }

    public static t_TruckDestination Unpack(byte[] bin) {
      t_TruckDestination value;
      // Decodes the bytes first, then lets Boxers fill the result through an out parameter.
      Boxers.Unbox_t_TruckDestination(
          out value,
          MsgPackDecoder.Decode(bin));
      return value;
    }
  }
}
