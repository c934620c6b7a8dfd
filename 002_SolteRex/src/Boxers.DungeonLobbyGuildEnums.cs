/*
 * Converts a set of enum types to and from the plain integers handled by an IDecoded-based
 * encoding, as part of the partial Boxers class. Each enum gets the same group of static methods.
 * Overloaded Unbox and Box are chosen by parameter type, and suffixed versions such as
 * Unbox_e_DungeonType are called by name. Decoding reads o.UnboxInt() and casts the result. Arrays
 * read o.UnboxArray() and decode each element, in order, through the suffixed single-value method.
 * Encoding returns a boxed int, or an object[] for arrays. The two array encoders differ in
 * element type, and no method keeps any state.
 */
using System.Linq;

namespace SolteRex
{
  public static partial class Boxers
  {
    /// <summary>
    /// Decodes one value by taking the integer from UnboxInt and casting it. The cast does not
    /// check whether a named member exists, so an input of 99 comes back as an e_PvPRuleKind whose
    /// numeric value is 99. The compiler selects this overload from the type of the out variable.
    /// </summary>
    public static void Unbox(out /**/e_PvPRuleKind /**/x, IDecoded o)
    {
      x = (e_PvPRuleKind)o.UnboxInt();
    }

    /// <summary>
    /// Decodes an array in order. UnboxArray supplies the elements and the result is sized to
    /// match. Each slot is filled by Unbox_e_PvPRuleKind through out x[i], which writes straight
    /// into the array. An empty list yields an empty array, and elements 0, 2, 1 yield the members
    /// with values 0, 2, 1 at the same indexes.
    /// </summary>
    public static void Unbox(out /**/e_PvPRuleKind[]/**/ x, IDecoded o)
    {
      IDecoded[] a = o.UnboxArray();
      x = new e_PvPRuleKind[a.Length];
      for (int i = 0; i < a.Length; ++i) { Unbox_e_PvPRuleKind(out x[i], a[i]); }
    }

    /// <summary>
    /// Same conversion as the overloaded Unbox above, but callable by name. The array loops in this
    /// class use this form.
    /// </summary>
    public static void Unbox_e_PvPRuleKind(out /**/e_PvPRuleKind/**/ x, IDecoded o)
    {
      x = (e_PvPRuleKind)o.UnboxInt();
    }

    /// <summary>
    /// Same result as the overloaded array Unbox: each element goes through Unbox_e_PvPRuleKind.
    /// </summary>
    public static void Unbox_e_PvPRuleKind(out /**/e_PvPRuleKind[]/**/ x, IDecoded o)
    {
      IDecoded[] a = o.UnboxArray();
      x = new e_PvPRuleKind[a.Length];
      for (int i = 0; i < a.Length; ++i) { Unbox_e_PvPRuleKind(out x[i], a[i]); }
    }

    /// <summary>
    /// The value is converted to int before boxing, so the returned object holds an int, not an
    /// e_PvPRuleKind.
    /// </summary>
    public static object Box(/**/e_PvPRuleKind/**/ x)
    {
      return (int)x;
    }

    /// <summary>
    /// Cast&lt;object&gt;() boxes each element as its enum type, so the returned object[] holds
    /// e_PvPRuleKind values rather than ints, unlike the array form of Box_e_PvPRuleKind. A null
    /// array makes the LINQ call throw ArgumentNullException.
    /// </summary>
    public static object Box(/**/e_PvPRuleKind[]/**/ x)
    {
      return x.Cast<object>().ToArray();
    }

    /// <summary>
    /// Gives the same boxed int as Box above.
    /// </summary>
    public static object Box_e_PvPRuleKind(/**/e_PvPRuleKind/**/ x)
    {
      return (int)x;
    }

    /// <summary>
    /// Sends each element through Box_e_PvPRuleKind, so members with values 3 and 5 become object[]
    /// {3, 5} of boxed ints, in their original order.
    /// </summary>
    public static object Box_e_PvPRuleKind(/**/e_PvPRuleKind[]/**/ x)
    {
      return x.Select(y => Box_e_PvPRuleKind(y)).ToArray();
    }

    /// <summary>
    /// Same pattern for e_DungeonType: the integer from UnboxInt is cast without checking that it
    /// names a member.
    /// </summary>
    public static void Unbox(out /**/e_DungeonType /**/x, IDecoded o)
    {
      x = (e_DungeonType)o.UnboxInt();
    }

