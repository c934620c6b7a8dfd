/*
 * Converts skill-use, counter, cooldown, missile-cancel, damage, reflection, recovery and
 * abnormal-state records to and from a positional form. Box turns a value into an object[] whose
 * slots follow a fixed field order. Unbox asks an IDecoded for its elements with UnboxArray and
 * fills each field from a fixed index. Every field goes through a per-type helper such as
 * Box_float or Unbox_CharacterUID, so nested types pass through the same scheme. Array forms map
 * each element through the single-value form, and System.Linq supplies the Select/ToArray used for
 * that.
 */
using System.Linq;

namespace SolteRex
{
  public static partial class Boxers
  {
    /// <summary>
    /// Decodes a list of GmsvUseSkill records, one decoded element per record, each read by the
    /// single-record Unbox_GmsvUseSkill overload.
    /// </summary>
    public static void Unbox_GmsvUseSkill(out GmsvUseSkill[] x, IDecoded o)
    {
      // The outer decoded value must itself be an array; its length alone decides how many records
      // come back, so an empty decoded array gives an empty result.
      IDecoded[] array = o.UnboxArray();
      // The result array is allocated before the loop so that each x[i] exists as a variable that
      // can be passed as an out argument below.
      x = new GmsvUseSkill[array.Length];
      for (int i = 0; i < array.Length; i++)
        Unbox_GmsvUseSkill(out x[i], array[i]);
    }
    
    /// <summary>
    /// Lays out a GmsvUseSkill as thirteen slots in this order: invoker, skill id, instance id,
    /// angle, x, y, endx, endy, motion start, move begin, move end, move angle, moving. A decoder
    /// must read the same indices for a round trip to restore each field.
    /// </summary>
    public static object Box(GmsvUseSkill x)
    {
      // m_moveAngle sits in slot 11 here, after the three FloorTime values, while GmsvCounterSkill
      // puts its move angle in slot 4; the two layouts cannot be read with one shared index table.
      return new object[]{Box_CharacterUID(x.m_invokerUid), Box_SkillId(x.m_skillId), Box_uint(x.m_skillInstanceId), Box_short(x.m_angle), Box_float(x.m_x), Box_float(x.m_y), Box_float(x.m_endx), Box_float(x.m_endy), Box_FloorTime(x.m_motionStartTime), Box_FloorTime(x.m_moveTimeBegin), Box_FloorTime(x.m_moveTimeEnd), Box_short(x.m_moveAngle), Box_t_SkillPositionMoving(x.m_moving)};
    }
    
    /// <summary>
    /// Produces an object[] with one thirteen-slot array per record; a null input throws from
    /// Select rather than yielding an empty result.
    /// </summary>
    public static object Box(GmsvUseSkill[] x)
    {
      // Goes through the named Box_GmsvUseSkill, which builds the same layout as
      // Box(GmsvUseSkill), so any reordering has to be made in both bodies.
      return x.Select(y => Box_GmsvUseSkill(y)).ToArray();
    }
    
    /// <summary>
    /// Same slot order as Box(GmsvUseSkill); the two must stay identical because callers may reach
    /// either one.
    /// </summary>
    public static object Box_GmsvUseSkill(GmsvUseSkill x)
    {
      return new object[]{Box_CharacterUID(x.m_invokerUid), Box_SkillId(x.m_skillId), Box_uint(x.m_skillInstanceId), Box_short(x.m_angle), Box_float(x.m_x), Box_float(x.m_y), Box_float(x.m_endx), Box_float(x.m_endy), Box_FloorTime(x.m_motionStartTime), Box_FloorTime(x.m_moveTimeBegin), Box_FloorTime(x.m_moveTimeEnd), Box_short(x.m_moveAngle), Box_t_SkillPositionMoving(x.m_moving)};
    }
    
    public static object Box_GmsvUseSkill(GmsvUseSkill[] x)
    {
      return x.Select(y => Box_GmsvUseSkill(y)).ToArray();
    }
    
    /// <summary>
    /// Reads a GmsvLinkSkill from six slots: invoker, skill id, instance id, angle, x, y. These are
    /// the first six slots of the GmsvUseSkill layout, with nothing after y.
    /// </summary>
    public static void Unbox(out GmsvLinkSkill x, IDecoded o)
    {
      // The record is created first so its fields exist to receive the out arguments that follow.
      x = new GmsvLinkSkill();
      // Indexing is fixed, so a decoded array shorter than six elements throws
      // IndexOutOfRangeException at the first missing slot, and any elements past index 5 are
      // ignored.
      IDecoded[] array = o.UnboxArray();
      Unbox_CharacterUID(out x.m_invokerUid, array[0]);
      Unbox_SkillId(out x.m_skillId, array[1]);
      Unbox_uint(out x.m_skillInstanceId, array[2]);
      Unbox_short(out x.m_angle, array[3]);
      Unbox_float(out x.m_x, array[4]);
      Unbox_float(out x.m_y, array[5]);
    }
    
