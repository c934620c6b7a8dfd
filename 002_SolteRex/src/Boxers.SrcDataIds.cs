/*
 * Converts between decoded values and a family of wrapper types that each hold one integer, in
 * both directions. Decoding reads the primitive from an IDecoded node with the matching Unbox_int,
 * Unbox_uint, Unbox_ushort or Unbox_ulong helper and passes it to the wrapper's constructor. For
 * arrays, UnboxArray supplies the child nodes and each child is decoded the same way. Encoding
 * goes the other way: the wrapper's Value goes to the primitive Box overload, and an array becomes
 * an object array of those boxed values built with LINQ. Most types have both an overloaded
 * Unbox/Box form and a type-named Unbox_X/Box_X form with identical bodies, and no state is kept
 * between calls.
 */
using System.Linq;

namespace SolteRex
{
	public static partial class Boxers
	{
		/// <summary>
		/// Decodes an array of MessageDataSheetName with one element per child node, in child
		/// order, so x[0] comes from the first child. A node with no children yields an empty array
		/// rather than null.
		/// </summary>
		public static void Unbox(out MessageDataSheetName[] x, IDecoded o)
		{
			// UnboxArray is called once and its result is held in ys, so the length and every
			// element come from that one array.
			var ys = o.UnboxArray();
			// The result is sized before any element is decoded. If an element fails partway, the
			// exception leaves the loop and no later children are read.
			x = new MessageDataSheetName[ys.Length];
			// Passing out x[i] lets the scalar decoder write straight into the array slot, so no
			// temporary is needed per element.
			for (int i = 0; i < ys.Length; ++i)
				Unbox_MessageDataSheetName(out x[i], ys[i]);
		}
		
		/// <summary>
		/// Reads the node as a signed 32-bit int and wraps it, so a decoded 42 becomes new
		/// MessageDataSheetName(42).
		/// </summary>
		public static void Unbox_MessageDataSheetName(out MessageDataSheetName x, IDecoded o)
		{
			// A local of the primitive type is needed because an out argument must be a variable
			// of exactly the parameter's type, so the wrapper cannot stand in for it.
			int _x;
			Unbox_int(out _x, o);
			// The wrapper is built only after Unbox_int returns, so a failed read never constructs
			// one.
			x = new MessageDataSheetName(_x);
		}
		
		/// <summary>
		/// Same body as the overloaded Unbox for MessageDataSheetName arrays; here the target type
		/// is carried in the method name instead of being picked from the out parameter's type.
		/// </summary>
		public static void Unbox_MessageDataSheetName(out MessageDataSheetName[] x, IDecoded o)
		{
			var ys = o.UnboxArray();
			x = new MessageDataSheetName[ys.Length];
			for (int i = 0; i < ys.Length; ++i)
				Unbox_MessageDataSheetName(out x[i], ys[i]);
		}
		
		/// <summary>
		/// The wrapper is dropped and Value goes to whichever Box overload matches Value's static
		/// type at compile time, so the result is that primitive's boxed form, not a
		/// MessageDataSheetName.
		/// </summary>
		public static object Box(MessageDataSheetName x)
		{
			return Box(x.Value);
		}
		
		/// <summary>
		/// Produces an object array with one boxed entry per input element, in the same order. An
		/// empty input gives an empty array, and a null input makes Select throw
		/// ArgumentNullException.
		/// </summary>
		public static object Box(MessageDataSheetName[] x)
		{
			// Each element is routed through the named scalar method, so this overload,
			// Box_MessageDataSheetName for arrays and the two scalar forms all yield the same
			// boxed values.
			return x.Select(y => Box_MessageDataSheetName(y)).ToArray();
		}
		
		/// <summary>
		/// Identical to Box(MessageDataSheetName); either name can be used when re-encoding a value
		/// decoded by the Unbox pair above.
		/// </summary>
		public static object Box_MessageDataSheetName(MessageDataSheetName x)
		{
			return Box(x.Value);
		}
		
		public static object Box_MessageDataSheetName(MessageDataSheetName[] x)
		{
			return x.Select(y => Box_MessageDataSheetName(y)).ToArray();
		}
		
		/// <summary>
		/// CharacterLevel is read as an unsigned 32-bit value, so a decoded 60 gives new
		/// CharacterLevel(60).
		/// </summary>
		public static void Unbox(out CharacterLevel x, IDecoded o)
		{
			uint _x;
			Unbox_uint(out _x, o);
			x = new CharacterLevel(_x);
		}
		
