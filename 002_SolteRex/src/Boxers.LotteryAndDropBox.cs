/*
 * Converts battle UI widgets, battle UI data, lottery entries, groups and group sets, magic-effect
 * exclusion data and groups, and treasure-box drop records between typed objects and positional
 * object arrays. Each unbox method calls UnboxArray on an IDecoded and fills one field per fixed
 * index through a per-type helper such as Unbox_uint or Unbox_short, and the matching box method
 * emits an object[] in that same index order. Array overloads convert element by element, and
 * nested records call each other's helpers, so a DropTreasureBoxHeader unboxes DropTreasureBox
 * entries, which unbox a LotteryGroupSet, which unboxes LotteryGroup entries holding
 * LotteryDataRaw. The methods are static and hold no shared state.
 */
namespace SolteRex
{
    public static partial class Boxers
    {
        /// <summary>
        /// Reads an eleven-slot positional array into a fresh BattleUIWidget, with slot 0 as id
        /// through slot 10 as args. Entries past index 10 are ignored, and an array with fewer than
        /// eleven entries makes the indexing fail. The slot order must stay identical to Box and
        /// Box_BattleUIWidget, or a boxed widget will not read back into the same fields.
        /// </summary>
        public static void Unbox_BattleUIWidget(out BattleUIWidget x, IDecoded o)
        {
            x = new BattleUIWidget();
            // The decoded value is taken as an array once, and every field read below indexes into
            // this one array.
            var a = o.UnboxArray();
            Unbox_BattleUIWidgetId(out x.id, a[0]);
            Unbox_e_BattleUIWidgetType(out x.widgetType, a[1]);
            Unbox_e_BattleUIAnchorType(out x.anchorType, a[2]);
            // The pivot is decoded with the same anchor-type helper as slot 2, so both slots carry
            // values of one enum type.
            Unbox_e_BattleUIAnchorType(out x.pivotType, a[3]);
            // The parent reference uses the widget-id helper, so it is stored in the same form as
            // the widget's own id in slot 0.
            Unbox_BattleUIWidgetId(out x.parentId, a[4]);
            Unbox_t_Vector3(out x.position, a[5]);
            Unbox_float(out x.rotationZ, a[6]);
            Unbox_t_Vector3(out x.size, a[7]);
            // Which Unbox_BattleUIWidgetTextureId overload runs, single or array, depends on the
            // declared type of textures; the same holds for colors in the next slot.
            Unbox_BattleUIWidgetTextureId(out x.textures, a[8]);
            Unbox_BattleUIWidgetColor(out x.colors, a[9]);
            Unbox_string(out x.args, a[10]);
        }

        /// <summary>
        /// Builds a result array of the decoded length and unboxes element i from entry i. An empty
        /// decoded array gives an empty result, and three entries give a BattleUIWidget[3].
        /// </summary>
        public static void Unbox_BattleUIWidget(out BattleUIWidget[] x, IDecoded o)
        {
            var a = o.UnboxArray();
            x = new BattleUIWidget[a.Length];
            for (int i = 0; i < a.Length; ++i) { Unbox_BattleUIWidget(out x[i], a[i]); }
        }

        /// <summary>
        /// Produces the eleven-slot layout read by Unbox_BattleUIWidget, with id first and args
        /// last. Box_BattleUIWidget builds the same array, so any change to the slot order must be
        /// made in both methods and in the unboxer.
        /// </summary>
        public static object Box(BattleUIWidget x)
        {
            return new object[]
                {
                    Box_BattleUIWidgetId(x.id),
                    Box_e_BattleUIWidgetType(x.widgetType),
                    Box_e_BattleUIAnchorType(x.anchorType),
                    Box_e_BattleUIAnchorType(x.pivotType),
                    Box_BattleUIWidgetId(x.parentId),
                    Box_t_Vector3(x.position),
                    Box_float(x.rotationZ),
                    Box_t_Vector3(x.size),
                    Box_BattleUIWidgetTextureId(x.textures),
                    Box_BattleUIWidgetColor(x.colors),
                    Box_string(x.args)
                };
        }

        /// <summary>
        /// Maps each widget through Box_BattleUIWidget and returns the results as an array, keeping
        /// the input order. A null input array makes Enumerable.Select throw ArgumentNullException.
        /// </summary>
        public static object Box(BattleUIWidget[] x)
        {
            return System.Linq.Enumerable.ToArray(System.Linq.Enumerable.Select(x, y => Box_BattleUIWidget(y))); }

        /// <summary>
        /// Has the same body as Box(BattleUIWidget). The array overloads call this name, so it is
        /// the copy the element-wise conversions depend on.
        /// </summary>
        public static object Box_BattleUIWidget(BattleUIWidget x)
        {
            return new object[]
                {
                    Box_BattleUIWidgetId(x.id),
                    Box_e_BattleUIWidgetType(x.widgetType),
                    Box_e_BattleUIAnchorType(x.anchorType),
                    Box_e_BattleUIAnchorType(x.pivotType),
                    Box_BattleUIWidgetId(x.parentId),
                    Box_t_Vector3(x.position),
                    Box_float(x.rotationZ),
                    Box_t_Vector3(x.size),
                    Box_BattleUIWidgetTextureId(x.textures),
                    Box_BattleUIWidgetColor(x.colors),
                    Box_string(x.args)
                };
        }

