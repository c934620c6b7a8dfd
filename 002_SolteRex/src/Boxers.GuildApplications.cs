/*
 * Converts guild-application, application-list and action-history messages between typed objects
 * and positional object arrays. Each Box method builds an object[] of the message's fields, each
 * boxed by a per-field helper, in a fixed order. Each Unbox method reads an IDecoded as an array
 * and copies elements 0, 1, 2 and so on back into the fields in that same order. Only position
 * links an element to its field, so a message's Box and Unbox must list fields identically. The
 * array forms run the single-message routine on each element, so an array of messages becomes an
 * array of arrays.
 */
using System.Linq;
using System.Collections.Concurrent;

namespace SolteRex {
  /// <summary>
  /// Boxing and unboxing routines for IDL types.
  /// </summary>
  public static partial class Boxers {
    
    // --- User-defined types ---
    // --- BEGIN Boxers for GmsvApplyListRequest
    public static object Box(GmsvApplyListRequest[] x) => x.Select(y => Box_GmsvApplyListRequest(y)).ToArray();
    
    /// <summary>
    /// Packs the single page field as element 0, so a request for page 3 becomes a one-element
    /// array holding Box_uint(3).
    /// </summary>
    public static object Box_GmsvApplyListRequest(
      GmsvApplyListRequest x
    ) {
      return new object[] {
      Box_uint(x.page)
      };
    }
    
    
    /// <summary>
    /// Array form: boxes each request on its own through Box_GmsvApplyListRequest and collects the
    /// results in input order. An empty input gives an empty array; a null input makes LINQ's
    /// Select throw ArgumentNullException before anything is boxed.
    /// </summary>
    public static object Box_GmsvApplyListRequest(GmsvApplyListRequest[] x) => x.Select(y => Box_GmsvApplyListRequest(y)).ToArray();
    
    // --- END Boxers for GmsvApplyListRequest
    // --- BEGIN Boxers for GmsvApplyListResult
    public static void Unbox(out GmsvApplyListResult x, IDecoded o) {
      // A fresh instance is created first, so the out arguments below write into a new result and
      // not into any value the caller's variable held before.
      x = new GmsvApplyListResult();
      // The positions read here must match Box(GmsvApplyListResult): 0 is applys, 1 is maxPerPage,
      // 2 is total. Elements after index 2 are never read.
      var t = o.UnboxArray();
      // Element 0 is the application list itself, decoded by Unbox_t_ApplyInfo into the applys
      // field.
      Unbox_t_ApplyInfo(out x.applys, t[0]);
      Unbox_uint(out x.maxPerPage, t[1]);
      // For example, a page listing 20 entries per page out of 45 in total arrives with t[1] = 20
      // and t[2] = 45, which end up in maxPerPage and total.
      Unbox_uint(out x.total, t[2]);
    }
    
    
    /// <summary>
    /// Sizes the output to the decoded element count, then decodes each element as one complete
    /// result through Unbox_GmsvApplyListResult. Two elements give a two-item array, and zero
    /// elements give an empty array rather than null.
    /// </summary>
    public static void Unbox(out GmsvApplyListResult[] x, IDecoded o) {
      var array = o.UnboxArray();
      x = new GmsvApplyListResult[array.Length];
      for (int c = 0; c < array.Length; c++)
        Unbox_GmsvApplyListResult(out x[c], array[c]);
    }
    
    /// <summary>
    /// Same steps and field positions as the Unbox overload above, under the type name; the array
    /// loops call this named form.
    /// </summary>
    public static void Unbox_GmsvApplyListResult(out GmsvApplyListResult x, IDecoded o) {
      x = new GmsvApplyListResult();
      var t = o.UnboxArray();
      Unbox_t_ApplyInfo(out x.applys, t[0]);
      Unbox_uint(out x.maxPerPage, t[1]);
      Unbox_uint(out x.total, t[2]);
    }
    
    
    /// <summary>
    /// Same as the array overload above; each element is itself a three-element array that
    /// Unbox_GmsvApplyListResult unpacks.
    /// </summary>
    public static void Unbox_GmsvApplyListResult(out GmsvApplyListResult[] x, IDecoded o) {
      var array = o.UnboxArray();
      x = new GmsvApplyListResult[array.Length];
      for (int c = 0; c < array.Length; c++)
        Unbox_GmsvApplyListResult(out x[c], array[c]);
    }
    
