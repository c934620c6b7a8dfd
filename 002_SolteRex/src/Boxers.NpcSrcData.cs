/*
 * Converts NPC source data, with its drop, treasure box and skill-set entries, plus bonus rows and
 * evolution stages, between typed records and a positional nested-array form. Boxing builds an
 * object array with one slot per field in a fixed order. It recurses into nested records and turns
 * record arrays into arrays of those object arrays. Unboxing splits an IDecoded with UnboxArray
 * and reads each field from the slot at the same index. Each Box/Box_ and Unbox/Unbox_ pair shares
 * one body, and array forms and containing records call the suffixed name. Nothing records field
 * names, so each Box slot order and its Unbox indices must stay in step.
 */
using System.Linq;

namespace SolteRex
{
    public static partial class Boxers
    {
        /// <summary>
        /// Turns a skill set into two slots: the set id at 0 and the boxed m_aUseSkill data at 1.
        /// The declared type of m_aUseSkill picks the single or array overload of
        /// Box_t_NpcUseSkill.
        /// </summary>
        public static object Box(t_NpcUseSkillSet x)
        {
            return new object[] { Box_NpcSkillSetId(x.m_id), Box_t_NpcUseSkill(x.m_aUseSkill) };
        }
        
        /// <summary>
        /// Boxes each set in order through the suffixed single-item form. ToArray runs the
        /// projection at once, so the result reflects the sets at call time. A null array makes
        /// Select throw ArgumentNullException.
        /// </summary>
        public static object Box(t_NpcUseSkillSet[] x)
        {
            return x.Select(y => Box_t_NpcUseSkillSet(y)).ToArray();
        }
        
        /// <summary>
        /// Same two-slot layout as Box above, under the name that array forms and containing
        /// records call.
        /// </summary>
        public static object Box_t_NpcUseSkillSet(t_NpcUseSkillSet x)
        {
            return new object[] { Box_NpcSkillSetId(x.m_id), Box_t_NpcUseSkill(x.m_aUseSkill) };
        }
        
        /// <summary>
        /// Suffixed array form. An empty input gives an empty object array, not null.
        /// </summary>
        public static object Box_t_NpcUseSkillSet(t_NpcUseSkillSet[] x)
        {
            return x.Select(y => Box_t_NpcUseSkillSet(y)).ToArray();
        }
        
        /// <summary>
        /// Reads a fixed drop item from three slots: category (ushort) at 0, id (uint) at 1 and
        /// rate (double) at 2, the order Box writes them in.
        /// </summary>
        public static void Unbox(out t_NpcFixedDropItem x, IDecoded o)
        {
            // x is an out parameter, so it must be assigned before its fields can be passed on as
            // out arguments below.
            x = new t_NpcFixedDropItem();
            // The encoded item must split into at least three slots. Fewer slots throw
            // IndexOutOfRangeException at the first missing index, and extra slots are ignored.
            IDecoded[] oa = o.UnboxArray();
            Unbox_ushort(out x.m_category, oa[0]);
            Unbox_uint(out x.m_id, oa[1]);
            Unbox_double(out x.m_rate, oa[2]);
        }
        
        /// <summary>
        /// Allocates one element per encoded slot, so an empty encoded array gives a zero-length
        /// result rather than null.
        /// </summary>
        public static void Unbox(out t_NpcFixedDropItem[] x, IDecoded o)
        {
            IDecoded[] oa = o.UnboxArray();
            x = new t_NpcFixedDropItem[oa.Length];
            // Each element is written in place through out x[i] by the suffixed single-item form.
            for (var i = 0; i < oa.Length; i++)
                Unbox_t_NpcFixedDropItem(out x[i], oa[i]);
        }
        
        /// <summary>
        /// Same three-slot read as Unbox above, under the name that array forms and t_NpcSrcDataOne
        /// call.
        /// </summary>
        public static void Unbox_t_NpcFixedDropItem(out t_NpcFixedDropItem x, IDecoded o)
        {
            x = new t_NpcFixedDropItem();
            IDecoded[] oa = o.UnboxArray();
            Unbox_ushort(out x.m_category, oa[0]);
            Unbox_uint(out x.m_id, oa[1]);
            Unbox_double(out x.m_rate, oa[2]);
        }
        
        /// <summary>
        /// Suffixed array form. t_NpcSrcDataOne reads slots 29 and 31 through this name, and each
        /// field's declared type chooses between this and the single-item form.
        /// </summary>
        public static void Unbox_t_NpcFixedDropItem(out t_NpcFixedDropItem[] x, IDecoded o)
        {
            IDecoded[] oa = o.UnboxArray();
            x = new t_NpcFixedDropItem[oa.Length];
            for (var i = 0; i < oa.Length; i++)
                Unbox_t_NpcFixedDropItem(out x[i], oa[i]);
        }
        