        /// <summary>
        /// Returns a boxed element array that keeps the input order, one eleven-slot array per
        /// widget.
        /// </summary>
        public static object Box_BattleUIWidget(BattleUIWidget[] x)
        {
            return System.Linq.Enumerable.ToArray(System.Linq.Enumerable.Select(x, y => Box_BattleUIWidget(y))); }

        /// <summary>
        /// Reads a two-slot array: slot 0 is the widget set data and slot 1 is the widget data.
        /// Unbox_BattleUIData repeats this body, so any change to the layout must be made in both.
        /// </summary>
        public static void Unbox(out BattleUIData x, IDecoded o)
        {
            x = new BattleUIData();
            var a = o.UnboxArray();
            Unbox_BattleUIWidgetSet(out x.widgetSetData, a[0]);
            // The decoded entry is handed on whole to the Unbox_BattleUIWidget overload that
            // matches widgetData's declared type.
            Unbox_BattleUIWidget(out x.widgetData, a[1]);
        }

        /// <summary>
        /// Each element goes through Unbox_BattleUIData rather than this Unbox overload, and the
        /// two give identical results because their bodies match.
        /// </summary>
        public static void Unbox(out BattleUIData[] x, IDecoded o)
        {
            var a = o.UnboxArray();
            x = new BattleUIData[a.Length];
            for (int i = 0; i < a.Length; ++i) { Unbox_BattleUIData(out x[i], a[i]); }
        }

        /// <summary>
        /// Uses the two-slot layout described above and is the variant that the array overloads
        /// call for each element.
        /// </summary>
        public static void Unbox_BattleUIData(out BattleUIData x, IDecoded o)
        {
            x = new BattleUIData();
            var a = o.UnboxArray();
            Unbox_BattleUIWidgetSet(out x.widgetSetData, a[0]);
            Unbox_BattleUIWidget(out x.widgetData, a[1]);
        }

        /// <summary>
        /// Sizes the output from the decoded array, so n entries give a BattleUIData[n] in the same
        /// order.
        /// </summary>
        public static void Unbox_BattleUIData(out BattleUIData[] x, IDecoded o)
        {
            var a = o.UnboxArray();
            x = new BattleUIData[a.Length];
            for (int i = 0; i < a.Length; ++i) { Unbox_BattleUIData(out x[i], a[i]); }
        }

        /// <summary>
        /// Emits widget set data at index 0 and widget data at index 1, the order both unboxers
        /// expect.
        /// </summary>
        public static object Box(BattleUIData x)
        {
            return new object[]
                {
                    Box_BattleUIWidgetSet(x.widgetSetData),
                    Box_BattleUIWidget(x.widgetData)
                };
        }

        /// <summary>
        /// Boxes each element through Box_BattleUIData, so every result entry is a two-slot array.
        /// </summary>
        public static object Box(BattleUIData[] x)
        {
            return System.Linq.Enumerable.ToArray(System.Linq.Enumerable.Select(x, y => Box_BattleUIData(y))); }

        /// <summary>
        /// Has the same body as Box(BattleUIData) and is the variant used by the array overloads.
        /// </summary>
        public static object Box_BattleUIData(BattleUIData x)
        {
            return new object[]
                {
                    Box_BattleUIWidgetSet(x.widgetSetData),
                    Box_BattleUIWidget(x.widgetData)
                };
        }

        /// <summary>
        /// Same element-wise mapping as Box(BattleUIData[]).
        /// </summary>
        public static object Box_BattleUIData(BattleUIData[] x)
        {
            return System.Linq.Enumerable.ToArray(System.Linq.Enumerable.Select(x, y => Box_BattleUIData(y))); }

        /// <summary>
        /// Reads a five-slot lottery entry: reward category, count, item source id, value, then
        /// icon type. Unbox_LotteryDataRaw repeats this layout and the array overloads call that
        /// copy.
        /// </summary>
        public static void Unbox(out LotteryDataRaw x, IDecoded o)
        {
            x = new LotteryDataRaw();
            var a = o.UnboxArray();
            Unbox_e_CommodityCategory(out x.lotteryRewardCategory, a[0]);
            // Slots 1, 2 and 3 all decode as uint, so only their position tells lotteryNum,
            // lotteryItemSrcId and lotteryValue apart. Swapping slots in the boxer would still
            // decode without error and silently mix the values.
            Unbox_uint(out x.lotteryNum, a[1]);
            Unbox_uint(out x.lotteryItemSrcId, a[2]);
            Unbox_uint(out x.lotteryValue, a[3]);
            Unbox_CommodityIconType(out x.iconType, a[4]);
        }

        /// <summary>
        /// Unboxes entry i into element i through Unbox_LotteryDataRaw, so an empty decoded array
        /// gives an empty result.
        /// </summary>
        public static void Unbox(out LotteryDataRaw[] x, IDecoded o)
        {
            var a = o.UnboxArray();
            x = new LotteryDataRaw[a.Length];
            for (int i = 0; i < a.Length; ++i) { Unbox_LotteryDataRaw(out x[i], a[i]); }
        }

