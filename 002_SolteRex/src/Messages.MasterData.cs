// Master-data records (t_*). Fields are in wire order: the order of each type's Box/Unbox
// (Boxers.GuideData.cs, Boxers.GuideDataList.cs, Boxers.EffectData.cs, Boxers.StatusTables.cs, Boxers.SkillSrcData.cs, Boxers.SkillTree.cs, Boxers.MapObjects.cs, Boxers.MapPoints.cs, Boxers.MissionMessageSound.cs, Boxers.WindowAndQuestData.cs).
namespace SolteRex
{
	public class t_AllocatableRectObject
	{
		public ushort m_x;
		public ushort m_y;
		public ushort m_h;
		public ushort m_v;

		/// <summary>
		/// clear resets the four coordinates on this same instance, so any record that holds this
		/// rectangle sees the zeros too. Contrast the owning records, whose clear methods attach a
		/// brand-new rectangle instead.
		/// </summary>
		public void clear() { m_x = 0; m_y = 0; m_h = 0; m_v = 0; }
		/// <summary>
		/// Pack has no logic of its own. Boxers.Box_t_AllocatableRectObject turns the record into
		/// an intermediate value and MsgPackEncoder turns that into bytes, so the byte layout is
		/// decided by that Box method and the encoder. Every class below uses the same two-step
		/// pattern.
		/// </summary>
		public byte[] Pack() { return MsgPackEncoder.Encode(Boxers.Box_t_AllocatableRectObject(this)); }
		/// <summary>
		/// Unpack reverses Pack: it decodes the bytes, then lets Unbox fill a fresh local through
		/// its out parameter. C# requires Unbox to assign self on every normal return, so this
		/// method cannot hand back an unassigned variable; what Unbox assigns, null included, is up
		/// to Unbox.
		/// </summary>
		public static t_AllocatableRectObject Unpack(byte[] bin) { t_AllocatableRectObject self; Boxers.Unbox_t_AllocatableRectObject(out self, MsgPackDecoder.Decode(bin)); return self; }
	}

	/// <summary>
	/// Holds two float coordinates, the same shape as t_BlowPoint. The two are still distinct types
	/// with their own Box and Unbox methods, so neither can be passed where the other is expected
	/// without copying the fields.
	/// </summary>
	public class t_BackStagePoint
	{
		public float m_x;
		public float m_y;

		public void clear() { m_x = 0; m_y = 0; }
		public byte[] Pack() { return MsgPackEncoder.Encode(Boxers.Box_t_BackStagePoint(this)); }
		public static t_BackStagePoint Unpack(byte[] bin) { t_BackStagePoint self; Boxers.Unbox_t_BackStagePoint(out self, MsgPackDecoder.Decode(bin)); return self; }
	}

	/// <summary>
	/// A barricade placement as listed in t_ServerPlaceData.m_aBarricade: a float position, three
	/// signed angles, a model id, occur ids and a rectangle of 16-bit coordinates.
	/// </summary>
	public class t_Barricade
	{
		/// <summary>
		/// t_NpcGenerator and t_OccurGrid also carry m_bForcedStartup, m_occuredId and m_aOccurId
		/// with the same names and types. In t_OccurGrid they come in a different order, so the
		/// shared-looking fields do not sit at the same wire positions across these types.
		/// </summary>
		public bool m_bForcedStartup;
		public uint m_id;
		public float m_x;
		public float m_y;
		public float m_z;
		/// <summary>
		/// Each angle is a signed 16-bit value, so it lies in -32768..32767. An int assigned here
		/// needs an explicit cast, and an unchecked cast of 40000, for example, wraps to -25536.
		/// </summary>
		public short m_angleX;
		public short m_angleY;
		public short m_angleZ;
		public uint m_modelId;
		public uint m_occuredId;
		/// <summary>
		/// Starts as an empty array rather than null, so a newly built or cleared barricade can be
		/// looped over or have Length read (0) without a null check.
		/// </summary>
		public uint[] m_aOccurId = new uint[0];
		/// <summary>
		/// Each barricade gets its own rectangle instance at construction. Two barricades share one
		/// only if a caller assigns the same object to both.
		/// </summary>
		public t_AllocatableRectObject m_tRect = new t_AllocatableRectObject();

		/// <summary>
		/// clear swaps in a new array and a new rectangle rather than emptying the old ones. Any
		/// other holder of the previous m_aOccurId or m_tRect keeps the old contents after this
		/// call.
		/// </summary>
		public void clear() { m_bForcedStartup = false; m_id = 0; m_x = 0; m_y = 0; m_z = 0; m_angleX = 0; m_angleY = 0; m_angleZ = 0; m_modelId = 0; m_occuredId = 0; m_aOccurId = new uint[0]; m_tRect = new t_AllocatableRectObject(); }
		public byte[] Pack() { return MsgPackEncoder.Encode(Boxers.Box_t_Barricade(this)); }
		public static t_Barricade Unpack(byte[] bin) { t_Barricade self; Boxers.Unbox_t_Barricade(out self, MsgPackDecoder.Decode(bin)); return self; }
	}

	/// <summary>
	/// Wraps a single array of per-class coefficient rows. clear drops the whole array by replacing
	/// the reference, leaving the old rows untouched for anyone still holding them.
	/// </summary>
	public class t_BattlePowerTableHeader
	{
		public t_BattlePowerTableOne[] m_aData = new t_BattlePowerTableOne[0];

		public void clear() { m_aData = new t_BattlePowerTableOne[0]; }
		public byte[] Pack() { return MsgPackEncoder.Encode(Boxers.Box_t_BattlePowerTableHeader(this)); }
		public static t_BattlePowerTableHeader Unpack(byte[] bin) { t_BattlePowerTableHeader self; Boxers.Unbox_t_BattlePowerTableHeader(out self, MsgPackDecoder.Decode(bin)); return self; }
	}

	public class t_BattlePowerTableOne
	{
		/// <summary>
		/// clear stores (e_Class)0, which C# allows whether or not the enum names a member with
		/// value zero. A cleared row can therefore hold a class value that matches none of the
		/// named cases.
		/// </summary>
		public e_Class m_classType;
		/// <summary>
		/// Five double coefficients per class row. clear sets each to 0.0, so a cleared row
		/// multiplies anything it is applied to down to zero.
		/// </summary>
		public double m_atkK;
		public double m_attrAtkK;
		public double m_hpK;
		public double m_mpK;
		public double m_weightK;

		public void clear() { m_classType = (e_Class)0; m_atkK = 0; m_attrAtkK = 0; m_hpK = 0; m_mpK = 0; m_weightK = 0; }
		public byte[] Pack() { return MsgPackEncoder.Encode(Boxers.Box_t_BattlePowerTableOne(this)); }
		public static t_BattlePowerTableOne Unpack(byte[] bin) { t_BattlePowerTableOne self; Boxers.Unbox_t_BattlePowerTableOne(out self, MsgPackDecoder.Decode(bin)); return self; }
	}

	public class t_BlowPoint
	{
		public float m_x;
		public float m_y;

		public void clear() { m_x = 0; m_y = 0; }
		public byte[] Pack() { return MsgPackEncoder.Encode(Boxers.Box_t_BlowPoint(this)); }
		public static t_BlowPoint Unpack(byte[] bin) { t_BlowPoint self; Boxers.Unbox_t_BlowPoint(out self, MsgPackDecoder.Decode(bin)); return self; }
	}