    /// <summary>
    /// Array form: decodes each element of the outer array as one GmsvLinkSkill, keeping the input
    /// order.
    /// </summary>
    public static void Unbox(out GmsvLinkSkill[] x, IDecoded o)
    {
      IDecoded[] array = o.UnboxArray();
      x = new GmsvLinkSkill[array.Length];
      for (int i = 0; i < array.Length; i++)
        Unbox_GmsvLinkSkill(out x[i], array[i]);
    }
    
    /// <summary>
    /// Same reading as Unbox(out GmsvLinkSkill); both bodies encode the six-slot order and must
    /// change together.
    /// </summary>
    public static void Unbox_GmsvLinkSkill(out GmsvLinkSkill x, IDecoded o)
    {
      x = new GmsvLinkSkill();
      IDecoded[] array = o.UnboxArray();
      Unbox_CharacterUID(out x.m_invokerUid, array[0]);
      Unbox_SkillId(out x.m_skillId, array[1]);
      Unbox_uint(out x.m_skillInstanceId, array[2]);
      Unbox_short(out x.m_angle, array[3]);
      Unbox_float(out x.m_x, array[4]);
      Unbox_float(out x.m_y, array[5]);
    }
    
    /// <summary>
    /// Named array variant of Unbox(out GmsvLinkSkill[]), with the same length-driven allocation
    /// and per-element decode.
    /// </summary>
    public static void Unbox_GmsvLinkSkill(out GmsvLinkSkill[] x, IDecoded o)
    {
      IDecoded[] array = o.UnboxArray();
      x = new GmsvLinkSkill[array.Length];
      for (int i = 0; i < array.Length; i++)
        Unbox_GmsvLinkSkill(out x[i], array[i]);
    }
    
    /// <summary>
    /// Writes the six slots in the order Unbox_GmsvLinkSkill reads them, so a boxed record decodes
    /// back to the same field values.
    /// </summary>
    public static object Box(GmsvLinkSkill x)
    {
      // For example, a record with angle 90 and x 1.5 yields slot 3 holding Box_short(90) and slot
      // 4 holding Box_float(1.5f).
      return new object[]{Box_CharacterUID(x.m_invokerUid), Box_SkillId(x.m_skillId), Box_uint(x.m_skillInstanceId), Box_short(x.m_angle), Box_float(x.m_x), Box_float(x.m_y)};
    }
    
    public static object Box(GmsvLinkSkill[] x)
    {
      return x.Select(y => Box_GmsvLinkSkill(y)).ToArray();
    }
    
    public static object Box_GmsvLinkSkill(GmsvLinkSkill x)
    {
      return new object[]{Box_CharacterUID(x.m_invokerUid), Box_SkillId(x.m_skillId), Box_uint(x.m_skillInstanceId), Box_short(x.m_angle), Box_float(x.m_x), Box_float(x.m_y)};
    }
    
    public static object Box_GmsvLinkSkill(GmsvLinkSkill[] x)
    {
      return x.Select(y => Box_GmsvLinkSkill(y)).ToArray();
    }
    
    /// <summary>
    /// Reads a GmsvCounterSkill from twelve slots. Unlike GmsvUseSkill there is no moving slot, and
    /// the move angle comes right after the facing angle.
    /// </summary>
    public static void Unbox(out GmsvCounterSkill x, IDecoded o)
    {
      x = new GmsvCounterSkill();
      IDecoded[] array = o.UnboxArray();
      Unbox_CharacterUID(out x.m_invokerUid, array[0]);
      Unbox_SkillId(out x.m_skillId, array[1]);
      Unbox_uint(out x.m_skillInstanceId, array[2]);
      Unbox_short(out x.m_angle, array[3]);
      // Slot 4 is the move angle; the coordinates start at slot 5, one later than in the
      // GmsvUseSkill layout.
      Unbox_short(out x.m_moveAngle, array[4]);
      Unbox_float(out x.m_x, array[5]);
      Unbox_float(out x.m_y, array[6]);
      Unbox_float(out x.m_endx, array[7]);
      Unbox_float(out x.m_endy, array[8]);
      Unbox_FloorTime(out x.m_motionStartTime, array[9]);
      Unbox_FloorTime(out x.m_moveTimeBegin, array[10]);
      // The last slot read is 11, so a twelve-element decoded array is the minimum this method
      // accepts.
      Unbox_FloorTime(out x.m_moveTimeEnd, array[11]);
    }
    