    /// <summary>
    /// Keeps the length and element order of the decoded list, and each element passes through
    /// Unbox_e_DungeonType.
    /// </summary>
    public static void Unbox(out /**/e_DungeonType[]/**/ x, IDecoded o)
    {
      IDecoded[] a = o.UnboxArray();
      x = new e_DungeonType[a.Length];
      for (int i = 0; i < a.Length; ++i) { Unbox_e_DungeonType(out x[i], a[i]); }
    }

    public static void Unbox_e_DungeonType(out /**/e_DungeonType/**/ x, IDecoded o)
    {
      x = (e_DungeonType)o.UnboxInt();
    }

    public static void Unbox_e_DungeonType(out /**/e_DungeonType[]/**/ x, IDecoded o)
    {
      IDecoded[] a = o.UnboxArray();
      x = new e_DungeonType[a.Length];
      for (int i = 0; i < a.Length; ++i) { Unbox_e_DungeonType(out x[i], a[i]); }
    }

    public static object Box(/**/e_DungeonType/**/ x)
    {
      return (int)x;
    }

    /// <summary>
    /// This Cast&lt;object&gt;() form returns boxed e_DungeonType elements, whereas
    /// Box_e_DungeonType on an array returns boxed ints.
    /// </summary>
    public static object Box(/**/e_DungeonType[]/**/ x)
    {
      return x.Cast<object>().ToArray();
    }

    public static object Box_e_DungeonType(/**/e_DungeonType/**/ x)
    {
      return (int)x;
    }

    public static object Box_e_DungeonType(/**/e_DungeonType[]/**/ x)
    {
      // Encodes element by element into ints, and an empty array gives an empty object[].
      return x.Select(y => Box_e_DungeonType(y)).ToArray();
    }

    /// <summary>
    /// e_DungeonDifficulty values are decoded from integers. Any number, named or not, is cast and
    /// returned as is.
    /// </summary>
    public static void Unbox(out /**/e_DungeonDifficulty /**/x, IDecoded o)
    {
      x = (e_DungeonDifficulty)o.UnboxInt();
    }

    /// <summary>
    /// Allocates exactly a.Length slots before the loop, so every slot is written by
    /// Unbox_e_DungeonDifficulty.
    /// </summary>
    public static void Unbox(out /**/e_DungeonDifficulty[]/**/ x, IDecoded o)
    {
      IDecoded[] a = o.UnboxArray();
      x = new e_DungeonDifficulty[a.Length];
      for (int i = 0; i < a.Length; ++i) { Unbox_e_DungeonDifficulty(out x[i], a[i]); }
    }

    public static void Unbox_e_DungeonDifficulty(out /**/e_DungeonDifficulty/**/ x, IDecoded o)
    {
      x = (e_DungeonDifficulty)o.UnboxInt();
    }

    public static void Unbox_e_DungeonDifficulty(out /**/e_DungeonDifficulty[]/**/ x, IDecoded o)
    {
      IDecoded[] a = o.UnboxArray();
      x = new e_DungeonDifficulty[a.Length];
      for (int i = 0; i < a.Length; ++i) { Unbox_e_DungeonDifficulty(out x[i], a[i]); }
    }

    public static object Box(/**/e_DungeonDifficulty/**/ x)
    {
      return (int)x;
    }

    /// <summary>
    /// Elements stay boxed as e_DungeonDifficulty here, not as int.
    /// </summary>
    public static object Box(/**/e_DungeonDifficulty[]/**/ x)
    {
      return x.Cast<object>().ToArray();
    }

    public static object Box_e_DungeonDifficulty(/**/e_DungeonDifficulty/**/ x)
    {
      return (int)x;
    }

    public static object Box_e_DungeonDifficulty(/**/e_DungeonDifficulty[]/**/ x)
    {
      // Each element becomes a boxed int via Box_e_DungeonDifficulty.
      return x.Select(y => Box_e_DungeonDifficulty(y)).ToArray();
    }

    /// <summary>
    /// Decodes e_DungeonMode by a direct cast of the integer.
    /// </summary>
    public static void Unbox(out /**/e_DungeonMode /**/x, IDecoded o)
    {
      x = (e_DungeonMode)o.UnboxInt();
    }

    public static void Unbox(out /**/e_DungeonMode[]/**/ x, IDecoded o)
    {
      IDecoded[] a = o.UnboxArray();
      x = new e_DungeonMode[a.Length];
      // Uses out x[i] so each decoded value is written into the array without a temporary.
      for (int i = 0; i < a.Length; ++i) { Unbox_e_DungeonMode(out x[i], a[i]); }
    }

    public static void Unbox_e_DungeonMode(out /**/e_DungeonMode/**/ x, IDecoded o)
    {
      x = (e_DungeonMode)o.UnboxInt();
    }

