/*
 * Converts a set of record types between their field form and a positional boxed form: each record
 * becomes an object array whose slots hold its fields' boxed values in a fixed order, and each
 * record array becomes an object array of boxed records. Unboxing reads an IDecoded value as an
 * array through UnboxArray and fills a freshly created record slot by slot, handing each slot to
 * the matching per-type Unbox_ helper; boxing runs the same path in reverse through the Box_
 * helpers. Every type here has a plain Box/Unbox overload and a type-named Box_X/Unbox_X overload
 * with matching bodies, so either name gives the same layout. Nested records go through the
 * type-named helpers of the inner type, so the slot order in each Box body and in its Unbox bodies
 * is one shared contract that must change together.
 */
using System.Linq;

namespace SolteRex
{
  public static partial class Boxers
  {
    /// <summary>
    /// Boxes each element in order through the single-record helper of the same name, so the result
    /// has the input's length; for example, two tables give a two-element object array.
    /// Enumerable.Select throws on a null array, so callers must pass an array, even an empty one.
    /// </summary>
    public static object Box_SocketRateTable (SocketRateTable [] x)
    {
      return x.Select (y => Box_SocketRateTable (y)).ToArray ();
    }

    /// <summary>
    /// Slot 0 holds equipmentType and slot 1 holds masteryType, mirroring Box (ConstraintKind). The
    /// decoded array needs at least two slots, and any extra slots are ignored.
    /// </summary>
    public static void Unbox (out ConstraintKind x, IDecoded o)
    {
      // The instance is created first because C# requires an out parameter to be definitely
      // assigned before its fields can be passed on as out arguments.
      x = new ConstraintKind ();
      // UnboxArray is called once, and each slot is then a separate IDecoded handed to that
      // field's own helper.
      var a = o.UnboxArray ();
      Unbox_e_ItemCategory (out x.equipmentType, a [0]);
      Unbox_e_MasteryType (out x.masteryType, a [1]);
    }

    /// <summary>
    /// Unboxes the outer array once and then each element through the single-record helper, so a
    /// decoded empty array gives a zero-length result rather than null.
    /// </summary>
    public static void Unbox (out ConstraintKind [] x, IDecoded o)
    {
      var a = o.UnboxArray ();
      x = new ConstraintKind [a.Length];
      for (var i = 0; i < a.Length; i++) Unbox_ConstraintKind (out x [i], a [i]);
    }

    /// <summary>
    /// Same two-slot layout as Unbox (out ConstraintKind, ...). The nested calls elsewhere in this
    /// class go through this type-named form.
    /// </summary>
    public static void Unbox_ConstraintKind (out ConstraintKind x, IDecoded o)
    {
      x = new ConstraintKind ();
      var a = o.UnboxArray ();
      Unbox_e_ItemCategory (out x.equipmentType, a [0]);
      Unbox_e_MasteryType (out x.masteryType, a [1]);
    }

    /// <summary>
    /// Overload resolution picks this form over the single-record one whenever the out target is
    /// declared as a ConstraintKind array.
    /// </summary>
    public static void Unbox_ConstraintKind (out ConstraintKind [] x, IDecoded o)
    {
      var a = o.UnboxArray ();
      x = new ConstraintKind [a.Length];
      for (var i = 0; i < a.Length; i++) Unbox_ConstraintKind (out x [i], a [i]);
    }

    /// <summary>
    /// Builds the two-slot form that the ConstraintKind unboxers read back. Reordering these
    /// entries requires the same reorder in both unboxers.
    /// </summary>
    public static object Box (ConstraintKind x)
    {
      return new object [] {
        Box_e_ItemCategory (x.equipmentType),
        Box_e_MasteryType (x.masteryType),
      };
    }

    /// <summary>
    /// Yields an object array with one two-slot entry per element, in input order.
    /// </summary>
    public static object Box (ConstraintKind [] x)
    {
      return x.Select (y => Box_ConstraintKind (y)).ToArray ();
    }

    public static object Box_ConstraintKind (ConstraintKind x)
    {
      return new object [] {
        Box_e_ItemCategory (x.equipmentType),
        Box_e_MasteryType (x.masteryType),
      };
    }

    public static object Box_ConstraintKind (ConstraintKind [] x)
    {
      return x.Select (y => Box_ConstraintKind (y)).ToArray ();
    }

