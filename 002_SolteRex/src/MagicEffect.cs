/*
 * Defines magic effect data. A full definition carries display, drop and economy fields plus an
 * array of effect entries. Each entry gives a term, an effect kind, the mastery target, NPC group
 * and skill group it touches, and a min to max value. The Cli class keeps a subset of the
 * definition's fields. Mastery targets tie a mastery bit to a message, effects and statuses.
 * Trigger entries link a trigger effect to the effects added on acting or on being damaged.
 * Sub-equip ranges bound values per effect kind or per mastery target, and their Cli classes add a
 * priority. All classes share the clear and Pack/Unpack pattern.
 */
namespace SolteRex
{
	// マジックエフェクトエフェクト定義
	public class t_EffectSrc {
		// 持続区分
		public e_MagicEffectTerm m_term = e_MagicEffectTerm.K0;
		// マジックエフェクト
		public e_MagicEffect m_magicEffect = e_MagicEffect.None;
		// 影響を受ける熟練度ターゲット
		public MasteryTargetId m_masteryTargetId = new MasteryTargetId();
		// 影響を受けるNPCグループ
		public NpcTargetGroupId m_npcTargetGroupId = new NpcTargetGroupId();
		// 影響を受けるスキルグループ
		public SkillGroupId m_skillGroupId = new SkillGroupId();
		// 反応する状態異常
		public MagicEffectId m_reactAbnormalStateId = new MagicEffectId();
		// 最小値
		public double m_min = 0;
		// 最大値
		public double m_max = 0;
		// パーセンテージ true：パーセンテージ
		public bool m_percentage = false;

		// 初期化
		public void clear() {
			// Defaults are the K0 term, no effect, a zero range and m_percentage false. Per the
			// flag's note, a cleared entry's bounds are therefore not percentages.
			m_term = e_MagicEffectTerm.K0;
			m_magicEffect = e_MagicEffect.None;
			m_masteryTargetId = new MasteryTargetId();
			m_npcTargetGroupId = new NpcTargetGroupId();
			m_skillGroupId = new SkillGroupId();
			m_reactAbnormalStateId = new MagicEffectId();
			// m_min and m_max bound the effect value. Nothing in this class enforces m_min <=
			// m_max.
			m_min = 0;
			m_max = 0;
			m_percentage = false;
		}
		
		public byte[] Pack() {
			return MsgPackEncoder.Encode(Boxers.Box_t_EffectSrc(this));
		}
		public static t_EffectSrc Unpack(byte[] bin) {
			t_EffectSrc retclass;

			Boxers.Unbox_t_EffectSrc( out retclass, MsgPackDecoder.Decode(bin) );
			return retclass;
		}
	}



	// マジックエフェクト定義
	public class t_MagicEffectSrc {
		// マジックエフェクトID
		public MagicEffectId m_id = new MagicEffectId();
		// マジックエフェクト種別
		public e_MagicEffectType m_magicEffectType = e_MagicEffectType.None;
		// 説明メッセージID
		public uint m_messageId = 0;
		// 枠上に残すかどうか true:残す
		public bool m_notRemove = false;
		// カテゴリ
		public MagicEffectCategoryId m_categoryId = new MagicEffectCategoryId();
		// 優先度
		public MagicEffectPriority m_priority = new MagicEffectPriority();
		// 制約レベル
		public ushort m_constraintLv = 0;
		// 売却価値AP換算
		public double m_sellRate = 0;
		// 経験値係数：補正のないNPCを倒した際の経験値に掛ける
		public double m_expCoefficient = 0;
		// 魔法抽選補正：％
		public double m_magicLottery = 0;
		// ドロップ個数Lv下限
		public ushort m_dropLevelMin = 0;
		// ドロップ個数Lv上限
		public ushort m_dropLevelMax = 0;
		// ボーナス効果制約
		public BonusEffectConstraintId m_constraint = new BonusEffectConstraintId();
		// エフェクト効果
		public t_EffectSrc[] m_aEffect = new t_EffectSrc[ 0 ];
		// マジックエフェクト時間管理区分
		public e_MagicEffectTimeType m_effectTimeType = e_MagicEffectTimeType.None;
		// マジックエフェクトアイコン
		public uint m_mIcon = 0;
		// マジックエフェクトアイコン無効フラグ
		public bool m_hideIcon = false;
		// マジックエフェクト効果時間
		public double m_effectTime = 0;
		// マジックエフェクトエフェクトID
		public EffectId m_mEffectId = new EffectId();
		// マジックエフェクトカラー
		public uint m_color = 0;
		// NX実装マジックエフェクト非表示フラグ
		public bool m_hideAbnormal = false;
		// カウンター状態異常
		public bool m_counterAbnormal = false;