    public static void Unbox_e_DungeonMode(out /**/e_DungeonMode[]/**/ x, IDecoded o)
    {
      IDecoded[] a = o.UnboxArray();
      x = new e_DungeonMode[a.Length];
      for (int i = 0; i < a.Length; ++i) { Unbox_e_DungeonMode(out x[i], a[i]); }
    }

    public static object Box(/**/e_DungeonMode/**/ x)
    {
      return (int)x;
    }

    public static object Box(/**/e_DungeonMode[]/**/ x)
    {
      // Returns boxed e_DungeonMode elements; use Box_e_DungeonMode for int elements.
      return x.Cast<object>().ToArray();
    }

    public static object Box_e_DungeonMode(/**/e_DungeonMode/**/ x)
    {
      return (int)x;
    }

    public static object Box_e_DungeonMode(/**/e_DungeonMode[]/**/ x)
    {
      return x.Select(y => Box_e_DungeonMode(y)).ToArray();
    }

    /// <summary>
    /// e_BarricadeStatus follows the same integer cast, with no range check.
    /// </summary>
    public static void Unbox(out /**/e_BarricadeStatus /**/x, IDecoded o)
    {
      x = (e_BarricadeStatus)o.UnboxInt();
    }

    public static void Unbox(out /**/e_BarricadeStatus[]/**/ x, IDecoded o)
    {
      IDecoded[] a = o.UnboxArray();
      x = new e_BarricadeStatus[a.Length];
      // A list of three elements gives a three-element array, with positions preserved.
      for (int i = 0; i < a.Length; ++i) { Unbox_e_BarricadeStatus(out x[i], a[i]); }
    }

    public static void Unbox_e_BarricadeStatus(out /**/e_BarricadeStatus/**/ x, IDecoded o)
    {
      x = (e_BarricadeStatus)o.UnboxInt();
    }

    public static void Unbox_e_BarricadeStatus(out /**/e_BarricadeStatus[]/**/ x, IDecoded o)
    {
      IDecoded[] a = o.UnboxArray();
      x = new e_BarricadeStatus[a.Length];
      for (int i = 0; i < a.Length; ++i) { Unbox_e_BarricadeStatus(out x[i], a[i]); }
    }

    public static object Box(/**/e_BarricadeStatus/**/ x)
    {
      return (int)x;
    }

    public static object Box(/**/e_BarricadeStatus[]/**/ x)
    {
      // Boxes elements as e_BarricadeStatus through Cast<object>().
      return x.Cast<object>().ToArray();
    }

    public static object Box_e_BarricadeStatus(/**/e_BarricadeStatus/**/ x)
    {
      return (int)x;
    }

    public static object Box_e_BarricadeStatus(/**/e_BarricadeStatus[]/**/ x)
    {
      // Maps each element to a boxed int.
      return x.Select(y => Box_e_BarricadeStatus(y)).ToArray();
    }

    /// <summary>
    /// Decodes e_GuildLobbiesInfoRequestResult from the integer supplied by UnboxInt.
    /// </summary>
    public static void Unbox(out /**/e_GuildLobbiesInfoRequestResult /**/x, IDecoded o)
    {
      x = (e_GuildLobbiesInfoRequestResult)o.UnboxInt();
    }

    public static void Unbox(out /**/e_GuildLobbiesInfoRequestResult[]/**/ x, IDecoded o)
    {
      IDecoded[] a = o.UnboxArray();
      x = new e_GuildLobbiesInfoRequestResult[a.Length];
      // Each element is decoded by the suffixed single-value method, in list order.
      for (int i = 0; i < a.Length; ++i) { Unbox_e_GuildLobbiesInfoRequestResult(out x[i], a[i]); }
    }

    public static void Unbox_e_GuildLobbiesInfoRequestResult(out /**/e_GuildLobbiesInfoRequestResult/**/ x, IDecoded o)
    {
      x = (e_GuildLobbiesInfoRequestResult)o.UnboxInt();
    }

    public static void Unbox_e_GuildLobbiesInfoRequestResult(out /**/e_GuildLobbiesInfoRequestResult[]/**/ x, IDecoded o)
    {
      IDecoded[] a = o.UnboxArray();
      x = new e_GuildLobbiesInfoRequestResult[a.Length];
      for (int i = 0; i < a.Length; ++i) { Unbox_e_GuildLobbiesInfoRequestResult(out x[i], a[i]); }
    }

    public static object Box(/**/e_GuildLobbiesInfoRequestResult/**/ x)
    {
      return (int)x;
    }

    public static object Box(/**/e_GuildLobbiesInfoRequestResult[]/**/ x)
    {
      // Elements keep the enum type when boxed here.
      return x.Cast<object>().ToArray();
    }