        /// <summary>
        /// Writes category, id and rate to slots 0, 1 and 2. For example, category 3, id 1001 and
        /// rate 0.5 give a three-element array holding the results of Box_ushort(3), Box_uint(1001)
        /// and Box_double(0.5) in that order.
        /// </summary>
        public static object Box(t_NpcFixedDropItem x)
        {
            return new object[] { Box_ushort(x.m_category), Box_uint(x.m_id), Box_double(x.m_rate) };
        }
        
        /// <summary>
        /// Maps each item through the suffixed single-item form and materialises the result with
        /// ToArray.
        /// </summary>
        public static object Box(t_NpcFixedDropItem[] x)
        {
            return x.Select(y => Box_t_NpcFixedDropItem(y)).ToArray();
        }
        
        /// <summary>
        /// Suffixed twin of Box above, called by the array forms and by t_NpcSrcDataOne for slots
        /// 29 and 31.
        /// </summary>
        public static object Box_t_NpcFixedDropItem(t_NpcFixedDropItem x)
        {
            return new object[] { Box_ushort(x.m_category), Box_uint(x.m_id), Box_double(x.m_rate) };
        }
        
        /// <summary>
        /// Suffixed array form. Element order is kept, so index i of the result is item i of the
        /// input.
        /// </summary>
        public static object Box_t_NpcFixedDropItem(t_NpcFixedDropItem[] x)
        {
            return x.Select(y => Box_t_NpcFixedDropItem(y)).ToArray();
        }
        
        /// <summary>
        /// Reads a treasure box correction entry: the category id at slot 0 and the correction rate
        /// at slot 1.
        /// </summary>
        public static void Unbox(out t_DropTreasureBoxCorrectRate x, IDecoded o)
        {
            x = new t_DropTreasureBoxCorrectRate();
            IDecoded[] oa = o.UnboxArray();
            Unbox_TreasureBoxCategoryID(out x.m_TreasureBoxCategoryID, oa[0]);
            // This rate is decoded as float, while the drop and lottery rates elsewhere in this
            // file use double. Any change must be matched in Box_float below.
            Unbox_float(out x.m_CorrectRate, oa[1]);
        }
        
        /// <summary>
        /// Array form. The result has one entry per encoded slot, each read by the suffixed
        /// single-item form.
        /// </summary>
        public static void Unbox(out t_DropTreasureBoxCorrectRate[] x, IDecoded o)
        {
            IDecoded[] oa = o.UnboxArray();
            x = new t_DropTreasureBoxCorrectRate[oa.Length];
            for (var i = 0; i < oa.Length; i++)
                Unbox_t_DropTreasureBoxCorrectRate(out x[i], oa[i]);
        }
        
        /// <summary>
        /// Suffixed twin of Unbox above. t_NpcSrcDataOne reads slot 28 through this name.
        /// </summary>
        public static void Unbox_t_DropTreasureBoxCorrectRate(out t_DropTreasureBoxCorrectRate x, IDecoded o)
        {
            x = new t_DropTreasureBoxCorrectRate();
            IDecoded[] oa = o.UnboxArray();
            Unbox_TreasureBoxCategoryID(out x.m_TreasureBoxCategoryID, oa[0]);
            Unbox_float(out x.m_CorrectRate, oa[1]);
        }
        
        /// <summary>
        /// Suffixed array form, with the same length and order rules as the other array readers.
        /// </summary>
        public static void Unbox_t_DropTreasureBoxCorrectRate(out t_DropTreasureBoxCorrectRate[] x, IDecoded o)
        {
            IDecoded[] oa = o.UnboxArray();
            x = new t_DropTreasureBoxCorrectRate[oa.Length];
            for (var i = 0; i < oa.Length; i++)
                Unbox_t_DropTreasureBoxCorrectRate(out x[i], oa[i]);
        }
        
        /// <summary>
        /// Writes the category id to slot 0 and the float rate to slot 1, mirroring the Unbox
        /// indices.
        /// </summary>
        public static object Box(t_DropTreasureBoxCorrectRate x)
        {
            return new object[] { Box_TreasureBoxCategoryID(x.m_TreasureBoxCategoryID), Box_float(x.m_CorrectRate) };
        }
        
        /// <summary>
        /// Boxes each entry in order through the suffixed form.
        /// </summary>
        public static object Box(t_DropTreasureBoxCorrectRate[] x)
        {
            return x.Select(y => Box_t_DropTreasureBoxCorrectRate(y)).ToArray();
        }
        
        /// <summary>
        /// Suffixed twin, called from Box_t_NpcSrcDataOne for m_dropBoxCorrectRate.
        /// </summary>
        public static object Box_t_DropTreasureBoxCorrectRate(t_DropTreasureBoxCorrectRate x)
        {
            return new object[] { Box_TreasureBoxCategoryID(x.m_TreasureBoxCategoryID), Box_float(x.m_CorrectRate) };
        }
        
