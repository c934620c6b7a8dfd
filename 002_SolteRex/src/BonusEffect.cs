/*
 * Holds the constraint data for bonus effects in three levels: a set lists constraints, each
 * constraint has an id and an array of kinds, and each kind pairs an equipment type with a mastery
 * type. Every class resets its fields to their initial values with clear. Each class also turns
 * itself into MessagePack bytes by boxing through Boxers and then encoding, and Unpack reverses
 * that by decoding and then unboxing.
 */
namespace SolteRex
{
	public class ConstraintKind {
		// 装備種別
		public e_ItemCategory equipmentType = e_ItemCategory.Helm;
		// 熟練度
		public e_MasteryType masteryType = e_MasteryType.None;

		// 初期化
		public void clear() {
			equipmentType = e_ItemCategory.Helm;
			masteryType = e_MasteryType.None;
		}
		
		public byte[] Pack() {
			// The object is boxed first and only the boxed value is encoded, so the byte layout is
			// whatever Box_ConstraintKind builds.
			return MsgPackEncoder.Encode(Boxers.Box_ConstraintKind(this));
		}
		public static ConstraintKind Unpack(byte[] bin) {
			ConstraintKind retclass;

			// Unbox assigns retclass through the out parameter, and that object is what Unpack
			// returns.
			Boxers.Unbox_ConstraintKind( out retclass, MsgPackDecoder.Decode(bin) );
			return retclass;
		}
	}



	// 条件
	public class BonusEffectConstraint {
		// 条件ID
		public BonusEffectConstraintId id = new BonusEffectConstraintId();
		// 条件含有数
		public ConstraintKind[] kinds = new ConstraintKind[0];

		// 初期化
		public void clear() {
			id = new BonusEffectConstraintId();
			// A fresh empty array replaces the old one instead of emptying it, so code still
			// holding the old array keeps its contents.
			kinds = new ConstraintKind[0];
		}
		
		public byte[] Pack() {
			return MsgPackEncoder.Encode(Boxers.Box_BonusEffectConstraint(this));
		}
		public static BonusEffectConstraint Unpack(byte[] bin) {
			BonusEffectConstraint retclass;

			Boxers.Unbox_BonusEffectConstraint( out retclass, MsgPackDecoder.Decode(bin) );
			return retclass;
		}
	}



	public class BonusEffectConstraintSet {
		public BonusEffectConstraint[] constraintList = new BonusEffectConstraint[0];

		// 初期化
		public void clear() {
			constraintList = new BonusEffectConstraint[0];
		}
		
		public byte[] Pack() {
			return MsgPackEncoder.Encode(Boxers.Box_BonusEffectConstraintSet(this));
		}
		public static BonusEffectConstraintSet Unpack(byte[] bin) {
			BonusEffectConstraintSet retclass;

			Boxers.Unbox_BonusEffectConstraintSet( out retclass, MsgPackDecoder.Decode(bin) );
			return retclass;
		}
	}


}