    /// <summary>
    /// Decodes each element of the outer array as one GmsvCounterSkill through the named
    /// single-record overload.
    /// </summary>
    public static void Unbox(out GmsvCounterSkill[] x, IDecoded o)
    {
      IDecoded[] array = o.UnboxArray();
      x = new GmsvCounterSkill[array.Length];
      for (int i = 0; i < array.Length; i++)
        Unbox_GmsvCounterSkill(out x[i], array[i]);
    }
    
    public static void Unbox_GmsvCounterSkill(out GmsvCounterSkill x, IDecoded o)
    {
      x = new GmsvCounterSkill();
      IDecoded[] array = o.UnboxArray();
      Unbox_CharacterUID(out x.m_invokerUid, array[0]);
      Unbox_SkillId(out x.m_skillId, array[1]);
      Unbox_uint(out x.m_skillInstanceId, array[2]);
      Unbox_short(out x.m_angle, array[3]);
      Unbox_short(out x.m_moveAngle, array[4]);
      Unbox_float(out x.m_x, array[5]);
      Unbox_float(out x.m_y, array[6]);
      Unbox_float(out x.m_endx, array[7]);
      Unbox_float(out x.m_endy, array[8]);
      Unbox_FloorTime(out x.m_motionStartTime, array[9]);
      Unbox_FloorTime(out x.m_moveTimeBegin, array[10]);
      Unbox_FloorTime(out x.m_moveTimeEnd, array[11]);
    }
    
    public static void Unbox_GmsvCounterSkill(out GmsvCounterSkill[] x, IDecoded o)
    {
      IDecoded[] array = o.UnboxArray();
      x = new GmsvCounterSkill[array.Length];
      for (int i = 0; i < array.Length; i++)
        Unbox_GmsvCounterSkill(out x[i], array[i]);
    }
    
    /// <summary>
    /// Writes the twelve GmsvCounterSkill slots in the same order the Unbox methods read them, move
    /// angle at index 4.
    /// </summary>
    public static object Box(GmsvCounterSkill x)
    {
      // Only the slot order has to match the readers above; the per-field Box helpers decide how
      // each value itself is represented.
      return new object[]{Box_CharacterUID(x.m_invokerUid), Box_SkillId(x.m_skillId), Box_uint(x.m_skillInstanceId), Box_short(x.m_angle), Box_short(x.m_moveAngle), Box_float(x.m_x), Box_float(x.m_y), Box_float(x.m_endx), Box_float(x.m_endy), Box_FloorTime(x.m_motionStartTime), Box_FloorTime(x.m_moveTimeBegin), Box_FloorTime(x.m_moveTimeEnd)};
    }
    
    public static object Box(GmsvCounterSkill[] x)
    {
      return x.Select(y => Box_GmsvCounterSkill(y)).ToArray();
    }
    
    public static object Box_GmsvCounterSkill(GmsvCounterSkill x)
    {
      return new object[]{Box_CharacterUID(x.m_invokerUid), Box_SkillId(x.m_skillId), Box_uint(x.m_skillInstanceId), Box_short(x.m_angle), Box_short(x.m_moveAngle), Box_float(x.m_x), Box_float(x.m_y), Box_float(x.m_endx), Box_float(x.m_endy), Box_FloorTime(x.m_motionStartTime), Box_FloorTime(x.m_moveTimeBegin), Box_FloorTime(x.m_moveTimeEnd)};
    }
    
    public static object Box_GmsvCounterSkill(GmsvCounterSkill[] x)
    {
      return x.Select(y => Box_GmsvCounterSkill(y)).ToArray();
    }
    
    /// <summary>
    /// Reads a GmsvUseSkillResult from five slots: sequence, instance id, cooldown start, cooldown
    /// end, result code.
    /// </summary>
    public static void Unbox(out GmsvUseSkillResult x, IDecoded o)
    {
      x = new GmsvUseSkillResult();
      IDecoded[] array = o.UnboxArray();
      // Slot 0 is m_skillSequence and slot 1 m_skillInstanceId; both are uint, so swapping them
      // would still decode without error but mix the values.
      Unbox_uint(out x.m_skillSequence, array[0]);
      Unbox_uint(out x.m_skillInstanceId, array[1]);
      Unbox_FloorTime(out x.m_startCoolTime, array[2]);
      Unbox_FloorTime(out x.m_endCoolTime, array[3]);
      // The result code goes through its own enum helper rather than a plain integer reader.
      Unbox_e_UseSkillResult(out x.m_result, array[4]);
    }
    