    /// <summary>
    /// Slot 0 is the id and slot 1 is kinds, unboxed through Unbox_ConstraintKind. Whether the
    /// single or the array overload runs depends on the declared type of kinds, so changing that
    /// field's type silently changes which decoded shape is expected, and the code still compiles.
    /// </summary>
    public static void Unbox (out BonusEffectConstraint x, IDecoded o)
    {
      x = new BonusEffectConstraint ();
      var a = o.UnboxArray ();
      Unbox_BonusEffectConstraintId (out x.id, a [0]);
      Unbox_ConstraintKind (out x.kinds, a [1]);
    }

    /// <summary>
    /// Each decoded element must itself be a two-slot array in the layout above.
    /// </summary>
    public static void Unbox (out BonusEffectConstraint [] x, IDecoded o)
    {
      var a = o.UnboxArray ();
      x = new BonusEffectConstraint [a.Length];
      for (var i = 0; i < a.Length; i++) Unbox_BonusEffectConstraint (out x [i], a [i]);
    }

    public static void Unbox_BonusEffectConstraint (out BonusEffectConstraint x, IDecoded o)
    {
      x = new BonusEffectConstraint ();
      var a = o.UnboxArray ();
      Unbox_BonusEffectConstraintId (out x.id, a [0]);
      Unbox_ConstraintKind (out x.kinds, a [1]);
    }

    public static void Unbox_BonusEffectConstraint (out BonusEffectConstraint [] x, IDecoded o)
    {
      var a = o.UnboxArray ();
      x = new BonusEffectConstraint [a.Length];
      for (var i = 0; i < a.Length; i++) Unbox_BonusEffectConstraint (out x [i], a [i]);
    }

    /// <summary>
    /// Slot 1 nests the boxed kinds value, so the output is a tree of object arrays rather than a
    /// flat list of values.
    /// </summary>
    public static object Box (BonusEffectConstraint x)
    {
      return new object [] {
        Box_BonusEffectConstraintId (x.id),
        Box_ConstraintKind (x.kinds),
      };
    }

    /// <summary>
    /// One boxed two-slot entry per constraint, in input order.
    /// </summary>
    public static object Box (BonusEffectConstraint [] x)
    {
      return x.Select (y => Box_BonusEffectConstraint (y)).ToArray ();
    }

    public static object Box_BonusEffectConstraint (BonusEffectConstraint x)
    {
      return new object [] {
        Box_BonusEffectConstraintId (x.id),
        Box_ConstraintKind (x.kinds),
      };
    }

    public static object Box_BonusEffectConstraint (BonusEffectConstraint [] x)
    {
      return x.Select (y => Box_BonusEffectConstraint (y)).ToArray ();
    }

    /// <summary>
    /// This record has a single slot: constraintList sits at index 0 and goes through
    /// Unbox_BonusEffectConstraint, with the overload again chosen by the field's declared type.
    /// </summary>
    public static void Unbox (out BonusEffectConstraintSet x, IDecoded o)
    {
      x = new BonusEffectConstraintSet ();
      var a = o.UnboxArray ();
      Unbox_BonusEffectConstraint (out x.constraintList, a [0]);
    }

    public static void Unbox (out BonusEffectConstraintSet [] x, IDecoded o)
    {
      var a = o.UnboxArray ();
      x = new BonusEffectConstraintSet [a.Length];
      for (var i = 0; i < a.Length; i++) Unbox_BonusEffectConstraintSet (out x [i], a [i]);
    }

    public static void Unbox_BonusEffectConstraintSet (out BonusEffectConstraintSet x, IDecoded o)
    {
      x = new BonusEffectConstraintSet ();
      var a = o.UnboxArray ();
      Unbox_BonusEffectConstraint (out x.constraintList, a [0]);
    }

    public static void Unbox_BonusEffectConstraintSet (out BonusEffectConstraintSet [] x, IDecoded o)
    {
      var a = o.UnboxArray ();
      x = new BonusEffectConstraintSet [a.Length];
      for (var i = 0; i < a.Length; i++) Unbox_BonusEffectConstraintSet (out x [i], a [i]);
    }

    /// <summary>
    /// Wraps constraintList in a one-element array, so even a single-field record keeps the array
    /// shape that the unboxers index into.
    /// </summary>
    public static object Box (BonusEffectConstraintSet x)
    {
      return new object [] {
        Box_BonusEffectConstraint (x.constraintList),
      };
    }

    /// <summary>
    /// An empty input gives an empty object array, and unboxing that gives a zero-length set array.
    /// </summary>
    public static object Box (BonusEffectConstraintSet [] x)
    {
      return x.Select (y => Box_BonusEffectConstraintSet (y)).ToArray ();
    }

    public static object Box_BonusEffectConstraintSet (BonusEffectConstraintSet x)
    {
      return new object [] {
        Box_BonusEffectConstraint (x.constraintList),
      };
    }

