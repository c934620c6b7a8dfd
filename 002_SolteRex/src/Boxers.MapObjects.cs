/*
 * Converts map and combat records to and from a positional tree of plain values. Each Box method
 * turns a record into an object[] holding its boxed fields in a fixed order. Each Unbox method
 * calls UnboxArray on an IDecoded and writes element k into the field at slot k. Nested records,
 * such as the rectangle inside barricades, occur grids and warp points, become nested arrays and
 * are read by recursing into that type's unboxer. Most types have two names with matching bodies,
 * a plain Unbox or Box and one suffixed with the type name, plus array forms that apply the single
 * form to each element.
 */
using System.Linq;
using SolteRex;
namespace SolteRex
{
    public static partial class Boxers
    {
        /// <summary>
        /// Reads five slots: slot 0 is the id, slots 1 to 3 are three doubles in the order str,
        /// dex, int, and slot 4 goes into m_aCombination through Unbox_SkillId. Which Unbox_SkillId
        /// overload runs for slot 4 depends on m_aCombination's declared type. A decoded list
        /// shorter than five throws IndexOutOfRangeException when the missing slot is read, and
        /// elements past index 4 are ignored.
        /// </summary>
        public static void Unbox_t_CombinationAttack(out t_CombinationAttack x, IDecoded o)
        {
            // x is assigned before any slot is read, which the language requires of an out
            // parameter on every normal return; each following call then overwrites one field of
            // this fresh record.
            x = new t_CombinationAttack();
            IDecoded[] a = o.UnboxArray();
            Unbox_CombinationAttackId(out x.m_mId, a[0]);
            Unbox_double(out x.m_str_k, a[1]);
            Unbox_double(out x.m_dex_k, a[2]);
            Unbox_double(out x.m_int_k, a[3]);
            Unbox_SkillId(out x.m_aCombination, a[4]);
        }
        /// <summary>
        /// Builds an array as long as the decoded list and fills element i from decoded element i,
        /// so order is kept. An empty decoded list yields an empty array, not null.
        /// </summary>
        public static void Unbox_t_CombinationAttack(out t_CombinationAttack[] x, IDecoded o)
        {
            IDecoded[] a = o.UnboxArray();
            x = new t_CombinationAttack[a.Length];
            
            for (int i = 0; i < a.Length; i++)
            {
                // Passing out x[i] writes straight into the array element, so no temporary is
                // needed and struct elements are filled in place.
                Unbox_t_CombinationAttack(out x[i], a[i]);
            }
        }
        /// <summary>
        /// Emits the five fields in the slot order Unbox_t_CombinationAttack reads back, so Box
        /// followed by Unbox restores each field. If the str and dex lines were swapped here but
        /// not in the unboxer, those two values would silently trade places on the round trip.
        /// </summary>
        public static object Box(t_CombinationAttack x)
        {
            return new object[] { 
            Box_CombinationAttackId(x.m_mId), 
            Box_double(x.m_str_k), 
            Box_double(x.m_dex_k), 
            Box_double(x.m_int_k), 
            Box_SkillId(x.m_aCombination), 
            };
        }
        /// <summary>
        /// Produces an object[] with one boxed entry per element, in input order, by projecting
        /// through Box_t_CombinationAttack; Enumerable.Select throws ArgumentNullException if x is
        /// null.
        /// </summary>
        public static object Box(t_CombinationAttack[] x)
        {
            return x.Select(y => Box_t_CombinationAttack(y)).ToArray();
        }
        /// <summary>
        /// Same five-slot layout as Box(t_CombinationAttack), and this is the name the array forms
        /// and the header boxer call, so a layout change has to be made in both bodies.
        /// </summary>
        public static object Box_t_CombinationAttack(t_CombinationAttack x)
        {
            return new object[] { 
            Box_CombinationAttackId(x.m_mId), 
            Box_double(x.m_str_k), 
            Box_double(x.m_dex_k), 
            Box_double(x.m_int_k), 
            Box_SkillId(x.m_aCombination), 
            };
        }
        public static object Box_t_CombinationAttack(t_CombinationAttack[] x)
        {
            return x.Select(y => Box_t_CombinationAttack(y)).ToArray();
        }