    public static void Unbox(out GmsvUseSkillResult[] x, IDecoded o)
    {
      IDecoded[] array = o.UnboxArray();
      x = new GmsvUseSkillResult[array.Length];
      for (int i = 0; i < array.Length; i++)
        Unbox_GmsvUseSkillResult(out x[i], array[i]);
    }
    
    public static void Unbox_GmsvUseSkillResult(out GmsvUseSkillResult x, IDecoded o)
    {
      x = new GmsvUseSkillResult();
      IDecoded[] array = o.UnboxArray();
      Unbox_uint(out x.m_skillSequence, array[0]);
      Unbox_uint(out x.m_skillInstanceId, array[1]);
      Unbox_FloorTime(out x.m_startCoolTime, array[2]);
      Unbox_FloorTime(out x.m_endCoolTime, array[3]);
      Unbox_e_UseSkillResult(out x.m_result, array[4]);
    }
    
    public static void Unbox_GmsvUseSkillResult(out GmsvUseSkillResult[] x, IDecoded o)
    {
      IDecoded[] array = o.UnboxArray();
      x = new GmsvUseSkillResult[array.Length];
      for (int i = 0; i < array.Length; i++)
        Unbox_GmsvUseSkillResult(out x[i], array[i]);
    }
    
    /// <summary>
    /// Writes the five GmsvUseSkillResult slots in the order the readers above expect, with the
    /// result code last.
    /// </summary>
    public static object Box(GmsvUseSkillResult x)
    {
      return new object[]{Box_uint(x.m_skillSequence), Box_uint(x.m_skillInstanceId), Box_FloorTime(x.m_startCoolTime), Box_FloorTime(x.m_endCoolTime), Box_e_UseSkillResult(x.m_result)};
    }
    
    public static object Box(GmsvUseSkillResult[] x)
    {
      return x.Select(y => Box_GmsvUseSkillResult(y)).ToArray();
    }
    
    public static object Box_GmsvUseSkillResult(GmsvUseSkillResult x)
    {
      return new object[]{Box_uint(x.m_skillSequence), Box_uint(x.m_skillInstanceId), Box_FloorTime(x.m_startCoolTime), Box_FloorTime(x.m_endCoolTime), Box_e_UseSkillResult(x.m_result)};
    }
    
    public static object Box_GmsvUseSkillResult(GmsvUseSkillResult[] x)
    {
      return x.Select(y => Box_GmsvUseSkillResult(y)).ToArray();
    }
    
    /// <summary>
    /// A GmsvSetCoolTime holds one field, so its decoded form is a one-element array whose slot 0
    /// is handed whole to Unbox_SkillCoolTimeData.
    /// </summary>
    public static void Unbox(out GmsvSetCoolTime x, IDecoded o)
    {
      x = new GmsvSetCoolTime();
      IDecoded[] array = o.UnboxArray();
      // Everything about the cooldown entries, including how many there are, is left to
      // Unbox_SkillCoolTimeData; this method only unwraps the outer one-slot array.
      Unbox_SkillCoolTimeData(out x.m_coolTimeDataList, array[0]);
    }
    
    public static void Unbox(out GmsvSetCoolTime[] x, IDecoded o)
    {
      IDecoded[] array = o.UnboxArray();
      x = new GmsvSetCoolTime[array.Length];
      for (int i = 0; i < array.Length; i++)
        Unbox_GmsvSetCoolTime(out x[i], array[i]);
    }
    
    public static void Unbox_GmsvSetCoolTime(out GmsvSetCoolTime x, IDecoded o)
    {
      x = new GmsvSetCoolTime();
      IDecoded[] array = o.UnboxArray();
      Unbox_SkillCoolTimeData(out x.m_coolTimeDataList, array[0]);
    }
    
    public static void Unbox_GmsvSetCoolTime(out GmsvSetCoolTime[] x, IDecoded o)
    {
      IDecoded[] array = o.UnboxArray();
      x = new GmsvSetCoolTime[array.Length];
      for (int i = 0; i < array.Length; i++)
        Unbox_GmsvSetCoolTime(out x[i], array[i]);
    }
    
    /// <summary>
    /// Wraps the boxed cooldown data in a one-slot array, matching the single index the Unbox
    /// methods read.
    /// </summary>
    public static object Box(GmsvSetCoolTime x)
    {
      return new object[]{Box_SkillCoolTimeData(x.m_coolTimeDataList)};
    }
    
