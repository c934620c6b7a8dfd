/*
 * Internal packet code enum whose single member, NormalPacket, equals 0.
 */
namespace SolteRex
{
    internal enum PacketCode
    {
        NormalPacket,
    }
}
