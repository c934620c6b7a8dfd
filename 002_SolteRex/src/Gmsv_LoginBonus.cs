/*
 * Defines a login bonus message with no fields, and a message that holds two LoginBonusCondition
 * values, a LoginBonusGroup and an isComeback flag. Pack and Unpack on each type go through that
 * type's Boxers methods, with MsgPackEncoder and MsgPackDecoder.
 */
namespace SolteRex
{
    public class GmsvTakeLoginBonus
    {
        public void clear()
        {
        }

        public byte[] Pack()
        {
            return MsgPackEncoder.Encode(Boxers.Box_GmsvTakeLoginBonus(this));
        }

        public static GmsvTakeLoginBonus Unpack(byte[] bin)
        {
            IDecoded boxed = MsgPackDecoder.Decode(bin);
            GmsvTakeLoginBonus unboxed;
            Boxers.Unbox_GmsvTakeLoginBonus(out unboxed, boxed);
            return unboxed;
        }
    }

    public class GmsvShowLoginBonusCondition
    {
        public LoginBonusCondition comebackBonus = new LoginBonusCondition();
        public LoginBonusCondition normalBonus = new LoginBonusCondition();
        public LoginBonusGroup group = new LoginBonusGroup();
        /// <summary>
        /// This is only a bool. Both bonus conditions are carried whatever its value, and clear
        /// returns it to false.
        /// </summary>
        public bool isComeback;

        public void clear()
        {
            // clear builds new objects instead of resetting the old ones. Any other reference to
            // the previous conditions or group keeps its contents.
            this.comebackBonus = new LoginBonusCondition();
            this.normalBonus = new LoginBonusCondition();
            this.group = new LoginBonusGroup();
            this.isComeback = false;
        }

        public byte[] Pack()
        {
            return MsgPackEncoder.Encode(Boxers.Box_GmsvShowLoginBonusCondition(this));
        }

        public static GmsvShowLoginBonusCondition Unpack(byte[] bin)
        {
            IDecoded boxed = MsgPackDecoder.Decode(bin);
            GmsvShowLoginBonusCondition unboxed;
            Boxers.Unbox_GmsvShowLoginBonusCondition(out unboxed, boxed);
            return unboxed;
        }
    }
}