		/// <summary>
		/// Array decoding follows the same size-first, fill-in-order pattern as the other wrappers,
		/// with each slot filled by Unbox_CharacterLevel.
		/// </summary>
		public static void Unbox(out CharacterLevel[] x, IDecoded o)
		{
			var ys = o.UnboxArray();
			x = new CharacterLevel[ys.Length];
			for (int i = 0; i < ys.Length; ++i)
				Unbox_CharacterLevel(out x[i], ys[i]);
		}
		
		/// <summary>
		/// Same body as the overloaded Unbox(out CharacterLevel, ...); the two can be swapped
		/// freely.
		/// </summary>
		public static void Unbox_CharacterLevel(out CharacterLevel x, IDecoded o)
		{
			uint _x;
			Unbox_uint(out _x, o);
			x = new CharacterLevel(_x);
		}
		
		public static void Unbox_CharacterLevel(out CharacterLevel[] x, IDecoded o)
		{
			var ys = o.UnboxArray();
			x = new CharacterLevel[ys.Length];
			for (int i = 0; i < ys.Length; ++i)
				Unbox_CharacterLevel(out x[i], ys[i]);
		}
		
		/// <summary>
		/// Boxing a CharacterLevel unwraps Value and defers to the primitive Box overload, so the
		/// encoded form carries no trace of the wrapper type.
		/// </summary>
		public static object Box(CharacterLevel x)
		{
			return Box(x.Value);
		}
		
		public static object Box(CharacterLevel[] x)
		{
			// ToArray copies the lazily evaluated Select into a fresh object[], so later changes
			// to the input array do not alter the returned value.
			return x.Select(y => Box_CharacterLevel(y)).ToArray();
		}
		
		public static object Box_CharacterLevel(CharacterLevel x)
		{
			return Box(x.Value);
		}
		
		public static object Box_CharacterLevel(CharacterLevel[] x)
		{
			return x.Select(y => Box_CharacterLevel(y)).ToArray();
		}
		
		/// <summary>
		/// EquipCostPoint is read through Unbox_ushort, so once read it holds an unsigned 16-bit
		/// value in the range 0 through 65535.
		/// </summary>
		public static void Unbox(out EquipCostPoint x, IDecoded o)
		{
			ushort _x;
			// The ushort local gives Unbox_ushort the exact out type it requires before the value
			// is wrapped.
			Unbox_ushort(out _x, o);
			x = new EquipCostPoint(_x);
		}
		
		public static void Unbox(out EquipCostPoint[] x, IDecoded o)
		{
			// An EquipCostPoint array with five child nodes becomes a five-element array, where
			// x[4] is decoded from ys[4].
			var ys = o.UnboxArray();
			x = new EquipCostPoint[ys.Length];
			for (int i = 0; i < ys.Length; ++i)
				Unbox_EquipCostPoint(out x[i], ys[i]);
		}
		
		public static void Unbox_EquipCostPoint(out EquipCostPoint x, IDecoded o)
		{
			ushort _x;
			Unbox_ushort(out _x, o);
			x = new EquipCostPoint(_x);
		}
		
		public static void Unbox_EquipCostPoint(out EquipCostPoint[] x, IDecoded o)
		{
			var ys = o.UnboxArray();
			x = new EquipCostPoint[ys.Length];
			for (int i = 0; i < ys.Length; ++i)
				Unbox_EquipCostPoint(out x[i], ys[i]);
		}
		
		/// <summary>
		/// The wrapper's Value goes to the primitive Box overload, so boxing and then decoding
		/// through Unbox_ushort gives back a wrapper with the same number.
		/// </summary>
		public static object Box(EquipCostPoint x)
		{
			return Box(x.Value);
		}
		
		public static object Box(EquipCostPoint[] x)
		{
			return x.Select(y => Box_EquipCostPoint(y)).ToArray();
		}
		
		public static object Box_EquipCostPoint(EquipCostPoint x)
		{
			return Box(x.Value);
		}
		
		public static object Box_EquipCostPoint(EquipCostPoint[] x)
		{
			return x.Select(y => Box_EquipCostPoint(y)).ToArray();
		}
		
