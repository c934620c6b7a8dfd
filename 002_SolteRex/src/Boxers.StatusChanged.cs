/*
 * Converts each status-change message type between its typed form and a positional decoded form.
 * Unbox methods ask an IDecoded value for its elements with UnboxArray and copy element k into the
 * k-th field through per-type helpers. Box methods build an object[] listing the same fields in
 * the same order, so a message boxed here is read back field for field by the matching Unbox.
 * Array overloads decode or encode each element with the single-message routine. Where a type has
 * both a plain Unbox/Box overload and an Unbox_/Box_ named one, their field lists are identical,
 * so a layout change has to go into both, in both directions.
 */
namespace SolteRex
{
    using System.Linq;
    
    
    public static partial class Boxers
    {
        
        /// <summary>
        /// Reads the eight positional elements 0..7 into a new message: uid, max HP and MP, level,
        /// two attack attributes, name and group. If the decoded list has fewer than eight
        /// elements, a0[k] throws IndexOutOfRangeException at the first missing index. Elements
        /// past index 7 are ignored.
        /// </summary>
        public static void Unbox_GmsvBasicCharStatusChanged(out GmsvBasicCharStatusChanged x, IDecoded o)
        {
            // The instance is created before any field is read because each helper below writes
            // straight into one of its fields through an out argument.
            x = new GmsvBasicCharStatusChanged();
            IDecoded[] a0;
            // The index used for each field below is its wire position and must match the order in
            // which Box_GmsvBasicCharStatusChanged lists the same fields.
            a0 = o.UnboxArray();
            Unbox_CharacterUID(out x.m_uid, a0[0]);
            // Max HP and MP sit at positions 1 and 2 here, whereas the volatile status message
            // carries its max values at 3 and 4, after the current values.
            Unbox_double(out x.m_maxHp, a0[1]);
            Unbox_double(out x.m_maxMp, a0[2]);
            Unbox_CharacterLevel(out x.m_level, a0[3]);
            // Left and right attack attributes are two separate bytes at positions 4 and 5; since
            // both have the same type, swapping these lines would exchange them without any error.
            Unbox_byte(out x.m_attackAttributeLeft, a0[4]);
            Unbox_byte(out x.m_attackAttributeRight, a0[5]);
            Unbox_string(out x.m_name, a0[6]);
            // The group is read as a raw byte here, while GmsvCharGroupChanged reads its group
            // through Unbox_e_CharGroup.
            Unbox_byte(out x.m_charGroup, a0[7]);
        }
        
        /// <summary>
        /// Decodes a list of messages. The result has exactly as many entries as the decoded array,
        /// so an empty input gives an empty array, and each entry is itself unpacked as an
        /// eight-element list.
        /// </summary>
        public static void Unbox_GmsvBasicCharStatusChanged(out GmsvBasicCharStatusChanged[] x, IDecoded o)
        {
            IDecoded[] a0;
            a0 = o.UnboxArray();
            x = new GmsvBasicCharStatusChanged[a0.Length];
            for (int i = 0; (i < a0.Length); i = (i + 1))
            {
                // x[i] is passed as out, so the single-message overload writes its new instance
                // directly into slot i of the array allocated above.
                Unbox_GmsvBasicCharStatusChanged(out x[i], a0[i]);
            }
        }
        
        /// <summary>
        /// Produces an eight-element object[] in the order Unbox_GmsvBasicCharStatusChanged reads
        /// it; for example, element 6 holds the boxed name and element 7 the group byte. Each field
        /// goes through its type's own Box_ helper, so nested values are boxed by those helpers
        /// rather than here.
        /// </summary>
        public static object Box(GmsvBasicCharStatusChanged x)
        {
            return new object[] {
                    Box_CharacterUID(x.m_uid),
                    Box_double(x.m_maxHp),
                    Box_double(x.m_maxMp),
                    Box_CharacterLevel(x.m_level),
                    Box_byte(x.m_attackAttributeLeft),
                    Box_byte(x.m_attackAttributeRight),
                    Box_string(x.m_name),
                    Box_byte(x.m_charGroup)};
        }
        
        /// <summary>
        /// Maps every message to its boxed object[] and materializes the result with ToArray, so
        /// the returned array does not follow later edits to x. An empty input gives an empty
        /// array, and a null x makes Select throw ArgumentNullException.
        /// </summary>
        public static object Box(GmsvBasicCharStatusChanged[] x)
        {
            return x.Select(y => Box_GmsvBasicCharStatusChanged(y)).ToArray();
        }
        
        /// <summary>
        /// Same eight-element layout as Box(GmsvBasicCharStatusChanged); the array overloads call
        /// this named form for each element.
        /// </summary>
        public static object Box_GmsvBasicCharStatusChanged(GmsvBasicCharStatusChanged x)
        {
            return new object[] {
                    Box_CharacterUID(x.m_uid),
                    Box_double(x.m_maxHp),
                    Box_double(x.m_maxMp),
                    Box_CharacterLevel(x.m_level),
                    Box_byte(x.m_attackAttributeLeft),
                    Box_byte(x.m_attackAttributeRight),
                    Box_string(x.m_name),
                    Box_byte(x.m_charGroup)};
        }
        