		// 初期化
		public void clear() {
			// Every field is covered. The four flags m_notRemove, m_hideIcon, m_hideAbnormal and
			// m_counterAbnormal all go back to false.
			m_id = new MagicEffectId();
			m_magicEffectType = e_MagicEffectType.None;
			m_messageId = 0;
			m_notRemove = false;
			m_categoryId = new MagicEffectCategoryId();
			m_priority = new MagicEffectPriority();
			m_constraintLv = 0;
			m_sellRate = 0;
			m_expCoefficient = 0;
			// These three use different units per their notes: m_magicLottery is a percentage,
			// m_sellRate is an AP conversion, and m_expCoefficient multiplies the exp from an
			// unmodified NPC.
			m_magicLottery = 0;
			m_dropLevelMin = 0;
			m_dropLevelMax = 0;
			m_constraint = new BonusEffectConstraintId();
			// A new empty array replaces m_aEffect, so effect entries that another object still
			// references are left untouched.
			m_aEffect = new t_EffectSrc[ 0 ];
			m_effectTimeType = e_MagicEffectTimeType.None;
			m_mIcon = 0;
			m_hideIcon = false;
			m_effectTime = 0;
			m_mEffectId = new EffectId();
			m_color = 0;
			m_hideAbnormal = false;
			m_counterAbnormal = false;
		}
		
		/// <summary>
		/// The Cli class has its own Box and Unbox pair. Each pair has to be kept in step with the
		/// fields of its own class.
		/// </summary>
		public byte[] Pack() {
			return MsgPackEncoder.Encode(Boxers.Box_t_MagicEffectSrc(this));
		}
		public static t_MagicEffectSrc Unpack(byte[] bin) {
			t_MagicEffectSrc retclass;

			Boxers.Unbox_t_MagicEffectSrc( out retclass, MsgPackDecoder.Decode(bin) );
			return retclass;
		}
	}



	// マジックエフェクト定義
	public class t_MagicEffectSrcCli {
		// マジックエフェクトID
		public MagicEffectId m_id = new MagicEffectId();
		// 説明メッセージID
		public uint m_messageId = 0;
		// 制約レベル
		public ushort m_constraintLv = 0;
		// 売却価値AP換算
		public double m_sellRate = 0;
		// 経験値係数：補正のないNPCを倒した際の経験値に掛ける
		public double m_expCoefficient = 0;
		// エフェクト効果
		public t_EffectSrc[] m_aEffect = new t_EffectSrc[ 0 ];
		// マジックエフェクトアイコン
		public uint m_mIcon = 0;
		// マジックエフェクトアイコン無効フラグ
		public bool m_hideIcon = false;
		// NX実装マジックエフェクト非表示フラグ
		public bool m_hideAbnormal = false;
		// カウンター状態異常
		public bool m_counterAbnormal = false;

		// 初期化
		public void clear() {
			// The Cli class holds ten fields, a subset of t_MagicEffectSrc, and clear resets each
			// of them to its initializer value.
			m_id = new MagicEffectId();
			m_messageId = 0;
			m_constraintLv = 0;
			m_sellRate = 0;
			m_expCoefficient = 0;
			m_aEffect = new t_EffectSrc[ 0 ];
			m_mIcon = 0;
			m_hideIcon = false;
			m_hideAbnormal = false;
			m_counterAbnormal = false;
		}
		
		public byte[] Pack() {
			return MsgPackEncoder.Encode(Boxers.Box_t_MagicEffectSrcCli(this));
		}
		public static t_MagicEffectSrcCli Unpack(byte[] bin) {
			t_MagicEffectSrcCli retclass;

			Boxers.Unbox_t_MagicEffectSrcCli( out retclass, MsgPackDecoder.Decode(bin) );
			return retclass;
		}
	}



	/// <summary>
	/// Pairs a mastery bit with a message id. The fields are declared after the methods, which C#
	/// allows without changing their initial values.
	/// </summary>
	public class t_MasteryBitMessage {
		public void clear() {
			masteryBit = new MagicEffectMasteryBit();
			messageId = new MessageDataId();
		}
		
		public byte[] Pack() {
			return MsgPackEncoder.Encode(Boxers.Box_t_MasteryBitMessage(this));
		}
		public static t_MasteryBitMessage Unpack(byte[] bin) {
			t_MasteryBitMessage retclass;

			Boxers.Unbox_t_MasteryBitMessage( out retclass, MsgPackDecoder.Decode(bin) );
			return retclass;
		}

		// 熟練度ビット
		public MagicEffectMasteryBit masteryBit = new MagicEffectMasteryBit();
		// メッセージID
		public MessageDataId messageId = new MessageDataId();
	}