		/// <summary>
		/// RaidPoint is read as an unsigned 32-bit value and wrapped without any further check.
		/// </summary>
		public static void Unbox(out RaidPoint x, IDecoded o)
		{
			uint _x;
			Unbox_uint(out _x, o);
			x = new RaidPoint(_x);
		}
		
		public static void Unbox(out RaidPoint[] x, IDecoded o)
		{
			// Length and contents both come from the single UnboxArray result held in ys.
			var ys = o.UnboxArray();
			x = new RaidPoint[ys.Length];
			for (int i = 0; i < ys.Length; ++i)
				Unbox_RaidPoint(out x[i], ys[i]);
		}
		
		public static void Unbox_RaidPoint(out RaidPoint x, IDecoded o)
		{
			uint _x;
			Unbox_uint(out _x, o);
			x = new RaidPoint(_x);
		}
		
		public static void Unbox_RaidPoint(out RaidPoint[] x, IDecoded o)
		{
			var ys = o.UnboxArray();
			x = new RaidPoint[ys.Length];
			for (int i = 0; i < ys.Length; ++i)
				Unbox_RaidPoint(out x[i], ys[i]);
		}
		
		/// <summary>
		/// Encodes a RaidPoint as its bare Value through the matching primitive Box overload.
		/// </summary>
		public static object Box(RaidPoint x)
		{
			return Box(x.Value);
		}
		
		public static object Box(RaidPoint[] x)
		{
			return x.Select(y => Box_RaidPoint(y)).ToArray();
		}
		
		public static object Box_RaidPoint(RaidPoint x)
		{
			return Box(x.Value);
		}
		
		public static object Box_RaidPoint(RaidPoint[] x)
		{
			return x.Select(y => Box_RaidPoint(y)).ToArray();
		}
		
		/// <summary>
		/// RaidUID is read through Unbox_ulong, making it the only 64-bit wrapper in this group.
		/// Every other wrapper here uses int, uint or ushort.
		/// </summary>
		public static void Unbox(out RaidUID x, IDecoded o)
		{
			// A ulong local is needed for the out argument; a narrower local would not compile
			// against Unbox_ulong.
			ulong _x;
			Unbox_ulong(out _x, o);
			x = new RaidUID(_x);
		}
		
		public static void Unbox(out RaidUID[] x, IDecoded o)
		{
			// Each child of the node becomes one RaidUID, in order, written through Unbox_RaidUID.
			var ys = o.UnboxArray();
			x = new RaidUID[ys.Length];
			for (int i = 0; i < ys.Length; ++i)
				Unbox_RaidUID(out x[i], ys[i]);
		}
		
		public static void Unbox_RaidUID(out RaidUID x, IDecoded o)
		{
			ulong _x;
			Unbox_ulong(out _x, o);
			x = new RaidUID(_x);
		}
		
		public static void Unbox_RaidUID(out RaidUID[] x, IDecoded o)
		{
			var ys = o.UnboxArray();
			x = new RaidUID[ys.Length];
			for (int i = 0; i < ys.Length; ++i)
				Unbox_RaidUID(out x[i], ys[i]);
		}
		
		/// <summary>
		/// Boxing passes the 64-bit Value to the primitive Box overload unchanged, with no
		/// narrowing step here.
		/// </summary>
		public static object Box(RaidUID x)
		{
			return Box(x.Value);
		}
		
		public static object Box(RaidUID[] x)
		{
			return x.Select(y => Box_RaidUID(y)).ToArray();
		}
		
		public static object Box_RaidUID(RaidUID x)
		{
			return Box(x.Value);
		}
		
		public static object Box_RaidUID(RaidUID[] x)
		{
			return x.Select(y => Box_RaidUID(y)).ToArray();
		}
		
		/// <summary>
		/// GroupId is read as uint and wrapped. Its decoding matches GroupsetId and the other uint
		/// wrappers below; only the wrapper type differs.
		/// </summary>
		public static void Unbox(out GroupId x, IDecoded o)
		{
			uint _x;
			Unbox_uint(out _x, o);
			x = new GroupId(_x);
		}
		
		public static void Unbox(out GroupId[] x, IDecoded o)
		{
			// An empty node gives a zero-length GroupId array and the loop body never runs.
			var ys = o.UnboxArray();
			x = new GroupId[ys.Length];
			for (int i = 0; i < ys.Length; ++i)
				Unbox_GroupId(out x[i], ys[i]);
		}
		
