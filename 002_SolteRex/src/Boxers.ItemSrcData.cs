/*
 * Converts item, item-constant, socket and socket-rate records between typed objects and a
 * positional form in which each record is an array of element values. Each Unbox reads an
 * IDecoded, calls UnboxArray on it and copies element i into one fixed field through a per-field
 * Unbox_ helper. Each Box builds an object[] whose slots follow the same order. Most record types
 * get single and array forms under the plain Unbox/Box name, and again under a type-suffixed name,
 * with bodies that match line for line. Header and table types nest these, so decoding a header
 * goes down through the array forms into the per-record methods, and each Unbox must keep the slot
 * order of its Box for values to survive a round trip.
 */
using System.Linq;

namespace SolteRex
{
	public static partial class Boxers
	{
		/// <summary>
		/// Reads a 30-slot item record, from slot 0 (m_globalCategory) to slot 29 (m_evoStages).
		/// Elements past index 29 are ignored. If the decoded array has fewer than 30 elements, the
		/// first index past its end fails and decoding stops with the record only partly filled.
		/// </summary>
		public static void Unbox(out t_ItemSrcData x, IDecoded o) {
			x = new t_ItemSrcData();
			var a = o.UnboxArray();
			// Each field is passed by out to a helper chosen for that field's type. Out arguments
			// must match the parameter type exactly, so changing a field's type without changing
			// its helper here will not compile.
			Unbox_ItemGlobalCategory(out x.m_globalCategory, a[0]);
			Unbox_ItemSrcId(out x.m_id, a[1]);
			Unbox_uint(out x.m_iconId, a[2]);
			Unbox_short(out x.m_maxStackCount, a[3]);
			Unbox_uint(out x.m_sell, a[4]);
			Unbox_ushort(out x.m_category, a[5]);
			Unbox_byte(out x.m_weaponType, a[6]);
			Unbox_byte(out x.m_mastery, a[7]);
			Unbox_SkillId(out x.m_skillId, a[8]);
			Unbox_uint(out x.m_modelId, a[9]);
			Unbox_uint(out x.m_color, a[10]);
			Unbox_CombinationAttackId(out x.m_attackid, a[11]);
			Unbox_AttackSetTypeId(out x.m_attackSetTypeId, a[12]);
			// m_atkMax is read from slot 13, before m_atkMin in slot 14. Box writes them in the
			// same max-then-min order, and swapping only one side would exchange the two values on
			// a round trip.
			Unbox_double(out x.m_atkMax, a[13]);
			Unbox_double(out x.m_atkMin, a[14]);
			Unbox_double(out x.m_critical, a[15]);
			Unbox_double(out x.m_def, a[16]);
			Unbox_double(out x.m_blockRate, a[17]);
			Unbox_double(out x.m_blockDamageReduce, a[18]);
			// Slot 19 is a byte between two runs of doubles. Inserting or removing any slot shifts
			// every later index, so the change has to be made in all four single-item bodies at
			// once.
			Unbox_byte(out x.m_attrAtkType, a[19]);
			Unbox_double(out x.m_attrAtkMax, a[20]);
			Unbox_double(out x.m_attrAtkMin, a[21]);
			Unbox_double(out x.m_attrDef, a[22]);
			Unbox_double(out x.m_weight, a[23]);
			Unbox_ushort(out x.m_cost, a[24]);
			Unbox_ushort(out x.m_constraintLv, a[25]);
			// Slots 26 to 29 go to type-specific helpers, so the nested format of these four
			// values is whatever those helpers read.
			Unbox_BonusEffectId(out x.m_aBonus, a[26]);
			Unbox_ulong(out x.m_amount, a[27]);
			Unbox_uint(out x.m_maxDrawingLotsCount, a[28]);
			Unbox_EvoStageData(out x.m_evoStages, a[29]);
		}

		/// <summary>
		/// Decodes a list of items. The outer array's length sizes the result, and element i is
		/// decoded on its own into x[i]. An empty outer array gives an empty result.
		/// </summary>
		public static void Unbox(out t_ItemSrcData[] x, IDecoded o) {
			var a = o.UnboxArray();
			x = new t_ItemSrcData[a.Length];
			for (int i = 0; i < a.Length; i++)
				Unbox_t_ItemSrcData(out x[i], a[i]);
		}