	/// <summary>
	/// Holds one array of per-class rows. The elements use an sbyte class code rather than the
	/// e_Class enum used by t_BattlePowerTableOne.
	/// </summary>
	public class t_ClassStatusSrcDataHeader
	{
		public t_ClassStatusSrcDataOne[] m_aData = new t_ClassStatusSrcDataOne[0];

		public void clear() { m_aData = new t_ClassStatusSrcDataOne[0]; }
		public byte[] Pack() { return MsgPackEncoder.Encode(Boxers.Box_t_ClassStatusSrcDataHeader(this)); }
		public static t_ClassStatusSrcDataHeader Unpack(byte[] bin) { t_ClassStatusSrcDataHeader self; Boxers.Unbox_t_ClassStatusSrcDataHeader(out self, MsgPackDecoder.Decode(bin)); return self; }
	}

	public class t_ClassStatusSrcDataOne
	{
		/// <summary>
		/// Signed byte, range -128..127. Comparing it with an e_Class value needs an explicit cast,
		/// because C# converts enums implicitly only from the literal 0.
		/// </summary>
		public sbyte m_classType;
		public double m_criticalBonus;

		public void clear() { m_classType = 0; m_criticalBonus = 0; }
		public byte[] Pack() { return MsgPackEncoder.Encode(Boxers.Box_t_ClassStatusSrcDataOne(this)); }
		public static t_ClassStatusSrcDataOne Unpack(byte[] bin) { t_ClassStatusSrcDataOne self; Boxers.Unbox_t_ClassStatusSrcDataOne(out self, MsgPackDecoder.Decode(bin)); return self; }
	}

	/// <summary>
	/// A combination attack: an id, three stat coefficients and an ordered list of SkillId values.
	/// </summary>
	public class t_CombinationAttack
	{
		public CombinationAttackId m_mId = new CombinationAttackId();
		public double m_str_k;
		public double m_dex_k;
		public double m_int_k;
		/// <summary>
		/// Empty by default, so a combination with zero skills can be represented. clear restores
		/// that state with a new empty array.
		/// </summary>
		public SkillId[] m_aCombination = new SkillId[0];

		public void clear() { m_mId = new CombinationAttackId(); m_str_k = 0; m_dex_k = 0; m_int_k = 0; m_aCombination = new SkillId[0]; }
		public byte[] Pack() { return MsgPackEncoder.Encode(Boxers.Box_t_CombinationAttack(this)); }
		public static t_CombinationAttack Unpack(byte[] bin) { t_CombinationAttack self; Boxers.Unbox_t_CombinationAttack(out self, MsgPackDecoder.Decode(bin)); return self; }
	}

	/// <summary>
	/// Pairs the array of combination attacks with a single t_CombinationSet. There is one set for
	/// the whole table, not one per entry.
	/// </summary>
	public class t_CombinationAttackHeader
	{
		public t_CombinationAttack[] m_aData = new t_CombinationAttack[0];
		public t_CombinationSet m_combinationSet = new t_CombinationSet();

		public void clear() { m_aData = new t_CombinationAttack[0]; m_combinationSet = new t_CombinationSet(); }
		public byte[] Pack() { return MsgPackEncoder.Encode(Boxers.Box_t_CombinationAttackHeader(this)); }
		public static t_CombinationAttackHeader Unpack(byte[] bin) { t_CombinationAttackHeader self; Boxers.Unbox_t_CombinationAttackHeader(out self, MsgPackDecoder.Decode(bin)); return self; }
	}

	/// <summary>
	/// Two AttackSetTypeId fields and five weapon-specific CombinationAttackId fields. Unlike most
	/// records here, the field names carry no m_ prefix.
	/// </summary>
	public class t_CombinationSet
	{
		public AttackSetTypeId right = new AttackSetTypeId();
		public AttackSetTypeId left = new AttackSetTypeId();
		public CombinationAttackId swordCombinationAttackId = new CombinationAttackId();
		public CombinationAttackId axeCombinationAttackId = new CombinationAttackId();
		public CombinationAttackId maceCombinationAttackId = new CombinationAttackId();
		public CombinationAttackId daggerCombinationAttackId = new CombinationAttackId();
		public CombinationAttackId wandCombinationAttackId = new CombinationAttackId();

		/// <summary>
		/// clear rebuilds all seven id objects, so none of them is null afterwards. References
		/// taken to the old id objects before the call still point at the old values.
		/// </summary>
		public void clear() { right = new AttackSetTypeId(); left = new AttackSetTypeId(); swordCombinationAttackId = new CombinationAttackId(); axeCombinationAttackId = new CombinationAttackId(); maceCombinationAttackId = new CombinationAttackId(); daggerCombinationAttackId = new CombinationAttackId(); wandCombinationAttackId = new CombinationAttackId(); }
		public byte[] Pack() { return MsgPackEncoder.Encode(Boxers.Box_t_CombinationSet(this)); }
		public static t_CombinationSet Unpack(byte[] bin) { t_CombinationSet self; Boxers.Unbox_t_CombinationSet(out self, MsgPackDecoder.Decode(bin)); return self; }
	}

	/// <summary>
	/// Holds one array of cost rows keyed by CharacterLevel. clear replaces the array and does not
	/// touch the rows themselves.
	/// </summary>
	public class t_CostTableHeader
	{
		public t_CostTableOne[] m_aData = new t_CostTableOne[0];

		public void clear() { m_aData = new t_CostTableOne[0]; }
		public byte[] Pack() { return MsgPackEncoder.Encode(Boxers.Box_t_CostTableHeader(this)); }
		public static t_CostTableHeader Unpack(byte[] bin) { t_CostTableHeader self; Boxers.Unbox_t_CostTableHeader(out self, MsgPackDecoder.Decode(bin)); return self; }
	}

	public class t_CostTableOne
	{
		/// <summary>
		/// CharacterLevel is an object field, created at construction and recreated by clear.
		/// t_ExpTableOne and t_PlayerStatusTableOne key their rows the same way.
		/// </summary>
		public CharacterLevel m_lv = new CharacterLevel();
		/// <summary>
		/// Both values are unsigned 32-bit, so they run from 0 to 4294967295 and cannot represent a
		/// negative cost.
		/// </summary>
		public uint m_equipCost;
		public uint m_stamina;

		public void clear() { m_lv = new CharacterLevel(); m_equipCost = 0; m_stamina = 0; }
		public byte[] Pack() { return MsgPackEncoder.Encode(Boxers.Box_t_CostTableOne(this)); }
		public static t_CostTableOne Unpack(byte[] bin) { t_CostTableOne self; Boxers.Unbox_t_CostTableOne(out self, MsgPackDecoder.Decode(bin)); return self; }
	}

	/// <summary>
	/// Has the same pair of RewardId fields as t_MissionSrcDataOne, keyed by a DungeonId instead of
	/// a MapDataId. The key types differ, so rows of the two classes cannot be mixed in one array.
	/// </summary>
	public class t_DungeonMissionSrcDataOne
	{
		public DungeonId m_id = new DungeonId();
		public RewardId m_mRewardId = new RewardId();
		/// <summary>
		/// A second RewardId next to m_mRewardId. Both start as new instances, so neither is null
		/// after construction or clear.
		/// </summary>
		public RewardId m_mRewardIdRepeat = new RewardId();