        /// <summary>
        /// Reads seven slots: slot 0 is right and slot 1 is left, both attack-set type ids. Slots 2
        /// through 6 are combination attack ids for sword, axe, mace, dagger and wand, in that
        /// order. The body matches Unbox_t_CombinationSet, which is the name the array overloads
        /// call.
        /// </summary>
        public static void Unbox(out t_CombinationSet x, IDecoded o)
        {
            x = new t_CombinationSet();
            IDecoded[] a = o.UnboxArray();
            Unbox_AttackSetTypeId(out x.right, a[0]);
            Unbox_AttackSetTypeId(out x.left, a[1]);
            Unbox_CombinationAttackId(out x.swordCombinationAttackId, a[2]);
            Unbox_CombinationAttackId(out x.axeCombinationAttackId, a[3]);
            Unbox_CombinationAttackId(out x.maceCombinationAttackId, a[4]);
            Unbox_CombinationAttackId(out x.daggerCombinationAttackId, a[5]);
            Unbox_CombinationAttackId(out x.wandCombinationAttackId, a[6]);
        }
        /// <summary>
        /// Sends each element to Unbox_t_CombinationSet rather than to the plain Unbox, so a
        /// decoded list of n elements yields n records, each read with the seven-slot layout.
        /// </summary>
        public static void Unbox(out t_CombinationSet[] x, IDecoded o)
        {
            IDecoded[] a = o.UnboxArray();
            x = new t_CombinationSet[a.Length];
            
            for (int i = 0; i < a.Length; i++)
            {
                Unbox_t_CombinationSet(out x[i], a[i]);
            }
        }
        /// <summary>
        /// Same seven-slot reader as Unbox(out t_CombinationSet); the header unboxers reach
        /// combination sets through this name.
        /// </summary>
        public static void Unbox_t_CombinationSet(out t_CombinationSet x, IDecoded o)
        {
            x = new t_CombinationSet();
            IDecoded[] a = o.UnboxArray();
            Unbox_AttackSetTypeId(out x.right, a[0]);
            Unbox_AttackSetTypeId(out x.left, a[1]);
            Unbox_CombinationAttackId(out x.swordCombinationAttackId, a[2]);
            Unbox_CombinationAttackId(out x.axeCombinationAttackId, a[3]);
            Unbox_CombinationAttackId(out x.maceCombinationAttackId, a[4]);
            Unbox_CombinationAttackId(out x.daggerCombinationAttackId, a[5]);
            Unbox_CombinationAttackId(out x.wandCombinationAttackId, a[6]);
        }
        public static void Unbox_t_CombinationSet(out t_CombinationSet[] x, IDecoded o)
        {
            IDecoded[] a = o.UnboxArray();
            x = new t_CombinationSet[a.Length];
            
            for (int i = 0; i < a.Length; i++)
            {
                Unbox_t_CombinationSet(out x[i], a[i]);
            }
        }
        /// <summary>
        /// Writes right before left, then the five weapon ids in the order sword, axe, mace,
        /// dagger, wand, which is the order both CombinationSet unboxers expect at slots 0 through
        /// 6.
        /// </summary>
        public static object Box(t_CombinationSet x)
        {
            return new object[] { 
            Box_AttackSetTypeId(x.right), 
            Box_AttackSetTypeId(x.left), 
            Box_CombinationAttackId(x.swordCombinationAttackId), 
            Box_CombinationAttackId(x.axeCombinationAttackId), 
            Box_CombinationAttackId(x.maceCombinationAttackId), 
            Box_CombinationAttackId(x.daggerCombinationAttackId), 
            Box_CombinationAttackId(x.wandCombinationAttackId), 
            };
        }
        public static object Box(t_CombinationSet[] x)
        {
            return x.Select(y => Box_t_CombinationSet(y)).ToArray();
        }
        /// <summary>
        /// Twin of Box(t_CombinationSet), used by the array projections and by the header boxers;
        /// the two slot lists must stay identical.
        /// </summary>
        public static object Box_t_CombinationSet(t_CombinationSet x)
        {
            return new object[] { 
            Box_AttackSetTypeId(x.right), 
            Box_AttackSetTypeId(x.left), 
            Box_CombinationAttackId(x.swordCombinationAttackId), 
            Box_CombinationAttackId(x.axeCombinationAttackId), 
            Box_CombinationAttackId(x.maceCombinationAttackId), 
            Box_CombinationAttackId(x.daggerCombinationAttackId), 
            Box_CombinationAttackId(x.wandCombinationAttackId), 
            };
        }
        public static object Box_t_CombinationSet(t_CombinationSet[] x)
        {
            return x.Select(y => Box_t_CombinationSet(y)).ToArray();
        }