        /// <summary>
        /// Named counterpart of Box(GmsvBasicCharStatusChanged[]), giving one boxed eight-element
        /// list per input message, in input order.
        /// </summary>
        public static object Box_GmsvBasicCharStatusChanged(GmsvBasicCharStatusChanged[] x)
        {
            return x.Select(y => Box_GmsvBasicCharStatusChanged(y)).ToArray();
        }
        
        /// <summary>
        /// Reads a fifteen-element list at positions 0..14: the NPC's uid and a summoner uid first,
        /// then ids, AI mode, flags, type, icon and per-NPC bytes. A shorter list throws at the
        /// first missing index.
        /// </summary>
        public static void Unbox(out GmsvNpcStatusChanged x, IDecoded o)
        {
            x = new GmsvNpcStatusChanged();
            IDecoded[] a0;
            a0 = o.UnboxArray();
            Unbox_CharacterUID(out x.m_uid, a0[0]);
            // Positions 0 and 1 are both character uids of the same type, so only their index
            // tells them apart; reading them the other way round would swap the NPC and its
            // summoner without any error.
            Unbox_CharacterUID(out x.m_summoner, a0[1]);
            Unbox_NpcStatusId(out x.m_npcId, a0[2]);
            Unbox_CharShapeId(out x.m_baseShapeId, a0[3]);
            Unbox_uint(out x.m_aiMode, a0[4]);
            // Positions 5 to 7 are three consecutive bools whose meaning rests solely on index
            // order, matching the Box_bool entries in the same places.
            Unbox_bool(out x.m_isBoss, a0[5]);
            Unbox_bool(out x.m_isUnique, a0[6]);
            Unbox_bool(out x.m_isRare, a0[7]);
            Unbox_e_NpcType(out x.m_npcType, a0[8]);
            Unbox_bool(out x.m_isAppearanceEffect, a0[9]);
            Unbox_byte(out x.m_minimapIcon, a0[10]);
            Unbox_byte(out x.m_attribute, a0[11]);
            Unbox_byte(out x.m_race, a0[12]);
            // The hate flag is position 13 here, while GmsvNpcHateChanged sends the same
            // m_haveHate field alone at position 1, right after the uid.
            Unbox_bool(out x.m_haveHate, a0[13]);
            Unbox_bool(out x.m_isPopTime, a0[14]);
        }
        
        /// <summary>
        /// Builds one entry per decoded element through Unbox_GmsvNpcStatusChanged, whose fifteen
        /// positions match the single-message Unbox overload above.
        /// </summary>
        public static void Unbox(out GmsvNpcStatusChanged[] x, IDecoded o)
        {
            IDecoded[] a0;
            a0 = o.UnboxArray();
            x = new GmsvNpcStatusChanged[a0.Length];
            for (int i = 0; (i < a0.Length); i = (i + 1))
            {
                Unbox_GmsvNpcStatusChanged(out x[i], a0[i]);
            }
        }
        
        /// <summary>
        /// Named form with the same fifteen positions as Unbox(out GmsvNpcStatusChanged); a layout
        /// change has to be made in both and in both Box forms.
        /// </summary>
        public static void Unbox_GmsvNpcStatusChanged(out GmsvNpcStatusChanged x, IDecoded o)
        {
            x = new GmsvNpcStatusChanged();
            IDecoded[] a0;
            a0 = o.UnboxArray();
            Unbox_CharacterUID(out x.m_uid, a0[0]);
            Unbox_CharacterUID(out x.m_summoner, a0[1]);
            Unbox_NpcStatusId(out x.m_npcId, a0[2]);
            Unbox_CharShapeId(out x.m_baseShapeId, a0[3]);
            Unbox_uint(out x.m_aiMode, a0[4]);
            Unbox_bool(out x.m_isBoss, a0[5]);
            Unbox_bool(out x.m_isUnique, a0[6]);
            Unbox_bool(out x.m_isRare, a0[7]);
            Unbox_e_NpcType(out x.m_npcType, a0[8]);
            Unbox_bool(out x.m_isAppearanceEffect, a0[9]);
            Unbox_byte(out x.m_minimapIcon, a0[10]);
            Unbox_byte(out x.m_attribute, a0[11]);
            Unbox_byte(out x.m_race, a0[12]);
            Unbox_bool(out x.m_haveHate, a0[13]);
            Unbox_bool(out x.m_isPopTime, a0[14]);
        }
        
        /// <summary>
        /// Array length follows the decoded list; an empty list yields an empty array, and each
        /// entry is written in place through its out slot.
        /// </summary>
        public static void Unbox_GmsvNpcStatusChanged(out GmsvNpcStatusChanged[] x, IDecoded o)
        {
            IDecoded[] a0;
            a0 = o.UnboxArray();
            x = new GmsvNpcStatusChanged[a0.Length];
            for (int i = 0; (i < a0.Length); i = (i + 1))
            {
                Unbox_GmsvNpcStatusChanged(out x[i], a0[i]);
            }
        }
        