		public void clear() { m_id = new DungeonId(); m_mRewardId = new RewardId(); m_mRewardIdRepeat = new RewardId(); }
		public byte[] Pack() { return MsgPackEncoder.Encode(Boxers.Box_t_DungeonMissionSrcDataOne(this)); }
		public static t_DungeonMissionSrcDataOne Unpack(byte[] bin) { t_DungeonMissionSrcDataOne self; Boxers.Unbox_t_DungeonMissionSrcDataOne(out self, MsgPackDecoder.Decode(bin)); return self; }
	}

	/// <summary>
	/// An unsigned header value followed by the entry array. Nothing in this class reads m_magicNo;
	/// clear just resets it to 0. t_ModelEffectHeader and t_ParticleEffectHeader have the same
	/// shape.
	/// </summary>
	public class t_EffectAttributeHeader
	{
		public uint m_magicNo;
		public t_EffectAttribute[] m_aEffectAttribute = new t_EffectAttribute[0];

		public void clear() { m_magicNo = 0; m_aEffectAttribute = new t_EffectAttribute[0]; }
		public byte[] Pack() { return MsgPackEncoder.Encode(Boxers.Box_t_EffectAttributeHeader(this)); }
		public static t_EffectAttributeHeader Unpack(byte[] bin) { t_EffectAttributeHeader self; Boxers.Unbox_t_EffectAttributeHeader(out self, MsgPackDecoder.Decode(bin)); return self; }
	}

	public class t_ExpTableHeader
	{
		/// <summary>
		/// Same role as m_magicNo in the effect headers, under a different field name. Code that
		/// reads one header's field by name will not find the other's.
		/// </summary>
		public uint m_uMagicNo;
		public t_ExpTableOne[] m_aData = new t_ExpTableOne[0];

		public void clear() { m_uMagicNo = 0; m_aData = new t_ExpTableOne[0]; }
		public byte[] Pack() { return MsgPackEncoder.Encode(Boxers.Box_t_ExpTableHeader(this)); }
		public static t_ExpTableHeader Unpack(byte[] bin) { t_ExpTableHeader self; Boxers.Unbox_t_ExpTableHeader(out self, MsgPackDecoder.Decode(bin)); return self; }
	}

	/// <summary>
	/// One experience row: a CharacterLevel key and an unsigned 32-bit amount, 0..4294967295.
	/// </summary>
	public class t_ExpTableOne
	{
		public CharacterLevel m_lv = new CharacterLevel();
		public uint m_exp;

		public void clear() { m_lv = new CharacterLevel(); m_exp = 0; }
		public byte[] Pack() { return MsgPackEncoder.Encode(Boxers.Box_t_ExpTableOne(this)); }
		public static t_ExpTableOne Unpack(byte[] bin) { t_ExpTableOne self; Boxers.Unbox_t_ExpTableOne(out self, MsgPackDecoder.Decode(bin)); return self; }
	}

	/// <summary>
	/// Three signed int values. t_GuideDataList carries them as an array named data, again without
	/// the m_ prefix.
	/// </summary>
	public class t_GuideData
	{
		public int kind;
		public int priority;
		public int group;

		public void clear() { kind = 0; priority = 0; group = 0; }
		public byte[] Pack() { return MsgPackEncoder.Encode(Boxers.Box_t_GuideData(this)); }
		public static t_GuideData Unpack(byte[] bin) { t_GuideData self; Boxers.Unbox_t_GuideData(out self, MsgPackDecoder.Decode(bin)); return self; }
	}

	public class t_GuideDataList
	{
		public t_GuideData[] data = new t_GuideData[0];

		public void clear() { data = new t_GuideData[0]; }
		public byte[] Pack() { return MsgPackEncoder.Encode(Boxers.Box_t_GuideDataList(this)); }
		public static t_GuideDataList Unpack(byte[] bin) { t_GuideDataList self; Boxers.Unbox_t_GuideDataList(out self, MsgPackDecoder.Decode(bin)); return self; }
	}

	/// <summary>
	/// Used as m_linkSkillData by both t_SkillHitData and t_SkillHitDataCli, so a change to its
	/// fields or to its Box and Unbox affects both hit records.
	/// </summary>
	public class t_LinkSkillData
	{
		public SkillId m_mSkillLinkId = new SkillId();
		public e_LinkSkillPointType m_linkSkillPointType;
		public e_LinkSkillTrigger m_linkSkillTrigger;

		/// <summary>
		/// The two enum fields are reset through casts of 0, so their cleared value is the enum's
		/// zero value whether or not it has a name.
		/// </summary>
		public void clear() { m_mSkillLinkId = new SkillId(); m_linkSkillPointType = (e_LinkSkillPointType)0; m_linkSkillTrigger = (e_LinkSkillTrigger)0; }
		public byte[] Pack() { return MsgPackEncoder.Encode(Boxers.Box_t_LinkSkillData(this)); }
		public static t_LinkSkillData Unpack(byte[] bin) { t_LinkSkillData self; Boxers.Unbox_t_LinkSkillData(out self, MsgPackDecoder.Decode(bin)); return self; }
	}

	/// <summary>
	/// One locale's text: a locale string and its sheets. The full hierarchy has four levels:
	/// t_MessageDataHeader holds t_MessageData per locale, each holds t_MessageDataSheet per sheet
	/// name, and each sheet holds t_MessageDataOne entries mapping a MessageDataId to a string.
	/// </summary>
	public class t_MessageData
	{
		/// <summary>
		/// Defaults to a non-null string, so reading m_locale right after construction or clear
		/// never meets null.
		/// </summary>
		public string m_locale = "";
		public t_MessageDataSheet[] m_aSheet = new t_MessageDataSheet[0];

		public void clear() { m_locale = ""; m_aSheet = new t_MessageDataSheet[0]; }
		public byte[] Pack() { return MsgPackEncoder.Encode(Boxers.Box_t_MessageData(this)); }
		public static t_MessageData Unpack(byte[] bin) { t_MessageData self; Boxers.Unbox_t_MessageData(out self, MsgPackDecoder.Decode(bin)); return self; }
	}

	public class t_MessageDataHeader
	{
		public t_MessageData[] m_aData = new t_MessageData[0];

		public void clear() { m_aData = new t_MessageData[0]; }
		public byte[] Pack() { return MsgPackEncoder.Encode(Boxers.Box_t_MessageDataHeader(this)); }
		public static t_MessageDataHeader Unpack(byte[] bin) { t_MessageDataHeader self; Boxers.Unbox_t_MessageDataHeader(out self, MsgPackDecoder.Decode(bin)); return self; }
	}

	public class t_MessageDataOne
	{
		public MessageDataId m_id = new MessageDataId();
		/// <summary>
		/// The text for one MessageDataId. Like m_locale, it starts non-null and clear resets it to
		/// a non-null value.
		/// </summary>
		public string m_value = "";

		public void clear() { m_id = new MessageDataId(); m_value = ""; }
		public byte[] Pack() { return MsgPackEncoder.Encode(Boxers.Box_t_MessageDataOne(this)); }
		public static t_MessageDataOne Unpack(byte[] bin) { t_MessageDataOne self; Boxers.Unbox_t_MessageDataOne(out self, MsgPackDecoder.Decode(bin)); return self; }
	}

	public class t_MessageDataSheet
	{
		public MessageDataSheetName m_type = new MessageDataSheetName();
		/// <summary>
		/// Entry list for one sheet. Nothing in this class prevents two entries from having equal
		/// m_id values.
		/// </summary>
		public t_MessageDataOne[] m_aContents = new t_MessageDataOne[0];