        /// <summary>
        /// Same five-slot layout as Unbox(out LotteryDataRaw); LotteryGroup also calls this name
        /// for its slot 1.
        /// </summary>
        public static void Unbox_LotteryDataRaw(out LotteryDataRaw x, IDecoded o)
        {
            x = new LotteryDataRaw();
            var a = o.UnboxArray();
            Unbox_e_CommodityCategory(out x.lotteryRewardCategory, a[0]);
            Unbox_uint(out x.lotteryNum, a[1]);
            Unbox_uint(out x.lotteryItemSrcId, a[2]);
            Unbox_uint(out x.lotteryValue, a[3]);
            Unbox_CommodityIconType(out x.iconType, a[4]);
        }

        /// <summary>
        /// Builds the result array from the decoded length and converts elements in order.
        /// </summary>
        public static void Unbox_LotteryDataRaw(out LotteryDataRaw[] x, IDecoded o)
        {
            var a = o.UnboxArray();
            x = new LotteryDataRaw[a.Length];
            for (int i = 0; i < a.Length; ++i) { Unbox_LotteryDataRaw(out x[i], a[i]); }
        }

        /// <summary>
        /// Writes the three uint fields in the order count, source id, value, which must match the
        /// reads at indexes 1 to 3.
        /// </summary>
        public static object Box(LotteryDataRaw x)
        {
            return new object[]
                {
                    Box_e_CommodityCategory(x.lotteryRewardCategory),
                    Box_uint(x.lotteryNum),
                    Box_uint(x.lotteryItemSrcId),
                    Box_uint(x.lotteryValue),
                    Box_CommodityIconType(x.iconType)
                };
        }

        /// <summary>
        /// Maps each entry through Box_LotteryDataRaw and keeps the input order.
        /// </summary>
        public static object Box(LotteryDataRaw[] x)
        {
            return System.Linq.Enumerable.ToArray(System.Linq.Enumerable.Select(x, y => Box_LotteryDataRaw(y))); }

        /// <summary>
        /// Has the same body as Box(LotteryDataRaw) and is also used when a LotteryGroup is boxed.
        /// </summary>
        public static object Box_LotteryDataRaw(LotteryDataRaw x)
        {
            return new object[]
                {
                    Box_e_CommodityCategory(x.lotteryRewardCategory),
                    Box_uint(x.lotteryNum),
                    Box_uint(x.lotteryItemSrcId),
                    Box_uint(x.lotteryValue),
                    Box_CommodityIconType(x.iconType)
                };
        }

        /// <summary>
        /// Element-wise boxing with the same five-slot layout per entry.
        /// </summary>
        public static object Box_LotteryDataRaw(LotteryDataRaw[] x)
        {
            return System.Linq.Enumerable.ToArray(System.Linq.Enumerable.Select(x, y => Box_LotteryDataRaw(y))); }

        /// <summary>
        /// Reads a three-slot group: group id, then the nested lottery data, then probabilityValue
        /// as a uint.
        /// </summary>
        public static void Unbox(out LotteryGroup x, IDecoded o)
        {
            x = new LotteryGroup();
            var a = o.UnboxArray();
            Unbox_LotteryGroupId(out x.groupId, a[0]);
            // Slot 1 is itself decoded as a positional record, so a boxed group nests the
            // lottery-data output inside its own array.
            Unbox_LotteryDataRaw(out x.lotteryData, a[1]);
            Unbox_uint(out x.probabilityValue, a[2]);
        }

        /// <summary>
        /// Converts each decoded entry through Unbox_LotteryGroup; LotteryGroupSet and
        /// DropTreasureBoxHeader both read their group lists through this path.
        /// </summary>
        public static void Unbox(out LotteryGroup[] x, IDecoded o)
        {
            var a = o.UnboxArray();
            x = new LotteryGroup[a.Length];
            for (int i = 0; i < a.Length; ++i) { Unbox_LotteryGroup(out x[i], a[i]); }
        }

        /// <summary>
        /// Same three-slot layout as Unbox(out LotteryGroup) and is the variant the array overloads
        /// call.
        /// </summary>
        public static void Unbox_LotteryGroup(out LotteryGroup x, IDecoded o)
        {
            x = new LotteryGroup();
            var a = o.UnboxArray();
            Unbox_LotteryGroupId(out x.groupId, a[0]);
            Unbox_LotteryDataRaw(out x.lotteryData, a[1]);
            Unbox_uint(out x.probabilityValue, a[2]);
        }

        /// <summary>
        /// For example, a decoded array of three entries yields a LotteryGroup[3] whose element i
        /// comes from entry i.
        /// </summary>
        public static void Unbox_LotteryGroup(out LotteryGroup[] x, IDecoded o)
        {
            var a = o.UnboxArray();
            x = new LotteryGroup[a.Length];
            for (int i = 0; i < a.Length; ++i) { Unbox_LotteryGroup(out x[i], a[i]); }
        }

        /// <summary>
        /// Emits group id, boxed lottery data and probability, matching the read order 0, 1, 2.
        /// </summary>
        public static object Box(LotteryGroup x)
        {
            return new object[]
                {
                    Box_LotteryGroupId(x.groupId),
                    Box_LotteryDataRaw(x.lotteryData),
                    Box_uint(x.probabilityValue)
                };
        }

        /// <summary>
        /// Boxes each group through Box_LotteryGroup, keeping the input order.
        /// </summary>
        public static object Box(LotteryGroup[] x)
        {
            return System.Linq.Enumerable.ToArray(System.Linq.Enumerable.Select(x, y => Box_LotteryGroup(y))); }

