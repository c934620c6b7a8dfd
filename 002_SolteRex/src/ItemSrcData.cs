/*
 * Describes item source data as plain records. Header classes wrap arrays of item, bonus and
 * socket records. A const header groups three lookup tables, each pairing an internal number with
 * an icon or message id. An item record carries its bonus effect ids and its EVO stage entries,
 * and each stage names a target level and a requirement group. Every class follows one pattern:
 * the field initializers give the empty state, clear restores it, and Pack/Unpack round-trip the
 * object through Boxers and MessagePack.
 */
namespace SolteRex
{
	/// <summary>
	/// One bonus entry. num is a byte, so counts run 0 to 255. Per its note, dropLv must be at or
	/// below the item's drop level, and winningRate is in the unit 割.
	/// </summary>
	public class BonusSrcData {
		// ボーナス効果数
		public byte num = 0;
		// ドロップLv：アイテムのドロップレベル以下であること
		public ushort dropLv = 0;
		// 当選確率：割
		public double winningRate = 0;

		// 初期化
		public void clear() {
			// Resets to the same zeros the initializers set, so a cleared instance holds the same
			// values as a new one.
			num = 0;
			dropLv = 0;
			winningRate = 0;
		}
		
		public byte[] Pack() {
			return MsgPackEncoder.Encode(Boxers.Box_BonusSrcData(this));
		}
		public static BonusSrcData Unpack(byte[] bin) {
			BonusSrcData retclass;

			Boxers.Unbox_BonusSrcData( out retclass, MsgPackDecoder.Decode(bin) );
			return retclass;
		}
	}



	/// <summary>
	/// Wraps the bonus records. m_aData starts as an empty array, not null, so a loop over it runs
	/// zero times on a fresh header.
	/// </summary>
	public class t_BonusSrcDataHeader {
		// ボーナス効果ソースデータ
		public BonusSrcData[] m_aData = new BonusSrcData[ 0 ];

		// 初期化
		public void clear() {
			m_aData = new BonusSrcData[ 0 ];
		}
		
		public byte[] Pack() {
			return MsgPackEncoder.Encode(Boxers.Box_t_BonusSrcDataHeader(this));
		}
		public static t_BonusSrcDataHeader Unpack(byte[] bin) {
			t_BonusSrcDataHeader retclass;

			Boxers.Unbox_t_BonusSrcDataHeader( out retclass, MsgPackDecoder.Decode(bin) );
			return retclass;
		}
	}



	/// <summary>
	/// One EVO stage: the effect level to convert to and the requirement group id tied to it. An
	/// item lists these in m_evoStages.
	/// </summary>
	public class EvoStageData {
		// 変換先効果レベル
		public EvoLevel level = new EvoLevel();
		// 条件グループ
		public EvoRequirementGroupId requirementId = new EvoRequirementGroupId();

		// 初期化
		public void clear() {
			level = new EvoLevel();
			requirementId = new EvoRequirementGroupId();
		}
		
		public byte[] Pack() {
			return MsgPackEncoder.Encode(Boxers.Box_EvoStageData(this));
		}
		public static EvoStageData Unpack(byte[] bin) {
			EvoStageData retclass;

			Boxers.Unbox_EvoStageData( out retclass, MsgPackDecoder.Decode(bin) );
			return retclass;
		}
	}