        /// <summary>
        /// Reads a two-slot record: slot 0 feeds m_aData and slot 1 feeds m_combinationSet, and
        /// each slot is itself a nested decoded list handed to that type's unboxer. For slot 0,
        /// m_aData's declared type decides whether the single or the array overload of
        /// Unbox_t_CombinationAttack runs, so the decoded shape of slot 0 has to match that type.
        /// </summary>
        public static void Unbox(out t_CombinationAttackHeader x, IDecoded o)
        {
            x = new t_CombinationAttackHeader();
            IDecoded[] a = o.UnboxArray();
            Unbox_t_CombinationAttack(out x.m_aData, a[0]);
            Unbox_t_CombinationSet(out x.m_combinationSet, a[1]);
        }
        /// <summary>
        /// Each decoded element is itself a two-slot header list, read by
        /// Unbox_t_CombinationAttackHeader.
        /// </summary>
        public static void Unbox(out t_CombinationAttackHeader[] x, IDecoded o)
        {
            IDecoded[] a = o.UnboxArray();
            x = new t_CombinationAttackHeader[a.Length];
            
            for (int i = 0; i < a.Length; i++)
            {
                Unbox_t_CombinationAttackHeader(out x[i], a[i]);
            }
        }
        public static void Unbox_t_CombinationAttackHeader(out t_CombinationAttackHeader x, IDecoded o)
        {
            x = new t_CombinationAttackHeader();
            IDecoded[] a = o.UnboxArray();
            Unbox_t_CombinationAttack(out x.m_aData, a[0]);
            Unbox_t_CombinationSet(out x.m_combinationSet, a[1]);
        }
        public static void Unbox_t_CombinationAttackHeader(out t_CombinationAttackHeader[] x, IDecoded o)
        {
            IDecoded[] a = o.UnboxArray();
            x = new t_CombinationAttackHeader[a.Length];
            
            for (int i = 0; i < a.Length; i++)
            {
                Unbox_t_CombinationAttackHeader(out x[i], a[i]);
            }
        }
        /// <summary>
        /// Both parts are boxed as nested values, so a header becomes a two-element object[] whose
        /// elements are themselves object arrays, mirroring the nesting the header unboxer walks.
        /// </summary>
        public static object Box(t_CombinationAttackHeader x)
        {
            return new object[] { 
            Box_t_CombinationAttack(x.m_aData), 
            Box_t_CombinationSet(x.m_combinationSet), 
            };
        }
        /// <summary>
        /// One nested two-slot array per header, in input order.
        /// </summary>
        public static object Box(t_CombinationAttackHeader[] x)
        {
            return x.Select(y => Box_t_CombinationAttackHeader(y)).ToArray();
        }
        public static object Box_t_CombinationAttackHeader(t_CombinationAttackHeader x)
        {
            return new object[] { 
            Box_t_CombinationAttack(x.m_aData), 
            Box_t_CombinationSet(x.m_combinationSet), 
            };
        }
        public static object Box_t_CombinationAttackHeader(t_CombinationAttackHeader[] x)
        {
            return x.Select(y => Box_t_CombinationAttackHeader(y)).ToArray();
        }

        /// <summary>
        /// Reads four ushort slots in the order m_x, m_y, m_h, m_v. For example, a decoded list of
        /// 3, 5, 10, 4 gives m_x = 3, m_y = 5, m_h = 10 and m_v = 4, and boxing that record yields
        /// the same four values in the same order.
        /// </summary>
        public static void Unbox(out t_AllocatableRectObject x, IDecoded o)
        {
            x = new t_AllocatableRectObject();
            IDecoded[] a = o.UnboxArray();
            Unbox_ushort(out x.m_x, a[0]);
            Unbox_ushort(out x.m_y, a[1]);
            Unbox_ushort(out x.m_h, a[2]);
            Unbox_ushort(out x.m_v, a[3]);
        }
        public static void Unbox(out t_AllocatableRectObject[] x, IDecoded o)
        {
            IDecoded[] a = o.UnboxArray();
            x = new t_AllocatableRectObject[a.Length];
            
            for (int i = 0; i < a.Length; i++)
            {
                Unbox_t_AllocatableRectObject(out x[i], a[i]);
            }
        }
        /// <summary>
        /// Twin of Unbox(out t_AllocatableRectObject); the barricade, occur grid and warp point
        /// unboxers call this name for their rectangle slot.
        /// </summary>
        public static void Unbox_t_AllocatableRectObject(out t_AllocatableRectObject x, IDecoded o)
        {
            x = new t_AllocatableRectObject();
            IDecoded[] a = o.UnboxArray();
            Unbox_ushort(out x.m_x, a[0]);
            Unbox_ushort(out x.m_y, a[1]);
            Unbox_ushort(out x.m_h, a[2]);
            Unbox_ushort(out x.m_v, a[3]);
        }
        public static void Unbox_t_AllocatableRectObject(out t_AllocatableRectObject[] x, IDecoded o)
        {
            IDecoded[] a = o.UnboxArray();
            x = new t_AllocatableRectObject[a.Length];
            
            for (int i = 0; i < a.Length; i++)
            {
                Unbox_t_AllocatableRectObject(out x[i], a[i]);
            }
        }
        /// <summary>
        /// Barricades, occur grids and warp points each embed this four-slot list as one nested
        /// element, so changing its layout changes all three formats.
        /// </summary>
        public static object Box(t_AllocatableRectObject x)
        {
            return new object[] { 
            Box_ushort(x.m_x), 
            Box_ushort(x.m_y), 
            Box_ushort(x.m_h), 
            Box_ushort(x.m_v), 
            };
        }
        /// <summary>
        /// Projects each rectangle through Box_t_AllocatableRectObject, giving an array of
        /// four-element arrays.
        /// </summary>
        public static object Box(t_AllocatableRectObject[] x)
        {
            return x.Select(y => Box_t_AllocatableRectObject(y)).ToArray();
        }
        public static object Box_t_AllocatableRectObject(t_AllocatableRectObject x)
        {
            return new object[] { 
            Box_ushort(x.m_x), 
            Box_ushort(x.m_y), 
            Box_ushort(x.m_h), 
            Box_ushort(x.m_v), 
            };
        }
        public static object Box_t_AllocatableRectObject(t_AllocatableRectObject[] x)
        {
            return x.Select(y => Box_t_AllocatableRectObject(y)).ToArray();
        }