		public void clear() { m_type = new MessageDataSheetName(); m_aContents = new t_MessageDataOne[0]; }
		public byte[] Pack() { return MsgPackEncoder.Encode(Boxers.Box_t_MessageDataSheet(this)); }
		public static t_MessageDataSheet Unpack(byte[] bin) { t_MessageDataSheet self; Boxers.Unbox_t_MessageDataSheet(out self, MsgPackDecoder.Decode(bin)); return self; }
	}

	/// <summary>
	/// Three independent arrays: map missions, dungeon missions and wave-dungeon missions. clear
	/// replaces all three at once.
	/// </summary>
	public class t_MissionSrcDataHeader
	{
		public t_MissionSrcDataOne[] m_aMission = new t_MissionSrcDataOne[0];
		public t_DungeonMissionSrcDataOne[] m_aDungeonMission = new t_DungeonMissionSrcDataOne[0];
		public t_WaveDungeonMissionSrcDataOne[] m_aWaveDungeonMissions = new t_WaveDungeonMissionSrcDataOne[0];

		public void clear() { m_aMission = new t_MissionSrcDataOne[0]; m_aDungeonMission = new t_DungeonMissionSrcDataOne[0]; m_aWaveDungeonMissions = new t_WaveDungeonMissionSrcDataOne[0]; }
		public byte[] Pack() { return MsgPackEncoder.Encode(Boxers.Box_t_MissionSrcDataHeader(this)); }
		public static t_MissionSrcDataHeader Unpack(byte[] bin) { t_MissionSrcDataHeader self; Boxers.Unbox_t_MissionSrcDataHeader(out self, MsgPackDecoder.Decode(bin)); return self; }
	}

	public class t_MissionSrcDataOne
	{
		/// <summary>
		/// Keyed by MapDataId, the same type as t_ServerData.m_mapDataId, so both fields can hold
		/// the same kind of value.
		/// </summary>
		public MapDataId m_id = new MapDataId();
		public RewardId m_mRewardId = new RewardId();
		public RewardId m_mRewardIdRepeat = new RewardId();

		public void clear() { m_id = new MapDataId(); m_mRewardId = new RewardId(); m_mRewardIdRepeat = new RewardId(); }
		public byte[] Pack() { return MsgPackEncoder.Encode(Boxers.Box_t_MissionSrcDataOne(this)); }
		public static t_MissionSrcDataOne Unpack(byte[] bin) { t_MissionSrcDataOne self; Boxers.Unbox_t_MissionSrcDataOne(out self, MsgPackDecoder.Decode(bin)); return self; }
	}

	public class t_ModelEffectHeader
	{
		public uint m_magicNo;
		public t_ModelEffect[] m_aModelEffect = new t_ModelEffect[0];

		public void clear() { m_magicNo = 0; m_aModelEffect = new t_ModelEffect[0]; }
		public byte[] Pack() { return MsgPackEncoder.Encode(Boxers.Box_t_ModelEffectHeader(this)); }
		public static t_ModelEffectHeader Unpack(byte[] bin) { t_ModelEffectHeader self; Boxers.Unbox_t_ModelEffectHeader(out self, MsgPackDecoder.Decode(bin)); return self; }
	}

	/// <summary>
	/// An NPC spawn rule stored per place in t_ServerPlaceData.m_aNpcGenerator. Most timing and
	/// level settings come as Min/Max pairs.
	/// </summary>
	public class t_NpcGenerator
	{
		public bool m_bForcedStartup;
		public uint m_id;
		public uint m_scriptId;
		public uint m_npcPopGroupFlag;
		/// <summary>
		/// Each Min/Max pair is stored as two independent fields with no check of their order.
		/// clear sets both halves of every pair to 0.
		/// </summary>
		public short m_npcCorrectLvMin;
		public short m_npcCorrectLvMax;
		/// <summary>
		/// The delay and interval values are unsigned 32-bit, so they cannot go negative and top
		/// out at 4294967295.
		/// </summary>
		public uint m_npcPopFirstDelayMin;
		public uint m_npcPopFirstDelayMax;
		public uint m_npcPopIntervalMin;
		public uint m_npcPopIntervalMax;
		public uint m_occuredId;
		/// <summary>
		/// Three arrays here, this one, m_aSiblingId and m_aPopGridIndex, all start empty rather
		/// than null and are replaced with new empty arrays by clear.
		/// </summary>
		public uint[] m_aOccurId = new uint[0];
		public uint[] m_aSiblingId = new uint[0];
		/// <summary>
		/// These three counts are signed ints, so negative values can be stored even though the
		/// fields hold counts.
		/// </summary>
		public int m_maxPopNum;
		public int m_sameExistNum;
		public int m_occurDeadNum;
		public float m_x;
		public float m_y;
		/// <summary>
		/// A flag paired with the short angle after it. After clear the flag is false and the angle
		/// is 0.
		/// </summary>
		public bool m_bUsePopAngle;
		public short m_popAngle;
		public float m_popRange;
		public uint[] m_aPopGridIndex = new uint[0];
		public float m_moveRange;
		public float m_hateRange;

		/// <summary>
		/// clear resets all 24 fields. The three arrays get fresh empty instances instead of being
		/// emptied in place.
		/// </summary>
		public void clear() { m_bForcedStartup = false; m_id = 0; m_scriptId = 0; m_npcPopGroupFlag = 0; m_npcCorrectLvMin = 0; m_npcCorrectLvMax = 0; m_npcPopFirstDelayMin = 0; m_npcPopFirstDelayMax = 0; m_npcPopIntervalMin = 0; m_npcPopIntervalMax = 0; m_occuredId = 0; m_aOccurId = new uint[0]; m_aSiblingId = new uint[0]; m_maxPopNum = 0; m_sameExistNum = 0; m_occurDeadNum = 0; m_x = 0; m_y = 0; m_bUsePopAngle = false; m_popAngle = 0; m_popRange = 0; m_aPopGridIndex = new uint[0]; m_moveRange = 0; m_hateRange = 0; }
		public byte[] Pack() { return MsgPackEncoder.Encode(Boxers.Box_t_NpcGenerator(this)); }
		public static t_NpcGenerator Unpack(byte[] bin) { t_NpcGenerator self; Boxers.Unbox_t_NpcGenerator(out self, MsgPackDecoder.Decode(bin)); return self; }
	}

	/// <summary>
	/// An occur grid. Its fields use a different order from t_Barricade: m_aOccurId comes before
	/// m_occuredId and m_id, and that order is the order on the wire.
	/// </summary>
	public class t_OccurGrid
	{
		public bool m_bForcedStartup;
		public uint[] m_aOccurId = new uint[0];
		public uint m_occurTypeId;
		public uint m_occuredId;
		public uint m_id;
		/// <summary>
		/// A byte code, range 0..255, kept alongside the separate unsigned m_occurTypeId. The two
		/// are set independently, and clear zeroes both.
		/// </summary>
		public byte m_occurType;
		public t_AllocatableRectObject m_tRect = new t_AllocatableRectObject();

		public void clear() { m_bForcedStartup = false; m_aOccurId = new uint[0]; m_occurTypeId = 0; m_occuredId = 0; m_id = 0; m_occurType = 0; m_tRect = new t_AllocatableRectObject(); }
		public byte[] Pack() { return MsgPackEncoder.Encode(Boxers.Box_t_OccurGrid(this)); }
		public static t_OccurGrid Unpack(byte[] bin) { t_OccurGrid self; Boxers.Unbox_t_OccurGrid(out self, MsgPackDecoder.Decode(bin)); return self; }
	}

