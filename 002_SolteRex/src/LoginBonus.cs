/*
 * Defines login bonus data. One class holds named LoginBonusGroup constants. One raw bonus record
 * holds a group, an id, items and three ServerTime values. A table wraps an array of those
 * records. A condition pairs a LoginBonusStep with a commodity lineup. Every type packs through
 * its own Boxers method into MsgPackEncoder, and unpacks through MsgPackDecoder and the matching
 * Unbox method.
 */
namespace SolteRex
{
    public class LoginBonusGroupName
    {
        /// <summary>
        /// These values are made by explicit casts from strings and kept in static readonly fields.
        /// They are shared, not instance state, which is why clear below is empty.
        /// </summary>
        public static readonly LoginBonusGroup Usual = (LoginBonusGroup)"Usual";
        public static readonly LoginBonusGroup Event = (LoginBonusGroup)"Event";
        public static readonly LoginBonusGroup Comeback = (LoginBonusGroup)"Comeback";

        public void clear()
        {
        }

        public byte[] Pack()
        {
            return MsgPackEncoder.Encode(Boxers.Box_LoginBonusGroupName(this));
        }

        public static LoginBonusGroupName Unpack(byte[] bin)
        {
            IDecoded boxed = MsgPackDecoder.Decode(bin);
            LoginBonusGroupName unboxed;
            Boxers.Unbox_LoginBonusGroupName(out unboxed, boxed);
            return unboxed;
        }
    }

    public class LoginBonusRawData
    {
        public LoginBonusGroup group = new LoginBonusGroup();
        public LoginBonusId loginBonusId = new LoginBonusId();
        /// <summary>
        /// The array starts empty, not null, and clear also assigns a new empty array. After
        /// construction or clear, code can loop over it without a null check.
        /// </summary>
        public t_Commodity[] loginBonusItems = new t_Commodity[] {};
        public ServerTime openTime = new ServerTime();
        public ServerTime closeTime = new ServerTime();
        public ServerTime lastLoginTime = new ServerTime();

        public void clear()
        {
            this.group = new LoginBonusGroup();
            this.loginBonusId = new LoginBonusId();
            this.loginBonusItems = new t_Commodity[] {};
            this.openTime = new ServerTime();
            this.closeTime = new ServerTime();
            this.lastLoginTime = new ServerTime();
        }

        public byte[] Pack()
        {
            return MsgPackEncoder.Encode(Boxers.Box_LoginBonusRawData(this));
        }

        public static LoginBonusRawData Unpack(byte[] bin)
        {
            IDecoded boxed = MsgPackDecoder.Decode(bin);
            LoginBonusRawData unboxed;
            Boxers.Unbox_LoginBonusRawData(out unboxed, boxed);
            return unboxed;
        }
    }

    public class LoginBonusDataTable
    {
        /// <summary>
        /// The array is empty on construction and after clear. A table with no records is a
        /// zero-length array, not null.
        /// </summary>
        public LoginBonusRawData[] elements = new LoginBonusRawData[] {};

        public void clear()
        {
            this.elements = new LoginBonusRawData[] {};
        }

        public byte[] Pack()
        {
            return MsgPackEncoder.Encode(Boxers.Box_LoginBonusDataTable(this));
        }

        public static LoginBonusDataTable Unpack(byte[] bin)
        {
            IDecoded boxed = MsgPackDecoder.Decode(bin);
            LoginBonusDataTable unboxed;
            Boxers.Unbox_LoginBonusDataTable(out unboxed, boxed);
            return unboxed;
        }
    }

    public class LoginBonusCondition
    {
        public LoginBonusStep step = new LoginBonusStep();
        /// <summary>
        /// The lineup is kept alongside step. clear empties it by assigning a new zero-length
        /// array.
        /// </summary>
        public t_Commodity[] lineup = new t_Commodity[] {};

        public void clear()
        {
            this.step = new LoginBonusStep();
            this.lineup = new t_Commodity[] {};
        }

        public byte[] Pack()
        {
            return MsgPackEncoder.Encode(Boxers.Box_LoginBonusCondition(this));
        }

        public static LoginBonusCondition Unpack(byte[] bin)
        {
            IDecoded boxed = MsgPackDecoder.Decode(bin);
            LoginBonusCondition unboxed;
            Boxers.Unbox_LoginBonusCondition(out unboxed, boxed);
            return unboxed;
        }
    }
}
