/*
 * Pairs an InvitationCode with an e_InvitationCodeOperationResult in one message. Pack and Unpack
 * go through the matching Boxers pair, around MsgPackEncoder and MsgPackDecoder.
 */
namespace SolteRex
{
    public class GmsvCheckInvitationCodeResult
    {
        public InvitationCode code = new InvitationCode();
        /// <summary>
        /// This field has no initializer, so a new instance holds the enum's zero value until clear
        /// sets Success.
        /// </summary>
        public e_InvitationCodeOperationResult result;

        public void clear()
        {
            this.code = new InvitationCode();
            this.result = e_InvitationCodeOperationResult.Success;
        }

        public byte[] Pack()
        {
            return MsgPackEncoder.Encode(Boxers.Box_GmsvCheckInvitationCodeResult(this));
        }

        public static GmsvCheckInvitationCodeResult Unpack(byte[] bin)
        {
            IDecoded boxed = MsgPackDecoder.Decode(bin);
            GmsvCheckInvitationCodeResult unboxed;
            Boxers.Unbox_GmsvCheckInvitationCodeResult(out unboxed, boxed);
            return unboxed;
        }
    }
}