    public static object Box_BonusEffectConstraintSet (BonusEffectConstraintSet [] x)
    {
      return x.Select (y => Box_BonusEffectConstraintSet (y)).ToArray ();
    }

    /// <summary>
    /// Recovery carries no boxed fields, so the instance keeps its default-constructed state
    /// whatever the decoded array contains.
    /// </summary>
    public static void Unbox (out Recovery x, IDecoded o)
    {
      x = new Recovery ();
      var a = o.UnboxArray ();
    }

    /// <summary>
    /// Only the element count matters here: n decoded elements give n default-constructed Recovery
    /// values.
    /// </summary>
    public static void Unbox (out Recovery [] x, IDecoded o)
    {
      var a = o.UnboxArray ();
      x = new Recovery [a.Length];
      for (var i = 0; i < a.Length; i++) Unbox_Recovery (out x [i], a [i]);
    }

    public static void Unbox_Recovery (out Recovery x, IDecoded o)
    {
      x = new Recovery ();
      var a = o.UnboxArray ();
    }

    public static void Unbox_Recovery (out Recovery [] x, IDecoded o)
    {
      var a = o.UnboxArray ();
      x = new Recovery [a.Length];
      for (var i = 0; i < a.Length; i++) Unbox_Recovery (out x [i], a [i]);
    }

    /// <summary>
    /// Returns an empty object array, the counterpart of the field-less unboxers.
    /// </summary>
    public static object Box (Recovery x)
    {
      return new object [] {};
    }

    /// <summary>
    /// Each element boxes to an empty array, so three Recovery values box to an array of three
    /// empty arrays.
    /// </summary>
    public static object Box (Recovery [] x)
    {
      return x.Select (y => Box_Recovery (y)).ToArray ();
    }

    public static object Box_Recovery (Recovery x)
    {
      return new object [] {};
    }

    public static object Box_Recovery (Recovery [] x)
    {
      return x.Select (y => Box_Recovery (y)).ToArray ();
    }

    /// <summary>
    /// Nine slots, in the order term, magic effect, mastery target id, NPC target group id, skill
    /// group id, react abnormal state id, min, max and percentage. Slots 6 and 7 are both doubles,
    /// so swapping them in only one of the paired bodies still compiles but exchanges m_min and
    /// m_max.
    /// </summary>
    public static void Unbox (out t_EffectSrc x, IDecoded o)
    {
      x = new t_EffectSrc ();
      var a = o.UnboxArray ();
      Unbox_e_MagicEffectTerm (out x.m_term, a [0]);
      Unbox_e_MagicEffect (out x.m_magicEffect, a [1]);
      Unbox_MasteryTargetId (out x.m_masteryTargetId, a [2]);
      Unbox_NpcTargetGroupId (out x.m_npcTargetGroupId, a [3]);
      Unbox_SkillGroupId (out x.m_skillGroupId, a [4]);
      Unbox_MagicEffectId (out x.m_reactAbnormalStateId, a [5]);
      Unbox_double (out x.m_min, a [6]);
      Unbox_double (out x.m_max, a [7]);
      Unbox_bool (out x.m_percentage, a [8]);
    }

    /// <summary>
    /// Each element is read with the nine-slot layout above.
    /// </summary>
    public static void Unbox (out t_EffectSrc [] x, IDecoded o)
    {
      var a = o.UnboxArray ();
      x = new t_EffectSrc [a.Length];
      for (var i = 0; i < a.Length; i++) Unbox_t_EffectSrc (out x [i], a [i]);
    }

    /// <summary>
    /// The body matches the plain Unbox overload. t_MagicEffectSrc and t_MagicEffectSrcCli reach
    /// this record through this name for their m_aEffect slot, so changing the layout here changes
    /// theirs too.
    /// </summary>
    public static void Unbox_t_EffectSrc (out t_EffectSrc x, IDecoded o)
    {
      x = new t_EffectSrc ();
      var a = o.UnboxArray ();
      Unbox_e_MagicEffectTerm (out x.m_term, a [0]);
      Unbox_e_MagicEffect (out x.m_magicEffect, a [1]);
      Unbox_MasteryTargetId (out x.m_masteryTargetId, a [2]);
      Unbox_NpcTargetGroupId (out x.m_npcTargetGroupId, a [3]);
      Unbox_SkillGroupId (out x.m_skillGroupId, a [4]);
      Unbox_MagicEffectId (out x.m_reactAbnormalStateId, a [5]);
      Unbox_double (out x.m_min, a [6]);
      Unbox_double (out x.m_max, a [7]);
      Unbox_bool (out x.m_percentage, a [8]);
    }

