/*
 * Converts strongly typed wrapper values to and from the generic decoded and boxed forms used
 * elsewhere in the program. For each wrapper type the same group of methods repeats. Unbox
 * overloads and named Unbox_ methods read a primitive through a width-specific helper and wrap it.
 * Box overloads and named Box_ methods unwrap Value and box it. Array methods run the named
 * single-value method on each element, so each type's element conversion lives in one place. No
 * fields are kept here, so the conversions can be called in any order and from any caller.
 */
using System.Linq;

namespace SolteRex
{
	public static partial class Boxers
	{
		/// <summary>
		/// Runs each CharShapeId through the single-value Box_CharShapeId and collects the results
		/// into an object[] whose length and order match the input. ToArray makes the conversion
		/// happen now, instead of returning a lazy sequence that would run again on every
		/// enumeration. A null array makes LINQ's Select throw ArgumentNullException before any
		/// element is touched.
		/// </summary>
		public static object Box_CharShapeId(CharShapeId[] x) { return x.Select(y => Box_CharShapeId(y)).ToArray(); }
		/// <summary>
		/// Reads the encoded value as a uint through Unbox_uint and wraps it in NpcStatusId, with
		/// no range check in this class. This overload and the named Unbox_NpcStatusId below have
		/// identical bodies. The overload lets a call site pick the conversion by the type of its
		/// out variable, and the named form lets a caller pick it by name, so both must be changed
		/// together.
		/// </summary>
		public static void Unbox(out NpcStatusId x, IDecoded o) { uint v; Unbox_uint(out v, o); x = new NpcStatusId(v); }
		/// <summary>
		/// Calls UnboxArray once, allocates a result of exactly that length, then fills slot i from
		/// entry i, so order is kept and an empty encoded array gives an empty NpcStatusId[]. For
		/// two entries, x becomes length 2, x[0] is decoded from a[0] and x[1] from a[1]. An
		/// exception from any element stops the loop and propagates to the caller.
		/// </summary>
		public static void Unbox(out NpcStatusId[] x, IDecoded o) { var a = o.UnboxArray(); x = new NpcStatusId[a.Length]; for(var i = 0;i < a.Length;i++) { Unbox_NpcStatusId(out x[i], a[i]); } }
		/// <summary>
		/// This is the single-value step that both array readers for NpcStatusId call for every
		/// element. A change to how one NpcStatusId is read therefore also changes how arrays of it
		/// are read.
		/// </summary>
		public static void Unbox_NpcStatusId(out NpcStatusId x, IDecoded o) { uint v; Unbox_uint(out v, o); x = new NpcStatusId(v); }
		/// <summary>
		/// Has the same body as the Unbox array overload above, including the per-element call to
		/// the named single-value method, so the two array readers cannot drift apart.
		/// </summary>
		public static void Unbox_NpcStatusId(out NpcStatusId[] x, IDecoded o) { var a = o.UnboxArray(); x = new NpcStatusId[a.Length]; for(var i = 0;i < a.Length;i++) { Unbox_NpcStatusId(out x[i], a[i]); } }
		/// <summary>
		/// Boxes the wrapped number by passing Value to the Box overload that matches its type. C#
		/// chooses that overload at compile time from Value's static type, so changing the type of
		/// the wrapper's Value silently changes which Box runs here and in every method like it.
		/// </summary>
		public static object Box(NpcStatusId x) { return Box(x.Value); }
		/// <summary>
		/// Boxes each element through the named Box_NpcStatusId rather than through this overload
		/// set. Both array forms then produce the same object[] of individually boxed values, one
		/// per element, in input order.
		/// </summary>
		public static object Box(NpcStatusId[] x) { return x.Select(y => Box_NpcStatusId(y)).ToArray(); }
		public static object Box_NpcStatusId(NpcStatusId x) { return Box(x.Value); }
		public static object Box_NpcStatusId(NpcStatusId[] x) { return x.Select(y => Box_NpcStatusId(y)).ToArray(); }
		/// <summary>
		/// NpcTargetGroupId repeats the NpcStatusId pattern: a uint is decoded through Unbox_uint
		/// and wrapped, and boxing goes back through Value. Keep the overload and named variants in
		/// step when editing either one.
		/// </summary>
		public static void Unbox(out NpcTargetGroupId x, IDecoded o) { uint v; Unbox_uint(out v, o); x = new NpcTargetGroupId(v); }
		public static void Unbox(out NpcTargetGroupId[] x, IDecoded o) { var a = o.UnboxArray(); x = new NpcTargetGroupId[a.Length]; for(var i = 0;i < a.Length;i++) { Unbox_NpcTargetGroupId(out x[i], a[i]); } }
		public static void Unbox_NpcTargetGroupId(out NpcTargetGroupId x, IDecoded o) { uint v; Unbox_uint(out v, o); x = new NpcTargetGroupId(v); }
		public static void Unbox_NpcTargetGroupId(out NpcTargetGroupId[] x, IDecoded o) { var a = o.UnboxArray(); x = new NpcTargetGroupId[a.Length]; for(var i = 0;i < a.Length;i++) { Unbox_NpcTargetGroupId(out x[i], a[i]); } }
		public static object Box(NpcTargetGroupId x) { return Box(x.Value); }
		public static object Box(NpcTargetGroupId[] x) { return x.Select(y => Box_NpcTargetGroupId(y)).ToArray(); }
		public static object Box_NpcTargetGroupId(NpcTargetGroupId x) { return Box(x.Value); }
		public static object Box_NpcTargetGroupId(NpcTargetGroupId[] x) { return x.Select(y => Box_NpcTargetGroupId(y)).ToArray(); }
		/// <summary>
		/// NaviId uses the same uint path. Like every array reader in this class, the NaviId array
		/// reader depends on this single-value step for each element.
		/// </summary>
		public static void Unbox(out NaviId x, IDecoded o) { uint v; Unbox_uint(out v, o); x = new NaviId(v); }
		public static void Unbox(out NaviId[] x, IDecoded o) { var a = o.UnboxArray(); x = new NaviId[a.Length]; for(var i = 0;i < a.Length;i++) { Unbox_NaviId(out x[i], a[i]); } }
		public static void Unbox_NaviId(out NaviId x, IDecoded o) { uint v; Unbox_uint(out v, o); x = new NaviId(v); }
		public static void Unbox_NaviId(out NaviId[] x, IDecoded o) { var a = o.UnboxArray(); x = new NaviId[a.Length]; for(var i = 0;i < a.Length;i++) { Unbox_NaviId(out x[i], a[i]); } }
		public static object Box(NaviId x) { return Box(x.Value); }
		/// <summary>
		/// Returns a fresh object[] even for an empty input, so callers get an empty array rather
		/// than null when there are no NaviId values.
		/// </summary>
		public static object Box(NaviId[] x) { return x.Select(y => Box_NaviId(y)).ToArray(); }
		public static object Box_NaviId(NaviId x) { return Box(x.Value); }
		public static object Box_NaviId(NaviId[] x) { return x.Select(y => Box_NaviId(y)).ToArray(); }
		/// <summary>
		/// BattlePower is converted exactly like the id types here. A uint is decoded and passed to
		/// the BattlePower constructor, and the class does no arithmetic or validation on it.
		/// </summary>
		public static void Unbox(out BattlePower x, IDecoded o) { uint v; Unbox_uint(out v, o); x = new BattlePower(v); }
		public static void Unbox(out BattlePower[] x, IDecoded o) { var a = o.UnboxArray(); x = new BattlePower[a.Length]; for(var i = 0;i < a.Length;i++) { Unbox_BattlePower(out x[i], a[i]); } }
		public static void Unbox_BattlePower(out BattlePower x, IDecoded o) { uint v; Unbox_uint(out v, o); x = new BattlePower(v); }
		public static void Unbox_BattlePower(out BattlePower[] x, IDecoded o) { var a = o.UnboxArray(); x = new BattlePower[a.Length]; for(var i = 0;i < a.Length;i++) { Unbox_BattlePower(out x[i], a[i]); } }
		public static object Box(BattlePower x) { return Box(x.Value); }
		public static object Box(BattlePower[] x) { return x.Select(y => Box_BattlePower(y)).ToArray(); }
		public static object Box_BattlePower(BattlePower x) { return Box(x.Value); }
		public static object Box_BattlePower(BattlePower[] x) { return x.Select(y => Box_BattlePower(y)).ToArray(); }
		/// <summary>
		/// PickupRewardId follows the uint pattern unchanged. The eight methods for it differ from
		/// the NpcStatusId ones only in the wrapper type they construct and name.
		/// </summary>
		public static void Unbox(out PickupRewardId x, IDecoded o) { uint v; Unbox_uint(out v, o); x = new PickupRewardId(v); }
		public static void Unbox(out PickupRewardId[] x, IDecoded o) { var a = o.UnboxArray(); x = new PickupRewardId[a.Length]; for(var i = 0;i < a.Length;i++) { Unbox_PickupRewardId(out x[i], a[i]); } }
		public static void Unbox_PickupRewardId(out PickupRewardId x, IDecoded o) { uint v; Unbox_uint(out v, o); x = new PickupRewardId(v); }
		public static void Unbox_PickupRewardId(out PickupRewardId[] x, IDecoded o) { var a = o.UnboxArray(); x = new PickupRewardId[a.Length]; for(var i = 0;i < a.Length;i++) { Unbox_PickupRewardId(out x[i], a[i]); } }
		public static object Box(PickupRewardId x) { return Box(x.Value); }
		public static object Box(PickupRewardId[] x) { return x.Select(y => Box_PickupRewardId(y)).ToArray(); }
		public static object Box_PickupRewardId(PickupRewardId x) { return Box(x.Value); }
		public static object Box_PickupRewardId(PickupRewardId[] x) { return x.Select(y => Box_PickupRewardId(y)).ToArray(); }
		/// <summary>
		/// SkillGroupId is decoded from a uint and boxed from Value, in the same way as the
		/// neighbouring id types.
		/// </summary>
		public static void Unbox(out SkillGroupId x, IDecoded o) { uint v; Unbox_uint(out v, o); x = new SkillGroupId(v); }
		public static void Unbox(out SkillGroupId[] x, IDecoded o) { var a = o.UnboxArray(); x = new SkillGroupId[a.Length]; for(var i = 0;i < a.Length;i++) { Unbox_SkillGroupId(out x[i], a[i]); } }
		public static void Unbox_SkillGroupId(out SkillGroupId x, IDecoded o) { uint v; Unbox_uint(out v, o); x = new SkillGroupId(v); }
		public static void Unbox_SkillGroupId(out SkillGroupId[] x, IDecoded o) { var a = o.UnboxArray(); x = new SkillGroupId[a.Length]; for(var i = 0;i < a.Length;i++) { Unbox_SkillGroupId(out x[i], a[i]); } }
		public static object Box(SkillGroupId x) { return Box(x.Value); }
		public static object Box(SkillGroupId[] x) { return x.Select(y => Box_SkillGroupId(y)).ToArray(); }
		public static object Box_SkillGroupId(SkillGroupId x) { return Box(x.Value); }
		public static object Box_SkillGroupId(SkillGroupId[] x) { return x.Select(y => Box_SkillGroupId(y)).ToArray(); }
		/// <summary>
		/// Unlike most wrappers in this class, GuildMessageBoardStoryID is read through Unbox_ulong
		/// into a ulong before being wrapped. Any new or edited method for this type should use the
		/// ulong helper to keep the same width.
		/// </summary>
		public static void Unbox(out GuildMessageBoardStoryID x, IDecoded o) { ulong v; Unbox_ulong(out v, o); x = new GuildMessageBoardStoryID(v); }
		public static void Unbox(out GuildMessageBoardStoryID[] x, IDecoded o) { var a = o.UnboxArray(); x = new GuildMessageBoardStoryID[a.Length]; for(var i = 0;i < a.Length;i++) { Unbox_GuildMessageBoardStoryID(out x[i], a[i]); } }
		public static void Unbox_GuildMessageBoardStoryID(out GuildMessageBoardStoryID x, IDecoded o) { ulong v; Unbox_ulong(out v, o); x = new GuildMessageBoardStoryID(v); }
		/// <summary>
		/// Each element again goes through the ulong-based single-value method, so every entry of a
		/// GuildMessageBoardStoryID array is read at the wider width.
		/// </summary>
		public static void Unbox_GuildMessageBoardStoryID(out GuildMessageBoardStoryID[] x, IDecoded o) { var a = o.UnboxArray(); x = new GuildMessageBoardStoryID[a.Length]; for(var i = 0;i < a.Length;i++) { Unbox_GuildMessageBoardStoryID(out x[i], a[i]); } }
		public static object Box(GuildMessageBoardStoryID x) { return Box(x.Value); }
		public static object Box(GuildMessageBoardStoryID[] x) { return x.Select(y => Box_GuildMessageBoardStoryID(y)).ToArray(); }
		public static object Box_GuildMessageBoardStoryID(GuildMessageBoardStoryID x) { return Box(x.Value); }
		public static object Box_GuildMessageBoardStoryID(GuildMessageBoardStoryID[] x) { return x.Select(y => Box_GuildMessageBoardStoryID(y)).ToArray(); }
		/// <summary>
		/// EvoRequirementGroupId returns to the uint pattern used by most types in this class.
		/// </summary>
		public static void Unbox(out EvoRequirementGroupId x, IDecoded o) { uint v; Unbox_uint(out v, o); x = new EvoRequirementGroupId(v); }
		public static void Unbox(out EvoRequirementGroupId[] x, IDecoded o) { var a = o.UnboxArray(); x = new EvoRequirementGroupId[a.Length]; for(var i = 0;i < a.Length;i++) { Unbox_EvoRequirementGroupId(out x[i], a[i]); } }
		public static void Unbox_EvoRequirementGroupId(out EvoRequirementGroupId x, IDecoded o) { uint v; Unbox_uint(out v, o); x = new EvoRequirementGroupId(v); }
		public static void Unbox_EvoRequirementGroupId(out EvoRequirementGroupId[] x, IDecoded o) { var a = o.UnboxArray(); x = new EvoRequirementGroupId[a.Length]; for(var i = 0;i < a.Length;i++) { Unbox_EvoRequirementGroupId(out x[i], a[i]); } }
		public static object Box(EvoRequirementGroupId x) { return Box(x.Value); }
		public static object Box(EvoRequirementGroupId[] x) { return x.Select(y => Box_EvoRequirementGroupId(y)).ToArray(); }
		public static object Box_EvoRequirementGroupId(EvoRequirementGroupId x) { return Box(x.Value); }
		public static object Box_EvoRequirementGroupId(EvoRequirementGroupId[] x) { return x.Select(y => Box_EvoRequirementGroupId(y)).ToArray(); }
		/// <summary>
		/// EvoLevel is wrapped from a plain uint just like the ids. Any limits on its value are not
		/// enforced by these conversions.
		/// </summary>
		public static void Unbox(out EvoLevel x, IDecoded o) { uint v; Unbox_uint(out v, o); x = new EvoLevel(v); }
		public static void Unbox(out EvoLevel[] x, IDecoded o) { var a = o.UnboxArray(); x = new EvoLevel[a.Length]; for(var i = 0;i < a.Length;i++) { Unbox_EvoLevel(out x[i], a[i]); } }
		public static void Unbox_EvoLevel(out EvoLevel x, IDecoded o) { uint v; Unbox_uint(out v, o); x = new EvoLevel(v); }
		public static void Unbox_EvoLevel(out EvoLevel[] x, IDecoded o) { var a = o.UnboxArray(); x = new EvoLevel[a.Length]; for(var i = 0;i < a.Length;i++) { Unbox_EvoLevel(out x[i], a[i]); } }
		public static object Box(EvoLevel x) { return Box(x.Value); }
		public static object Box(EvoLevel[] x) { return x.Select(y => Box_EvoLevel(y)).ToArray(); }
		public static object Box_EvoLevel(EvoLevel x) { return Box(x.Value); }
		public static object Box_EvoLevel(EvoLevel[] x) { return x.Select(y => Box_EvoLevel(y)).ToArray(); }
		/// <summary>
		/// TreasureBoxCategoryID is converted with the uint helpers and the usual array loop, with
		/// identical overload and named bodies.
		/// </summary>
		public static void Unbox(out TreasureBoxCategoryID x, IDecoded o) { uint v; Unbox_uint(out v, o); x = new TreasureBoxCategoryID(v); }
		public static void Unbox(out TreasureBoxCategoryID[] x, IDecoded o) { var a = o.UnboxArray(); x = new TreasureBoxCategoryID[a.Length]; for(var i = 0;i < a.Length;i++) { Unbox_TreasureBoxCategoryID(out x[i], a[i]); } }
		public static void Unbox_TreasureBoxCategoryID(out TreasureBoxCategoryID x, IDecoded o) { uint v; Unbox_uint(out v, o); x = new TreasureBoxCategoryID(v); }
		public static void Unbox_TreasureBoxCategoryID(out TreasureBoxCategoryID[] x, IDecoded o) { var a = o.UnboxArray(); x = new TreasureBoxCategoryID[a.Length]; for(var i = 0;i < a.Length;i++) { Unbox_TreasureBoxCategoryID(out x[i], a[i]); } }
		public static object Box(TreasureBoxCategoryID x) { return Box(x.Value); }
		public static object Box(TreasureBoxCategoryID[] x) { return x.Select(y => Box_TreasureBoxCategoryID(y)).ToArray(); }
		public static object Box_TreasureBoxCategoryID(TreasureBoxCategoryID x) { return Box(x.Value); }
		public static object Box_TreasureBoxCategoryID(TreasureBoxCategoryID[] x) { return x.Select(y => Box_TreasureBoxCategoryID(y)).ToArray(); }
		/// <summary>
		/// BonusEffectConstraintId follows the same uint read, wrap, unwrap and box sequence.
		/// </summary>
		public static void Unbox(out BonusEffectConstraintId x, IDecoded o) { uint v; Unbox_uint(out v, o); x = new BonusEffectConstraintId(v); }
		public static void Unbox(out BonusEffectConstraintId[] x, IDecoded o) { var a = o.UnboxArray(); x = new BonusEffectConstraintId[a.Length]; for(var i = 0;i < a.Length;i++) { Unbox_BonusEffectConstraintId(out x[i], a[i]); } }
		public static void Unbox_BonusEffectConstraintId(out BonusEffectConstraintId x, IDecoded o) { uint v; Unbox_uint(out v, o); x = new BonusEffectConstraintId(v); }
		public static void Unbox_BonusEffectConstraintId(out BonusEffectConstraintId[] x, IDecoded o) { var a = o.UnboxArray(); x = new BonusEffectConstraintId[a.Length]; for(var i = 0;i < a.Length;i++) { Unbox_BonusEffectConstraintId(out x[i], a[i]); } }
		public static object Box(BonusEffectConstraintId x) { return Box(x.Value); }
		public static object Box(BonusEffectConstraintId[] x) { return x.Select(y => Box_BonusEffectConstraintId(y)).ToArray(); }
		public static object Box_BonusEffectConstraintId(BonusEffectConstraintId x) { return Box(x.Value); }
		public static object Box_BonusEffectConstraintId(BonusEffectConstraintId[] x) { return x.Select(y => Box_BonusEffectConstraintId(y)).ToArray(); }
		/// <summary>
		/// MagicEffectMasteryBit is handled as a whole uint. No bit masking or shifting happens
		/// here, and the decoded number goes into the wrapper unchanged.
		/// </summary>
		public static void Unbox(out MagicEffectMasteryBit x, IDecoded o) { uint v; Unbox_uint(out v, o); x = new MagicEffectMasteryBit(v); }
		public static void Unbox(out MagicEffectMasteryBit[] x, IDecoded o) { var a = o.UnboxArray(); x = new MagicEffectMasteryBit[a.Length]; for(var i = 0;i < a.Length;i++) { Unbox_MagicEffectMasteryBit(out x[i], a[i]); } }
		public static void Unbox_MagicEffectMasteryBit(out MagicEffectMasteryBit x, IDecoded o) { uint v; Unbox_uint(out v, o); x = new MagicEffectMasteryBit(v); }
		public static void Unbox_MagicEffectMasteryBit(out MagicEffectMasteryBit[] x, IDecoded o) { var a = o.UnboxArray(); x = new MagicEffectMasteryBit[a.Length]; for(var i = 0;i < a.Length;i++) { Unbox_MagicEffectMasteryBit(out x[i], a[i]); } }
		public static object Box(MagicEffectMasteryBit x) { return Box(x.Value); }
		public static object Box(MagicEffectMasteryBit[] x) { return x.Select(y => Box_MagicEffectMasteryBit(y)).ToArray(); }
		public static object Box_MagicEffectMasteryBit(MagicEffectMasteryBit x) { return Box(x.Value); }
		public static object Box_MagicEffectMasteryBit(MagicEffectMasteryBit[] x) { return x.Select(y => Box_MagicEffectMasteryBit(y)).ToArray(); }
		/// <summary>
		/// MasteryTargetId uses the uint helpers. Its array readers delegate to the named
		/// single-value reader, as the other types do.
		/// </summary>
		public static void Unbox(out MasteryTargetId x, IDecoded o) { uint v; Unbox_uint(out v, o); x = new MasteryTargetId(v); }
		public static void Unbox(out MasteryTargetId[] x, IDecoded o) { var a = o.UnboxArray(); x = new MasteryTargetId[a.Length]; for(var i = 0;i < a.Length;i++) { Unbox_MasteryTargetId(out x[i], a[i]); } }
		public static void Unbox_MasteryTargetId(out MasteryTargetId x, IDecoded o) { uint v; Unbox_uint(out v, o); x = new MasteryTargetId(v); }
		public static void Unbox_MasteryTargetId(out MasteryTargetId[] x, IDecoded o) { var a = o.UnboxArray(); x = new MasteryTargetId[a.Length]; for(var i = 0;i < a.Length;i++) { Unbox_MasteryTargetId(out x[i], a[i]); } }
		public static object Box(MasteryTargetId x) { return Box(x.Value); }
		public static object Box(MasteryTargetId[] x) { return x.Select(y => Box_MasteryTargetId(y)).ToArray(); }
		public static object Box_MasteryTargetId(MasteryTargetId x) { return Box(x.Value); }
		public static object Box_MasteryTargetId(MasteryTargetId[] x) { return x.Select(y => Box_MasteryTargetId(y)).ToArray(); }
		/// <summary>
		/// MagicEffectCategoryId follows the uint pattern with no type-specific handling.
		/// </summary>
		public static void Unbox(out MagicEffectCategoryId x, IDecoded o) { uint v; Unbox_uint(out v, o); x = new MagicEffectCategoryId(v); }
		public static void Unbox(out MagicEffectCategoryId[] x, IDecoded o) { var a = o.UnboxArray(); x = new MagicEffectCategoryId[a.Length]; for(var i = 0;i < a.Length;i++) { Unbox_MagicEffectCategoryId(out x[i], a[i]); } }
		public static void Unbox_MagicEffectCategoryId(out MagicEffectCategoryId x, IDecoded o) { uint v; Unbox_uint(out v, o); x = new MagicEffectCategoryId(v); }
		public static void Unbox_MagicEffectCategoryId(out MagicEffectCategoryId[] x, IDecoded o) { var a = o.UnboxArray(); x = new MagicEffectCategoryId[a.Length]; for(var i = 0;i < a.Length;i++) { Unbox_MagicEffectCategoryId(out x[i], a[i]); } }
		public static object Box(MagicEffectCategoryId x) { return Box(x.Value); }
		public static object Box(MagicEffectCategoryId[] x) { return x.Select(y => Box_MagicEffectCategoryId(y)).ToArray(); }
		public static object Box_MagicEffectCategoryId(MagicEffectCategoryId x) { return Box(x.Value); }
		public static object Box_MagicEffectCategoryId(MagicEffectCategoryId[] x) { return x.Select(y => Box_MagicEffectCategoryId(y)).ToArray(); }
		/// <summary>
		/// MagicEffectPriority is read through Unbox_ushort into a ushort, the narrowest width in
		/// this class. Methods added for this type should use the ushort helper to match.
		/// </summary>
		public static void Unbox(out MagicEffectPriority x, IDecoded o) { ushort v; Unbox_ushort(out v, o); x = new MagicEffectPriority(v); }
		public static void Unbox(out MagicEffectPriority[] x, IDecoded o) { var a = o.UnboxArray(); x = new MagicEffectPriority[a.Length]; for(var i = 0;i < a.Length;i++) { Unbox_MagicEffectPriority(out x[i], a[i]); } }
		public static void Unbox_MagicEffectPriority(out MagicEffectPriority x, IDecoded o) { ushort v; Unbox_ushort(out v, o); x = new MagicEffectPriority(v); }
		public static void Unbox_MagicEffectPriority(out MagicEffectPriority[] x, IDecoded o) { var a = o.UnboxArray(); x = new MagicEffectPriority[a.Length]; for(var i = 0;i < a.Length;i++) { Unbox_MagicEffectPriority(out x[i], a[i]); } }
		/// <summary>
		/// Passes the priority's Value to Box. Because overload choice follows Value's static type,
		/// a ushort-typed Value boxes as a ushort and not as a uint.
		/// </summary>
		public static object Box(MagicEffectPriority x) { return Box(x.Value); }
		public static object Box(MagicEffectPriority[] x) { return x.Select(y => Box_MagicEffectPriority(y)).ToArray(); }
		public static object Box_MagicEffectPriority(MagicEffectPriority x) { return Box(x.Value); }
		/// <summary>
		/// Produces one boxed priority per input element, in the same order, through the named
		/// single-value Box_MagicEffectPriority.
		/// </summary>
		public static object Box_MagicEffectPriority(MagicEffectPriority[] x) { return x.Select(y => Box_MagicEffectPriority(y)).ToArray(); }
		/// <summary>
		/// GemId returns to the uint pattern. Its array reader allocates from the UnboxArray length
		/// and fills slots in index order, as the other array readers do.
		/// </summary>
		public static void Unbox(out GemId x, IDecoded o) { uint v; Unbox_uint(out v, o); x = new GemId(v); }
		public static void Unbox(out GemId[] x, IDecoded o) { var a = o.UnboxArray(); x = new GemId[a.Length]; for(var i = 0;i < a.Length;i++) { Unbox_GemId(out x[i], a[i]); } }
		public static void Unbox_GemId(out GemId x, IDecoded o) { uint v; Unbox_uint(out v, o); x = new GemId(v); }
		public static void Unbox_GemId(out GemId[] x, IDecoded o) { var a = o.UnboxArray(); x = new GemId[a.Length]; for(var i = 0;i < a.Length;i++) { Unbox_GemId(out x[i], a[i]); } }
		public static object Box(GemId x) { return Box(x.Value); }
		/// <summary>
		/// Delegates each element to Box_GemId, so both array forms for GemId yield the same
		/// object[] contents.
		/// </summary>
		public static object Box(GemId[] x) { return x.Select(y => Box_GemId(y)).ToArray(); }
		public static object Box_GemId(GemId x) { return Box(x.Value); }
		public static object Box_GemId(GemId[] x) { return x.Select(y => Box_GemId(y)).ToArray(); }
		/// <summary>
		/// Reads a uint through Unbox_uint and wraps it in GemKindId, the same single-value step
		/// that the GemId methods use.
		/// </summary>
		public static void Unbox(out GemKindId x, IDecoded o) { uint v; Unbox_uint(out v, o); x = new GemKindId(v); }
	}
}