    public static object Box(GmsvSetCoolTime[] x)
    {
      return x.Select(y => Box_GmsvSetCoolTime(y)).ToArray();
    }
    
    public static object Box_GmsvSetCoolTime(GmsvSetCoolTime x)
    {
      return new object[]{Box_SkillCoolTimeData(x.m_coolTimeDataList)};
    }
    
    public static object Box_GmsvSetCoolTime(GmsvSetCoolTime[] x)
    {
      return x.Select(y => Box_GmsvSetCoolTime(y)).ToArray();
    }
    
    /// <summary>
    /// Reads a GmsvCancelMissile from two uint slots: the skill instance id in slot 0, then the hit
    /// index in slot 1.
    /// </summary>
    public static void Unbox(out GmsvCancelMissile x, IDecoded o)
    {
      x = new GmsvCancelMissile();
      IDecoded[] array = o.UnboxArray();
      Unbox_uint(out x.m_skillInstanceId, array[0]);
      // Because both slots share a type, their order is carried only by position;
      // Box(GmsvCancelMissile) writes them in the same order.
      Unbox_uint(out x.m_hitIndex, array[1]);
    }
    
    public static void Unbox(out GmsvCancelMissile[] x, IDecoded o)
    {
      IDecoded[] array = o.UnboxArray();
      x = new GmsvCancelMissile[array.Length];
      for (int i = 0; i < array.Length; i++)
        Unbox_GmsvCancelMissile(out x[i], array[i]);
    }
    
    public static void Unbox_GmsvCancelMissile(out GmsvCancelMissile x, IDecoded o)
    {
      x = new GmsvCancelMissile();
      IDecoded[] array = o.UnboxArray();
      Unbox_uint(out x.m_skillInstanceId, array[0]);
      Unbox_uint(out x.m_hitIndex, array[1]);
    }
    
    public static void Unbox_GmsvCancelMissile(out GmsvCancelMissile[] x, IDecoded o)
    {
      IDecoded[] array = o.UnboxArray();
      x = new GmsvCancelMissile[array.Length];
      for (int i = 0; i < array.Length; i++)
        Unbox_GmsvCancelMissile(out x[i], array[i]);
    }
    
    /// <summary>
    /// Produces the two-slot array that the Unbox methods for GmsvCancelMissile read back, instance
    /// id first.
    /// </summary>
    public static object Box(GmsvCancelMissile x)
    {
      return new object[]{Box_uint(x.m_skillInstanceId), Box_uint(x.m_hitIndex)};
    }
    
    public static object Box(GmsvCancelMissile[] x)
    {
      return x.Select(y => Box_GmsvCancelMissile(y)).ToArray();
    }
    
    public static object Box_GmsvCancelMissile(GmsvCancelMissile x)
    {
      return new object[]{Box_uint(x.m_skillInstanceId), Box_uint(x.m_hitIndex)};
    }
    
    public static object Box_GmsvCancelMissile(GmsvCancelMissile[] x)
    {
      return x.Select(y => Box_GmsvCancelMissile(y)).ToArray();
    }
    
    /// <summary>
    /// e_DamageFlag has no slots in this scheme: the decoded value is read as an array but no
    /// element of it is used, and x keeps its default value.
    /// </summary>
    public static void Unbox(out e_DamageFlag x, IDecoded o)
    {
      x = new e_DamageFlag();
      // The array is fetched but not indexed, so its length does not affect the result.
      IDecoded[] array = o.UnboxArray();
    }
    
    public static void Unbox(out e_DamageFlag[] x, IDecoded o)
    {
      IDecoded[] array = o.UnboxArray();
      x = new e_DamageFlag[array.Length];
      for (int i = 0; i < array.Length; i++)
        Unbox_e_DamageFlag(out x[i], array[i]);
    }
    
    public static void Unbox_e_DamageFlag(out e_DamageFlag x, IDecoded o)
    {
      x = new e_DamageFlag();
      IDecoded[] array = o.UnboxArray();
    }
    
    public static void Unbox_e_DamageFlag(out e_DamageFlag[] x, IDecoded o)
    {
      IDecoded[] array = o.UnboxArray();
      x = new e_DamageFlag[array.Length];
      for (int i = 0; i < array.Length; i++)
        Unbox_e_DamageFlag(out x[i], array[i]);
    }
    
    /// <summary>
    /// Boxes to an empty object[], matching a reader that takes no slots.
    /// </summary>
    public static object Box(e_DamageFlag x)
    {
      return new object[]{};
    }
    