		public static void Unbox_GroupId(out GroupId x, IDecoded o)
		{
			uint _x;
			Unbox_uint(out _x, o);
			x = new GroupId(_x);
		}
		
		public static void Unbox_GroupId(out GroupId[] x, IDecoded o)
		{
			var ys = o.UnboxArray();
			x = new GroupId[ys.Length];
			for (int i = 0; i < ys.Length; ++i)
				Unbox_GroupId(out x[i], ys[i]);
		}
		
		/// <summary>
		/// Encodes a GroupId as its Value alone, so the boxed form of a GroupId cannot be told
		/// apart from that of another uint wrapper holding the same number.
		/// </summary>
		public static object Box(GroupId x)
		{
			return Box(x.Value);
		}
		
		public static object Box(GroupId[] x)
		{
			return x.Select(y => Box_GroupId(y)).ToArray();
		}
		
		public static object Box_GroupId(GroupId x)
		{
			return Box(x.Value);
		}
		
		public static object Box_GroupId(GroupId[] x)
		{
			return x.Select(y => Box_GroupId(y)).ToArray();
		}
		
		/// <summary>
		/// GroupsetId is read as uint, like GroupId, but kept as its own wrapper type.
		/// </summary>
		public static void Unbox(out GroupsetId x, IDecoded o)
		{
			uint _x;
			Unbox_uint(out _x, o);
			x = new GroupsetId(_x);
		}
		
		public static void Unbox(out GroupsetId[] x, IDecoded o)
		{
			// Sized from ys before the loop, so the result has exactly one slot per child node.
			var ys = o.UnboxArray();
			x = new GroupsetId[ys.Length];
			for (int i = 0; i < ys.Length; ++i)
				Unbox_GroupsetId(out x[i], ys[i]);
		}
		
		public static void Unbox_GroupsetId(out GroupsetId x, IDecoded o)
		{
			uint _x;
			Unbox_uint(out _x, o);
			x = new GroupsetId(_x);
		}
		
		public static void Unbox_GroupsetId(out GroupsetId[] x, IDecoded o)
		{
			var ys = o.UnboxArray();
			x = new GroupsetId[ys.Length];
			for (int i = 0; i < ys.Length; ++i)
				Unbox_GroupsetId(out x[i], ys[i]);
		}
		
		public static object Box(GroupsetId x)
		{
			return Box(x.Value);
		}
		
		public static object Box(GroupsetId[] x)
		{
			// Each element goes through Box_GroupsetId, in input order.
			return x.Select(y => Box_GroupsetId(y)).ToArray();
		}
		
		public static object Box_GroupsetId(GroupsetId x)
		{
			return Box(x.Value);
		}
		
		public static object Box_GroupsetId(GroupsetId[] x)
		{
			return x.Select(y => Box_GroupsetId(y)).ToArray();
		}
		
		/// <summary>
		/// GeneratorId is read as uint and wrapped.
		/// </summary>
		public static void Unbox(out GeneratorId x, IDecoded o)
		{
			uint _x;
			Unbox_uint(out _x, o);
			x = new GeneratorId(_x);
		}
		
		public static void Unbox(out GeneratorId[] x, IDecoded o)
		{
			// The loop index addresses ys and x together, so position is preserved between the
			// node's children and the result.
			var ys = o.UnboxArray();
			x = new GeneratorId[ys.Length];
			for (int i = 0; i < ys.Length; ++i)
				Unbox_GeneratorId(out x[i], ys[i]);
		}
		
		public static void Unbox_GeneratorId(out GeneratorId x, IDecoded o)
		{
			uint _x;
			Unbox_uint(out _x, o);
			x = new GeneratorId(_x);
		}
		
		public static void Unbox_GeneratorId(out GeneratorId[] x, IDecoded o)
		{
			var ys = o.UnboxArray();
			x = new GeneratorId[ys.Length];
			for (int i = 0; i < ys.Length; ++i)
				Unbox_GeneratorId(out x[i], ys[i]);
		}
		
		public static object Box(GeneratorId x)
		{
			return Box(x.Value);
		}
		
		public static object Box(GeneratorId[] x)
		{
			return x.Select(y => Box_GeneratorId(y)).ToArray();
		}
		