        /// <summary>
        /// Suffixed array form. ToArray evaluates every entry immediately.
        /// </summary>
        public static object Box_t_DropTreasureBoxCorrectRate(t_DropTreasureBoxCorrectRate[] x)
        {
            return x.Select(y => Box_t_DropTreasureBoxCorrectRate(y)).ToArray();
        }
        
        /// <summary>
        /// Reads one NPC variant from 42 slots, indexed 0 to 41. The order must match
        /// Box(t_NpcSrcDataOne) exactly, because a swap between neighbours of the same type, such
        /// as the three speeds at 7 to 9, would decode without any error.
        /// </summary>
        public static void Unbox(out t_NpcSrcDataOne x, IDecoded o)
        {
            // x is created first so each field can serve as an out target below.
            x = new t_NpcSrcDataOne();
            // Fewer than 42 slots throw IndexOutOfRangeException at the first missing index, after
            // the earlier fields have been filled.
            IDecoded[] oa = o.UnboxArray();
            Unbox_CharShapeId(out x.m_shape, oa[0]);
            Unbox_ushort(out x.m_levelMin, oa[1]);
            Unbox_byte(out x.m_race, oa[2]);
            Unbox_byte(out x.m_minimapIcon, oa[3]);
            Unbox_e_NpcType(out x.m_type, oa[4]);
            Unbox_bool(out x.m_appearanceEffectFlg, oa[5]);
            Unbox_double(out x.m_weight, oa[6]);
            Unbox_double(out x.m_speed_walk, oa[7]);
            Unbox_double(out x.m_speed_run, oa[8]);
            Unbox_double(out x.m_speed_lock, oa[9]);
            Unbox_double(out x.m_hateRange, oa[10]);
            Unbox_uint(out x.m_expBase, oa[11]);
            Unbox_double(out x.m_aAbnormalReduce, oa[12]);
            Unbox_bool(out x.m_aIgnoreAbnormalFlags, oa[13]);
            Unbox_double(out x.m_criticalRate, oa[14]);
            Unbox_double(out x.m_blockRate, oa[15]);
            // Slots 16, 17, 19, 21 and 23 hold nested parameter records for hp, atk, def, attrAtk
            // and attrDef. They are decoded through Unbox_t_NpcParameterOne, not as scalars.
            Unbox_t_NpcParameterOne(out x.m_hp, oa[16]);
            Unbox_t_NpcParameterOne(out x.m_atk, oa[17]);
            Unbox_double(out x.m_atkRange, oa[18]);
            Unbox_t_NpcParameterOne(out x.m_def, oa[19]);
            Unbox_byte(out x.m_attrAtkType, oa[20]);
            Unbox_t_NpcParameterOne(out x.m_attrAtk, oa[21]);
            Unbox_double(out x.m_attrAtkRange, oa[22]);
            Unbox_t_NpcParameterOne(out x.m_attrDef, oa[23]);
            // Slots 24 to 27 carry the two drop counts (bytes), the count rate (double) and a drop
            // level correction. The correction is the only int in this record.
            Unbox_byte(out x.m_dropCountMin, oa[24]);
            Unbox_byte(out x.m_dropCountMax, oa[25]);
            Unbox_double(out x.m_dropCountRate, oa[26]);
            Unbox_int(out x.m_dropLevelCorrect, oa[27]);
            // Slots 28, 29, 31, 32, 34 and 35 are nested records or ids with their own helpers.
            // Each field's declared type decides whether the single or array overload runs.
            Unbox_t_DropTreasureBoxCorrectRate(out x.m_dropBoxCorrectRate, oa[28]);
            Unbox_t_NpcFixedDropItem(out x.m_aFixedDropItem, oa[29]);
            Unbox_double(out x.m_specialLotteryRate, oa[30]);
            Unbox_t_NpcFixedDropItem(out x.m_aFixedSpecialLotteryItem, oa[31]);
            Unbox_MagicEffectId(out x.m_aMagicEffectId, oa[32]);
            Unbox_uint(out x.m_aimode, oa[33]);
            Unbox_t_NpcUseSkillSet(out x.m_aUseSkillSet, oa[34]);
            Unbox_NpcTargetGroupId(out x.m_aTargetGroupIds, oa[35]);
            Unbox_bool(out x.m_visibleModel, oa[36]);
            Unbox_bool(out x.m_visibleGauge, oa[37]);
            Unbox_bool(out x.m_visibleNamePlate, oa[38]);
            Unbox_bool(out x.m_visibleCursor, oa[39]);
            Unbox_bool(out x.m_visibleLockon, oa[40]);
            // Slots 36 to 40 are visibility flags and slot 41 is the knock-back flag, all decoded
            // as bool.
            Unbox_bool(out x.m_ignoreKnockBack, oa[41]);
        }
        
        /// <summary>
        /// Array form. The result has one variant per encoded slot, each read in place.
        /// </summary>
        public static void Unbox(out t_NpcSrcDataOne[] x, IDecoded o)
        {
            IDecoded[] oa = o.UnboxArray();
            x = new t_NpcSrcDataOne[oa.Length];
            for (var i = 0; i < oa.Length; i++)
                Unbox_t_NpcSrcDataOne(out x[i], oa[i]);
        }
        