    /// <summary>
    /// The field order here (applys, maxPerPage, total) is the layout Unbox depends on. Reordering
    /// only one side would, for instance, put total into maxPerPage without any error.
    /// </summary>
    public static object Box(GmsvApplyListResult x) {
      return new object[] {
      Box_t_ApplyInfo(x.applys),
      Box_uint(x.maxPerPage),
      Box_uint(x.total)
      };
    }
    
    
    /// <summary>
    /// Boxes each result on its own, so three results become an array of three arrays, each holding
    /// three elements.
    /// </summary>
    public static object Box(GmsvApplyListResult[] x) => x.Select(y => Box_GmsvApplyListResult(y)).ToArray();
    
    /// <summary>
    /// Same layout as Box(GmsvApplyListResult); the array forms call this named version.
    /// </summary>
    public static object Box_GmsvApplyListResult(
      GmsvApplyListResult x
    ) {
      return new object[] {
      Box_t_ApplyInfo(x.applys),
      Box_uint(x.maxPerPage),
      Box_uint(x.total)
      };
    }
    
    
    /// <summary>
    /// An empty input array gives an empty output array; each element goes through
    /// Box_GmsvApplyListResult.
    /// </summary>
    public static object Box_GmsvApplyListResult(GmsvApplyListResult[] x) => x.Select(y => Box_GmsvApplyListResult(y)).ToArray();
    
    // --- END Boxers for GmsvApplyListResult
    // --- BEGIN Boxers for GmsvApplyAssentRequest
    public static void Unbox(out GmsvApplyAssentRequest x, IDecoded o) {
      // A fresh request is created so the out argument below has a new target.
      x = new GmsvApplyAssentRequest();
      var t = o.UnboxArray();
      // The only field, the target character's UID, sits at index 0, matching the one-element
      // array Box builds.
      Unbox_CharacterUID(out x.toCharacterUID, t[0]);
    }
    
    
    /// <summary>
    /// One decoded element per request; n elements give n requests, each filled by
    /// Unbox_GmsvApplyAssentRequest.
    /// </summary>
    public static void Unbox(out GmsvApplyAssentRequest[] x, IDecoded o) {
      var array = o.UnboxArray();
      x = new GmsvApplyAssentRequest[array.Length];
      for (int c = 0; c < array.Length; c++)
        Unbox_GmsvApplyAssentRequest(out x[c], array[c]);
    }
    
    public static void Unbox_GmsvApplyAssentRequest(out GmsvApplyAssentRequest x, IDecoded o) {
      x = new GmsvApplyAssentRequest();
      var t = o.UnboxArray();
      Unbox_CharacterUID(out x.toCharacterUID, t[0]);
    }
    
    
    public static void Unbox_GmsvApplyAssentRequest(out GmsvApplyAssentRequest[] x, IDecoded o) {
      var array = o.UnboxArray();
      x = new GmsvApplyAssentRequest[array.Length];
      for (int c = 0; c < array.Length; c++)
        Unbox_GmsvApplyAssentRequest(out x[c], array[c]);
    }
    
    /// <summary>
    /// Produces a one-element array. Its shape matches the reject request exactly, so the boxed
    /// data alone does not tell the two requests apart.
    /// </summary>
    public static object Box(GmsvApplyAssentRequest x) {
      return new object[] {
      Box_CharacterUID(x.toCharacterUID)
      };
    }
    
    
    /// <summary>
    /// Maps Box_GmsvApplyAssentRequest over the input, keeping element order.
    /// </summary>
    public static object Box(GmsvApplyAssentRequest[] x) => x.Select(y => Box_GmsvApplyAssentRequest(y)).ToArray();
    
    public static object Box_GmsvApplyAssentRequest(
      GmsvApplyAssentRequest x
    ) {
      return new object[] {
      Box_CharacterUID(x.toCharacterUID)
      };
    }
    
    
    public static object Box_GmsvApplyAssentRequest(GmsvApplyAssentRequest[] x) => x.Select(y => Box_GmsvApplyAssentRequest(y)).ToArray();
    
