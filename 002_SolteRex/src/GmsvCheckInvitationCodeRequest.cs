/*
 * Carries one InvitationCode as a message that can be turned into bytes. Pack boxes the instance
 * and encodes it. Unpack decodes the bytes and unboxes them into a new instance through an out
 * variable.
 */
namespace SolteRex
{
    public class GmsvCheckInvitationCodeRequest
    {
        public InvitationCode code = new InvitationCode();

        public void clear()
        {
            this.code = new InvitationCode();
        }

        public byte[] Pack()
        {
            return MsgPackEncoder.Encode(Boxers.Box_GmsvCheckInvitationCodeRequest(this));
        }

        public static GmsvCheckInvitationCodeRequest Unpack(byte[] bin)
        {
            IDecoded boxed = MsgPackDecoder.Decode(bin);
            GmsvCheckInvitationCodeRequest unboxed;
            Boxers.Unbox_GmsvCheckInvitationCodeRequest(out unboxed, boxed);
            return unboxed;
        }
    }
}