        /// <summary>
        /// Has the same body as Box(LotteryGroup); the array overloads and Box_LotteryGroupSet
        /// depend on this name.
        /// </summary>
        public static object Box_LotteryGroup(LotteryGroup x)
        {
            return new object[]
                {
                    Box_LotteryGroupId(x.groupId),
                    Box_LotteryDataRaw(x.lotteryData),
                    Box_uint(x.probabilityValue)
                };
        }

        /// <summary>
        /// Used for group lists inside LotteryGroupSet and DropTreasureBoxHeader.
        /// </summary>
        public static object Box_LotteryGroup(LotteryGroup[] x)
        {
            return System.Linq.Enumerable.ToArray(System.Linq.Enumerable.Select(x, y => Box_LotteryGroup(y))); }

        /// <summary>
        /// Reads a three-slot set: set id, the character level limit, then a list of lottery
        /// groups.
        /// </summary>
        public static void Unbox(out LotteryGroupSet x, IDecoded o)
        {
            x = new LotteryGroupSet();
            var a = o.UnboxArray();
            Unbox_LotteryGroupSetId(out x.groupSetId, a[0]);
            Unbox_CharacterLevel(out x.characterLevelLimitValue, a[1]);
            // The group list is unboxed through whichever Unbox_LotteryGroup overload matches
            // lotteryGroups' declared type, so slot 2 nests full group records.
            Unbox_LotteryGroup(out x.lotteryGroups, a[2]);
        }

        /// <summary>
        /// Converts element-wise through Unbox_LotteryGroupSet and keeps the input order.
        /// </summary>
        public static void Unbox(out LotteryGroupSet[] x, IDecoded o)
        {
            var a = o.UnboxArray();
            x = new LotteryGroupSet[a.Length];
            for (int i = 0; i < a.Length; ++i) { Unbox_LotteryGroupSet(out x[i], a[i]); }
        }

        /// <summary>
        /// Same layout as Unbox(out LotteryGroupSet); DropTreasureBox reads its slot 6 through this
        /// name.
        /// </summary>
        public static void Unbox_LotteryGroupSet(out LotteryGroupSet x, IDecoded o)
        {
            x = new LotteryGroupSet();
            var a = o.UnboxArray();
            Unbox_LotteryGroupSetId(out x.groupSetId, a[0]);
            Unbox_CharacterLevel(out x.characterLevelLimitValue, a[1]);
            Unbox_LotteryGroup(out x.lotteryGroups, a[2]);
        }

        /// <summary>
        /// Sizes the result from the decoded array and fills it in order.
        /// </summary>
        public static void Unbox_LotteryGroupSet(out LotteryGroupSet[] x, IDecoded o)
        {
            var a = o.UnboxArray();
            x = new LotteryGroupSet[a.Length];
            for (int i = 0; i < a.Length; ++i) { Unbox_LotteryGroupSet(out x[i], a[i]); }
        }

        /// <summary>
        /// Emits set id, level limit and groups in the order the unboxers read them.
        /// </summary>
        public static object Box(LotteryGroupSet x)
        {
            return new object[]
                {
                    Box_LotteryGroupSetId(x.groupSetId),
                    Box_CharacterLevel(x.characterLevelLimitValue),
                    Box_LotteryGroup(x.lotteryGroups)
                };
        }

        /// <summary>
        /// Maps each set through Box_LotteryGroupSet.
        /// </summary>
        public static object Box(LotteryGroupSet[] x)
        {
            return System.Linq.Enumerable.ToArray(System.Linq.Enumerable.Select(x, y => Box_LotteryGroupSet(y))); }

        /// <summary>
        /// Has the same body as Box(LotteryGroupSet) and is the variant used when a DropTreasureBox
        /// is boxed.
        /// </summary>
        public static object Box_LotteryGroupSet(LotteryGroupSet x)
        {
            return new object[]
                {
                    Box_LotteryGroupSetId(x.groupSetId),
                    Box_CharacterLevel(x.characterLevelLimitValue),
                    Box_LotteryGroup(x.lotteryGroups)
                };
        }

        /// <summary>
        /// Element-wise boxing of group sets, input order kept.
        /// </summary>
        public static object Box_LotteryGroupSet(LotteryGroupSet[] x)
        {
            return System.Linq.Enumerable.ToArray(System.Linq.Enumerable.Select(x, y => Box_LotteryGroupSet(y))); }

        /// <summary>
        /// Reads a two-slot record: the exclusion type at index 0 and the excluded id at index 1.
        /// </summary>
        public static void Unbox(out ExceptMagicEffectData x, IDecoded o)
        {
            x = new ExceptMagicEffectData();
            var a = o.UnboxArray();
            Unbox_ExceptMagicEffectType(out x.type, a[0]);
            Unbox_ExceptMagicEffectId(out x.exceptId, a[1]);
        }

        /// <summary>
        /// Converts each entry through Unbox_ExceptMagicEffectData.
        /// </summary>
        public static void Unbox(out ExceptMagicEffectData[] x, IDecoded o)
        {
            var a = o.UnboxArray();
            x = new ExceptMagicEffectData[a.Length];
            for (int i = 0; i < a.Length; ++i) { Unbox_ExceptMagicEffectData(out x[i], a[i]); }
        }