    public static void Unbox_t_EffectSrc (out t_EffectSrc [] x, IDecoded o)
    {
      var a = o.UnboxArray ();
      x = new t_EffectSrc [a.Length];
      for (var i = 0; i < a.Length; i++) Unbox_t_EffectSrc (out x [i], a [i]);
    }

    /// <summary>
    /// Writes the nine slots, index 0 through 8, that both t_EffectSrc unboxers read back.
    /// </summary>
    public static object Box (t_EffectSrc x)
    {
      return new object [] {
        Box_e_MagicEffectTerm (x.m_term),
        Box_e_MagicEffect (x.m_magicEffect),
        Box_MasteryTargetId (x.m_masteryTargetId),
        Box_NpcTargetGroupId (x.m_npcTargetGroupId),
        Box_SkillGroupId (x.m_skillGroupId),
        Box_MagicEffectId (x.m_reactAbnormalStateId),
        Box_double (x.m_min),
        Box_double (x.m_max),
        Box_bool (x.m_percentage),
      };
    }

    /// <summary>
    /// One nine-slot entry per element, in input order.
    /// </summary>
    public static object Box (t_EffectSrc [] x)
    {
      return x.Select (y => Box_t_EffectSrc (y)).ToArray ();
    }

    public static object Box_t_EffectSrc (t_EffectSrc x)
    {
      return new object [] {
        Box_e_MagicEffectTerm (x.m_term),
        Box_e_MagicEffect (x.m_magicEffect),
        Box_MasteryTargetId (x.m_masteryTargetId),
        Box_NpcTargetGroupId (x.m_npcTargetGroupId),
        Box_SkillGroupId (x.m_skillGroupId),
        Box_MagicEffectId (x.m_reactAbnormalStateId),
        Box_double (x.m_min),
        Box_double (x.m_max),
        Box_bool (x.m_percentage),
      };
    }

    public static object Box_t_EffectSrc (t_EffectSrc [] x)
    {
      return x.Select (y => Box_t_EffectSrc (y)).ToArray ();
    }

    /// <summary>
    /// Twenty-two slots, 0 through 21, so the decoded array needs at least 22 entries. Slot 12 is a
    /// constraint id, not a nested constraint record. Slot 13 nests the boxed t_EffectSrc value,
    /// read as a single record or an array according to the declared type of m_aEffect.
    /// </summary>
    public static void Unbox (out t_MagicEffectSrc x, IDecoded o)
    {
      x = new t_MagicEffectSrc ();
      var a = o.UnboxArray ();
      Unbox_MagicEffectId (out x.m_id, a [0]);
      Unbox_e_MagicEffectType (out x.m_magicEffectType, a [1]);
      // The message id is unboxed as a plain uint here, while t_MasteryBitMessage and
      // t_MasteryTarget read theirs through Unbox_MessageDataId.
      Unbox_uint (out x.m_messageId, a [2]);
      Unbox_bool (out x.m_notRemove, a [3]);
      Unbox_MagicEffectCategoryId (out x.m_categoryId, a [4]);
      Unbox_MagicEffectPriority (out x.m_priority, a [5]);
      Unbox_ushort (out x.m_constraintLv, a [6]);
      Unbox_double (out x.m_sellRate, a [7]);
      Unbox_double (out x.m_expCoefficient, a [8]);
      Unbox_double (out x.m_magicLottery, a [9]);
      // The drop level bounds at slots 10 and 11 share a type, so their order is held only by
      // matching this body with the Box bodies.
      Unbox_ushort (out x.m_dropLevelMin, a [10]);
      Unbox_ushort (out x.m_dropLevelMax, a [11]);
      Unbox_BonusEffectConstraintId (out x.m_constraint, a [12]);
      Unbox_t_EffectSrc (out x.m_aEffect, a [13]);
      Unbox_e_MagicEffectTimeType (out x.m_effectTimeType, a [14]);
      Unbox_uint (out x.m_mIcon, a [15]);
      Unbox_bool (out x.m_hideIcon, a [16]);
      Unbox_double (out x.m_effectTime, a [17]);
      Unbox_EffectId (out x.m_mEffectId, a [18]);
      Unbox_uint (out x.m_color, a [19]);
      Unbox_bool (out x.m_hideAbnormal, a [20]);
      Unbox_bool (out x.m_counterAbnormal, a [21]);
    }