    public static object Box_e_GuildLobbiesInfoRequestResult(/**/e_GuildLobbiesInfoRequestResult/**/ x)
    {
      return (int)x;
    }

    public static object Box_e_GuildLobbiesInfoRequestResult(/**/e_GuildLobbiesInfoRequestResult[]/**/ x)
    {
      return x.Select(y => Box_e_GuildLobbiesInfoRequestResult(y)).ToArray();
    }

    /// <summary>
    /// Decodes e_MatchingResult by casting the integer as is.
    /// </summary>
    public static void Unbox(out /**/e_MatchingResult /**/x, IDecoded o)
    {
      x = (e_MatchingResult)o.UnboxInt();
    }

    public static void Unbox(out /**/e_MatchingResult[]/**/ x, IDecoded o)
    {
      IDecoded[] a = o.UnboxArray();
      x = new e_MatchingResult[a.Length];
      // Loops over the decoded list and fills the same index in the new array.
      for (int i = 0; i < a.Length; ++i) { Unbox_e_MatchingResult(out x[i], a[i]); }
    }

    public static void Unbox_e_MatchingResult(out /**/e_MatchingResult/**/ x, IDecoded o)
    {
      x = (e_MatchingResult)o.UnboxInt();
    }

    public static void Unbox_e_MatchingResult(out /**/e_MatchingResult[]/**/ x, IDecoded o)
    {
      IDecoded[] a = o.UnboxArray();
      x = new e_MatchingResult[a.Length];
      for (int i = 0; i < a.Length; ++i) { Unbox_e_MatchingResult(out x[i], a[i]); }
    }

    public static object Box(/**/e_MatchingResult/**/ x)
    {
      return (int)x;
    }

    public static object Box(/**/e_MatchingResult[]/**/ x)
    {
      // Produces object[] of boxed e_MatchingResult values.
      return x.Cast<object>().ToArray();
    }

    public static object Box_e_MatchingResult(/**/e_MatchingResult/**/ x)
    {
      return (int)x;
    }

    public static object Box_e_MatchingResult(/**/e_MatchingResult[]/**/ x)
    {
      // Produces object[] of boxed ints in the same order.
      return x.Select(y => Box_e_MatchingResult(y)).ToArray();
    }

    /// <summary>
    /// Decodes e_TryMatchingLeaveStartResult with the same unchecked cast.
    /// </summary>
    public static void Unbox(out /**/e_TryMatchingLeaveStartResult /**/x, IDecoded o)
    {
      x = (e_TryMatchingLeaveStartResult)o.UnboxInt();
    }

    public static void Unbox(out /**/e_TryMatchingLeaveStartResult[]/**/ x, IDecoded o)
    {
      IDecoded[] a = o.UnboxArray();
      x = new e_TryMatchingLeaveStartResult[a.Length];
      for (int i = 0; i < a.Length; ++i) { Unbox_e_TryMatchingLeaveStartResult(out x[i], a[i]); }
    }

    public static void Unbox_e_TryMatchingLeaveStartResult(out /**/e_TryMatchingLeaveStartResult/**/ x, IDecoded o)
    {
      x = (e_TryMatchingLeaveStartResult)o.UnboxInt();
    }

    public static void Unbox_e_TryMatchingLeaveStartResult(out /**/e_TryMatchingLeaveStartResult[]/**/ x, IDecoded o)
    {
      IDecoded[] a = o.UnboxArray();
      x = new e_TryMatchingLeaveStartResult[a.Length];
      // The suffixed array form behaves exactly like the overload above it.
      for (int i = 0; i < a.Length; ++i) { Unbox_e_TryMatchingLeaveStartResult(out x[i], a[i]); }
    }

    public static object Box(/**/e_TryMatchingLeaveStartResult/**/ x)
    {
      return (int)x;
    }

    public static object Box(/**/e_TryMatchingLeaveStartResult[]/**/ x)
    {
      // Boxes elements as e_TryMatchingLeaveStartResult values.
      return x.Cast<object>().ToArray();
    }

    public static object Box_e_TryMatchingLeaveStartResult(/**/e_TryMatchingLeaveStartResult/**/ x)
    {
      return (int)x;
    }

    public static object Box_e_TryMatchingLeaveStartResult(/**/e_TryMatchingLeaveStartResult[]/**/ x)
    {
      return x.Select(y => Box_e_TryMatchingLeaveStartResult(y)).ToArray();
    }