        /// <summary>
        /// Emits the fifteen fields in the order the Unbox overloads read them, from the uid at
        /// index 0 to the pop-time flag at index 14.
        /// </summary>
        public static object Box(GmsvNpcStatusChanged x)
        {
            return new object[] {
                    Box_CharacterUID(x.m_uid),
                    Box_CharacterUID(x.m_summoner),
                    Box_NpcStatusId(x.m_npcId),
                    Box_CharShapeId(x.m_baseShapeId),
                    Box_uint(x.m_aiMode),
                    Box_bool(x.m_isBoss),
                    Box_bool(x.m_isUnique),
                    Box_bool(x.m_isRare),
                    Box_e_NpcType(x.m_npcType),
                    Box_bool(x.m_isAppearanceEffect),
                    Box_byte(x.m_minimapIcon),
                    Box_byte(x.m_attribute),
                    Box_byte(x.m_race),
                    Box_bool(x.m_haveHate),
                    Box_bool(x.m_isPopTime)};
        }
        
        /// <summary>
        /// Uses Box_GmsvNpcStatusChanged for each element, which builds the same fifteen-element
        /// list as Box(GmsvNpcStatusChanged); ToArray fixes the result at call time.
        /// </summary>
        public static object Box(GmsvNpcStatusChanged[] x)
        {
            return x.Select(y => Box_GmsvNpcStatusChanged(y)).ToArray();
        }
        
        /// <summary>
        /// Named twin of Box(GmsvNpcStatusChanged); the npc type goes through Box_e_NpcType at
        /// index 8, matching Unbox_e_NpcType on the read side.
        /// </summary>
        public static object Box_GmsvNpcStatusChanged(GmsvNpcStatusChanged x)
        {
            return new object[] {
                    Box_CharacterUID(x.m_uid),
                    Box_CharacterUID(x.m_summoner),
                    Box_NpcStatusId(x.m_npcId),
                    Box_CharShapeId(x.m_baseShapeId),
                    Box_uint(x.m_aiMode),
                    Box_bool(x.m_isBoss),
                    Box_bool(x.m_isUnique),
                    Box_bool(x.m_isRare),
                    Box_e_NpcType(x.m_npcType),
                    Box_bool(x.m_isAppearanceEffect),
                    Box_byte(x.m_minimapIcon),
                    Box_byte(x.m_attribute),
                    Box_byte(x.m_race),
                    Box_bool(x.m_haveHate),
                    Box_bool(x.m_isPopTime)};
        }
        
        /// <summary>
        /// Boxes each message in order into a fifteen-element list; a null array makes Select throw
        /// ArgumentNullException.
        /// </summary>
        public static object Box_GmsvNpcStatusChanged(GmsvNpcStatusChanged[] x)
        {
            return x.Select(y => Box_GmsvNpcStatusChanged(y)).ToArray();
        }
        
        /// <summary>
        /// Reads sixteen positions 0..15: the uid, current and then max HP and MP, move speed,
        /// effect ids, two recovery speeds, attack speed as a float, and six display bools.
        /// </summary>
        public static void Unbox(out GmsvVolatileCharStatusChanged x, IDecoded o)
        {
            x = new GmsvVolatileCharStatusChanged();
            IDecoded[] a0;
            a0 = o.UnboxArray();
            Unbox_CharacterUID(out x.m_uid, a0[0]);
            // Current values come before max values: position 1 is current HP, 2 current MP, 3 max
            // HP and 4 max MP. A message boxed as [uid, 50, 20, 100, 40, ...] therefore decodes to
            // HP 50 of 100 and MP 20 of 40.
            Unbox_double(out x.m_nowHp, a0[1]);
            Unbox_double(out x.m_nowMp, a0[2]);
            Unbox_double(out x.m_maxHp, a0[3]);
            Unbox_double(out x.m_maxMp, a0[4]);
            Unbox_t_MoveSpeed(out x.m_moveSpeed, a0[5]);
            // The effect ids are handed whole to Unbox_EffectId, which decides how the element at
            // position 6 is unpacked.
            Unbox_EffectId(out x.m_effectIds, a0[6]);
            Unbox_double(out x.m_hpRecoverySpeed, a0[7]);
            Unbox_double(out x.m_mpRecoverySpeed, a0[8]);
            // Attack speed is the only float in this message, while the recovery speeds at 7 and 8
            // are doubles, so each position must use the helper that matches what Box_float or
            // Box_double wrote.
            Unbox_float(out x.m_attackSpeed, a0[9]);
            // Positions 10 to 15 are six bools in a row whose meaning comes only from the index,
            // so reordering these lines or the matching Box entries swaps visibility flags without
            // any error.
            Unbox_bool(out x.m_visibleModel, a0[10]);
            Unbox_bool(out x.m_visibleGauge, a0[11]);
            Unbox_bool(out x.m_visibleNamePlate, a0[12]);
            Unbox_bool(out x.m_visibleCursor, a0[13]);
            Unbox_bool(out x.m_visibleLockon, a0[14]);
            Unbox_bool(out x.m_hideAbnormal, a0[15]);
        }
        