    /// <summary>
    /// Each element must be a full 22-slot array.
    /// </summary>
    public static void Unbox (out t_MagicEffectSrc [] x, IDecoded o)
    {
      var a = o.UnboxArray ();
      x = new t_MagicEffectSrc [a.Length];
      for (var i = 0; i < a.Length; i++) Unbox_t_MagicEffectSrc (out x [i], a [i]);
    }

    /// <summary>
    /// Same 22-slot layout as the plain overload; callers that unbox this record by name land here.
    /// </summary>
    public static void Unbox_t_MagicEffectSrc (out t_MagicEffectSrc x, IDecoded o)
    {
      x = new t_MagicEffectSrc ();
      var a = o.UnboxArray ();
      Unbox_MagicEffectId (out x.m_id, a [0]);
      Unbox_e_MagicEffectType (out x.m_magicEffectType, a [1]);
      Unbox_uint (out x.m_messageId, a [2]);
      Unbox_bool (out x.m_notRemove, a [3]);
      Unbox_MagicEffectCategoryId (out x.m_categoryId, a [4]);
      Unbox_MagicEffectPriority (out x.m_priority, a [5]);
      Unbox_ushort (out x.m_constraintLv, a [6]);
      Unbox_double (out x.m_sellRate, a [7]);
      Unbox_double (out x.m_expCoefficient, a [8]);
      Unbox_double (out x.m_magicLottery, a [9]);
      Unbox_ushort (out x.m_dropLevelMin, a [10]);
      Unbox_ushort (out x.m_dropLevelMax, a [11]);
      Unbox_BonusEffectConstraintId (out x.m_constraint, a [12]);
      Unbox_t_EffectSrc (out x.m_aEffect, a [13]);
      Unbox_e_MagicEffectTimeType (out x.m_effectTimeType, a [14]);
      Unbox_uint (out x.m_mIcon, a [15]);
      Unbox_bool (out x.m_hideIcon, a [16]);
      Unbox_double (out x.m_effectTime, a [17]);
      Unbox_EffectId (out x.m_mEffectId, a [18]);
      Unbox_uint (out x.m_color, a [19]);
      Unbox_bool (out x.m_hideAbnormal, a [20]);
      Unbox_bool (out x.m_counterAbnormal, a [21]);
    }

    public static void Unbox_t_MagicEffectSrc (out t_MagicEffectSrc [] x, IDecoded o)
    {
      var a = o.UnboxArray ();
      x = new t_MagicEffectSrc [a.Length];
      for (var i = 0; i < a.Length; i++) Unbox_t_MagicEffectSrc (out x [i], a [i]);
    }

    /// <summary>
    /// Must list the same 22 fields in the same order as the unboxers. The four bools, four doubles
    /// and three uints mean most misorderings among same-typed fields are not caught by the
    /// compiler.
    /// </summary>
    public static object Box (t_MagicEffectSrc x)
    {
      return new object [] {
        Box_MagicEffectId (x.m_id),
        Box_e_MagicEffectType (x.m_magicEffectType),
        Box_uint (x.m_messageId),
        Box_bool (x.m_notRemove),
        Box_MagicEffectCategoryId (x.m_categoryId),
        Box_MagicEffectPriority (x.m_priority),
        Box_ushort (x.m_constraintLv),
        Box_double (x.m_sellRate),
        Box_double (x.m_expCoefficient),
        Box_double (x.m_magicLottery),
        Box_ushort (x.m_dropLevelMin),
        Box_ushort (x.m_dropLevelMax),
        Box_BonusEffectConstraintId (x.m_constraint),
        Box_t_EffectSrc (x.m_aEffect),
        Box_e_MagicEffectTimeType (x.m_effectTimeType),
        Box_uint (x.m_mIcon),
        Box_bool (x.m_hideIcon),
        Box_double (x.m_effectTime),
        Box_EffectId (x.m_mEffectId),
        Box_uint (x.m_color),
        Box_bool (x.m_hideAbnormal),
        Box_bool (x.m_counterAbnormal),
      };
    }

    /// <summary>
    /// One 22-slot entry per element, in input order.
    /// </summary>
    public static object Box (t_MagicEffectSrc [] x)
    {
      return x.Select (y => Box_t_MagicEffectSrc (y)).ToArray ();
    }