    /// <summary>
    /// Decodes e_LobbyMemberStatus from an integer. Numbers outside the named members are still
    /// accepted.
    /// </summary>
    public static void Unbox(out /**/e_LobbyMemberStatus /**/x, IDecoded o)
    {
      x = (e_LobbyMemberStatus)o.UnboxInt();
    }

    public static void Unbox(out /**/e_LobbyMemberStatus[]/**/ x, IDecoded o)
    {
      IDecoded[] a = o.UnboxArray();
      x = new e_LobbyMemberStatus[a.Length];
      // Element count and order follow UnboxArray's result.
      for (int i = 0; i < a.Length; ++i) { Unbox_e_LobbyMemberStatus(out x[i], a[i]); }
    }

    public static void Unbox_e_LobbyMemberStatus(out /**/e_LobbyMemberStatus/**/ x, IDecoded o)
    {
      x = (e_LobbyMemberStatus)o.UnboxInt();
    }

    public static void Unbox_e_LobbyMemberStatus(out /**/e_LobbyMemberStatus[]/**/ x, IDecoded o)
    {
      IDecoded[] a = o.UnboxArray();
      x = new e_LobbyMemberStatus[a.Length];
      for (int i = 0; i < a.Length; ++i) { Unbox_e_LobbyMemberStatus(out x[i], a[i]); }
    }

    public static object Box(/**/e_LobbyMemberStatus/**/ x)
    {
      return (int)x;
    }

    public static object Box(/**/e_LobbyMemberStatus[]/**/ x)
    {
      // Cast<object>() keeps each element typed as e_LobbyMemberStatus inside its box.
      return x.Cast<object>().ToArray();
    }

    public static object Box_e_LobbyMemberStatus(/**/e_LobbyMemberStatus/**/ x)
    {
      return (int)x;
    }

    public static object Box_e_LobbyMemberStatus(/**/e_LobbyMemberStatus[]/**/ x)
    {
      return x.Select(y => Box_e_LobbyMemberStatus(y)).ToArray();
    }

    /// <summary>
    /// Decodes LobbyStartFailureKind by casting the integer from UnboxInt.
    /// </summary>
    public static void Unbox(out /**/LobbyStartFailureKind /**/x, IDecoded o)
    {
      x = (LobbyStartFailureKind)o.UnboxInt();
    }

    public static void Unbox(out /**/LobbyStartFailureKind[]/**/ x, IDecoded o)
    {
      IDecoded[] a = o.UnboxArray();
      x = new LobbyStartFailureKind[a.Length];
      // Each slot is filled by Unbox_LobbyStartFailureKind.
      for (int i = 0; i < a.Length; ++i) { Unbox_LobbyStartFailureKind(out x[i], a[i]); }
    }

    public static void Unbox_LobbyStartFailureKind(out /**/LobbyStartFailureKind/**/ x, IDecoded o)
    {
      x = (LobbyStartFailureKind)o.UnboxInt();
    }

    public static void Unbox_LobbyStartFailureKind(out /**/LobbyStartFailureKind[]/**/ x, IDecoded o)
    {
      IDecoded[] a = o.UnboxArray();
      x = new LobbyStartFailureKind[a.Length];
      for (int i = 0; i < a.Length; ++i) { Unbox_LobbyStartFailureKind(out x[i], a[i]); }
    }

    public static object Box(/**/LobbyStartFailureKind/**/ x)
    {
      return (int)x;
    }

    public static object Box(/**/LobbyStartFailureKind[]/**/ x)
    {
      return x.Cast<object>().ToArray();
    }

    public static object Box_LobbyStartFailureKind(/**/LobbyStartFailureKind/**/ x)
    {
      return (int)x;
    }

    public static object Box_LobbyStartFailureKind(/**/LobbyStartFailureKind[]/**/ x)
    {
      // Gives object[] whose elements are ints.
      return x.Select(y => Box_LobbyStartFailureKind(y)).ToArray();
    }

    /// <summary>
    /// Decodes e_TownSubScene as an integer cast.
    /// </summary>
    public static void Unbox(out /**/e_TownSubScene /**/x, IDecoded o)
    {
      x = (e_TownSubScene)o.UnboxInt();
    }

    public static void Unbox(out /**/e_TownSubScene[]/**/ x, IDecoded o)
    {
      IDecoded[] a = o.UnboxArray();
      x = new e_TownSubScene[a.Length];
      // Keeps length and order and delegates to the suffixed single-value method.
      for (int i = 0; i < a.Length; ++i) { Unbox_e_TownSubScene(out x[i], a[i]); }
    }

    public static void Unbox_e_TownSubScene(out /**/e_TownSubScene/**/ x, IDecoded o)
    {
      x = (e_TownSubScene)o.UnboxInt();
    }