    // --- END Boxers for GmsvApplyAssentRequest
    // --- BEGIN Boxers for GmsvApplyAssentResult
    public static void Unbox(out GmsvApplyAssentResult x, IDecoded o) {
      // A fresh result is created before its two fields are filled from positions 0 and 1.
      x = new GmsvApplyAssentResult();
      var t = o.UnboxArray();
      // ret comes first and uses the same enum helper as the reject result, so assent and reject
      // outcomes share one set of values.
      Unbox_e_ApplyAssentOrRejectResult(out x.ret, t[0]);
      // The character UID follows at index 1, the same position Box(GmsvApplyAssentResult) gives
      // it.
      Unbox_CharacterUID(out x.toCharacterUID, t[1]);
    }
    
    
    /// <summary>
    /// Decodes each element through Unbox_GmsvApplyAssentResult; an empty decoded array gives an
    /// empty result array.
    /// </summary>
    public static void Unbox(out GmsvApplyAssentResult[] x, IDecoded o) {
      var array = o.UnboxArray();
      x = new GmsvApplyAssentResult[array.Length];
      for (int c = 0; c < array.Length; c++)
        Unbox_GmsvApplyAssentResult(out x[c], array[c]);
    }
    
    public static void Unbox_GmsvApplyAssentResult(out GmsvApplyAssentResult x, IDecoded o) {
      x = new GmsvApplyAssentResult();
      var t = o.UnboxArray();
      Unbox_e_ApplyAssentOrRejectResult(out x.ret, t[0]);
      Unbox_CharacterUID(out x.toCharacterUID, t[1]);
    }
    
    
    public static void Unbox_GmsvApplyAssentResult(out GmsvApplyAssentResult[] x, IDecoded o) {
      var array = o.UnboxArray();
      x = new GmsvApplyAssentResult[array.Length];
      for (int c = 0; c < array.Length; c++)
        Unbox_GmsvApplyAssentResult(out x[c], array[c]);
    }
    
    /// <summary>
    /// Writes ret before toCharacterUID, the order the Unbox methods read back.
    /// </summary>
    public static object Box(GmsvApplyAssentResult x) {
      return new object[] {
      Box_e_ApplyAssentOrRejectResult(x.ret),
      Box_CharacterUID(x.toCharacterUID)
      };
    }
    
    
    /// <summary>
    /// Each result becomes its own two-element array within the returned array.
    /// </summary>
    public static object Box(GmsvApplyAssentResult[] x) => x.Select(y => Box_GmsvApplyAssentResult(y)).ToArray();
    
    public static object Box_GmsvApplyAssentResult(
      GmsvApplyAssentResult x
    ) {
      return new object[] {
      Box_e_ApplyAssentOrRejectResult(x.ret),
      Box_CharacterUID(x.toCharacterUID)
      };
    }
    
    
    public static object Box_GmsvApplyAssentResult(GmsvApplyAssentResult[] x) => x.Select(y => Box_GmsvApplyAssentResult(y)).ToArray();
    
    // --- END Boxers for GmsvApplyAssentResult
    // --- BEGIN Boxers for GmsvApplyRejectRequest
    public static void Unbox(out GmsvApplyRejectRequest x, IDecoded o) {
      // Same layout as the assent request: one CharacterUID at index 0.
      x = new GmsvApplyRejectRequest();
      var t = o.UnboxArray();
      Unbox_CharacterUID(out x.toCharacterUID, t[0]);
    }
    
    
    /// <summary>
    /// One request per decoded element, each filled by Unbox_GmsvApplyRejectRequest.
    /// </summary>
    public static void Unbox(out GmsvApplyRejectRequest[] x, IDecoded o) {
      var array = o.UnboxArray();
      x = new GmsvApplyRejectRequest[array.Length];
      for (int c = 0; c < array.Length; c++)
        Unbox_GmsvApplyRejectRequest(out x[c], array[c]);
    }
    
    public static void Unbox_GmsvApplyRejectRequest(out GmsvApplyRejectRequest x, IDecoded o) {
      x = new GmsvApplyRejectRequest();
      var t = o.UnboxArray();
      Unbox_CharacterUID(out x.toCharacterUID, t[0]);
    }
    
    
    public static void Unbox_GmsvApplyRejectRequest(out GmsvApplyRejectRequest[] x, IDecoded o) {
      var array = o.UnboxArray();
      x = new GmsvApplyRejectRequest[array.Length];
      for (int c = 0; c < array.Length; c++)
        Unbox_GmsvApplyRejectRequest(out x[c], array[c]);
    }
    
    /// <summary>
    /// A one-element array identical in shape to the boxed assent request.
    /// </summary>
    public static object Box(GmsvApplyRejectRequest x) {
      return new object[] {
      Box_CharacterUID(x.toCharacterUID)
      };
    }
    
    
    public static object Box(GmsvApplyRejectRequest[] x) => x.Select(y => Box_GmsvApplyRejectRequest(y)).ToArray();
    