        /// <summary>
        /// Same two-slot layout; ExceptMagicEffectGroup uses this name for its slot 1.
        /// </summary>
        public static void Unbox_ExceptMagicEffectData(out ExceptMagicEffectData x, IDecoded o)
        {
            x = new ExceptMagicEffectData();
            var a = o.UnboxArray();
            Unbox_ExceptMagicEffectType(out x.type, a[0]);
            Unbox_ExceptMagicEffectId(out x.exceptId, a[1]);
        }

        /// <summary>
        /// Element count equals the decoded array length, zero included.
        /// </summary>
        public static void Unbox_ExceptMagicEffectData(out ExceptMagicEffectData[] x, IDecoded o)
        {
            var a = o.UnboxArray();
            x = new ExceptMagicEffectData[a.Length];
            for (int i = 0; i < a.Length; ++i) { Unbox_ExceptMagicEffectData(out x[i], a[i]); }
        }

        /// <summary>
        /// Writes type then id, matching the read order.
        /// </summary>
        public static object Box(ExceptMagicEffectData x)
        {
            return new object[]
                {
                    Box_ExceptMagicEffectType(x.type),
                    Box_ExceptMagicEffectId(x.exceptId)
                };
        }

        /// <summary>
        /// Maps each entry through Box_ExceptMagicEffectData.
        /// </summary>
        public static object Box(ExceptMagicEffectData[] x)
        {
            return System.Linq.Enumerable.ToArray(System.Linq.Enumerable.Select(x, y => Box_ExceptMagicEffectData(y))); }

        /// <summary>
        /// Same body as Box(ExceptMagicEffectData), called by the array overloads and by the group
        /// boxer.
        /// </summary>
        public static object Box_ExceptMagicEffectData(ExceptMagicEffectData x)
        {
            return new object[]
                {
                    Box_ExceptMagicEffectType(x.type),
                    Box_ExceptMagicEffectId(x.exceptId)
                };
        }

        /// <summary>
        /// Element-wise boxing that keeps the input order.
        /// </summary>
        public static object Box_ExceptMagicEffectData(ExceptMagicEffectData[] x)
        {
            return System.Linq.Enumerable.ToArray(System.Linq.Enumerable.Select(x, y => Box_ExceptMagicEffectData(y))); }

        /// <summary>
        /// Reads a two-slot group: the group id, then the nested exclusion data.
        /// </summary>
        public static void Unbox(out ExceptMagicEffectGroup x, IDecoded o)
        {
            x = new ExceptMagicEffectGroup();
            var a = o.UnboxArray();
            Unbox_ExceptMagicEffectGroupId(out x.groupId, a[0]);
            // The exclusion data is handed on whole to the Unbox_ExceptMagicEffectData overload
            // that matches exceptData's declared type.
            Unbox_ExceptMagicEffectData(out x.exceptData, a[1]);
        }

        /// <summary>
        /// Converts each entry through Unbox_ExceptMagicEffectGroup.
        /// </summary>
        public static void Unbox(out ExceptMagicEffectGroup[] x, IDecoded o)
        {
            var a = o.UnboxArray();
            x = new ExceptMagicEffectGroup[a.Length];
            for (int i = 0; i < a.Length; ++i) { Unbox_ExceptMagicEffectGroup(out x[i], a[i]); }
        }

        /// <summary>
        /// Same layout as Unbox(out ExceptMagicEffectGroup); DropTreasureBoxHeader reads its slot 2
        /// through this name.
        /// </summary>
        public static void Unbox_ExceptMagicEffectGroup(out ExceptMagicEffectGroup x, IDecoded o)
        {
            x = new ExceptMagicEffectGroup();
            var a = o.UnboxArray();
            Unbox_ExceptMagicEffectGroupId(out x.groupId, a[0]);
            Unbox_ExceptMagicEffectData(out x.exceptData, a[1]);
        }

        /// <summary>
        /// Output length follows the decoded array length.
        /// </summary>
        public static void Unbox_ExceptMagicEffectGroup(out ExceptMagicEffectGroup[] x, IDecoded o)
        {
            var a = o.UnboxArray();
            x = new ExceptMagicEffectGroup[a.Length];
            for (int i = 0; i < a.Length; ++i) { Unbox_ExceptMagicEffectGroup(out x[i], a[i]); }
        }

        /// <summary>
        /// Emits group id then exclusion data.
        /// </summary>
        public static object Box(ExceptMagicEffectGroup x)
        {
            return new object[]
                {
                    Box_ExceptMagicEffectGroupId(x.groupId),
                    Box_ExceptMagicEffectData(x.exceptData)
                };
        }

        /// <summary>
        /// Maps each group through Box_ExceptMagicEffectGroup.
        /// </summary>
        public static object Box(ExceptMagicEffectGroup[] x)
        {
            return System.Linq.Enumerable.ToArray(System.Linq.Enumerable.Select(x, y => Box_ExceptMagicEffectGroup(y))); }

        /// <summary>
        /// Same body as Box(ExceptMagicEffectGroup).
        /// </summary>
        public static object Box_ExceptMagicEffectGroup(ExceptMagicEffectGroup x)
        {
            return new object[]
                {
                    Box_ExceptMagicEffectGroupId(x.groupId),
                    Box_ExceptMagicEffectData(x.exceptData)
                };
        }

        /// <summary>
        /// Element-wise boxing used for the header's exclusion groups.
        /// </summary>
        public static object Box_ExceptMagicEffectGroup(ExceptMagicEffectGroup[] x)
        {
            return System.Linq.Enumerable.ToArray(System.Linq.Enumerable.Select(x, y => Box_ExceptMagicEffectGroup(y))); }