    public static void Unbox_e_TownSubScene(out /**/e_TownSubScene[]/**/ x, IDecoded o)
    {
      IDecoded[] a = o.UnboxArray();
      x = new e_TownSubScene[a.Length];
      for (int i = 0; i < a.Length; ++i) { Unbox_e_TownSubScene(out x[i], a[i]); }
    }

    public static object Box(/**/e_TownSubScene/**/ x)
    {
      return (int)x;
    }

    public static object Box(/**/e_TownSubScene[]/**/ x)
    {
      // Elements stay boxed as e_TownSubScene.
      return x.Cast<object>().ToArray();
    }

    public static object Box_e_TownSubScene(/**/e_TownSubScene/**/ x)
    {
      return (int)x;
    }

    public static object Box_e_TownSubScene(/**/e_TownSubScene[]/**/ x)
    {
      return x.Select(y => Box_e_TownSubScene(y)).ToArray();
    }

    /// <summary>
    /// Decodes ResultToResetSkills directly from the integer.
    /// </summary>
    public static void Unbox(out /**/ResultToResetSkills /**/x, IDecoded o)
    {
      x = (ResultToResetSkills)o.UnboxInt();
    }

    public static void Unbox(out /**/ResultToResetSkills[]/**/ x, IDecoded o)
    {
      IDecoded[] a = o.UnboxArray();
      x = new ResultToResetSkills[a.Length];
      // Builds an array the size of the decoded list, element by element.
      for (int i = 0; i < a.Length; ++i) { Unbox_ResultToResetSkills(out x[i], a[i]); }
    }

    public static void Unbox_ResultToResetSkills(out /**/ResultToResetSkills/**/ x, IDecoded o)
    {
      x = (ResultToResetSkills)o.UnboxInt();
    }

    public static void Unbox_ResultToResetSkills(out /**/ResultToResetSkills[]/**/ x, IDecoded o)
    {
      IDecoded[] a = o.UnboxArray();
      x = new ResultToResetSkills[a.Length];
      for (int i = 0; i < a.Length; ++i) { Unbox_ResultToResetSkills(out x[i], a[i]); }
    }

    public static object Box(/**/ResultToResetSkills/**/ x)
    {
      return (int)x;
    }

    public static object Box(/**/ResultToResetSkills[]/**/ x)
    {
      // Produces object[] of boxed ResultToResetSkills values rather than ints.
      return x.Cast<object>().ToArray();
    }

    public static object Box_ResultToResetSkills(/**/ResultToResetSkills/**/ x)
    {
      return (int)x;
    }

    public static object Box_ResultToResetSkills(/**/ResultToResetSkills[]/**/ x)
    {
      return x.Select(y => Box_ResultToResetSkills(y)).ToArray();
    }

    /// <summary>
    /// Decodes ResultToChangingSameClass with the same unchecked cast.
    /// </summary>
    public static void Unbox(out /**/ResultToChangingSameClass /**/x, IDecoded o)
    {
      x = (ResultToChangingSameClass)o.UnboxInt();
    }

    public static void Unbox(out /**/ResultToChangingSameClass[]/**/ x, IDecoded o)
    {
      IDecoded[] a = o.UnboxArray();
      x = new ResultToChangingSameClass[a.Length];
      // Each element is converted by Unbox_ResultToChangingSameClass.
      for (int i = 0; i < a.Length; ++i) { Unbox_ResultToChangingSameClass(out x[i], a[i]); }
    }

    public static void Unbox_ResultToChangingSameClass(out /**/ResultToChangingSameClass/**/ x, IDecoded o)
    {
      x = (ResultToChangingSameClass)o.UnboxInt();
    }

    public static void Unbox_ResultToChangingSameClass(out /**/ResultToChangingSameClass[]/**/ x, IDecoded o)
    {
      IDecoded[] a = o.UnboxArray();
      x = new ResultToChangingSameClass[a.Length];
      for (int i = 0; i < a.Length; ++i) { Unbox_ResultToChangingSameClass(out x[i], a[i]); }
    }

    public static object Box(/**/ResultToChangingSameClass/**/ x)
    {
      return (int)x;
    }

    public static object Box(/**/ResultToChangingSameClass[]/**/ x)
    {
      return x.Cast<object>().ToArray();
    }

    public static object Box_ResultToChangingSameClass(/**/ResultToChangingSameClass/**/ x)
    {
      return (int)x;
    }

    public static object Box_ResultToChangingSameClass(/**/ResultToChangingSameClass[]/**/ x)
    {
      // Converts each element to a boxed int, keeping order.
      return x.Select(y => Box_ResultToChangingSameClass(y)).ToArray();
    }