        /// <summary>
        /// One entry per decoded element, each unpacked as a sixteen-element volatile status list
        /// by the named single-message overload.
        /// </summary>
        public static void Unbox(out GmsvVolatileCharStatusChanged[] x, IDecoded o)
        {
            IDecoded[] a0;
            a0 = o.UnboxArray();
            x = new GmsvVolatileCharStatusChanged[a0.Length];
            for (int i = 0; (i < a0.Length); i = (i + 1))
            {
                Unbox_GmsvVolatileCharStatusChanged(out x[i], a0[i]);
            }
        }
        
        /// <summary>
        /// Same sixteen positions as Unbox(out GmsvVolatileCharStatusChanged); both must stay
        /// aligned with the Box forms below.
        /// </summary>
        public static void Unbox_GmsvVolatileCharStatusChanged(out GmsvVolatileCharStatusChanged x, IDecoded o)
        {
            x = new GmsvVolatileCharStatusChanged();
            IDecoded[] a0;
            a0 = o.UnboxArray();
            Unbox_CharacterUID(out x.m_uid, a0[0]);
            Unbox_double(out x.m_nowHp, a0[1]);
            Unbox_double(out x.m_nowMp, a0[2]);
            Unbox_double(out x.m_maxHp, a0[3]);
            Unbox_double(out x.m_maxMp, a0[4]);
            Unbox_t_MoveSpeed(out x.m_moveSpeed, a0[5]);
            Unbox_EffectId(out x.m_effectIds, a0[6]);
            Unbox_double(out x.m_hpRecoverySpeed, a0[7]);
            Unbox_double(out x.m_mpRecoverySpeed, a0[8]);
            Unbox_float(out x.m_attackSpeed, a0[9]);
            Unbox_bool(out x.m_visibleModel, a0[10]);
            Unbox_bool(out x.m_visibleGauge, a0[11]);
            Unbox_bool(out x.m_visibleNamePlate, a0[12]);
            Unbox_bool(out x.m_visibleCursor, a0[13]);
            Unbox_bool(out x.m_visibleLockon, a0[14]);
            Unbox_bool(out x.m_hideAbnormal, a0[15]);
        }
        
        /// <summary>
        /// Array length equals the decoded list length, so a zero-length input gives a zero-length
        /// result without touching any element.
        /// </summary>
        public static void Unbox_GmsvVolatileCharStatusChanged(out GmsvVolatileCharStatusChanged[] x, IDecoded o)
        {
            IDecoded[] a0;
            a0 = o.UnboxArray();
            x = new GmsvVolatileCharStatusChanged[a0.Length];
            for (int i = 0; (i < a0.Length); i = (i + 1))
            {
                Unbox_GmsvVolatileCharStatusChanged(out x[i], a0[i]);
            }
        }
        
        /// <summary>
        /// Emits the sixteen fields in read order, so index 0 is the uid, indices 1 to 4 hold
        /// current HP, current MP, max HP and max MP, and index 15 is the hide-abnormal flag.
        /// </summary>
        public static object Box(GmsvVolatileCharStatusChanged x)
        {
            return new object[] {
                    Box_CharacterUID(x.m_uid),
                    Box_double(x.m_nowHp),
                    Box_double(x.m_nowMp),
                    Box_double(x.m_maxHp),
                    Box_double(x.m_maxMp),
                    Box_t_MoveSpeed(x.m_moveSpeed),
                    Box_EffectId(x.m_effectIds),
                    Box_double(x.m_hpRecoverySpeed),
                    Box_double(x.m_mpRecoverySpeed),
                    Box_float(x.m_attackSpeed),
                    Box_bool(x.m_visibleModel),
                    Box_bool(x.m_visibleGauge),
                    Box_bool(x.m_visibleNamePlate),
                    Box_bool(x.m_visibleCursor),
                    Box_bool(x.m_visibleLockon),
                    Box_bool(x.m_hideAbnormal)};
        }
        
        /// <summary>
        /// Boxes each message through Box_GmsvVolatileCharStatusChanged and collects the lists with
        /// ToArray; the result is an object[] whose entries are themselves object[].
        /// </summary>
        public static object Box(GmsvVolatileCharStatusChanged[] x)
        {
            return x.Select(y => Box_GmsvVolatileCharStatusChanged(y)).ToArray();
        }
        
        /// <summary>
        /// Named twin of Box(GmsvVolatileCharStatusChanged), with the same sixteen-element order.
        /// </summary>
        public static object Box_GmsvVolatileCharStatusChanged(GmsvVolatileCharStatusChanged x)
        {
            return new object[] {
                    Box_CharacterUID(x.m_uid),
                    Box_double(x.m_nowHp),
                    Box_double(x.m_nowMp),
                    Box_double(x.m_maxHp),
                    Box_double(x.m_maxMp),
                    Box_t_MoveSpeed(x.m_moveSpeed),
                    Box_EffectId(x.m_effectIds),
                    Box_double(x.m_hpRecoverySpeed),
                    Box_double(x.m_mpRecoverySpeed),
                    Box_float(x.m_attackSpeed),
                    Box_bool(x.m_visibleModel),
                    Box_bool(x.m_visibleGauge),
                    Box_bool(x.m_visibleNamePlate),
                    Box_bool(x.m_visibleCursor),
                    Box_bool(x.m_visibleLockon),
                    Box_bool(x.m_hideAbnormal)};
        }
        