	/// <summary>
	/// Full source record of one item. Value fields start at zero, id fields start as fresh default
	/// objects, and m_globalCategory defaults to Equipment. Per their notes, m_sell and
	/// m_maxDrawingLotsCount are percentages, while m_amount holds a ulong sale value. m_attrDef
	/// and m_aBonus are arrays whose length is not fixed here.
	/// </summary>
	public class t_ItemSrcData {
		// グローバルカテゴリ
		public ItemGlobalCategory m_globalCategory = ItemGlobalCategory.Equipment;
		// アイテムID 管理番号から文字列に置き換える
		public ItemSrcId m_id = new ItemSrcId();
		// アイコンID
		public uint m_iconId = 0;
		// 最大積み上げ数
		public short m_maxStackCount = 0;
		// 売却価格（パーセントで記載）
		public uint m_sell = 0;
		// 装備カテゴリ
		public ushort m_category = 0;
		// 武器種別
		public byte m_weaponType = 0;
		// 熟練度
		public byte m_mastery = 0;
		// スキルID
		public SkillId m_skillId = new SkillId();
		// 使用する装備モデル
		public uint m_modelId = 0;
		// カラーID
		public uint m_color = 0;
		// 攻撃ID
		public CombinationAttackId m_attackid = new CombinationAttackId();
		// 攻撃種別セットID
		public AttackSetTypeId m_attackSetTypeId = new AttackSetTypeId();
		// 物理攻撃力最大
		public double m_atkMax = 0;
		// 物理攻撃力最小
		public double m_atkMin = 0;
		// クリティカル補正
		public double m_critical = 0;
		// 物理防御力
		public double m_def = 0;
		// ブロック補正
		public double m_blockRate = 0;
		// ブロックダメージ軽減
		public double m_blockDamageReduce = 0;
		// 属性ダメージタイプ
		public byte m_attrAtkType = 0;
		// 属性攻撃力最大
		public double m_attrAtkMax = 0;
		// 属性攻撃力最小
		public double m_attrAtkMin = 0;
		// 属性防御力
		public double[] m_attrDef = new double[ 0 ];
		// ボーナス効果
		public BonusEffectId[] m_aBonus = new BonusEffectId[ 0 ];
		// 重量
		public double m_weight = 0;
		// 装備コスト
		public ushort m_cost = 0;
		// 制約レベル
		public ushort m_constraintLv = 0;
		// 売却価値
		public ulong m_amount = 0;
		// 最大抽選個数（パーセントで記載）
		public uint m_maxDrawingLotsCount = 0;
		// EVO進化ステージデータ
		public EvoStageData[] m_evoStages = new EvoStageData[ 0 ];

		// 初期化
		public void clear() {
			// clear mirrors every initializer, Equipment included. A field added to the class
			// needs a matching line here, or clear will leave that field's old value in place.
			m_globalCategory = ItemGlobalCategory.Equipment;
			m_id = new ItemSrcId();
			m_iconId = 0;
			m_maxStackCount = 0;
			m_sell = 0;
			m_category = 0;
			m_weaponType = 0;
			m_mastery = 0;
			m_skillId = new SkillId();
			m_modelId = 0;
			m_color = 0;
			m_attackid = new CombinationAttackId();
			m_attackSetTypeId = new AttackSetTypeId();
			m_atkMax = 0;
			m_atkMin = 0;
			m_critical = 0;
			m_def = 0;
			m_blockRate = 0;
			m_blockDamageReduce = 0;
			m_attrAtkType = 0;
			m_attrAtkMax = 0;
			m_attrAtkMin = 0;
			m_attrDef = new double[ 0 ];
			m_weight = 0;
			m_cost = 0;
			m_constraintLv = 0;
			// m_aBonus is reset away from its declaration order. Order does not matter here,
			// because each assignment stands alone.
			m_aBonus = new BonusEffectId[ 0 ];
			m_amount = 0;
			m_maxDrawingLotsCount = 0;
			m_evoStages = new EvoStageData[0];
		}
		
		/// <summary>
		/// Unpack(Pack()) only gives back an equal record while Box_t_ItemSrcData and
		/// Unbox_t_ItemSrcData handle the same fields, so a field change needs both updated.
		/// </summary>
		public byte[] Pack() {
			return MsgPackEncoder.Encode(Boxers.Box_t_ItemSrcData(this));
		}
		public static t_ItemSrcData Unpack(byte[] bin) {
			t_ItemSrcData retclass;

			Boxers.Unbox_t_ItemSrcData( out retclass, MsgPackDecoder.Decode(bin) );
			return retclass;
		}
	}



	/// <summary>
	/// Wraps the whole item table so that one Pack or Unpack call handles it as a single encoded
	/// value.
	/// </summary>
	public class t_ItemSrcDataHeader {
		// アイテムソースデータ
		public t_ItemSrcData[] m_aISD = new t_ItemSrcData[ 0 ];

		// 初期化
		public void clear() {
			m_aISD = new t_ItemSrcData[ 0 ];
		}
		
