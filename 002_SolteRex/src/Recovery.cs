/*
 * Holds recovery constants: HP and MP regain per second as a fraction of the maximum, a 1 second
 * interval and a 3 second wait after damage. The fraction 0.00333 is about 1/300, so a maximum of
 * 600 regains about 2 per second.
 */
namespace SolteRex
{
	public class Recovery {
		// 秒間回復HP量：Max割
		public static readonly double HPRecover = 0.0033333333333333335;
		// 秒間回復MP量：Max割
		public static readonly double MPRecover = 0.0033333333333333335;
		// 回復間隔:秒
		public static readonly double Interval = 1.0;
		// 被ダメージ後回復開始待機秒数：秒
		public static readonly double DelayOnDamage = 3.0;

		// 初期化
		public void clear() {
		}
		
		/// <summary>
		/// All four values are static, so the instance that Pack boxes has no fields of its own.
		/// </summary>
		public byte[] Pack() {
			return MsgPackEncoder.Encode(Boxers.Box_Recovery(this));
		}
		public static Recovery Unpack(byte[] bin) {
			Recovery retclass;

			Boxers.Unbox_Recovery( out retclass, MsgPackDecoder.Decode(bin) );
			return retclass;
		}
	}


}
