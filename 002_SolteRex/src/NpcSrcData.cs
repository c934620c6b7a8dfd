/*
 * Stores NPC source data in three levels. A header holds a magic number and the NPC entries, and
 * each entry pairs an NPC status id with an array of records. Each record carries its own minimum
 * level m_levelMin and a full stat block. A record mixes plain values, t_NpcParameterOne stats for
 * HP, attack, defense and attribute values, abnormal state arrays, drop settings, and skill set,
 * target group and magic effect lists. Each class resets with clear and round-trips through Boxers
 * and MessagePack.
 */
namespace SolteRex
{
	/// <summary>
	/// One NPC record. m_dropCountMin and m_dropCountMax are bytes, so counts run 0 to 255.
	/// m_dropLevelCorrect is a signed int, so the drop level can be shifted down as well as up.
	/// m_aAbnormalReduce and m_aIgnoreAbnormalFlags are separate arrays, and nothing here ties
	/// their lengths together.
	/// </summary>
	public class t_NpcSrcDataOne {

		// レベル下限
		public ushort m_levelMin = 0;
		// 種族
		public byte m_race = 0;
		// ミニマップアイコン
		public byte m_minimapIcon = 0;
		// 静的種別
		public e_NpcType m_type = e_NpcType.Normal;
		// 出現時に演出を挟むかどうか true：挟む
		public bool m_appearanceEffectFlg = false;
		// 質量（単位：？）
		public double m_weight = 0;
		// 移動速度 歩き
		public double m_speed_walk = 0;
		// 移動速度 走り
		public double m_speed_run = 0;
		// 移動速度 ロックオン時
		public double m_speed_lock = 0;
		// 憎悪半径
		public double m_hateRange = 0;
		// 基礎経験値
		public uint m_expBase = 0;
		// 状態異常耐性
		public double[] m_aAbnormalReduce = new double[ 0 ];
		// 状態異常無視 true：無視する
		public bool[] m_aIgnoreAbnormalFlags = new bool[ 0 ];
		// クリティカル率【単位：割】
		public double m_criticalRate = 0;
		// ブロック率【単位：割】
		public double m_blockRate = 0;
		// HP
		public t_NpcParameterOne m_hp = new t_NpcParameterOne();
		// 物理攻撃力
		public t_NpcParameterOne m_atk = new t_NpcParameterOne();
		// 攻撃射程
		public double m_atkRange = 0;
		// 物理防御力
		public t_NpcParameterOne m_def = new t_NpcParameterOne();
		// 属性攻撃タイプ
		public byte m_attrAtkType = 0;
		// 属性攻撃
		public t_NpcParameterOne m_attrAtk = new t_NpcParameterOne();
		// 属性攻撃射程
		public double m_attrAtkRange = 0;
		// 属性防御
		public t_NpcParameterOne[] m_attrDef = new t_NpcParameterOne[ 0 ];
		// ドロップ個数 最小値
		public byte m_dropCountMin = 0;
		// ドロップ個数 最大値
		public byte m_dropCountMax = 0;
		// ドロップ個数補正【単位：割】
		public double m_dropCountRate = 0;
		// ドロップレベル補正
		public int m_dropLevelCorrect = 0;
		// 宝箱補正
		public t_DropTreasureBoxCorrectRate[] m_dropBoxCorrectRate = new t_DropTreasureBoxCorrectRate[ 0 ];
		// 固定ドロップアイテム
		public t_NpcFixedDropItem[] m_aFixedDropItem = new t_NpcFixedDropItem[ 0 ];
		// 特別アイテム抽選補正【単位：割】
		public double m_specialLotteryRate = 0;
		// 固定特別アイテム抽選補正
		public t_NpcFixedDropItem[] m_aFixedSpecialLotteryItem = new t_NpcFixedDropItem[ 0 ];
		// 作用するマジックエフェクト 始まりor指定関数で作用
		public MagicEffectId[] m_aMagicEffectId = new MagicEffectId[ 0 ];
		// AIM値
		public uint m_aimode = 0;
		// 使用スキルセットID 複数
		public t_NpcUseSkillSet[] m_aUseSkillSet = new t_NpcUseSkillSet[ 0 ];
		// 攻撃ターゲットグループID 複数
		public NpcTargetGroupId[] m_aTargetGroupIds = new NpcTargetGroupId[ 0 ];
		// モデル・エフェクトの有無 true：表示する
		public bool m_visibleModel = false;
		// ゲージの有無 true：表示する
		public bool m_visibleGauge = false;
		// ネームプレート true：表示する
		public bool m_visibleNamePlate = false;
		// カーソル true：表示する
		public bool m_visibleCursor = false;
		// ロックオンサークル true：表示する
		public bool m_visibleLockon = false;
		// ノックバック処理 true：無視する
		public bool m_ignoreKnockBack = false;
		// シェイプフラグ
		public CharShapeId m_shape = new CharShapeId();