		public byte[] Pack() {
			return MsgPackEncoder.Encode(Boxers.Box_t_ItemSrcDataHeader(this));
		}
		public static t_ItemSrcDataHeader Unpack(byte[] bin) {
			t_ItemSrcDataHeader retclass;

			Boxers.Unbox_t_ItemSrcDataHeader( out retclass, MsgPackDecoder.Decode(bin) );
			return retclass;
		}
	}



	/// <summary>
	/// Maps an attribute kind byte to its icon id.
	/// </summary>
	public class t_ItemConstAttributeKindSrcData {
		// 属性種類
		public byte m_attributeKind = 0;
		// 属性種類アイコンID
		public uint m_attributeKindIconId = 0;

		// 初期化
		public void clear() {
			m_attributeKind = 0;
			m_attributeKindIconId = 0;
		}
		
		public byte[] Pack() {
			return MsgPackEncoder.Encode(Boxers.Box_t_ItemConstAttributeKindSrcData(this));
		}
		public static t_ItemConstAttributeKindSrcData Unpack(byte[] bin) {
			t_ItemConstAttributeKindSrcData retclass;

			Boxers.Unbox_t_ItemConstAttributeKindSrcData( out retclass, MsgPackDecoder.Decode(bin) );
			return retclass;
		}
	}



	/// <summary>
	/// Maps the internal ushort category number, the same width as t_ItemSrcData.m_category, to the
	/// message id of its name.
	/// </summary>
	public class t_ItemConstCategorySrcData {
		// 装備カテゴリ：内部用数値
		public ushort m_category = 0;
		// 装備カテゴリ名メッセージID
		public MessageDataId m_categoryNameId = new MessageDataId();

		// 初期化
		public void clear() {
			m_category = 0;
			m_categoryNameId = new MessageDataId();
		}
		
		public byte[] Pack() {
			return MsgPackEncoder.Encode(Boxers.Box_t_ItemConstCategorySrcData(this));
		}
		public static t_ItemConstCategorySrcData Unpack(byte[] bin) {
			t_ItemConstCategorySrcData retclass;

			Boxers.Unbox_t_ItemConstCategorySrcData( out retclass, MsgPackDecoder.Decode(bin) );
			return retclass;
		}
	}



	/// <summary>
	/// Maps the internal mastery byte, the same width as t_ItemSrcData.m_mastery, to the message id
	/// of its name.
	/// </summary>
	public class t_ItemConstMasterySrcData {
		// 熟練度：内部用数値
		public byte m_mastery = 0;
		// 熟練度名メッセージID
		public MessageDataId m_masteryNameId = new MessageDataId();

		// 初期化
		public void clear() {
			m_mastery = 0;
			m_masteryNameId = new MessageDataId();
		}
		
		public byte[] Pack() {
			return MsgPackEncoder.Encode(Boxers.Box_t_ItemConstMasterySrcData(this));
		}
		public static t_ItemConstMasterySrcData Unpack(byte[] bin) {
			t_ItemConstMasterySrcData retclass;

			Boxers.Unbox_t_ItemConstMasterySrcData( out retclass, MsgPackDecoder.Decode(bin) );
			return retclass;
		}
	}



	/// <summary>
	/// Groups the three lookup tables. Each array is independent and may differ in length from the
	/// others, and clear replaces all three together.
	/// </summary>
	public class t_ItemConstSrcDataHeader {
		// 属性種類数
		public t_ItemConstAttributeKindSrcData[] m_aAttrData = new t_ItemConstAttributeKindSrcData[ 0 ];
		// アイテムカテゴリ数
		public t_ItemConstCategorySrcData[] m_aCategoryData = new t_ItemConstCategorySrcData[ 0 ];
		// アイテム熟練度数
		public t_ItemConstMasterySrcData[] m_aMasteryData = new t_ItemConstMasterySrcData[ 0 ];

		// 初期化
		public void clear() {
			m_aAttrData = new t_ItemConstAttributeKindSrcData[ 0 ];
			m_aCategoryData = new t_ItemConstCategorySrcData[ 0 ];
			m_aMasteryData = new t_ItemConstMasterySrcData[ 0 ];
		}
		