        /// <summary>
        /// Reads twelve slots: 0 is the bool flag and 1 the uint id. Slots 2 to 4 hold the float
        /// position x, y, z, slots 5 to 7 the short angles x, y, z, and slots 8 to 10 the uint
        /// model, occured and aOccur ids. Slot 11 holds the rectangle, passed whole to the
        /// rectangle unboxer that matches m_tRect's type, so that element must have the shape that
        /// unboxer reads.
        /// </summary>
        public static void Unbox(out t_Barricade x, IDecoded o)
        {
            x = new t_Barricade();
            IDecoded[] a = o.UnboxArray();
            Unbox_bool(out x.m_bForcedStartup, a[0]);
            Unbox_uint(out x.m_id, a[1]);
            Unbox_float(out x.m_x, a[2]);
            Unbox_float(out x.m_y, a[3]);
            Unbox_float(out x.m_z, a[4]);
            Unbox_short(out x.m_angleX, a[5]);
            Unbox_short(out x.m_angleY, a[6]);
            Unbox_short(out x.m_angleZ, a[7]);
            Unbox_uint(out x.m_modelId, a[8]);
            Unbox_uint(out x.m_occuredId, a[9]);
            Unbox_uint(out x.m_aOccurId, a[10]);
            Unbox_t_AllocatableRectObject(out x.m_tRect, a[11]);
        }
        /// <summary>
        /// An empty decoded list gives an empty barricade array; otherwise each element goes
        /// through the twelve-slot reader.
        /// </summary>
        public static void Unbox(out t_Barricade[] x, IDecoded o)
        {
            IDecoded[] a = o.UnboxArray();
            x = new t_Barricade[a.Length];
            
            for (int i = 0; i < a.Length; i++)
            {
                Unbox_t_Barricade(out x[i], a[i]);
            }
        }
        /// <summary>
        /// Same twelve-slot layout as Unbox(out t_Barricade); the barricade array overloads send
        /// each element here.
        /// </summary>
        public static void Unbox_t_Barricade(out t_Barricade x, IDecoded o)
        {
            x = new t_Barricade();
            IDecoded[] a = o.UnboxArray();
            Unbox_bool(out x.m_bForcedStartup, a[0]);
            Unbox_uint(out x.m_id, a[1]);
            Unbox_float(out x.m_x, a[2]);
            Unbox_float(out x.m_y, a[3]);
            Unbox_float(out x.m_z, a[4]);
            Unbox_short(out x.m_angleX, a[5]);
            Unbox_short(out x.m_angleY, a[6]);
            Unbox_short(out x.m_angleZ, a[7]);
            Unbox_uint(out x.m_modelId, a[8]);
            Unbox_uint(out x.m_occuredId, a[9]);
            Unbox_uint(out x.m_aOccurId, a[10]);
            Unbox_t_AllocatableRectObject(out x.m_tRect, a[11]);
        }
        public static void Unbox_t_Barricade(out t_Barricade[] x, IDecoded o)
        {
            IDecoded[] a = o.UnboxArray();
            x = new t_Barricade[a.Length];
            
            for (int i = 0; i < a.Length; i++)
            {
                Unbox_t_Barricade(out x[i], a[i]);
            }
        }
        /// <summary>
        /// This slot order (flag, id, x, y, z, three angles, three uint ids, rectangle) is the only
        /// link to the unboxers' field positions. Inserting a new field before m_modelId would
        /// shift the three ids and the rectangle down one slot for any reader still using the old
        /// order.
        /// </summary>
        public static object Box(t_Barricade x)
        {
            return new object[] { 
            Box_bool(x.m_bForcedStartup), 
            Box_uint(x.m_id), 
            Box_float(x.m_x), 
            Box_float(x.m_y), 
            Box_float(x.m_z), 
            Box_short(x.m_angleX), 
            Box_short(x.m_angleY), 
            Box_short(x.m_angleZ), 
            Box_uint(x.m_modelId), 
            Box_uint(x.m_occuredId), 
            Box_uint(x.m_aOccurId), 
            Box_t_AllocatableRectObject(x.m_tRect), 
            };
        }
        /// <summary>
        /// Projects through Box_t_Barricade, so each element becomes its own twelve-element array.
        /// </summary>
        public static object Box(t_Barricade[] x)
        {
            return x.Select(y => Box_t_Barricade(y)).ToArray();
        }
        /// <summary>
        /// Twin of Box(t_Barricade); the two slot lists must change together.
        /// </summary>
        public static object Box_t_Barricade(t_Barricade x)
        {
            return new object[] { 
            Box_bool(x.m_bForcedStartup), 
            Box_uint(x.m_id), 
            Box_float(x.m_x), 
            Box_float(x.m_y), 
            Box_float(x.m_z), 
            Box_short(x.m_angleX), 
            Box_short(x.m_angleY), 
            Box_short(x.m_angleZ), 
            Box_uint(x.m_modelId), 
            Box_uint(x.m_occuredId), 
            Box_uint(x.m_aOccurId), 
            Box_t_AllocatableRectObject(x.m_tRect), 
            };
        }
        public static object Box_t_Barricade(t_Barricade[] x)
        {
            return x.Select(y => Box_t_Barricade(y)).ToArray();
        }