		public static object Box_GeneratorId(GeneratorId x)
		{
			return Box(x.Value);
		}
		
		public static object Box_GeneratorId(GeneratorId[] x)
		{
			return x.Select(y => Box_GeneratorId(y)).ToArray();
		}
		
		/// <summary>
		/// ItemSrcId is read as uint and wrapped.
		/// </summary>
		public static void Unbox(out ItemSrcId x, IDecoded o)
		{
			uint _x;
			Unbox_uint(out _x, o);
			x = new ItemSrcId(_x);
		}
		
		public static void Unbox(out ItemSrcId[] x, IDecoded o)
		{
			// As with the other arrays, a failure decoding ys[i] stops the loop at that index.
			var ys = o.UnboxArray();
			x = new ItemSrcId[ys.Length];
			for (int i = 0; i < ys.Length; ++i)
				Unbox_ItemSrcId(out x[i], ys[i]);
		}
		
		public static void Unbox_ItemSrcId(out ItemSrcId x, IDecoded o)
		{
			uint _x;
			Unbox_uint(out _x, o);
			x = new ItemSrcId(_x);
		}
		
		public static void Unbox_ItemSrcId(out ItemSrcId[] x, IDecoded o)
		{
			var ys = o.UnboxArray();
			x = new ItemSrcId[ys.Length];
			for (int i = 0; i < ys.Length; ++i)
				Unbox_ItemSrcId(out x[i], ys[i]);
		}
		
		public static object Box(ItemSrcId x)
		{
			return Box(x.Value);
		}
		
		public static object Box(ItemSrcId[] x)
		{
			// Produces an object array whose length equals the input's.
			return x.Select(y => Box_ItemSrcId(y)).ToArray();
		}
		
		public static object Box_ItemSrcId(ItemSrcId x)
		{
			return Box(x.Value);
		}
		
		public static object Box_ItemSrcId(ItemSrcId[] x)
		{
			return x.Select(y => Box_ItemSrcId(y)).ToArray();
		}
		
		/// <summary>
		/// MagicEffectId is read as uint and wrapped.
		/// </summary>
		public static void Unbox(out MagicEffectId x, IDecoded o)
		{
			uint _x;
			Unbox_uint(out _x, o);
			x = new MagicEffectId(_x);
		}
		
		public static void Unbox(out MagicEffectId[] x, IDecoded o)
		{
			var ys = o.UnboxArray();
			x = new MagicEffectId[ys.Length];
			for (int i = 0; i < ys.Length; ++i)
				Unbox_MagicEffectId(out x[i], ys[i]);
		}
		
		public static void Unbox_MagicEffectId(out MagicEffectId x, IDecoded o)
		{
			uint _x;
			Unbox_uint(out _x, o);
			x = new MagicEffectId(_x);
		}
		
		public static void Unbox_MagicEffectId(out MagicEffectId[] x, IDecoded o)
		{
			var ys = o.UnboxArray();
			x = new MagicEffectId[ys.Length];
			for (int i = 0; i < ys.Length; ++i)
				Unbox_MagicEffectId(out x[i], ys[i]);
		}
		
		/// <summary>
		/// Encodes MagicEffectId through its Value only.
		/// </summary>
		public static object Box(MagicEffectId x)
		{
			return Box(x.Value);
		}
		
		public static object Box(MagicEffectId[] x)
		{
			return x.Select(y => Box_MagicEffectId(y)).ToArray();
		}
		
		public static object Box_MagicEffectId(MagicEffectId x)
		{
			return Box(x.Value);
		}
		
		public static object Box_MagicEffectId(MagicEffectId[] x)
		{
			return x.Select(y => Box_MagicEffectId(y)).ToArray();
		}
		
		/// <summary>
		/// BonusEffectId is read as uint; it shares the decode path of MagicEffectId but is a
		/// separate wrapper type.
		/// </summary>
		public static void Unbox(out BonusEffectId x, IDecoded o)
		{
			uint _x;
			Unbox_uint(out _x, o);
			x = new BonusEffectId(_x);
		}
		
		public static void Unbox(out BonusEffectId[] x, IDecoded o)
		{
			// The result gets one BonusEffectId per child node.
			var ys = o.UnboxArray();
			x = new BonusEffectId[ys.Length];
			for (int i = 0; i < ys.Length; ++i)
				Unbox_BonusEffectId(out x[i], ys[i]);
		}
		
