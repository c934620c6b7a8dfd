/*
 * Converts a set of record types, mostly the Evo material, requirement, cost and bonus-effect
 * tables plus one chat request, between typed objects and plain positional object arrays. Decoding
 * calls IDecoded.UnboxArray and assigns slot 0, 1, 2 to the fields in a fixed order, and boxing
 * builds an object[] in that same order. Nested records go through the same helpers, so unboxing
 * EvoFusionSourceData fills its three tables, which fill their groups, which fill their leaf
 * records. Nothing but position ties a slot to a field, so each type's Box and Unbox must keep the
 * same field order.
 */
namespace SolteRex
{
    using System.Linq;
    public static partial class Boxers
    {
        /// <summary>
        /// Decodes a two-slot array: slot 0 is the channel chat time and slot 1 is the guild chat
        /// time, each handed to the ServerTime helper. Unbox_GmsvChatRemarkComplementRequest below
        /// has an identical body, so a change to the slot layout has to be made in both.
        /// </summary>
        public static void Unbox(out GmsvChatRemarkComplementRequest x, IDecoded o)
        {
            // The instance is assigned before decoding starts. Because out writes straight into
            // the caller's variable, the caller is left holding this fresh, partly filled object
            // if a later step throws.
            x = new GmsvChatRemarkComplementRequest ();
            // The slot count is not checked here. Slots beyond the two that are read are ignored.
            var a = o.UnboxArray ();
            Unbox_ServerTime (out x.channelChatLastReceiveTime, a [0]);
            Unbox_ServerTime (out x.guildChatLastReceiveTime, a [1]);
        }
        /// <summary>
        /// Decodes a list: every element of the outer array is itself a two-slot record. A
        /// zero-length payload gives an empty array, not null.
        /// </summary>
        public static void Unbox(out GmsvChatRemarkComplementRequest[] x, IDecoded o)
        {
            var a = o.UnboxArray ();
            // The result is sized from the payload before any element is decoded. If element k
            // fails, the caller keeps an array whose first k entries are filled and whose
            // remaining entries are default.
            x = new GmsvChatRemarkComplementRequest[a.Length];
            for (int I = 0; I < a.Length; I++) {
Unbox_GmsvChatRemarkComplementRequest(out x[I], a[I]);
            }
        }
        /// <summary>
        /// This is the type-named form that other records' decoders call, for example when a field
        /// of this type appears inside a larger record.
        /// </summary>
        public static void Unbox_GmsvChatRemarkComplementRequest(out GmsvChatRemarkComplementRequest x, IDecoded o)
        {
            x = new GmsvChatRemarkComplementRequest ();
            var a = o.UnboxArray ();
            Unbox_ServerTime (out x.channelChatLastReceiveTime, a [0]);
            Unbox_ServerTime (out x.guildChatLastReceiveTime, a [1]);
        }
        /// <summary>
        /// The type-named list decoder has the same body as the Unbox array overload above. It
        /// allocates one slot per input element and decodes each element in order.
        /// </summary>
        public static void Unbox_GmsvChatRemarkComplementRequest(out GmsvChatRemarkComplementRequest[] x, IDecoded o)
        {
            var a = o.UnboxArray ();
            x = new GmsvChatRemarkComplementRequest[a.Length];
            for (int I = 0; I < a.Length; I++) {
Unbox_GmsvChatRemarkComplementRequest(out x[I], a[I]);
            }
        }
        /// <summary>
        /// Encodes the record as a two-element object[] in the same order the decoders read:
        /// channel time first, then guild time.
        /// </summary>
        public static object Box(GmsvChatRemarkComplementRequest x)
        {
            return new object[] { Box_ServerTime (x.channelChatLastReceiveTime), Box_ServerTime (x.guildChatLastReceiveTime) };
        }
        /// <summary>
        /// Boxes each element with the single-record encoder and collects the results with ToArray.
        /// The result is an object[] of object[] rows, one per element, typed as object.
        /// Enumerable.Select throws ArgumentNullException when the array is null, while an empty
        /// array yields an empty object[].
        /// </summary>
        public static object Box(GmsvChatRemarkComplementRequest[] x)
        {
            return x.Select ( y => Box_GmsvChatRemarkComplementRequest (y)).ToArray ();
        }
        public static object Box_GmsvChatRemarkComplementRequest(GmsvChatRemarkComplementRequest x)
        {
            return new object[] { Box_ServerTime (x.channelChatLastReceiveTime), Box_ServerTime (x.guildChatLastReceiveTime) };
        }
        public static object Box_GmsvChatRemarkComplementRequest(GmsvChatRemarkComplementRequest[] x)
        {
            return x.Select ( y => Box_GmsvChatRemarkComplementRequest (y)).ToArray ();
        }
        /// <summary>
        /// Slot 0 holds the validity flag and slot 1 holds the item grade. The grade is decoded
        /// even when the flag is false, because no step here reads the flag.
        /// </summary>
        public static void Unbox(out EvoMaterialsGrade x, IDecoded o)
        {
            x = new EvoMaterialsGrade ();
            var a = o.UnboxArray ();
            Unbox_bool (out x.isValidValue, a [0]);
            Unbox_e_ItemGrade (out x.itemGrade, a [1]);
        }
        /// <summary>
        /// Decodes a list of grade records. Each element of the outer array is one [flag, grade]
        /// pair.
        /// </summary>
        public static void Unbox(out EvoMaterialsGrade[] x, IDecoded o)
        {
            var a = o.UnboxArray ();
            x = new EvoMaterialsGrade[a.Length];
            for (int I = 0; I < a.Length; I++) {
Unbox_EvoMaterialsGrade(out x[I], a[I]);
            }
        }
        public static void Unbox_EvoMaterialsGrade(out EvoMaterialsGrade x, IDecoded o)
        {
            x = new EvoMaterialsGrade ();
            var a = o.UnboxArray ();
            Unbox_bool (out x.isValidValue, a [0]);
            Unbox_e_ItemGrade (out x.itemGrade, a [1]);
        }
        public static void Unbox_EvoMaterialsGrade(out EvoMaterialsGrade[] x, IDecoded o)
        {
            var a = o.UnboxArray ();
            x = new EvoMaterialsGrade[a.Length];
            for (int I = 0; I < a.Length; I++) {
Unbox_EvoMaterialsGrade(out x[I], a[I]);
            }
        }
        /// <summary>
        /// Produces [Box_bool(isValidValue), Box_e_ItemGrade(itemGrade)]. The order mirrors Unbox
        /// so that a boxed value decodes back into the same fields.
        /// </summary>
        public static object Box(EvoMaterialsGrade x)
        {
            return new object[] { Box_bool (x.isValidValue), Box_e_ItemGrade (x.itemGrade) };
        }
        /// <summary>
        /// Boxes each grade record separately. Two records give [[flag1, grade1], [flag2, grade2]].
        /// </summary>
        public static object Box(EvoMaterialsGrade[] x)
        {
            return x.Select ( y => Box_EvoMaterialsGrade (y)).ToArray ();
        }
        public static object Box_EvoMaterialsGrade(EvoMaterialsGrade x)
        {
            return new object[] { Box_bool (x.isValidValue), Box_e_ItemGrade (x.itemGrade) };
        }
        public static object Box_EvoMaterialsGrade(EvoMaterialsGrade[] x)
        {
            return x.Select ( y => Box_EvoMaterialsGrade (y)).ToArray ();
        }
        /// <summary>
        /// The record is itself nested: slot 0 is a whole EvoMaterialsGrade [flag, grade] array
        /// decoded into itemRarity, and slot 1 is the item id. A payload therefore looks like
        /// [[flag, grade], itemId].
        /// </summary>
        public static void Unbox(out EvoMaterials x, IDecoded o)
        {
            x = new EvoMaterials ();
            var a = o.UnboxArray ();
            // The call binds to the Unbox_EvoMaterialsGrade overload whose out parameter type
            // matches the itemRarity field. If the field were an array type, the list decoder
            // would run here instead.
            Unbox_EvoMaterialsGrade (out x.itemRarity, a [0]);
            Unbox_ItemSrcId (out x.evoItemId, a [1]);
        }
        /// <summary>
        /// Decodes a list of material records, each in the [[flag, grade], itemId] shape.
        /// </summary>
        public static void Unbox(out EvoMaterials[] x, IDecoded o)
        {
            var a = o.UnboxArray ();
            x = new EvoMaterials[a.Length];
            for (int I = 0; I < a.Length; I++) {
Unbox_EvoMaterials(out x[I], a[I]);
            }
        }
        public static void Unbox_EvoMaterials(out EvoMaterials x, IDecoded o)
        {
            x = new EvoMaterials ();
            var a = o.UnboxArray ();
            Unbox_EvoMaterialsGrade (out x.itemRarity, a [0]);
            Unbox_ItemSrcId (out x.evoItemId, a [1]);
        }
        public static void Unbox_EvoMaterials(out EvoMaterials[] x, IDecoded o)
        {
            var a = o.UnboxArray ();
            x = new EvoMaterials[a.Length];
            for (int I = 0; I < a.Length; I++) {
Unbox_EvoMaterials(out x[I], a[I]);
            }
        }
        /// <summary>
        /// The boxing mirrors Unbox, so the rarity is again emitted as its own inner array followed
        /// by the item id.
        /// </summary>
        public static object Box(EvoMaterials x)
        {
            return new object[] { Box_EvoMaterialsGrade (x.itemRarity), Box_ItemSrcId (x.evoItemId) };
        }
        public static object Box(EvoMaterials[] x)
        {
            return x.Select ( y => Box_EvoMaterials (y)).ToArray ();
        }
        public static object Box_EvoMaterials(EvoMaterials x)
        {
            return new object[] { Box_EvoMaterialsGrade (x.itemRarity), Box_ItemSrcId (x.evoItemId) };
        }
        public static object Box_EvoMaterials(EvoMaterials[] x)
        {
            return x.Select ( y => Box_EvoMaterials (y)).ToArray ();
        }
        /// <summary>
        /// Slot 0 fills normalMaterials and slot 1 fills specialMaterials, both through the
        /// EvoMaterials helpers. Overload resolution on each field's declared type decides whether
        /// a single record or a list is expected in that slot.
        /// </summary>
        public static void Unbox(out EvoMaterialsData x, IDecoded o)
        {
            x = new EvoMaterialsData ();
            var a = o.UnboxArray ();
            Unbox_EvoMaterials (out x.normalMaterials, a [0]);
            Unbox_EvoMaterials (out x.specialMaterials, a [1]);
        }
        /// <summary>
        /// Decodes a list of EvoMaterialsData rows. Each row is a two-slot array of normal and
        /// special materials.
        /// </summary>
        public static void Unbox(out EvoMaterialsData[] x, IDecoded o)
        {
            var a = o.UnboxArray ();
            x = new EvoMaterialsData[a.Length];
            for (int I = 0; I < a.Length; I++) {
Unbox_EvoMaterialsData(out x[I], a[I]);
            }
        }
        public static void Unbox_EvoMaterialsData(out EvoMaterialsData x, IDecoded o)
        {
            x = new EvoMaterialsData ();
            var a = o.UnboxArray ();
            Unbox_EvoMaterials (out x.normalMaterials, a [0]);
            Unbox_EvoMaterials (out x.specialMaterials, a [1]);
        }
        public static void Unbox_EvoMaterialsData(out EvoMaterialsData[] x, IDecoded o)
        {
            var a = o.UnboxArray ();
            x = new EvoMaterialsData[a.Length];
            for (int I = 0; I < a.Length; I++) {
Unbox_EvoMaterialsData(out x[I], a[I]);
            }
        }
        /// <summary>
        /// Emits normal materials before special materials, the same order Unbox reads. Swapping
        /// them would exchange the two fields on the next round trip.
        /// </summary>
        public static object Box(EvoMaterialsData x)
        {
            return new object[] { Box_EvoMaterials (x.normalMaterials), Box_EvoMaterials (x.specialMaterials) };
        }
        public static object Box(EvoMaterialsData[] x)
        {
            return x.Select ( y => Box_EvoMaterialsData (y)).ToArray ();
        }
        public static object Box_EvoMaterialsData(EvoMaterialsData x)
        {
            return new object[] { Box_EvoMaterials (x.normalMaterials), Box_EvoMaterials (x.specialMaterials) };
        }
        public static object Box_EvoMaterialsData(EvoMaterialsData[] x)
        {
            return x.Select ( y => Box_EvoMaterialsData (y)).ToArray ();
        }
        /// <summary>
        /// Slot 0 is the group id and slot 1 is the materials payload. The id uses the same
        /// EvoMaterialsGroupId type that EvoRequirementData.materialsGroupId decodes with.
        /// </summary>
        public static void Unbox(out EvoMaterialsGroupData x, IDecoded o)
        {
            x = new EvoMaterialsGroupData ();
            var a = o.UnboxArray ();
            Unbox_EvoMaterialsGroupId (out x.groupId, a [0]);
            Unbox_EvoMaterialsData (out x.materials, a [1]);
        }
        /// <summary>
        /// Decodes a list of material groups. Each element is a [groupId, materials] pair.
        /// </summary>
        public static void Unbox(out EvoMaterialsGroupData[] x, IDecoded o)
        {
            var a = o.UnboxArray ();
            x = new EvoMaterialsGroupData[a.Length];
            for (int I = 0; I < a.Length; I++) {
Unbox_EvoMaterialsGroupData(out x[I], a[I]);
            }
        }
        public static void Unbox_EvoMaterialsGroupData(out EvoMaterialsGroupData x, IDecoded o)
        {
            x = new EvoMaterialsGroupData ();
            var a = o.UnboxArray ();
            Unbox_EvoMaterialsGroupId (out x.groupId, a [0]);
            Unbox_EvoMaterialsData (out x.materials, a [1]);
        }
        public static void Unbox_EvoMaterialsGroupData(out EvoMaterialsGroupData[] x, IDecoded o)
        {
            var a = o.UnboxArray ();
            x = new EvoMaterialsGroupData[a.Length];
            for (int I = 0; I < a.Length; I++) {
Unbox_EvoMaterialsGroupData(out x[I], a[I]);
            }
        }
        /// <summary>
        /// Boxes the id with Box_EvoMaterialsGroupId and recurses into the materials through
        /// Box_EvoMaterialsData. The result is a tree of nested object arrays that matches the
        /// unbox shape.
        /// </summary>
        public static object Box(EvoMaterialsGroupData x)
        {
            return new object[] { Box_EvoMaterialsGroupId (x.groupId), Box_EvoMaterialsData (x.materials) };
        }
        public static object Box(EvoMaterialsGroupData[] x)
        {
            return x.Select ( y => Box_EvoMaterialsGroupData (y)).ToArray ();
        }
        public static object Box_EvoMaterialsGroupData(EvoMaterialsGroupData x)
        {
            return new object[] { Box_EvoMaterialsGroupId (x.groupId), Box_EvoMaterialsData (x.materials) };
        }
        public static object Box_EvoMaterialsGroupData(EvoMaterialsGroupData[] x)
        {
            return x.Select ( y => Box_EvoMaterialsGroupData (y)).ToArray ();
        }
        /// <summary>
        /// Slot 0 is an item grade and slot 1 is a materials group id. The record refers to a group
        /// by id and does not embed the materials themselves.
        /// </summary>
        public static void Unbox(out EvoRequirementData x, IDecoded o)
        {
            x = new EvoRequirementData ();
            var a = o.UnboxArray ();
            Unbox_e_ItemGrade (out x.grade, a [0]);
            Unbox_EvoMaterialsGroupId (out x.materialsGroupId, a [1]);
        }
        /// <summary>
        /// Decodes a list of requirement rows, each a [grade, materialsGroupId] pair.
        /// </summary>
        public static void Unbox(out EvoRequirementData[] x, IDecoded o)
        {
            var a = o.UnboxArray ();
            x = new EvoRequirementData[a.Length];
            for (int I = 0; I < a.Length; I++) {
Unbox_EvoRequirementData(out x[I], a[I]);
            }
        }
        public static void Unbox_EvoRequirementData(out EvoRequirementData x, IDecoded o)
        {
            x = new EvoRequirementData ();
            var a = o.UnboxArray ();
            Unbox_e_ItemGrade (out x.grade, a [0]);
            Unbox_EvoMaterialsGroupId (out x.materialsGroupId, a [1]);
        }
        public static void Unbox_EvoRequirementData(out EvoRequirementData[] x, IDecoded o)
        {
            var a = o.UnboxArray ();
            x = new EvoRequirementData[a.Length];
            for (int I = 0; I < a.Length; I++) {
Unbox_EvoRequirementData(out x[I], a[I]);
            }
        }
        /// <summary>
        /// Emits [grade, materialsGroupId] in the same slot order Unbox uses.
        /// </summary>
        public static object Box(EvoRequirementData x)
        {
            return new object[] { Box_e_ItemGrade (x.grade), Box_EvoMaterialsGroupId (x.materialsGroupId) };
        }
        public static object Box(EvoRequirementData[] x)
        {
            return x.Select ( y => Box_EvoRequirementData (y)).ToArray ();
        }
        public static object Box_EvoRequirementData(EvoRequirementData x)
        {
            return new object[] { Box_e_ItemGrade (x.grade), Box_EvoMaterialsGroupId (x.materialsGroupId) };
        }
        public static object Box_EvoRequirementData(EvoRequirementData[] x)
        {
            return x.Select ( y => Box_EvoRequirementData (y)).ToArray ();
        }
        /// <summary>
        /// This is a three-slot record: the group id, then an EvoBonusEffectGroupId, then the
        /// requirement data. It is the first record in this set that reads slot 2, so a payload
        /// with only two slots fails at that step.
        /// </summary>
        public static void Unbox(out EvoRequirementGroupData x, IDecoded o)
        {
            x = new EvoRequirementGroupData ();
            var a = o.UnboxArray ();
            // The ids are decoded before the nested data, but only position matters. Every slot is
            // read independently from the one array a.
            Unbox_EvoRequirementGroupId (out x.groupId, a [0]);
            Unbox_EvoBonusEffectGroupId (out x.bonusEffectGroupId, a [1]);
            // Decodes through the EvoRequirementData helper matching the datas field's type. If
            // datas is an array, slot 2 holds a list such as [[grade1, mg1], [grade2, mg2]].
            Unbox_EvoRequirementData (out x.datas, a [2]);
        }
        /// <summary>
        /// Decodes a list of requirement groups, each a three-slot array.
        /// </summary>
        public static void Unbox(out EvoRequirementGroupData[] x, IDecoded o)
        {
            var a = o.UnboxArray ();
            x = new EvoRequirementGroupData[a.Length];
            for (int I = 0; I < a.Length; I++) {
Unbox_EvoRequirementGroupData(out x[I], a[I]);
            }
        }
        public static void Unbox_EvoRequirementGroupData(out EvoRequirementGroupData x, IDecoded o)
        {
            x = new EvoRequirementGroupData ();
            var a = o.UnboxArray ();
            Unbox_EvoRequirementGroupId (out x.groupId, a [0]);
            Unbox_EvoBonusEffectGroupId (out x.bonusEffectGroupId, a [1]);
            Unbox_EvoRequirementData (out x.datas, a [2]);
        }
        public static void Unbox_EvoRequirementGroupData(out EvoRequirementGroupData[] x, IDecoded o)
        {
            var a = o.UnboxArray ();
            x = new EvoRequirementGroupData[a.Length];
            for (int I = 0; I < a.Length; I++) {
Unbox_EvoRequirementGroupData(out x[I], a[I]);
            }
        }
        /// <summary>
        /// Produces [groupId, bonusEffectGroupId, datas] in the order Unbox reads them.
        /// </summary>
        public static object Box(EvoRequirementGroupData x)
        {
            return new object[] { Box_EvoRequirementGroupId (x.groupId), Box_EvoBonusEffectGroupId (x.bonusEffectGroupId), Box_EvoRequirementData (x.datas) };
        }
        public static object Box(EvoRequirementGroupData[] x)
        {
            return x.Select ( y => Box_EvoRequirementGroupData (y)).ToArray ();
        }
        public static object Box_EvoRequirementGroupData(EvoRequirementGroupData x)
        {
            return new object[] { Box_EvoRequirementGroupId (x.groupId), Box_EvoBonusEffectGroupId (x.bonusEffectGroupId), Box_EvoRequirementData (x.datas) };
        }
        public static object Box_EvoRequirementGroupData(EvoRequirementGroupData[] x)
        {
            return x.Select ( y => Box_EvoRequirementGroupData (y)).ToArray ();
        }
        /// <summary>
        /// Slot 0 is an item grade and slot 1 is an unsigned cost decoded by Unbox_uint. For
        /// example, a payload [grade, 500] sets cost to 500.
        /// </summary>
        public static void Unbox(out EvoCostData x, IDecoded o)
        {
            x = new EvoCostData ();
            var a = o.UnboxArray ();
            Unbox_e_ItemGrade (out x.grade, a [0]);
            Unbox_uint (out x.cost, a [1]);
        }
        /// <summary>
        /// Decodes a list of cost rows, each a [grade, cost] pair.
        /// </summary>
        public static void Unbox(out EvoCostData[] x, IDecoded o)
        {
            var a = o.UnboxArray ();
            x = new EvoCostData[a.Length];
            for (int I = 0; I < a.Length; I++) {
Unbox_EvoCostData(out x[I], a[I]);
            }
        }
        public static void Unbox_EvoCostData(out EvoCostData x, IDecoded o)
        {
            x = new EvoCostData ();
            var a = o.UnboxArray ();
            Unbox_e_ItemGrade (out x.grade, a [0]);
            Unbox_uint (out x.cost, a [1]);
        }
        public static void Unbox_EvoCostData(out EvoCostData[] x, IDecoded o)
        {
            var a = o.UnboxArray ();
            x = new EvoCostData[a.Length];
            for (int I = 0; I < a.Length; I++) {
Unbox_EvoCostData(out x[I], a[I]);
            }
        }
        /// <summary>
        /// Emits [grade, cost] using Box_e_ItemGrade and Box_uint, matching the unbox order.
        /// </summary>
        public static object Box(EvoCostData x)
        {
            return new object[] { Box_e_ItemGrade (x.grade), Box_uint (x.cost) };
        }
        public static object Box(EvoCostData[] x)
        {
            return x.Select ( y => Box_EvoCostData (y)).ToArray ();
        }
        public static object Box_EvoCostData(EvoCostData x)
        {
            return new object[] { Box_e_ItemGrade (x.grade), Box_uint (x.cost) };
        }
        public static object Box_EvoCostData(EvoCostData[] x)
        {
            return x.Select ( y => Box_EvoCostData (y)).ToArray ();
        }
        /// <summary>
        /// This is the root of the tree: slot 0 is the materials table, slot 1 is the requirement
        /// table and slot 2 is the cost table. Each slot is decoded by the helper for its element
        /// type, so one call decodes the whole nested structure.
        /// </summary>
        public static void Unbox(out EvoFusionSourceData x, IDecoded o)
        {
            x = new EvoFusionSourceData ();
            var a = o.UnboxArray ();
            // Decoding the materials table first has no effect on the other two slots. The three
            // tables are independent of each other here.
            Unbox_EvoMaterialsGroupData (out x.materialsTable, a [0]);
            Unbox_EvoRequirementGroupData (out x.requirementTable, a [1]);
            Unbox_EvoCostData (out x.costTable, a [2]);
        }
        /// <summary>
        /// Decodes a list of complete source-data trees, one per element of the outer array.
        /// </summary>
        public static void Unbox(out EvoFusionSourceData[] x, IDecoded o)
        {
            var a = o.UnboxArray ();
            x = new EvoFusionSourceData[a.Length];
            for (int I = 0; I < a.Length; I++) {
Unbox_EvoFusionSourceData(out x[I], a[I]);
            }
        }
        public static void Unbox_EvoFusionSourceData(out EvoFusionSourceData x, IDecoded o)
        {
            x = new EvoFusionSourceData ();
            var a = o.UnboxArray ();
            Unbox_EvoMaterialsGroupData (out x.materialsTable, a [0]);
            Unbox_EvoRequirementGroupData (out x.requirementTable, a [1]);
            Unbox_EvoCostData (out x.costTable, a [2]);
        }
        public static void Unbox_EvoFusionSourceData(out EvoFusionSourceData[] x, IDecoded o)
        {
            var a = o.UnboxArray ();
            x = new EvoFusionSourceData[a.Length];
            for (int I = 0; I < a.Length; I++) {
Unbox_EvoFusionSourceData(out x[I], a[I]);
            }
        }
        /// <summary>
        /// Boxes the three tables in slot order, recursing through their group and row encoders
        /// into nested object arrays.
        /// </summary>
        public static object Box(EvoFusionSourceData x)
        {
            return new object[] { Box_EvoMaterialsGroupData (x.materialsTable), Box_EvoRequirementGroupData (x.requirementTable), Box_EvoCostData (x.costTable) };
        }
        public static object Box(EvoFusionSourceData[] x)
        {
            return x.Select ( y => Box_EvoFusionSourceData (y)).ToArray ();
        }
        public static object Box_EvoFusionSourceData(EvoFusionSourceData x)
        {
            return new object[] { Box_EvoMaterialsGroupData (x.materialsTable), Box_EvoRequirementGroupData (x.requirementTable), Box_EvoCostData (x.costTable) };
        }
        public static object Box_EvoFusionSourceData(EvoFusionSourceData[] x)
        {
            return x.Select ( y => Box_EvoFusionSourceData (y)).ToArray ();
        }
        /// <summary>
        /// Slot 0 is a BonusEffectId and slot 1 is a double decoded into lotteryValue. No range is
        /// enforced on the double here.
        /// </summary>
        public static void Unbox(out EvoBonusEffectData x, IDecoded o)
        {
            x = new EvoBonusEffectData ();
            var a = o.UnboxArray ();
            Unbox_BonusEffectId (out x.effectId, a [0]);
            Unbox_double (out x.lotteryValue, a [1]);
        }
        /// <summary>
        /// Decodes a list of bonus-effect rows, each an [effectId, lotteryValue] pair.
        /// </summary>
        public static void Unbox(out EvoBonusEffectData[] x, IDecoded o)
        {
            var a = o.UnboxArray ();
            x = new EvoBonusEffectData[a.Length];
            for (int I = 0; I < a.Length; I++) {
                Unbox_EvoBonusEffectData (out x [I], a [I]);
            }
        }
        public static void Unbox_EvoBonusEffectData(out EvoBonusEffectData x, IDecoded o)
        {
            x = new EvoBonusEffectData ();
            var a = o.UnboxArray ();
            Unbox_BonusEffectId (out x.effectId, a [0]);
            Unbox_double (out x.lotteryValue, a [1]);
        }
        public static void Unbox_EvoBonusEffectData(out EvoBonusEffectData[] x, IDecoded o)
        {
            var a = o.UnboxArray ();
            x = new EvoBonusEffectData[a.Length];
            for (int I = 0; I < a.Length; I++) {
                Unbox_EvoBonusEffectData (out x [I], a [I]);
            }
        }
        /// <summary>
        /// Emits [effectId, lotteryValue] in the order Unbox reads them.
        /// </summary>
        public static object Box(EvoBonusEffectData x)
        {
            return new object[] { Box_BonusEffectId (x.effectId), Box_double (x.lotteryValue) };
        }
        public static object Box(EvoBonusEffectData[] x)
        {
            return x.Select ( y => Box_EvoBonusEffectData (y)).ToArray ();
        }
        public static object Box_EvoBonusEffectData(EvoBonusEffectData x)
        {
            return new object[] { Box_BonusEffectId (x.effectId), Box_double (x.lotteryValue) };
        }
        public static object Box_EvoBonusEffectData(EvoBonusEffectData[] x)
        {
            return x.Select ( y => Box_EvoBonusEffectData (y)).ToArray ();
        }
        /// <summary>
        /// Slot 0 is the group id and slot 1 is the bonus effects. The id type is the same
        /// EvoBonusEffectGroupId that requirement groups carry in their second slot.
        /// </summary>
        public static void Unbox(out EvoBonusEffectGroupData x, IDecoded o)
        {
            x = new EvoBonusEffectGroupData ();
            var a = o.UnboxArray ();
            Unbox_EvoBonusEffectGroupId (out x.groupId, a [0]);
            Unbox_EvoBonusEffectData (out x.bonusEffects, a [1]);
        }
        /// <summary>
        /// Decodes a list of bonus-effect groups, each a [groupId, bonusEffects] pair.
        /// </summary>
        public static void Unbox(out EvoBonusEffectGroupData[] x, IDecoded o)
        {
            var a = o.UnboxArray ();
            x = new EvoBonusEffectGroupData[a.Length];
            for (int I = 0; I < a.Length; I++) {
Unbox_EvoBonusEffectGroupData(out x[I], a[I]);
            }
        }
        public static void Unbox_EvoBonusEffectGroupData(out EvoBonusEffectGroupData x, IDecoded o)
        {
            x = new EvoBonusEffectGroupData ();
            var a = o.UnboxArray ();
            Unbox_EvoBonusEffectGroupId (out x.groupId, a [0]);
            Unbox_EvoBonusEffectData (out x.bonusEffects, a [1]);
        }
        public static void Unbox_EvoBonusEffectGroupData(out EvoBonusEffectGroupData[] x, IDecoded o)
        {
            var a = o.UnboxArray ();
            x = new EvoBonusEffectGroupData[a.Length];
            for (int I = 0; I < a.Length; I++) {
Unbox_EvoBonusEffectGroupData(out x[I], a[I]);
            }
        }
        /// <summary>
        /// Boxes the id and then the effects through their own encoders, in the same order as
        /// Unbox.
        /// </summary>
        public static object Box(EvoBonusEffectGroupData x)
        {
            return new object[] { Box_EvoBonusEffectGroupId (x.groupId), Box_EvoBonusEffectData (x.bonusEffects) };
        }
        public static object Box(EvoBonusEffectGroupData[] x)
        {
            return x.Select ( y => Box_EvoBonusEffectGroupData (y)).ToArray ();
        }
        public static object Box_EvoBonusEffectGroupData(EvoBonusEffectGroupData x)
        {
            return new object[] { Box_EvoBonusEffectGroupId (x.groupId), Box_EvoBonusEffectData (x.bonusEffects) };
        }
        public static object Box_EvoBonusEffectGroupData(EvoBonusEffectGroupData[] x)
        {
            return x.Select ( y => Box_EvoBonusEffectGroupData (y)).ToArray ();
        }
        /// <summary>
        /// This is a one-slot wrapper: only a[0] is read, into groupData. The payload is therefore
        /// an array whose single element is the group data.
        /// </summary>
        public static void Unbox(out EvoBonusEffectGroupTable x, IDecoded o)
        {
            x = new EvoBonusEffectGroupTable ();
            var a = o.UnboxArray ();
            Unbox_EvoBonusEffectGroupData (out x.groupData, a [0]);
        }
        /// <summary>
        /// Decodes a list of wrapper tables. Each element is a one-slot array.
        /// </summary>
        public static void Unbox(out EvoBonusEffectGroupTable[] x, IDecoded o)
        {
            var a = o.UnboxArray ();
            x = new EvoBonusEffectGroupTable[a.Length];
            for (int I = 0; I < a.Length; I++) {
Unbox_EvoBonusEffectGroupTable(out x[I], a[I]);
            }
        }
        public static void Unbox_EvoBonusEffectGroupTable(out EvoBonusEffectGroupTable x, IDecoded o)
        {
            x = new EvoBonusEffectGroupTable ();
            var a = o.UnboxArray ();
            Unbox_EvoBonusEffectGroupData (out x.groupData, a [0]);
        }
        public static void Unbox_EvoBonusEffectGroupTable(out EvoBonusEffectGroupTable[] x, IDecoded o)
        {
            var a = o.UnboxArray ();
            x = new EvoBonusEffectGroupTable[a.Length];
            for (int I = 0; I < a.Length; I++) {
Unbox_EvoBonusEffectGroupTable(out x[I], a[I]);
            }
        }
        /// <summary>
        /// Even with a single field, the result is wrapped in a one-element object[], so its shape
        /// matches what Unbox expects.
        /// </summary>
        public static object Box(EvoBonusEffectGroupTable x)
        {
            return new object[] { Box_EvoBonusEffectGroupData (x.groupData) };
        }
        public static object Box(EvoBonusEffectGroupTable[] x)
        {
            return x.Select ( y => Box_EvoBonusEffectGroupTable (y)).ToArray ();
        }
        public static object Box_EvoBonusEffectGroupTable(EvoBonusEffectGroupTable x)
        {
            return new object[] { Box_EvoBonusEffectGroupData (x.groupData) };
        }
        public static object Box_EvoBonusEffectGroupTable(EvoBonusEffectGroupTable[] x)
        {
            return x.Select ( y => Box_EvoBonusEffectGroupTable (y)).ToArray ();
        }
        /// <summary>
        /// Slot 0 is an unsigned count decoded into equippingNum, and slot 1 is an EffectId. For
        /// example, [3, effect] sets equippingNum to 3.
        /// </summary>
        public static void Unbox(out EvoEquipmentEffectData x, IDecoded o)
        {
            x = new EvoEquipmentEffectData ();
            var a = o.UnboxArray ();
            Unbox_uint (out x.equippingNum, a [0]);
            Unbox_EffectId (out x.effectId, a [1]);
        }
        /// <summary>
        /// Decodes a list of equipment-effect rows through the type-named single decoder, one
        /// [count, effectId] pair per element.
        /// </summary>
        public static void Unbox(out EvoEquipmentEffectData[] x, IDecoded o)
        {
            var a = o.UnboxArray ();
            x = new EvoEquipmentEffectData[a.Length];
            for (int I = 0; I < a.Length; I++) {
                Unbox_EvoEquipmentEffectData (out x [I], a [I]);
            }
        }
        /// <summary>
        /// Has the same body as the Unbox overload above: it reads slot 0 as the count and slot 1
        /// as the effect id.
        /// </summary>
        public static void Unbox_EvoEquipmentEffectData(out EvoEquipmentEffectData x, IDecoded o)
        {
            x = new EvoEquipmentEffectData ();
            var a = o.UnboxArray ();
            Unbox_uint (out x.equippingNum, a [0]);
            Unbox_EffectId (out x.effectId, a [1]);
        }
    }
}