		// 初期化
		public void clear() {
			// m_shape is reset first although it is declared last. Every field is covered, and all
			// visibility and knockback flags end up false, so per their notes a cleared NPC shows
			// no model, gauge, name plate, cursor or lock-on circle.
			m_shape = new CharShapeId();
			m_levelMin = 0;
			m_race = 0;
			m_minimapIcon = 0;
			m_type = e_NpcType.Normal;
			m_appearanceEffectFlg = false;
			m_weight = 0;
			m_speed_walk = 0;
			m_speed_run = 0;
			m_speed_lock = 0;
			m_hateRange = 0;
			m_expBase = 0;
			m_aAbnormalReduce = new double[ 0 ];
			m_aIgnoreAbnormalFlags = new bool[ 0 ];
			m_criticalRate = 0;
			m_blockRate = 0;
			// The stat blocks get fresh t_NpcParameterOne objects rather than being cleared in
			// place, so other holders of the old objects keep their values.
			m_hp = new t_NpcParameterOne();
			m_atk = new t_NpcParameterOne();
			m_atkRange = 0;
			m_def = new t_NpcParameterOne();
			m_attrAtkType = 0;
			m_attrAtk = new t_NpcParameterOne();
			m_attrAtkRange = 0;
			m_attrDef = new t_NpcParameterOne[ 0 ];
			m_dropCountMin = 0;
			m_dropCountMax = 0;
			m_dropCountRate = 0;
			m_dropLevelCorrect = 0;
			m_dropBoxCorrectRate = new t_DropTreasureBoxCorrectRate[ 0 ];
			m_aFixedDropItem = new t_NpcFixedDropItem[ 0 ];
			m_specialLotteryRate = 0;
			m_aFixedSpecialLotteryItem = new t_NpcFixedDropItem[ 0 ];
			m_aMagicEffectId = new MagicEffectId[ 0 ];
			m_aimode = 0;
			m_aUseSkillSet = new t_NpcUseSkillSet[ 0 ];
			m_aTargetGroupIds = new NpcTargetGroupId[ 0 ];
			m_visibleModel = false;
			m_visibleGauge = false;
			m_visibleNamePlate = false;
			m_visibleCursor = false;
			m_visibleLockon = false;
			m_ignoreKnockBack = false;
		}
		
		public byte[] Pack() {
			return MsgPackEncoder.Encode(Boxers.Box_t_NpcSrcDataOne(this));
		}
		public static t_NpcSrcDataOne Unpack(byte[] bin) {
			t_NpcSrcDataOne retclass;

			Boxers.Unbox_t_NpcSrcDataOne( out retclass, MsgPackDecoder.Decode(bin) );
			return retclass;
		}
	}



	/// <summary>
	/// Groups the records of one NPC id in m_aNSDO. The records keep whatever order they were
	/// packed in, because nothing here sorts them by m_levelMin.
	/// </summary>
	public class t_NpcSrcData {
		// NpcId
		public NpcStatusId m_id = new NpcStatusId();
		// NPCソースデータ1レコード
		public t_NpcSrcDataOne[] m_aNSDO = new t_NpcSrcDataOne[ 0 ];

		// 初期化
		public void clear() {
			m_id = new NpcStatusId();
			m_aNSDO = new t_NpcSrcDataOne[ 0 ];
		}
		
		public byte[] Pack() {
			return MsgPackEncoder.Encode(Boxers.Box_t_NpcSrcData(this));
		}
		public static t_NpcSrcData Unpack(byte[] bin) {
			t_NpcSrcData retclass;

			Boxers.Unbox_t_NpcSrcData( out retclass, MsgPackDecoder.Decode(bin) );
			return retclass;
		}
	}



	/// <summary>
	/// Top of the NPC table. m_uMagicNo is packed along with the data, but this class never checks
	/// it.
	/// </summary>
	public class t_NpcSrcDataHeader {
		// マジック番号
		public uint m_uMagicNo = 0;
		// NPCソースデータ
		public t_NpcSrcData[] m_aData = new t_NpcSrcData[ 0 ];

		// 初期化
		public void clear() {
			m_uMagicNo = 0;
			m_aData = new t_NpcSrcData[ 0 ];
		}
		
		public byte[] Pack() {
			return MsgPackEncoder.Encode(Boxers.Box_t_NpcSrcDataHeader(this));
		}
		public static t_NpcSrcDataHeader Unpack(byte[] bin) {
			t_NpcSrcDataHeader retclass;

			Boxers.Unbox_t_NpcSrcDataHeader( out retclass, MsgPackDecoder.Decode(bin) );
			return retclass;
		}
	}


}
