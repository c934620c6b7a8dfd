/*
 * Converts a set of enumeration types between typed values and a boxed object form, using one
 * block of eight static methods per enum. Decoding reads an integer through IDecoded.UnboxInt and
 * casts it to the enum. Decoding an array gets the element list from UnboxArray and decodes each
 * element with the type-prefixed scalar method. Encoding turns a single value into a boxed int.
 * The two array encoders differ in element form, as noted where they appear. Every block has the
 * same shape, so a change made in one block leaves the others on the old form.
 */
using System.Linq;
using SolteRex;
namespace SolteRex{
    public static partial class Boxers{
        /// <summary>
        /// The cast from UnboxInt has no range check, so an integer that matches no named member
        /// still yields a WarpOutPointCategory, and any switch on the result must handle unnamed
        /// values. Unbox and Unbox_WarpOutPointCategory share this body. The plain name is picked
        /// by overload resolution on the out parameter's type, while the prefixed name fixes the
        /// type in the call itself.
        /// </summary>
        public static void Unbox(out WarpOutPointCategory x,IDecoded o){x=(WarpOutPointCategory)o.UnboxInt();}
        /// <summary>
        /// The result array is sized from the decoded list before any element is read, so an empty
        /// list gives an empty array. A list of three decoded items gives three elements, converted
        /// in index order. An exception from any element's UnboxInt stops the loop and propagates
        /// to the caller.
        /// </summary>
        public static void Unbox(out WarpOutPointCategory[]x,IDecoded o){var a=o.UnboxArray();x=new WarpOutPointCategory[a.Length];for(int i=0;i<a.Length;i++)Unbox_WarpOutPointCategory(out x[i],a[i]);}
        public static void Unbox_WarpOutPointCategory(out WarpOutPointCategory x,IDecoded o){x=(WarpOutPointCategory)o.UnboxInt();}
        public static void Unbox_WarpOutPointCategory(out WarpOutPointCategory[]x,IDecoded o){var a=o.UnboxArray();x=new WarpOutPointCategory[a.Length];for(int i=0;i<a.Length;i++)Unbox_WarpOutPointCategory(out x[i],a[i]);}
        /// <summary>
        /// Casting to int before boxing makes the result a boxed int, not a boxed
        /// WarpOutPointCategory, so an "is int" test on it succeeds.
        /// </summary>
        public static object Box(WarpOutPointCategory x){return (object)((int)x);}
        /// <summary>
        /// Cast&lt;object&gt; boxes each element as its own enum type, so this object[] holds
        /// WarpOutPointCategory objects rather than ints. Box_WarpOutPointCategory on an array, two
        /// lines below, produces ints instead. A null array makes LINQ throw ArgumentNullException.
        /// </summary>
        public static object Box(WarpOutPointCategory[]x){return x.Cast<object>().ToArray();}
        public static object Box_WarpOutPointCategory(WarpOutPointCategory x){return (object)((int)x);}
        /// <summary>
        /// Each element goes through the scalar Box_WarpOutPointCategory, so the object[] holds
        /// boxed ints with the same length and order as the input.
        /// </summary>
        public static object Box_WarpOutPointCategory(WarpOutPointCategory[]x){return x.Select(y=>Box_WarpOutPointCategory(y)).ToArray();}
        /// <summary>
        /// This is the same unchecked cast as above: the result is whatever integer UnboxInt
        /// returned. For an integer outside the declared members, Enum.IsDefined on the result is
        /// false even though the cast succeeds.
        /// </summary>
        public static void Unbox(out e_DayOfWeek x,IDecoded o){x=(e_DayOfWeek)o.UnboxInt();}
        public static void Unbox(out e_DayOfWeek[]x,IDecoded o){var a=o.UnboxArray();x=new e_DayOfWeek[a.Length];for(int i=0;i<a.Length;i++)Unbox_e_DayOfWeek(out x[i],a[i]);}
        public static void Unbox_e_DayOfWeek(out e_DayOfWeek x,IDecoded o){x=(e_DayOfWeek)o.UnboxInt();}
        /// <summary>
        /// Trace for a decoded list of two items: x becomes a new e_DayOfWeek[2], then slot 0 is
        /// filled from a[0] and slot 1 from a[1]. The plain-named array overload on the line above
        /// has exactly this body.
        /// </summary>
        public static void Unbox_e_DayOfWeek(out e_DayOfWeek[]x,IDecoded o){var a=o.UnboxArray();x=new e_DayOfWeek[a.Length];for(int i=0;i<a.Length;i++)Unbox_e_DayOfWeek(out x[i],a[i]);}
        public static object Box(e_DayOfWeek x){return (object)((int)x);}
        /// <summary>
        /// The returned objects are boxed e_DayOfWeek values, so "is int" is false for each one,
        /// and Equals against a boxed int of the same number is also false. Use Box_e_DayOfWeek
        /// when int elements are needed.
        /// </summary>
        public static object Box(e_DayOfWeek[]x){return x.Cast<object>().ToArray();}
        public static object Box_e_DayOfWeek(e_DayOfWeek x){return (object)((int)x);}
        public static object Box_e_DayOfWeek(e_DayOfWeek[]x){return x.Select(y=>Box_e_DayOfWeek(y)).ToArray();}
        /// <summary>
        /// The plain and prefixed scalar decoders can be swapped for each other here. The prefixed
        /// form gives the array loops an unambiguous target that names the element type.
        /// </summary>
        public static void Unbox(out QuestSection x,IDecoded o){x=(QuestSection)o.UnboxInt();}
        public static void Unbox(out QuestSection[]x,IDecoded o){var a=o.UnboxArray();x=new QuestSection[a.Length];for(int i=0;i<a.Length;i++)Unbox_QuestSection(out x[i],a[i]);}
        public static void Unbox_QuestSection(out QuestSection x,IDecoded o){x=(QuestSection)o.UnboxInt();}
        public static void Unbox_QuestSection(out QuestSection[]x,IDecoded o){var a=o.UnboxArray();x=new QuestSection[a.Length];for(int i=0;i<a.Length;i++)Unbox_QuestSection(out x[i],a[i]);}
        /// <summary>
        /// For a QuestSection whose integer is 4, the result is a boxed int 4, so Equals with a
        /// boxed int 4 is true. That would not hold for a boxed enum.
        /// </summary>
        public static object Box(QuestSection x){return (object)((int)x);}
        public static object Box(QuestSection[]x){return x.Cast<object>().ToArray();}
        public static object Box_QuestSection(QuestSection x){return (object)((int)x);}
        /// <summary>
        /// The Select keeps the input's length and order, so element i of the result is the boxed
        /// int of x[i]. An empty input returns an empty object[].
        /// </summary>
        public static object Box_QuestSection(QuestSection[]x){return x.Select(y=>Box_QuestSection(y)).ToArray();}
        /// <summary>
        /// Each call reads exactly one integer. No method in the block caches or shares state, so
        /// the result depends only on the argument and on the decoded object.
        /// </summary>
        public static void Unbox(out QuestGachaCountSection x,IDecoded o){x=(QuestGachaCountSection)o.UnboxInt();}
        public static void Unbox(out QuestGachaCountSection[]x,IDecoded o){var a=o.UnboxArray();x=new QuestGachaCountSection[a.Length];for(int i=0;i<a.Length;i++)Unbox_QuestGachaCountSection(out x[i],a[i]);}
        public static void Unbox_QuestGachaCountSection(out QuestGachaCountSection x,IDecoded o){x=(QuestGachaCountSection)o.UnboxInt();}
        public static void Unbox_QuestGachaCountSection(out QuestGachaCountSection[]x,IDecoded o){var a=o.UnboxArray();x=new QuestGachaCountSection[a.Length];for(int i=0;i<a.Length;i++)Unbox_QuestGachaCountSection(out x[i],a[i]);}
        public static object Box(QuestGachaCountSection x){return (object)((int)x);}
        /// <summary>
        /// An empty QuestGachaCountSection[] returns an empty object[]. For a non-empty array, the
        /// elements stay boxed as the enum type rather than as ints.
        /// </summary>
        public static object Box(QuestGachaCountSection[]x){return x.Cast<object>().ToArray();}
        public static object Box_QuestGachaCountSection(QuestGachaCountSection x){return (object)((int)x);}
        public static object Box_QuestGachaCountSection(QuestGachaCountSection[]x){return x.Select(y=>Box_QuestGachaCountSection(y)).ToArray();}
        /// <summary>
        /// The cast keeps every bit of the integer unchanged, so a value with several bits set
        /// passes through decoding and scalar boxing intact, whether or not it matches a declared
        /// member.
        /// </summary>
        public static void Unbox(out QuestClearFlag x,IDecoded o){x=(QuestClearFlag)o.UnboxInt();}
        public static void Unbox(out QuestClearFlag[]x,IDecoded o){var a=o.UnboxArray();x=new QuestClearFlag[a.Length];for(int i=0;i<a.Length;i++)Unbox_QuestClearFlag(out x[i],a[i]);}
        public static void Unbox_QuestClearFlag(out QuestClearFlag x,IDecoded o){x=(QuestClearFlag)o.UnboxInt();}
        /// <summary>
        /// Elements are decoded one by one through the prefixed scalar overload, so any later
        /// change to the scalar body also changes how every element of the array is decoded.
        /// </summary>
        public static void Unbox_QuestClearFlag(out QuestClearFlag[]x,IDecoded o){var a=o.UnboxArray();x=new QuestClearFlag[a.Length];for(int i=0;i<a.Length;i++)Unbox_QuestClearFlag(out x[i],a[i]);}
        public static object Box(QuestClearFlag x){return (object)((int)x);}
        public static object Box(QuestClearFlag[]x){return x.Cast<object>().ToArray();}
        public static object Box_QuestClearFlag(QuestClearFlag x){return (object)((int)x);}
        /// <summary>
        /// Because each element goes through the scalar encoder, a combined-bit QuestClearFlag
        /// element comes out as its full integer value.
        /// </summary>
        public static object Box_QuestClearFlag(QuestClearFlag[]x){return x.Select(y=>Box_QuestClearFlag(y)).ToArray();}
        /// <summary>
        /// A PrerequisiteCategory is decoded from the integer alone. No check is made on what
        /// UnboxInt returned before the cast.
        /// </summary>
        public static void Unbox(out PrerequisiteCategory x,IDecoded o){x=(PrerequisiteCategory)o.UnboxInt();}
        public static void Unbox(out PrerequisiteCategory[]x,IDecoded o){var a=o.UnboxArray();x=new PrerequisiteCategory[a.Length];for(int i=0;i<a.Length;i++)Unbox_PrerequisiteCategory(out x[i],a[i]);}
        public static void Unbox_PrerequisiteCategory(out PrerequisiteCategory x,IDecoded o){x=(PrerequisiteCategory)o.UnboxInt();}
        /// <summary>
        /// The output array length always equals the decoded list's length. Nothing filters or
        /// skips elements, so duplicate values decode to duplicate entries.
        /// </summary>
        public static void Unbox_PrerequisiteCategory(out PrerequisiteCategory[]x,IDecoded o){var a=o.UnboxArray();x=new PrerequisiteCategory[a.Length];for(int i=0;i<a.Length;i++)Unbox_PrerequisiteCategory(out x[i],a[i]);}
        public static object Box(PrerequisiteCategory x){return (object)((int)x);}
        public static object Box(PrerequisiteCategory[]x){return x.Cast<object>().ToArray();}
        public static object Box_PrerequisiteCategory(PrerequisiteCategory x){return (object)((int)x);}
        /// <summary>
        /// This returns a new object[] on each call, and every element is a boxed int.
        /// </summary>
        public static object Box_PrerequisiteCategory(PrerequisiteCategory[]x){return x.Select(y=>Box_PrerequisiteCategory(y)).ToArray();}
        /// <summary>
        /// QuestConditionalCategory follows the same pattern: plain and prefixed overloads with
        /// identical bodies for scalars and arrays.
        /// </summary>
        public static void Unbox(out QuestConditionalCategory x,IDecoded o){x=(QuestConditionalCategory)o.UnboxInt();}
        public static void Unbox(out QuestConditionalCategory[]x,IDecoded o){var a=o.UnboxArray();x=new QuestConditionalCategory[a.Length];for(int i=0;i<a.Length;i++)Unbox_QuestConditionalCategory(out x[i],a[i]);}
        public static void Unbox_QuestConditionalCategory(out QuestConditionalCategory x,IDecoded o){x=(QuestConditionalCategory)o.UnboxInt();}
        public static void Unbox_QuestConditionalCategory(out QuestConditionalCategory[]x,IDecoded o){var a=o.UnboxArray();x=new QuestConditionalCategory[a.Length];for(int i=0;i<a.Length;i++)Unbox_QuestConditionalCategory(out x[i],a[i]);}
        public static object Box(QuestConditionalCategory x){return (object)((int)x);}
        /// <summary>
        /// The Cast result keeps enum-typed boxes, so the elements here and those from the prefixed
        /// array encoder below are not equal to each other under Equals.
        /// </summary>
        public static object Box(QuestConditionalCategory[]x){return x.Cast<object>().ToArray();}
        public static object Box_QuestConditionalCategory(QuestConditionalCategory x){return (object)((int)x);}
        public static object Box_QuestConditionalCategory(QuestConditionalCategory[]x){return x.Select(y=>Box_QuestConditionalCategory(y)).ToArray();}
        /// <summary>
        /// A QuestState read here is not checked against any sequence or transition. It is simply
        /// the decoded integer under the enum type.
        /// </summary>
        public static void Unbox(out QuestState x,IDecoded o){x=(QuestState)o.UnboxInt();}
        public static void Unbox(out QuestState[]x,IDecoded o){var a=o.UnboxArray();x=new QuestState[a.Length];for(int i=0;i<a.Length;i++)Unbox_QuestState(out x[i],a[i]);}
        public static void Unbox_QuestState(out QuestState x,IDecoded o){x=(QuestState)o.UnboxInt();}
        /// <summary>
        /// Decoding runs strictly from index 0 upward, so if element k throws, elements after k are
        /// never read.
        /// </summary>
        public static void Unbox_QuestState(out QuestState[]x,IDecoded o){var a=o.UnboxArray();x=new QuestState[a.Length];for(int i=0;i<a.Length;i++)Unbox_QuestState(out x[i],a[i]);}
        public static object Box(QuestState x){return (object)((int)x);}
        public static object Box(QuestState[]x){return x.Cast<object>().ToArray();}
        /// <summary>
        /// The boxed-int result can be passed anywhere an int object is expected.
        /// </summary>
        public static object Box_QuestState(QuestState x){return (object)((int)x);}
        public static object Box_QuestState(QuestState[]x){return x.Select(y=>Box_QuestState(y)).ToArray();}
        /// <summary>
        /// A QuestStep is decoded by the same unchecked integer cast.
        /// </summary>
        public static void Unbox(out QuestStep x,IDecoded o){x=(QuestStep)o.UnboxInt();}
        public static void Unbox(out QuestStep[]x,IDecoded o){var a=o.UnboxArray();x=new QuestStep[a.Length];for(int i=0;i<a.Length;i++)Unbox_QuestStep(out x[i],a[i]);}
        public static void Unbox_QuestStep(out QuestStep x,IDecoded o){x=(QuestStep)o.UnboxInt();}
        public static void Unbox_QuestStep(out QuestStep[]x,IDecoded o){var a=o.UnboxArray();x=new QuestStep[a.Length];for(int i=0;i<a.Length;i++)Unbox_QuestStep(out x[i],a[i]);}
        public static object Box(QuestStep x){return (object)((int)x);}
        /// <summary>
        /// The elements are boxed QuestStep values, not ints.
        /// </summary>
        public static object Box(QuestStep[]x){return x.Cast<object>().ToArray();}
        public static object Box_QuestStep(QuestStep x){return (object)((int)x);}
        public static object Box_QuestStep(QuestStep[]x){return x.Select(y=>Box_QuestStep(y)).ToArray();}
        /// <summary>
        /// The AcceptQuestResult value comes straight from the decoded integer. A code that the
        /// enum does not name is kept as a number and not rejected.
        /// </summary>
        public static void Unbox(out AcceptQuestResult x,IDecoded o){x=(AcceptQuestResult)o.UnboxInt();}
        public static void Unbox(out AcceptQuestResult[]x,IDecoded o){var a=o.UnboxArray();x=new AcceptQuestResult[a.Length];for(int i=0;i<a.Length;i++)Unbox_AcceptQuestResult(out x[i],a[i]);}
        public static void Unbox_AcceptQuestResult(out AcceptQuestResult x,IDecoded o){x=(AcceptQuestResult)o.UnboxInt();}
        public static void Unbox_AcceptQuestResult(out AcceptQuestResult[]x,IDecoded o){var a=o.UnboxArray();x=new AcceptQuestResult[a.Length];for(int i=0;i<a.Length;i++)Unbox_AcceptQuestResult(out x[i],a[i]);}
        /// <summary>
        /// The result is the boxed integer code, so a receiver comparing against ints sees the raw
        /// number.
        /// </summary>
        public static object Box(AcceptQuestResult x){return (object)((int)x);}
        public static object Box(AcceptQuestResult[]x){return x.Cast<object>().ToArray();}
        public static object Box_AcceptQuestResult(AcceptQuestResult x){return (object)((int)x);}
        public static object Box_AcceptQuestResult(AcceptQuestResult[]x){return x.Select(y=>Box_AcceptQuestResult(y)).ToArray();}
        /// <summary>
        /// AbandonQuestResult is decoded by the same unchecked cast as every other enum in this
        /// class.
        /// </summary>
        public static void Unbox(out AbandonQuestResult x,IDecoded o){x=(AbandonQuestResult)o.UnboxInt();}
        public static void Unbox(out AbandonQuestResult[]x,IDecoded o){var a=o.UnboxArray();x=new AbandonQuestResult[a.Length];for(int i=0;i<a.Length;i++)Unbox_AbandonQuestResult(out x[i],a[i]);}
        public static void Unbox_AbandonQuestResult(out AbandonQuestResult x,IDecoded o){x=(AbandonQuestResult)o.UnboxInt();}
        public static void Unbox_AbandonQuestResult(out AbandonQuestResult[]x,IDecoded o){var a=o.UnboxArray();x=new AbandonQuestResult[a.Length];for(int i=0;i<a.Length;i++)Unbox_AbandonQuestResult(out x[i],a[i]);}
        public static object Box(AbandonQuestResult x){return (object)((int)x);}
        public static object Box(AbandonQuestResult[]x){return x.Cast<object>().ToArray();}
        public static object Box_AbandonQuestResult(AbandonQuestResult x){return (object)((int)x);}
        /// <summary>
        /// The element count and order match the input, and every element is a boxed int.
        /// </summary>
        public static object Box_AbandonQuestResult(AbandonQuestResult[]x){return x.Select(y=>Box_AbandonQuestResult(y)).ToArray();}
        /// <summary>
        /// ReceiveQuestRewardResult gets the same scalar and array decoders, with no defaulting
        /// when the integer is unknown.
        /// </summary>
        public static void Unbox(out ReceiveQuestRewardResult x,IDecoded o){x=(ReceiveQuestRewardResult)o.UnboxInt();}
        public static void Unbox(out ReceiveQuestRewardResult[]x,IDecoded o){var a=o.UnboxArray();x=new ReceiveQuestRewardResult[a.Length];for(int i=0;i<a.Length;i++)Unbox_ReceiveQuestRewardResult(out x[i],a[i]);}
        public static void Unbox_ReceiveQuestRewardResult(out ReceiveQuestRewardResult x,IDecoded o){x=(ReceiveQuestRewardResult)o.UnboxInt();}
        public static void Unbox_ReceiveQuestRewardResult(out ReceiveQuestRewardResult[]x,IDecoded o){var a=o.UnboxArray();x=new ReceiveQuestRewardResult[a.Length];for(int i=0;i<a.Length;i++)Unbox_ReceiveQuestRewardResult(out x[i],a[i]);}
        public static object Box(ReceiveQuestRewardResult x){return (object)((int)x);}
        /// <summary>
        /// The boxed elements keep the ReceiveQuestRewardResult type.
        /// </summary>
        public static object Box(ReceiveQuestRewardResult[]x){return x.Cast<object>().ToArray();}
        public static object Box_ReceiveQuestRewardResult(ReceiveQuestRewardResult x){return (object)((int)x);}
        public static object Box_ReceiveQuestRewardResult(ReceiveQuestRewardResult[]x){return x.Select(y=>Box_ReceiveQuestRewardResult(y)).ToArray();}
        /// <summary>
        /// A decoded PlayerFlag keeps every bit of its source integer.
        /// </summary>
        public static void Unbox(out PlayerFlag x,IDecoded o){x=(PlayerFlag)o.UnboxInt();}
        public static void Unbox(out PlayerFlag[]x,IDecoded o){var a=o.UnboxArray();x=new PlayerFlag[a.Length];for(int i=0;i<a.Length;i++)Unbox_PlayerFlag(out x[i],a[i]);}
        public static void Unbox_PlayerFlag(out PlayerFlag x,IDecoded o){x=(PlayerFlag)o.UnboxInt();}
        public static void Unbox_PlayerFlag(out PlayerFlag[]x,IDecoded o){var a=o.UnboxArray();x=new PlayerFlag[a.Length];for(int i=0;i<a.Length;i++)Unbox_PlayerFlag(out x[i],a[i]);}
        public static object Box(PlayerFlag x){return (object)((int)x);}
        public static object Box(PlayerFlag[]x){return x.Cast<object>().ToArray();}
        public static object Box_PlayerFlag(PlayerFlag x){return (object)((int)x);}
        /// <summary>
        /// Each element's integer, including any combined bits, is copied into the result as a
        /// boxed int.
        /// </summary>
        public static object Box_PlayerFlag(PlayerFlag[]x){return x.Select(y=>Box_PlayerFlag(y)).ToArray();}
        /// <summary>
        /// Decoding a TutorialCompletionReport yields exactly the integer read, cast to the enum.
        /// </summary>
        public static void Unbox(out TutorialCompletionReport x,IDecoded o){x=(TutorialCompletionReport)o.UnboxInt();}
        public static void Unbox(out TutorialCompletionReport[]x,IDecoded o){var a=o.UnboxArray();x=new TutorialCompletionReport[a.Length];for(int i=0;i<a.Length;i++)Unbox_TutorialCompletionReport(out x[i],a[i]);}
        public static void Unbox_TutorialCompletionReport(out TutorialCompletionReport x,IDecoded o){x=(TutorialCompletionReport)o.UnboxInt();}
        public static void Unbox_TutorialCompletionReport(out TutorialCompletionReport[]x,IDecoded o){var a=o.UnboxArray();x=new TutorialCompletionReport[a.Length];for(int i=0;i<a.Length;i++)Unbox_TutorialCompletionReport(out x[i],a[i]);}
        public static object Box(TutorialCompletionReport x){return (object)((int)x);}
        /// <summary>
        /// An empty array gives an empty object[]. Otherwise the elements are boxed as
        /// TutorialCompletionReport.
        /// </summary>
        public static object Box(TutorialCompletionReport[]x){return x.Cast<object>().ToArray();}
        public static object Box_TutorialCompletionReport(TutorialCompletionReport x){return (object)((int)x);}
        public static object Box_TutorialCompletionReport(TutorialCompletionReport[]x){return x.Select(y=>Box_TutorialCompletionReport(y)).ToArray();}
        /// <summary>
        /// A TutorialOrder value is the decoded integer, so ordering comparisons on it follow that
        /// integer.
        /// </summary>
        public static void Unbox(out TutorialOrder x,IDecoded o){x=(TutorialOrder)o.UnboxInt();}
        public static void Unbox(out TutorialOrder[]x,IDecoded o){var a=o.UnboxArray();x=new TutorialOrder[a.Length];for(int i=0;i<a.Length;i++)Unbox_TutorialOrder(out x[i],a[i]);}
        public static void Unbox_TutorialOrder(out TutorialOrder x,IDecoded o){x=(TutorialOrder)o.UnboxInt();}
        /// <summary>
        /// Each slot i is taken from a[i], so the decoded list's order is kept in the array.
        /// </summary>
        public static void Unbox_TutorialOrder(out TutorialOrder[]x,IDecoded o){var a=o.UnboxArray();x=new TutorialOrder[a.Length];for(int i=0;i<a.Length;i++)Unbox_TutorialOrder(out x[i],a[i]);}
        public static object Box(TutorialOrder x){return (object)((int)x);}
        public static object Box(TutorialOrder[]x){return x.Cast<object>().ToArray();}
        public static object Box_TutorialOrder(TutorialOrder x){return (object)((int)x);}
        public static object Box_TutorialOrder(TutorialOrder[]x){return x.Select(y=>Box_TutorialOrder(y)).ToArray();}
        /// <summary>
        /// e_NaviType follows the same unchecked cast pattern.
        /// </summary>
        public static void Unbox(out e_NaviType x,IDecoded o){x=(e_NaviType)o.UnboxInt();}
        public static void Unbox(out e_NaviType[]x,IDecoded o){var a=o.UnboxArray();x=new e_NaviType[a.Length];for(int i=0;i<a.Length;i++)Unbox_e_NaviType(out x[i],a[i]);}
        public static void Unbox_e_NaviType(out e_NaviType x,IDecoded o){x=(e_NaviType)o.UnboxInt();}
        public static void Unbox_e_NaviType(out e_NaviType[]x,IDecoded o){var a=o.UnboxArray();x=new e_NaviType[a.Length];for(int i=0;i<a.Length;i++)Unbox_e_NaviType(out x[i],a[i]);}
        public static object Box(e_NaviType x){return (object)((int)x);}
        /// <summary>
        /// The elements stay boxed as e_NaviType rather than int.
        /// </summary>
        public static object Box(e_NaviType[]x){return x.Cast<object>().ToArray();}
        public static object Box_e_NaviType(e_NaviType x){return (object)((int)x);}
        public static object Box_e_NaviType(e_NaviType[]x){return x.Select(y=>Box_e_NaviType(y)).ToArray();}
        /// <summary>
        /// ExceptMagicEffectType is decoded from a single integer with no validation.
        /// </summary>
        public static void Unbox(out ExceptMagicEffectType x,IDecoded o){x=(ExceptMagicEffectType)o.UnboxInt();}
        public static void Unbox(out ExceptMagicEffectType[]x,IDecoded o){var a=o.UnboxArray();x=new ExceptMagicEffectType[a.Length];for(int i=0;i<a.Length;i++)Unbox_ExceptMagicEffectType(out x[i],a[i]);}
        public static void Unbox_ExceptMagicEffectType(out ExceptMagicEffectType x,IDecoded o){x=(ExceptMagicEffectType)o.UnboxInt();}
        public static void Unbox_ExceptMagicEffectType(out ExceptMagicEffectType[]x,IDecoded o){var a=o.UnboxArray();x=new ExceptMagicEffectType[a.Length];for(int i=0;i<a.Length;i++)Unbox_ExceptMagicEffectType(out x[i],a[i]);}
        public static object Box(ExceptMagicEffectType x){return (object)((int)x);}
        public static object Box(ExceptMagicEffectType[]x){return x.Cast<object>().ToArray();}
        public static object Box_ExceptMagicEffectType(ExceptMagicEffectType x){return (object)((int)x);}
        /// <summary>
        /// Every element comes back as a boxed int, in input order.
        /// </summary>
        public static object Box_ExceptMagicEffectType(ExceptMagicEffectType[]x){return x.Select(y=>Box_ExceptMagicEffectType(y)).ToArray();}
        /// <summary>
        /// TreasureBoxType is decoded by a direct cast of UnboxInt's result.
        /// </summary>
        public static void Unbox(out TreasureBoxType x,IDecoded o){x=(TreasureBoxType)o.UnboxInt();}
        public static void Unbox(out TreasureBoxType[]x,IDecoded o){var a=o.UnboxArray();x=new TreasureBoxType[a.Length];for(int i=0;i<a.Length;i++)Unbox_TreasureBoxType(out x[i],a[i]);}
        public static void Unbox_TreasureBoxType(out TreasureBoxType x,IDecoded o){x=(TreasureBoxType)o.UnboxInt();}
        public static void Unbox_TreasureBoxType(out TreasureBoxType[]x,IDecoded o){var a=o.UnboxArray();x=new TreasureBoxType[a.Length];for(int i=0;i<a.Length;i++)Unbox_TreasureBoxType(out x[i],a[i]);}
        public static object Box(TreasureBoxType x){return (object)((int)x);}
        /// <summary>
        /// The boxed elements keep the TreasureBoxType type, so an "is int" test fails on each one.
        /// </summary>
        public static object Box(TreasureBoxType[]x){return x.Cast<object>().ToArray();}
        public static object Box_TreasureBoxType(TreasureBoxType x){return (object)((int)x);}
        public static object Box_TreasureBoxType(TreasureBoxType[]x){return x.Select(y=>Box_TreasureBoxType(y)).ToArray();}
        /// <summary>
        /// e_NpcPopMode, the last type handled here, uses the same eight-method pattern as all the
        /// blocks above it.
        /// </summary>
        public static void Unbox(out e_NpcPopMode x,IDecoded o){x=(e_NpcPopMode)o.UnboxInt();}
        public static void Unbox(out e_NpcPopMode[]x,IDecoded o){var a=o.UnboxArray();x=new e_NpcPopMode[a.Length];for(int i=0;i<a.Length;i++)Unbox_e_NpcPopMode(out x[i],a[i]);}
        public static void Unbox_e_NpcPopMode(out e_NpcPopMode x,IDecoded o){x=(e_NpcPopMode)o.UnboxInt();}
        public static void Unbox_e_NpcPopMode(out e_NpcPopMode[]x,IDecoded o){var a=o.UnboxArray();x=new e_NpcPopMode[a.Length];for(int i=0;i<a.Length;i++)Unbox_e_NpcPopMode(out x[i],a[i]);}
        public static object Box(e_NpcPopMode x){return (object)((int)x);}
        public static object Box(e_NpcPopMode[]x){return x.Cast<object>().ToArray();}
        public static object Box_e_NpcPopMode(e_NpcPopMode x){return (object)((int)x);}
        /// <summary>
        /// This returns a new object[] of boxed ints, one for each input element. A null array
        /// makes LINQ throw ArgumentNullException.
        /// </summary>
        public static object Box_e_NpcPopMode(e_NpcPopMode[]x){return x.Select(y=>Box_e_NpcPopMode(y)).ToArray();}
    }
}