    public static object Box(e_DamageFlag[] x)
    {
      // An array of n flags becomes n empty arrays; for example, three flags box to an array
      // holding three zero-length object[] values.
      return x.Select(y => Box_e_DamageFlag(y)).ToArray();
    }
    
    public static object Box_e_DamageFlag(e_DamageFlag x)
    {
      return new object[]{};
    }
    
    public static object Box_e_DamageFlag(e_DamageFlag[] x)
    {
      return x.Select(y => Box_e_DamageFlag(y)).ToArray();
    }
    
    /// <summary>
    /// Reads a GmsvDamage from eighteen slots, indices 0 to 17: target, attacker, effect, damage
    /// type, flag, attribute kind, angle, three double amounts, two damage coordinates, five
    /// knockback floats, and knockback power.
    /// </summary>
    public static void Unbox(out GmsvDamage x, IDecoded o)
    {
      x = new GmsvDamage();
      IDecoded[] array = o.UnboxArray();
      Unbox_CharacterUID(out x.m_uid, array[0]);
      Unbox_CharacterUID(out x.m_attackerUID, array[1]);
      Unbox_EffectId(out x.m_effectId, array[2]);
      Unbox_e_DamageType(out x.m_damageType, array[3]);
      // The damage flag travels here as a plain byte through Unbox_byte, not through the
      // e_DamageFlag readers above.
      Unbox_byte(out x.m_damageFlag, array[4]);
      Unbox_byte(out x.m_eAttrKind, array[5]);
      Unbox_short(out x.m_angle, array[6]);
      // Slots 7 to 9 are doubles (hp, normal damage, attribute damage); moving any float slot into
      // this range would change its reader, not just its index.
      Unbox_double(out x.m_hp, array[7]);
      Unbox_double(out x.m_normDamage, array[8]);
      Unbox_double(out x.m_attrDamage, array[9]);
      Unbox_float(out x.m_dmgX, array[10]);
      Unbox_float(out x.m_dmgY, array[11]);
      Unbox_float(out x.m_kbSpeed, array[12]);
      Unbox_float(out x.m_kbNoMove, array[13]);
      Unbox_float(out x.m_kbLimit, array[14]);
      Unbox_float(out x.m_kbX, array[15]);
      Unbox_float(out x.m_kbY, array[16]);
      // Knockback power is the only knockback value read as double; slots 12 to 16 before it are
      // floats.
      Unbox_double(out x.m_kbPower, array[17]);
    }
    
    /// <summary>
    /// Decodes each element of the outer array as one eighteen-slot GmsvDamage, keeping the input
    /// order.
    /// </summary>
    public static void Unbox(out GmsvDamage[] x, IDecoded o)
    {
      IDecoded[] array = o.UnboxArray();
      x = new GmsvDamage[array.Length];
      for (int i = 0; i < array.Length; i++)
        Unbox_GmsvDamage(out x[i], array[i]);
    }
    
    public static void Unbox_GmsvDamage(out GmsvDamage x, IDecoded o)
    {
      x = new GmsvDamage();
      IDecoded[] array = o.UnboxArray();
      Unbox_CharacterUID(out x.m_uid, array[0]);
      Unbox_CharacterUID(out x.m_attackerUID, array[1]);
      Unbox_EffectId(out x.m_effectId, array[2]);
      Unbox_e_DamageType(out x.m_damageType, array[3]);
      Unbox_byte(out x.m_damageFlag, array[4]);
      Unbox_byte(out x.m_eAttrKind, array[5]);
      Unbox_short(out x.m_angle, array[6]);
      Unbox_double(out x.m_hp, array[7]);
      Unbox_double(out x.m_normDamage, array[8]);
      Unbox_double(out x.m_attrDamage, array[9]);
      Unbox_float(out x.m_dmgX, array[10]);
      Unbox_float(out x.m_dmgY, array[11]);
      Unbox_float(out x.m_kbSpeed, array[12]);
      Unbox_float(out x.m_kbNoMove, array[13]);
      Unbox_float(out x.m_kbLimit, array[14]);
      Unbox_float(out x.m_kbX, array[15]);
      Unbox_float(out x.m_kbY, array[16]);
      Unbox_double(out x.m_kbPower, array[17]);
    }
    
    public static void Unbox_GmsvDamage(out GmsvDamage[] x, IDecoded o)
    {
      IDecoded[] array = o.UnboxArray();
      x = new GmsvDamage[array.Length];
      for (int i = 0; i < array.Length; i++)
        Unbox_GmsvDamage(out x[i], array[i]);
    }
    
