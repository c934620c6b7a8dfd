/*
 * Defines the game's network message records for characters appearing and disappearing, movement,
 * skills, damage, abnormal states, warping, party destinations, equipment and formatted text
 * messages. Each record is a class of public fields with three members: a clear method, a Pack
 * method and a static Unpack method. Pack passes the instance to the matching Boxers.Box_ method
 * and then encodes the result with MsgPackEncoder.Encode. Unpack runs the same path in reverse,
 * with MsgPackDecoder.Decode first and then Boxers.Unbox_. Some records contain others:
 * t_NpcAppear is the element type of GmsvNpcAppear, t_MessageArg is nested in t_Message, and
 * GmsvWarp is embedded in the return messages. State lives in instance fields, except for
 * e_DamageFlag's static constants.
 */
namespace SolteRex {
/// <summary>
/// Combines the common appearance data with three separate status snapshots for one NPC.
/// GmsvNpcAppear sends these as its array elements.
/// </summary>
public class t_NpcAppear {
	/// <summary>
	/// Assigns a new instance to each of the four sub-objects instead of resetting the existing
	/// ones. Code that kept a reference to an old sub-object still sees that object's old values.
	/// </summary>
	public void	clear() {
		m_common = new t_AppearCommon();
		m_basicStatus = new GmsvBasicCharStatusChanged();
		m_volatileStatus = new GmsvVolatileCharStatusChanged();
		m_npcStatus = new GmsvNpcStatusChanged();
	}
	public t_AppearCommon m_common = new t_AppearCommon();
	public GmsvBasicCharStatusChanged m_basicStatus = new GmsvBasicCharStatusChanged();
	public GmsvVolatileCharStatusChanged m_volatileStatus = new GmsvVolatileCharStatusChanged();
	public GmsvNpcStatusChanged m_npcStatus = new GmsvNpcStatusChanged();
	/// <summary>
	/// Passes the whole object, including its sub-objects, to the boxer in one call. Encoding runs
	/// only after boxing returns.
	/// </summary>
	public byte[] Pack() {
		return MsgPackEncoder.Encode(Boxers.Box_t_NpcAppear(this));
	}
	/// <summary>
	/// Decodes the bytes first, then hands the decoded value to the unboxer. C# requires the
	/// unboxer to assign its out argument before a normal return, so x is always set. clear is not
	/// called here, so the fields hold what the unboxer wrote.
	/// </summary>
	public static t_NpcAppear Unpack(byte[] bin) {
		t_NpcAppear x;
		Boxers.Unbox_t_NpcAppear(out x, MsgPackDecoder.Decode(bin));
		return x;
	}
}
/// <summary>
/// Sends a batch of player appearance entries in one message.
/// </summary>
public class GmsvPlayerAppear {
	public void	clear() {
		// Sets an empty array rather than null. After clear, Length is 0 and a foreach over the
		// array does nothing.
		m_aPlayerAppear = new t_PlayerAppear[0];
	}
	public t_PlayerAppear[] m_aPlayerAppear = new t_PlayerAppear[0];
	public byte[] Pack() {
		return MsgPackEncoder.Encode(Boxers.Box_GmsvPlayerAppear(this));
	}
	public static GmsvPlayerAppear Unpack(byte[] bin) {
		GmsvPlayerAppear x;
		Boxers.Unbox_GmsvPlayerAppear(out x, MsgPackDecoder.Decode(bin));
		return x;
	}
}
public class GmsvNpcAppear {
	public void	clear() {
		m_aNpcAppear = new t_NpcAppear[0];
	}
	/// <summary>
	/// Each element is a complete t_NpcAppear with its common part and three status parts.
	/// </summary>
	public t_NpcAppear[] m_aNpcAppear = new t_NpcAppear[0];
	public byte[] Pack() {
		return MsgPackEncoder.Encode(Boxers.Box_GmsvNpcAppear(this));
	}
	public static GmsvNpcAppear Unpack(byte[] bin) {
		GmsvNpcAppear x;
		Boxers.Unbox_GmsvNpcAppear(out x, MsgPackDecoder.Decode(bin));
		return x;
	}
}
/// <summary>
/// Names the characters that have left by UID only.
/// </summary>
public class GmsvDisappear {
	public void clear() {
		// After clear the message lists no characters, because the array has length 0.
		m_aUid = new CharacterUID[0];
	}
	public CharacterUID[] m_aUid = new CharacterUID[0];
	public byte[] Pack() {
		return MsgPackEncoder.Encode(Boxers.Box_GmsvDisappear(this));
	}
	public static GmsvDisappear Unpack(byte[] bin) {
		GmsvDisappear x;
		Boxers.Unbox_GmsvDisappear(out x, MsgPackDecoder.Decode(bin));
		return x;
	}
}
/// <summary>
/// Carries only NPC UIDs. GmsvNpcAppear carries the full appearance data.
/// </summary>
public class GmsvPopAppearNpc {
	public void	clear() {
		m_aNpcUID = new CharacterUID[0];
	}
	public CharacterUID[] m_aNpcUID = new CharacterUID[0];
	public byte[] Pack() {
		return MsgPackEncoder.Encode(Boxers.Box_GmsvPopAppearNpc(this));
	}
	public static GmsvPopAppearNpc Unpack(byte[] bin) {
		GmsvPopAppearNpc x;
		Boxers.Unbox_GmsvPopAppearNpc(out x, MsgPackDecoder.Decode(bin));
		return x;
	}
}
/// <summary>
/// Movement request. It has the same six fields as GmsvMove but no UID for the mover.
/// </summary>
public class GmsvMoveReq {
	public void clear() {
		m_eMoveType = 0;
		m_angle = 0;
		m_fromX = 0.0f;
		m_fromY = 0.0f;
		m_toX = 0.0f;
		m_toY = 0.0f;
	}
	/// <summary>
	/// sbyte holds -128 to 127. The literal 0 needs no cast because it is a constant that fits.
	/// </summary>
	public sbyte m_eMoveType = 0 ;
	/// <summary>
	/// short holds -32768 to 32767. No unit for the angle is defined in this code.
	/// </summary>
	public short m_angle = 0;
	/// <summary>
	/// The from and to coordinates are float pairs, which keep about 7 significant digits. For
	/// example, 1234567.8f is stored as 1234568.
	/// </summary>
	public float m_fromX = 0.0f;
	public float m_fromY = 0.0f;
	public float m_toX = 0.0f;
	public float m_toY = 0.0f;
	public byte[] Pack() {
		return MsgPackEncoder.Encode(Boxers.Box_GmsvMoveReq(this));
	}
	public static GmsvMoveReq Unpack(byte[] bin) {
		GmsvMoveReq x;
		Boxers.Unbox_GmsvMoveReq(out x, MsgPackDecoder.Decode(bin));
		return x;
	}
}
/// <summary>
/// Movement broadcast: the GmsvMoveReq fields plus m_uid, which identifies the character that
/// moved.
/// </summary>
public class GmsvMove {
	public void clear() {
		// Allocates a new CharacterUID, so the cleared message does not share a UID object with
		// whatever it held before.
		m_uid = new CharacterUID();
		m_eMoveType = 0;
		m_angle = 0;
		m_fromX = 0.0f;
		m_fromY = 0.0f;
		m_toX = 0.0f;
		m_toY = 0.0f;
	}
	public CharacterUID m_uid = new CharacterUID();
	public sbyte m_eMoveType = 0 ;
	public short m_angle = 0;
	public float m_fromX = 0.0f;
	public float m_fromY = 0.0f;
	public float m_toX = 0.0f;
	public float m_toY = 0.0f;
	public byte[] Pack() {
		return MsgPackEncoder.Encode(Boxers.Box_GmsvMove(this));
	}
	public static GmsvMove Unpack(byte[] bin) {
		GmsvMove x;
		Boxers.Unbox_GmsvMove(out x, MsgPackDecoder.Decode(bin));
		return x;
	}
}
/// <summary>
/// Movement tied to a second character, m_lockTarget. It carries a segment but no move type or
/// angle.
/// </summary>
public class GmsvMoveLock {
	public void	clear() {
		m_uid = new CharacterUID();
		m_lockTarget = new CharacterUID();
		m_fromX = 0.0f;
		m_fromY = 0.0f;
		m_toX = 0.0f;
		m_toY = 0.0f;
	}
	public CharacterUID m_uid = new CharacterUID();
	public CharacterUID m_lockTarget = new CharacterUID();
	public float m_fromX = 0.0f;
	public float m_fromY = 0.0f;
	public float m_toX = 0.0f;
	public float m_toY = 0.0f;
	public byte[] Pack() {
		return MsgPackEncoder.Encode(Boxers.Box_GmsvMoveLock(this));
	}
	public static GmsvMoveLock Unpack(byte[] bin) {
		GmsvMoveLock x;
		Boxers.Unbox_GmsvMoveLock(out x, MsgPackDecoder.Decode(bin));
		return x;
	}
}
/// <summary>
/// Skill request with a single point (m_x, m_y). GmsvUseSkill carries both a start point and an end
/// point.
/// </summary>
public class GmsvUseSkillReq {
	public void	clear() {
		m_id = new SkillId();
		m_angle = 0;
		// The cast gives the same value as 0. A uint ranges from 0 to 4294967295, and an unchecked
		// increment past the maximum wraps to 0.
		m_skillSequence = (uint)0;
		m_x = 0.0f;
		m_y = 0.0f;
	}
	public SkillId m_id = new SkillId();
	public short m_angle = 0;
	public uint m_skillSequence = (uint)0;
	public float m_x = 0.0f;
	public float m_y = 0.0f;
	public byte[] Pack() {
		return MsgPackEncoder.Encode(Boxers.Box_GmsvUseSkillReq(this));
	}
	public static GmsvUseSkillReq Unpack(byte[] bin) {
		GmsvUseSkillReq x;
		Boxers.Unbox_GmsvUseSkillReq(out x, MsgPackDecoder.Decode(bin));
		return x;
	}
}
/// <summary>
/// Has the same fields as GmsvUseSkillReq plus m_combinationAttack, a uint.
/// </summary>
public class GmsvUseNormalAttackRequest {
	public void	clear() {
		m_id = new SkillId();
		m_combinationAttack = (uint)0;
		m_angle = 0;
		m_skillSequence = (uint)0;
		m_x = 0.0f;
		m_y = 0.0f;
	}
	public SkillId m_id = new SkillId();
	public uint m_combinationAttack = (uint)0;
	public short m_angle = 0;
	public uint m_skillSequence = (uint)0;
	public float m_x = 0.0f;
	public float m_y = 0.0f;
	public byte[] Pack() {
		return MsgPackEncoder.Encode(Boxers.Box_GmsvUseNormalAttackRequest(this));
	}
	public static GmsvUseNormalAttackRequest Unpack(byte[] bin) {
		GmsvUseNormalAttackRequest x;
		Boxers.Unbox_GmsvUseNormalAttackRequest(out x, MsgPackDecoder.Decode(bin));
		return x;
	}
}
/// <summary>
/// The most detailed skill message. It has start and end points, three FloorTime stamps, an
/// m_moveAngle separate from m_angle, and a t_SkillPositionMoving.
/// </summary>
public class GmsvUseSkill {
	public void	clear() {
		m_invokerUid = new CharacterUID();
		m_skillId = new SkillId();
		m_skillInstanceId = (uint)0;
		m_angle = 0;
		m_x = 0.0f;
		m_y = 0.0f;
		m_endx = 0.0f;
		m_endy = 0.0f;
		// Each FloorTime field gets its own instance, so after clear the three times never refer
		// to the same object.
		m_motionStartTime = new FloorTime();
		m_moveTimeBegin = new FloorTime();
		m_moveTimeEnd = new FloorTime();
		m_moveAngle = 0;
		m_moving = new t_SkillPositionMoving();
	}
	public CharacterUID m_invokerUid = new CharacterUID();
	public SkillId m_skillId = new SkillId();
	public uint m_skillInstanceId = (uint)0;
	public short m_angle = 0;
	public float m_x = 0.0f;
	public float m_y = 0.0f;
	public float m_endx = 0.0f;
	public float m_endy = 0.0f;
	public FloorTime m_motionStartTime = new FloorTime();
	public FloorTime m_moveTimeBegin = new FloorTime();
	public FloorTime m_moveTimeEnd = new FloorTime();
	public short m_moveAngle = 0;
	public t_SkillPositionMoving m_moving = new t_SkillPositionMoving();
	public byte[] Pack() {
		return MsgPackEncoder.Encode(Boxers.Box_GmsvUseSkill(this));
	}
	public static GmsvUseSkill Unpack(byte[] bin) {
		GmsvUseSkill x;
		Boxers.Unbox_GmsvUseSkill(out x, MsgPackDecoder.Decode(bin));
		return x;
	}
}
/// <summary>
/// Uses a subset of GmsvUseSkill's fields: invoker, skill, instance id, angle and one point. It has
/// no end point, times or moving data.
/// </summary>
public class GmsvLinkSkill {
	public void	clear() {
		m_invokerUid = new CharacterUID();
		m_skillId = new SkillId();
		m_skillInstanceId = (uint)0;
		m_angle = 0;
		m_x = 0.0f;
		m_y = 0.0f;
	}
	public CharacterUID m_invokerUid = new CharacterUID();
	public SkillId m_skillId = new SkillId();
	public uint m_skillInstanceId = (uint)0;
	public short m_angle = 0;
	public float m_x = 0.0f;
	public float m_y = 0.0f;
	public byte[] Pack() {
		return MsgPackEncoder.Encode(Boxers.Box_GmsvLinkSkill(this));
	}
	public static GmsvLinkSkill Unpack(byte[] bin) {
		GmsvLinkSkill x;
		Boxers.Unbox_GmsvLinkSkill(out x, MsgPackDecoder.Decode(bin));
		return x;
	}
}
/// <summary>
/// Has the fields of GmsvUseSkill except m_moving. Here m_moveAngle is declared right after
/// m_angle.
/// </summary>
public class GmsvCounterSkill {
	public void	clear() {
		m_invokerUid = new CharacterUID();
		m_skillId = new SkillId();
		m_skillInstanceId = (uint)0;
		m_angle = 0;
		m_moveAngle = 0;
		m_x = 0.0f;
		m_y = 0.0f;
		m_endx = 0.0f;
		m_endy = 0.0f;
		m_motionStartTime = new FloorTime();
		m_moveTimeBegin = new FloorTime();
		m_moveTimeEnd = new FloorTime();
	}
	public CharacterUID m_invokerUid = new CharacterUID();
	public SkillId m_skillId = new SkillId();
	public uint m_skillInstanceId = (uint)0;
	public short m_angle = 0;
	public short m_moveAngle = 0;
	public float m_x = 0.0f;
	public float m_y = 0.0f;
	public float m_endx = 0.0f;
	public float m_endy = 0.0f;
	public FloorTime m_motionStartTime = new FloorTime();
	public FloorTime m_moveTimeBegin = new FloorTime();
	public FloorTime m_moveTimeEnd = new FloorTime();
	public byte[] Pack() {
		return MsgPackEncoder.Encode(Boxers.Box_GmsvCounterSkill(this));
	}
	public static GmsvCounterSkill Unpack(byte[] bin) {
		GmsvCounterSkill x;
		Boxers.Unbox_GmsvCounterSkill(out x, MsgPackDecoder.Decode(bin));
		return x;
	}
}
/// <summary>
/// Carries both the request's m_skillSequence and an m_skillInstanceId, so a request and later
/// instance-based messages can be linked through this result.
/// </summary>
public class GmsvUseSkillResult {
	public void	clear() {
		m_skillSequence = (uint)0;
		m_skillInstanceId = (uint)0;
		m_startCoolTime = new FloorTime();
		m_endCoolTime = new FloorTime();
		// A new or cleared result reports Success until the field is set.
		m_result = e_UseSkillResult.Success;
	}
	public uint m_skillSequence = (uint)0;
	public uint m_skillInstanceId = (uint)0;
	public FloorTime m_startCoolTime = new FloorTime();
	public FloorTime m_endCoolTime = new FloorTime();
	public e_UseSkillResult m_result = e_UseSkillResult.Success;
	public byte[] Pack() {
		return MsgPackEncoder.Encode(Boxers.Box_GmsvUseSkillResult(this));
	}
	public static GmsvUseSkillResult Unpack(byte[] bin) {
		GmsvUseSkillResult x;
		Boxers.Unbox_GmsvUseSkillResult(out x, MsgPackDecoder.Decode(bin));
		return x;
	}
}
/// <summary>
/// Sends a list of cool-time entries. The list is empty after clear.
/// </summary>
public class GmsvSetCoolTime {
	public void	clear() {
		m_coolTimeDataList = new SkillCoolTimeData[0];
	}
	public SkillCoolTimeData[] m_coolTimeDataList = new SkillCoolTimeData[0];
	public byte[] Pack() {
		return MsgPackEncoder.Encode(Boxers.Box_GmsvSetCoolTime(this));
	}
	public static GmsvSetCoolTime Unpack(byte[] bin) {
		GmsvSetCoolTime x;
		Boxers.Unbox_GmsvSetCoolTime(out x, MsgPackDecoder.Decode(bin));
		return x;
	}
}
/// <summary>
/// Identifies a hit by m_skillInstanceId, as used in the skill messages, together with m_hitIndex.
/// </summary>
public class GmsvCancelMissile {
	public void	clear() {
		m_skillInstanceId = (uint)0;
		m_hitIndex = (uint)0;
	}
	public uint m_skillInstanceId = (uint)0;
	public uint m_hitIndex = (uint)0;
	public byte[] Pack() {
		return MsgPackEncoder.Encode(Boxers.Box_GmsvCancelMissile(this));
	}
	public static GmsvCancelMissile Unpack(byte[] bin) {
		GmsvCancelMissile x;
		Boxers.Unbox_GmsvCancelMissile(out x, MsgPackDecoder.Decode(bin));
		return x;
	}
}
/// <summary>
/// Bit constants declared as static readonly bytes. They are not instance fields, so the instance
/// passed to Pack has no fields of its own.
/// </summary>
public class e_DamageFlag {
	public static readonly byte Critical = (byte)0x1;
	public static readonly byte Block = (byte)0x2;
	public static readonly byte InvalidCritical = (byte)0x4;
	public static readonly byte InvalidBlock = (byte)0x8;
	/// <summary>
	/// 0xF is 0x1|0x2|0x4|0x8. For example, a flag of 0x22 masked with 0xF gives 0x02, which is
	/// Block. The 0x20 bit falls outside the mask.
	/// </summary>
	public static readonly byte CriticalBlockMask = (byte)0xF;
	/// <summary>
	/// InvalidAbnormal (0x10) and ReactAbnormalState (0x20) lie above CriticalBlockMask. No
	/// constant here uses 0x40 or 0x80.
	/// </summary>
	public static readonly byte InvalidAbnormal = (byte)0x10;
	public static readonly byte ReactAbnormalState = (byte)0x20;
	/// <summary>
	/// Has nothing to reset, because every value in the class is a static readonly constant.
	/// </summary>
	public void	clear() {
	}
	public byte[] Pack() {
		return MsgPackEncoder.Encode(Boxers.Box_e_DamageFlag(this));
	}
	public static e_DamageFlag Unpack(byte[] bin) {
		e_DamageFlag x;
		Boxers.Unbox_e_DamageFlag(out x, MsgPackDecoder.Decode(bin));
		return x;
	}
}
/// <summary>
/// A single damage event with target and attacker, type, flag bits, amounts, position, knockback
/// values and an effect id.
/// </summary>
public class GmsvDamage {
	public void	clear() {
		m_uid = new CharacterUID();
		m_attackerUID = new CharacterUID();
		m_damageType = e_DamageType.None;
		// The byte fields are reset with explicit casts, the same values their initializers give.
		m_damageFlag = (byte)0;
		m_eAttrKind = (byte)0;
		m_angle = 0;
		m_hp = 0.0;
		m_normDamage = 0.0;
		m_attrDamage = 0.0;
		m_dmgX = 0.0f;
		m_dmgY = 0.0f;
		m_kbSpeed = 0.0f;
		m_kbNoMove = 0.0f;
		m_kbLimit = 0.0f;
		m_kbX = 0.0f;
		m_kbY = 0.0f;
		m_kbPower = 0.0;
		m_effectId = new EffectId();
	}
	public CharacterUID m_uid = new CharacterUID();
	public CharacterUID m_attackerUID = new CharacterUID();
	public e_DamageType m_damageType = e_DamageType.None;
	/// <summary>
	/// To combine flags, write (byte)(e_DamageFlag.Critical | e_DamageFlag.InvalidAbnormal), which
	/// gives 0x11. The cast is needed because C# widens byte | byte to int. To test a flag, use
	/// (m_damageFlag &amp; e_DamageFlag.Critical) != 0.
	/// </summary>
	public byte m_damageFlag = (byte)0;
	public byte m_eAttrKind = (byte)0;
	public short m_angle = 0;
	/// <summary>
	/// HP and damage amounts are doubles (about 15 to 16 digits), while positions stay float.
	/// </summary>
	public double m_hp = 0.0;
	public double m_normDamage = 0.0;
	public double m_attrDamage = 0.0;
	public float m_dmgX = 0.0f;
	public float m_dmgY = 0.0f;
	/// <summary>
	/// The knockback speed, limits and position are float, but m_kbPower below is a double.
	/// </summary>
	public float m_kbSpeed = 0.0f;
	public float m_kbNoMove = 0.0f;
	public float m_kbLimit = 0.0f;
	public float m_kbX = 0.0f;
	public float m_kbY = 0.0f;
	public double m_kbPower = 0.0;
	public EffectId m_effectId = new EffectId();
	public byte[] Pack() {
		return MsgPackEncoder.Encode(Boxers.Box_GmsvDamage(this));
	}
	public static GmsvDamage Unpack(byte[] bin) {
		GmsvDamage x;
		Boxers.Unbox_GmsvDamage(out x, MsgPackDecoder.Decode(bin));
		return x;
	}
}
/// <summary>
/// Carries only a UID and an HP value, with no attacker, flags or knockback data.
/// </summary>
public class GmsvReflectionDamage {
	public void	clear() {
		m_uid = new CharacterUID();
		m_hp = 0.0;
	}
	public CharacterUID m_uid = new CharacterUID();
	public double m_hp = 0.0;
	public byte[] Pack() {
		return MsgPackEncoder.Encode(Boxers.Box_GmsvReflectionDamage(this));
	}
	public static GmsvReflectionDamage Unpack(byte[] bin) {
		GmsvReflectionDamage x;
		Boxers.Unbox_GmsvReflectionDamage(out x, MsgPackDecoder.Decode(bin));
		return x;
	}
}
/// <summary>
/// HP and MP for one character, as doubles like the damage amounts.
/// </summary>
public class GmsvRecovery {
	public void	clear() {
		m_uid = new CharacterUID();
		m_hp = 0.0;
		m_mp = 0.0;
	}
	public CharacterUID m_uid = new CharacterUID();
	public double m_hp = 0.0;
	public double m_mp = 0.0;
	public byte[] Pack() {
		return MsgPackEncoder.Encode(Boxers.Box_GmsvRecovery(this));
	}
	public static GmsvRecovery Unpack(byte[] bin) {
		GmsvRecovery x;
		Boxers.Unbox_GmsvRecovery(out x, MsgPackDecoder.Decode(bin));
		return x;
	}
}
public class GmsvAddAbnormalState {
	public void	clear() {
		m_aAbnormalState = new t_AbnormalState[0];
	}
	/// <summary>
	/// Sends full t_AbnormalState objects, whereas removal sends only numbers.
	/// </summary>
	public t_AbnormalState[] m_aAbnormalState = new t_AbnormalState[0];
	public byte[] Pack() {
		return MsgPackEncoder.Encode(Boxers.Box_GmsvAddAbnormalState(this));
	}
	public static GmsvAddAbnormalState Unpack(byte[] bin) {
		GmsvAddAbnormalState x;
		Boxers.Unbox_GmsvAddAbnormalState(out x, MsgPackDecoder.Decode(bin));
		return x;
	}
}
public class GmsvRemoveAbnormalState {
	public void	clear() {
		m_aRemove = new ulong[0];
	}
	/// <summary>
	/// The entries are plain ulong values. An empty array after clear removes nothing.
	/// </summary>
	public ulong[] m_aRemove = new ulong[0];
	public byte[] Pack() {
		return MsgPackEncoder.Encode(Boxers.Box_GmsvRemoveAbnormalState(this));
	}
	public static GmsvRemoveAbnormalState Unpack(byte[] bin) {
		GmsvRemoveAbnormalState x;
		Boxers.Unbox_GmsvRemoveAbnormalState(out x, MsgPackDecoder.Decode(bin));
		return x;
	}
}
/// <summary>
/// Warp confirmation for one character and map. Both booleans default to false, both at
/// construction and after clear.
/// </summary>
public class GmsvConfirmWarpToAreaMap {
	public void	clear() {
		m_cuid = new CharacterUID();
		m_mapId = new MapId();
		m_isParty = false;
		showCautionDialog = false;
	}
	public CharacterUID m_cuid = new CharacterUID();
	public MapId m_mapId = new MapId();
	public bool m_isParty = false;
	/// <summary>
	/// Unlike the other fields in this record, this one has no m_ prefix, and clear resets it by
	/// that name.
	/// </summary>
	public bool showCautionDialog = false;
	public byte[] Pack() {
		return MsgPackEncoder.Encode(Boxers.Box_GmsvConfirmWarpToAreaMap(this));
	}
	public static GmsvConfirmWarpToAreaMap Unpack(byte[] bin) {
		GmsvConfirmWarpToAreaMap x;
		Boxers.Unbox_GmsvConfirmWarpToAreaMap(out x, MsgPackDecoder.Decode(bin));
		return x;
	}
}
/// <summary>
/// Has the same fields as GmsvConfirmWarpToAreaMap except showCautionDialog.
/// </summary>
public class GmsvHaveNeedfulStaminaOfSelectedAreaMap {
	public void	clear() {
		m_cuid = new CharacterUID();
		m_mapId = new MapId();
		m_isParty = false;
	}
	public CharacterUID m_cuid = new CharacterUID();
	public MapId m_mapId = new MapId();
	public bool m_isParty = false;
	public byte[] Pack() {
		return MsgPackEncoder.Encode(Boxers.Box_GmsvHaveNeedfulStaminaOfSelectedAreaMap(this));
	}
	public static GmsvHaveNeedfulStaminaOfSelectedAreaMap Unpack(byte[] bin) {
		GmsvHaveNeedfulStaminaOfSelectedAreaMap x;
		Boxers.Unbox_GmsvHaveNeedfulStaminaOfSelectedAreaMap(out x, MsgPackDecoder.Decode(bin));
		return x;
	}
}
/// <summary>
/// Pairs a character with a target map. The matching response below carries only a result value.
/// </summary>
public class GmsvRequestWarp {
	public void	clear() {
		m_uid = new CharacterUID();
		m_uMapId = new MapId();
	}
	public CharacterUID m_uid = new CharacterUID();
	public MapId m_uMapId = new MapId();
	public byte[] Pack() {
		return MsgPackEncoder.Encode(Boxers.Box_GmsvRequestWarp(this));
	}
	public static GmsvRequestWarp Unpack(byte[] bin) {
		GmsvRequestWarp x;
		Boxers.Unbox_GmsvRequestWarp(out x, MsgPackDecoder.Decode(bin));
		return x;
	}
}
public class GmsvResponseToRequestWarp {
	public void	clear() {
		m_result = e_RequestWarpResult.Success;
	}
	/// <summary>
	/// Defaults to Success, so a response that was never set reads as success.
	/// </summary>
	public e_RequestWarpResult m_result = e_RequestWarpResult.Success;
	public byte[] Pack() {
		return MsgPackEncoder.Encode(Boxers.Box_GmsvResponseToRequestWarp(this));
	}
	public static GmsvResponseToRequestWarp Unpack(byte[] bin) {
		GmsvResponseToRequestWarp x;
		Boxers.Unbox_GmsvResponseToRequestWarp(out x, MsgPackDecoder.Decode(bin));
		return x;
	}
}
/// <summary>
/// Has no fields, so the type itself is the whole message. The same holds for
/// GmsvWarpCancelRequest, GmsvOverMaxStamina, GmsvNotEnoughStamina, GmsvReturnToTownRequest and
/// GmsvBreakUpParty.
/// </summary>
public class GmsvLeaveParty {
	public void	clear() {
	}
	public byte[] Pack() {
		return MsgPackEncoder.Encode(Boxers.Box_GmsvLeaveParty(this));
	}
	public static GmsvLeaveParty Unpack(byte[] bin) {
		GmsvLeaveParty x;
		Boxers.Unbox_GmsvLeaveParty(out x, MsgPackDecoder.Decode(bin));
		return x;
	}
}
public class GmsvAppointmentTimeNotify {
	public void clear() {
		m_appointmentTime = new FloorTime();
	}
	/// <summary>
	/// A single FloorTime. clear replaces it with a new instance rather than changing it in place.
	/// </summary>
	public FloorTime m_appointmentTime = new FloorTime();
	public byte[] Pack() {
		return MsgPackEncoder.Encode(Boxers.Box_GmsvAppointmentTimeNotify(this));
	}
	public static GmsvAppointmentTimeNotify Unpack(byte[] bin) {
		GmsvAppointmentTimeNotify x;
		Boxers.Unbox_GmsvAppointmentTimeNotify(out x, MsgPackDecoder.Decode(bin));
		return x;
	}
}
public class GmsvWarpCancelRequest {
	public void	clear() {
	}
	public byte[] Pack() {
		return MsgPackEncoder.Encode(Boxers.Box_GmsvWarpCancelRequest(this));
	}
	public static GmsvWarpCancelRequest Unpack(byte[] bin) {
		GmsvWarpCancelRequest x;
		Boxers.Unbox_GmsvWarpCancelRequest(out x, MsgPackDecoder.Decode(bin));
		return x;
	}
}
public class GmsvWarpCancelResult {
	public void clear() {
		result = WarpCancelResult.Success;
	}
	/// <summary>
	/// Defaults to WarpCancelResult.Success, both at construction and after clear.
	/// </summary>
	public WarpCancelResult result = WarpCancelResult.Success;
	public byte[] Pack() {
		return MsgPackEncoder.Encode(Boxers.Box_GmsvWarpCancelResult(this));
	}
	public static GmsvWarpCancelResult Unpack(byte[] bin) {
		GmsvWarpCancelResult x;
		Boxers.Unbox_GmsvWarpCancelResult(out x, MsgPackDecoder.Decode(bin));
		return x;
	}
}
public class GmsvOverMaxStamina {
	public void	clear() {
	}
	public byte[] Pack() {
		return MsgPackEncoder.Encode(Boxers.Box_GmsvOverMaxStamina(this));
	}
	public static GmsvOverMaxStamina Unpack(byte[] bin) {
		GmsvOverMaxStamina x;
		Boxers.Unbox_GmsvOverMaxStamina(out x, MsgPackDecoder.Decode(bin));
		return x;
	}
}
public class GmsvNotEnoughStamina {
	public void	clear() {
	}
	public byte[] Pack() {
		return MsgPackEncoder.Encode(Boxers.Box_GmsvNotEnoughStamina(this));
	}
	public static GmsvNotEnoughStamina Unpack(byte[] bin) {
		GmsvNotEnoughStamina x;
		Boxers.Unbox_GmsvNotEnoughStamina(out x, MsgPackDecoder.Decode(bin));
		return x;
	}
}
public class GmsvSelectNextDestinationOfParty {
	public void	clear() {
		mapId = new MapId();
	}
	/// <summary>
	/// One destination map. The result message below repeats it and adds the list of players.
	/// </summary>
	public MapId mapId = new MapId();
	public byte[] Pack() {
		return MsgPackEncoder.Encode(Boxers.Box_GmsvSelectNextDestinationOfParty(this));
	}
	public static GmsvSelectNextDestinationOfParty Unpack(byte[] bin) {
		GmsvSelectNextDestinationOfParty x;
		Boxers.Unbox_GmsvSelectNextDestinationOfParty(out x, MsgPackDecoder.Decode(bin));
		return x;
	}
}
public class GmsvResultToSelectNextDestinationOfParty {
	public void clear() {
		mapId = new MapId();
		players = new CharacterUID[0];
	}
	public MapId mapId = new MapId();
	/// <summary>
	/// An empty array after clear, so a cleared result names no players.
	/// </summary>
	public CharacterUID[] players = new CharacterUID[0];
	public byte[] Pack() {
		return MsgPackEncoder.Encode(Boxers.Box_GmsvResultToSelectNextDestinationOfParty(this));
	}
	public static GmsvResultToSelectNextDestinationOfParty Unpack(byte[] bin) {
		GmsvResultToSelectNextDestinationOfParty x;
		Boxers.Unbox_GmsvResultToSelectNextDestinationOfParty(out x, MsgPackDecoder.Decode(bin));
		return x;
	}
}
public class GmsvEquipCostNotify {
	public void	clear() {
		m_equipTotalCost = (ushort)0;
		m_equipCostCapacity = (ushort)0;
	}
	/// <summary>
	/// ushort holds 0 to 65535. Both values start at 0.
	/// </summary>
	public ushort m_equipTotalCost = (ushort)0;
	public ushort m_equipCostCapacity = (ushort)0;
	public byte[] Pack() {
		return MsgPackEncoder.Encode(Boxers.Box_GmsvEquipCostNotify(this));
	}
	public static GmsvEquipCostNotify Unpack(byte[] bin) {
		GmsvEquipCostNotify x;
		Boxers.Unbox_GmsvEquipCostNotify(out x, MsgPackDecoder.Decode(bin));
		return x;
	}
}
public class GmsvRequestEquipItem {
	public void	clear() {
		m_ullItemUID = (ulong)0;
		m_lType = (int)0;
		m_lBoxType = (int)0;
		// The field is a short, so values must fit in -32768 to 32767. Without the cast, the 0
		// would be an int constant that also converts implicitly.
		m_lEquipType = (short)0;
	}
	public ulong m_ullItemUID = (ulong)0;
	public int m_lType = (int)0;
	public int m_lBoxType = (int)0;
	public short m_lEquipType = (short)0;
	public byte[] Pack() {
		return MsgPackEncoder.Encode(Boxers.Box_GmsvRequestEquipItem(this));
	}
	public static GmsvRequestEquipItem Unpack(byte[] bin) {
		GmsvRequestEquipItem x;
		Boxers.Unbox_GmsvRequestEquipItem(out x, MsgPackDecoder.Decode(bin));
		return x;
	}
}
public class GmsvResponseEquipItemResult {
	public void	clear() {
		m_lResult = (int)0;
	}
	/// <summary>
	/// A plain int rather than an enum. A cleared response holds 0.
	/// </summary>
	public int m_lResult = (int)0;
	public byte[] Pack() {
		return MsgPackEncoder.Encode(Boxers.Box_GmsvResponseEquipItemResult(this));
	}
	public static GmsvResponseEquipItemResult Unpack(byte[] bin) {
		GmsvResponseEquipItemResult x;
		Boxers.Unbox_GmsvResponseEquipItemResult(out x, MsgPackDecoder.Decode(bin));
		return x;
	}
}
public class GmsvReturnToTownRequest {
	public void	clear() {
	}
	public byte[] Pack() {
		return MsgPackEncoder.Encode(Boxers.Box_GmsvReturnToTownRequest(this));
	}
	public static GmsvReturnToTownRequest Unpack(byte[] bin) {
		GmsvReturnToTownRequest x;
		Boxers.Unbox_GmsvReturnToTownRequest(out x, MsgPackDecoder.Decode(bin));
		return x;
	}
}
public class GmsvReturnToTownRequestResponse {
	public void	clear() {
		result = false;
	}
	/// <summary>
	/// Defaults to false, so a new or cleared response reports false until set.
	/// </summary>
	public bool result = false;
	public byte[] Pack() {
		return MsgPackEncoder.Encode(Boxers.Box_GmsvReturnToTownRequestResponse(this));
	}
	public static GmsvReturnToTownRequestResponse Unpack(byte[] bin) {
		GmsvReturnToTownRequestResponse x;
		Boxers.Unbox_GmsvReturnToTownRequestResponse(out x, MsgPackDecoder.Decode(bin));
		return x;
	}
}
public class GmsvBreakUpParty {
	public void	clear() {
	}
	public byte[] Pack() {
		return MsgPackEncoder.Encode(Boxers.Box_GmsvBreakUpParty(this));
	}
	public static GmsvBreakUpParty Unpack(byte[] bin) {
		GmsvBreakUpParty x;
		Boxers.Unbox_GmsvBreakUpParty(out x, MsgPackDecoder.Decode(bin));
		return x;
	}
}
public class GmsvReturnToTown {
	public void	clear() {
		warpParameter = new GmsvWarp();
	}
	/// <summary>
	/// Embeds a whole GmsvWarp. clear allocates a new one rather than calling that object's own
	/// clear.
	/// </summary>
	public GmsvWarp warpParameter = new GmsvWarp();
	public byte[] Pack() {
		return MsgPackEncoder.Encode(Boxers.Box_GmsvReturnToTown(this));
	}
	public static GmsvReturnToTown Unpack(byte[] bin) {
		GmsvReturnToTown x;
		Boxers.Unbox_GmsvReturnToTown(out x, MsgPackDecoder.Decode(bin));
		return x;
	}
}
public class GmsvReturnToGuildTop {
	public void clear() {
		warpParameter = new GmsvWarp();
	}
	/// <summary>
	/// Built the same way as GmsvReturnToTown: only a GmsvWarp, replaced with a new instance on
	/// clear.
	/// </summary>
	public GmsvWarp warpParameter = new GmsvWarp();
	public byte[] Pack() {
		return MsgPackEncoder.Encode(Boxers.Box_GmsvReturnToGuildTop(this));
	}
	public static GmsvReturnToGuildTop Unpack(byte[] bin) {
		GmsvReturnToGuildTop x;
		Boxers.Unbox_GmsvReturnToGuildTop(out x, MsgPackDecoder.Decode(bin));
		return x;
	}
}
/// <summary>
/// One formatting argument: a sheet-name type paired with an int value.
/// </summary>
public class t_MessageArg {
	public void	clear() {
		m_type = new MessageDataSheetName();
		m_value = (int)0;
	}
	/// <summary>
	/// Allocated anew on each clear, like the other struct-like fields.
	/// </summary>
	public MessageDataSheetName m_type = new MessageDataSheetName();
	public int m_value = (int)0;
	public byte[] Pack() {
		return MsgPackEncoder.Encode(Boxers.Box_t_MessageArg(this));
	}
	public static t_MessageArg Unpack(byte[] bin) {
		t_MessageArg x;
		Boxers.Unbox_t_MessageArg(out x, MsgPackDecoder.Decode(bin));
		return x;
	}
}
public class t_Message {
	public void	clear() {
		m_fmtId = new MessageDataId();
		m_aArg = new t_MessageArg[0];
		// m_aArg and m_aString are independent arrays. Nothing here ties their lengths together or
		// to m_fmtId.
		m_aString = new string[0];
	}
	public MessageDataId m_fmtId = new MessageDataId();
	public t_MessageArg[] m_aArg = new t_MessageArg[0];
	public string[] m_aString = new string[0];
	public byte[] Pack() {
		return MsgPackEncoder.Encode(Boxers.Box_t_Message(this));
	}
	public static t_Message Unpack(byte[] bin) {
		t_Message x;
		Boxers.Unbox_t_Message(out x, MsgPackDecoder.Decode(bin));
		return x;
	}
}

}