        /// <summary>
        /// Maps every message to its sixteen-element list in input order.
        /// </summary>
        public static object Box_GmsvVolatileCharStatusChanged(GmsvVolatileCharStatusChanged[] x)
        {
            return x.Select(y => Box_GmsvVolatileCharStatusChanged(y)).ToArray();
        }
        
        /// <summary>
        /// Reads four positions: the uid at 0, the class at 1 through Unbox_e_Class, then
        /// experience and money as uints at 2 and 3.
        /// </summary>
        public static void Unbox(out GmsvPlayerStatusChanged x, IDecoded o)
        {
            x = new GmsvPlayerStatusChanged();
            IDecoded[] a0;
            a0 = o.UnboxArray();
            Unbox_CharacterUID(out x.m_uid, a0[0]);
            Unbox_e_Class(out x.m_class, a0[1]);
            // Experience and money are adjacent uints, so only their position keeps them apart.
            Unbox_uint(out x.m_nowExp, a0[2]);
            Unbox_uint(out x.m_money, a0[3]);
        }
        
        /// <summary>
        /// Decodes each element of the outer list as a four-element player status list.
        /// </summary>
        public static void Unbox(out GmsvPlayerStatusChanged[] x, IDecoded o)
        {
            IDecoded[] a0;
            a0 = o.UnboxArray();
            x = new GmsvPlayerStatusChanged[a0.Length];
            for (int i = 0; (i < a0.Length); i = (i + 1))
            {
                Unbox_GmsvPlayerStatusChanged(out x[i], a0[i]);
            }
        }
        
        /// <summary>
        /// Same four positions as Unbox(out GmsvPlayerStatusChanged).
        /// </summary>
        public static void Unbox_GmsvPlayerStatusChanged(out GmsvPlayerStatusChanged x, IDecoded o)
        {
            x = new GmsvPlayerStatusChanged();
            IDecoded[] a0;
            a0 = o.UnboxArray();
            Unbox_CharacterUID(out x.m_uid, a0[0]);
            Unbox_e_Class(out x.m_class, a0[1]);
            Unbox_uint(out x.m_nowExp, a0[2]);
            Unbox_uint(out x.m_money, a0[3]);
        }
        
        /// <summary>
        /// The result has one slot per decoded element; an empty list gives an empty array.
        /// </summary>
        public static void Unbox_GmsvPlayerStatusChanged(out GmsvPlayerStatusChanged[] x, IDecoded o)
        {
            IDecoded[] a0;
            a0 = o.UnboxArray();
            x = new GmsvPlayerStatusChanged[a0.Length];
            for (int i = 0; (i < a0.Length); i = (i + 1))
            {
                Unbox_GmsvPlayerStatusChanged(out x[i], a0[i]);
            }
        }
        
        /// <summary>
        /// Boxes to [uid, class, exp, money]; a player with exp 1200 and money 300 yields those two
        /// values at indices 2 and 3, which the Unbox overloads read back into m_nowExp and
        /// m_money.
        /// </summary>
        public static object Box(GmsvPlayerStatusChanged x)
        {
            return new object[] {
                    Box_CharacterUID(x.m_uid),
                    Box_e_Class(x.m_class),
                    Box_uint(x.m_nowExp),
                    Box_uint(x.m_money)};
        }
        
        /// <summary>
        /// Boxes each message with the named form and materializes the lists immediately.
        /// </summary>
        public static object Box(GmsvPlayerStatusChanged[] x)
        {
            return x.Select(y => Box_GmsvPlayerStatusChanged(y)).ToArray();
        }
        
        /// <summary>
        /// Named twin of Box(GmsvPlayerStatusChanged), with the same four-element order.
        /// </summary>
        public static object Box_GmsvPlayerStatusChanged(GmsvPlayerStatusChanged x)
        {
            return new object[] {
                    Box_CharacterUID(x.m_uid),
                    Box_e_Class(x.m_class),
                    Box_uint(x.m_nowExp),
                    Box_uint(x.m_money)};
        }
        
        public static object Box_GmsvPlayerStatusChanged(GmsvPlayerStatusChanged[] x)
        {
            return x.Select(y => Box_GmsvPlayerStatusChanged(y)).ToArray();
        }
        
        /// <summary>
        /// Two-element list: the uid at 0 and the style at 1, unpacked by Unbox_t_PlayerStyle.
        /// </summary>
        public static void Unbox(out GmsvPlayerStyleChanged x, IDecoded o)
        {
            x = new GmsvPlayerStyleChanged();
            IDecoded[] a0;
            a0 = o.UnboxArray();
            Unbox_CharacterUID(out x.m_uid, a0[0]);
            Unbox_t_PlayerStyle(out x.m_style, a0[1]);
        }
        
        /// <summary>
        /// Each outer element is decoded as a two-element style message.
        /// </summary>
        public static void Unbox(out GmsvPlayerStyleChanged[] x, IDecoded o)
        {
            IDecoded[] a0;
            a0 = o.UnboxArray();
            x = new GmsvPlayerStyleChanged[a0.Length];
            for (int i = 0; (i < a0.Length); i = (i + 1))
            {
                Unbox_GmsvPlayerStyleChanged(out x[i], a0[i]);
            }
        }
        