    /// <summary>
    /// Writes the eighteen GmsvDamage slots in the order the readers above expect, with the flag
    /// boxed as a byte at index 4.
    /// </summary>
    public static object Box(GmsvDamage x)
    {
      return new object[]{Box_CharacterUID(x.m_uid), Box_CharacterUID(x.m_attackerUID), Box_EffectId(x.m_effectId), Box_e_DamageType(x.m_damageType), Box_byte(x.m_damageFlag), Box_byte(x.m_eAttrKind), Box_short(x.m_angle), Box_double(x.m_hp), Box_double(x.m_normDamage), Box_double(x.m_attrDamage), Box_float(x.m_dmgX), Box_float(x.m_dmgY), Box_float(x.m_kbSpeed), Box_float(x.m_kbNoMove), Box_float(x.m_kbLimit), Box_float(x.m_kbX), Box_float(x.m_kbY), Box_double(x.m_kbPower)};
    }
    
    public static object Box(GmsvDamage[] x)
    {
      return x.Select(y => Box_GmsvDamage(y)).ToArray();
    }
    
    public static object Box_GmsvDamage(GmsvDamage x)
    {
      return new object[]{Box_CharacterUID(x.m_uid), Box_CharacterUID(x.m_attackerUID), Box_EffectId(x.m_effectId), Box_e_DamageType(x.m_damageType), Box_byte(x.m_damageFlag), Box_byte(x.m_eAttrKind), Box_short(x.m_angle), Box_double(x.m_hp), Box_double(x.m_normDamage), Box_double(x.m_attrDamage), Box_float(x.m_dmgX), Box_float(x.m_dmgY), Box_float(x.m_kbSpeed), Box_float(x.m_kbNoMove), Box_float(x.m_kbLimit), Box_float(x.m_kbX), Box_float(x.m_kbY), Box_double(x.m_kbPower)};
    }
    
    public static object Box_GmsvDamage(GmsvDamage[] x)
    {
      return x.Select(y => Box_GmsvDamage(y)).ToArray();
    }
    
    /// <summary>
    /// Reads a GmsvReflectionDamage from two slots: the character uid in slot 0 and the hp value as
    /// a double in slot 1.
    /// </summary>
    public static void Unbox(out GmsvReflectionDamage x, IDecoded o)
    {
      x = new GmsvReflectionDamage();
      IDecoded[] array = o.UnboxArray();
      Unbox_CharacterUID(out x.m_uid, array[0]);
      Unbox_double(out x.m_hp, array[1]);
    }
    
    public static void Unbox(out GmsvReflectionDamage[] x, IDecoded o)
    {
      IDecoded[] array = o.UnboxArray();
      x = new GmsvReflectionDamage[array.Length];
      for (int i = 0; i < array.Length; i++)
        Unbox_GmsvReflectionDamage(out x[i], array[i]);
    }
    
    public static void Unbox_GmsvReflectionDamage(out GmsvReflectionDamage x, IDecoded o)
    {
      x = new GmsvReflectionDamage();
      IDecoded[] array = o.UnboxArray();
      Unbox_CharacterUID(out x.m_uid, array[0]);
      Unbox_double(out x.m_hp, array[1]);
    }
    
    public static void Unbox_GmsvReflectionDamage(out GmsvReflectionDamage[] x, IDecoded o)
    {
      IDecoded[] array = o.UnboxArray();
      x = new GmsvReflectionDamage[array.Length];
      for (int i = 0; i < array.Length; i++)
        Unbox_GmsvReflectionDamage(out x[i], array[i]);
    }
    
    /// <summary>
    /// Produces the two-slot array read back by the GmsvReflectionDamage Unbox methods, uid first.
    /// </summary>
    public static object Box(GmsvReflectionDamage x)
    {
      return new object[]{Box_CharacterUID(x.m_uid), Box_double(x.m_hp)};
    }
    
    public static object Box(GmsvReflectionDamage[] x)
    {
      return x.Select(y => Box_GmsvReflectionDamage(y)).ToArray();
    }
    
    public static object Box_GmsvReflectionDamage(GmsvReflectionDamage x)
    {
      return new object[]{Box_CharacterUID(x.m_uid), Box_double(x.m_hp)};
    }
    
    public static object Box_GmsvReflectionDamage(GmsvReflectionDamage[] x)
    {
      return x.Select(y => Box_GmsvReflectionDamage(y)).ToArray();
    }
    