        /// <summary>
        /// Reads seven slots: 0 is the flag, 1 m_aOccurId, 2 m_occurTypeId, 3 m_occuredId, 4 m_id,
        /// 5 the byte m_occurType and 6 the nested rectangle. Here m_id sits at slot 4, after the
        /// occur ids, whereas a barricade keeps it at slot 1, so the two layouts are not
        /// interchangeable even though they share field names.
        /// </summary>
        public static void Unbox(out t_OccurGrid x, IDecoded o)
        {
            x = new t_OccurGrid();
            IDecoded[] a = o.UnboxArray();
            Unbox_bool(out x.m_bForcedStartup, a[0]);
            Unbox_uint(out x.m_aOccurId, a[1]);
            Unbox_uint(out x.m_occurTypeId, a[2]);
            Unbox_uint(out x.m_occuredId, a[3]);
            Unbox_uint(out x.m_id, a[4]);
            Unbox_byte(out x.m_occurType, a[5]);
            Unbox_t_AllocatableRectObject(out x.m_tRect, a[6]);
        }
        public static void Unbox(out t_OccurGrid[] x, IDecoded o)
        {
            IDecoded[] a = o.UnboxArray();
            x = new t_OccurGrid[a.Length];
            
            for (int i = 0; i < a.Length; i++)
            {
                Unbox_t_OccurGrid(out x[i], a[i]);
            }
        }
        /// <summary>
        /// Twin of Unbox(out t_OccurGrid), used by both occur grid array overloads.
        /// </summary>
        public static void Unbox_t_OccurGrid(out t_OccurGrid x, IDecoded o)
        {
            x = new t_OccurGrid();
            IDecoded[] a = o.UnboxArray();
            Unbox_bool(out x.m_bForcedStartup, a[0]);
            Unbox_uint(out x.m_aOccurId, a[1]);
            Unbox_uint(out x.m_occurTypeId, a[2]);
            Unbox_uint(out x.m_occuredId, a[3]);
            Unbox_uint(out x.m_id, a[4]);
            Unbox_byte(out x.m_occurType, a[5]);
            Unbox_t_AllocatableRectObject(out x.m_tRect, a[6]);
        }
        public static void Unbox_t_OccurGrid(out t_OccurGrid[] x, IDecoded o)
        {
            IDecoded[] a = o.UnboxArray();
            x = new t_OccurGrid[a.Length];
            
            for (int i = 0; i < a.Length; i++)
            {
                Unbox_t_OccurGrid(out x[i], a[i]);
            }
        }
        /// <summary>
        /// Emits the seven-slot order the occur grid unboxers read, with slot 5 boxed as a byte and
        /// slot 6 as the nested rectangle list.
        /// </summary>
        public static object Box(t_OccurGrid x)
        {
            return new object[] { 
            Box_bool(x.m_bForcedStartup), 
            Box_uint(x.m_aOccurId), 
            Box_uint(x.m_occurTypeId), 
            Box_uint(x.m_occuredId), 
            Box_uint(x.m_id), 
            Box_byte(x.m_occurType), 
            Box_t_AllocatableRectObject(x.m_tRect), 
            };
        }
        /// <summary>
        /// One seven-element array per occur grid, in input order.
        /// </summary>
        public static object Box(t_OccurGrid[] x)
        {
            return x.Select(y => Box_t_OccurGrid(y)).ToArray();
        }
        public static object Box_t_OccurGrid(t_OccurGrid x)
        {
            return new object[] { 
            Box_bool(x.m_bForcedStartup), 
            Box_uint(x.m_aOccurId), 
            Box_uint(x.m_occurTypeId), 
            Box_uint(x.m_occuredId), 
            Box_uint(x.m_id), 
            Box_byte(x.m_occurType), 
            Box_t_AllocatableRectObject(x.m_tRect), 
            };
        }
        public static object Box_t_OccurGrid(t_OccurGrid[] x)
        {
            return x.Select(y => Box_t_OccurGrid(y)).ToArray();
        }