        /// <summary>
        /// Same two positions as Unbox(out GmsvPlayerStyleChanged).
        /// </summary>
        public static void Unbox_GmsvPlayerStyleChanged(out GmsvPlayerStyleChanged x, IDecoded o)
        {
            x = new GmsvPlayerStyleChanged();
            IDecoded[] a0;
            a0 = o.UnboxArray();
            Unbox_CharacterUID(out x.m_uid, a0[0]);
            Unbox_t_PlayerStyle(out x.m_style, a0[1]);
        }
        
        public static void Unbox_GmsvPlayerStyleChanged(out GmsvPlayerStyleChanged[] x, IDecoded o)
        {
            IDecoded[] a0;
            a0 = o.UnboxArray();
            x = new GmsvPlayerStyleChanged[a0.Length];
            for (int i = 0; (i < a0.Length); i = (i + 1))
            {
                Unbox_GmsvPlayerStyleChanged(out x[i], a0[i]);
            }
        }
        
        /// <summary>
        /// Emits [uid, style] in the order the Unbox overloads read them.
        /// </summary>
        public static object Box(GmsvPlayerStyleChanged x)
        {
            return new object[] {
                    Box_CharacterUID(x.m_uid),
                    Box_t_PlayerStyle(x.m_style)};
        }
        
        public static object Box(GmsvPlayerStyleChanged[] x)
        {
            return x.Select(y => Box_GmsvPlayerStyleChanged(y)).ToArray();
        }
        
        public static object Box_GmsvPlayerStyleChanged(GmsvPlayerStyleChanged x)
        {
            return new object[] {
                    Box_CharacterUID(x.m_uid),
                    Box_t_PlayerStyle(x.m_style)};
        }
        
        public static object Box_GmsvPlayerStyleChanged(GmsvPlayerStyleChanged[] x)
        {
            return x.Select(y => Box_GmsvPlayerStyleChanged(y)).ToArray();
        }
        
        /// <summary>
        /// Three positions: the uid, the main equipment at 1, then the showing equipment at 2, each
        /// handed whole to its own helper.
        /// </summary>
        public static void Unbox(out GmsvPlayerMainEquipmentsChanged x, IDecoded o)
        {
            x = new GmsvPlayerMainEquipmentsChanged();
            IDecoded[] a0;
            a0 = o.UnboxArray();
            Unbox_CharacterUID(out x.m_uid, a0[0]);
            Unbox_t_PlayerMainEquipment(out x.m_equipments, a0[1]);
            Unbox_t_PlayerShowingEquipment(out x.m_showingEquipments, a0[2]);
        }
        
        /// <summary>
        /// Decodes each outer element as a three-element equipment message, writing into slot i
        /// through out.
        /// </summary>
        public static void Unbox(out GmsvPlayerMainEquipmentsChanged[] x, IDecoded o)
        {
            IDecoded[] a0;
            a0 = o.UnboxArray();
            x = new GmsvPlayerMainEquipmentsChanged[a0.Length];
            for (int i = 0; (i < a0.Length); i = (i + 1))
            {
                Unbox_GmsvPlayerMainEquipmentsChanged(out x[i], a0[i]);
            }
        }
        
        /// <summary>
        /// Same three positions as Unbox(out GmsvPlayerMainEquipmentsChanged); main equipment must
        /// stay at index 1 and showing equipment at 2.
        /// </summary>
        public static void Unbox_GmsvPlayerMainEquipmentsChanged(out GmsvPlayerMainEquipmentsChanged x, IDecoded o)
        {
            x = new GmsvPlayerMainEquipmentsChanged();
            IDecoded[] a0;
            a0 = o.UnboxArray();
            Unbox_CharacterUID(out x.m_uid, a0[0]);
            Unbox_t_PlayerMainEquipment(out x.m_equipments, a0[1]);
            Unbox_t_PlayerShowingEquipment(out x.m_showingEquipments, a0[2]);
        }
        
        public static void Unbox_GmsvPlayerMainEquipmentsChanged(out GmsvPlayerMainEquipmentsChanged[] x, IDecoded o)
        {
            IDecoded[] a0;
            a0 = o.UnboxArray();
            x = new GmsvPlayerMainEquipmentsChanged[a0.Length];
            for (int i = 0; (i < a0.Length); i = (i + 1))
            {
                Unbox_GmsvPlayerMainEquipmentsChanged(out x[i], a0[i]);
            }
        }
        
        /// <summary>
        /// Emits [uid, main equipment, showing equipment], the order both Unbox forms expect.
        /// </summary>
        public static object Box(GmsvPlayerMainEquipmentsChanged x)
        {
            return new object[] {
                    Box_CharacterUID(x.m_uid),
                    Box_t_PlayerMainEquipment(x.m_equipments),
                    Box_t_PlayerShowingEquipment(x.m_showingEquipments)};
        }
        