        /// <summary>
        /// Reads a sixteen-slot treasure-box record, slots 0 to 15 from box id to selling price.
        /// The slot order must match Box(DropTreasureBox) and Box_DropTreasureBox exactly, and
        /// Unbox_DropTreasureBox repeats these reads.
        /// </summary>
        public static void Unbox(out DropTreasureBox x, IDecoded o)
        {
            x = new DropTreasureBox();
            var a = o.UnboxArray();
            Unbox_TreasureBoxId(out x.m_TreasureBoxId, a[0]);
            Unbox_TreasureBoxGroupId(out x.m_TreasureBoxGroupId, a[1]);
            Unbox_ExceptMagicEffectGroupId(out x.m_ExceptMagicEffectGroupId, a[2]);
            Unbox_TreasureBoxCategoryID(out x.m_CategoryID, a[3]);
            Unbox_short(out x.m_BoxLevel, a[4]);
            Unbox_bool(out x.m_MagicLotteryFlag, a[5]);
            // Slot 6 holds a complete nested LotteryGroupSet, which in turn nests its groups and
            // their lottery data.
            Unbox_LotteryGroupSet(out x.m_LotteryGroupSet, a[6]);
            // The lower and upper drop levels are stored exactly as decoded; nothing here checks
            // that lower does not exceed upper.
            Unbox_short(out x.m_DropLevelLower, a[7]);
            Unbox_short(out x.m_DropLevelUpper, a[8]);
            Unbox_int(out x.m_CorrectValue, a[9]);
            Unbox_uint(out x.m_MagicProbabilities, a[10]);
            // The magic level range is read as two ushort values, so each holds 0 to 65535, and
            // their order is not checked here.
            Unbox_ushort(out x.m_MagicLevelFrom, a[11]);
            Unbox_ushort(out x.m_MagicLevelTo, a[12]);
            // The availability begin and end are stored as raw long values with no conversion or
            // range check in this method.
            Unbox_long(out x.m_AvailableDateBegin, a[13]);
            Unbox_long(out x.m_AvailableDateEnd, a[14]);
            Unbox_uint(out x.m_SellingPrice, a[15]);
        }

        /// <summary>
        /// Converts each entry through Unbox_DropTreasureBox, keeping the input order.
        /// </summary>
        public static void Unbox(out DropTreasureBox[] x, IDecoded o)
        {
            var a = o.UnboxArray();
            x = new DropTreasureBox[a.Length];
            for (int i = 0; i < a.Length; ++i) { Unbox_DropTreasureBox(out x[i], a[i]); }
        }

        /// <summary>
        /// Same sixteen-slot layout as Unbox(out DropTreasureBox); the header unboxer reaches the
        /// box list through this name.
        /// </summary>
        public static void Unbox_DropTreasureBox(out DropTreasureBox x, IDecoded o)
        {
            x = new DropTreasureBox();
            var a = o.UnboxArray();
            Unbox_TreasureBoxId(out x.m_TreasureBoxId, a[0]);
            Unbox_TreasureBoxGroupId(out x.m_TreasureBoxGroupId, a[1]);
            Unbox_ExceptMagicEffectGroupId(out x.m_ExceptMagicEffectGroupId, a[2]);
            Unbox_TreasureBoxCategoryID(out x.m_CategoryID, a[3]);
            Unbox_short(out x.m_BoxLevel, a[4]);
            Unbox_bool(out x.m_MagicLotteryFlag, a[5]);
            Unbox_LotteryGroupSet(out x.m_LotteryGroupSet, a[6]);
            Unbox_short(out x.m_DropLevelLower, a[7]);
            Unbox_short(out x.m_DropLevelUpper, a[8]);
            Unbox_int(out x.m_CorrectValue, a[9]);
            Unbox_uint(out x.m_MagicProbabilities, a[10]);
            Unbox_ushort(out x.m_MagicLevelFrom, a[11]);
            Unbox_ushort(out x.m_MagicLevelTo, a[12]);
            Unbox_long(out x.m_AvailableDateBegin, a[13]);
            Unbox_long(out x.m_AvailableDateEnd, a[14]);
            Unbox_uint(out x.m_SellingPrice, a[15]);
        }

        /// <summary>
        /// A decoded array of n entries produces a DropTreasureBox[n].
        /// </summary>
        public static void Unbox_DropTreasureBox(out DropTreasureBox[] x, IDecoded o)
        {
            var a = o.UnboxArray();
            x = new DropTreasureBox[a.Length];
            for (int i = 0; i < a.Length; ++i) { Unbox_DropTreasureBox(out x[i], a[i]); }
        }

