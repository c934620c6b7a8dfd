/*
 * Converts a set of value types between the integers they are stored as and the objects used by
 * decoding and boxing. Each Unbox method asks an IDecoded for an integer through UnboxInt and
 * casts it to the target type. Array forms ask for a list through UnboxArray, allocate an array of
 * the same length and fill every slot through the type-named single-value unboxer. Box methods go
 * the other way, returning the integer form as object, and their array forms return object[].
 * Overloads picked by argument type sit beside twins that carry the type name, and both reach the
 * same cast; no method keeps state between calls.
 */
using System.Linq;
namespace SolteRex
{
    /// <summary>
    /// 自动生成的拆装箱方法类
    /// </summary>
    public static partial class Boxers
    {
        /// <summary>
        /// Which overload runs is picked by the compile-time type of the out argument, so a caller
        /// declaring an e_HitBoundType variable reaches this one. The integer from UnboxInt is
        /// converted by an explicit cast with no range check: if UnboxInt yields 5, the result is
        /// (e_HitBoundType)5 whether or not the type has a member with that value.
        /// </summary>
        public static void Unbox(out e_HitBoundType x, IDecoded o)
        {
            // If o is null, the call on it throws NullReferenceException before x is set.
            x = (e_HitBoundType)o.UnboxInt();
        }
        /// <summary>
        /// The array is built from the list that UnboxArray returns. Its length fixes the result
        /// size and each element is unboxed on its own. An empty list gives a zero-length array,
        /// not null.
        /// </summary>
        public static void Unbox(out e_HitBoundType[] x, IDecoded o)
        {
            var __array__ = o.UnboxArray();
            // Allocating before the loop lets each out argument below write straight into its slot
            // of the new array.
            x = new e_HitBoundType[__array__.Length];
            // For a two-element list the loop runs with indices 0 and 1, passing list element i to
            // the single-value unboxer and storing the result in x[i]. An exception on any element
            // ends the loop there.
            for (var __i__ = 0; __i__ < __array__.Length; __i__++)
                Unbox_e_HitBoundType(out x[__i__], __array__[__i__]);
        }
        /// <summary>
        /// Same cast as the unprefixed overload above, but reachable by name. The array loops for
        /// this type call this form for each element, so it is the one that decides how elements
        /// are read.
        /// </summary>
        public static void Unbox_e_HitBoundType(out e_HitBoundType x, IDecoded o)
        {
            x = (e_HitBoundType)o.UnboxInt();
        }
        /// <summary>
        /// Named twin of the array overload above with identical steps, so a change to how these
        /// arrays are read has to be made in both.
        /// </summary>
        public static void Unbox_e_HitBoundType(out e_HitBoundType[] x, IDecoded o)
        {
            var __array__ = o.UnboxArray();
            x = new e_HitBoundType[__array__.Length];
            for (var __i__ = 0; __i__ < __array__.Length; __i__++)
                Unbox_e_HitBoundType(out x[__i__], __array__[__i__]);
        }
        /// <summary>
        /// Returns the integer form boxed as int, mirroring the UnboxInt read: a value whose
        /// integer is 3 comes back as a boxed int 3.
        /// </summary>
        public static object Box(e_HitBoundType x)
        {
            return (int)x;
        }
        public static object Box(e_HitBoundType[] x)
        {
            // Cast<object> only boxes each element, so the object[] holds values of type
            // e_HitBoundType rather than ints. Box_e_HitBoundType on an array converts each
            // element to int instead. A null array makes LINQ throw ArgumentNullException.
            return x.Cast<object>().ToArray();
        }
        public static object Box_e_HitBoundType(e_HitBoundType x)
        {
            return (int)x;
        }
        public static object Box_e_HitBoundType(e_HitBoundType[] x)
        {
            // Each element goes through the single-value boxer, so elements whose integers are 1
            // and 4 become an object[] holding boxed ints 1 and 4. An empty array gives an empty
            // object[].
            return x.Select(y => Box_e_HitBoundType(y)).ToArray();
        }
        /// <summary>
        /// Same integer-to-type cast as the other readers: for an integer of 2 from UnboxInt, the
        /// result is (e_BillboardOrigin)2.
        /// </summary>
        public static void Unbox(out e_BillboardOrigin x, IDecoded o)
        {
            x = (e_BillboardOrigin)o.UnboxInt();
        }
        public static void Unbox(out e_BillboardOrigin[] x, IDecoded o)
        {
            // The length read here is the only size information used, so the result array matches
            // the decoded list one to one.
            var __array__ = o.UnboxArray();
            x = new e_BillboardOrigin[__array__.Length];
            // Position is kept: list element 0 becomes x[0], element 1 becomes x[1], and so on.
            for (var __i__ = 0; __i__ < __array__.Length; __i__++)
                Unbox_e_BillboardOrigin(out x[__i__], __array__[__i__]);
        }
        public static void Unbox_e_BillboardOrigin(out e_BillboardOrigin x, IDecoded o)
        {
            x = (e_BillboardOrigin)o.UnboxInt();
        }
        public static void Unbox_e_BillboardOrigin(out e_BillboardOrigin[] x, IDecoded o)
        {
            var __array__ = o.UnboxArray();
            x = new e_BillboardOrigin[__array__.Length];
            for (var __i__ = 0; __i__ < __array__.Length; __i__++)
                Unbox_e_BillboardOrigin(out x[__i__], __array__[__i__]);
        }
        /// <summary>
        /// The result is a boxed int, so a caller reading it back must unbox it as int, not as
        /// e_BillboardOrigin.
        /// </summary>
        public static object Box(e_BillboardOrigin x)
        {
            return (int)x;
        }
        public static object Box(e_BillboardOrigin[] x)
        {
            // Elements keep their e_BillboardOrigin type inside the returned object[]. Use
            // Box_e_BillboardOrigin on the array when int elements are needed.
            return x.Cast<object>().ToArray();
        }
        public static object Box_e_BillboardOrigin(e_BillboardOrigin x)
        {
            return (int)x;
        }
        public static object Box_e_BillboardOrigin(e_BillboardOrigin[] x)
        {
            // Gives an object[] of boxed ints with the same length as x.
            return x.Select(y => Box_e_BillboardOrigin(y)).ToArray();
        }
        /// <summary>
        /// e_Race values arrive as plain integers; the explicit cast accepts any integer UnboxInt
        /// returns.
        /// </summary>
        public static void Unbox(out e_Race x, IDecoded o)
        {
            x = (e_Race)o.UnboxInt();
        }
        public static void Unbox(out e_Race[] x, IDecoded o)
        {
            // Each item of the list from UnboxArray is passed as the IDecoded argument of
            // Unbox_e_Race.
            var __array__ = o.UnboxArray();
            x = new e_Race[__array__.Length];
            for (var __i__ = 0; __i__ < __array__.Length; __i__++)
                Unbox_e_Race(out x[__i__], __array__[__i__]);
        }
        public static void Unbox_e_Race(out e_Race x, IDecoded o)
        {
            x = (e_Race)o.UnboxInt();
        }
        public static void Unbox_e_Race(out e_Race[] x, IDecoded o)
        {
            var __array__ = o.UnboxArray();
            x = new e_Race[__array__.Length];
            for (var __i__ = 0; __i__ < __array__.Length; __i__++)
                Unbox_e_Race(out x[__i__], __array__[__i__]);
        }
        /// <summary>
        /// Box and Box_e_Race return the same boxed int for a given value, so either can be used
        /// for single values.
        /// </summary>
        public static object Box(e_Race x)
        {
            return (int)x;
        }
        public static object Box(e_Race[] x)
        {
            // A two-element input gives a two-element object[] whose entries unbox as e_Race, not
            // as int.
            return x.Cast<object>().ToArray();
        }
        public static object Box_e_Race(e_Race x)
        {
            return (int)x;
        }
        public static object Box_e_Race(e_Race[] x)
        {
            return x.Select(y => Box_e_Race(y)).ToArray();
        }
        /// <summary>
        /// The array loops call Unbox_e_NpcType rather than this overload, so a change to how
        /// e_NpcType is read must be made in both single-value readers.
        /// </summary>
        public static void Unbox(out e_NpcType x, IDecoded o)
        {
            x = (e_NpcType)o.UnboxInt();
        }
        public static void Unbox(out e_NpcType[] x, IDecoded o)
        {
            // An empty decoded list gives a zero-length e_NpcType array, and the loop body never
            // runs.
            var __array__ = o.UnboxArray();
            x = new e_NpcType[__array__.Length];
            for (var __i__ = 0; __i__ < __array__.Length; __i__++)
                Unbox_e_NpcType(out x[__i__], __array__[__i__]);
        }
        public static void Unbox_e_NpcType(out e_NpcType x, IDecoded o)
        {
            x = (e_NpcType)o.UnboxInt();
        }
        public static void Unbox_e_NpcType(out e_NpcType[] x, IDecoded o)
        {
            var __array__ = o.UnboxArray();
            x = new e_NpcType[__array__.Length];
            for (var __i__ = 0; __i__ < __array__.Length; __i__++)
                Unbox_e_NpcType(out x[__i__], __array__[__i__]);
        }
        public static object Box(e_NpcType x)
        {
            return (int)x;
        }
        public static object Box(e_NpcType[] x)
        {
            // Entries of the returned object[] are e_NpcType values, not the int form returned by
            // the single-value Box.
            return x.Cast<object>().ToArray();
        }
        public static object Box_e_NpcType(e_NpcType x)
        {
            return (int)x;
        }
        public static object Box_e_NpcType(e_NpcType[] x)
        {
            // Matches the single-value boxer element by element: x[i] becomes the boxed int of
            // x[i].
            return x.Select(y => Box_e_NpcType(y)).ToArray();
        }
        /// <summary>
        /// An integer of 0 from UnboxInt yields (e_MinimapIcon)0; other integers are cast the same
        /// way.
        /// </summary>
        public static void Unbox(out e_MinimapIcon x, IDecoded o)
        {
            x = (e_MinimapIcon)o.UnboxInt();
        }
        public static void Unbox(out e_MinimapIcon[] x, IDecoded o)
        {
            // The result has exactly as many slots as the decoded list and is filled in list
            // order.
            var __array__ = o.UnboxArray();
            x = new e_MinimapIcon[__array__.Length];
            for (var __i__ = 0; __i__ < __array__.Length; __i__++)
                Unbox_e_MinimapIcon(out x[__i__], __array__[__i__]);
        }
        public static void Unbox_e_MinimapIcon(out e_MinimapIcon x, IDecoded o)
        {
            x = (e_MinimapIcon)o.UnboxInt();
        }
        public static void Unbox_e_MinimapIcon(out e_MinimapIcon[] x, IDecoded o)
        {
            var __array__ = o.UnboxArray();
            x = new e_MinimapIcon[__array__.Length];
            for (var __i__ = 0; __i__ < __array__.Length; __i__++)
                Unbox_e_MinimapIcon(out x[__i__], __array__[__i__]);
        }
        public static object Box(e_MinimapIcon x)
        {
            return (int)x;
        }
        public static object Box(e_MinimapIcon[] x)
        {
            // Elements keep the e_MinimapIcon type; only the named array boxer turns them into
            // ints.
            return x.Cast<object>().ToArray();
        }
        public static object Box_e_MinimapIcon(e_MinimapIcon x)
        {
            return (int)x;
        }
        public static object Box_e_MinimapIcon(e_MinimapIcon[] x)
        {
            return x.Select(y => Box_e_MinimapIcon(y)).ToArray();
        }
        /// <summary>
        /// Any integer is accepted and cast, so the value can lie outside the members
        /// e_DropCategory declares.
        /// </summary>
        public static void Unbox(out e_DropCategory x, IDecoded o)
        {
            x = (e_DropCategory)o.UnboxInt();
        }
        public static void Unbox(out e_DropCategory[] x, IDecoded o)
        {
            // The list from UnboxArray is read only for its length and its items.
            var __array__ = o.UnboxArray();
            x = new e_DropCategory[__array__.Length];
            for (var __i__ = 0; __i__ < __array__.Length; __i__++)
                Unbox_e_DropCategory(out x[__i__], __array__[__i__]);
        }
        public static void Unbox_e_DropCategory(out e_DropCategory x, IDecoded o)
        {
            x = (e_DropCategory)o.UnboxInt();
        }
        public static void Unbox_e_DropCategory(out e_DropCategory[] x, IDecoded o)
        {
            var __array__ = o.UnboxArray();
            x = new e_DropCategory[__array__.Length];
            for (var __i__ = 0; __i__ < __array__.Length; __i__++)
                Unbox_e_DropCategory(out x[__i__], __array__[__i__]);
        }
        public static object Box(e_DropCategory x)
        {
            return (int)x;
        }
        public static object Box(e_DropCategory[] x)
        {
            // Unlike Box_e_DropCategory on arrays, this keeps each element as e_DropCategory
            // inside the object[].
            return x.Cast<object>().ToArray();
        }
        public static object Box_e_DropCategory(e_DropCategory x)
        {
            return (int)x;
        }
        public static object Box_e_DropCategory(e_DropCategory[] x)
        {
            return x.Select(y => Box_e_DropCategory(y)).ToArray();
        }
        /// <summary>
        /// The integer from UnboxInt is cast to e_AiMode without validation.
        /// </summary>
        public static void Unbox(out e_AiMode x, IDecoded o)
        {
            x = (e_AiMode)o.UnboxInt();
        }
        public static void Unbox(out e_AiMode[] x, IDecoded o)
        {
            // A list of three items gives an e_AiMode array of length three, each slot set by
            // Unbox_e_AiMode.
            var __array__ = o.UnboxArray();
            x = new e_AiMode[__array__.Length];
            for (var __i__ = 0; __i__ < __array__.Length; __i__++)
                Unbox_e_AiMode(out x[__i__], __array__[__i__]);
        }
        public static void Unbox_e_AiMode(out e_AiMode x, IDecoded o)
        {
            x = (e_AiMode)o.UnboxInt();
        }
        public static void Unbox_e_AiMode(out e_AiMode[] x, IDecoded o)
        {
            var __array__ = o.UnboxArray();
            x = new e_AiMode[__array__.Length];
            for (var __i__ = 0; __i__ < __array__.Length; __i__++)
                Unbox_e_AiMode(out x[__i__], __array__[__i__]);
        }
        public static object Box(e_AiMode x)
        {
            return (int)x;
        }
        public static object Box(e_AiMode[] x)
        {
            // Each element is boxed as e_AiMode, not converted to int.
            return x.Cast<object>().ToArray();
        }
        public static object Box_e_AiMode(e_AiMode x)
        {
            return (int)x;
        }
        public static object Box_e_AiMode(e_AiMode[] x)
        {
            // Converts every element to a boxed int through Box_e_AiMode, keeping order and
            // length.
            return x.Select(y => Box_e_AiMode(y)).ToArray();
        }
        /// <summary>
        /// Reads e_ItemGrade as an integer; the same cast is used by Unbox_e_ItemGrade below.
        /// </summary>
        public static void Unbox(out e_ItemGrade x, IDecoded o)
        {
            x = (e_ItemGrade)o.UnboxInt();
        }
        public static void Unbox(out e_ItemGrade[] x, IDecoded o)
        {
            // Allocation uses the decoded list length, so no item is dropped or added.
            var __array__ = o.UnboxArray();
            x = new e_ItemGrade[__array__.Length];
            for (var __i__ = 0; __i__ < __array__.Length; __i__++)
                Unbox_e_ItemGrade(out x[__i__], __array__[__i__]);
        }
        public static void Unbox_e_ItemGrade(out e_ItemGrade x, IDecoded o)
        {
            x = (e_ItemGrade)o.UnboxInt();
        }
        public static void Unbox_e_ItemGrade(out e_ItemGrade[] x, IDecoded o)
        {
            var __array__ = o.UnboxArray();
            x = new e_ItemGrade[__array__.Length];
            for (var __i__ = 0; __i__ < __array__.Length; __i__++)
                Unbox_e_ItemGrade(out x[__i__], __array__[__i__]);
        }
        public static object Box(e_ItemGrade x)
        {
            return (int)x;
        }
        public static object Box(e_ItemGrade[] x)
        {
            // The object[] holds e_ItemGrade values; the named array boxer gives ints instead.
            return x.Cast<object>().ToArray();
        }
        public static object Box_e_ItemGrade(e_ItemGrade x)
        {
            return (int)x;
        }
        public static object Box_e_ItemGrade(e_ItemGrade[] x)
        {
            return x.Select(y => Box_e_ItemGrade(y)).ToArray();
        }
        /// <summary>
        /// ItemGradeDefine is handled like the other types here: read as an integer, then cast.
        /// </summary>
        public static void Unbox(out ItemGradeDefine x, IDecoded o)
        {
            x = (ItemGradeDefine)o.UnboxInt();
        }
        public static void Unbox(out ItemGradeDefine[] x, IDecoded o)
        {
            // Each decoded item fills the slot with the same index in the new ItemGradeDefine
            // array.
            var __array__ = o.UnboxArray();
            x = new ItemGradeDefine[__array__.Length];
            for (var __i__ = 0; __i__ < __array__.Length; __i__++)
                Unbox_ItemGradeDefine(out x[__i__], __array__[__i__]);
        }
        public static void Unbox_ItemGradeDefine(out ItemGradeDefine x, IDecoded o)
        {
            x = (ItemGradeDefine)o.UnboxInt();
        }
        public static void Unbox_ItemGradeDefine(out ItemGradeDefine[] x, IDecoded o)
        {
            var __array__ = o.UnboxArray();
            x = new ItemGradeDefine[__array__.Length];
            for (var __i__ = 0; __i__ < __array__.Length; __i__++)
                Unbox_ItemGradeDefine(out x[__i__], __array__[__i__]);
        }
        public static object Box(ItemGradeDefine x)
        {
            return (int)x;
        }
        public static object Box(ItemGradeDefine[] x)
        {
            // Each entry stays typed as ItemGradeDefine after boxing.
            return x.Cast<object>().ToArray();
        }
        public static object Box_ItemGradeDefine(ItemGradeDefine x)
        {
            return (int)x;
        }
        public static object Box_ItemGradeDefine(ItemGradeDefine[] x)
        {
            // Each ItemGradeDefine element becomes its int form, so the output length equals
            // x.Length.
            return x.Select(y => Box_ItemGradeDefine(y)).ToArray();
        }
        /// <summary>
        /// An integer from UnboxInt is cast to e_ItemCategory without a range check.
        /// </summary>
        public static void Unbox(out e_ItemCategory x, IDecoded o)
        {
            x = (e_ItemCategory)o.UnboxInt();
        }
        public static void Unbox(out e_ItemCategory[] x, IDecoded o)
        {
            // Empty input gives an empty e_ItemCategory array; no item is read.
            var __array__ = o.UnboxArray();
            x = new e_ItemCategory[__array__.Length];
            for (var __i__ = 0; __i__ < __array__.Length; __i__++)
                Unbox_e_ItemCategory(out x[__i__], __array__[__i__]);
        }
        public static void Unbox_e_ItemCategory(out e_ItemCategory x, IDecoded o)
        {
            x = (e_ItemCategory)o.UnboxInt();
        }
        public static void Unbox_e_ItemCategory(out e_ItemCategory[] x, IDecoded o)
        {
            var __array__ = o.UnboxArray();
            x = new e_ItemCategory[__array__.Length];
            for (var __i__ = 0; __i__ < __array__.Length; __i__++)
                Unbox_e_ItemCategory(out x[__i__], __array__[__i__]);
        }
        public static object Box(e_ItemCategory x)
        {
            return (int)x;
        }
        public static object Box(e_ItemCategory[] x)
        {
            // Boxes elements as e_ItemCategory; compare with Box_e_ItemCategory on arrays, which
            // yields ints.
            return x.Cast<object>().ToArray();
        }
        public static object Box_e_ItemCategory(e_ItemCategory x)
        {
            return (int)x;
        }
        public static object Box_e_ItemCategory(e_ItemCategory[] x)
        {
            return x.Select(y => Box_e_ItemCategory(y)).ToArray();
        }
        /// <summary>
        /// e_WeaponType is read from its integer form with a plain cast.
        /// </summary>
        public static void Unbox(out e_WeaponType x, IDecoded o)
        {
            x = (e_WeaponType)o.UnboxInt();
        }
        public static void Unbox(out e_WeaponType[] x, IDecoded o)
        {
            // Items are unboxed in list order into the matching slots of the new array.
            var __array__ = o.UnboxArray();
            x = new e_WeaponType[__array__.Length];
            for (var __i__ = 0; __i__ < __array__.Length; __i__++)
                Unbox_e_WeaponType(out x[__i__], __array__[__i__]);
        }
        public static void Unbox_e_WeaponType(out e_WeaponType x, IDecoded o)
        {
            x = (e_WeaponType)o.UnboxInt();
        }
        public static void Unbox_e_WeaponType(out e_WeaponType[] x, IDecoded o)
        {
            var __array__ = o.UnboxArray();
            x = new e_WeaponType[__array__.Length];
            for (var __i__ = 0; __i__ < __array__.Length; __i__++)
                Unbox_e_WeaponType(out x[__i__], __array__[__i__]);
        }
        public static object Box(e_WeaponType x)
        {
            return (int)x;
        }
        public static object Box(e_WeaponType[] x)
        {
            // The object[] keeps e_WeaponType elements rather than their integers.
            return x.Cast<object>().ToArray();
        }
        public static object Box_e_WeaponType(e_WeaponType x)
        {
            return (int)x;
        }
        public static object Box_e_WeaponType(e_WeaponType[] x)
        {
            // For x of length n, the result is an object[] of n boxed ints.
            return x.Select(y => Box_e_WeaponType(y)).ToArray();
        }
        /// <summary>
        /// An integer such as 7 from UnboxInt becomes (e_MasteryType)7 as it stands.
        /// </summary>
        public static void Unbox(out e_MasteryType x, IDecoded o)
        {
            x = (e_MasteryType)o.UnboxInt();
        }
        public static void Unbox(out e_MasteryType[] x, IDecoded o)
        {
            // The array size always follows the decoded list length.
            var __array__ = o.UnboxArray();
            x = new e_MasteryType[__array__.Length];
            for (var __i__ = 0; __i__ < __array__.Length; __i__++)
                Unbox_e_MasteryType(out x[__i__], __array__[__i__]);
        }
        public static void Unbox_e_MasteryType(out e_MasteryType x, IDecoded o)
        {
            x = (e_MasteryType)o.UnboxInt();
        }
        public static void Unbox_e_MasteryType(out e_MasteryType[] x, IDecoded o)
        {
            var __array__ = o.UnboxArray();
            x = new e_MasteryType[__array__.Length];
            for (var __i__ = 0; __i__ < __array__.Length; __i__++)
                Unbox_e_MasteryType(out x[__i__], __array__[__i__]);
        }
        public static object Box(e_MasteryType x)
        {
            return (int)x;
        }
        public static object Box(e_MasteryType[] x)
        {
            // Element type e_MasteryType is kept inside the returned object[].
            return x.Cast<object>().ToArray();
        }
        public static object Box_e_MasteryType(e_MasteryType x)
        {
            return (int)x;
        }
        public static object Box_e_MasteryType(e_MasteryType[] x)
        {
            // Uses the single-value boxer per element, so each entry is an int.
            return x.Select(y => Box_e_MasteryType(y)).ToArray();
        }
        /// <summary>
        /// Casts the decoded integer to e_MagicEffectConstant without checking it.
        /// </summary>
        public static void Unbox(out e_MagicEffectConstant x, IDecoded o)
        {
            x = (e_MagicEffectConstant)o.UnboxInt();
        }
        public static void Unbox(out e_MagicEffectConstant[] x, IDecoded o)
        {
            // Each item of the decoded list is unboxed into the slot with its index.
            var __array__ = o.UnboxArray();
            x = new e_MagicEffectConstant[__array__.Length];
            for (var __i__ = 0; __i__ < __array__.Length; __i__++)
                Unbox_e_MagicEffectConstant(out x[__i__], __array__[__i__]);
        }
        public static void Unbox_e_MagicEffectConstant(out e_MagicEffectConstant x, IDecoded o)
        {
            x = (e_MagicEffectConstant)o.UnboxInt();
        }
        public static void Unbox_e_MagicEffectConstant(out e_MagicEffectConstant[] x, IDecoded o)
        {
            var __array__ = o.UnboxArray();
            x = new e_MagicEffectConstant[__array__.Length];
            for (var __i__ = 0; __i__ < __array__.Length; __i__++)
                Unbox_e_MagicEffectConstant(out x[__i__], __array__[__i__]);
        }
        public static object Box(e_MagicEffectConstant x)
        {
            return (int)x;
        }
        public static object Box(e_MagicEffectConstant[] x)
        {
            // Entries are boxed e_MagicEffectConstant values, not ints.
            return x.Cast<object>().ToArray();
        }
        public static object Box_e_MagicEffectConstant(e_MagicEffectConstant x)
        {
            return (int)x;
        }
        public static object Box_e_MagicEffectConstant(e_MagicEffectConstant[] x)
        {
            // Produces boxed ints in the same order as x.
            return x.Select(y => Box_e_MagicEffectConstant(y)).ToArray();
        }
        /// <summary>
        /// e_Abnormal values are read as integers and cast.
        /// </summary>
        public static void Unbox(out e_Abnormal x, IDecoded o)
        {
            x = (e_Abnormal)o.UnboxInt();
        }
        public static void Unbox(out e_Abnormal[] x, IDecoded o)
        {
            // Zero items give a zero-length e_Abnormal array.
            var __array__ = o.UnboxArray();
            x = new e_Abnormal[__array__.Length];
            for (var __i__ = 0; __i__ < __array__.Length; __i__++)
                Unbox_e_Abnormal(out x[__i__], __array__[__i__]);
        }
        public static void Unbox_e_Abnormal(out e_Abnormal x, IDecoded o)
        {
            x = (e_Abnormal)o.UnboxInt();
        }
        public static void Unbox_e_Abnormal(out e_Abnormal[] x, IDecoded o)
        {
            var __array__ = o.UnboxArray();
            x = new e_Abnormal[__array__.Length];
            for (var __i__ = 0; __i__ < __array__.Length; __i__++)
                Unbox_e_Abnormal(out x[__i__], __array__[__i__]);
        }
        public static object Box(e_Abnormal x)
        {
            return (int)x;
        }
        public static object Box(e_Abnormal[] x)
        {
            // Entries keep their e_Abnormal type.
            return x.Cast<object>().ToArray();
        }
        public static object Box_e_Abnormal(e_Abnormal x)
        {
            return (int)x;
        }
        public static object Box_e_Abnormal(e_Abnormal[] x)
        {
            // Each e_Abnormal element becomes its int form.
            return x.Select(y => Box_e_Abnormal(y)).ToArray();
        }
        /// <summary>
        /// The decoded integer is cast to e_CharStatus as it stands.
        /// </summary>
        public static void Unbox(out e_CharStatus x, IDecoded o)
        {
            x = (e_CharStatus)o.UnboxInt();
        }
        public static void Unbox(out e_CharStatus[] x, IDecoded o)
        {
            // The decoded list length sets the size of the e_CharStatus array.
            var __array__ = o.UnboxArray();
            x = new e_CharStatus[__array__.Length];
            for (var __i__ = 0; __i__ < __array__.Length; __i__++)
                Unbox_e_CharStatus(out x[__i__], __array__[__i__]);
        }
        public static void Unbox_e_CharStatus(out e_CharStatus x, IDecoded o)
        {
            x = (e_CharStatus)o.UnboxInt();
        }
        public static void Unbox_e_CharStatus(out e_CharStatus[] x, IDecoded o)
        {
            var __array__ = o.UnboxArray();
            x = new e_CharStatus[__array__.Length];
            for (var __i__ = 0; __i__ < __array__.Length; __i__++)
                Unbox_e_CharStatus(out x[__i__], __array__[__i__]);
        }
        public static object Box(e_CharStatus x)
        {
            return (int)x;
        }
        public static object Box(e_CharStatus[] x)
        {
            // Entries keep their e_CharStatus type inside the object[].
            return x.Cast<object>().ToArray();
        }
        public static object Box_e_CharStatus(e_CharStatus x)
        {
            return (int)x;
        }
        public static object Box_e_CharStatus(e_CharStatus[] x)
        {
            // Each entry of the result is the int form of the matching element.
            return x.Select(y => Box_e_CharStatus(y)).ToArray();
        }
        /// <summary>
        /// Reads e_MagicEffect from its integer with a plain cast.
        /// </summary>
        public static void Unbox(out e_MagicEffect x, IDecoded o)
        {
            x = (e_MagicEffect)o.UnboxInt();
        }
        public static void Unbox(out e_MagicEffect[] x, IDecoded o)
        {
            // Items fill the e_MagicEffect array in list order.
            var __array__ = o.UnboxArray();
            x = new e_MagicEffect[__array__.Length];
            for (var __i__ = 0; __i__ < __array__.Length; __i__++)
                Unbox_e_MagicEffect(out x[__i__], __array__[__i__]);
        }
        public static void Unbox_e_MagicEffect(out e_MagicEffect x, IDecoded o)
        {
            x = (e_MagicEffect)o.UnboxInt();
        }
        public static void Unbox_e_MagicEffect(out e_MagicEffect[] x, IDecoded o)
        {
            var __array__ = o.UnboxArray();
            x = new e_MagicEffect[__array__.Length];
            for (var __i__ = 0; __i__ < __array__.Length; __i__++)
                Unbox_e_MagicEffect(out x[__i__], __array__[__i__]);
        }
        public static object Box(e_MagicEffect x)
        {
            return (int)x;
        }
        public static object Box(e_MagicEffect[] x)
        {
            // Entries keep their e_MagicEffect type.
            return x.Cast<object>().ToArray();
        }
        public static object Box_e_MagicEffect(e_MagicEffect x)
        {
            return (int)x;
        }
        public static object Box_e_MagicEffect(e_MagicEffect[] x)
        {
            // Each element goes through Box_e_MagicEffect, giving boxed ints.
            return x.Select(y => Box_e_MagicEffect(y)).ToArray();
        }
        /// <summary>
        /// An integer of 1 from UnboxInt yields (e_MagicEffectTimeType)1; no check follows.
        /// </summary>
        public static void Unbox(out e_MagicEffectTimeType x, IDecoded o)
        {
            x = (e_MagicEffectTimeType)o.UnboxInt();
        }
        public static void Unbox(out e_MagicEffectTimeType[] x, IDecoded o)
        {
            // One slot per decoded item, filled by Unbox_e_MagicEffectTimeType.
            var __array__ = o.UnboxArray();
            x = new e_MagicEffectTimeType[__array__.Length];
            for (var __i__ = 0; __i__ < __array__.Length; __i__++)
                Unbox_e_MagicEffectTimeType(out x[__i__], __array__[__i__]);
        }
        public static void Unbox_e_MagicEffectTimeType(out e_MagicEffectTimeType x, IDecoded o)
        {
            x = (e_MagicEffectTimeType)o.UnboxInt();
        }
        public static void Unbox_e_MagicEffectTimeType(out e_MagicEffectTimeType[] x, IDecoded o)
        {
            var __array__ = o.UnboxArray();
            x = new e_MagicEffectTimeType[__array__.Length];
            for (var __i__ = 0; __i__ < __array__.Length; __i__++)
                Unbox_e_MagicEffectTimeType(out x[__i__], __array__[__i__]);
        }
        public static object Box(e_MagicEffectTimeType x)
        {
            return (int)x;
        }
        public static object Box(e_MagicEffectTimeType[] x)
        {
            // Entries keep their e_MagicEffectTimeType type.
            return x.Cast<object>().ToArray();
        }
        public static object Box_e_MagicEffectTimeType(e_MagicEffectTimeType x)
        {
            return (int)x;
        }
        public static object Box_e_MagicEffectTimeType(e_MagicEffectTimeType[] x)
        {
            // Each element becomes a boxed int.
            return x.Select(y => Box_e_MagicEffectTimeType(y)).ToArray();
        }
        /// <summary>
        /// Casts the decoded integer to e_MagicEffectTerm.
        /// </summary>
        public static void Unbox(out e_MagicEffectTerm x, IDecoded o)
        {
            x = (e_MagicEffectTerm)o.UnboxInt();
        }
        public static void Unbox(out e_MagicEffectTerm[] x, IDecoded o)
        {
            // Result length equals the decoded list length.
            var __array__ = o.UnboxArray();
            x = new e_MagicEffectTerm[__array__.Length];
            for (var __i__ = 0; __i__ < __array__.Length; __i__++)
                Unbox_e_MagicEffectTerm(out x[__i__], __array__[__i__]);
        }
        public static void Unbox_e_MagicEffectTerm(out e_MagicEffectTerm x, IDecoded o)
        {
            x = (e_MagicEffectTerm)o.UnboxInt();
        }
        public static void Unbox_e_MagicEffectTerm(out e_MagicEffectTerm[] x, IDecoded o)
        {
            var __array__ = o.UnboxArray();
            x = new e_MagicEffectTerm[__array__.Length];
            for (var __i__ = 0; __i__ < __array__.Length; __i__++)
                Unbox_e_MagicEffectTerm(out x[__i__], __array__[__i__]);
        }
        public static object Box(e_MagicEffectTerm x)
        {
            return (int)x;
        }
        public static object Box(e_MagicEffectTerm[] x)
        {
            // Entries stay typed as e_MagicEffectTerm.
            return x.Cast<object>().ToArray();
        }
        public static object Box_e_MagicEffectTerm(e_MagicEffectTerm x)
        {
            return (int)x;
        }
        public static object Box_e_MagicEffectTerm(e_MagicEffectTerm[] x)
        {
            // Each entry becomes the int form of its element.
            return x.Select(y => Box_e_MagicEffectTerm(y)).ToArray();
        }
        /// <summary>
        /// Casts the decoded integer to e_MagicEffectType, accepting any value.
        /// </summary>
        public static void Unbox(out e_MagicEffectType x, IDecoded o)
        {
            x = (e_MagicEffectType)o.UnboxInt();
        }
        public static void Unbox(out e_MagicEffectType[] x, IDecoded o)
        {
            // A list of n items yields an e_MagicEffectType array of n slots.
            var __array__ = o.UnboxArray();
            x = new e_MagicEffectType[__array__.Length];
            for (var __i__ = 0; __i__ < __array__.Length; __i__++)
                Unbox_e_MagicEffectType(out x[__i__], __array__[__i__]);
        }
        public static void Unbox_e_MagicEffectType(out e_MagicEffectType x, IDecoded o)
        {
            x = (e_MagicEffectType)o.UnboxInt();
        }
        public static void Unbox_e_MagicEffectType(out e_MagicEffectType[] x, IDecoded o)
        {
            var __array__ = o.UnboxArray();
            x = new e_MagicEffectType[__array__.Length];
            for (var __i__ = 0; __i__ < __array__.Length; __i__++)
                Unbox_e_MagicEffectType(out x[__i__], __array__[__i__]);
        }
        public static object Box(e_MagicEffectType x)
        {
            return (int)x;
        }
        public static object Box(e_MagicEffectType[] x)
        {
            // Entries keep their e_MagicEffectType type.
            return x.Cast<object>().ToArray();
        }
        public static object Box_e_MagicEffectType(e_MagicEffectType x)
        {
            return (int)x;
        }
        public static object Box_e_MagicEffectType(e_MagicEffectType[] x)
        {
            // Gives an object[] of boxed ints, one per element of x.
            return x.Select(y => Box_e_MagicEffectType(y)).ToArray();
        }
        /// <summary>
        /// Same read as the other single-value unboxers: the integer from UnboxInt is cast to
        /// e_GemAttachResult, and a value outside its members is kept as it is.
        /// </summary>
        public static void Unbox(out e_GemAttachResult x, IDecoded o)
        {
            x = (e_GemAttachResult)o.UnboxInt();
        }
    }
}