		public static void Unbox_BonusEffectId(out BonusEffectId x, IDecoded o)
		{
			uint _x;
			Unbox_uint(out _x, o);
			x = new BonusEffectId(_x);
		}
		
		public static void Unbox_BonusEffectId(out BonusEffectId[] x, IDecoded o)
		{
			var ys = o.UnboxArray();
			x = new BonusEffectId[ys.Length];
			for (int i = 0; i < ys.Length; ++i)
				Unbox_BonusEffectId(out x[i], ys[i]);
		}
		
		public static object Box(BonusEffectId x)
		{
			return Box(x.Value);
		}
		
		public static object Box(BonusEffectId[] x)
		{
			return x.Select(y => Box_BonusEffectId(y)).ToArray();
		}
		
		public static object Box_BonusEffectId(BonusEffectId x)
		{
			return Box(x.Value);
		}
		
		public static object Box_BonusEffectId(BonusEffectId[] x)
		{
			return x.Select(y => Box_BonusEffectId(y)).ToArray();
		}
		
		/// <summary>
		/// PassiveSkillId is read as uint and wrapped.
		/// </summary>
		public static void Unbox(out PassiveSkillId x, IDecoded o)
		{
			uint _x;
			Unbox_uint(out _x, o);
			x = new PassiveSkillId(_x);
		}
		
		public static void Unbox(out PassiveSkillId[] x, IDecoded o)
		{
			var ys = o.UnboxArray();
			x = new PassiveSkillId[ys.Length];
			for (int i = 0; i < ys.Length; ++i)
				Unbox_PassiveSkillId(out x[i], ys[i]);
		}
		
		public static void Unbox_PassiveSkillId(out PassiveSkillId x, IDecoded o)
		{
			uint _x;
			Unbox_uint(out _x, o);
			x = new PassiveSkillId(_x);
		}
		
		public static void Unbox_PassiveSkillId(out PassiveSkillId[] x, IDecoded o)
		{
			var ys = o.UnboxArray();
			x = new PassiveSkillId[ys.Length];
			for (int i = 0; i < ys.Length; ++i)
				Unbox_PassiveSkillId(out x[i], ys[i]);
		}
		
		public static object Box(PassiveSkillId x)
		{
			return Box(x.Value);
		}
		
		public static object Box(PassiveSkillId[] x)
		{
			// Each PassiveSkillId is boxed through the named scalar method, so both array forms
			// agree.
			return x.Select(y => Box_PassiveSkillId(y)).ToArray();
		}
		
		public static object Box_PassiveSkillId(PassiveSkillId x)
		{
			return Box(x.Value);
		}
		
		public static object Box_PassiveSkillId(PassiveSkillId[] x)
		{
			return x.Select(y => Box_PassiveSkillId(y)).ToArray();
		}
		
		/// <summary>
		/// AbnormalStateId is read as uint and wrapped.
		/// </summary>
		public static void Unbox(out AbnormalStateId x, IDecoded o)
		{
			uint _x;
			Unbox_uint(out _x, o);
			x = new AbnormalStateId(_x);
		}
		
		public static void Unbox(out AbnormalStateId[] x, IDecoded o)
		{
			// Decodes each child of the node into the matching slot of a new AbnormalStateId
			// array.
			var ys = o.UnboxArray();
			x = new AbnormalStateId[ys.Length];
			for (int i = 0; i < ys.Length; ++i)
				Unbox_AbnormalStateId(out x[i], ys[i]);
		}
		
		public static void Unbox_AbnormalStateId(out AbnormalStateId x, IDecoded o)
		{
			uint _x;
			Unbox_uint(out _x, o);
			x = new AbnormalStateId(_x);
		}
		
		public static void Unbox_AbnormalStateId(out AbnormalStateId[] x, IDecoded o)
		{
			var ys = o.UnboxArray();
			x = new AbnormalStateId[ys.Length];
			for (int i = 0; i < ys.Length; ++i)
				Unbox_AbnormalStateId(out x[i], ys[i]);
		}
		
		public static object Box(AbnormalStateId x)
		{
			return Box(x.Value);
		}
		
		public static object Box(AbnormalStateId[] x)
		{
			return x.Select(y => Box_AbnormalStateId(y)).ToArray();
		}
		