        /// <summary>
        /// Writes all sixteen fields in index order, with the nested lottery group set at position
        /// 6, matching the unboxers.
        /// </summary>
        public static object Box(DropTreasureBox x)
        {
            return new object[]
                {
                    Box_TreasureBoxId(x.m_TreasureBoxId),
                    Box_TreasureBoxGroupId(x.m_TreasureBoxGroupId),
                    Box_ExceptMagicEffectGroupId(x.m_ExceptMagicEffectGroupId),
                    Box_TreasureBoxCategoryID(x.m_CategoryID),
                    Box_short(x.m_BoxLevel),
                    Box_bool(x.m_MagicLotteryFlag),
                    Box_LotteryGroupSet(x.m_LotteryGroupSet),
                    Box_short(x.m_DropLevelLower),
                    Box_short(x.m_DropLevelUpper),
                    Box_int(x.m_CorrectValue),
                    Box_uint(x.m_MagicProbabilities),
                    Box_ushort(x.m_MagicLevelFrom),
                    Box_ushort(x.m_MagicLevelTo),
                    Box_long(x.m_AvailableDateBegin),
                    Box_long(x.m_AvailableDateEnd),
                    Box_uint(x.m_SellingPrice)
                };
        }

        /// <summary>
        /// Maps each box through Box_DropTreasureBox.
        /// </summary>
        public static object Box(DropTreasureBox[] x)
        {
            return System.Linq.Enumerable.ToArray(System.Linq.Enumerable.Select(x, y => Box_DropTreasureBox(y))); }

        /// <summary>
        /// Same body as Box(DropTreasureBox) and is the variant called by the array overloads and
        /// the header boxer.
        /// </summary>
        public static object Box_DropTreasureBox(DropTreasureBox x)
        {
            return new object[]
                {
                    Box_TreasureBoxId(x.m_TreasureBoxId),
                    Box_TreasureBoxGroupId(x.m_TreasureBoxGroupId),
                    Box_ExceptMagicEffectGroupId(x.m_ExceptMagicEffectGroupId),
                    Box_TreasureBoxCategoryID(x.m_CategoryID),
                    Box_short(x.m_BoxLevel),
                    Box_bool(x.m_MagicLotteryFlag),
                    Box_LotteryGroupSet(x.m_LotteryGroupSet),
                    Box_short(x.m_DropLevelLower),
                    Box_short(x.m_DropLevelUpper),
                    Box_int(x.m_CorrectValue),
                    Box_uint(x.m_MagicProbabilities),
                    Box_ushort(x.m_MagicLevelFrom),
                    Box_ushort(x.m_MagicLevelTo),
                    Box_long(x.m_AvailableDateBegin),
                    Box_long(x.m_AvailableDateEnd),
                    Box_uint(x.m_SellingPrice)
                };
        }

        /// <summary>
        /// Element-wise boxing of treasure boxes, input order kept.
        /// </summary>
        public static object Box_DropTreasureBox(DropTreasureBox[] x)
        {
            return System.Linq.Enumerable.ToArray(System.Linq.Enumerable.Select(x, y => Box_DropTreasureBox(y))); }

        /// <summary>
        /// Reads a four-slot header: the boxes, the lottery groups, the magic-effect exclusion
        /// groups and the category settings. Each slot is converted by the Unbox_ helper for its
        /// type, so the whole drop table decodes in one call.
        /// </summary>
        public static void Unbox(out DropTreasureBoxHeader x, IDecoded o)
        {
            x = new DropTreasureBoxHeader();
            var a = o.UnboxArray();
            // Slot 0 feeds the box list through the nested DropTreasureBox unboxers described
            // above.
            Unbox_DropTreasureBox(out x.m_DropTreasureBoxes, a[0]);
            Unbox_LotteryGroup(out x.m_LotteryGroup, a[1]);
            Unbox_ExceptMagicEffectGroup(out x.m_ExceptMagicEffectGroup, a[2]);
            Unbox_TreasureBoxCategorySetting(out x.m_CategorySettings, a[3]);
        }

        /// <summary>
        /// Converts each header through Unbox_DropTreasureBoxHeader.
        /// </summary>
        public static void Unbox(out DropTreasureBoxHeader[] x, IDecoded o)
        {
            var a = o.UnboxArray();
            x = new DropTreasureBoxHeader[a.Length];
            for (int i = 0; i < a.Length; ++i) { Unbox_DropTreasureBoxHeader(out x[i], a[i]); }
        }

        /// <summary>
        /// Same four-slot layout as Unbox(out DropTreasureBoxHeader).
        /// </summary>
        public static void Unbox_DropTreasureBoxHeader(out DropTreasureBoxHeader x, IDecoded o)
        {
            x = new DropTreasureBoxHeader();
            var a = o.UnboxArray();
            Unbox_DropTreasureBox(out x.m_DropTreasureBoxes, a[0]);
            Unbox_LotteryGroup(out x.m_LotteryGroup, a[1]);
            Unbox_ExceptMagicEffectGroup(out x.m_ExceptMagicEffectGroup, a[2]);
            Unbox_TreasureBoxCategorySetting(out x.m_CategorySettings, a[3]);
        }

        /// <summary>
        /// Result length equals the decoded array length.
        /// </summary>
        public static void Unbox_DropTreasureBoxHeader(out DropTreasureBoxHeader[] x, IDecoded o)
        {
            var a = o.UnboxArray();
            x = new DropTreasureBoxHeader[a.Length];
            for (int i = 0; i < a.Length; ++i) { Unbox_DropTreasureBoxHeader(out x[i], a[i]); }
        }

        /// <summary>
        /// Emits boxes, lottery groups, exclusion groups and category settings in slot order 0 to
        /// 3.
        /// </summary>
        public static object Box(DropTreasureBoxHeader x)
        {
            return new object[]
                {
                    Box_DropTreasureBox(x.m_DropTreasureBoxes),
                    Box_LotteryGroup(x.m_LotteryGroup),
                    Box_ExceptMagicEffectGroup(x.m_ExceptMagicEffectGroup),
                    Box_TreasureBoxCategorySetting(x.m_CategorySettings)
                };
        }