    public static object Box_GmsvApplyRejectRequest(
      GmsvApplyRejectRequest x
    ) {
      return new object[] {
      Box_CharacterUID(x.toCharacterUID)
      };
    }
    
    
    public static object Box_GmsvApplyRejectRequest(GmsvApplyRejectRequest[] x) => x.Select(y => Box_GmsvApplyRejectRequest(y)).ToArray();
    
    // --- END Boxers for GmsvApplyRejectRequest
    // --- BEGIN Boxers for GmsvApplyRejectResult
    public static void Unbox(out GmsvApplyRejectResult x, IDecoded o) {
      // Same two-slot layout as the assent result: ret at 0 through
      // Unbox_e_ApplyAssentOrRejectResult, then toCharacterUID at 1.
      x = new GmsvApplyRejectResult();
      var t = o.UnboxArray();
      Unbox_e_ApplyAssentOrRejectResult(out x.ret, t[0]);
      Unbox_CharacterUID(out x.toCharacterUID, t[1]);
    }
    
    
    /// <summary>
    /// One reject result per decoded element, each read by Unbox_GmsvApplyRejectResult.
    /// </summary>
    public static void Unbox(out GmsvApplyRejectResult[] x, IDecoded o) {
      var array = o.UnboxArray();
      x = new GmsvApplyRejectResult[array.Length];
      for (int c = 0; c < array.Length; c++)
        Unbox_GmsvApplyRejectResult(out x[c], array[c]);
    }
    
    public static void Unbox_GmsvApplyRejectResult(out GmsvApplyRejectResult x, IDecoded o) {
      x = new GmsvApplyRejectResult();
      var t = o.UnboxArray();
      Unbox_e_ApplyAssentOrRejectResult(out x.ret, t[0]);
      Unbox_CharacterUID(out x.toCharacterUID, t[1]);
    }
    
    
    public static void Unbox_GmsvApplyRejectResult(out GmsvApplyRejectResult[] x, IDecoded o) {
      var array = o.UnboxArray();
      x = new GmsvApplyRejectResult[array.Length];
      for (int c = 0; c < array.Length; c++)
        Unbox_GmsvApplyRejectResult(out x[c], array[c]);
    }
    
    /// <summary>
    /// Writes ret then toCharacterUID, matching the read order in the reject Unbox methods.
    /// </summary>
    public static object Box(GmsvApplyRejectResult x) {
      return new object[] {
      Box_e_ApplyAssentOrRejectResult(x.ret),
      Box_CharacterUID(x.toCharacterUID)
      };
    }
    
    
    public static object Box(GmsvApplyRejectResult[] x) => x.Select(y => Box_GmsvApplyRejectResult(y)).ToArray();
    
    public static object Box_GmsvApplyRejectResult(
      GmsvApplyRejectResult x
    ) {
      return new object[] {
      Box_e_ApplyAssentOrRejectResult(x.ret),
      Box_CharacterUID(x.toCharacterUID)
      };
    }
    
    
    public static object Box_GmsvApplyRejectResult(GmsvApplyRejectResult[] x) => x.Select(y => Box_GmsvApplyRejectResult(y)).ToArray();
    
    // --- END Boxers for GmsvApplyRejectResult
    // --- BEGIN Boxers for GmsvMyApplyInfoRequest
    public static void Unbox(out GmsvMyApplyInfoRequest x, IDecoded o) {
      // The message has no fields, so the array is fetched but none of its elements are read. Any
      // content is ignored, and x stays as newly constructed.
      x = new GmsvMyApplyInfoRequest();
      var t = o.UnboxArray();
      
    }
    
    
    /// <summary>
    /// Each decoded element still yields its own instance, so three elements give three default
    /// requests even though nothing is read from them.
    /// </summary>
    public static void Unbox(out GmsvMyApplyInfoRequest[] x, IDecoded o) {
      var array = o.UnboxArray();
      x = new GmsvMyApplyInfoRequest[array.Length];
      for (int c = 0; c < array.Length; c++)
        Unbox_GmsvMyApplyInfoRequest(out x[c], array[c]);
    }
    
    public static void Unbox_GmsvMyApplyInfoRequest(out GmsvMyApplyInfoRequest x, IDecoded o) {
      x = new GmsvMyApplyInfoRequest();
      var t = o.UnboxArray();
      
    }
    
    
    public static void Unbox_GmsvMyApplyInfoRequest(out GmsvMyApplyInfoRequest[] x, IDecoded o) {
      var array = o.UnboxArray();
      x = new GmsvMyApplyInfoRequest[array.Length];
      for (int c = 0; c < array.Length; c++)
        Unbox_GmsvMyApplyInfoRequest(out x[c], array[c]);
    }
    