		/// <summary>
		/// Has the same body as the Unbox overload above. The array forms and the header call this
		/// name, so any slot change must be copied into both bodies and into both Box bodies.
		/// </summary>
		public static void Unbox_t_ItemSrcData(out t_ItemSrcData x, IDecoded o) {
			x = new t_ItemSrcData();
			var a = o.UnboxArray();
			Unbox_ItemGlobalCategory(out x.m_globalCategory, a[0]);
			Unbox_ItemSrcId(out x.m_id, a[1]);
			Unbox_uint(out x.m_iconId, a[2]);
			Unbox_short(out x.m_maxStackCount, a[3]);
			Unbox_uint(out x.m_sell, a[4]);
			Unbox_ushort(out x.m_category, a[5]);
			Unbox_byte(out x.m_weaponType, a[6]);
			Unbox_byte(out x.m_mastery, a[7]);
			Unbox_SkillId(out x.m_skillId, a[8]);
			Unbox_uint(out x.m_modelId, a[9]);
			Unbox_uint(out x.m_color, a[10]);
			Unbox_CombinationAttackId(out x.m_attackid, a[11]);
			Unbox_AttackSetTypeId(out x.m_attackSetTypeId, a[12]);
			Unbox_double(out x.m_atkMax, a[13]);
			Unbox_double(out x.m_atkMin, a[14]);
			Unbox_double(out x.m_critical, a[15]);
			Unbox_double(out x.m_def, a[16]);
			Unbox_double(out x.m_blockRate, a[17]);
			Unbox_double(out x.m_blockDamageReduce, a[18]);
			Unbox_byte(out x.m_attrAtkType, a[19]);
			Unbox_double(out x.m_attrAtkMax, a[20]);
			Unbox_double(out x.m_attrAtkMin, a[21]);
			Unbox_double(out x.m_attrDef, a[22]);
			Unbox_double(out x.m_weight, a[23]);
			Unbox_ushort(out x.m_cost, a[24]);
			Unbox_ushort(out x.m_constraintLv, a[25]);
			Unbox_BonusEffectId(out x.m_aBonus, a[26]);
			Unbox_ulong(out x.m_amount, a[27]);
			Unbox_uint(out x.m_maxDrawingLotsCount, a[28]);
			Unbox_EvoStageData(out x.m_evoStages, a[29]);
		}

		/// <summary>
		/// Has the same body as the array Unbox overload above; it dispatches each element to the
		/// type-suffixed single-item method.
		/// </summary>
		public static void Unbox_t_ItemSrcData(out t_ItemSrcData[] x, IDecoded o) {
			var a = o.UnboxArray();
			x = new t_ItemSrcData[a.Length];
			for (int i = 0; i < a.Length; i++)
				Unbox_t_ItemSrcData(out x[i], a[i]);
		}

		/// <summary>
		/// Builds a new object[] of 30 boxed values in exactly the slot order Unbox reads. Unbox of
		/// the result restores the fields as long as each Box_/Unbox_ helper pair round-trips its
		/// own value.
		/// </summary>
		public static object Box(t_ItemSrcData x) {
			return new object[] {
				Box_ItemGlobalCategory(x.m_globalCategory),
				Box_ItemSrcId(x.m_id),
				Box_uint(x.m_iconId),
				Box_short(x.m_maxStackCount),
				Box_uint(x.m_sell),
				Box_ushort(x.m_category),
				Box_byte(x.m_weaponType),
				Box_byte(x.m_mastery),
				Box_SkillId(x.m_skillId),
				Box_uint(x.m_modelId),
				Box_uint(x.m_color),
				Box_CombinationAttackId(x.m_attackid),
				Box_AttackSetTypeId(x.m_attackSetTypeId),
				Box_double(x.m_atkMax),
				Box_double(x.m_atkMin),
				Box_double(x.m_critical),
				Box_double(x.m_def),
				Box_double(x.m_blockRate),
				Box_double(x.m_blockDamageReduce),
				Box_byte(x.m_attrAtkType),
				Box_double(x.m_attrAtkMax),
				Box_double(x.m_attrAtkMin),
				Box_double(x.m_attrDef),
				Box_double(x.m_weight),
				Box_ushort(x.m_cost),
				Box_ushort(x.m_constraintLv),
				Box_BonusEffectId(x.m_aBonus),
				Box_ulong(x.m_amount),
				Box_uint(x.m_maxDrawingLotsCount),
				Box_EvoStageData(x.m_evoStages),
			};
		}