        /// <summary>
        /// Boxes each message with the named form; the equipment values are boxed by their own
        /// helpers.
        /// </summary>
        public static object Box(GmsvPlayerMainEquipmentsChanged[] x)
        {
            return x.Select(y => Box_GmsvPlayerMainEquipmentsChanged(y)).ToArray();
        }
        
        public static object Box_GmsvPlayerMainEquipmentsChanged(GmsvPlayerMainEquipmentsChanged x)
        {
            return new object[] {
                    Box_CharacterUID(x.m_uid),
                    Box_t_PlayerMainEquipment(x.m_equipments),
                    Box_t_PlayerShowingEquipment(x.m_showingEquipments)};
        }
        
        public static object Box_GmsvPlayerMainEquipmentsChanged(GmsvPlayerMainEquipmentsChanged[] x)
        {
            return x.Select(y => Box_GmsvPlayerMainEquipmentsChanged(y)).ToArray();
        }
        
        /// <summary>
        /// Two positions: the uid at 0 and the disconnect time at 1, read with Unbox_FloorTime.
        /// </summary>
        public static void Unbox(out GmsvPlayerOnlineStateChanged x, IDecoded o)
        {
            x = new GmsvPlayerOnlineStateChanged();
            IDecoded[] a0;
            a0 = o.UnboxArray();
            Unbox_CharacterUID(out x.m_uid, a0[0]);
            Unbox_FloorTime(out x.m_disconnectedTime, a0[1]);
        }
        
        /// <summary>
        /// Decodes each outer element as a two-element online-state message.
        /// </summary>
        public static void Unbox(out GmsvPlayerOnlineStateChanged[] x, IDecoded o)
        {
            IDecoded[] a0;
            a0 = o.UnboxArray();
            x = new GmsvPlayerOnlineStateChanged[a0.Length];
            for (int i = 0; (i < a0.Length); i = (i + 1))
            {
                Unbox_GmsvPlayerOnlineStateChanged(out x[i], a0[i]);
            }
        }
        
        public static void Unbox_GmsvPlayerOnlineStateChanged(out GmsvPlayerOnlineStateChanged x, IDecoded o)
        {
            x = new GmsvPlayerOnlineStateChanged();
            IDecoded[] a0;
            a0 = o.UnboxArray();
            Unbox_CharacterUID(out x.m_uid, a0[0]);
            Unbox_FloorTime(out x.m_disconnectedTime, a0[1]);
        }
        
        public static void Unbox_GmsvPlayerOnlineStateChanged(out GmsvPlayerOnlineStateChanged[] x, IDecoded o)
        {
            IDecoded[] a0;
            a0 = o.UnboxArray();
            x = new GmsvPlayerOnlineStateChanged[a0.Length];
            for (int i = 0; (i < a0.Length); i = (i + 1))
            {
                Unbox_GmsvPlayerOnlineStateChanged(out x[i], a0[i]);
            }
        }
        
        /// <summary>
        /// Emits [uid, disconnect time], boxed with Box_FloorTime to match Unbox_FloorTime on the
        /// read side.
        /// </summary>
        public static object Box(GmsvPlayerOnlineStateChanged x)
        {
            return new object[] {
                    Box_CharacterUID(x.m_uid),
                    Box_FloorTime(x.m_disconnectedTime)};
        }
        
        public static object Box(GmsvPlayerOnlineStateChanged[] x)
        {
            return x.Select(y => Box_GmsvPlayerOnlineStateChanged(y)).ToArray();
        }
        
        public static object Box_GmsvPlayerOnlineStateChanged(GmsvPlayerOnlineStateChanged x)
        {
            return new object[] {
                    Box_CharacterUID(x.m_uid),
                    Box_FloorTime(x.m_disconnectedTime)};
        }
        
        public static object Box_GmsvPlayerOnlineStateChanged(GmsvPlayerOnlineStateChanged[] x)
        {
            return x.Select(y => Box_GmsvPlayerOnlineStateChanged(y)).ToArray();
        }
        
        /// <summary>
        /// The uid at 0, then the group at 1, decoded through Unbox_e_CharGroup rather than as the
        /// raw byte used in the basic status message.
        /// </summary>
        public static void Unbox(out GmsvCharGroupChanged x, IDecoded o)
        {
            x = new GmsvCharGroupChanged();
            IDecoded[] a0;
            a0 = o.UnboxArray();
            Unbox_CharacterUID(out x.m_uid, a0[0]);
            Unbox_e_CharGroup(out x.m_group, a0[1]);
        }
        
        /// <summary>
        /// Decodes each outer element as a two-element group message.
        /// </summary>
        public static void Unbox(out GmsvCharGroupChanged[] x, IDecoded o)
        {
            IDecoded[] a0;
            a0 = o.UnboxArray();
            x = new GmsvCharGroupChanged[a0.Length];
            for (int i = 0; (i < a0.Length); i = (i + 1))
            {
                Unbox_GmsvCharGroupChanged(out x[i], a0[i]);
            }
        }
        
        public static void Unbox_GmsvCharGroupChanged(out GmsvCharGroupChanged x, IDecoded o)
        {
            x = new GmsvCharGroupChanged();
            IDecoded[] a0;
            a0 = o.UnboxArray();
            Unbox_CharacterUID(out x.m_uid, a0[0]);
            Unbox_e_CharGroup(out x.m_group, a0[1]);
        }
        