        /// <summary>
        /// Suffixed twin of Unbox above. t_NpcSrcData fills m_aNSDO through this name.
        /// </summary>
        public static void Unbox_t_NpcSrcDataOne(out t_NpcSrcDataOne x, IDecoded o)
        {
            x = new t_NpcSrcDataOne();
            IDecoded[] oa = o.UnboxArray();
            Unbox_CharShapeId(out x.m_shape, oa[0]);
            Unbox_ushort(out x.m_levelMin, oa[1]);
            Unbox_byte(out x.m_race, oa[2]);
            Unbox_byte(out x.m_minimapIcon, oa[3]);
            Unbox_e_NpcType(out x.m_type, oa[4]);
            Unbox_bool(out x.m_appearanceEffectFlg, oa[5]);
            Unbox_double(out x.m_weight, oa[6]);
            Unbox_double(out x.m_speed_walk, oa[7]);
            Unbox_double(out x.m_speed_run, oa[8]);
            Unbox_double(out x.m_speed_lock, oa[9]);
            Unbox_double(out x.m_hateRange, oa[10]);
            Unbox_uint(out x.m_expBase, oa[11]);
            Unbox_double(out x.m_aAbnormalReduce, oa[12]);
            Unbox_bool(out x.m_aIgnoreAbnormalFlags, oa[13]);
            Unbox_double(out x.m_criticalRate, oa[14]);
            Unbox_double(out x.m_blockRate, oa[15]);
            Unbox_t_NpcParameterOne(out x.m_hp, oa[16]);
            Unbox_t_NpcParameterOne(out x.m_atk, oa[17]);
            Unbox_double(out x.m_atkRange, oa[18]);
            Unbox_t_NpcParameterOne(out x.m_def, oa[19]);
            Unbox_byte(out x.m_attrAtkType, oa[20]);
            Unbox_t_NpcParameterOne(out x.m_attrAtk, oa[21]);
            Unbox_double(out x.m_attrAtkRange, oa[22]);
            Unbox_t_NpcParameterOne(out x.m_attrDef, oa[23]);
            Unbox_byte(out x.m_dropCountMin, oa[24]);
            Unbox_byte(out x.m_dropCountMax, oa[25]);
            Unbox_double(out x.m_dropCountRate, oa[26]);
            Unbox_int(out x.m_dropLevelCorrect, oa[27]);
            Unbox_t_DropTreasureBoxCorrectRate(out x.m_dropBoxCorrectRate, oa[28]);
            Unbox_t_NpcFixedDropItem(out x.m_aFixedDropItem, oa[29]);
            Unbox_double(out x.m_specialLotteryRate, oa[30]);
            Unbox_t_NpcFixedDropItem(out x.m_aFixedSpecialLotteryItem, oa[31]);
            Unbox_MagicEffectId(out x.m_aMagicEffectId, oa[32]);
            Unbox_uint(out x.m_aimode, oa[33]);
            Unbox_t_NpcUseSkillSet(out x.m_aUseSkillSet, oa[34]);
            Unbox_NpcTargetGroupId(out x.m_aTargetGroupIds, oa[35]);
            Unbox_bool(out x.m_visibleModel, oa[36]);
            Unbox_bool(out x.m_visibleGauge, oa[37]);
            Unbox_bool(out x.m_visibleNamePlate, oa[38]);
            Unbox_bool(out x.m_visibleCursor, oa[39]);
            Unbox_bool(out x.m_visibleLockon, oa[40]);
            Unbox_bool(out x.m_ignoreKnockBack, oa[41]);
        }
        
        /// <summary>
        /// Suffixed array form, with the same per-slot reading and zero-length result for empty
        /// input.
        /// </summary>
        public static void Unbox_t_NpcSrcDataOne(out t_NpcSrcDataOne[] x, IDecoded o)
        {
            IDecoded[] oa = o.UnboxArray();
            x = new t_NpcSrcDataOne[oa.Length];
            for (var i = 0; i < oa.Length; i++)
                Unbox_t_NpcSrcDataOne(out x[i], oa[i]);
        }
        