	public class t_ParticleEffectHeader
	{
		public uint m_magicNo;
		public t_ParticleEffect[] m_aParticleEffect = new t_ParticleEffect[0];

		public void clear() { m_magicNo = 0; m_aParticleEffect = new t_ParticleEffect[0]; }
		public byte[] Pack() { return MsgPackEncoder.Encode(Boxers.Box_t_ParticleEffectHeader(this)); }
		public static t_ParticleEffectHeader Unpack(byte[] bin) { t_ParticleEffectHeader self; Boxers.Unbox_t_ParticleEffectHeader(out self, MsgPackDecoder.Decode(bin)); return self; }
	}

	/// <summary>
	/// One status table: a signed type code and its per-level rows. t_PlayerStatusTableHeader
	/// stacks several of these tables.
	/// </summary>
	public class t_PlayerStatusTable
	{
		public int m_type;
		public t_PlayerStatusTableOne[] m_aData = new t_PlayerStatusTableOne[0];

		public void clear() { m_type = 0; m_aData = new t_PlayerStatusTableOne[0]; }
		public byte[] Pack() { return MsgPackEncoder.Encode(Boxers.Box_t_PlayerStatusTable(this)); }
		public static t_PlayerStatusTable Unpack(byte[] bin) { t_PlayerStatusTable self; Boxers.Unbox_t_PlayerStatusTable(out self, MsgPackDecoder.Decode(bin)); return self; }
	}

	public class t_PlayerStatusTableHeader
	{
		public t_PlayerStatusTable[] m_aData = new t_PlayerStatusTable[0];

		public void clear() { m_aData = new t_PlayerStatusTable[0]; }
		public byte[] Pack() { return MsgPackEncoder.Encode(Boxers.Box_t_PlayerStatusTableHeader(this)); }
		public static t_PlayerStatusTableHeader Unpack(byte[] bin) { t_PlayerStatusTableHeader self; Boxers.Unbox_t_PlayerStatusTableHeader(out self, MsgPackDecoder.Decode(bin)); return self; }
	}

	public class t_PlayerStatusTableOne
	{
		/// <summary>
		/// Each row pairs a CharacterLevel with five double stats. clear recreates the level object
		/// and zeroes the five doubles.
		/// </summary>
		public CharacterLevel m_lv = new CharacterLevel();
		public double m_hp;
		public double m_mana;
		public double m_str;
		public double m_dex;
		public double m_int;

		public void clear() { m_lv = new CharacterLevel(); m_hp = 0; m_mana = 0; m_str = 0; m_dex = 0; m_int = 0; }
		public byte[] Pack() { return MsgPackEncoder.Encode(Boxers.Box_t_PlayerStatusTableOne(this)); }
		public static t_PlayerStatusTableOne Unpack(byte[] bin) { t_PlayerStatusTableOne self; Boxers.Unbox_t_PlayerStatusTableOne(out self, MsgPackDecoder.Decode(bin)); return self; }
	}

	/// <summary>
	/// A grid stored as one flat byte array with a separate width and height. Both dimensions are
	/// signed ints, and this class does not relate them to grids.Length.
	/// </summary>
	public class t_RawGridData
	{
		public uint id;
		public int width;
		public int height;
		public byte[] grids = new byte[0];

		public void clear() { id = 0; width = 0; height = 0; grids = new byte[0]; }
		public byte[] Pack() { return MsgPackEncoder.Encode(Boxers.Box_t_RawGridData(this)); }
		public static t_RawGridData Unpack(byte[] bin) { t_RawGridData self; Boxers.Unbox_t_RawGridData(out self, MsgPackDecoder.Decode(bin)); return self; }
	}

	/// <summary>
	/// Per-map data: a version, the map id, grid dimensions and bytes, and per-place data. It has
	/// the same width/height/bytes shape as t_RawGridData but uses different field names and a
	/// MapDataId key.
	/// </summary>
	public class t_ServerData
	{
		public uint m_version;
		public MapDataId m_mapDataId = new MapDataId();
		public int m_width;
		public int m_height;
		public byte[] m_aGridData = new byte[0];
		public t_ServerPlaceData[] m_aPlaceData = new t_ServerPlaceData[0];

		public void clear() { m_version = 0; m_mapDataId = new MapDataId(); m_width = 0; m_height = 0; m_aGridData = new byte[0]; m_aPlaceData = new t_ServerPlaceData[0]; }
		public byte[] Pack() { return MsgPackEncoder.Encode(Boxers.Box_t_ServerData(this)); }
		public static t_ServerData Unpack(byte[] bin) { t_ServerData self; Boxers.Unbox_t_ServerData(out self, MsgPackDecoder.Decode(bin)); return self; }
	}

	/// <summary>
	/// Everything placed in one place number: eleven object arrays plus m_placeNo and
	/// m_clearOccuredId. clear resets all thirteen fields.
	/// </summary>
	public class t_ServerPlaceData
	{
		public int m_placeNo;
		public t_NpcGenerator[] m_aNpcGenerator = new t_NpcGenerator[0];
		public t_WarpPoint[] m_aWarpPoint = new t_WarpPoint[0];
		public t_WarpOutPoint[] m_aWarpOutPoint = new t_WarpOutPoint[0];
		public t_Barricade[] m_aBarricade = new t_Barricade[0];
		public t_OccurGrid[] m_aOccurGrid = new t_OccurGrid[0];
		public t_TeamSpecificGrid[] m_aTeamSpecificGrid = new t_TeamSpecificGrid[0];
		/// <summary>
		/// A single unsigned value placed between the arrays. Its position in the field list fixes
		/// where it travels in the packed form.
		/// </summary>
		public uint m_clearOccuredId;
		public t_BlowPoint[] m_aBlowPoint = new t_BlowPoint[0];
		public t_BackStagePoint[] m_aBackStagePoint = new t_BackStagePoint[0];
		public t_TeleportOutPoint[] m_aTeleportOutPoint = new t_TeleportOutPoint[0];
		public t_TeleportInPoint[] m_aTeleportInPoint = new t_TeleportInPoint[0];
		public t_TruckDestination[] m_aTruckDestination = new t_TruckDestination[0];

		public void clear() { m_placeNo = 0; m_aNpcGenerator = new t_NpcGenerator[0]; m_aWarpPoint = new t_WarpPoint[0]; m_aWarpOutPoint = new t_WarpOutPoint[0]; m_aBarricade = new t_Barricade[0]; m_aOccurGrid = new t_OccurGrid[0]; m_aTeamSpecificGrid = new t_TeamSpecificGrid[0]; m_clearOccuredId = 0; m_aBlowPoint = new t_BlowPoint[0]; m_aBackStagePoint = new t_BackStagePoint[0]; m_aTeleportOutPoint = new t_TeleportOutPoint[0]; m_aTeleportInPoint = new t_TeleportInPoint[0]; m_aTruckDestination = new t_TruckDestination[0]; }
		public byte[] Pack() { return MsgPackEncoder.Encode(Boxers.Box_t_ServerPlaceData(this)); }
		public static t_ServerPlaceData Unpack(byte[] bin) { t_ServerPlaceData self; Boxers.Unbox_t_ServerPlaceData(out self, MsgPackDecoder.Decode(bin)); return self; }
	}