    /// <summary>
    /// Boxes to a zero-length array; Unbox reads nothing back from it.
    /// </summary>
    public static object Box(GmsvMyApplyInfoRequest x) {
      return new object[] {
      };
    }
    
    
    /// <summary>
    /// Each request becomes an empty inner array, so two requests box to an array holding two empty
    /// arrays.
    /// </summary>
    public static object Box(GmsvMyApplyInfoRequest[] x) => x.Select(y => Box_GmsvMyApplyInfoRequest(y)).ToArray();
    
    public static object Box_GmsvMyApplyInfoRequest(
      GmsvMyApplyInfoRequest x
    ) {
      return new object[] {
      };
    }
    
    
    public static object Box_GmsvMyApplyInfoRequest(GmsvMyApplyInfoRequest[] x) => x.Select(y => Box_GmsvMyApplyInfoRequest(y)).ToArray();
    
    // --- END Boxers for GmsvMyApplyInfoRequest
    // --- BEGIN Boxers for GmsvMyApplyInfoResult
    public static void Unbox(out GmsvMyApplyInfoResult x, IDecoded o) {
      // Five positional fields are read in this order: guildID, guildName, memberNum,
      // memberMaxNum, introduction.
      x = new GmsvMyApplyInfoResult();
      var t = o.UnboxArray();
      Unbox_GuildID(out x.guildID, t[0]);
      Unbox_string(out x.guildName, t[1]);
      // memberNum and memberMaxNum are passed as out arguments to Unbox_byte, which means both
      // fields are bytes and hold only 0 to 255.
      Unbox_byte(out x.memberNum, t[2]);
      Unbox_byte(out x.memberMaxNum, t[3]);
      // Element 4 is the introduction text; elements after it are never read.
      Unbox_string(out x.introduction, t[4]);
    }
    
    
    /// <summary>
    /// One result per decoded element, each unpacked from its own five-element array by
    /// Unbox_GmsvMyApplyInfoResult.
    /// </summary>
    public static void Unbox(out GmsvMyApplyInfoResult[] x, IDecoded o) {
      var array = o.UnboxArray();
      x = new GmsvMyApplyInfoResult[array.Length];
      for (int c = 0; c < array.Length; c++)
        Unbox_GmsvMyApplyInfoResult(out x[c], array[c]);
    }
    
    public static void Unbox_GmsvMyApplyInfoResult(out GmsvMyApplyInfoResult x, IDecoded o) {
      x = new GmsvMyApplyInfoResult();
      var t = o.UnboxArray();
      Unbox_GuildID(out x.guildID, t[0]);
      Unbox_string(out x.guildName, t[1]);
      Unbox_byte(out x.memberNum, t[2]);
      Unbox_byte(out x.memberMaxNum, t[3]);
      Unbox_string(out x.introduction, t[4]);
    }
    
    
    public static void Unbox_GmsvMyApplyInfoResult(out GmsvMyApplyInfoResult[] x, IDecoded o) {
      var array = o.UnboxArray();
      x = new GmsvMyApplyInfoResult[array.Length];
      for (int c = 0; c < array.Length; c++)
        Unbox_GmsvMyApplyInfoResult(out x[c], array[c]);
    }
    
    /// <summary>
    /// For example, a guild with 12 of 30 members boxes to {guildID, name, 12, 30, introduction},
    /// with the two counts passed through Box_byte.
    /// </summary>
    public static object Box(GmsvMyApplyInfoResult x) {
      return new object[] {
      Box_GuildID(x.guildID),
      Box_string(x.guildName),
      Box_byte(x.memberNum),
      Box_byte(x.memberMaxNum),
      Box_string(x.introduction)
      };
    }
    
    
    /// <summary>
    /// Maps Box_GmsvMyApplyInfoResult over the input, giving an array of five-element arrays.
    /// </summary>
    public static object Box(GmsvMyApplyInfoResult[] x) => x.Select(y => Box_GmsvMyApplyInfoResult(y)).ToArray();
    
    public static object Box_GmsvMyApplyInfoResult(
      GmsvMyApplyInfoResult x
    ) {
      return new object[] {
      Box_GuildID(x.guildID),
      Box_string(x.guildName),
      Box_byte(x.memberNum),
      Box_byte(x.memberMaxNum),
      Box_string(x.introduction)
      };
    }
    
    
    public static object Box_GmsvMyApplyInfoResult(GmsvMyApplyInfoResult[] x) => x.Select(y => Box_GmsvMyApplyInfoResult(y)).ToArray();
    