    /// <summary>
    /// Decodes e_GuildConstraint from the integer as is.
    /// </summary>
    public static void Unbox(out /**/e_GuildConstraint /**/x, IDecoded o)
    {
      x = (e_GuildConstraint)o.UnboxInt();
    }

    public static void Unbox(out /**/e_GuildConstraint[]/**/ x, IDecoded o)
    {
      IDecoded[] a = o.UnboxArray();
      x = new e_GuildConstraint[a.Length];
      // Output length equals the number of decoded elements.
      for (int i = 0; i < a.Length; ++i) { Unbox_e_GuildConstraint(out x[i], a[i]); }
    }

    public static void Unbox_e_GuildConstraint(out /**/e_GuildConstraint/**/ x, IDecoded o)
    {
      x = (e_GuildConstraint)o.UnboxInt();
    }

    public static void Unbox_e_GuildConstraint(out /**/e_GuildConstraint[]/**/ x, IDecoded o)
    {
      IDecoded[] a = o.UnboxArray();
      x = new e_GuildConstraint[a.Length];
      for (int i = 0; i < a.Length; ++i) { Unbox_e_GuildConstraint(out x[i], a[i]); }
    }

    public static object Box(/**/e_GuildConstraint/**/ x)
    {
      return (int)x;
    }

    public static object Box(/**/e_GuildConstraint[]/**/ x)
    {
      // Boxes each element as e_GuildConstraint.
      return x.Cast<object>().ToArray();
    }

    public static object Box_e_GuildConstraint(/**/e_GuildConstraint/**/ x)
    {
      return (int)x;
    }

    public static object Box_e_GuildConstraint(/**/e_GuildConstraint[]/**/ x)
    {
      return x.Select(y => Box_e_GuildConstraint(y)).ToArray();
    }

    /// <summary>
    /// Decodes GuildFlag by casting the integer, so any number, including one that matches no
    /// single member, is kept unchanged.
    /// </summary>
    public static void Unbox(out /**/GuildFlag /**/x, IDecoded o)
    {
      x = (GuildFlag)o.UnboxInt();
    }

    public static void Unbox(out /**/GuildFlag[]/**/ x, IDecoded o)
    {
      IDecoded[] a = o.UnboxArray();
      x = new GuildFlag[a.Length];
      // Fills each slot through Unbox_GuildFlag.
      for (int i = 0; i < a.Length; ++i) { Unbox_GuildFlag(out x[i], a[i]); }
    }

    public static void Unbox_GuildFlag(out /**/GuildFlag/**/ x, IDecoded o)
    {
      x = (GuildFlag)o.UnboxInt();
    }

    public static void Unbox_GuildFlag(out /**/GuildFlag[]/**/ x, IDecoded o)
    {
      IDecoded[] a = o.UnboxArray();
      x = new GuildFlag[a.Length];
      for (int i = 0; i < a.Length; ++i) { Unbox_GuildFlag(out x[i], a[i]); }
    }

    public static object Box(/**/GuildFlag/**/ x)
    {
      return (int)x;
    }

    public static object Box(/**/GuildFlag[]/**/ x)
    {
      // Elements stay typed as GuildFlag in their boxes.
      return x.Cast<object>().ToArray();
    }

    public static object Box_GuildFlag(/**/GuildFlag/**/ x)
    {
      return (int)x;
    }

    public static object Box_GuildFlag(/**/GuildFlag[]/**/ x)
    {
      // Each element is turned into a boxed int.
      return x.Select(y => Box_GuildFlag(y)).ToArray();
    }

    /// <summary>
    /// Decodes e_GuildSettingKind from its integer form.
    /// </summary>
    public static void Unbox(out /**/e_GuildSettingKind /**/x, IDecoded o)
    {
      x = (e_GuildSettingKind)o.UnboxInt();
    }

    public static void Unbox(out /**/e_GuildSettingKind[]/**/ x, IDecoded o)
    {
      IDecoded[] a = o.UnboxArray();
      x = new e_GuildSettingKind[a.Length];
      // Delegates each element to Unbox_e_GuildSettingKind, in order.
      for (int i = 0; i < a.Length; ++i) { Unbox_e_GuildSettingKind(out x[i], a[i]); }
    }

    public static void Unbox_e_GuildSettingKind(out /**/e_GuildSettingKind/**/ x, IDecoded o)
    {
      x = (e_GuildSettingKind)o.UnboxInt();
    }