    /// <summary>
    /// Reads a GmsvRecovery from three slots: uid, then hp and mp, both as doubles.
    /// </summary>
    public static void Unbox(out GmsvRecovery x, IDecoded o)
    {
      x = new GmsvRecovery();
      IDecoded[] array = o.UnboxArray();
      Unbox_CharacterUID(out x.m_uid, array[0]);
      Unbox_double(out x.m_hp, array[1]);
      // hp and mp share a type, so only their positions (1 then 2) keep them apart;
      // Box(GmsvRecovery) writes them in the same order.
      Unbox_double(out x.m_mp, array[2]);
    }
    
    public static void Unbox(out GmsvRecovery[] x, IDecoded o)
    {
      IDecoded[] array = o.UnboxArray();
      x = new GmsvRecovery[array.Length];
      for (int i = 0; i < array.Length; i++)
        Unbox_GmsvRecovery(out x[i], array[i]);
    }
    
    public static void Unbox_GmsvRecovery(out GmsvRecovery x, IDecoded o)
    {
      x = new GmsvRecovery();
      IDecoded[] array = o.UnboxArray();
      Unbox_CharacterUID(out x.m_uid, array[0]);
      Unbox_double(out x.m_hp, array[1]);
      Unbox_double(out x.m_mp, array[2]);
    }
    
    public static void Unbox_GmsvRecovery(out GmsvRecovery[] x, IDecoded o)
    {
      IDecoded[] array = o.UnboxArray();
      x = new GmsvRecovery[array.Length];
      for (int i = 0; i < array.Length; i++)
        Unbox_GmsvRecovery(out x[i], array[i]);
    }
    
    /// <summary>
    /// Produces the three-slot array that the GmsvRecovery readers expect: uid, hp, mp.
    /// </summary>
    public static object Box(GmsvRecovery x)
    {
      return new object[]{Box_CharacterUID(x.m_uid), Box_double(x.m_hp), Box_double(x.m_mp)};
    }
    
    public static object Box(GmsvRecovery[] x)
    {
      return x.Select(y => Box_GmsvRecovery(y)).ToArray();
    }
    
    public static object Box_GmsvRecovery(GmsvRecovery x)
    {
      return new object[]{Box_CharacterUID(x.m_uid), Box_double(x.m_hp), Box_double(x.m_mp)};
    }
    
    public static object Box_GmsvRecovery(GmsvRecovery[] x)
    {
      return x.Select(y => Box_GmsvRecovery(y)).ToArray();
    }
    
    /// <summary>
    /// A GmsvAddAbnormalState holds one field, so its decoded form is a one-element array whose
    /// slot 0 is passed whole to Unbox_t_AbnormalState.
    /// </summary>
    public static void Unbox(out GmsvAddAbnormalState x, IDecoded o)
    {
      x = new GmsvAddAbnormalState();
      IDecoded[] array = o.UnboxArray();
      // The inner layout of the abnormal state is decided by Unbox_t_AbnormalState; this method
      // only unwraps the single outer slot.
      Unbox_t_AbnormalState(out x.m_aAbnormalState, array[0]);
    }
    
    public static void Unbox(out GmsvAddAbnormalState[] x, IDecoded o)
    {
      IDecoded[] array = o.UnboxArray();
      x = new GmsvAddAbnormalState[array.Length];
      for (int i = 0; i < array.Length; i++)
        Unbox_GmsvAddAbnormalState(out x[i], array[i]);
    }
    
    public static void Unbox_GmsvAddAbnormalState(out GmsvAddAbnormalState x, IDecoded o)
    {
      x = new GmsvAddAbnormalState();
      IDecoded[] array = o.UnboxArray();
      Unbox_t_AbnormalState(out x.m_aAbnormalState, array[0]);
    }
    
    public static void Unbox_GmsvAddAbnormalState(out GmsvAddAbnormalState[] x, IDecoded o)
    {
      IDecoded[] array = o.UnboxArray();
      x = new GmsvAddAbnormalState[array.Length];
      for (int i = 0; i < array.Length; i++)
        Unbox_GmsvAddAbnormalState(out x[i], array[i]);
    }
    
    /// <summary>
    /// Wraps the boxed abnormal state in a one-slot array, matching the single index the readers
    /// above use.
    /// </summary>
    public static object Box(GmsvAddAbnormalState x)
    {
      return new object[]{Box_t_AbnormalState(x.m_aAbnormalState)};
    }
    
    /// <summary>
    /// Boxes each record through Box_GmsvAddAbnormalState, so an array of n records becomes n
    /// one-slot arrays in the same order.
    /// </summary>
    public static object Box(GmsvAddAbnormalState[] x)
    {
      return x.Select(y => Box_GmsvAddAbnormalState(y)).ToArray();
    }
  }
}
