/*
 * Converts a series of enum types to and from the loosely typed values of the IDecoded decoding
 * layer, and from enums to plain objects. Most enums get the same eight members: a scalar and an
 * array Unbox, chosen by overload resolution on the out parameter's type; two Unbox_ methods named
 * after the enum; and matching Box and Box_ methods. Scalar reads cast the integer from
 * IDecoded.UnboxInt to the enum. Array reads walk the list from IDecoded.UnboxArray and pass each
 * element to the enum's scalar Unbox_ method. Boxing turns an enum into its int value and an array
 * into an object array, and no member keeps state, so calls can come in any order.
 */
using System.Linq;

namespace SolteRex
{
    public static partial class Boxers
    {
        /// <summary>
        /// Builds a new EntryableRaidDifficulty array with the decoded array's length and fills
        /// slot i from a[i] through the scalar Unbox_EntryableRaidDifficulty, so element order is
        /// kept. An empty decoded array gives an empty result. For example, decoded integers [0, 2,
        /// 5] become a three-element array holding those numbers cast to the enum.
        /// </summary>
        public static void Unbox(out EntryableRaidDifficulty[] x, IDecoded o) { var a = o.UnboxArray(); x = new EntryableRaidDifficulty[a.Length]; for (var i = 0; i < a.Length; i++) Unbox_EntryableRaidDifficulty(out x[i], a[i]); }
        /// <summary>
        /// The int-to-enum cast does no range check: an integer that matches no named member is
        /// still stored unchanged, and boxing it later gives back that same integer.
        /// </summary>
        public static void Unbox_EntryableRaidDifficulty(out EntryableRaidDifficulty x, IDecoded o) { x = (EntryableRaidDifficulty)o.UnboxInt(); }
        /// <summary>
        /// Same body as the overloaded array Unbox above. The prefixed name lets a caller pick the
        /// element type by method name rather than through the static type of its out argument.
        /// </summary>
        public static void Unbox_EntryableRaidDifficulty(out EntryableRaidDifficulty[] x, IDecoded o) { var a = o.UnboxArray(); x = new EntryableRaidDifficulty[a.Length]; for (var i = 0; i < a.Length; i++) Unbox_EntryableRaidDifficulty(out x[i], a[i]); }
        /// <summary>
        /// Returns the numeric value boxed as an int, not as the enum, so the receiver sees a plain
        /// integer. A value whose number is 3 yields a boxed int 3.
        /// </summary>
        public static object Box(EntryableRaidDifficulty x) { return (int)x; }
        /// <summary>
        /// Cast&lt;object&gt;() boxes each element as EntryableRaidDifficulty itself, so this
        /// object[] holds enum-typed elements, while the Box_EntryableRaidDifficulty array overload
        /// holds ints. Code that tests element types can tell the two results apart. A null array
        /// makes Cast throw ArgumentNullException.
        /// </summary>
        public static object Box(EntryableRaidDifficulty[] x) { return x.Cast<object>().ToArray(); }
        /// <summary>
        /// Same result as Box(EntryableRaidDifficulty); it exists so the boxer can be reached
        /// through the enum's name.
        /// </summary>
        public static object Box_EntryableRaidDifficulty(EntryableRaidDifficulty x) { return (int)x; }
        /// <summary>
        /// Sends each element through the scalar Box_EntryableRaidDifficulty and returns an
        /// object[] of boxed ints in input order. For example, elements numbered 1 and 4 give { 1,
        /// 4 } as int objects.
        /// </summary>
        public static object Box_EntryableRaidDifficulty(EntryableRaidDifficulty[] x) { return x.Select(y => Box_EntryableRaidDifficulty(y)).ToArray(); }
        /// <summary>
        /// Whatever integer UnboxInt returns becomes the ChatGroup value directly, including
        /// numbers outside the declared members.
        /// </summary>
        public static void Unbox(out ChatGroup x, IDecoded o) { x = (ChatGroup)o.UnboxInt(); }
        /// <summary>
        /// Each element goes through Unbox_ChatGroup rather than this overload, so ChatGroup
        /// elements are converted only in the prefixed scalar method. Changing that method changes
        /// both array readers.
        /// </summary>
        public static void Unbox(out ChatGroup[] x, IDecoded o) { var a = o.UnboxArray(); x = new ChatGroup[a.Length]; for (var i = 0; i < a.Length; i++) Unbox_ChatGroup(out x[i], a[i]); }
        public static void Unbox_ChatGroup(out ChatGroup x, IDecoded o) { x = (ChatGroup)o.UnboxInt(); }
        public static void Unbox_ChatGroup(out ChatGroup[] x, IDecoded o) { var a = o.UnboxArray(); x = new ChatGroup[a.Length]; for (var i = 0; i < a.Length; i++) Unbox_ChatGroup(out x[i], a[i]); }
        /// <summary>
        /// Boxing as int means a value unboxed from integer n and boxed again gives n back, as long
        /// as the decoder reports the same integer.
        /// </summary>
        public static object Box(ChatGroup x) { return (int)x; }
        /// <summary>
        /// Elements keep their ChatGroup type inside the returned object[], unlike Box_ChatGroup
        /// for arrays, which stores ints.
        /// </summary>
        public static object Box(ChatGroup[] x) { return x.Cast<object>().ToArray(); }
        public static object Box_ChatGroup(ChatGroup x) { return (int)x; }
        /// <summary>
        /// The Select projection runs lazily, and ToArray forces it at once, so the returned array
        /// is separate from the input and later edits to x do not reach it.
        /// </summary>
        public static object Box_ChatGroup(ChatGroup[] x) { return x.Select(y => Box_ChatGroup(y)).ToArray(); }
        public static void Unbox(out SystemChatType x, IDecoded o) { x = (SystemChatType)o.UnboxInt(); }
        /// <summary>
        /// The result length is fixed from the decoded array before the loop, so the output always
        /// has exactly one SystemChatType per decoded element.
        /// </summary>
        public static void Unbox(out SystemChatType[] x, IDecoded o) { var a = o.UnboxArray(); x = new SystemChatType[a.Length]; for (var i = 0; i < a.Length; i++) Unbox_SystemChatType(out x[i], a[i]); }
        public static void Unbox_SystemChatType(out SystemChatType x, IDecoded o) { x = (SystemChatType)o.UnboxInt(); }
        public static void Unbox_SystemChatType(out SystemChatType[] x, IDecoded o) { var a = o.UnboxArray(); x = new SystemChatType[a.Length]; for (var i = 0; i < a.Length; i++) Unbox_SystemChatType(out x[i], a[i]); }
        public static object Box(SystemChatType x) { return (int)x; }
        /// <summary>
        /// Holds SystemChatType-typed boxes. A caller that needs int elements should use
        /// Box_SystemChatType for the array instead.
        /// </summary>
        public static object Box(SystemChatType[] x) { return x.Cast<object>().ToArray(); }
        public static object Box_SystemChatType(SystemChatType x) { return (int)x; }
        public static object Box_SystemChatType(SystemChatType[] x) { return x.Select(y => Box_SystemChatType(y)).ToArray(); }
        /// <summary>
        /// Casts the decoded integer to CheckingToAllowCharDeleteResult with no check, so a result
        /// code unknown to the enum passes through as its raw number.
        /// </summary>
        public static void Unbox(out CheckingToAllowCharDeleteResult x, IDecoded o) { x = (CheckingToAllowCharDeleteResult)o.UnboxInt(); }
        public static void Unbox(out CheckingToAllowCharDeleteResult[] x, IDecoded o) { var a = o.UnboxArray(); x = new CheckingToAllowCharDeleteResult[a.Length]; for (var i = 0; i < a.Length; i++) Unbox_CheckingToAllowCharDeleteResult(out x[i], a[i]); }
        public static void Unbox_CheckingToAllowCharDeleteResult(out CheckingToAllowCharDeleteResult x, IDecoded o) { x = (CheckingToAllowCharDeleteResult)o.UnboxInt(); }
        public static void Unbox_CheckingToAllowCharDeleteResult(out CheckingToAllowCharDeleteResult[] x, IDecoded o) { var a = o.UnboxArray(); x = new CheckingToAllowCharDeleteResult[a.Length]; for (var i = 0; i < a.Length; i++) Unbox_CheckingToAllowCharDeleteResult(out x[i], a[i]); }
        public static object Box(CheckingToAllowCharDeleteResult x) { return (int)x; }
        public static object Box(CheckingToAllowCharDeleteResult[] x) { return x.Cast<object>().ToArray(); }
        public static object Box_CheckingToAllowCharDeleteResult(CheckingToAllowCharDeleteResult x) { return (int)x; }
        /// <summary>
        /// Converts each CheckingToAllowCharDeleteResult to a boxed int in order, so a two-element
        /// input gives a two-element object[] of integers.
        /// </summary>
        public static object Box_CheckingToAllowCharDeleteResult(CheckingToAllowCharDeleteResult[] x) { return x.Select(y => Box_CheckingToAllowCharDeleteResult(y)).ToArray(); }
        public static void Unbox(out RaidPointRefreshResult x, IDecoded o) { x = (RaidPointRefreshResult)o.UnboxInt(); }
        /// <summary>
        /// An empty decoded list gives a zero-length RaidPointRefreshResult array, and the loop
        /// body never runs.
        /// </summary>
        public static void Unbox(out RaidPointRefreshResult[] x, IDecoded o) { var a = o.UnboxArray(); x = new RaidPointRefreshResult[a.Length]; for (var i = 0; i < a.Length; i++) Unbox_RaidPointRefreshResult(out x[i], a[i]); }
        public static void Unbox_RaidPointRefreshResult(out RaidPointRefreshResult x, IDecoded o) { x = (RaidPointRefreshResult)o.UnboxInt(); }
        public static void Unbox_RaidPointRefreshResult(out RaidPointRefreshResult[] x, IDecoded o) { var a = o.UnboxArray(); x = new RaidPointRefreshResult[a.Length]; for (var i = 0; i < a.Length; i++) Unbox_RaidPointRefreshResult(out x[i], a[i]); }
        public static object Box(RaidPointRefreshResult x) { return (int)x; }
        /// <summary>
        /// Cast&lt;object&gt;() keeps each element as a boxed RaidPointRefreshResult rather than as
        /// its int value.
        /// </summary>
        public static object Box(RaidPointRefreshResult[] x) { return x.Cast<object>().ToArray(); }
        public static object Box_RaidPointRefreshResult(RaidPointRefreshResult x) { return (int)x; }
        public static object Box_RaidPointRefreshResult(RaidPointRefreshResult[] x) { return x.Select(y => Box_RaidPointRefreshResult(y)).ToArray(); }
        /// <summary>
        /// Scalar read for JoinableGuildListResult. The overload is picked when the out argument is
        /// declared as a single value, not as an array.
        /// </summary>
        public static void Unbox(out JoinableGuildListResult x, IDecoded o) { x = (JoinableGuildListResult)o.UnboxInt(); }
        public static void Unbox(out JoinableGuildListResult[] x, IDecoded o) { var a = o.UnboxArray(); x = new JoinableGuildListResult[a.Length]; for (var i = 0; i < a.Length; i++) Unbox_JoinableGuildListResult(out x[i], a[i]); }
        public static void Unbox_JoinableGuildListResult(out JoinableGuildListResult x, IDecoded o) { x = (JoinableGuildListResult)o.UnboxInt(); }
        public static void Unbox_JoinableGuildListResult(out JoinableGuildListResult[] x, IDecoded o) { var a = o.UnboxArray(); x = new JoinableGuildListResult[a.Length]; for (var i = 0; i < a.Length; i++) Unbox_JoinableGuildListResult(out x[i], a[i]); }
        public static object Box(JoinableGuildListResult x) { return (int)x; }
        public static object Box(JoinableGuildListResult[] x) { return x.Cast<object>().ToArray(); }
        public static object Box_JoinableGuildListResult(JoinableGuildListResult x) { return (int)x; }
        /// <summary>
        /// Returns ints in input order; for example, elements numbered 0 and 2 become { 0, 2 }.
        /// </summary>
        public static object Box_JoinableGuildListResult(JoinableGuildListResult[] x) { return x.Select(y => Box_JoinableGuildListResult(y)).ToArray(); }
        public static void Unbox(out CheckingJoiningGuildTutorialResult x, IDecoded o) { x = (CheckingJoiningGuildTutorialResult)o.UnboxInt(); }
        /// <summary>
        /// Fills the CheckingJoiningGuildTutorialResult array index by index, so element i of the
        /// output always comes from a[i].
        /// </summary>
        public static void Unbox(out CheckingJoiningGuildTutorialResult[] x, IDecoded o) { var a = o.UnboxArray(); x = new CheckingJoiningGuildTutorialResult[a.Length]; for (var i = 0; i < a.Length; i++) Unbox_CheckingJoiningGuildTutorialResult(out x[i], a[i]); }
        public static void Unbox_CheckingJoiningGuildTutorialResult(out CheckingJoiningGuildTutorialResult x, IDecoded o) { x = (CheckingJoiningGuildTutorialResult)o.UnboxInt(); }
        public static void Unbox_CheckingJoiningGuildTutorialResult(out CheckingJoiningGuildTutorialResult[] x, IDecoded o) { var a = o.UnboxArray(); x = new CheckingJoiningGuildTutorialResult[a.Length]; for (var i = 0; i < a.Length; i++) Unbox_CheckingJoiningGuildTutorialResult(out x[i], a[i]); }
        /// <summary>
        /// Returns the value as an int object; for example, number 1 boxes to int 1, not to an enum
        /// instance.
        /// </summary>
        public static object Box(CheckingJoiningGuildTutorialResult x) { return (int)x; }
        public static object Box(CheckingJoiningGuildTutorialResult[] x) { return x.Cast<object>().ToArray(); }
        public static object Box_CheckingJoiningGuildTutorialResult(CheckingJoiningGuildTutorialResult x) { return (int)x; }
        public static object Box_CheckingJoiningGuildTutorialResult(CheckingJoiningGuildTutorialResult[] x) { return x.Select(y => Box_CheckingJoiningGuildTutorialResult(y)).ToArray(); }
        /// <summary>
        /// Same unchecked cast for ResultOfJoiningGuildForTutorial: the enum value carries whatever
        /// integer UnboxInt produced.
        /// </summary>
        public static void Unbox(out ResultOfJoiningGuildForTutorial x, IDecoded o) { x = (ResultOfJoiningGuildForTutorial)o.UnboxInt(); }
        public static void Unbox(out ResultOfJoiningGuildForTutorial[] x, IDecoded o) { var a = o.UnboxArray(); x = new ResultOfJoiningGuildForTutorial[a.Length]; for (var i = 0; i < a.Length; i++) Unbox_ResultOfJoiningGuildForTutorial(out x[i], a[i]); }
        public static void Unbox_ResultOfJoiningGuildForTutorial(out ResultOfJoiningGuildForTutorial x, IDecoded o) { x = (ResultOfJoiningGuildForTutorial)o.UnboxInt(); }
        public static void Unbox_ResultOfJoiningGuildForTutorial(out ResultOfJoiningGuildForTutorial[] x, IDecoded o) { var a = o.UnboxArray(); x = new ResultOfJoiningGuildForTutorial[a.Length]; for (var i = 0; i < a.Length; i++) Unbox_ResultOfJoiningGuildForTutorial(out x[i], a[i]); }
        public static object Box(ResultOfJoiningGuildForTutorial x) { return (int)x; }
        /// <summary>
        /// This array overload keeps ResultOfJoiningGuildForTutorial-typed elements, while
        /// Box_ResultOfJoiningGuildForTutorial on arrays yields ints.
        /// </summary>
        public static object Box(ResultOfJoiningGuildForTutorial[] x) { return x.Cast<object>().ToArray(); }
        public static object Box_ResultOfJoiningGuildForTutorial(ResultOfJoiningGuildForTutorial x) { return (int)x; }
        public static object Box_ResultOfJoiningGuildForTutorial(ResultOfJoiningGuildForTutorial[] x) { return x.Select(y => Box_ResultOfJoiningGuildForTutorial(y)).ToArray(); }
        /// <summary>
        /// The decoded integer becomes a CharacterNameValidation value directly. An out-of-range
        /// number is not rejected here.
        /// </summary>
        public static void Unbox(out CharacterNameValidation x, IDecoded o) { x = (CharacterNameValidation)o.UnboxInt(); }
        public static void Unbox(out CharacterNameValidation[] x, IDecoded o) { var a = o.UnboxArray(); x = new CharacterNameValidation[a.Length]; for (var i = 0; i < a.Length; i++) Unbox_CharacterNameValidation(out x[i], a[i]); }
        public static void Unbox_CharacterNameValidation(out CharacterNameValidation x, IDecoded o) { x = (CharacterNameValidation)o.UnboxInt(); }
        public static void Unbox_CharacterNameValidation(out CharacterNameValidation[] x, IDecoded o) { var a = o.UnboxArray(); x = new CharacterNameValidation[a.Length]; for (var i = 0; i < a.Length; i++) Unbox_CharacterNameValidation(out x[i], a[i]); }
        public static object Box(CharacterNameValidation x) { return (int)x; }
        public static object Box(CharacterNameValidation[] x) { return x.Cast<object>().ToArray(); }
        public static object Box_CharacterNameValidation(CharacterNameValidation x) { return (int)x; }
        /// <summary>
        /// Maps CharacterNameValidation elements to boxed ints one by one and keeps their order and
        /// count.
        /// </summary>
        public static object Box_CharacterNameValidation(CharacterNameValidation[] x) { return x.Select(y => Box_CharacterNameValidation(y)).ToArray(); }
        /// <summary>
        /// Converts the decoded integer to e_Platform with a plain cast. Any range checking has to
        /// happen after this call.
        /// </summary>
        public static void Unbox(out e_Platform x, IDecoded o) { x = (e_Platform)o.UnboxInt(); }
        public static void Unbox(out e_Platform[] x, IDecoded o) { var a = o.UnboxArray(); x = new e_Platform[a.Length]; for (var i = 0; i < a.Length; i++) Unbox_e_Platform(out x[i], a[i]); }
        public static void Unbox_e_Platform(out e_Platform x, IDecoded o) { x = (e_Platform)o.UnboxInt(); }
        public static void Unbox_e_Platform(out e_Platform[] x, IDecoded o) { var a = o.UnboxArray(); x = new e_Platform[a.Length]; for (var i = 0; i < a.Length; i++) Unbox_e_Platform(out x[i], a[i]); }
        public static object Box(e_Platform x) { return (int)x; }
        /// <summary>
        /// Returns e_Platform-typed boxes. For int elements, use the Box_e_Platform array overload.
        /// </summary>
        public static object Box(e_Platform[] x) { return x.Cast<object>().ToArray(); }
        public static object Box_e_Platform(e_Platform x) { return (int)x; }
        public static object Box_e_Platform(e_Platform[] x) { return x.Select(y => Box_e_Platform(y)).ToArray(); }
        public static void Unbox(out e_Locale x, IDecoded o) { x = (e_Locale)o.UnboxInt(); }
        /// <summary>
        /// Builds the e_Locale array element by element through Unbox_e_Locale, so that one scalar
        /// method handles every e_Locale conversion.
        /// </summary>
        public static void Unbox(out e_Locale[] x, IDecoded o) { var a = o.UnboxArray(); x = new e_Locale[a.Length]; for (var i = 0; i < a.Length; i++) Unbox_e_Locale(out x[i], a[i]); }
        public static void Unbox_e_Locale(out e_Locale x, IDecoded o) { x = (e_Locale)o.UnboxInt(); }
        public static void Unbox_e_Locale(out e_Locale[] x, IDecoded o) { var a = o.UnboxArray(); x = new e_Locale[a.Length]; for (var i = 0; i < a.Length; i++) Unbox_e_Locale(out x[i], a[i]); }
        public static object Box(e_Locale x) { return (int)x; }
        public static object Box(e_Locale[] x) { return x.Cast<object>().ToArray(); }
        /// <summary>
        /// Same as Box(e_Locale): the value leaves as its int number.
        /// </summary>
        public static object Box_e_Locale(e_Locale x) { return (int)x; }
        public static object Box_e_Locale(e_Locale[] x) { return x.Select(y => Box_e_Locale(y)).ToArray(); }
        /// <summary>
        /// Scalar e_Animation read: a plain cast of UnboxInt's result with no range check.
        /// </summary>
        public static void Unbox(out e_Animation x, IDecoded o) { x = (e_Animation)o.UnboxInt(); }
        public static void Unbox(out e_Animation[] x, IDecoded o) { var a = o.UnboxArray(); x = new e_Animation[a.Length]; for (var i = 0; i < a.Length; i++) Unbox_e_Animation(out x[i], a[i]); }
        public static void Unbox_e_Animation(out e_Animation x, IDecoded o) { x = (e_Animation)o.UnboxInt(); }
        public static void Unbox_e_Animation(out e_Animation[] x, IDecoded o) { var a = o.UnboxArray(); x = new e_Animation[a.Length]; for (var i = 0; i < a.Length; i++) Unbox_e_Animation(out x[i], a[i]); }
        public static object Box(e_Animation x) { return (int)x; }
        public static object Box(e_Animation[] x) { return x.Cast<object>().ToArray(); }
        public static object Box_e_Animation(e_Animation x) { return (int)x; }
        /// <summary>
        /// Produces an object[] of ints matching the e_Animation input element for element; an
        /// empty input gives an empty array.
        /// </summary>
        public static object Box_e_Animation(e_Animation[] x) { return x.Select(y => Box_e_Animation(y)).ToArray(); }
        public static void Unbox(out e_AttributeKind x, IDecoded o) { x = (e_AttributeKind)o.UnboxInt(); }
        /// <summary>
        /// One e_AttributeKind per decoded element, in the same order as the decoded list.
        /// </summary>
        public static void Unbox(out e_AttributeKind[] x, IDecoded o) { var a = o.UnboxArray(); x = new e_AttributeKind[a.Length]; for (var i = 0; i < a.Length; i++) Unbox_e_AttributeKind(out x[i], a[i]); }
        public static void Unbox_e_AttributeKind(out e_AttributeKind x, IDecoded o) { x = (e_AttributeKind)o.UnboxInt(); }
        public static void Unbox_e_AttributeKind(out e_AttributeKind[] x, IDecoded o) { var a = o.UnboxArray(); x = new e_AttributeKind[a.Length]; for (var i = 0; i < a.Length; i++) Unbox_e_AttributeKind(out x[i], a[i]); }
        public static object Box(e_AttributeKind x) { return (int)x; }
        /// <summary>
        /// Boxes the e_AttributeKind number as an int; for example, a value numbered 2 becomes int
        /// 2.
        /// </summary>
        public static object Box(e_AttributeKind[] x) { return x.Cast<object>().ToArray(); }
        public static object Box_e_AttributeKind(e_AttributeKind x) { return (int)x; }
        public static object Box_e_AttributeKind(e_AttributeKind[] x) { return x.Select(y => Box_e_AttributeKind(y)).ToArray(); }
        /// <summary>
        /// The e_Side value takes the decoded integer unchanged, even if no member has that number.
        /// </summary>
        public static void Unbox(out e_Side x, IDecoded o) { x = (e_Side)o.UnboxInt(); }
        public static void Unbox(out e_Side[] x, IDecoded o) { var a = o.UnboxArray(); x = new e_Side[a.Length]; for (var i = 0; i < a.Length; i++) Unbox_e_Side(out x[i], a[i]); }
        public static void Unbox_e_Side(out e_Side x, IDecoded o) { x = (e_Side)o.UnboxInt(); }
        public static void Unbox_e_Side(out e_Side[] x, IDecoded o) { var a = o.UnboxArray(); x = new e_Side[a.Length]; for (var i = 0; i < a.Length; i++) Unbox_e_Side(out x[i], a[i]); }
        public static object Box(e_Side x) { return (int)x; }
        public static object Box(e_Side[] x) { return x.Cast<object>().ToArray(); }
        public static object Box_e_Side(e_Side x) { return (int)x; }
        /// <summary>
        /// Turns each e_Side into an int object through Box_e_Side, so the output holds integers
        /// only.
        /// </summary>
        public static object Box_e_Side(e_Side[] x) { return x.Select(y => Box_e_Side(y)).ToArray(); }
        /// <summary>
        /// e_Sex is read the same way as the other enums here: the decoded integer is cast
        /// directly.
        /// </summary>
        public static void Unbox(out e_Sex x, IDecoded o) { x = (e_Sex)o.UnboxInt(); }
        public static void Unbox(out e_Sex[] x, IDecoded o) { var a = o.UnboxArray(); x = new e_Sex[a.Length]; for (var i = 0; i < a.Length; i++) Unbox_e_Sex(out x[i], a[i]); }
        public static void Unbox_e_Sex(out e_Sex x, IDecoded o) { x = (e_Sex)o.UnboxInt(); }
        public static void Unbox_e_Sex(out e_Sex[] x, IDecoded o) { var a = o.UnboxArray(); x = new e_Sex[a.Length]; for (var i = 0; i < a.Length; i++) Unbox_e_Sex(out x[i], a[i]); }
        public static object Box(e_Sex x) { return (int)x; }
        /// <summary>
        /// Cast&lt;object&gt;() leaves each element as a boxed e_Sex, so the object[] elements are
        /// of type e_Sex, not int.
        /// </summary>
        public static object Box(e_Sex[] x) { return x.Cast<object>().ToArray(); }
        public static object Box_e_Sex(e_Sex x) { return (int)x; }
        public static object Box_e_Sex(e_Sex[] x) { return x.Select(y => Box_e_Sex(y)).ToArray(); }
        /// <summary>
        /// Casts the decoded integer to e_PlayerClass; numbers with no matching member are kept as
        /// they are.
        /// </summary>
        public static void Unbox(out e_PlayerClass x, IDecoded o) { x = (e_PlayerClass)o.UnboxInt(); }
        public static void Unbox(out e_PlayerClass[] x, IDecoded o) { var a = o.UnboxArray(); x = new e_PlayerClass[a.Length]; for (var i = 0; i < a.Length; i++) Unbox_e_PlayerClass(out x[i], a[i]); }
        public static void Unbox_e_PlayerClass(out e_PlayerClass x, IDecoded o) { x = (e_PlayerClass)o.UnboxInt(); }
        public static void Unbox_e_PlayerClass(out e_PlayerClass[] x, IDecoded o) { var a = o.UnboxArray(); x = new e_PlayerClass[a.Length]; for (var i = 0; i < a.Length; i++) Unbox_e_PlayerClass(out x[i], a[i]); }
        public static object Box(e_PlayerClass x) { return (int)x; }
        public static object Box(e_PlayerClass[] x) { return x.Cast<object>().ToArray(); }
        public static object Box_e_PlayerClass(e_PlayerClass x) { return (int)x; }
        /// <summary>
        /// Builds a new object[] of ints for the e_PlayerClass array, one per element and in order.
        /// </summary>
        public static object Box_e_PlayerClass(e_PlayerClass[] x) { return x.Select(y => Box_e_PlayerClass(y)).ToArray(); }
        public static void Unbox(out e_CharBone x, IDecoded o) { x = (e_CharBone)o.UnboxInt(); }
        /// <summary>
        /// Allocates an e_CharBone array sized to the decoded list and converts each entry through
        /// Unbox_e_CharBone.
        /// </summary>
        public static void Unbox(out e_CharBone[] x, IDecoded o) { var a = o.UnboxArray(); x = new e_CharBone[a.Length]; for (var i = 0; i < a.Length; i++) Unbox_e_CharBone(out x[i], a[i]); }
        public static void Unbox_e_CharBone(out e_CharBone x, IDecoded o) { x = (e_CharBone)o.UnboxInt(); }
        public static void Unbox_e_CharBone(out e_CharBone[] x, IDecoded o) { var a = o.UnboxArray(); x = new e_CharBone[a.Length]; for (var i = 0; i < a.Length; i++) Unbox_e_CharBone(out x[i], a[i]); }
        public static object Box(e_CharBone x) { return (int)x; }
        /// <summary>
        /// The returned array holds e_CharBone-typed boxes, unlike Box_e_CharBone for arrays, which
        /// holds ints.
        /// </summary>
        public static object Box(e_CharBone[] x) { return x.Cast<object>().ToArray(); }
        public static object Box_e_CharBone(e_CharBone x) { return (int)x; }
        public static object Box_e_CharBone(e_CharBone[] x) { return x.Select(y => Box_e_CharBone(y)).ToArray(); }
        /// <summary>
        /// Scalar e_CharType read by plain cast. The array overloads below call the prefixed form
        /// of this conversion.
        /// </summary>
        public static void Unbox(out e_CharType x, IDecoded o) { x = (e_CharType)o.UnboxInt(); }
        public static void Unbox(out e_CharType[] x, IDecoded o) { var a = o.UnboxArray(); x = new e_CharType[a.Length]; for (var i = 0; i < a.Length; i++) Unbox_e_CharType(out x[i], a[i]); }
        public static void Unbox_e_CharType(out e_CharType x, IDecoded o) { x = (e_CharType)o.UnboxInt(); }
        public static void Unbox_e_CharType(out e_CharType[] x, IDecoded o) { var a = o.UnboxArray(); x = new e_CharType[a.Length]; for (var i = 0; i < a.Length; i++) Unbox_e_CharType(out x[i], a[i]); }
        public static object Box(e_CharType x) { return (int)x; }
        public static object Box(e_CharType[] x) { return x.Cast<object>().ToArray(); }
        public static object Box_e_CharType(e_CharType x) { return (int)x; }
        /// <summary>
        /// Maps e_CharType elements to boxed ints; for example, numbers 3 and 0 give { 3, 0 }.
        /// </summary>
        public static object Box_e_CharType(e_CharType[] x) { return x.Select(y => Box_e_CharType(y)).ToArray(); }
        /// <summary>
        /// Casts the decoded integer to e_CharGroup with no range check, like every other enum
        /// here.
        /// </summary>
        public static void Unbox(out e_CharGroup x, IDecoded o) { x = (e_CharGroup)o.UnboxInt(); }
        public static void Unbox(out e_CharGroup[] x, IDecoded o) { var a = o.UnboxArray(); x = new e_CharGroup[a.Length]; for (var i = 0; i < a.Length; i++) Unbox_e_CharGroup(out x[i], a[i]); }
        public static void Unbox_e_CharGroup(out e_CharGroup x, IDecoded o) { x = (e_CharGroup)o.UnboxInt(); }
        public static void Unbox_e_CharGroup(out e_CharGroup[] x, IDecoded o) { var a = o.UnboxArray(); x = new e_CharGroup[a.Length]; for (var i = 0; i < a.Length; i++) Unbox_e_CharGroup(out x[i], a[i]); }
        public static object Box(e_CharGroup x) { return (int)x; }
        /// <summary>
        /// Elements stay boxed as e_CharGroup inside the object[].
        /// </summary>
        public static object Box(e_CharGroup[] x) { return x.Cast<object>().ToArray(); }
        public static object Box_e_CharGroup(e_CharGroup x) { return (int)x; }
        /// <summary>
        /// Produces int-valued boxes for each e_CharGroup element, in input order; an empty input
        /// gives an empty array.
        /// </summary>
        public static object Box_e_CharGroup(e_CharGroup[] x) { return x.Select(y => Box_e_CharGroup(y)).ToArray(); }
    }
}