		public static object Box_AbnormalStateId(AbnormalStateId x)
		{
			return Box(x.Value);
		}
		
		public static object Box_AbnormalStateId(AbnormalStateId[] x)
		{
			return x.Select(y => Box_AbnormalStateId(y)).ToArray();
		}
		
		/// <summary>
		/// CombinationAttackId is read as uint and wrapped.
		/// </summary>
		public static void Unbox(out CombinationAttackId x, IDecoded o)
		{
			uint _x;
			Unbox_uint(out _x, o);
			x = new CombinationAttackId(_x);
		}
		
		public static void Unbox(out CombinationAttackId[] x, IDecoded o)
		{
			var ys = o.UnboxArray();
			x = new CombinationAttackId[ys.Length];
			for (int i = 0; i < ys.Length; ++i)
				Unbox_CombinationAttackId(out x[i], ys[i]);
		}
		
		public static void Unbox_CombinationAttackId(out CombinationAttackId x, IDecoded o)
		{
			uint _x;
			Unbox_uint(out _x, o);
			x = new CombinationAttackId(_x);
		}
		
		public static void Unbox_CombinationAttackId(out CombinationAttackId[] x, IDecoded o)
		{
			var ys = o.UnboxArray();
			x = new CombinationAttackId[ys.Length];
			for (int i = 0; i < ys.Length; ++i)
				Unbox_CombinationAttackId(out x[i], ys[i]);
		}
		
		public static object Box(CombinationAttackId x)
		{
			return Box(x.Value);
		}
		
		public static object Box(CombinationAttackId[] x)
		{
			// Returns a new object[]; the input array is only read.
			return x.Select(y => Box_CombinationAttackId(y)).ToArray();
		}
		
		public static object Box_CombinationAttackId(CombinationAttackId x)
		{
			return Box(x.Value);
		}
		
		public static object Box_CombinationAttackId(CombinationAttackId[] x)
		{
			return x.Select(y => Box_CombinationAttackId(y)).ToArray();
		}
		
		/// <summary>
		/// AttackSetTypeId is read as uint and wrapped.
		/// </summary>
		public static void Unbox(out AttackSetTypeId x, IDecoded o)
		{
			uint _x;
			Unbox_uint(out _x, o);
			x = new AttackSetTypeId(_x);
		}
		
		public static void Unbox(out AttackSetTypeId[] x, IDecoded o)
		{
			var ys = o.UnboxArray();
			x = new AttackSetTypeId[ys.Length];
			for (int i = 0; i < ys.Length; ++i)
				Unbox_AttackSetTypeId(out x[i], ys[i]);
		}
		
		public static void Unbox_AttackSetTypeId(out AttackSetTypeId x, IDecoded o)
		{
			uint _x;
			Unbox_uint(out _x, o);
			x = new AttackSetTypeId(_x);
		}
		
		public static void Unbox_AttackSetTypeId(out AttackSetTypeId[] x, IDecoded o)
		{
			var ys = o.UnboxArray();
			x = new AttackSetTypeId[ys.Length];
			for (int i = 0; i < ys.Length; ++i)
				Unbox_AttackSetTypeId(out x[i], ys[i]);
		}
		
		/// <summary>
		/// Encodes AttackSetTypeId as its Value through the primitive Box overload.
		/// </summary>
		public static object Box(AttackSetTypeId x)
		{
			return Box(x.Value);
		}
		
		public static object Box(AttackSetTypeId[] x)
		{
			return x.Select(y => Box_AttackSetTypeId(y)).ToArray();
		}
		
		public static object Box_AttackSetTypeId(AttackSetTypeId x)
		{
			return Box(x.Value);
		}
		
		public static object Box_AttackSetTypeId(AttackSetTypeId[] x)
		{
			return x.Select(y => Box_AttackSetTypeId(y)).ToArray();
		}
		
		/// <summary>
		/// CommodityIconType is read through Unbox_ushort like EquipCostPoint, so it also holds 0
		/// through 65535.
		/// </summary>
		public static void Unbox(out CommodityIconType x, IDecoded o)
		{
			ushort _x;
			Unbox_ushort(out _x, o);
			x = new CommodityIconType(_x);
		}
		