        /// <summary>
        /// Writes the 42 fields in the order Unbox reads them. A new field has to go at the same
        /// index here, in the suffixed twin and in both Unbox bodies.
        /// </summary>
        public static object Box(t_NpcSrcDataOne x)
        {
            return new object[] { Box_CharShapeId(x.m_shape), Box_ushort(x.m_levelMin), Box_byte(x.m_race), Box_byte(x.m_minimapIcon), Box_e_NpcType(x.m_type), Box_bool(x.m_appearanceEffectFlg), Box_double(x.m_weight), Box_double(x.m_speed_walk), Box_double(x.m_speed_run), Box_double(x.m_speed_lock), Box_double(x.m_hateRange), Box_uint(x.m_expBase), Box_double(x.m_aAbnormalReduce), Box_bool(x.m_aIgnoreAbnormalFlags), Box_double(x.m_criticalRate), Box_double(x.m_blockRate), Box_t_NpcParameterOne(x.m_hp), Box_t_NpcParameterOne(x.m_atk), Box_double(x.m_atkRange), Box_t_NpcParameterOne(x.m_def), Box_byte(x.m_attrAtkType), Box_t_NpcParameterOne(x.m_attrAtk), Box_double(x.m_attrAtkRange), Box_t_NpcParameterOne(x.m_attrDef), Box_byte(x.m_dropCountMin), Box_byte(x.m_dropCountMax), Box_double(x.m_dropCountRate), Box_int(x.m_dropLevelCorrect), Box_t_DropTreasureBoxCorrectRate(x.m_dropBoxCorrectRate), Box_t_NpcFixedDropItem(x.m_aFixedDropItem), Box_double(x.m_specialLotteryRate), Box_t_NpcFixedDropItem(x.m_aFixedSpecialLotteryItem), Box_MagicEffectId(x.m_aMagicEffectId), Box_uint(x.m_aimode), Box_t_NpcUseSkillSet(x.m_aUseSkillSet), Box_NpcTargetGroupId(x.m_aTargetGroupIds), Box_bool(x.m_visibleModel), Box_bool(x.m_visibleGauge), Box_bool(x.m_visibleNamePlate), Box_bool(x.m_visibleCursor), Box_bool(x.m_visibleLockon), Box_bool(x.m_ignoreKnockBack) };
        }
        
        /// <summary>
        /// Boxes each variant in order through the suffixed single-item form.
        /// </summary>
        public static object Box(t_NpcSrcDataOne[] x)
        {
            return x.Select(y => Box_t_NpcSrcDataOne(y)).ToArray();
        }
        
        /// <summary>
        /// Suffixed twin of Box above, called from Box_t_NpcSrcData for m_aNSDO.
        /// </summary>
        public static object Box_t_NpcSrcDataOne(t_NpcSrcDataOne x)
        {
            return new object[] { Box_CharShapeId(x.m_shape), Box_ushort(x.m_levelMin), Box_byte(x.m_race), Box_byte(x.m_minimapIcon), Box_e_NpcType(x.m_type), Box_bool(x.m_appearanceEffectFlg), Box_double(x.m_weight), Box_double(x.m_speed_walk), Box_double(x.m_speed_run), Box_double(x.m_speed_lock), Box_double(x.m_hateRange), Box_uint(x.m_expBase), Box_double(x.m_aAbnormalReduce), Box_bool(x.m_aIgnoreAbnormalFlags), Box_double(x.m_criticalRate), Box_double(x.m_blockRate), Box_t_NpcParameterOne(x.m_hp), Box_t_NpcParameterOne(x.m_atk), Box_double(x.m_atkRange), Box_t_NpcParameterOne(x.m_def), Box_byte(x.m_attrAtkType), Box_t_NpcParameterOne(x.m_attrAtk), Box_double(x.m_attrAtkRange), Box_t_NpcParameterOne(x.m_attrDef), Box_byte(x.m_dropCountMin), Box_byte(x.m_dropCountMax), Box_double(x.m_dropCountRate), Box_int(x.m_dropLevelCorrect), Box_t_DropTreasureBoxCorrectRate(x.m_dropBoxCorrectRate), Box_t_NpcFixedDropItem(x.m_aFixedDropItem), Box_double(x.m_specialLotteryRate), Box_t_NpcFixedDropItem(x.m_aFixedSpecialLotteryItem), Box_MagicEffectId(x.m_aMagicEffectId), Box_uint(x.m_aimode), Box_t_NpcUseSkillSet(x.m_aUseSkillSet), Box_NpcTargetGroupId(x.m_aTargetGroupIds), Box_bool(x.m_visibleModel), Box_bool(x.m_visibleGauge), Box_bool(x.m_visibleNamePlate), Box_bool(x.m_visibleCursor), Box_bool(x.m_visibleLockon), Box_bool(x.m_ignoreKnockBack) };
        }
        
        /// <summary>
        /// Suffixed array form, producing an object array of 42-slot arrays.
        /// </summary>
        public static object Box_t_NpcSrcDataOne(t_NpcSrcDataOne[] x)
        {
            return x.Select(y => Box_t_NpcSrcDataOne(y)).ToArray();
        }
        
        /// <summary>
        /// Reads an NPC source record: the status id at slot 0 and the variant data at slot 1,
        /// which recurses into the 42-slot reader.
        /// </summary>
        public static void Unbox(out t_NpcSrcData x, IDecoded o)
        {
            x = new t_NpcSrcData();
            IDecoded[] oa = o.UnboxArray();
            // The id is read before the variant data, matching slot order, though each slot is
            // independent of the other.
            Unbox_NpcStatusId(out x.m_id, oa[0]);
            Unbox_t_NpcSrcDataOne(out x.m_aNSDO, oa[1]);
        }
        