		/// <summary>
		/// Boxes each element through Box_t_ItemSrcData and collects the results with ToArray. An
		/// empty input gives an empty array, and a null input makes Select throw
		/// ArgumentNullException.
		/// </summary>
		public static object Box(t_ItemSrcData[] x) {
			return x.Select(y => Box_t_ItemSrcData(y)).ToArray();
		}

		/// <summary>
		/// Same 30 slots as Box above. The array forms and the header Box call this name, so both
		/// copies have to be kept in step.
		/// </summary>
		public static object Box_t_ItemSrcData(t_ItemSrcData x) {
			return new object[] {
				Box_ItemGlobalCategory(x.m_globalCategory),
				Box_ItemSrcId(x.m_id),
				Box_uint(x.m_iconId),
				Box_short(x.m_maxStackCount),
				Box_uint(x.m_sell),
				Box_ushort(x.m_category),
				Box_byte(x.m_weaponType),
				Box_byte(x.m_mastery),
				Box_SkillId(x.m_skillId),
				Box_uint(x.m_modelId),
				Box_uint(x.m_color),
				Box_CombinationAttackId(x.m_attackid),
				Box_AttackSetTypeId(x.m_attackSetTypeId),
				Box_double(x.m_atkMax),
				Box_double(x.m_atkMin),
				Box_double(x.m_critical),
				Box_double(x.m_def),
				Box_double(x.m_blockRate),
				Box_double(x.m_blockDamageReduce),
				Box_byte(x.m_attrAtkType),
				Box_double(x.m_attrAtkMax),
				Box_double(x.m_attrAtkMin),
				Box_double(x.m_attrDef),
				Box_double(x.m_weight),
				Box_ushort(x.m_cost),
				Box_ushort(x.m_constraintLv),
				Box_BonusEffectId(x.m_aBonus),
				Box_ulong(x.m_amount),
				Box_uint(x.m_maxDrawingLotsCount),
				Box_EvoStageData(x.m_evoStages),
			};
		}

		/// <summary>
		/// Same as Box(t_ItemSrcData[]): one boxed 30-slot array per element, in input order.
		/// </summary>
		public static object Box_t_ItemSrcData(t_ItemSrcData[] x) {
			return x.Select(y => Box_t_ItemSrcData(y)).ToArray();
		}

		/// <summary>
		/// A header is a one-slot array, and slot 0 holds m_aISD. The overload is picked by the
		/// field's declared type. For example, if m_aISD is an array of two items, the encoded
		/// header is a one-element array whose only element is a two-element array of 30-slot
		/// arrays.
		/// </summary>
		public static void Unbox(out t_ItemSrcDataHeader x, IDecoded o) {
			x = new t_ItemSrcDataHeader();
			var a = o.UnboxArray();
			Unbox_t_ItemSrcData(out x.m_aISD, a[0]);
		}

		/// <summary>
		/// Each outer element is a whole header, so each is itself a one-slot array.
		/// </summary>
		public static void Unbox(out t_ItemSrcDataHeader[] x, IDecoded o) {
			var a = o.UnboxArray();
			x = new t_ItemSrcDataHeader[a.Length];
			for (int i = 0; i < a.Length; i++)
				Unbox_t_ItemSrcDataHeader(out x[i], a[i]);
		}

		/// <summary>
		/// Same body as the single header Unbox above; the array forms call this name.
		/// </summary>
		public static void Unbox_t_ItemSrcDataHeader(out t_ItemSrcDataHeader x, IDecoded o) {
			x = new t_ItemSrcDataHeader();
			var a = o.UnboxArray();
			Unbox_t_ItemSrcData(out x.m_aISD, a[0]);
		}

		public static void Unbox_t_ItemSrcDataHeader(out t_ItemSrcDataHeader[] x, IDecoded o) {
			var a = o.UnboxArray();
			x = new t_ItemSrcDataHeader[a.Length];
			for (int i = 0; i < a.Length; i++)
				Unbox_t_ItemSrcDataHeader(out x[i], a[i]);
		}