	/// <summary>
	/// The full hit record: 25 fields covering timing, side and targeting, damage coefficients,
	/// attribute and multi-hit settings, knockback, stun, linked skill, effects, summon and hit
	/// bound.
	/// </summary>
	public class t_SkillHitData
	{
		public double m_timing;
		public e_Side m_eSide;
		public e_TargetType m_eTargetType;
		public e_DamageType m_eDamageType;
		public e_KnockbackPointType m_knockbackPointType;
		/// <summary>
		/// An 8-bit flag field, so it can hold eight independent bits. clear sets all of them to 0.
		/// </summary>
		public byte m_uFlag;
		public EffectId m_mHitEffect = new EffectId();
		public EffectId m_mCriHitEffect = new EffectId();
		public double m_fAtkK;
		public double m_fStrK;
		public double m_fDexK;
		public double m_fIntK;
		public double m_fAtkFix;
		/// <summary>
		/// Attribute kind is the 14th field here but the 5th in t_SkillHitDataCli, so the two hit
		/// records do not line up position by position.
		/// </summary>
		public e_AttributeKind m_eAttrKind;
		public double m_fAttrAtkK;
		public double m_fAttrAtkFix;
		public e_MultiHitType m_eMultiHitType;
		public double m_fMultiHitReduce;
		public double m_fKnockbackPower;
		public double m_fStun;
		public t_LinkSkillData m_linkSkillData = new t_LinkSkillData();
		public MagicEffectId m_mMagicEffectId = new MagicEffectId();
		public EffectId m_missileEffectId = new EffectId();
		public SkillSummonId m_summonId = new SkillSummonId();
		public t_HitBound m_tHitBound = new t_HitBound();

		/// <summary>
		/// clear rebuilds every nested object, including m_linkSkillData, the id objects and
		/// m_tHitBound, so each of them is non-null after the call.
		/// </summary>
		public void clear() { m_timing = 0; m_eSide = (e_Side)0; m_eTargetType = (e_TargetType)0; m_eDamageType = (e_DamageType)0; m_knockbackPointType = (e_KnockbackPointType)0; m_uFlag = 0; m_mHitEffect = new EffectId(); m_mCriHitEffect = new EffectId(); m_fAtkK = 0; m_fStrK = 0; m_fDexK = 0; m_fIntK = 0; m_fAtkFix = 0; m_eAttrKind = (e_AttributeKind)0; m_fAttrAtkK = 0; m_fAttrAtkFix = 0; m_eMultiHitType = (e_MultiHitType)0; m_fMultiHitReduce = 0; m_fKnockbackPower = 0; m_fStun = 0; m_linkSkillData = new t_LinkSkillData(); m_mMagicEffectId = new MagicEffectId(); m_missileEffectId = new EffectId(); m_summonId = new SkillSummonId(); m_tHitBound = new t_HitBound(); }
		public byte[] Pack() { return MsgPackEncoder.Encode(Boxers.Box_t_SkillHitData(this)); }
		public static t_SkillHitData Unpack(byte[] bin) { t_SkillHitData self; Boxers.Unbox_t_SkillHitData(out self, MsgPackDecoder.Decode(bin)); return self; }
	}

	/// <summary>
	/// Holds 9 of the 25 fields of t_SkillHitData. The magic effect field is m_magicEffectId here
	/// but m_mMagicEffectId there, so copying between the two must go field by field by name.
	/// </summary>
	public class t_SkillHitDataCli
	{
		public double m_timing;
		public e_Side m_eSide;
		public e_TargetType m_eTargetType;
		public e_DamageType m_eDamageType;
		public e_AttributeKind m_eAttrKind;
		public t_LinkSkillData m_linkSkillData = new t_LinkSkillData();
		public MagicEffectId m_magicEffectId = new MagicEffectId();
		public EffectId m_missileEffectId = new EffectId();
		public t_HitBound m_tHitBound = new t_HitBound();

		public void clear() { m_timing = 0; m_eSide = (e_Side)0; m_eTargetType = (e_TargetType)0; m_eDamageType = (e_DamageType)0; m_eAttrKind = (e_AttributeKind)0; m_linkSkillData = new t_LinkSkillData(); m_magicEffectId = new MagicEffectId(); m_missileEffectId = new EffectId(); m_tHitBound = new t_HitBound(); }
		public byte[] Pack() { return MsgPackEncoder.Encode(Boxers.Box_t_SkillHitDataCli(this)); }
		public static t_SkillHitDataCli Unpack(byte[] bin) { t_SkillHitDataCli self; Boxers.Unbox_t_SkillHitDataCli(out self, MsgPackDecoder.Decode(bin)); return self; }
	}

	public class t_SkillPositionMoving
	{
		public float m_finalDistance;
		public float m_topDistance;
		public float m_topTimeRate;
		public float m_midDelayTime;

		public void clear() { m_finalDistance = 0; m_topDistance = 0; m_topTimeRate = 0; m_midDelayTime = 0; }
		public byte[] Pack() { return MsgPackEncoder.Encode(Boxers.Box_t_SkillPositionMoving(this)); }
		public static t_SkillPositionMoving Unpack(byte[] bin) { t_SkillPositionMoving self; Boxers.Unbox_t_SkillPositionMoving(out self, MsgPackDecoder.Decode(bin)); return self; }
	}

	/// <summary>
	/// A full skill definition with 24 fields, including an array of t_SkillHitData.
	/// </summary>
	public class t_SkillSrcData
	{
		public SkillId m_id = new SkillId();
		public MessageDataId m_commentId = new MessageDataId();
		public uint m_iconId;
		/// <summary>
		/// MP is a signed short, range -32768..32767, while m_iconId and the animation ids are
		/// unsigned 32-bit.
		/// </summary>
		public short m_mp;
		public uint m_mAnimId;
		public uint m_mAnimLeftId;
		public EffectId m_mEffectId = new EffectId();
		public bool m_noTriggerAbnormal;
		public double m_length;
		/// <summary>
		/// A signed byte, so priorities run -128..127. clear resets it to 0.
		/// </summary>
		public sbyte m_combinationPriority;
		public SkillId m_continuationSkillID = new SkillId();
		public SkillId m_counterSkillID = new SkillId();
		public double m_cancel_timing;
		public double m_invincibilityBegin;
		public double m_invincibilityEnd;
		public float m_moveLength;
		/// <summary>
		/// Unlike the short angles on the placement records, this angle is unsigned 16-bit,
		/// 0..65535, so it cannot hold a negative value.
		/// </summary>
		public ushort m_moveAngle;
		public double m_moveTime;
		public double m_moveDelay;
		public double m_coolTime;
		public t_SkillHitData[] m_aHitData = new t_SkillHitData[0];
		public uint m_suitableEquipForUI;
		public uint m_suitableEquipDetail;
		public bool m_requireShield;