        /// <summary>
        /// Maps each header through Box_DropTreasureBoxHeader.
        /// </summary>
        public static object Box(DropTreasureBoxHeader[] x)
        {
            return System.Linq.Enumerable.ToArray(System.Linq.Enumerable.Select(x, y => Box_DropTreasureBoxHeader(y))); }

        /// <summary>
        /// Same body as Box(DropTreasureBoxHeader).
        /// </summary>
        public static object Box_DropTreasureBoxHeader(DropTreasureBoxHeader x)
        {
            return new object[]
                {
                    Box_DropTreasureBox(x.m_DropTreasureBoxes),
                    Box_LotteryGroup(x.m_LotteryGroup),
                    Box_ExceptMagicEffectGroup(x.m_ExceptMagicEffectGroup),
                    Box_TreasureBoxCategorySetting(x.m_CategorySettings)
                };
        }

        /// <summary>
        /// Element-wise boxing of headers, input order kept.
        /// </summary>
        public static object Box_DropTreasureBoxHeader(DropTreasureBoxHeader[] x)
        {
            return System.Linq.Enumerable.ToArray(System.Linq.Enumerable.Select(x, y => Box_DropTreasureBoxHeader(y))); }

        /// <summary>
        /// Reads an eight-slot treasure-box record: box id, name message id, icon id, category, box
        /// level, model id, model effect id and sort order. Slots 0, 3 and 4 use the same helpers
        /// as DropTreasureBox, so those values decode the same way in both records.
        /// </summary>
        public static void Unbox(out DropTreasureBoxCli x, IDecoded o)
        {
            x = new DropTreasureBoxCli();
            var a = o.UnboxArray();
            Unbox_TreasureBoxId(out x.m_TreasureBoxId, a[0]);
            // The name is decoded as a message id rather than as text.
            Unbox_MessageDataId(out x.m_TreasureBoxNameId, a[1]);
            Unbox_uint(out x.m_IconId, a[2]);
            Unbox_TreasureBoxCategoryID(out x.m_CategoryID, a[3]);
            Unbox_short(out x.m_BoxLevel, a[4]);
            Unbox_uint(out x.m_ModelId, a[5]);
            Unbox_EffectId(out x.m_ModelEffectId, a[6]);
            Unbox_uint(out x.m_SortOrder, a[7]);
        }

        /// <summary>
        /// Converts each entry through Unbox_DropTreasureBoxCli.
        /// </summary>
        public static void Unbox(out DropTreasureBoxCli[] x, IDecoded o)
        {
            var a = o.UnboxArray();
            x = new DropTreasureBoxCli[a.Length];
            for (int i = 0; i < a.Length; ++i) { Unbox_DropTreasureBoxCli(out x[i], a[i]); }
        }

        /// <summary>
        /// Same eight-slot layout as Unbox(out DropTreasureBoxCli) and is the variant the array
        /// overloads call.
        /// </summary>
        public static void Unbox_DropTreasureBoxCli(out DropTreasureBoxCli x, IDecoded o)
        {
            x = new DropTreasureBoxCli();
            var a = o.UnboxArray();
            Unbox_TreasureBoxId(out x.m_TreasureBoxId, a[0]);
            Unbox_MessageDataId(out x.m_TreasureBoxNameId, a[1]);
            Unbox_uint(out x.m_IconId, a[2]);
            Unbox_TreasureBoxCategoryID(out x.m_CategoryID, a[3]);
            Unbox_short(out x.m_BoxLevel, a[4]);
            Unbox_uint(out x.m_ModelId, a[5]);
            Unbox_EffectId(out x.m_ModelEffectId, a[6]);
            Unbox_uint(out x.m_SortOrder, a[7]);
        }

        /// <summary>
        /// Sizes the result from the decoded array and fills it in order.
        /// </summary>
        public static void Unbox_DropTreasureBoxCli(out DropTreasureBoxCli[] x, IDecoded o)
        {
            var a = o.UnboxArray();
            x = new DropTreasureBoxCli[a.Length];
            for (int i = 0; i < a.Length; ++i) { Unbox_DropTreasureBoxCli(out x[i], a[i]); }
        }

        /// <summary>
        /// Writes the eight fields in the order both unboxers read them.
        /// </summary>
        public static object Box(DropTreasureBoxCli x)
        {
            return new object[]
                {
                    Box_TreasureBoxId(x.m_TreasureBoxId),
                    Box_MessageDataId(x.m_TreasureBoxNameId),
                    Box_uint(x.m_IconId),
                    Box_TreasureBoxCategoryID(x.m_CategoryID),
                    Box_short(x.m_BoxLevel),
                    Box_uint(x.m_ModelId),
                    Box_EffectId(x.m_ModelEffectId),
                    Box_uint(x.m_SortOrder)
                };
        }

        /// <summary>
        /// Maps each entry through Box_DropTreasureBoxCli and returns the results in input order.
        /// </summary>
        public static object Box(DropTreasureBoxCli[] x)
        {
            return System.Linq.Enumerable.ToArray(System.Linq.Enumerable.Select(x, y => Box_DropTreasureBoxCli(y))); }
    }
}