		/// <summary>
		/// Wraps the boxed m_aISD in a one-element array so that it sits in slot 0, where the
		/// header Unbox reads it.
		/// </summary>
		public static object Box(t_ItemSrcDataHeader x) {
			return new object[] {
				Box_t_ItemSrcData(x.m_aISD),
			};
		}

		/// <summary>
		/// Boxes each header into its own one-slot array.
		/// </summary>
		public static object Box(t_ItemSrcDataHeader[] x) {
			return x.Select(y => Box_t_ItemSrcDataHeader(y)).ToArray();
		}

		public static object Box_t_ItemSrcDataHeader(t_ItemSrcDataHeader x) {
			return new object[] {
				Box_t_ItemSrcData(x.m_aISD),
			};
		}

		public static object Box_t_ItemSrcDataHeader(t_ItemSrcDataHeader[] x) {
			return x.Select(y => Box_t_ItemSrcDataHeader(y)).ToArray();
		}

		/// <summary>
		/// Attribute kind record: slot 0 is the byte m_attributeKind and slot 1 the uint
		/// m_attributeKindIconId. Any further elements are ignored.
		/// </summary>
		public static void Unbox(out t_ItemConstAttributeKindSrcData x, IDecoded o) {
			x = new t_ItemConstAttributeKindSrcData();
			var a = o.UnboxArray();
			Unbox_byte(out x.m_attributeKind, a[0]);
			Unbox_uint(out x.m_attributeKindIconId, a[1]);
		}

		public static void Unbox(out t_ItemConstAttributeKindSrcData[] x, IDecoded o) {
			var a = o.UnboxArray();
			x = new t_ItemConstAttributeKindSrcData[a.Length];
			for (int i = 0; i < a.Length; i++)
				Unbox_t_ItemConstAttributeKindSrcData(out x[i], a[i]);
		}

		public static void Unbox_t_ItemConstAttributeKindSrcData(out t_ItemConstAttributeKindSrcData x, IDecoded o) {
			x = new t_ItemConstAttributeKindSrcData();
			var a = o.UnboxArray();
			Unbox_byte(out x.m_attributeKind, a[0]);
			Unbox_uint(out x.m_attributeKindIconId, a[1]);
		}

		public static void Unbox_t_ItemConstAttributeKindSrcData(out t_ItemConstAttributeKindSrcData[] x, IDecoded o) {
			var a = o.UnboxArray();
			x = new t_ItemConstAttributeKindSrcData[a.Length];
			for (int i = 0; i < a.Length; i++)
				Unbox_t_ItemConstAttributeKindSrcData(out x[i], a[i]);
		}

		/// <summary>
		/// Writes the byte then the uint, the same two slots in the same order Unbox reads.
		/// </summary>
		public static object Box(t_ItemConstAttributeKindSrcData x) {
			return new object[] {
				Box_byte(x.m_attributeKind),
				Box_uint(x.m_attributeKindIconId),
			};
		}

		public static object Box(t_ItemConstAttributeKindSrcData[] x) {
			return x.Select(y => Box_t_ItemConstAttributeKindSrcData(y)).ToArray();
		}

		public static object Box_t_ItemConstAttributeKindSrcData(t_ItemConstAttributeKindSrcData x) {
			return new object[] {
				Box_byte(x.m_attributeKind),
				Box_uint(x.m_attributeKindIconId),
			};
		}

		public static object Box_t_ItemConstAttributeKindSrcData(t_ItemConstAttributeKindSrcData[] x) {
			return x.Select(y => Box_t_ItemConstAttributeKindSrcData(y)).ToArray();
		}

		/// <summary>
		/// Category record: slot 0 is the ushort m_category, and slot 1 is a MessageDataId decoded
		/// by its own helper, so slot 1's format depends on that helper.
		/// </summary>
		public static void Unbox(out t_ItemConstCategorySrcData x, IDecoded o) {
			x = new t_ItemConstCategorySrcData();
			var a = o.UnboxArray();
			Unbox_ushort(out x.m_category, a[0]);
			Unbox_MessageDataId(out x.m_categoryNameId, a[1]);
		}