        /// <summary>
        /// Array form, with one record per encoded slot.
        /// </summary>
        public static void Unbox(out t_NpcSrcData[] x, IDecoded o)
        {
            IDecoded[] oa = o.UnboxArray();
            x = new t_NpcSrcData[oa.Length];
            for (var i = 0; i < oa.Length; i++)
                Unbox_t_NpcSrcData(out x[i], oa[i]);
        }
        
        /// <summary>
        /// Suffixed twin. The header reader fills m_aData through this name.
        /// </summary>
        public static void Unbox_t_NpcSrcData(out t_NpcSrcData x, IDecoded o)
        {
            x = new t_NpcSrcData();
            IDecoded[] oa = o.UnboxArray();
            Unbox_NpcStatusId(out x.m_id, oa[0]);
            Unbox_t_NpcSrcDataOne(out x.m_aNSDO, oa[1]);
        }
        
        /// <summary>
        /// Suffixed array form, with the same length and order rules as above.
        /// </summary>
        public static void Unbox_t_NpcSrcData(out t_NpcSrcData[] x, IDecoded o)
        {
            IDecoded[] oa = o.UnboxArray();
            x = new t_NpcSrcData[oa.Length];
            for (var i = 0; i < oa.Length; i++)
                Unbox_t_NpcSrcData(out x[i], oa[i]);
        }
        
        /// <summary>
        /// Writes the status id to slot 0 and the boxed variant data to slot 1.
        /// </summary>
        public static object Box(t_NpcSrcData x)
        {
            return new object[] { Box_NpcStatusId(x.m_id), Box_t_NpcSrcDataOne(x.m_aNSDO) };
        }
        
        /// <summary>
        /// Boxes each record in order through the suffixed form.
        /// </summary>
        public static object Box(t_NpcSrcData[] x)
        {
            return x.Select(y => Box_t_NpcSrcData(y)).ToArray();
        }
        
        /// <summary>
        /// Suffixed twin, called from the header boxer for m_aData.
        /// </summary>
        public static object Box_t_NpcSrcData(t_NpcSrcData x)
        {
            return new object[] { Box_NpcStatusId(x.m_id), Box_t_NpcSrcDataOne(x.m_aNSDO) };
        }
        
        /// <summary>
        /// Suffixed array form. ToArray makes the result independent of later changes to the input
        /// array's contents.
        /// </summary>
        public static object Box_t_NpcSrcData(t_NpcSrcData[] x)
        {
            return x.Select(y => Box_t_NpcSrcData(y)).ToArray();
        }
        
        /// <summary>
        /// Reads the top of the NPC data tree: a uint magic number at slot 0 and the NPC records at
        /// slot 1. The records descend through t_NpcSrcData and t_NpcSrcDataOne down to the drop,
        /// treasure box and skill-set entries.
        /// </summary>
        public static void Unbox(out t_NpcSrcDataHeader x, IDecoded o)
        {
            x = new t_NpcSrcDataHeader();
            IDecoded[] oa = o.UnboxArray();
            // The magic number is copied as read, and nothing in this file compares it against any
            // value.
            Unbox_uint(out x.m_uMagicNo, oa[0]);
            // All nested decoding happens inside this one call, so a malformed record deep in the
            // tree throws from here.
            Unbox_t_NpcSrcData(out x.m_aData, oa[1]);
        }
        
        /// <summary>
        /// Array form, for data holding several headers.
        /// </summary>
        public static void Unbox(out t_NpcSrcDataHeader[] x, IDecoded o)
        {
            IDecoded[] oa = o.UnboxArray();
            x = new t_NpcSrcDataHeader[oa.Length];
            for (var i = 0; i < oa.Length; i++)
                Unbox_t_NpcSrcDataHeader(out x[i], oa[i]);
        }
        
        /// <summary>
        /// Suffixed twin of the header reader, with an identical body.
        /// </summary>
        public static void Unbox_t_NpcSrcDataHeader(out t_NpcSrcDataHeader x, IDecoded o)
        {
            x = new t_NpcSrcDataHeader();
            IDecoded[] oa = o.UnboxArray();
            Unbox_uint(out x.m_uMagicNo, oa[0]);
            Unbox_t_NpcSrcData(out x.m_aData, oa[1]);
        }
        
        /// <summary>
        /// Suffixed array form.
        /// </summary>
        public static void Unbox_t_NpcSrcDataHeader(out t_NpcSrcDataHeader[] x, IDecoded o)
        {
            IDecoded[] oa = o.UnboxArray();
            x = new t_NpcSrcDataHeader[oa.Length];
            for (var i = 0; i < oa.Length; i++)
                Unbox_t_NpcSrcDataHeader(out x[i], oa[i]);
        }
        