		public static void Unbox(out CommodityIconType[] x, IDecoded o)
		{
			// Sized and filled like the other arrays, one CommodityIconType per child node.
			var ys = o.UnboxArray();
			x = new CommodityIconType[ys.Length];
			for (int i = 0; i < ys.Length; ++i)
				Unbox_CommodityIconType(out x[i], ys[i]);
		}
		
		public static void Unbox_CommodityIconType(out CommodityIconType x, IDecoded o)
		{
			ushort _x;
			Unbox_ushort(out _x, o);
			x = new CommodityIconType(_x);
		}
		
		public static void Unbox_CommodityIconType(out CommodityIconType[] x, IDecoded o)
		{
			var ys = o.UnboxArray();
			x = new CommodityIconType[ys.Length];
			for (int i = 0; i < ys.Length; ++i)
				Unbox_CommodityIconType(out x[i], ys[i]);
		}
		
		/// <summary>
		/// Boxing unwraps Value, so a CommodityIconType and an EquipCostPoint holding the same
		/// number box to equal values.
		/// </summary>
		public static object Box(CommodityIconType x)
		{
			return Box(x.Value);
		}
		
		public static object Box(CommodityIconType[] x)
		{
			return x.Select(y => Box_CommodityIconType(y)).ToArray();
		}
		
		public static object Box_CommodityIconType(CommodityIconType x)
		{
			return Box(x.Value);
		}
		
		public static object Box_CommodityIconType(CommodityIconType[] x)
		{
			return x.Select(y => Box_CommodityIconType(y)).ToArray();
		}
		
		/// <summary>
		/// FloorTime is read as a signed int, so unlike the unsigned wrappers it can hold negative
		/// values, for example new FloorTime(-1).
		/// </summary>
		public static void Unbox(out FloorTime x, IDecoded o)
		{
			int _x;
			Unbox_int(out _x, o);
			x = new FloorTime(_x);
		}
		
		public static void Unbox(out FloorTime[] x, IDecoded o)
		{
			// Each child becomes one FloorTime in the same position, through Unbox_FloorTime.
			var ys = o.UnboxArray();
			x = new FloorTime[ys.Length];
			for (int i = 0; i < ys.Length; ++i)
				Unbox_FloorTime(out x[i], ys[i]);
		}
		
		public static void Unbox_FloorTime(out FloorTime x, IDecoded o)
		{
			int _x;
			Unbox_int(out _x, o);
			x = new FloorTime(_x);
		}
		
		public static void Unbox_FloorTime(out FloorTime[] x, IDecoded o)
		{
			var ys = o.UnboxArray();
			x = new FloorTime[ys.Length];
			for (int i = 0; i < ys.Length; ++i)
				Unbox_FloorTime(out x[i], ys[i]);
		}
		
		/// <summary>
		/// Encodes FloorTime as its signed Value via the matching primitive Box overload.
		/// </summary>
		public static object Box(FloorTime x)
		{
			return Box(x.Value);
		}
		
		public static object Box(FloorTime[] x)
		{
			return x.Select(y => Box_FloorTime(y)).ToArray();
		}
		
		public static object Box_FloorTime(FloorTime x)
		{
			return Box(x.Value);
		}
		
		public static object Box_FloorTime(FloorTime[] x)
		{
			// All four FloorTime boxing entry points end in the same Box(x.Value) call.
			return x.Select(y => Box_FloorTime(y)).ToArray();
		}
		
		/// <summary>
		/// ServerTime is read as a signed int and wrapped, the same as FloorTime.
		/// </summary>
		public static void Unbox(out ServerTime x, IDecoded o)
		{
			int _x;
			Unbox_int(out _x, o);
			x = new ServerTime(_x);
		}
		
		public static void Unbox(out ServerTime[] x, IDecoded o)
		{
			// Produces one ServerTime per child node, in order, with an empty node giving an empty
			// array.
			var ys = o.UnboxArray();
			x = new ServerTime[ys.Length];
			for (int i = 0; i < ys.Length; ++i)
				Unbox_ServerTime(out x[i], ys[i]);
		}
		
		/// <summary>
		/// Same body as the overloaded Unbox(out ServerTime, ...). The array overload above calls
		/// this named form for each element.
		/// </summary>
		public static void Unbox_ServerTime(out ServerTime x, IDecoded o)
		{
			int _x;
			Unbox_int(out _x, o);
			x = new ServerTime(_x);
		}
	}
}