		public static void Unbox(out t_ItemConstCategorySrcData[] x, IDecoded o) {
			var a = o.UnboxArray();
			x = new t_ItemConstCategorySrcData[a.Length];
			for (int i = 0; i < a.Length; i++)
				Unbox_t_ItemConstCategorySrcData(out x[i], a[i]);
		}

		public static void Unbox_t_ItemConstCategorySrcData(out t_ItemConstCategorySrcData x, IDecoded o) {
			x = new t_ItemConstCategorySrcData();
			var a = o.UnboxArray();
			Unbox_ushort(out x.m_category, a[0]);
			Unbox_MessageDataId(out x.m_categoryNameId, a[1]);
		}

		public static void Unbox_t_ItemConstCategorySrcData(out t_ItemConstCategorySrcData[] x, IDecoded o) {
			var a = o.UnboxArray();
			x = new t_ItemConstCategorySrcData[a.Length];
			for (int i = 0; i < a.Length; i++)
				Unbox_t_ItemConstCategorySrcData(out x[i], a[i]);
		}

		/// <summary>
		/// Keeps m_category in slot 0 and m_categoryNameId in slot 1, as Unbox expects.
		/// </summary>
		public static object Box(t_ItemConstCategorySrcData x) {
			return new object[] {
				Box_ushort(x.m_category),
				Box_MessageDataId(x.m_categoryNameId),
			};
		}

		public static object Box(t_ItemConstCategorySrcData[] x) {
			return x.Select(y => Box_t_ItemConstCategorySrcData(y)).ToArray();
		}

		public static object Box_t_ItemConstCategorySrcData(t_ItemConstCategorySrcData x) {
			return new object[] {
				Box_ushort(x.m_category),
				Box_MessageDataId(x.m_categoryNameId),
			};
		}

		public static object Box_t_ItemConstCategorySrcData(t_ItemConstCategorySrcData[] x) {
			return x.Select(y => Box_t_ItemConstCategorySrcData(y)).ToArray();
		}

		/// <summary>
		/// Here m_mastery sits in slot 0. In t_ItemSrcData a field of the same name is in slot 7,
		/// so the two layouts must not be confused when editing.
		/// </summary>
		public static void Unbox(out t_ItemConstMasterySrcData x, IDecoded o) {
			x = new t_ItemConstMasterySrcData();
			var a = o.UnboxArray();
			Unbox_byte(out x.m_mastery, a[0]);
			Unbox_MessageDataId(out x.m_masteryNameId, a[1]);
		}

		public static void Unbox(out t_ItemConstMasterySrcData[] x, IDecoded o) {
			var a = o.UnboxArray();
			x = new t_ItemConstMasterySrcData[a.Length];
			for (int i = 0; i < a.Length; i++)
				Unbox_t_ItemConstMasterySrcData(out x[i], a[i]);
		}

		public static void Unbox_t_ItemConstMasterySrcData(out t_ItemConstMasterySrcData x, IDecoded o) {
			x = new t_ItemConstMasterySrcData();
			var a = o.UnboxArray();
			Unbox_byte(out x.m_mastery, a[0]);
			Unbox_MessageDataId(out x.m_masteryNameId, a[1]);
		}

		public static void Unbox_t_ItemConstMasterySrcData(out t_ItemConstMasterySrcData[] x, IDecoded o) {
			var a = o.UnboxArray();
			x = new t_ItemConstMasterySrcData[a.Length];
			for (int i = 0; i < a.Length; i++)
				Unbox_t_ItemConstMasterySrcData(out x[i], a[i]);
		}

		/// <summary>
		/// Two slots, the byte first and the MessageDataId second, matching Unbox.
		/// </summary>
		public static object Box(t_ItemConstMasterySrcData x) {
			return new object[] {
				Box_byte(x.m_mastery),
				Box_MessageDataId(x.m_masteryNameId),
			};
		}

		public static object Box(t_ItemConstMasterySrcData[] x) {
			return x.Select(y => Box_t_ItemConstMasterySrcData(y)).ToArray();
		}

		public static object Box_t_ItemConstMasterySrcData(t_ItemConstMasterySrcData x) {
			return new object[] {
				Box_byte(x.m_mastery),
				Box_MessageDataId(x.m_masteryNameId),
			};
		}

		public static object Box_t_ItemConstMasterySrcData(t_ItemConstMasterySrcData[] x) {
			return x.Select(y => Box_t_ItemConstMasterySrcData(y)).ToArray();
		}