    public static object Box_t_MagicEffectSrc (t_MagicEffectSrc x)
    {
      return new object [] {
        Box_MagicEffectId (x.m_id),
        Box_e_MagicEffectType (x.m_magicEffectType),
        Box_uint (x.m_messageId),
        Box_bool (x.m_notRemove),
        Box_MagicEffectCategoryId (x.m_categoryId),
        Box_MagicEffectPriority (x.m_priority),
        Box_ushort (x.m_constraintLv),
        Box_double (x.m_sellRate),
        Box_double (x.m_expCoefficient),
        Box_double (x.m_magicLottery),
        Box_ushort (x.m_dropLevelMin),
        Box_ushort (x.m_dropLevelMax),
        Box_BonusEffectConstraintId (x.m_constraint),
        Box_t_EffectSrc (x.m_aEffect),
        Box_e_MagicEffectTimeType (x.m_effectTimeType),
        Box_uint (x.m_mIcon),
        Box_bool (x.m_hideIcon),
        Box_double (x.m_effectTime),
        Box_EffectId (x.m_mEffectId),
        Box_uint (x.m_color),
        Box_bool (x.m_hideAbnormal),
        Box_bool (x.m_counterAbnormal),
      };
    }

    public static object Box_t_MagicEffectSrc (t_MagicEffectSrc [] x)
    {
      return x.Select (y => Box_t_MagicEffectSrc (y)).ToArray ();
    }

    /// <summary>
    /// Three slots: m_uid at 0, m_id at 1 and m_aValue at 2.
    /// </summary>
    public static void Unbox (out t_MagicEffect x, IDecoded o)
    {
      x = new t_MagicEffect ();
      var a = o.UnboxArray ();
      Unbox_ulong (out x.m_uid, a [0]);
      Unbox_MagicEffectId (out x.m_id, a [1]);
      Unbox_double (out x.m_aValue, a [2]);
    }

    /// <summary>
    /// A decoded empty array gives a zero-length t_MagicEffect array.
    /// </summary>
    public static void Unbox (out t_MagicEffect [] x, IDecoded o)
    {
      var a = o.UnboxArray ();
      x = new t_MagicEffect [a.Length];
      for (var i = 0; i < a.Length; i++) Unbox_t_MagicEffect (out x [i], a [i]);
    }

    public static void Unbox_t_MagicEffect (out t_MagicEffect x, IDecoded o)
    {
      x = new t_MagicEffect ();
      var a = o.UnboxArray ();
      Unbox_ulong (out x.m_uid, a [0]);
      Unbox_MagicEffectId (out x.m_id, a [1]);
      Unbox_double (out x.m_aValue, a [2]);
    }

    public static void Unbox_t_MagicEffect (out t_MagicEffect [] x, IDecoded o)
    {
      var a = o.UnboxArray ();
      x = new t_MagicEffect [a.Length];
      for (var i = 0; i < a.Length; i++) Unbox_t_MagicEffect (out x [i], a [i]);
    }

    /// <summary>
    /// Writes m_uid, m_id and m_aValue in the slot order read by the t_MagicEffect unboxers.
    /// </summary>
    public static object Box (t_MagicEffect x)
    {
      return new object [] {
        Box_ulong (x.m_uid),
        Box_MagicEffectId (x.m_id),
        Box_double (x.m_aValue),
      };
    }

    /// <summary>
    /// One three-slot entry per element.
    /// </summary>
    public static object Box (t_MagicEffect [] x)
    {
      return x.Select (y => Box_t_MagicEffect (y)).ToArray ();
    }

    public static object Box_t_MagicEffect (t_MagicEffect x)
    {
      return new object [] {
        Box_ulong (x.m_uid),
        Box_MagicEffectId (x.m_id),
        Box_double (x.m_aValue),
      };
    }

    public static object Box_t_MagicEffect (t_MagicEffect [] x)
    {
      return x.Select (y => Box_t_MagicEffect (y)).ToArray ();
    }

    /// <summary>
    /// Ten slots holding a subset of t_MagicEffectSrc's fields in a layout of their own, so the two
    /// forms are not interchangeable. For example, m_aEffect sits at slot 5 here but at slot 13 in
    /// t_MagicEffectSrc, so a boxed t_MagicEffectSrc read through this unboxer would hand its
    /// priority slot to the t_EffectSrc unboxer.
    /// </summary>
    public static void Unbox (out t_MagicEffectSrcCli x, IDecoded o)
    {
      x = new t_MagicEffectSrcCli ();
      var a = o.UnboxArray ();
      Unbox_MagicEffectId (out x.m_id, a [0]);
      Unbox_uint (out x.m_messageId, a [1]);
      Unbox_ushort (out x.m_constraintLv, a [2]);
      Unbox_double (out x.m_sellRate, a [3]);
      Unbox_double (out x.m_expCoefficient, a [4]);
      Unbox_t_EffectSrc (out x.m_aEffect, a [5]);
      Unbox_uint (out x.m_mIcon, a [6]);
      Unbox_bool (out x.m_hideIcon, a [7]);
      Unbox_bool (out x.m_hideAbnormal, a [8]);
      Unbox_bool (out x.m_counterAbnormal, a [9]);
    }

