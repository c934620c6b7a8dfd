/*
 * Converts player entry/leave, prologue, tutorial, floor and birthday message types to and from a
 * positional form. Box turns each message into an object array that holds its boxed fields in a
 * fixed order. Unbox gets the array from an IDecoded value with UnboxArray and assigns the fields
 * back by index. Each type has a plain Box/Unbox overload and a type-named Box_X/Unbox_X method
 * with the same body, plus array versions that run the single-item method on every element. Fields
 * go through the matching Box_/Unbox_ helpers for strings, uints and enum-like types, so a field's
 * index in Box must equal its index in Unbox.
 */
using System.Linq;

namespace SolteRex
{
public static partial class Boxers
{
  /// <summary>
  /// Boxes the name at index 0 and the validation at index 1, so any reader of this form must take
  /// them in that order.
  /// </summary>
  public static object Box_GmsvCheckCharacterName(GmsvCheckCharacterName x)
  {
    return new object[]{Box_string(x.characterName),Box_CharacterNameValidation(x.validation)};
  }
  /// <summary>
  /// Maps each element through the single-item Box_GmsvCheckCharacterName and keeps input order, so
  /// three messages give an object array of three two-element arrays. LINQ's Select throws
  /// ArgumentNullException if x is null.
  /// </summary>
  public static object Box_GmsvCheckCharacterName(GmsvCheckCharacterName[] x)
  {
    return (x.Select((y)=>Box_GmsvCheckCharacterName(y))).ToArray();
  }