		/// <summary>
		/// Reads a three-slot header in fixed order: attribute-kind data, category data, then
		/// mastery data. Each slot goes to the type-suffixed overload that matches its field and is
		/// decoded independently. An exception while reading slot 1 leaves slot 2 unread.
		/// </summary>
		public static void Unbox(out t_ItemConstSrcDataHeader x, IDecoded o) {
			x = new t_ItemConstSrcDataHeader();
			var a = o.UnboxArray();
			Unbox_t_ItemConstAttributeKindSrcData(out x.m_aAttrData, a[0]);
			Unbox_t_ItemConstCategorySrcData(out x.m_aCategoryData, a[1]);
			Unbox_t_ItemConstMasterySrcData(out x.m_aMasteryData, a[2]);
		}

		public static void Unbox(out t_ItemConstSrcDataHeader[] x, IDecoded o) {
			var a = o.UnboxArray();
			x = new t_ItemConstSrcDataHeader[a.Length];
			for (int i = 0; i < a.Length; i++)
				Unbox_t_ItemConstSrcDataHeader(out x[i], a[i]);
		}

		/// <summary>
		/// Same body as the header Unbox above; array forms reach it by this name.
		/// </summary>
		public static void Unbox_t_ItemConstSrcDataHeader(out t_ItemConstSrcDataHeader x, IDecoded o) {
			x = new t_ItemConstSrcDataHeader();
			var a = o.UnboxArray();
			Unbox_t_ItemConstAttributeKindSrcData(out x.m_aAttrData, a[0]);
			Unbox_t_ItemConstCategorySrcData(out x.m_aCategoryData, a[1]);
			Unbox_t_ItemConstMasterySrcData(out x.m_aMasteryData, a[2]);
		}

		public static void Unbox_t_ItemConstSrcDataHeader(out t_ItemConstSrcDataHeader[] x, IDecoded o) {
			var a = o.UnboxArray();
			x = new t_ItemConstSrcDataHeader[a.Length];
			for (int i = 0; i < a.Length; i++)
				Unbox_t_ItemConstSrcDataHeader(out x[i], a[i]);
		}

		/// <summary>
		/// Slot order must match the header Unbox: attribute kinds, then categories, then
		/// masteries. Reordering only one side would hand each slot to the wrong decoder.
		/// </summary>
		public static object Box(t_ItemConstSrcDataHeader x) {
			return new object[] {
				Box_t_ItemConstAttributeKindSrcData(x.m_aAttrData),
				Box_t_ItemConstCategorySrcData(x.m_aCategoryData),
				Box_t_ItemConstMasterySrcData(x.m_aMasteryData),
			};
		}

		public static object Box(t_ItemConstSrcDataHeader[] x) {
			return x.Select(y => Box_t_ItemConstSrcDataHeader(y)).ToArray();
		}

		public static object Box_t_ItemConstSrcDataHeader(t_ItemConstSrcDataHeader x) {
			return new object[] {
				Box_t_ItemConstAttributeKindSrcData(x.m_aAttrData),
				Box_t_ItemConstCategorySrcData(x.m_aCategoryData),
				Box_t_ItemConstMasterySrcData(x.m_aMasteryData),
			};
		}

		public static object Box_t_ItemConstSrcDataHeader(t_ItemConstSrcDataHeader[] x) {
			return x.Select(y => Box_t_ItemConstSrcDataHeader(y)).ToArray();
		}

		/// <summary>
		/// Socket record with four slots: the byte m_lv, the double m_socketLottery, then
		/// m_dropLevelMin and m_dropLevelMax as ushorts. Min comes before max here, the reverse of
		/// the attack pair in t_ItemSrcData.
		/// </summary>
		public static void Unbox(out t_SocketSrcDataOne x, IDecoded o) {
			x = new t_SocketSrcDataOne();
			var a = o.UnboxArray();
			Unbox_byte(out x.m_lv, a[0]);
			Unbox_double(out x.m_socketLottery, a[1]);
			Unbox_ushort(out x.m_dropLevelMin, a[2]);
			Unbox_ushort(out x.m_dropLevelMax, a[3]);
		}