    // --- END Boxers for GmsvMyApplyInfoResult
    // --- BEGIN Boxers for GmsvCancelApplyGuildRequest
    public static void Unbox(out GmsvCancelApplyGuildRequest x, IDecoded o) {
      // Also a field-less request: the decoded array is fetched but never read, and x is returned
      // as constructed.
      x = new GmsvCancelApplyGuildRequest();
      var t = o.UnboxArray();
      
    }
    
    
    /// <summary>
    /// Makes one default request per decoded element through Unbox_GmsvCancelApplyGuildRequest.
    /// </summary>
    public static void Unbox(out GmsvCancelApplyGuildRequest[] x, IDecoded o) {
      var array = o.UnboxArray();
      x = new GmsvCancelApplyGuildRequest[array.Length];
      for (int c = 0; c < array.Length; c++)
        Unbox_GmsvCancelApplyGuildRequest(out x[c], array[c]);
    }
    
    public static void Unbox_GmsvCancelApplyGuildRequest(out GmsvCancelApplyGuildRequest x, IDecoded o) {
      x = new GmsvCancelApplyGuildRequest();
      var t = o.UnboxArray();
      
    }
    
    
    public static void Unbox_GmsvCancelApplyGuildRequest(out GmsvCancelApplyGuildRequest[] x, IDecoded o) {
      var array = o.UnboxArray();
      x = new GmsvCancelApplyGuildRequest[array.Length];
      for (int c = 0; c < array.Length; c++)
        Unbox_GmsvCancelApplyGuildRequest(out x[c], array[c]);
    }
    
    /// <summary>
    /// Zero-length array, the same boxed form as the other field-less requests here.
    /// </summary>
    public static object Box(GmsvCancelApplyGuildRequest x) {
      return new object[] {
      };
    }
    
    
    public static object Box(GmsvCancelApplyGuildRequest[] x) => x.Select(y => Box_GmsvCancelApplyGuildRequest(y)).ToArray();
    
    public static object Box_GmsvCancelApplyGuildRequest(
      GmsvCancelApplyGuildRequest x
    ) {
      return new object[] {
      };
    }
    
    
    public static object Box_GmsvCancelApplyGuildRequest(GmsvCancelApplyGuildRequest[] x) => x.Select(y => Box_GmsvCancelApplyGuildRequest(y)).ToArray();
    
    // --- END Boxers for GmsvCancelApplyGuildRequest
    // --- BEGIN Boxers for GmsvCancelApplyGuildResult
    public static void Unbox(out GmsvCancelApplyGuildResult x, IDecoded o) {
      // The single field ret is read from index 0.
      x = new GmsvCancelApplyGuildResult();
      var t = o.UnboxArray();
      // ret uses Unbox_e_RejectApplyResult, not the enum helper the assent and reject results use,
      // so the cancel outcome has its own value set.
      Unbox_e_RejectApplyResult(out x.ret, t[0]);
    }
    
    
    /// <summary>
    /// One cancel result per decoded element, each with ret taken from its own index 0.
    /// </summary>
    public static void Unbox(out GmsvCancelApplyGuildResult[] x, IDecoded o) {
      var array = o.UnboxArray();
      x = new GmsvCancelApplyGuildResult[array.Length];
      for (int c = 0; c < array.Length; c++)
        Unbox_GmsvCancelApplyGuildResult(out x[c], array[c]);
    }
    
    public static void Unbox_GmsvCancelApplyGuildResult(out GmsvCancelApplyGuildResult x, IDecoded o) {
      x = new GmsvCancelApplyGuildResult();
      var t = o.UnboxArray();
      Unbox_e_RejectApplyResult(out x.ret, t[0]);
    }
    
    
    public static void Unbox_GmsvCancelApplyGuildResult(out GmsvCancelApplyGuildResult[] x, IDecoded o) {
      var array = o.UnboxArray();
      x = new GmsvCancelApplyGuildResult[array.Length];
      for (int c = 0; c < array.Length; c++)
        Unbox_GmsvCancelApplyGuildResult(out x[c], array[c]);
    }
    