        public static void Unbox(out MapDataGridInfo x, IDecoded o)
        {
            x = new MapDataGridInfo();
            IDecoded[] a = o.UnboxArray();
        }
        /// <summary>
        /// Yields one default-constructed record per decoded element, so the result's length equals
        /// the decoded list's length.
        /// </summary>
        public static void Unbox(out MapDataGridInfo[] x, IDecoded o)
        {
            IDecoded[] a = o.UnboxArray();
            x = new MapDataGridInfo[a.Length];
            
            for (int i = 0; i < a.Length; i++)
            {
                Unbox_MapDataGridInfo(out x[i], a[i]);
            }
        }
        public static void Unbox_MapDataGridInfo(out MapDataGridInfo x, IDecoded o)
        {
            x = new MapDataGridInfo();
            IDecoded[] a = o.UnboxArray();
        }
        public static void Unbox_MapDataGridInfo(out MapDataGridInfo[] x, IDecoded o)
        {
            IDecoded[] a = o.UnboxArray();
            x = new MapDataGridInfo[a.Length];
            
            for (int i = 0; i < a.Length; i++)
            {
                Unbox_MapDataGridInfo(out x[i], a[i]);
            }
        }
        public static object Box(MapDataGridInfo x)
        {
            return new object[] { 
            };
        }
        public static object Box(MapDataGridInfo[] x)
        {
            return x.Select(y => Box_MapDataGridInfo(y)).ToArray();
        }
        public static object Box_MapDataGridInfo(MapDataGridInfo x)
        {
            return new object[] { 
            };
        }
        public static object Box_MapDataGridInfo(MapDataGridInfo[] x)
        {
            return x.Select(y => Box_MapDataGridInfo(y)).ToArray();
        }