    /// <summary>
    /// Each element must be a ten-slot array in the Cli layout.
    /// </summary>
    public static void Unbox (out t_MagicEffectSrcCli [] x, IDecoded o)
    {
      var a = o.UnboxArray ();
      x = new t_MagicEffectSrcCli [a.Length];
      for (var i = 0; i < a.Length; i++) Unbox_t_MagicEffectSrcCli (out x [i], a [i]);
    }

    public static void Unbox_t_MagicEffectSrcCli (out t_MagicEffectSrcCli x, IDecoded o)
    {
      x = new t_MagicEffectSrcCli ();
      var a = o.UnboxArray ();
      Unbox_MagicEffectId (out x.m_id, a [0]);
      Unbox_uint (out x.m_messageId, a [1]);
      Unbox_ushort (out x.m_constraintLv, a [2]);
      Unbox_double (out x.m_sellRate, a [3]);
      Unbox_double (out x.m_expCoefficient, a [4]);
      Unbox_t_EffectSrc (out x.m_aEffect, a [5]);
      Unbox_uint (out x.m_mIcon, a [6]);
      Unbox_bool (out x.m_hideIcon, a [7]);
      Unbox_bool (out x.m_hideAbnormal, a [8]);
      Unbox_bool (out x.m_counterAbnormal, a [9]);
    }

    public static void Unbox_t_MagicEffectSrcCli (out t_MagicEffectSrcCli [] x, IDecoded o)
    {
      var a = o.UnboxArray ();
      x = new t_MagicEffectSrcCli [a.Length];
      for (var i = 0; i < a.Length; i++) Unbox_t_MagicEffectSrcCli (out x [i], a [i]);
    }

    /// <summary>
    /// The order here must track the Cli unboxers, not the Box body of t_MagicEffectSrc, even
    /// though the fields share names.
    /// </summary>
    public static object Box (t_MagicEffectSrcCli x)
    {
      return new object [] {
        Box_MagicEffectId (x.m_id),
        Box_uint (x.m_messageId),
        Box_ushort (x.m_constraintLv),
        Box_double (x.m_sellRate),
        Box_double (x.m_expCoefficient),
        Box_t_EffectSrc (x.m_aEffect),
        Box_uint (x.m_mIcon),
        Box_bool (x.m_hideIcon),
        Box_bool (x.m_hideAbnormal),
        Box_bool (x.m_counterAbnormal),
      };
    }

    /// <summary>
    /// One ten-slot entry per element, in input order.
    /// </summary>
    public static object Box (t_MagicEffectSrcCli [] x)
    {
      return x.Select (y => Box_t_MagicEffectSrcCli (y)).ToArray ();
    }

    public static object Box_t_MagicEffectSrcCli (t_MagicEffectSrcCli x)
    {
      return new object [] {
        Box_MagicEffectId (x.m_id),
        Box_uint (x.m_messageId),
        Box_ushort (x.m_constraintLv),
        Box_double (x.m_sellRate),
        Box_double (x.m_expCoefficient),
        Box_t_EffectSrc (x.m_aEffect),
        Box_uint (x.m_mIcon),
        Box_bool (x.m_hideIcon),
        Box_bool (x.m_hideAbnormal),
        Box_bool (x.m_counterAbnormal),
      };
    }

    public static object Box_t_MagicEffectSrcCli (t_MagicEffectSrcCli [] x)
    {
      return x.Select (y => Box_t_MagicEffectSrcCli (y)).ToArray ();
    }

    /// <summary>
    /// Two slots: masteryBit at 0 and messageId at 1.
    /// </summary>
    public static void Unbox (out t_MasteryBitMessage x, IDecoded o)
    {
      x = new t_MasteryBitMessage ();
      var a = o.UnboxArray ();
      Unbox_MagicEffectMasteryBit (out x.masteryBit, a [0]);
      Unbox_MessageDataId (out x.messageId, a [1]);
    }

    /// <summary>
    /// A decoded empty array gives a zero-length result.
    /// </summary>
    public static void Unbox (out t_MasteryBitMessage [] x, IDecoded o)
    {
      var a = o.UnboxArray ();
      x = new t_MasteryBitMessage [a.Length];
      for (var i = 0; i < a.Length; i++) Unbox_t_MasteryBitMessage (out x [i], a [i]);
    }