        /// <summary>
        /// Mirrors Unbox: the magic number first, then the boxed records in slot 1.
        /// </summary>
        public static object Box(t_NpcSrcDataHeader x)
        {
            return new object[] { Box_uint(x.m_uMagicNo), Box_t_NpcSrcData(x.m_aData) };
        }
        
        /// <summary>
        /// Boxes each header in order.
        /// </summary>
        public static object Box(t_NpcSrcDataHeader[] x)
        {
            return x.Select(y => Box_t_NpcSrcDataHeader(y)).ToArray();
        }
        
        /// <summary>
        /// Suffixed twin of the header boxer.
        /// </summary>
        public static object Box_t_NpcSrcDataHeader(t_NpcSrcDataHeader x)
        {
            return new object[] { Box_uint(x.m_uMagicNo), Box_t_NpcSrcData(x.m_aData) };
        }
        
        /// <summary>
        /// Suffixed array form.
        /// </summary>
        public static object Box_t_NpcSrcDataHeader(t_NpcSrcDataHeader[] x)
        {
            return x.Select(y => Box_t_NpcSrcDataHeader(y)).ToArray();
        }
        
        /// <summary>
        /// Reads a bonus row: the count (byte) at slot 0, the drop level (ushort) at slot 1 and the
        /// winning rate (double) at slot 2.
        /// </summary>
        public static void Unbox(out BonusSrcData x, IDecoded o)
        {
            x = new BonusSrcData();
            IDecoded[] oa = o.UnboxArray();
            // A count above 255 cannot fit a byte, so what Unbox_byte does with such input decides
            // the outcome.
            Unbox_byte(out x.num, oa[0]);
            Unbox_ushort(out x.dropLv, oa[1]);
            Unbox_double(out x.winningRate, oa[2]);
        }
        
        /// <summary>
        /// Array form, with one row per encoded slot.
        /// </summary>
        public static void Unbox(out BonusSrcData[] x, IDecoded o)
        {
            IDecoded[] oa = o.UnboxArray();
            x = new BonusSrcData[oa.Length];
            for (var i = 0; i < oa.Length; i++)
                Unbox_BonusSrcData(out x[i], oa[i]);
        }
        
        /// <summary>
        /// Suffixed twin, used by the bonus header reader.
        /// </summary>
        public static void Unbox_BonusSrcData(out BonusSrcData x, IDecoded o)
        {
            x = new BonusSrcData();
            IDecoded[] oa = o.UnboxArray();
            Unbox_byte(out x.num, oa[0]);
            Unbox_ushort(out x.dropLv, oa[1]);
            Unbox_double(out x.winningRate, oa[2]);
        }
        
        /// <summary>
        /// Suffixed array form.
        /// </summary>
        public static void Unbox_BonusSrcData(out BonusSrcData[] x, IDecoded o)
        {
            IDecoded[] oa = o.UnboxArray();
            x = new BonusSrcData[oa.Length];
            for (var i = 0; i < oa.Length; i++)
                Unbox_BonusSrcData(out x[i], oa[i]);
        }
        
        /// <summary>
        /// For example, num 2, dropLv 40 and winningRate 0.25 give three slots in that order,
        /// matching the Unbox indices 0, 1 and 2.
        /// </summary>
        public static object Box(BonusSrcData x)
        {
            return new object[] { Box_byte(x.num), Box_ushort(x.dropLv), Box_double(x.winningRate) };
        }
        
        /// <summary>
        /// Boxes each row in order through the suffixed form.
        /// </summary>
        public static object Box(BonusSrcData[] x)
        {
            return x.Select(y => Box_BonusSrcData(y)).ToArray();
        }
        
        /// <summary>
        /// Suffixed twin, called by the bonus header boxer.
        /// </summary>
        public static object Box_BonusSrcData(BonusSrcData x)
        {
            return new object[] { Box_byte(x.num), Box_ushort(x.dropLv), Box_double(x.winningRate) };
        }
        
        /// <summary>
        /// Suffixed array form.
        /// </summary>
        public static object Box_BonusSrcData(BonusSrcData[] x)
        {
            return x.Select(y => Box_BonusSrcData(y)).ToArray();
        }
        
        /// <summary>
        /// The header has one field yet still arrives as an array, so its data sits at slot 0
        /// rather than being the bare value.
        /// </summary>
        public static void Unbox(out t_BonusSrcDataHeader x, IDecoded o)
        {
            x = new t_BonusSrcDataHeader();
            IDecoded[] oa = o.UnboxArray();
            // Decodes the rows through the BonusSrcData reader, and the field's declared type
            // picks the single or array overload.
            Unbox_BonusSrcData(out x.m_aData, oa[0]);
        }
        