        /// <summary>
        /// Reads twenty-four slots in a fixed order. 0 is the flag, 1 the id, 2 the script id, 3
        /// the pop group flag, 4 and 5 the short level min and max, 6 and 7 the first pop delay min
        /// and max, and 8 and 9 the pop interval min and max. 10 to 12 are the occured, aOccur and
        /// sibling ids, and 13 to 15 the int counts maxPopNum, sameExistNum and occurDeadNum. 16
        /// and 17 are float x and y, 18 the pop-angle flag, 19 the short angle, and 20 to 23 pop
        /// range, pop grid index, move range and hate range.
        /// </summary>
        public static void Unbox(out t_NpcGenerator x, IDecoded o)
        {
            x = new t_NpcGenerator();
            IDecoded[] a = o.UnboxArray();
            Unbox_bool(out x.m_bForcedStartup, a[0]);
            Unbox_uint(out x.m_id, a[1]);
            Unbox_uint(out x.m_scriptId, a[2]);
            Unbox_uint(out x.m_npcPopGroupFlag, a[3]);
            Unbox_short(out x.m_npcCorrectLvMin, a[4]);
            Unbox_short(out x.m_npcCorrectLvMax, a[5]);
            Unbox_uint(out x.m_npcPopFirstDelayMin, a[6]);
            Unbox_uint(out x.m_npcPopFirstDelayMax, a[7]);
            Unbox_uint(out x.m_npcPopIntervalMin, a[8]);
            Unbox_uint(out x.m_npcPopIntervalMax, a[9]);
            Unbox_uint(out x.m_occuredId, a[10]);
            Unbox_uint(out x.m_aOccurId, a[11]);
            Unbox_uint(out x.m_aSiblingId, a[12]);
            // Min and max pairs above are copied as decoded, with no check that min does not
            // exceed max.
            Unbox_int(out x.m_maxPopNum, a[13]);
            Unbox_int(out x.m_sameExistNum, a[14]);
            Unbox_int(out x.m_occurDeadNum, a[15]);
            Unbox_float(out x.m_x, a[16]);
            Unbox_float(out x.m_y, a[17]);
            Unbox_bool(out x.m_bUsePopAngle, a[18]);
            Unbox_short(out x.m_popAngle, a[19]);
            Unbox_float(out x.m_popRange, a[20]);
            Unbox_uint(out x.m_aPopGridIndex, a[21]);
            Unbox_float(out x.m_moveRange, a[22]);
            Unbox_float(out x.m_hateRange, a[23]);
        }
        public static void Unbox(out t_NpcGenerator[] x, IDecoded o)
        {
            IDecoded[] a = o.UnboxArray();
            x = new t_NpcGenerator[a.Length];
            
            for (int i = 0; i < a.Length; i++)
            {
                Unbox_t_NpcGenerator(out x[i], a[i]);
            }
        }
        /// <summary>
        /// Twin of Unbox(out t_NpcGenerator), and the one the generator array overloads call; its
        /// twenty-four slot positions must match the plain version.
        /// </summary>
        public static void Unbox_t_NpcGenerator(out t_NpcGenerator x, IDecoded o)
        {
            x = new t_NpcGenerator();
            IDecoded[] a = o.UnboxArray();
            Unbox_bool(out x.m_bForcedStartup, a[0]);
            Unbox_uint(out x.m_id, a[1]);
            Unbox_uint(out x.m_scriptId, a[2]);
            Unbox_uint(out x.m_npcPopGroupFlag, a[3]);
            Unbox_short(out x.m_npcCorrectLvMin, a[4]);
            Unbox_short(out x.m_npcCorrectLvMax, a[5]);
            Unbox_uint(out x.m_npcPopFirstDelayMin, a[6]);
            Unbox_uint(out x.m_npcPopFirstDelayMax, a[7]);
            Unbox_uint(out x.m_npcPopIntervalMin, a[8]);
            Unbox_uint(out x.m_npcPopIntervalMax, a[9]);
            Unbox_uint(out x.m_occuredId, a[10]);
            Unbox_uint(out x.m_aOccurId, a[11]);
            Unbox_uint(out x.m_aSiblingId, a[12]);
            Unbox_int(out x.m_maxPopNum, a[13]);
            Unbox_int(out x.m_sameExistNum, a[14]);
            Unbox_int(out x.m_occurDeadNum, a[15]);
            Unbox_float(out x.m_x, a[16]);
            Unbox_float(out x.m_y, a[17]);
            Unbox_bool(out x.m_bUsePopAngle, a[18]);
            Unbox_short(out x.m_popAngle, a[19]);
            Unbox_float(out x.m_popRange, a[20]);
            Unbox_uint(out x.m_aPopGridIndex, a[21]);
            Unbox_float(out x.m_moveRange, a[22]);
            Unbox_float(out x.m_hateRange, a[23]);
        }
        public static void Unbox_t_NpcGenerator(out t_NpcGenerator[] x, IDecoded o)
        {
            IDecoded[] a = o.UnboxArray();
            x = new t_NpcGenerator[a.Length];
            
            for (int i = 0; i < a.Length; i++)
            {
                Unbox_t_NpcGenerator(out x[i], a[i]);
            }
        }
        /// <summary>
        /// Each slot goes through the boxer for its own field type, for example Box_short for the
        /// level bounds and angle and Box_int for the three counts. Every slot's boxer pairs with
        /// the unboxer of the same type at the same index in the generator unboxers.
        /// </summary>
        public static object Box(t_NpcGenerator x)
        {
            return new object[] { 
            Box_bool(x.m_bForcedStartup), 
            Box_uint(x.m_id), 
            Box_uint(x.m_scriptId), 
            Box_uint(x.m_npcPopGroupFlag), 
            Box_short(x.m_npcCorrectLvMin), 
            Box_short(x.m_npcCorrectLvMax), 
            Box_uint(x.m_npcPopFirstDelayMin), 
            Box_uint(x.m_npcPopFirstDelayMax), 
            Box_uint(x.m_npcPopIntervalMin), 
            Box_uint(x.m_npcPopIntervalMax), 
            Box_uint(x.m_occuredId), 
            Box_uint(x.m_aOccurId), 
            Box_uint(x.m_aSiblingId), 
            Box_int(x.m_maxPopNum), 
            Box_int(x.m_sameExistNum), 
            Box_int(x.m_occurDeadNum), 
            Box_float(x.m_x), 
            Box_float(x.m_y), 
            Box_bool(x.m_bUsePopAngle), 
            Box_short(x.m_popAngle), 
            Box_float(x.m_popRange), 
            Box_uint(x.m_aPopGridIndex), 
            Box_float(x.m_moveRange), 
            Box_float(x.m_hateRange), 
            };
        }
        public static object Box(t_NpcGenerator[] x)
        {
            // Projects each generator through Box_t_NpcGenerator, giving an array of
            // twenty-four-element arrays.
            return x.Select(y => Box_t_NpcGenerator(y)).ToArray();
        }
        /// <summary>
        /// Twin of Box(t_NpcGenerator); a field added to one slot list and not the other makes the
        /// two boxers disagree.
        /// </summary>
        public static object Box_t_NpcGenerator(t_NpcGenerator x)
        {
            return new object[] { 
            Box_bool(x.m_bForcedStartup), 
            Box_uint(x.m_id), 
            Box_uint(x.m_scriptId), 
            Box_uint(x.m_npcPopGroupFlag), 
            Box_short(x.m_npcCorrectLvMin), 
            Box_short(x.m_npcCorrectLvMax), 
            Box_uint(x.m_npcPopFirstDelayMin), 
            Box_uint(x.m_npcPopFirstDelayMax), 
            Box_uint(x.m_npcPopIntervalMin), 
            Box_uint(x.m_npcPopIntervalMax), 
            Box_uint(x.m_occuredId), 
            Box_uint(x.m_aOccurId), 
            Box_uint(x.m_aSiblingId), 
            Box_int(x.m_maxPopNum), 
            Box_int(x.m_sameExistNum), 
            Box_int(x.m_occurDeadNum), 
            Box_float(x.m_x), 
            Box_float(x.m_y), 
            Box_bool(x.m_bUsePopAngle), 
            Box_short(x.m_popAngle), 
            Box_float(x.m_popRange), 
            Box_uint(x.m_aPopGridIndex), 
            Box_float(x.m_moveRange), 
            Box_float(x.m_hateRange), 
            };
        }
        public static object Box_t_NpcGenerator(t_NpcGenerator[] x)
        {
            return x.Select(y => Box_t_NpcGenerator(y)).ToArray();
        }