		public void clear() { m_id = new SkillId(); m_commentId = new MessageDataId(); m_iconId = 0; m_mp = 0; m_mAnimId = 0; m_mAnimLeftId = 0; m_mEffectId = new EffectId(); m_noTriggerAbnormal = false; m_length = 0; m_combinationPriority = 0; m_continuationSkillID = new SkillId(); m_counterSkillID = new SkillId(); m_cancel_timing = 0; m_invincibilityBegin = 0; m_invincibilityEnd = 0; m_moveLength = 0; m_moveAngle = 0; m_moveTime = 0; m_moveDelay = 0; m_coolTime = 0; m_aHitData = new t_SkillHitData[0]; m_suitableEquipForUI = 0; m_suitableEquipDetail = 0; m_requireShield = false; }
		public byte[] Pack() { return MsgPackEncoder.Encode(Boxers.Box_t_SkillSrcData(this)); }
		public static t_SkillSrcData Unpack(byte[] bin) { t_SkillSrcData self; Boxers.Unbox_t_SkillSrcData(out self, MsgPackDecoder.Decode(bin)); return self; }
	}

	/// <summary>
	/// The same as t_SkillSrcData minus three fields: m_noTriggerAbnormal, m_invincibilityBegin and
	/// m_invincibilityEnd. Its hit array holds t_SkillHitDataCli instead of t_SkillHitData.
	/// </summary>
	public class t_SkillSrcDataCli
	{
		public SkillId m_id = new SkillId();
		public MessageDataId m_commentId = new MessageDataId();
		public uint m_iconId;
		public short m_mp;
		public uint m_mAnimId;
		public uint m_mAnimLeftId;
		public EffectId m_mEffectId = new EffectId();
		public double m_length;
		public sbyte m_combinationPriority;
		public SkillId m_continuationSkillID = new SkillId();
		public SkillId m_counterSkillID = new SkillId();
		public double m_cancel_timing;
		public float m_moveLength;
		public ushort m_moveAngle;
		public double m_moveTime;
		public double m_moveDelay;
		public double m_coolTime;
		public t_SkillHitDataCli[] m_aHitData = new t_SkillHitDataCli[0];
		public uint m_suitableEquipForUI;
		public uint m_suitableEquipDetail;
		public bool m_requireShield;

		public void clear() { m_id = new SkillId(); m_commentId = new MessageDataId(); m_iconId = 0; m_mp = 0; m_mAnimId = 0; m_mAnimLeftId = 0; m_mEffectId = new EffectId(); m_length = 0; m_combinationPriority = 0; m_continuationSkillID = new SkillId(); m_counterSkillID = new SkillId(); m_cancel_timing = 0; m_moveLength = 0; m_moveAngle = 0; m_moveTime = 0; m_moveDelay = 0; m_coolTime = 0; m_aHitData = new t_SkillHitDataCli[0]; m_suitableEquipForUI = 0; m_suitableEquipDetail = 0; m_requireShield = false; }
		public byte[] Pack() { return MsgPackEncoder.Encode(Boxers.Box_t_SkillSrcDataCli(this)); }
		public static t_SkillSrcDataCli Unpack(byte[] bin) { t_SkillSrcDataCli self; Boxers.Unbox_t_SkillSrcDataCli(out self, MsgPackDecoder.Decode(bin)); return self; }
	}

	/// <summary>
	/// Wraps an array of the reduced skill records. t_SkillSrcDataHeader wraps the full ones; the
	/// two headers use different element types.
	/// </summary>
	public class t_SkillSrcDataCliHeader
	{
		public t_SkillSrcDataCli[] m_aData = new t_SkillSrcDataCli[0];

		public void clear() { m_aData = new t_SkillSrcDataCli[0]; }
		public byte[] Pack() { return MsgPackEncoder.Encode(Boxers.Box_t_SkillSrcDataCliHeader(this)); }
		public static t_SkillSrcDataCliHeader Unpack(byte[] bin) { t_SkillSrcDataCliHeader self; Boxers.Unbox_t_SkillSrcDataCliHeader(out self, MsgPackDecoder.Decode(bin)); return self; }
	}

	public class t_SkillSrcDataHeader
	{
		public t_SkillSrcData[] m_aData = new t_SkillSrcData[0];

		public void clear() { m_aData = new t_SkillSrcData[0]; }
		public byte[] Pack() { return MsgPackEncoder.Encode(Boxers.Box_t_SkillSrcDataHeader(this)); }
		public static t_SkillSrcDataHeader Unpack(byte[] bin) { t_SkillSrcDataHeader self; Boxers.Unbox_t_SkillSrcDataHeader(out self, MsgPackDecoder.Decode(bin)); return self; }
	}

	/// <summary>
	/// A summon definition. It refers to an NPC group set and a summoner passive skill group, and
	/// carries float rates and ranges.
	/// </summary>
	public class t_SkillSummonData
	{
		public SkillSummonId m_summonId = new SkillSummonId();
		public GroupsetId m_npcGroupsetId = new GroupsetId();
		public SkillGroupId m_referenceSummonerPassiveSkill = new SkillGroupId();
		public float m_referenceSummonerAtkStatusRate;
		public float m_referenceSummonerDefStatusRate;
		public float m_npcPopRange;
		public float m_npcFollowRange;
		public float m_npcComebackRange;
		public int m_npcMaxPopNum;
		/// <summary>
		/// The two counts are signed ints. clear sets both to 0, and the class relates them in no
		/// way.
		/// </summary>
		public int m_npcSameExistNum;
		public short m_npcBaseLevel;
		/// <summary>
		/// The lifespan is a MilliSeconds object rather than a bare number, so clear gives it a new
		/// instance instead of a zero.
		/// </summary>
		public MilliSeconds m_lifeSpan = new MilliSeconds();
		public SummonCategoryId m_summonCategoryId = new SummonCategoryId();
		public e_SummonSpawnPointType m_spawnPointType;

		public void clear() { m_summonId = new SkillSummonId(); m_npcGroupsetId = new GroupsetId(); m_referenceSummonerPassiveSkill = new SkillGroupId(); m_referenceSummonerAtkStatusRate = 0; m_referenceSummonerDefStatusRate = 0; m_npcPopRange = 0; m_npcFollowRange = 0; m_npcComebackRange = 0; m_npcMaxPopNum = 0; m_npcSameExistNum = 0; m_npcBaseLevel = 0; m_lifeSpan = new MilliSeconds(); m_summonCategoryId = new SummonCategoryId(); m_spawnPointType = (e_SummonSpawnPointType)0; }
		public byte[] Pack() { return MsgPackEncoder.Encode(Boxers.Box_t_SkillSummonData(this)); }
		public static t_SkillSummonData Unpack(byte[] bin) { t_SkillSummonData self; Boxers.Unbox_t_SkillSummonData(out self, MsgPackDecoder.Decode(bin)); return self; }
	}

	public class t_SkillSummonDataHeader
	{
		public t_SkillSummonData[] m_aData = new t_SkillSummonData[0];

		public void clear() { m_aData = new t_SkillSummonData[0]; }
		public byte[] Pack() { return MsgPackEncoder.Encode(Boxers.Box_t_SkillSummonDataHeader(this)); }
		public static t_SkillSummonDataHeader Unpack(byte[] bin) { t_SkillSummonDataHeader self; Boxers.Unbox_t_SkillSummonDataHeader(out self, MsgPackDecoder.Decode(bin)); return self; }
	}

	/// <summary>
	/// A sound group's settings: group, priority, polyphony and volume. t_SoundParam carries fields
	/// with the same four names for each sound.
	/// </summary>
	public class t_SoundGroupParam
	{
		public int group;
		public int priority;
		public int maxPolyphony;
		public float volume;

		public void clear() { group = 0; priority = 0; maxPolyphony = 0; volume = 0; }
		public byte[] Pack() { return MsgPackEncoder.Encode(Boxers.Box_t_SoundGroupParam(this)); }
		public static t_SoundGroupParam Unpack(byte[] bin) { t_SoundGroupParam self; Boxers.Unbox_t_SoundGroupParam(out self, MsgPackDecoder.Decode(bin)); return self; }
	}