        public static void Unbox_GmsvCharGroupChanged(out GmsvCharGroupChanged[] x, IDecoded o)
        {
            IDecoded[] a0;
            a0 = o.UnboxArray();
            x = new GmsvCharGroupChanged[a0.Length];
            for (int i = 0; (i < a0.Length); i = (i + 1))
            {
                Unbox_GmsvCharGroupChanged(out x[i], a0[i]);
            }
        }
        
        /// <summary>
        /// Emits [uid, group], with the group boxed by Box_e_CharGroup.
        /// </summary>
        public static object Box(GmsvCharGroupChanged x)
        {
            return new object[] {
                    Box_CharacterUID(x.m_uid),
                    Box_e_CharGroup(x.m_group)};
        }
        
        public static object Box(GmsvCharGroupChanged[] x)
        {
            return x.Select(y => Box_GmsvCharGroupChanged(y)).ToArray();
        }
        
        public static object Box_GmsvCharGroupChanged(GmsvCharGroupChanged x)
        {
            return new object[] {
                    Box_CharacterUID(x.m_uid),
                    Box_e_CharGroup(x.m_group)};
        }
        
        public static object Box_GmsvCharGroupChanged(GmsvCharGroupChanged[] x)
        {
            return x.Select(y => Box_GmsvCharGroupChanged(y)).ToArray();
        }
        
        /// <summary>
        /// Two positions: the uid at 0 and the hate flag at 1.
        /// </summary>
        public static void Unbox(out GmsvNpcHateChanged x, IDecoded o)
        {
            x = new GmsvNpcHateChanged();
            IDecoded[] a0;
            a0 = o.UnboxArray();
            Unbox_CharacterUID(out x.m_uid, a0[0]);
            Unbox_bool(out x.m_haveHate, a0[1]);
        }
        
        /// <summary>
        /// Decodes each outer element as a two-element hate message.
        /// </summary>
        public static void Unbox(out GmsvNpcHateChanged[] x, IDecoded o)
        {
            IDecoded[] a0;
            a0 = o.UnboxArray();
            x = new GmsvNpcHateChanged[a0.Length];
            for (int i = 0; (i < a0.Length); i = (i + 1))
            {
                Unbox_GmsvNpcHateChanged(out x[i], a0[i]);
            }
        }
        
        public static void Unbox_GmsvNpcHateChanged(out GmsvNpcHateChanged x, IDecoded o)
        {
            x = new GmsvNpcHateChanged();
            IDecoded[] a0;
            a0 = o.UnboxArray();
            Unbox_CharacterUID(out x.m_uid, a0[0]);
            Unbox_bool(out x.m_haveHate, a0[1]);
        }
        
        public static void Unbox_GmsvNpcHateChanged(out GmsvNpcHateChanged[] x, IDecoded o)
        {
            IDecoded[] a0;
            a0 = o.UnboxArray();
            x = new GmsvNpcHateChanged[a0.Length];
            for (int i = 0; (i < a0.Length); i = (i + 1))
            {
                Unbox_GmsvNpcHateChanged(out x[i], a0[i]);
            }
        }
        
        /// <summary>
        /// Emits [uid, hate flag], the order both Unbox forms read.
        /// </summary>
        public static object Box(GmsvNpcHateChanged x)
        {
            return new object[] {
                    Box_CharacterUID(x.m_uid),
                    Box_bool(x.m_haveHate)};
        }
        
        public static object Box(GmsvNpcHateChanged[] x)
        {
            return x.Select(y => Box_GmsvNpcHateChanged(y)).ToArray();
        }
        
        public static object Box_GmsvNpcHateChanged(GmsvNpcHateChanged x)
        {
            return new object[] {
                    Box_CharacterUID(x.m_uid),
                    Box_bool(x.m_haveHate)};
        }
        
        public static object Box_GmsvNpcHateChanged(GmsvNpcHateChanged[] x)
        {
            return x.Select(y => Box_GmsvNpcHateChanged(y)).ToArray();
        }
        
        /// <summary>
        /// The message has no fields, yet the decoded value is still unpacked with UnboxArray. Its
        /// result is discarded, so any elements it holds are ignored and x is always a fresh empty
        /// instance.
        /// </summary>
        public static void Unbox(out GmsvRequestStaminaNotify x, IDecoded o)
        {
            x = new GmsvRequestStaminaNotify();
            o.UnboxArray();
        }
        
        /// <summary>
        /// Each element of the outer list is decoded through Unbox_GmsvRequestStaminaNotify into
        /// slot i; an empty outer list gives an empty array.
        /// </summary>
        public static void Unbox(out GmsvRequestStaminaNotify[] x, IDecoded o)
        {
            IDecoded[] a0;
            a0 = o.UnboxArray();
            x = new GmsvRequestStaminaNotify[a0.Length];
            for (int i = 0; (i < a0.Length); i = (i + 1))
            {
                Unbox_GmsvRequestStaminaNotify(out x[i], a0[i]);
            }
        }
    }
}