		public static void Unbox(out t_SocketSrcDataOne[] x, IDecoded o) {
			var a = o.UnboxArray();
			x = new t_SocketSrcDataOne[a.Length];
			for (int i = 0; i < a.Length; i++)
				Unbox_t_SocketSrcDataOne(out x[i], a[i]);
		}

		public static void Unbox_t_SocketSrcDataOne(out t_SocketSrcDataOne x, IDecoded o) {
			x = new t_SocketSrcDataOne();
			var a = o.UnboxArray();
			Unbox_byte(out x.m_lv, a[0]);
			Unbox_double(out x.m_socketLottery, a[1]);
			Unbox_ushort(out x.m_dropLevelMin, a[2]);
			Unbox_ushort(out x.m_dropLevelMax, a[3]);
		}

		public static void Unbox_t_SocketSrcDataOne(out t_SocketSrcDataOne[] x, IDecoded o) {
			var a = o.UnboxArray();
			x = new t_SocketSrcDataOne[a.Length];
			for (int i = 0; i < a.Length; i++)
				Unbox_t_SocketSrcDataOne(out x[i], a[i]);
		}

		/// <summary>
		/// Keeps min in slot 2 and max in slot 3 so that Unbox reads them back into the same
		/// fields.
		/// </summary>
		public static object Box(t_SocketSrcDataOne x) {
			return new object[] {
				Box_byte(x.m_lv),
				Box_double(x.m_socketLottery),
				Box_ushort(x.m_dropLevelMin),
				Box_ushort(x.m_dropLevelMax),
			};
		}

		public static object Box(t_SocketSrcDataOne[] x) {
			return x.Select(y => Box_t_SocketSrcDataOne(y)).ToArray();
		}

		public static object Box_t_SocketSrcDataOne(t_SocketSrcDataOne x) {
			return new object[] {
				Box_byte(x.m_lv),
				Box_double(x.m_socketLottery),
				Box_ushort(x.m_dropLevelMin),
				Box_ushort(x.m_dropLevelMax),
			};
		}

		public static object Box_t_SocketSrcDataOne(t_SocketSrcDataOne[] x) {
			return x.Select(y => Box_t_SocketSrcDataOne(y)).ToArray();
		}

		/// <summary>
		/// A one-slot header shaped like the item header: slot 0 carries m_aData and is decoded by
		/// the overload matching that field's type.
		/// </summary>
		public static void Unbox(out t_SocketSrcDataHeader x, IDecoded o) {
			x = new t_SocketSrcDataHeader();
			var a = o.UnboxArray();
			Unbox_t_SocketSrcDataOne(out x.m_aData, a[0]);
		}

		public static void Unbox(out t_SocketSrcDataHeader[] x, IDecoded o) {
			var a = o.UnboxArray();
			x = new t_SocketSrcDataHeader[a.Length];
			for (int i = 0; i < a.Length; i++)
				Unbox_t_SocketSrcDataHeader(out x[i], a[i]);
		}

		public static void Unbox_t_SocketSrcDataHeader(out t_SocketSrcDataHeader x, IDecoded o) {
			x = new t_SocketSrcDataHeader();
			var a = o.UnboxArray();
			Unbox_t_SocketSrcDataOne(out x.m_aData, a[0]);
		}

		public static void Unbox_t_SocketSrcDataHeader(out t_SocketSrcDataHeader[] x, IDecoded o) {
			var a = o.UnboxArray();
			x = new t_SocketSrcDataHeader[a.Length];
			for (int i = 0; i < a.Length; i++)
				Unbox_t_SocketSrcDataHeader(out x[i], a[i]);
		}

		/// <summary>
		/// Wraps the boxed m_aData in a one-element array for slot 0.
		/// </summary>
		public static object Box(t_SocketSrcDataHeader x) {
			return new object[] {
				Box_t_SocketSrcDataOne(x.m_aData),
			};
		}

		public static object Box(t_SocketSrcDataHeader[] x) {
			return x.Select(y => Box_t_SocketSrcDataHeader(y)).ToArray();
		}

		public static object Box_t_SocketSrcDataHeader(t_SocketSrcDataHeader x) {
			return new object[] {
				Box_t_SocketSrcDataOne(x.m_aData),
			};
		}