    public static void Unbox_e_GuildSettingKind(out /**/e_GuildSettingKind[]/**/ x, IDecoded o)
    {
      IDecoded[] a = o.UnboxArray();
      x = new e_GuildSettingKind[a.Length];
      for (int i = 0; i < a.Length; ++i) { Unbox_e_GuildSettingKind(out x[i], a[i]); }
    }

    public static object Box(/**/e_GuildSettingKind/**/ x)
    {
      return (int)x;
    }

    public static object Box(/**/e_GuildSettingKind[]/**/ x)
    {
      // Gives object[] of boxed e_GuildSettingKind values.
      return x.Cast<object>().ToArray();
    }

    public static object Box_e_GuildSettingKind(/**/e_GuildSettingKind/**/ x)
    {
      return (int)x;
    }

    public static object Box_e_GuildSettingKind(/**/e_GuildSettingKind[]/**/ x)
    {
      return x.Select(y => Box_e_GuildSettingKind(y)).ToArray();
    }

    /// <summary>
    /// Decodes e_GuildChangeTextResult from the integer without range checking.
    /// </summary>
    public static void Unbox(out /**/e_GuildChangeTextResult /**/x, IDecoded o)
    {
      x = (e_GuildChangeTextResult)o.UnboxInt();
    }

    public static void Unbox(out /**/e_GuildChangeTextResult[]/**/ x, IDecoded o)
    {
      IDecoded[] a = o.UnboxArray();
      x = new e_GuildChangeTextResult[a.Length];
      // Array length and order follow the decoded list.
      for (int i = 0; i < a.Length; ++i) { Unbox_e_GuildChangeTextResult(out x[i], a[i]); }
    }

    public static void Unbox_e_GuildChangeTextResult(out /**/e_GuildChangeTextResult/**/ x, IDecoded o)
    {
      x = (e_GuildChangeTextResult)o.UnboxInt();
    }

    public static void Unbox_e_GuildChangeTextResult(out /**/e_GuildChangeTextResult[]/**/ x, IDecoded o)
    {
      IDecoded[] a = o.UnboxArray();
      x = new e_GuildChangeTextResult[a.Length];
      for (int i = 0; i < a.Length; ++i) { Unbox_e_GuildChangeTextResult(out x[i], a[i]); }
    }

    public static object Box(/**/e_GuildChangeTextResult/**/ x)
    {
      return (int)x;
    }

    public static object Box(/**/e_GuildChangeTextResult[]/**/ x)
    {
      // Boxes elements with their enum type kept.
      return x.Cast<object>().ToArray();
    }

    public static object Box_e_GuildChangeTextResult(/**/e_GuildChangeTextResult/**/ x)
    {
      return (int)x;
    }

    public static object Box_e_GuildChangeTextResult(/**/e_GuildChangeTextResult[]/**/ x)
    {
      // Produces boxed ints for each element.
      return x.Select(y => Box_e_GuildChangeTextResult(y)).ToArray();
    }

    /// <summary>
    /// Decodes GuildCommonParameter by casting the integer from UnboxInt.
    /// </summary>
    public static void Unbox(out /**/GuildCommonParameter /**/x, IDecoded o)
    {
      x = (GuildCommonParameter)o.UnboxInt();
    }

    public static void Unbox(out /**/GuildCommonParameter[]/**/ x, IDecoded o)
    {
      IDecoded[] a = o.UnboxArray();
      x = new GuildCommonParameter[a.Length];
      // Each element goes through Unbox_GuildCommonParameter into the matching slot.
      for (int i = 0; i < a.Length; ++i) { Unbox_GuildCommonParameter(out x[i], a[i]); }
    }

    public static void Unbox_GuildCommonParameter(out /**/GuildCommonParameter/**/ x, IDecoded o)
    {
      x = (GuildCommonParameter)o.UnboxInt();
    }

    public static void Unbox_GuildCommonParameter(out /**/GuildCommonParameter[]/**/ x, IDecoded o)
    {
      IDecoded[] a = o.UnboxArray();
      x = new GuildCommonParameter[a.Length];
      for (int i = 0; i < a.Length; ++i) { Unbox_GuildCommonParameter(out x[i], a[i]); }
    }

    public static object Box(/**/GuildCommonParameter/**/ x)
    {
      return (int)x;
    }

    public static object Box(/**/GuildCommonParameter[]/**/ x)
    {
      // Returns object[] of boxed GuildCommonParameter values rather than ints.
      return x.Cast<object>().ToArray();
    }

    /// <summary>
    /// Returns the numeric value as a boxed int, the same as Box above.
    /// </summary>
    public static object Box_GuildCommonParameter(/**/GuildCommonParameter/**/ x)
    {
      return (int)x;
    }
  }
}