    /// <summary>
    /// A one-element array carrying only ret, boxed by Box_e_RejectApplyResult.
    /// </summary>
    public static object Box(GmsvCancelApplyGuildResult x) {
      return new object[] {
      Box_e_RejectApplyResult(x.ret)
      };
    }
    
    
    public static object Box(GmsvCancelApplyGuildResult[] x) => x.Select(y => Box_GmsvCancelApplyGuildResult(y)).ToArray();
    
    public static object Box_GmsvCancelApplyGuildResult(
      GmsvCancelApplyGuildResult x
    ) {
      return new object[] {
      Box_e_RejectApplyResult(x.ret)
      };
    }
    
    
    public static object Box_GmsvCancelApplyGuildResult(GmsvCancelApplyGuildResult[] x) => x.Select(y => Box_GmsvCancelApplyGuildResult(y)).ToArray();
    
    // --- END Boxers for GmsvCancelApplyGuildResult
    // --- BEGIN Boxers for GmsvActionHistoryListRequest
    public static void Unbox(out GmsvActionHistoryListRequest x, IDecoded o) {
      // The single page number is read from index 0; this matches the layout of the application
      // list request's boxed form.
      x = new GmsvActionHistoryListRequest();
      var t = o.UnboxArray();
      // page is decoded with Unbox_uint, so the field is a uint and cannot be negative.
      Unbox_uint(out x.page, t[0]);
    }
    
    
    /// <summary>
    /// Decodes each element as a full request through Unbox_GmsvActionHistoryListRequest.
    /// </summary>
    public static void Unbox(out GmsvActionHistoryListRequest[] x, IDecoded o) {
      var array = o.UnboxArray();
      x = new GmsvActionHistoryListRequest[array.Length];
      for (int c = 0; c < array.Length; c++)
        Unbox_GmsvActionHistoryListRequest(out x[c], array[c]);
    }
    
    public static void Unbox_GmsvActionHistoryListRequest(out GmsvActionHistoryListRequest x, IDecoded o) {
      x = new GmsvActionHistoryListRequest();
      var t = o.UnboxArray();
      Unbox_uint(out x.page, t[0]);
    }
    
    
    public static void Unbox_GmsvActionHistoryListRequest(out GmsvActionHistoryListRequest[] x, IDecoded o) {
      var array = o.UnboxArray();
      x = new GmsvActionHistoryListRequest[array.Length];
      for (int c = 0; c < array.Length; c++)
        Unbox_GmsvActionHistoryListRequest(out x[c], array[c]);
    }
    
    /// <summary>
    /// Packs page as the only element, so page 0 boxes to {Box_uint(0)}.
    /// </summary>
    public static object Box(GmsvActionHistoryListRequest x) {
      return new object[] {
      Box_uint(x.page)
      };
    }
    
    
    public static object Box(GmsvActionHistoryListRequest[] x) => x.Select(y => Box_GmsvActionHistoryListRequest(y)).ToArray();
    
    public static object Box_GmsvActionHistoryListRequest(
      GmsvActionHistoryListRequest x
    ) {
      return new object[] {
      Box_uint(x.page)
      };
    }
    
    
    public static object Box_GmsvActionHistoryListRequest(GmsvActionHistoryListRequest[] x) => x.Select(y => Box_GmsvActionHistoryListRequest(y)).ToArray();
    
    // --- END Boxers for GmsvActionHistoryListRequest
    // --- BEGIN Boxers for GmsvActionHistoryListResult
    public static void Unbox(out GmsvActionHistoryListResult x, IDecoded o) {
      // Same three-slot shape as the application list result: the entry list at 0, maxPerPage at
      // 1, total at 2.
      x = new GmsvActionHistoryListResult();
      var t = o.UnboxArray();
      // Element 0 is decoded by Unbox_t_ActionHistoryInfo into actionHistorys.
      Unbox_t_ActionHistoryInfo(out x.actionHistorys, t[0]);
      Unbox_uint(out x.maxPerPage, t[1]);
      // With 10 entries per page and 95 in total, t[1] and t[2] carry 10 and 95.
      Unbox_uint(out x.total, t[2]);
    }
    
    
    /// <summary>
    /// One history result per decoded element, each filled through
    /// Unbox_GmsvActionHistoryListResult.
    /// </summary>
    public static void Unbox(out GmsvActionHistoryListResult[] x, IDecoded o) {
      var array = o.UnboxArray();
      x = new GmsvActionHistoryListResult[array.Length];
      for (int c = 0; c < array.Length; c++)
        Unbox_GmsvActionHistoryListResult(out x[c], array[c]);
    }
    