	// 熟練度ターゲット
	public class t_MasteryTarget {
		// 熟練度ターゲットID
		public MasteryTargetId id = new MasteryTargetId();
		// パーセンテージ表示
		public bool percentage = false;
		// 熟練度名
		public MessageDataId messageId = new MessageDataId();
		// 熟練度ターゲットを構成する熟練度ビット
		public MagicEffectMasteryBit masteryBit = new MagicEffectMasteryBit();
		// ターゲットとなるマジックエフェクト
		public e_MagicEffect[] targetMagicEffects = new e_MagicEffect[ 0 ];
		// ターゲットとなるステータス
		public e_CharStatus[] targetStatuses = new e_CharStatus[ 0 ];

		// 初期化
		public void clear() {
			// A cleared target has percentage false and two empty target arrays, so it lists no
			// effects and no statuses.
			id = new MasteryTargetId();
			percentage = false;
			messageId = new MessageDataId();
			masteryBit = new MagicEffectMasteryBit();
			targetMagicEffects = new e_MagicEffect[ 0 ];
			targetStatuses = new e_CharStatus[ 0 ];
		}
		
		public byte[] Pack() {
			return MsgPackEncoder.Encode(Boxers.Box_t_MasteryTarget(this));
		}
		public static t_MasteryTarget Unpack(byte[] bin) {
			t_MasteryTarget retclass;

			Boxers.Unbox_t_MasteryTarget( out retclass, MsgPackDecoder.Decode(bin) );
			return retclass;
		}
	}



	// トリガー状態異常定義
	public class t_TriggerAbnormalState {
		// コードで作成されたトリガー用マジックエフェクト
		public MagicEffectId m_id = new MagicEffectId();
		// アクション投げた時に付加するマジックエフェクト
		public MagicEffectId m_actId = new MagicEffectId();
		// ダメージ喰らった時に付加するマジックエフェクト
		public MagicEffectId m_damagedId = new MagicEffectId();

		// 初期化
		public void clear() {
			// All three ids reset to fresh defaults. Per the notes, m_id is the trigger effect
			// itself, m_actId is added when an action is thrown, and m_damagedId is added when
			// damage is taken.
			m_id = new MagicEffectId();
			m_actId = new MagicEffectId();
			m_damagedId = new MagicEffectId();
		}
		
		public byte[] Pack() {
			return MsgPackEncoder.Encode(Boxers.Box_t_TriggerAbnormalState(this));
		}
		public static t_TriggerAbnormalState Unpack(byte[] bin) {
			t_TriggerAbnormalState retclass;

			Boxers.Unbox_t_TriggerAbnormalState( out retclass, MsgPackDecoder.Decode(bin) );
			return retclass;
		}
	}



	/// <summary>
	/// Value bounds for four slots named k0, f0, k1 and f1. Each slot has its own enable flag plus
	/// a lower and an upper double, and all slots start disabled with 0.0 bounds.
	/// </summary>
	public class t_SubEquipMagicEffectRangeValue {
		// k0有効
		public bool enable_k0 = false;
		// k0下限値
		public double lower_k0 = 0.0;
		// k0上限値
		public double upper_k0 = 0.0;
		// f0有効
		public bool enable_f0 = false;
		// f0下限値
		public double lower_f0 = 0.0;
		// f0上限値
		public double upper_f0 = 0.0;
		// k1有効
		public bool enable_k1 = false;
		// k1下限値
		public double lower_k1 = 0.0;
		// k1上限値
		public double upper_k1 = 0.0;
		// f1有効
		public bool enable_f1 = false;
		// f1下限値
		public double lower_f1 = 0.0;
		// f1上限値
		public double upper_f1 = 0.0;

		// 初期化
		public void clear() {
			// The slots are reset in the same k0, f0, k1, f1 order as the fields are declared. A
			// disabled slot still stores its bounds, and clear zeroes those as well.
			enable_k0 = false;
			lower_k0 = 0.0;
			upper_k0 = 0.0;
			enable_f0 = false;
			lower_f0 = 0.0;
			upper_f0 = 0.0;
			enable_k1 = false;
			lower_k1 = 0.0;
			upper_k1 = 0.0;
			enable_f1 = false;
			lower_f1 = 0.0;
			upper_f1 = 0.0;
		}
		
		public byte[] Pack() {
			return MsgPackEncoder.Encode(Boxers.Box_t_SubEquipMagicEffectRangeValue(this));
		}
		public static t_SubEquipMagicEffectRangeValue Unpack(byte[] bin) {
			t_SubEquipMagicEffectRangeValue retclass;

			Boxers.Unbox_t_SubEquipMagicEffectRangeValue( out retclass, MsgPackDecoder.Decode(bin) );
			return retclass;
		}
	}