		public static object Box_t_SocketSrcDataHeader(t_SocketSrcDataHeader[] x) {
			return x.Select(y => Box_t_SocketSrcDataHeader(y)).ToArray();
		}

		/// <summary>
		/// SocketRate record with three slots: level in slot 0 as a byte, sellPrice in slot 1 as a
		/// uint, and expCoefficient in slot 2 as a double.
		/// </summary>
		public static void Unbox(out SocketRate x, IDecoded o) {
			x = new SocketRate();
			var a = o.UnboxArray();
			Unbox_byte(out x.level, a[0]);
			Unbox_uint(out x.sellPrice, a[1]);
			Unbox_double(out x.expCoefficient, a[2]);
		}

		public static void Unbox(out SocketRate[] x, IDecoded o) {
			var a = o.UnboxArray();
			x = new SocketRate[a.Length];
			for (int i = 0; i < a.Length; i++)
				Unbox_SocketRate(out x[i], a[i]);
		}

		public static void Unbox_SocketRate(out SocketRate x, IDecoded o) {
			x = new SocketRate();
			var a = o.UnboxArray();
			Unbox_byte(out x.level, a[0]);
			Unbox_uint(out x.sellPrice, a[1]);
			Unbox_double(out x.expCoefficient, a[2]);
		}

		public static void Unbox_SocketRate(out SocketRate[] x, IDecoded o) {
			var a = o.UnboxArray();
			x = new SocketRate[a.Length];
			for (int i = 0; i < a.Length; i++)
				Unbox_SocketRate(out x[i], a[i]);
		}

		/// <summary>
		/// Writes level, sellPrice and expCoefficient in slots 0 to 2, the order Unbox reads.
		/// </summary>
		public static object Box(SocketRate x) {
			return new object[] {
				Box_byte(x.level),
				Box_uint(x.sellPrice),
				Box_double(x.expCoefficient),
			};
		}

		public static object Box(SocketRate[] x) {
			return x.Select(y => Box_SocketRate(y)).ToArray();
		}

		public static object Box_SocketRate(SocketRate x) {
			return new object[] {
				Box_byte(x.level),
				Box_uint(x.sellPrice),
				Box_double(x.expCoefficient),
			};
		}

		public static object Box_SocketRate(SocketRate[] x) {
			return x.Select(y => Box_SocketRate(y)).ToArray();
		}

		/// <summary>
		/// A table with a single slot that holds rates, decoded through the Unbox_SocketRate
		/// overload chosen by the field's type.
		/// </summary>
		public static void Unbox(out SocketRateTable x, IDecoded o) {
			x = new SocketRateTable();
			var a = o.UnboxArray();
			Unbox_SocketRate(out x.rates, a[0]);
		}

		public static void Unbox(out SocketRateTable[] x, IDecoded o) {
			var a = o.UnboxArray();
			x = new SocketRateTable[a.Length];
			for (int i = 0; i < a.Length; i++)
				Unbox_SocketRateTable(out x[i], a[i]);
		}

		public static void Unbox_SocketRateTable(out SocketRateTable x, IDecoded o) {
			x = new SocketRateTable();
			var a = o.UnboxArray();
			Unbox_SocketRate(out x.rates, a[0]);
		}

		public static void Unbox_SocketRateTable(out SocketRateTable[] x, IDecoded o) {
			var a = o.UnboxArray();
			x = new SocketRateTable[a.Length];
			for (int i = 0; i < a.Length; i++)
				Unbox_SocketRateTable(out x[i], a[i]);
		}

		/// <summary>
		/// Puts the boxed rates into slot 0, where the table Unbox reads it.
		/// </summary>
		public static object Box(SocketRateTable x) {
			return new object[] {
				Box_SocketRate(x.rates),
			};
		}

		/// <summary>
		/// Boxes each table through Box_SocketRateTable, so the result is an array of one-slot
		/// arrays, one for each input table, in input order.
		/// </summary>
		public static object Box(SocketRateTable[] x) {
			return x.Select(y => Box_SocketRateTable(y)).ToArray();
		}

		/// <summary>
		/// Same body as Box(SocketRateTable); the array Box above calls it once for each element.
		/// </summary>
		public static object Box_SocketRateTable(SocketRateTable x) {
			return new object[] {
				Box_SocketRate(x.rates),
			};
		}
	}
}