  /// <summary>
  /// Reverses Box(EntryPlayerMessage): element 0 of the decoded array becomes name and element 1
  /// becomes type. The input needs at least two elements, and any extra elements are not read.
  /// </summary>
  public static void Unbox(out EntryPlayerMessage x, IDecoded o)
  {
    // The instance is created before the reads because each field is filled through an out
    // argument that refers into x.
    x = new EntryPlayerMessage();
    var a = o.UnboxArray();
    Unbox_string(out x.name, a[0]);
    Unbox_EntryPlayerMessageType(out x.type, a[1]);
  }
  /// <summary>
  /// Allocates a result exactly as long as the decoded array and unboxes each element into its
  /// slot, so an empty decoded array yields an empty EntryPlayerMessage array.
  /// </summary>
  public static void Unbox(out EntryPlayerMessage[] x, IDecoded o)
  {
    var a = o.UnboxArray();
    x = new EntryPlayerMessage[a.Length];
    for (var i = 0; i < a.Length; i++)
    {
      // Passing out x[i] lets the single-item method write straight into the slot allocated above.
      Unbox_EntryPlayerMessage(out x[i],a[i]);
    }
  }
  /// <summary>
  /// Same body as Unbox(out EntryPlayerMessage, IDecoded). The array loops and the
  /// GmsvEntryPlayerMessage reader call this named form, so a change to either method has to be
  /// copied to the other.
  /// </summary>
  public static void Unbox_EntryPlayerMessage(out EntryPlayerMessage x, IDecoded o)
  {
    x = new EntryPlayerMessage();
    var a = o.UnboxArray();
    Unbox_string(out x.name, a[0]);
    Unbox_EntryPlayerMessageType(out x.type, a[1]);
  }
  /// <summary>
  /// Array counterpart of Unbox_EntryPlayerMessage, with the same element-by-element loop as
  /// Unbox(out EntryPlayerMessage[], IDecoded).
  /// </summary>
  public static void Unbox_EntryPlayerMessage(out EntryPlayerMessage[] x, IDecoded o)
  {
    var a = o.UnboxArray();
    x = new EntryPlayerMessage[a.Length];
    for (var i = 0; i < a.Length; i++)
    {
      Unbox_EntryPlayerMessage(out x[i],a[i]);
    }
  }
  /// <summary>
  /// Produces the two-element array {boxed name, boxed type}, in the order the Unbox methods read.
  /// </summary>
  public static object Box(EntryPlayerMessage x)
  {
    return new object[]{Box_string(x.name),Box_EntryPlayerMessageType(x.type)};
  }
  /// <summary>
  /// Delegates each element to Box_EntryPlayerMessage, so a message array boxes to an array of
  /// two-element arrays in the same order.
  /// </summary>
  public static object Box(EntryPlayerMessage[] x)
  {
    return (x.Select((y)=>Box_EntryPlayerMessage(y))).ToArray();
  }
  /// <summary>
  /// Same output as Box(EntryPlayerMessage). The array forms here call this named method for each
  /// element.
  /// </summary>
  public static object Box_EntryPlayerMessage(EntryPlayerMessage x)
  {
    return new object[]{Box_string(x.name),Box_EntryPlayerMessageType(x.type)};
  }
  /// <summary>
  /// Array form. An empty input gives an empty object array.
  /// </summary>
  public static object Box_EntryPlayerMessage(EntryPlayerMessage[] x)
  {
    return (x.Select((y)=>Box_EntryPlayerMessage(y))).ToArray();
  }
  /// <summary>
  /// Reads a single field: element 0 of the decoded array goes to Unbox_EntryPlayerMessage, which
  /// fills players.
  /// </summary>
  public static void Unbox(out GmsvEntryPlayerMessage x, IDecoded o)
  {
    x = new GmsvEntryPlayerMessage();
    var a = o.UnboxArray();
    // The declared type of players decides whether the single or the array overload runs here.
    // Box_GmsvEntryPlayerMessage must pick the matching overload for the data to round-trip.
    Unbox_EntryPlayerMessage(out x.players, a[0]);
  }
  /// <summary>
  /// Unboxes each outer element as a whole GmsvEntryPlayerMessage, so the input is an array of
  /// one-element arrays.
  /// </summary>
  public static void Unbox(out GmsvEntryPlayerMessage[] x, IDecoded o)
  {
    var a = o.UnboxArray();
    x = new GmsvEntryPlayerMessage[a.Length];
    for (var i = 0; i < a.Length; i++)
    {
      Unbox_GmsvEntryPlayerMessage(out x[i],a[i]);
    }
  }
  /// <summary>
  /// Identical to Unbox(out GmsvEntryPlayerMessage, IDecoded). The array loops call this named
  /// form.
  /// </summary>
  public static void Unbox_GmsvEntryPlayerMessage(out GmsvEntryPlayerMessage x, IDecoded o)
  {
    x = new GmsvEntryPlayerMessage();
    var a = o.UnboxArray();
    Unbox_EntryPlayerMessage(out x.players, a[0]);
  }
  /// <summary>
  /// Same loop as the plain array overload: one slot per decoded element, filled in order.
  /// </summary>
  public static void Unbox_GmsvEntryPlayerMessage(out GmsvEntryPlayerMessage[] x, IDecoded o)
  {
    var a = o.UnboxArray();
    x = new GmsvEntryPlayerMessage[a.Length];
    for (var i = 0; i < a.Length; i++)
    {
      Unbox_GmsvEntryPlayerMessage(out x[i],a[i]);
    }
  }
  /// <summary>
  /// Boxes to a one-element array holding the boxed players, which matches the single read at index
  /// 0 in Unbox.
  /// </summary>
  public static object Box(GmsvEntryPlayerMessage x)
  {
    return new object[]{Box_EntryPlayerMessage(x.players)};
  }
  /// <summary>
  /// Each element becomes its own one-element array, so two messages give two one-element arrays,
  /// each holding that message's boxed players.
  /// </summary>
  public static object Box(GmsvEntryPlayerMessage[] x)
  {
    return (x.Select((y)=>Box_GmsvEntryPlayerMessage(y))).ToArray();
  }
  /// <summary>
  /// Same output as Box(GmsvEntryPlayerMessage), called by the array forms.
  /// </summary>
  public static object Box_GmsvEntryPlayerMessage(GmsvEntryPlayerMessage x)
  {
    return new object[]{Box_EntryPlayerMessage(x.players)};
  }
  /// <summary>
  /// Array form of the named boxer. Output length equals input length.
  /// </summary>
  public static object Box_GmsvEntryPlayerMessage(GmsvEntryPlayerMessage[] x)
  {
    return (x.Select((y)=>Box_GmsvEntryPlayerMessage(y))).ToArray();
  }
  /// <summary>
  /// Reads name from index 0 and type from index 1. This is the same layout as EntryPlayerMessage,
  /// but the second field goes through Unbox_LeavePlayerMessageType.
  /// </summary>
  public static void Unbox(out GmsvLeavePlayerMessage x, IDecoded o)
  {
    x = new GmsvLeavePlayerMessage();
    var a = o.UnboxArray();
    Unbox_string(out x.name, a[0]);
    Unbox_LeavePlayerMessageType(out x.type, a[1]);
  }
  /// <summary>
  /// One new GmsvLeavePlayerMessage per decoded element, each unboxed by the named single-item
  /// method.
  /// </summary>
  public static void Unbox(out GmsvLeavePlayerMessage[] x, IDecoded o)
  {
    var a = o.UnboxArray();
    x = new GmsvLeavePlayerMessage[a.Length];
    for (var i = 0; i < a.Length; i++)
    {
      Unbox_GmsvLeavePlayerMessage(out x[i],a[i]);
    }
  }
  /// <summary>
  /// Same body as the plain overload above. Keep the two in step when a field is added or moved.
  /// </summary>
  public static void Unbox_GmsvLeavePlayerMessage(out GmsvLeavePlayerMessage x, IDecoded o)
  {
    x = new GmsvLeavePlayerMessage();
    var a = o.UnboxArray();
    Unbox_string(out x.name, a[0]);
    Unbox_LeavePlayerMessageType(out x.type, a[1]);
  }
  /// <summary>
  /// Array counterpart of the named unboxer.
  /// </summary>
  public static void Unbox_GmsvLeavePlayerMessage(out GmsvLeavePlayerMessage[] x, IDecoded o)
  {
    var a = o.UnboxArray();
    x = new GmsvLeavePlayerMessage[a.Length];
    for (var i = 0; i < a.Length; i++)
    {
      Unbox_GmsvLeavePlayerMessage(out x[i],a[i]);
    }
  }
  /// <summary>
  /// Boxes name, then type, matching the indexes the Unbox methods read.
  /// </summary>
  public static object Box(GmsvLeavePlayerMessage x)
  {
    return new object[]{Box_string(x.name),Box_LeavePlayerMessageType(x.type)};
  }
  /// <summary>
  /// Per-element boxing through Box_GmsvLeavePlayerMessage, preserving order.
  /// </summary>
  public static object Box(GmsvLeavePlayerMessage[] x)
  {
    return (x.Select((y)=>Box_GmsvLeavePlayerMessage(y))).ToArray();
  }
  /// <summary>
  /// Same output as Box(GmsvLeavePlayerMessage).
  /// </summary>
  public static object Box_GmsvLeavePlayerMessage(GmsvLeavePlayerMessage x)
  {
    return new object[]{Box_string(x.name),Box_LeavePlayerMessageType(x.type)};
  }
  public static object Box_GmsvLeavePlayerMessage(GmsvLeavePlayerMessage[] x)
  {
    return (x.Select((y)=>Box_GmsvLeavePlayerMessage(y))).ToArray();
  }
  /// <summary>
  /// GmsvStartPrologueMovie carries no fields, so nothing is assigned into the new instance.
  /// </summary>
  public static void Unbox(out GmsvStartPrologueMovie x, IDecoded o)
  {
    x = new GmsvStartPrologueMovie();
    // The decoded array is fetched but never indexed, so its elements, however many, are not read.
    var a = o.UnboxArray();
  }
  /// <summary>
  /// Yields one new instance per decoded element, so a decoded array of four elements gives four
  /// instances.
  /// </summary>
  public static void Unbox(out GmsvStartPrologueMovie[] x, IDecoded o)
  {
    var a = o.UnboxArray();
    x = new GmsvStartPrologueMovie[a.Length];
    for (var i = 0; i < a.Length; i++)
    {
      Unbox_GmsvStartPrologueMovie(out x[i],a[i]);
    }
  }
  public static void Unbox_GmsvStartPrologueMovie(out GmsvStartPrologueMovie x, IDecoded o)
  {
    x = new GmsvStartPrologueMovie();
    var a = o.UnboxArray();
  }
  public static void Unbox_GmsvStartPrologueMovie(out GmsvStartPrologueMovie[] x, IDecoded o)
  {
    var a = o.UnboxArray();
    x = new GmsvStartPrologueMovie[a.Length];
    for (var i = 0; i < a.Length; i++)
    {
      Unbox_GmsvStartPrologueMovie(out x[i],a[i]);
    }
  }
  /// <summary>
  /// Field-less message, so the boxed form is an empty object array that Unbox reads nothing from.
  /// </summary>
  public static object Box(GmsvStartPrologueMovie x)
  {
    return new object[]{};
  }
  /// <summary>
  /// Each element boxes to its own empty array, so two messages give an array of two empty arrays.
  /// </summary>
  public static object Box(GmsvStartPrologueMovie[] x)
  {
    return (x.Select((y)=>Box_GmsvStartPrologueMovie(y))).ToArray();
  }
  public static object Box_GmsvStartPrologueMovie(GmsvStartPrologueMovie x)
  {
    return new object[]{};
  }
  public static object Box_GmsvStartPrologueMovie(GmsvStartPrologueMovie[] x)
  {
    return (x.Select((y)=>Box_GmsvStartPrologueMovie(y))).ToArray();
  }
  /// <summary>
  /// Same pattern as GmsvStartPrologueMovie: no fields, so the instance stays as constructed.
  /// </summary>
  public static void Unbox(out GmsvFinishPrologueMovie x, IDecoded o)
  {
    x = new GmsvFinishPrologueMovie();
    var a = o.UnboxArray();
  }
  public static void Unbox(out GmsvFinishPrologueMovie[] x, IDecoded o)
  {
    var a = o.UnboxArray();
    x = new GmsvFinishPrologueMovie[a.Length];
    for (var i = 0; i < a.Length; i++)
    {
      Unbox_GmsvFinishPrologueMovie(out x[i],a[i]);
    }
  }
  /// <summary>
  /// Named twin of the method above. It fetches the decoded array without reading it.
  /// </summary>
  public static void Unbox_GmsvFinishPrologueMovie(out GmsvFinishPrologueMovie x, IDecoded o)
  {
    x = new GmsvFinishPrologueMovie();
    var a = o.UnboxArray();
  }
  public static void Unbox_GmsvFinishPrologueMovie(out GmsvFinishPrologueMovie[] x, IDecoded o)
  {
    var a = o.UnboxArray();
    x = new GmsvFinishPrologueMovie[a.Length];
    for (var i = 0; i < a.Length; i++)
    {
      Unbox_GmsvFinishPrologueMovie(out x[i],a[i]);
    }
  }
  /// <summary>
  /// Empty object array, since there are no fields to box.
  /// </summary>
  public static object Box(GmsvFinishPrologueMovie x)
  {
    return new object[]{};
  }
  public static object Box(GmsvFinishPrologueMovie[] x)
  {
    return (x.Select((y)=>Box_GmsvFinishPrologueMovie(y))).ToArray();
  }
  public static object Box_GmsvFinishPrologueMovie(GmsvFinishPrologueMovie x)
  {
    return new object[]{};
  }
  public static object Box_GmsvFinishPrologueMovie(GmsvFinishPrologueMovie[] x)
  {
    return (x.Select((y)=>Box_GmsvFinishPrologueMovie(y))).ToArray();
  }
  /// <summary>
  /// No fields to read. The result is a freshly constructed GmsvStartGachaTutorial.
  /// </summary>
  public static void Unbox(out GmsvStartGachaTutorial x, IDecoded o)
  {
    x = new GmsvStartGachaTutorial();
    var a = o.UnboxArray();
  }
  public static void Unbox(out GmsvStartGachaTutorial[] x, IDecoded o)
  {
    var a = o.UnboxArray();
    x = new GmsvStartGachaTutorial[a.Length];
    for (var i = 0; i < a.Length; i++)
    {
      Unbox_GmsvStartGachaTutorial(out x[i],a[i]);
    }
  }
  public static void Unbox_GmsvStartGachaTutorial(out GmsvStartGachaTutorial x, IDecoded o)
  {
    x = new GmsvStartGachaTutorial();
    var a = o.UnboxArray();
  }
  public static void Unbox_GmsvStartGachaTutorial(out GmsvStartGachaTutorial[] x, IDecoded o)
  {
    var a = o.UnboxArray();
    x = new GmsvStartGachaTutorial[a.Length];
    for (var i = 0; i < a.Length; i++)
    {
      Unbox_GmsvStartGachaTutorial(out x[i],a[i]);
    }
  }
  /// <summary>
  /// Boxes to an empty array, like the other field-less messages here.
  /// </summary>
  public static object Box(GmsvStartGachaTutorial x)
  {
    return new object[]{};
  }
  public static object Box(GmsvStartGachaTutorial[] x)
  {
    return (x.Select((y)=>Box_GmsvStartGachaTutorial(y))).ToArray();
  }
  public static object Box_GmsvStartGachaTutorial(GmsvStartGachaTutorial x)
  {
    return new object[]{};
  }
  public static object Box_GmsvStartGachaTutorial(GmsvStartGachaTutorial[] x)
  {
    return (x.Select((y)=>Box_GmsvStartGachaTutorial(y))).ToArray();
  }
  /// <summary>
  /// No fields: the decoded array is fetched but not indexed.
  /// </summary>
  public static void Unbox(out GmsvFailToEnterFloorAfterCleared x, IDecoded o)
  {
    x = new GmsvFailToEnterFloorAfterCleared();
    var a = o.UnboxArray();
  }
  public static void Unbox(out GmsvFailToEnterFloorAfterCleared[] x, IDecoded o)
  {
    var a = o.UnboxArray();
    x = new GmsvFailToEnterFloorAfterCleared[a.Length];
    for (var i = 0; i < a.Length; i++)
    {
      Unbox_GmsvFailToEnterFloorAfterCleared(out x[i],a[i]);
    }
  }
  public static void Unbox_GmsvFailToEnterFloorAfterCleared(out GmsvFailToEnterFloorAfterCleared x, IDecoded o)
  {
    x = new GmsvFailToEnterFloorAfterCleared();
    var a = o.UnboxArray();
  }
  public static void Unbox_GmsvFailToEnterFloorAfterCleared(out GmsvFailToEnterFloorAfterCleared[] x, IDecoded o)
  {
    var a = o.UnboxArray();
    x = new GmsvFailToEnterFloorAfterCleared[a.Length];
    for (var i = 0; i < a.Length; i++)
    {
      Unbox_GmsvFailToEnterFloorAfterCleared(out x[i],a[i]);
    }
  }
  /// <summary>
  /// Empty boxed form. The array overloads turn n messages into n empty arrays.
  /// </summary>
  public static object Box(GmsvFailToEnterFloorAfterCleared x)
  {
    return new object[]{};
  }
  public static object Box(GmsvFailToEnterFloorAfterCleared[] x)
  {
    return (x.Select((y)=>Box_GmsvFailToEnterFloorAfterCleared(y))).ToArray();
  }
  public static object Box_GmsvFailToEnterFloorAfterCleared(GmsvFailToEnterFloorAfterCleared x)
  {
    return new object[]{};
  }
  public static object Box_GmsvFailToEnterFloorAfterCleared(GmsvFailToEnterFloorAfterCleared[] x)
  {
    return (x.Select((y)=>Box_GmsvFailToEnterFloorAfterCleared(y))).ToArray();
  }
  /// <summary>
  /// Field-less request, so the unboxed value is always a new default-constructed instance.
  /// </summary>
  public static void Unbox(out GmsvCheckBirthdayRequest x, IDecoded o)
  {
    x = new GmsvCheckBirthdayRequest();
    var a = o.UnboxArray();
  }
  public static void Unbox(out GmsvCheckBirthdayRequest[] x, IDecoded o)
  {
    var a = o.UnboxArray();
    x = new GmsvCheckBirthdayRequest[a.Length];
    for (var i = 0; i < a.Length; i++)
    {
      Unbox_GmsvCheckBirthdayRequest(out x[i],a[i]);
    }
  }
  public static void Unbox_GmsvCheckBirthdayRequest(out GmsvCheckBirthdayRequest x, IDecoded o)
  {
    x = new GmsvCheckBirthdayRequest();
    var a = o.UnboxArray();
  }
  public static void Unbox_GmsvCheckBirthdayRequest(out GmsvCheckBirthdayRequest[] x, IDecoded o)
  {
    var a = o.UnboxArray();
    x = new GmsvCheckBirthdayRequest[a.Length];
    for (var i = 0; i < a.Length; i++)
    {
      Unbox_GmsvCheckBirthdayRequest(out x[i],a[i]);
    }
  }
  /// <summary>
  /// Boxes to an empty array.
  /// </summary>
  public static object Box(GmsvCheckBirthdayRequest x)
  {
    return new object[]{};
  }
  public static object Box(GmsvCheckBirthdayRequest[] x)
  {
    return (x.Select((y)=>Box_GmsvCheckBirthdayRequest(y))).ToArray();
  }
  public static object Box_GmsvCheckBirthdayRequest(GmsvCheckBirthdayRequest x)
  {
    return new object[]{};
  }
  public static object Box_GmsvCheckBirthdayRequest(GmsvCheckBirthdayRequest[] x)
  {
    return (x.Select((y)=>Box_GmsvCheckBirthdayRequest(y))).ToArray();
  }
  /// <summary>
  /// Single field: element 0 is unboxed into result by Unbox_CheckBirthdayRequestResult.
  /// </summary>
  public static void Unbox(out GmsvCheckBirthdayRequestResult x, IDecoded o)
  {
    x = new GmsvCheckBirthdayRequestResult();
    var a = o.UnboxArray();
    Unbox_CheckBirthdayRequestResult(out x.result, a[0]);
  }
  /// <summary>
  /// Array form. Each decoded element must itself hold at least one element for the index-0 read.
  /// </summary>
  public static void Unbox(out GmsvCheckBirthdayRequestResult[] x, IDecoded o)
  {
    var a = o.UnboxArray();
    x = new GmsvCheckBirthdayRequestResult[a.Length];
    for (var i = 0; i < a.Length; i++)
    {
      Unbox_GmsvCheckBirthdayRequestResult(out x[i],a[i]);
    }
  }
  public static void Unbox_GmsvCheckBirthdayRequestResult(out GmsvCheckBirthdayRequestResult x, IDecoded o)
  {
    x = new GmsvCheckBirthdayRequestResult();
    var a = o.UnboxArray();
    Unbox_CheckBirthdayRequestResult(out x.result, a[0]);
  }
  public static void Unbox_GmsvCheckBirthdayRequestResult(out GmsvCheckBirthdayRequestResult[] x, IDecoded o)
  {
    var a = o.UnboxArray();
    x = new GmsvCheckBirthdayRequestResult[a.Length];
    for (var i = 0; i < a.Length; i++)
    {
      Unbox_GmsvCheckBirthdayRequestResult(out x[i],a[i]);
    }
  }
  /// <summary>
  /// One-element array with the boxed result, read back from index 0.
  /// </summary>
  public static object Box(GmsvCheckBirthdayRequestResult x)
  {
    return new object[]{Box_CheckBirthdayRequestResult(x.result)};
  }
  public static object Box(GmsvCheckBirthdayRequestResult[] x)
  {
    return (x.Select((y)=>Box_GmsvCheckBirthdayRequestResult(y))).ToArray();
  }
  public static object Box_GmsvCheckBirthdayRequestResult(GmsvCheckBirthdayRequestResult x)
  {
    return new object[]{Box_CheckBirthdayRequestResult(x.result)};
  }
  public static object Box_GmsvCheckBirthdayRequestResult(GmsvCheckBirthdayRequestResult[] x)
  {
    return (x.Select((y)=>Box_GmsvCheckBirthdayRequestResult(y))).ToArray();
  }
  /// <summary>
  /// year comes from index 0 and month from index 1, each through Unbox_uint. Swapping these
  /// indexes here or in Box would silently exchange the two values, since both fields are uint.
  /// </summary>
  public static void Unbox(out GmsvRegisterUserBirthdayRequest x, IDecoded o)
  {
    x = new GmsvRegisterUserBirthdayRequest();
    var a = o.UnboxArray();
    Unbox_uint(out x.year, a[0]);
    Unbox_uint(out x.month, a[1]);
  }
  /// <summary>
  /// One request per decoded element, each needing at least two inner elements.
  /// </summary>
  public static void Unbox(out GmsvRegisterUserBirthdayRequest[] x, IDecoded o)
  {
    var a = o.UnboxArray();
    x = new GmsvRegisterUserBirthdayRequest[a.Length];
    for (var i = 0; i < a.Length; i++)
    {
      Unbox_GmsvRegisterUserBirthdayRequest(out x[i],a[i]);
    }
  }
  public static void Unbox_GmsvRegisterUserBirthdayRequest(out GmsvRegisterUserBirthdayRequest x, IDecoded o)
  {
    x = new GmsvRegisterUserBirthdayRequest();
    var a = o.UnboxArray();
    Unbox_uint(out x.year, a[0]);
    Unbox_uint(out x.month, a[1]);
  }
  public static void Unbox_GmsvRegisterUserBirthdayRequest(out GmsvRegisterUserBirthdayRequest[] x, IDecoded o)
  {
    var a = o.UnboxArray();
    x = new GmsvRegisterUserBirthdayRequest[a.Length];
    for (var i = 0; i < a.Length; i++)
    {
      Unbox_GmsvRegisterUserBirthdayRequest(out x[i],a[i]);
    }
  }
  /// <summary>
  /// Boxes year at index 0 and month at index 1, the order the Unbox methods expect.
  /// </summary>
  public static object Box(GmsvRegisterUserBirthdayRequest x)
  {
    return new object[]{Box_uint(x.year),Box_uint(x.month)};
  }
  /// <summary>
  /// A list of n requests boxes to n two-element arrays, in input order.
  /// </summary>
  public static object Box(GmsvRegisterUserBirthdayRequest[] x)
  {
    return (x.Select((y)=>Box_GmsvRegisterUserBirthdayRequest(y))).ToArray();
  }
  public static object Box_GmsvRegisterUserBirthdayRequest(GmsvRegisterUserBirthdayRequest x)
  {
    return new object[]{Box_uint(x.year),Box_uint(x.month)};
  }
  public static object Box_GmsvRegisterUserBirthdayRequest(GmsvRegisterUserBirthdayRequest[] x)
  {
    return (x.Select((y)=>Box_GmsvRegisterUserBirthdayRequest(y))).ToArray();
  }
  /// <summary>
  /// error is filled from index 0 by Unbox_RegisterUserBirthdayResult, and Box writes it to the
  /// same slot.
  /// </summary>
  public static void Unbox(out GmsvRegisterUserBirthdayError x, IDecoded o)
  {
    x = new GmsvRegisterUserBirthdayError();
    var a = o.UnboxArray();
    Unbox_RegisterUserBirthdayResult(out x.error, a[0]);
  }
  public static void Unbox(out GmsvRegisterUserBirthdayError[] x, IDecoded o)
  {
    var a = o.UnboxArray();
    x = new GmsvRegisterUserBirthdayError[a.Length];
    for (var i = 0; i < a.Length; i++)
    {
      Unbox_GmsvRegisterUserBirthdayError(out x[i],a[i]);
    }
  }
  public static void Unbox_GmsvRegisterUserBirthdayError(out GmsvRegisterUserBirthdayError x, IDecoded o)
  {
    x = new GmsvRegisterUserBirthdayError();
    var a = o.UnboxArray();
    Unbox_RegisterUserBirthdayResult(out x.error, a[0]);
  }
  public static void Unbox_GmsvRegisterUserBirthdayError(out GmsvRegisterUserBirthdayError[] x, IDecoded o)
  {
    var a = o.UnboxArray();
    x = new GmsvRegisterUserBirthdayError[a.Length];
    for (var i = 0; i < a.Length; i++)
    {
      Unbox_GmsvRegisterUserBirthdayError(out x[i],a[i]);
    }
  }
  /// <summary>
  /// One-element array holding the boxed error.
  /// </summary>
  public static object Box(GmsvRegisterUserBirthdayError x)
  {
    return new object[]{Box_RegisterUserBirthdayResult(x.error)};
  }
  public static object Box(GmsvRegisterUserBirthdayError[] x)
  {
    return (x.Select((y)=>Box_GmsvRegisterUserBirthdayError(y))).ToArray();
  }
  public static object Box_GmsvRegisterUserBirthdayError(GmsvRegisterUserBirthdayError x)
  {
    return new object[]{Box_RegisterUserBirthdayResult(x.error)};
  }
  public static object Box_GmsvRegisterUserBirthdayError(GmsvRegisterUserBirthdayError[] x)
  {
    return (x.Select((y)=>Box_GmsvRegisterUserBirthdayError(y))).ToArray();
  }
  /// <summary>
  /// Field-less notification: the decoded array is fetched and left unread.
  /// </summary>
  public static void Unbox(out GmsvNotifyDyingDemonLordHuman x, IDecoded o)
  {
    x = new GmsvNotifyDyingDemonLordHuman();
    var a = o.UnboxArray();
  }
  public static void Unbox(out GmsvNotifyDyingDemonLordHuman[] x, IDecoded o)
  {
    var a = o.UnboxArray();
    x = new GmsvNotifyDyingDemonLordHuman[a.Length];
    for (var i = 0; i < a.Length; i++)
    {
      Unbox_GmsvNotifyDyingDemonLordHuman(out x[i],a[i]);
    }
  }
  public static void Unbox_GmsvNotifyDyingDemonLordHuman(out GmsvNotifyDyingDemonLordHuman x, IDecoded o)
  {
    x = new GmsvNotifyDyingDemonLordHuman();
    var a = o.UnboxArray();
  }
  public static void Unbox_GmsvNotifyDyingDemonLordHuman(out GmsvNotifyDyingDemonLordHuman[] x, IDecoded o)
  {
    var a = o.UnboxArray();
    x = new GmsvNotifyDyingDemonLordHuman[a.Length];
    for (var i = 0; i < a.Length; i++)
    {
      Unbox_GmsvNotifyDyingDemonLordHuman(out x[i],a[i]);
    }
  }
  /// <summary>
  /// Boxes to an empty array.
  /// </summary>
  public static object Box(GmsvNotifyDyingDemonLordHuman x)
  {
    return new object[]{};
  }
  public static object Box(GmsvNotifyDyingDemonLordHuman[] x)
  {
    return (x.Select((y)=>Box_GmsvNotifyDyingDemonLordHuman(y))).ToArray();
  }
  public static object Box_GmsvNotifyDyingDemonLordHuman(GmsvNotifyDyingDemonLordHuman x)
  {
    return new object[]{};
  }
  public static object Box_GmsvNotifyDyingDemonLordHuman(GmsvNotifyDyingDemonLordHuman[] x)
  {
    return (x.Select((y)=>Box_GmsvNotifyDyingDemonLordHuman(y))).ToArray();
  }
  /// <summary>
  /// No fields, so the new instance is returned as constructed.
  /// </summary>
  public static void Unbox(out GmsvCloseNotifingToDieDemonLordHumanWindow x, IDecoded o)
  {
    x = new GmsvCloseNotifingToDieDemonLordHumanWindow();
    var a = o.UnboxArray();
  }
  /// <summary>
  /// Allocates one slot per decoded element and fills each through the named single-item unboxer
  /// below.
  /// </summary>
  public static void Unbox(out GmsvCloseNotifingToDieDemonLordHumanWindow[] x, IDecoded o)
  {
    var a = o.UnboxArray();
    x = new GmsvCloseNotifingToDieDemonLordHumanWindow[a.Length];
    for (var i = 0; i < a.Length; i++)
    {
      Unbox_GmsvCloseNotifingToDieDemonLordHumanWindow(out x[i],a[i]);
    }
  }
  /// <summary>
  /// Type-named twin of Unbox(out GmsvCloseNotifingToDieDemonLordHumanWindow, IDecoded) that the
  /// array loop above calls. It also only fetches the decoded array and leaves the new instance
  /// unchanged.
  /// </summary>
  public static void Unbox_GmsvCloseNotifingToDieDemonLordHumanWindow(out GmsvCloseNotifingToDieDemonLordHumanWindow x, IDecoded o)
  {
    x = new GmsvCloseNotifingToDieDemonLordHumanWindow();
    var a = o.UnboxArray();
  }
}
}