    public static void Unbox_t_MasteryBitMessage (out t_MasteryBitMessage x, IDecoded o)
    {
      x = new t_MasteryBitMessage ();
      var a = o.UnboxArray ();
      Unbox_MagicEffectMasteryBit (out x.masteryBit, a [0]);
      Unbox_MessageDataId (out x.messageId, a [1]);
    }

    public static void Unbox_t_MasteryBitMessage (out t_MasteryBitMessage [] x, IDecoded o)
    {
      var a = o.UnboxArray ();
      x = new t_MasteryBitMessage [a.Length];
      for (var i = 0; i < a.Length; i++) Unbox_t_MasteryBitMessage (out x [i], a [i]);
    }

    /// <summary>
    /// Writes the same two slots the t_MasteryBitMessage unboxers read back.
    /// </summary>
    public static object Box (t_MasteryBitMessage x)
    {
      return new object [] {
        Box_MagicEffectMasteryBit (x.masteryBit),
        Box_MessageDataId (x.messageId),
      };
    }

    public static object Box (t_MasteryBitMessage [] x)
    {
      return x.Select (y => Box_t_MasteryBitMessage (y)).ToArray ();
    }

    public static object Box_t_MasteryBitMessage (t_MasteryBitMessage x)
    {
      return new object [] {
        Box_MagicEffectMasteryBit (x.masteryBit),
        Box_MessageDataId (x.messageId),
      };
    }

    public static object Box_t_MasteryBitMessage (t_MasteryBitMessage [] x)
    {
      return x.Select (y => Box_t_MasteryBitMessage (y)).ToArray ();
    }

    /// <summary>
    /// Six slots: id, percentage, messageId, masteryBit, then targetMagicEffects and
    /// targetStatuses. Slots 4 and 5 go through Unbox_e_MagicEffect and Unbox_e_CharStatus, whose
    /// single or array overload follows the declared types of those two fields.
    /// </summary>
    public static void Unbox (out t_MasteryTarget x, IDecoded o)
    {
      x = new t_MasteryTarget ();
      var a = o.UnboxArray ();
      Unbox_MasteryTargetId (out x.id, a [0]);
      Unbox_bool (out x.percentage, a [1]);
      Unbox_MessageDataId (out x.messageId, a [2]);
      Unbox_MagicEffectMasteryBit (out x.masteryBit, a [3]);
      Unbox_e_MagicEffect (out x.targetMagicEffects, a [4]);
      Unbox_e_CharStatus (out x.targetStatuses, a [5]);
    }

    /// <summary>
    /// Each element is read with the six-slot layout above.
    /// </summary>
    public static void Unbox (out t_MasteryTarget [] x, IDecoded o)
    {
      var a = o.UnboxArray ();
      x = new t_MasteryTarget [a.Length];
      for (var i = 0; i < a.Length; i++) Unbox_t_MasteryTarget (out x [i], a [i]);
    }

    public static void Unbox_t_MasteryTarget (out t_MasteryTarget x, IDecoded o)
    {
      x = new t_MasteryTarget ();
      var a = o.UnboxArray ();
      Unbox_MasteryTargetId (out x.id, a [0]);
      Unbox_bool (out x.percentage, a [1]);
      Unbox_MessageDataId (out x.messageId, a [2]);
      Unbox_MagicEffectMasteryBit (out x.masteryBit, a [3]);
      Unbox_e_MagicEffect (out x.targetMagicEffects, a [4]);
      Unbox_e_CharStatus (out x.targetStatuses, a [5]);
    }

    public static void Unbox_t_MasteryTarget (out t_MasteryTarget [] x, IDecoded o)
    {
      var a = o.UnboxArray ();
      x = new t_MasteryTarget [a.Length];
      for (var i = 0; i < a.Length; i++) Unbox_t_MasteryTarget (out x [i], a [i]);
    }

    /// <summary>
    /// The six-slot counterpart of the t_MasteryTarget unboxers. Here the percentage flag is slot
    /// 1, while in t_EffectSrc it is slot 8, so each record's layout stands alone and must be
    /// matched only against its own unboxers.
    /// </summary>
    public static object Box (t_MasteryTarget x)
    {
      return new object [] {
        Box_MasteryTargetId (x.id),
        Box_bool (x.percentage),
        Box_MessageDataId (x.messageId),
        Box_MagicEffectMasteryBit (x.masteryBit),
        Box_e_MagicEffect (x.targetMagicEffects),
        Box_e_CharStatus (x.targetStatuses),
      };
    }
  }
}