        /// <summary>
        /// Array form of the bonus header reader.
        /// </summary>
        public static void Unbox(out t_BonusSrcDataHeader[] x, IDecoded o)
        {
            IDecoded[] oa = o.UnboxArray();
            x = new t_BonusSrcDataHeader[oa.Length];
            for (var i = 0; i < oa.Length; i++)
                Unbox_t_BonusSrcDataHeader(out x[i], oa[i]);
        }
        
        /// <summary>
        /// Suffixed twin with the same single-slot read.
        /// </summary>
        public static void Unbox_t_BonusSrcDataHeader(out t_BonusSrcDataHeader x, IDecoded o)
        {
            x = new t_BonusSrcDataHeader();
            IDecoded[] oa = o.UnboxArray();
            Unbox_BonusSrcData(out x.m_aData, oa[0]);
        }
        
        /// <summary>
        /// Suffixed array form.
        /// </summary>
        public static void Unbox_t_BonusSrcDataHeader(out t_BonusSrcDataHeader[] x, IDecoded o)
        {
            IDecoded[] oa = o.UnboxArray();
            x = new t_BonusSrcDataHeader[oa.Length];
            for (var i = 0; i < oa.Length; i++)
                Unbox_t_BonusSrcDataHeader(out x[i], oa[i]);
        }
        
        /// <summary>
        /// Wrapping the data in a one-element array keeps the layout Unbox expects at slot 0.
        /// </summary>
        public static object Box(t_BonusSrcDataHeader x)
        {
            return new object[] { Box_BonusSrcData(x.m_aData) };
        }
        
        /// <summary>
        /// Boxes each header in order.
        /// </summary>
        public static object Box(t_BonusSrcDataHeader[] x)
        {
            return x.Select(y => Box_t_BonusSrcDataHeader(y)).ToArray();
        }
        
        /// <summary>
        /// Suffixed twin of the header boxer.
        /// </summary>
        public static object Box_t_BonusSrcDataHeader(t_BonusSrcDataHeader x)
        {
            return new object[] { Box_BonusSrcData(x.m_aData) };
        }
        
        /// <summary>
        /// Suffixed array form.
        /// </summary>
        public static object Box_t_BonusSrcDataHeader(t_BonusSrcDataHeader[] x)
        {
            return x.Select(y => Box_t_BonusSrcDataHeader(y)).ToArray();
        }
        
        /// <summary>
        /// Reads an evolution stage: the level at slot 0 and the requirement group id at slot 1,
        /// each through its own id helper.
        /// </summary>
        public static void Unbox(out EvoStageData x, IDecoded o)
        {
            x = new EvoStageData();
            IDecoded[] oa = o.UnboxArray();
            Unbox_EvoLevel(out x.level, oa[0]);
            Unbox_EvoRequirementGroupId(out x.requirementId, oa[1]);
        }
        
        /// <summary>
        /// Array form, with one stage per encoded slot, kept in encoded order.
        /// </summary>
        public static void Unbox(out EvoStageData[] x, IDecoded o)
        {
            IDecoded[] oa = o.UnboxArray();
            x = new EvoStageData[oa.Length];
            for (var i = 0; i < oa.Length; i++)
                Unbox_EvoStageData(out x[i], oa[i]);
        }
        
        /// <summary>
        /// Suffixed twin of the stage reader.
        /// </summary>
        public static void Unbox_EvoStageData(out EvoStageData x, IDecoded o)
        {
            x = new EvoStageData();
            IDecoded[] oa = o.UnboxArray();
            Unbox_EvoLevel(out x.level, oa[0]);
            Unbox_EvoRequirementGroupId(out x.requirementId, oa[1]);
        }
        
        /// <summary>
        /// Suffixed array form.
        /// </summary>
        public static void Unbox_EvoStageData(out EvoStageData[] x, IDecoded o)
        {
            IDecoded[] oa = o.UnboxArray();
            x = new EvoStageData[oa.Length];
            for (var i = 0; i < oa.Length; i++)
                Unbox_EvoStageData(out x[i], oa[i]);
        }
        
        /// <summary>
        /// Writes the level to slot 0 and the requirement id to slot 1, matching Unbox.
        /// </summary>
        public static object Box(EvoStageData x)
        {
            return new object[] { Box_EvoLevel(x.level), Box_EvoRequirementGroupId(x.requirementId) };
        }
        
        /// <summary>
        /// Boxes each stage in order through the suffixed form.
        /// </summary>
        public static object Box(EvoStageData[] x)
        {
            return x.Select(y => Box_EvoStageData(y)).ToArray();
        }
        
        /// <summary>
        /// Suffixed twin of the stage boxer.
        /// </summary>
        public static object Box_EvoStageData(EvoStageData x)
        {
            return new object[] { Box_EvoLevel(x.level), Box_EvoRequirementGroupId(x.requirementId) };
        }
        
        /// <summary>
        /// Suffixed array form. An empty stage array gives an empty object array.
        /// </summary>
        public static object Box_EvoStageData(EvoStageData[] x)
        {
            return x.Select(y => Box_EvoStageData(y)).ToArray();
        }
    }
}