	/// <summary>
	/// Applies a range value to one magic effect kind. rangeValue is a reference, so two ranges
	/// that were given the same object share its bounds.
	/// </summary>
	public class t_SubEquipMagicEffectRange {
		// 影響を受けるマジックエフェクト
		public e_MagicEffect magicEffect = e_MagicEffect.None;

		// 効果値範囲
		public t_SubEquipMagicEffectRangeValue rangeValue = new t_SubEquipMagicEffectRangeValue();

		// 初期化
		public void clear() {
			magicEffect = e_MagicEffect.None;
			// Assigns a new range object rather than clearing the old one in place, so any other
			// holder of the old object keeps its bounds.
			rangeValue = new t_SubEquipMagicEffectRangeValue();
		}
		
		public byte[] Pack() {
			return MsgPackEncoder.Encode(Boxers.Box_t_SubEquipMagicEffectRange(this));
		}
		public static t_SubEquipMagicEffectRange Unpack(byte[] bin) {
			t_SubEquipMagicEffectRange retclass;

			Boxers.Unbox_t_SubEquipMagicEffectRange( out retclass, MsgPackDecoder.Decode(bin) );
			return retclass;
		}
	}



	/// <summary>
	/// The same as t_SubEquipMagicEffectRange plus a ushort priority, 0 to 65535, which defaults to
	/// 0.
	/// </summary>
	public class t_SubEquipMagicEffectRangeCli {
		// 影響を受けるマジックエフェクト
		public e_MagicEffect magicEffect = e_MagicEffect.None;

		// 効果値範囲
		public t_SubEquipMagicEffectRangeValue rangeValue = new t_SubEquipMagicEffectRangeValue();

		// 優先度
		public ushort priority = 0;

		// 初期化
		public void clear() {
			magicEffect = e_MagicEffect.None;
			rangeValue = new t_SubEquipMagicEffectRangeValue();
			priority = 0;
		}
		
		public byte[] Pack() {
			return MsgPackEncoder.Encode(Boxers.Box_t_SubEquipMagicEffectRangeCli(this));
		}
		public static t_SubEquipMagicEffectRangeCli Unpack(byte[] bin) {
			t_SubEquipMagicEffectRangeCli retclass;

			Boxers.Unbox_t_SubEquipMagicEffectRangeCli( out retclass, MsgPackDecoder.Decode(bin) );
			return retclass;
		}
	}



	/// <summary>
	/// Like the effect range, but keyed by a mastery target id instead of an effect kind.
	/// </summary>
	public class t_SubEquipMasteryTargetRange {
		// 影響を受ける熟練度ターゲット
		public MasteryTargetId id = new MasteryTargetId();

		// 効果値範囲
		public t_SubEquipMagicEffectRangeValue rangeValue = new t_SubEquipMagicEffectRangeValue();

		// 初期化
		public void clear() {
			id = new MasteryTargetId();
			rangeValue = new t_SubEquipMagicEffectRangeValue();
		}
		
		public byte[] Pack() {
			return MsgPackEncoder.Encode(Boxers.Box_t_SubEquipMasteryTargetRange(this));
		}
		public static t_SubEquipMasteryTargetRange Unpack(byte[] bin) {
			t_SubEquipMasteryTargetRange retclass;

			Boxers.Unbox_t_SubEquipMasteryTargetRange( out retclass, MsgPackDecoder.Decode(bin) );
			return retclass;
		}
	}



	/// <summary>
	/// The mastery target range plus a ushort priority, built the same way as the effect range Cli
	/// class.
	/// </summary>
	public class t_SubEquipMasteryTargetRangeCli {
		// 影響を受ける熟練度ターゲット
		public MasteryTargetId id = new MasteryTargetId();

		// 効果値範囲
		public t_SubEquipMagicEffectRangeValue rangeValue = new t_SubEquipMagicEffectRangeValue();

		// 優先度
		public ushort priority = 0;

		// 初期化
		public void clear() {
			id = new MasteryTargetId();
			// A fresh range object replaces the old one here too, so shared bounds elsewhere stay
			// as they were.
			rangeValue = new t_SubEquipMagicEffectRangeValue();
			priority = 0;
		}
		
		public byte[] Pack() {
			return MsgPackEncoder.Encode(Boxers.Box_t_SubEquipMasteryTargetRangeCli(this));
		}
		public static t_SubEquipMasteryTargetRangeCli Unpack(byte[] bin) {
			t_SubEquipMasteryTargetRangeCli retclass;

			Boxers.Unbox_t_SubEquipMasteryTargetRangeCli( out retclass, MsgPackDecoder.Decode(bin) );
			return retclass;
		}
	}


}