		public byte[] Pack() {
			return MsgPackEncoder.Encode(Boxers.Box_t_ItemConstSrcDataHeader(this));
		}
		public static t_ItemConstSrcDataHeader Unpack(byte[] bin) {
			t_ItemConstSrcDataHeader retclass;

			Boxers.Unbox_t_ItemConstSrcDataHeader( out retclass, MsgPackDecoder.Decode(bin) );
			return retclass;
		}
	}



	// ソケット
	public class t_SocketSrcDataOne {
		/// <summary>
		/// A byte, so values run 0 to 255. Per their notes, m_socketLottery below is a percentage,
		/// and m_dropLevelMin and m_dropLevelMax bound a drop level range.
		/// </summary>
		public byte m_lv = 0;
		// ソケット抽選％
		public double m_socketLottery = 0;
		// ドロップ個数Lv下限
		public ushort m_dropLevelMin = 0;
		// ドロップ個数Lv上限
		public ushort m_dropLevelMax = 0;

		// 初期化
		public void clear() {
			m_lv = 0;
			m_socketLottery = 0;
			m_dropLevelMin = 0;
			m_dropLevelMax = 0;
		}
		
		public byte[] Pack() {
			return MsgPackEncoder.Encode(Boxers.Box_t_SocketSrcDataOne(this));
		}
		public static t_SocketSrcDataOne Unpack(byte[] bin) {
			t_SocketSrcDataOne retclass;

			Boxers.Unbox_t_SocketSrcDataOne( out retclass, MsgPackDecoder.Decode(bin) );
			return retclass;
		}
	}



	/// <summary>
	/// Wraps the socket entries in one array that starts empty, not null.
	/// </summary>
	public class t_SocketSrcDataHeader {
		public t_SocketSrcDataOne[] m_aData = new t_SocketSrcDataOne[ 0 ];

		// 初期化
		public void clear() {
			m_aData = new t_SocketSrcDataOne[ 0 ];
		}
		
		public byte[] Pack() {
			return MsgPackEncoder.Encode(Boxers.Box_t_SocketSrcDataHeader(this));
		}
		public static t_SocketSrcDataHeader Unpack(byte[] bin) {
			t_SocketSrcDataHeader retclass;

			Boxers.Unbox_t_SocketSrcDataHeader( out retclass, MsgPackDecoder.Decode(bin) );
			return retclass;
		}
	}



	/// <summary>
	/// Values for one socket level. sellPrice is in AP as a uint. Per its note, expCoefficient
	/// multiplies the exp from an unmodified NPC, so for example a coefficient of 1.5 turns 200 exp
	/// into 300.
	/// </summary>
	public class SocketRate {
		// ソケットレベル
		public byte level = 0;
		// 売却価値(AP)
		public uint sellPrice = 0;
		// 経験値係数：補正のないNPCを倒した際の経験値に掛ける
		public double expCoefficient = 0;

		// 初期化
		public void clear() {
			level = 0;
			sellPrice = 0;
			expCoefficient = 0;
		}
		
		public byte[] Pack() {
			return MsgPackEncoder.Encode(Boxers.Box_SocketRate(this));
		}
		public static SocketRate Unpack(byte[] bin) {
			SocketRate retclass;

			Boxers.Unbox_SocketRate( out retclass, MsgPackDecoder.Decode(bin) );
			return retclass;
		}
	}



	/// <summary>
	/// Nothing here looks rows up by level, and nothing ties an index in rates to a level value, so
	/// callers must search the rows themselves.
	/// </summary>
	public class SocketRateTable {
		public SocketRate[] rates = new SocketRate[ 0 ];

		// 初期化
		public void clear() {
			rates = new SocketRate[ 0 ];
		}
		
		public byte[] Pack() {
			return MsgPackEncoder.Encode(Boxers.Box_SocketRateTable(this));
		}
		public static SocketRateTable Unpack(byte[] bin) {
			SocketRateTable retclass;

			Boxers.Unbox_SocketRateTable( out retclass, MsgPackDecoder.Decode(bin) );
			return retclass;
		}
	}


}