	public class t_SoundParam
	{
		/// <summary>
		/// Both ids share the EffectId type used for visual effects in the skill records.
		/// </summary>
		public EffectId id = new EffectId();
		public EffectId sourceId = new EffectId();
		public int group;
		public int priority;
		public int maxPolyphony;
		public float pitch;
		public bool resident;
		public bool loop;
		public float volume;
		public float minDistance;
		public float maxDistance;

		public void clear() { id = new EffectId(); sourceId = new EffectId(); group = 0; priority = 0; maxPolyphony = 0; pitch = 0; resident = false; loop = false; volume = 0; minDistance = 0; maxDistance = 0; }
		public byte[] Pack() { return MsgPackEncoder.Encode(Boxers.Box_t_SoundParam(this)); }
		public static t_SoundParam Unpack(byte[] bin) { t_SoundParam self; Boxers.Unbox_t_SoundParam(out self, MsgPackDecoder.Decode(bin)); return self; }
	}

	/// <summary>
	/// Holds two independent arrays, group settings and per-sound settings. clear replaces both.
	/// </summary>
	public class t_SoundParamHeader
	{
		public t_SoundGroupParam[] groupParams = new t_SoundGroupParam[0];
		public t_SoundParam[] soundParams = new t_SoundParam[0];

		public void clear() { groupParams = new t_SoundGroupParam[0]; soundParams = new t_SoundParam[0]; }
		public byte[] Pack() { return MsgPackEncoder.Encode(Boxers.Box_t_SoundParamHeader(this)); }
		public static t_SoundParamHeader Unpack(byte[] bin) { t_SoundParamHeader self; Boxers.Unbox_t_SoundParamHeader(out self, MsgPackDecoder.Decode(bin)); return self; }
	}

	public class t_TeamSpecificGrid
	{
		/// <summary>
		/// A byte group code of the same type as t_WarpOutPoint.m_charGroup, paired with its own
		/// rectangle.
		/// </summary>
		public byte m_charGroup;
		public t_AllocatableRectObject m_tRect = new t_AllocatableRectObject();

		public void clear() { m_charGroup = 0; m_tRect = new t_AllocatableRectObject(); }
		public byte[] Pack() { return MsgPackEncoder.Encode(Boxers.Box_t_TeamSpecificGrid(this)); }
		public static t_TeamSpecificGrid Unpack(byte[] bin) { t_TeamSpecificGrid self; Boxers.Unbox_t_TeamSpecificGrid(out self, MsgPackDecoder.Decode(bin)); return self; }
	}

	/// <summary>
	/// An entry area: its own id, a TeleportOutPointId, a rectangle and an enable flag. clear
	/// leaves the flag false.
	/// </summary>
	public class t_TeleportInPoint
	{
		public TeleportInPointId id = new TeleportInPointId();
		/// <summary>
		/// Has the same type as t_TeleportOutPoint.id, so it can hold that record's id value.
		/// </summary>
		public TeleportOutPointId outPointId = new TeleportOutPointId();
		public t_AllocatableRectObject rect = new t_AllocatableRectObject();
		public bool enable;

		public void clear() { id = new TeleportInPointId(); outPointId = new TeleportOutPointId(); rect = new t_AllocatableRectObject(); enable = false; }
		public byte[] Pack() { return MsgPackEncoder.Encode(Boxers.Box_t_TeleportInPoint(this)); }
		public static t_TeleportInPoint Unpack(byte[] bin) { t_TeleportInPoint self; Boxers.Unbox_t_TeleportInPoint(out self, MsgPackDecoder.Decode(bin)); return self; }
	}

	public class t_TeleportOutPoint
	{
		public TeleportOutPointId id = new TeleportOutPointId();
		/// <summary>
		/// These coordinates are plain floats named x and y, without the m_ prefix the warp records
		/// use.
		/// </summary>
		public float x;
		public float y;

		public void clear() { id = new TeleportOutPointId(); x = 0; y = 0; }
		public byte[] Pack() { return MsgPackEncoder.Encode(Boxers.Box_t_TeleportOutPoint(this)); }
		public static t_TeleportOutPoint Unpack(byte[] bin) { t_TeleportOutPoint self; Boxers.Unbox_t_TeleportOutPoint(out self, MsgPackDecoder.Decode(bin)); return self; }
	}

	/// <summary>
	/// A warp exit: float position, signed angle, a byte sequence number, a byte group code and a
	/// category. clear sets m_category to (WarpOutPointCategory)0.
	/// </summary>
	public class t_WarpOutPoint
	{
		public float m_x;
		public float m_y;
		public short m_angle;
		/// <summary>
		/// A byte, so the sequence number ranges 0..255.
		/// </summary>
		public byte m_warpPointSequence;
		public byte m_charGroup;
		public WarpOutPointCategory m_category;

		public void clear() { m_x = 0; m_y = 0; m_angle = 0; m_warpPointSequence = 0; m_charGroup = 0; m_category = (WarpOutPointCategory)0; }
		public byte[] Pack() { return MsgPackEncoder.Encode(Boxers.Box_t_WarpOutPoint(this)); }
		public static t_WarpOutPoint Unpack(byte[] bin) { t_WarpOutPoint self; Boxers.Unbox_t_WarpOutPoint(out self, MsgPackDecoder.Decode(bin)); return self; }
	}

	/// <summary>
	/// A warp trigger area: two unsigned ids and a rectangle of 16-bit coordinates.
	/// </summary>
	public class t_WarpPoint
	{
		public uint m_floorId;
		public uint m_warpPointId;
		public t_AllocatableRectObject m_tRect = new t_AllocatableRectObject();

		public void clear() { m_floorId = 0; m_warpPointId = 0; m_tRect = new t_AllocatableRectObject(); }
		public byte[] Pack() { return MsgPackEncoder.Encode(Boxers.Box_t_WarpPoint(this)); }
		public static t_WarpPoint Unpack(byte[] bin) { t_WarpPoint self; Boxers.Unbox_t_WarpPoint(out self, MsgPackDecoder.Decode(bin)); return self; }
	}

	/// <summary>
	/// A single signed int value. t_WinPropertyTexId pairs two unsigned ids instead.
	/// </summary>
	public class t_WinProperty
	{
		public int m_value;

		public void clear() { m_value = 0; }
		public byte[] Pack() { return MsgPackEncoder.Encode(Boxers.Box_t_WinProperty(this)); }
		public static t_WinProperty Unpack(byte[] bin) { t_WinProperty self; Boxers.Unbox_t_WinProperty(out self, MsgPackDecoder.Decode(bin)); return self; }
	}

	public class t_WinPropertyTexId
	{
		/// <summary>
		/// Texture id and part id are both unsigned 32-bit, and clear resets both to 0.
		/// </summary>
		public uint m_texId;
		public uint m_partId;

		public void clear() { m_texId = 0; m_partId = 0; }
		public byte[] Pack() { return MsgPackEncoder.Encode(Boxers.Box_t_WinPropertyTexId(this)); }
		public static t_WinPropertyTexId Unpack(byte[] bin) { t_WinPropertyTexId self; Boxers.Unbox_t_WinPropertyTexId(out self, MsgPackDecoder.Decode(bin)); return self; }
	}
}