    public static void Unbox_GmsvActionHistoryListResult(out GmsvActionHistoryListResult x, IDecoded o) {
      x = new GmsvActionHistoryListResult();
      var t = o.UnboxArray();
      Unbox_t_ActionHistoryInfo(out x.actionHistorys, t[0]);
      Unbox_uint(out x.maxPerPage, t[1]);
      Unbox_uint(out x.total, t[2]);
    }
    
    
    public static void Unbox_GmsvActionHistoryListResult(out GmsvActionHistoryListResult[] x, IDecoded o) {
      var array = o.UnboxArray();
      x = new GmsvActionHistoryListResult[array.Length];
      for (int c = 0; c < array.Length; c++)
        Unbox_GmsvActionHistoryListResult(out x[c], array[c]);
    }
    
    /// <summary>
    /// Writes actionHistorys, maxPerPage and total in the order Unbox reads them back.
    /// </summary>
    public static object Box(GmsvActionHistoryListResult x) {
      return new object[] {
      Box_t_ActionHistoryInfo(x.actionHistorys),
      Box_uint(x.maxPerPage),
      Box_uint(x.total)
      };
    }
    
    
    /// <summary>
    /// Each history result becomes its own three-element array within the returned array.
    /// </summary>
    public static object Box(GmsvActionHistoryListResult[] x) => x.Select(y => Box_GmsvActionHistoryListResult(y)).ToArray();
    
    public static object Box_GmsvActionHistoryListResult(
      GmsvActionHistoryListResult x
    ) {
      return new object[] {
      Box_t_ActionHistoryInfo(x.actionHistorys),
      Box_uint(x.maxPerPage),
      Box_uint(x.total)
      };
    }
    
    
    public static object Box_GmsvActionHistoryListResult(GmsvActionHistoryListResult[] x) => x.Select(y => Box_GmsvActionHistoryListResult(y)).ToArray();
    
    // --- END Boxers for GmsvActionHistoryListResult
    // --- BEGIN Boxers for GmsvUpdateActionHistoryReadTime
    public static void Unbox(out GmsvUpdateActionHistoryReadTime x, IDecoded o) {
      // No fields are read; x is returned as a new default instance whatever the decoded array
      // contains.
      x = new GmsvUpdateActionHistoryReadTime();
      var t = o.UnboxArray();
      
    }
    
    
    /// <summary>
    /// Makes one default instance per decoded element through
    /// Unbox_GmsvUpdateActionHistoryReadTime.
    /// </summary>
    public static void Unbox(out GmsvUpdateActionHistoryReadTime[] x, IDecoded o) {
      var array = o.UnboxArray();
      x = new GmsvUpdateActionHistoryReadTime[array.Length];
      for (int c = 0; c < array.Length; c++)
        Unbox_GmsvUpdateActionHistoryReadTime(out x[c], array[c]);
    }
    
    public static void Unbox_GmsvUpdateActionHistoryReadTime(out GmsvUpdateActionHistoryReadTime x, IDecoded o) {
      x = new GmsvUpdateActionHistoryReadTime();
      var t = o.UnboxArray();
      
    }
    
    
    public static void Unbox_GmsvUpdateActionHistoryReadTime(out GmsvUpdateActionHistoryReadTime[] x, IDecoded o) {
      var array = o.UnboxArray();
      x = new GmsvUpdateActionHistoryReadTime[array.Length];
      for (int c = 0; c < array.Length; c++)
        Unbox_GmsvUpdateActionHistoryReadTime(out x[c], array[c]);
    }
    
    /// <summary>
    /// Boxes to a zero-length array; the Unbox methods above read nothing from it.
    /// </summary>
    public static object Box(GmsvUpdateActionHistoryReadTime x) {
      return new object[] {
      };
    }
    
    
    /// <summary>
    /// Each element boxes to an empty array, so n inputs give an array of n empty arrays.
    /// </summary>
    public static object Box(GmsvUpdateActionHistoryReadTime[] x) => x.Select(y => Box_GmsvUpdateActionHistoryReadTime(y)).ToArray();
    
    /// <summary>
    /// Same empty result as Box(GmsvUpdateActionHistoryReadTime); the array form above calls this
    /// named version.
    /// </summary>
    public static object Box_GmsvUpdateActionHistoryReadTime(
      GmsvUpdateActionHistoryReadTime x
    ) {
      return new object[] {
      };
    }
    // --- END Boxers for GmsvUpdateActionHistoryReadTime
    // --- End of user-defined Boxers
  } // class Boxers
} // namespace SolteRex