        /// <summary>
        /// Reads three slots: 0 is the floor id, 1 the warp point id and 2 the nested rectangle.
        /// When m_tRect is a single rectangle, the record boxes to floorId, warpPointId and a
        /// nested four-value list.
        /// </summary>
        public static void Unbox(out t_WarpPoint x, IDecoded o)
        {
            x = new t_WarpPoint();
            IDecoded[] a = o.UnboxArray();
            Unbox_uint(out x.m_floorId, a[0]);
            Unbox_uint(out x.m_warpPointId, a[1]);
            Unbox_t_AllocatableRectObject(out x.m_tRect, a[2]);
        }
        public static void Unbox(out t_WarpPoint[] x, IDecoded o)
        {
            IDecoded[] a = o.UnboxArray();
            x = new t_WarpPoint[a.Length];
            
            for (int i = 0; i < a.Length; i++)
            {
                Unbox_t_WarpPoint(out x[i], a[i]);
            }
        }
        /// <summary>
        /// Twin of Unbox(out t_WarpPoint), called by both warp point array overloads.
        /// </summary>
        public static void Unbox_t_WarpPoint(out t_WarpPoint x, IDecoded o)
        {
            x = new t_WarpPoint();
            IDecoded[] a = o.UnboxArray();
            Unbox_uint(out x.m_floorId, a[0]);
            Unbox_uint(out x.m_warpPointId, a[1]);
            Unbox_t_AllocatableRectObject(out x.m_tRect, a[2]);
        }
        public static void Unbox_t_WarpPoint(out t_WarpPoint[] x, IDecoded o)
        {
            IDecoded[] a = o.UnboxArray();
            x = new t_WarpPoint[a.Length];
            
            for (int i = 0; i < a.Length; i++)
            {
                Unbox_t_WarpPoint(out x[i], a[i]);
            }
        }
        /// <summary>
        /// Writes floor id, then warp point id, then the rectangle, which is the order both warp
        /// point unboxers read.
        /// </summary>
        public static object Box(t_WarpPoint x)
        {
            return new object[] { 
            Box_uint(x.m_floorId), 
            Box_uint(x.m_warpPointId), 
            Box_t_AllocatableRectObject(x.m_tRect), 
            };
        }
        public static object Box(t_WarpPoint[] x)
        {
            return x.Select(y => Box_t_WarpPoint(y)).ToArray();
        }
        public static object Box_t_WarpPoint(t_WarpPoint x)
        {
            return new object[] { 
            Box_uint(x.m_floorId), 
            Box_uint(x.m_warpPointId), 
            Box_t_AllocatableRectObject(x.m_tRect), 
            };
        }
        public static object Box_t_WarpPoint(t_WarpPoint[] x)
        {
            return x.Select(y => Box_t_WarpPoint(y)).ToArray();
        }

        /// <summary>
        /// Reads six slots: 0 and 1 are float x and y, 2 the short angle, 3 the byte warp point
        /// sequence, 4 the byte char group and 5 the category. Slot 5 is converted by
        /// Unbox_WarpOutPointCategory instead of a primitive unboxer, so the decoded value there
        /// must be in the form that method accepts.
        /// </summary>
        public static void Unbox(out t_WarpOutPoint x, IDecoded o)
        {
            x = new t_WarpOutPoint();
            IDecoded[] a = o.UnboxArray();
            Unbox_float(out x.m_x, a[0]);
            Unbox_float(out x.m_y, a[1]);
            Unbox_short(out x.m_angle, a[2]);
            Unbox_byte(out x.m_warpPointSequence, a[3]);
            Unbox_byte(out x.m_charGroup, a[4]);
            Unbox_WarpOutPointCategory(out x.m_category, a[5]);
        }
        public static void Unbox(out t_WarpOutPoint[] x, IDecoded o)
        {
            IDecoded[] a = o.UnboxArray();
            x = new t_WarpOutPoint[a.Length];
            
            for (int i = 0; i < a.Length; i++)
            {
                Unbox_t_WarpOutPoint(out x[i], a[i]);
            }
        }
        /// <summary>
        /// Twin of Unbox(out t_WarpOutPoint); both warp-out array overloads send their elements
        /// here.
        /// </summary>
        public static void Unbox_t_WarpOutPoint(out t_WarpOutPoint x, IDecoded o)
        {
            x = new t_WarpOutPoint();
            IDecoded[] a = o.UnboxArray();
            Unbox_float(out x.m_x, a[0]);
            Unbox_float(out x.m_y, a[1]);
            Unbox_short(out x.m_angle, a[2]);
            Unbox_byte(out x.m_warpPointSequence, a[3]);
            Unbox_byte(out x.m_charGroup, a[4]);
            Unbox_WarpOutPointCategory(out x.m_category, a[5]);
        }
        /// <summary>
        /// Each decoded element is read by Unbox_t_WarpOutPoint, so a decoded list of three entries
        /// yields a three-element array in the same order.
        /// </summary>
        public static void Unbox_t_WarpOutPoint(out t_WarpOutPoint[] x, IDecoded o)
        {
            IDecoded[] a = o.UnboxArray();
            x = new t_WarpOutPoint[a.Length];
            
            for (int i = 0; i < a.Length; i++)
            {
                Unbox_t_WarpOutPoint(out x[i], a[i]);
            }
        }
    }
}
