/*
 * Converts game-server message records between typed values and generic object trees: synthesis
 * requests and results, parameter sets with colors, presents with their records and messages, and
 * a present-list refresh. Boxing turns each record into an object[] holding its boxed fields at
 * fixed positions, and turns arrays into an object[] of such arrays. Unboxing takes an IDecoded,
 * calls UnboxArray on it and reads each field back from the same position. Nested records, such as
 * the item data in a synthesis result or the color inside a client parameter set, recurse through
 * their own boxers, so the output is a tree of arrays. For each type, the Box/Box_T and
 * Unbox/Unbox_T pairs have identical bodies, and every pair must keep the same field order for a
 * round trip to return the original values.
 */
using System.Linq;
using System.Runtime.CompilerServices;


namespace SolteRex
{
  public static partial class Boxers
  {
    /// <summary>
    /// Maps each element through the single-value Box_MessageBoardStoryParam and collects the
    /// results, so a list of n stories becomes an object[] of length n. An empty input gives an
    /// empty array, and a null input makes Select throw ArgumentNullException.
    /// </summary>
    public static object Box_MessageBoardStoryParam(MessageBoardStoryParam[] x)
    {
      return x.Select(y => Box_MessageBoardStoryParam(y)).ToArray();
    }
    /// <summary>
    /// Reads a synthesis request from a positional list: slot 0 holds baseItemUID and slot 1 holds
    /// materialItemUIDs, the same order Box writes them in. Extra slots are ignored, and a list
    /// shorter than two fails at the first missing index instead of leaving a field at its default.
    /// </summary>
    public static void Unbox(out GmsvRunSynthesisRequest x, IDecoded o)
    {
      // The new instance must exist before its fields can be passed as out arguments. Each
      // single-value unboxer here starts this way, so a field that no slot fills keeps the value
      // set by the constructor.
      x = new GmsvRunSynthesisRequest();
      var os = o.UnboxArray();
      Unbox_ulong(out x.baseItemUID, os[0]);
      Unbox_ulong(out x.materialItemUIDs, os[1]);
    }
    /// <summary>
    /// Decodes a list of requests. The outer array's length sets the result length, and each
    /// element is decoded as one two-slot request, so an empty list yields a zero-length array
    /// rather than null.
    /// </summary>
    public static void Unbox(out GmsvRunSynthesisRequest[] x, IDecoded o)
    {
      var os = o.UnboxArray();
      x = new GmsvRunSynthesisRequest[os.Length];
      for (int i = 0; i < os.Length; ++i) Unbox_GmsvRunSynthesisRequest(out x[i], os[i]);
    }
    /// <summary>
    /// The array decoders call this name-suffixed form for every element, so a change to the slot
    /// layout must be made here and in the Unbox overload above alike, or single and list decoding
    /// would disagree.
    /// </summary>
    public static void Unbox_GmsvRunSynthesisRequest(out GmsvRunSynthesisRequest x, IDecoded o)
    {
      x = new GmsvRunSynthesisRequest();
      var os = o.UnboxArray();
      Unbox_ulong(out x.baseItemUID, os[0]);
      Unbox_ulong(out x.materialItemUIDs, os[1]);
    }
    public static void Unbox_GmsvRunSynthesisRequest(out GmsvRunSynthesisRequest[] x, IDecoded o)
    {
      var os = o.UnboxArray();
      x = new GmsvRunSynthesisRequest[os.Length];
      for (int i = 0; i < os.Length; ++i) Unbox_GmsvRunSynthesisRequest(out x[i], os[i]);
    }
    /// <summary>
    /// Produces a two-element object[]. For baseItemUID = 5 the first slot is Box_ulong(5), and the
    /// second slot holds the boxed materialItemUIDs, matching slots 0 and 1 read by the unboxers.
    /// </summary>
    public static object Box(GmsvRunSynthesisRequest x)
    {
      return new object[]
      {
        Box_ulong(x.baseItemUID),
        Box_ulong(x.materialItemUIDs)
      };
    }
    /// <summary>
    /// An array of requests becomes an object[] whose elements are the two-slot arrays from
    /// Box_GmsvRunSynthesisRequest. Two requests give the nested shape { {base, materials}, {base,
    /// materials} }.
    /// </summary>
    public static object Box(GmsvRunSynthesisRequest[] x)
    {
      return x.Select(y => Box_GmsvRunSynthesisRequest(y)).ToArray();
    }
    public static object Box_GmsvRunSynthesisRequest(GmsvRunSynthesisRequest x)
    {
      return new object[]
      {
        Box_ulong(x.baseItemUID),
        Box_ulong(x.materialItemUIDs)
      };
    }
    public static object Box_GmsvRunSynthesisRequest(GmsvRunSynthesisRequest[] x)
    {
      return x.Select(y => Box_GmsvRunSynthesisRequest(y)).ToArray();
    }
    /// <summary>
    /// A synthesis result occupies seven slots: kind, target item data, then five uint counters for
    /// level, experience, attack, defense and effective slot count. Slot 1 is a nested value
    /// decoded by Unbox_t_ItemData, so the item data stays one element of this array rather than
    /// being spread across several.
    /// </summary>
    public static void Unbox(out GmsvRunSynthesisResult x, IDecoded o)
    {
      x = new GmsvRunSynthesisResult();
      var os = o.UnboxArray();
      Unbox_RunSynthesisKind(out x.synthesisKind, os[0]);
      Unbox_t_ItemData(out x.targetItemData, os[1]);
      Unbox_uint(out x.grewLevel, os[2]);
      Unbox_uint(out x.addedExperience, os[3]);
      Unbox_uint(out x.grewAttack, os[4]);
      Unbox_uint(out x.grewDefense, os[5]);
      Unbox_uint(out x.becameEffectiveSlotCount, os[6]);
    }
    public static void Unbox(out GmsvRunSynthesisResult[] x, IDecoded o)
    {
      var os = o.UnboxArray();
      x = new GmsvRunSynthesisResult[os.Length];
      for (int i = 0; i < os.Length; ++i) Unbox_GmsvRunSynthesisResult(out x[i], os[i]);
    }
    public static void Unbox_GmsvRunSynthesisResult(out GmsvRunSynthesisResult x, IDecoded o)
    {
      x = new GmsvRunSynthesisResult();
      var os = o.UnboxArray();
      Unbox_RunSynthesisKind(out x.synthesisKind, os[0]);
      Unbox_t_ItemData(out x.targetItemData, os[1]);
      Unbox_uint(out x.grewLevel, os[2]);
      Unbox_uint(out x.addedExperience, os[3]);
      Unbox_uint(out x.grewAttack, os[4]);
      Unbox_uint(out x.grewDefense, os[5]);
      Unbox_uint(out x.becameEffectiveSlotCount, os[6]);
    }
    public static void Unbox_GmsvRunSynthesisResult(out GmsvRunSynthesisResult[] x, IDecoded o)
    {
      var os = o.UnboxArray();
      x = new GmsvRunSynthesisResult[os.Length];
      for (int i = 0; i < os.Length; ++i) Unbox_GmsvRunSynthesisResult(out x[i], os[i]);
    }
    /// <summary>
    /// The boxed order must mirror the unboxers exactly. Because slots 2 to 6 all hold uints,
    /// swapping two of them, for example grewAttack and grewDefense, would still decode without
    /// error but put each number in the other field.
    /// </summary>
    public static object Box(GmsvRunSynthesisResult x)
    {
      return new object[]
      {
        Box_RunSynthesisKind(x.synthesisKind),
        Box_t_ItemData(x.targetItemData),
        Box_uint(x.grewLevel),
        Box_uint(x.addedExperience),
        Box_uint(x.grewAttack),
        Box_uint(x.grewDefense),
        Box_uint(x.becameEffectiveSlotCount)
      };
    }
    /// <summary>
    /// For two results this returns an object[2] whose elements are each a seven-element object[]
    /// built by Box_GmsvRunSynthesisResult.
    /// </summary>
    public static object Box(GmsvRunSynthesisResult[] x)
    {
      return x.Select(y => Box_GmsvRunSynthesisResult(y)).ToArray();
    }
    public static object Box_GmsvRunSynthesisResult(GmsvRunSynthesisResult x)
    {
      return new object[]
      {
        Box_RunSynthesisKind(x.synthesisKind),
        Box_t_ItemData(x.targetItemData),
        Box_uint(x.grewLevel),
        Box_uint(x.addedExperience),
        Box_uint(x.grewAttack),
        Box_uint(x.grewDefense),
        Box_uint(x.becameEffectiveSlotCount)
      };
    }
    /// <summary>
    /// Has the same body as Box(GmsvRunSynthesisResult[]). Both route through the single-value
    /// Box_GmsvRunSynthesisResult, so the element layout lives in the two single-value boxers
    /// rather than in these list forms.
    /// </summary>
    public static object Box_GmsvRunSynthesisResult(GmsvRunSynthesisResult[] x)
    {
      return x.Select(y => Box_GmsvRunSynthesisResult(y)).ToArray();
    }
    /// <summary>
    /// An abort notice carries no fields. The incoming list is unwrapped but no slot is read, so
    /// the result is a freshly constructed instance whatever the list holds.
    /// </summary>
    public static void Unbox(out GmsvRunSynthesisRequestIsAborted x, IDecoded o)
    {
      x = new GmsvRunSynthesisRequestIsAborted();
      var os = o.UnboxArray();
    }
    public static void Unbox(out GmsvRunSynthesisRequestIsAborted[] x, IDecoded o)
    {
      var os = o.UnboxArray();
      x = new GmsvRunSynthesisRequestIsAborted[os.Length];
      for (int i = 0; i < os.Length; ++i) Unbox_GmsvRunSynthesisRequestIsAborted(out x[i], os[i]);
    }
    public static void Unbox_GmsvRunSynthesisRequestIsAborted(out GmsvRunSynthesisRequestIsAborted x, IDecoded o)
    {
      x = new GmsvRunSynthesisRequestIsAborted();
      var os = o.UnboxArray();
    }
    public static void Unbox_GmsvRunSynthesisRequestIsAborted(out GmsvRunSynthesisRequestIsAborted[] x, IDecoded o)
    {
      var os = o.UnboxArray();
      x = new GmsvRunSynthesisRequestIsAborted[os.Length];
      for (int i = 0; i < os.Length; ++i) Unbox_GmsvRunSynthesisRequestIsAborted(out x[i], os[i]);
    }
    /// <summary>
    /// Boxes to an empty object[], the counterpart of the unboxer reading no slots. An array of n
    /// notices therefore boxes to n empty arrays.
    /// </summary>
    public static object Box(GmsvRunSynthesisRequestIsAborted x)
    {
      return new object[]
      {
      };
    }
    public static object Box(GmsvRunSynthesisRequestIsAborted[] x)
    {
      return x.Select(y => Box_GmsvRunSynthesisRequestIsAborted(y)).ToArray();
    }
    public static object Box_GmsvRunSynthesisRequestIsAborted(GmsvRunSynthesisRequestIsAborted x)
    {
      return new object[]
      {
      };
    }
    public static object Box_GmsvRunSynthesisRequestIsAborted(GmsvRunSynthesisRequestIsAborted[] x)
    {
      return x.Select(y => Box_GmsvRunSynthesisRequestIsAborted(y)).ToArray();
    }
    /// <summary>
    /// Reads the four color channels from slots 0 to 3 in r, g, b, a order. A list shorter than
    /// four fails at the first missing slot.
    /// </summary>
    public static void Unbox(out t_CommonParameterColor x, IDecoded o)
    {
      x = new t_CommonParameterColor();
      var os = o.UnboxArray();
      Unbox_double(out x.r, os[0]);
      Unbox_double(out x.g, os[1]);
      Unbox_double(out x.b, os[2]);
      Unbox_double(out x.a, os[3]);
    }
    public static void Unbox(out t_CommonParameterColor[] x, IDecoded o)
    {
      var os = o.UnboxArray();
      x = new t_CommonParameterColor[os.Length];
      for (int i = 0; i < os.Length; ++i) Unbox_t_CommonParameterColor(out x[i], os[i]);
    }
    public static void Unbox_t_CommonParameterColor(out t_CommonParameterColor x, IDecoded o)
    {
      x = new t_CommonParameterColor();
      var os = o.UnboxArray();
      Unbox_double(out x.r, os[0]);
      Unbox_double(out x.g, os[1]);
      Unbox_double(out x.b, os[2]);
      Unbox_double(out x.a, os[3]);
    }
    public static void Unbox_t_CommonParameterColor(out t_CommonParameterColor[] x, IDecoded o)
    {
      var os = o.UnboxArray();
      x = new t_CommonParameterColor[os.Length];
      for (int i = 0; i < os.Length; ++i) Unbox_t_CommonParameterColor(out x[i], os[i]);
    }
    /// <summary>
    /// For r = 1, g = 0.5, b = 0, a = 1 this yields a four-element array of those boxed doubles in
    /// that order, and the unboxer assigns os[0] back to r through os[3] back to a.
    /// </summary>
    public static object Box(t_CommonParameterColor x)
    {
      return new object[]
      {
        Box_double(x.r),
        Box_double(x.g),
        Box_double(x.b),
        Box_double(x.a)
      };
    }
    /// <summary>
    /// Each color becomes a four-slot array, so a list of n colors boxes to an object[n] whose
    /// elements are each an object[4].
    /// </summary>
    public static object Box(t_CommonParameterColor[] x)
    {
      return x.Select(y => Box_t_CommonParameterColor(y)).ToArray();
    }
    public static object Box_t_CommonParameterColor(t_CommonParameterColor x)
    {
      return new object[]
      {
        Box_double(x.r),
        Box_double(x.g),
        Box_double(x.b),
        Box_double(x.a)
      };
    }
    public static object Box_t_CommonParameterColor(t_CommonParameterColor[] x)
    {
      return x.Select(y => Box_t_CommonParameterColor(y)).ToArray();
    }
    /// <summary>
    /// The parameter set uses three slots: doubles, then ints, then uints. Each slot goes through a
    /// different unboxer, so the position also decides which decoder is applied; moving
    /// IntParameters to slot 0 would send the double data through Unbox_int.
    /// </summary>
    public static void Unbox(out t_CommonParameter x, IDecoded o)
    {
      x = new t_CommonParameter();
      var os = o.UnboxArray();
      Unbox_double(out x.FloatParameters, os[0]);
      Unbox_int(out x.IntParameters, os[1]);
      Unbox_uint(out x.MulIdParameters, os[2]);
    }
    public static void Unbox(out t_CommonParameter[] x, IDecoded o)
    {
      var os = o.UnboxArray();
      x = new t_CommonParameter[os.Length];
      for (int i = 0; i < os.Length; ++i) Unbox_t_CommonParameter(out x[i], os[i]);
    }
    public static void Unbox_t_CommonParameter(out t_CommonParameter x, IDecoded o)
    {
      x = new t_CommonParameter();
      var os = o.UnboxArray();
      Unbox_double(out x.FloatParameters, os[0]);
      Unbox_int(out x.IntParameters, os[1]);
      Unbox_uint(out x.MulIdParameters, os[2]);
    }
    public static void Unbox_t_CommonParameter(out t_CommonParameter[] x, IDecoded o)
    {
      var os = o.UnboxArray();
      x = new t_CommonParameter[os.Length];
      for (int i = 0; i < os.Length; ++i) Unbox_t_CommonParameter(out x[i], os[i]);
    }
    /// <summary>
    /// Shares its first three slots with the client variant below, so the two layouts agree on
    /// positions 0 to 2 and differ only in the client variant's fourth slot.
    /// </summary>
    public static object Box(t_CommonParameter x)
    {
      return new object[]
      {
        Box_double(x.FloatParameters),
        Box_int(x.IntParameters),
        Box_uint(x.MulIdParameters)
      };
    }
    public static object Box(t_CommonParameter[] x)
    {
      return x.Select(y => Box_t_CommonParameter(y)).ToArray();
    }
    public static object Box_t_CommonParameter(t_CommonParameter x)
    {
      return new object[]
      {
        Box_double(x.FloatParameters),
        Box_int(x.IntParameters),
        Box_uint(x.MulIdParameters)
      };
    }
    public static object Box_t_CommonParameter(t_CommonParameter[] x)
    {
      return x.Select(y => Box_t_CommonParameter(y)).ToArray();
    }
    /// <summary>
    /// The client variant repeats the first three slots of t_CommonParameter, in the same order and
    /// with the same decoders, and adds ColorParameters at slot 3.
    /// </summary>
    public static void Unbox(out t_CommonParameterCli x, IDecoded o)
    {
      x = new t_CommonParameterCli();
      var os = o.UnboxArray();
      Unbox_double(out x.FloatParameters, os[0]);
      Unbox_int(out x.IntParameters, os[1]);
      Unbox_uint(out x.MulIdParameters, os[2]);
      // Slot 3 is passed whole to the color unboxer, which calls UnboxArray on it again. The
      // colors therefore arrive as a nested array inside this record's array and are not flattened
      // into it.
      Unbox_t_CommonParameterColor(out x.ColorParameters, os[3]);
    }
    public static void Unbox(out t_CommonParameterCli[] x, IDecoded o)
    {
      var os = o.UnboxArray();
      x = new t_CommonParameterCli[os.Length];
      for (int i = 0; i < os.Length; ++i) Unbox_t_CommonParameterCli(out x[i], os[i]);
    }
    public static void Unbox_t_CommonParameterCli(out t_CommonParameterCli x, IDecoded o)
    {
      x = new t_CommonParameterCli();
      var os = o.UnboxArray();
      Unbox_double(out x.FloatParameters, os[0]);
      Unbox_int(out x.IntParameters, os[1]);
      Unbox_uint(out x.MulIdParameters, os[2]);
      Unbox_t_CommonParameterColor(out x.ColorParameters, os[3]);
    }
    public static void Unbox_t_CommonParameterCli(out t_CommonParameterCli[] x, IDecoded o)
    {
      var os = o.UnboxArray();
      x = new t_CommonParameterCli[os.Length];
      for (int i = 0; i < os.Length; ++i) Unbox_t_CommonParameterCli(out x[i], os[i]);
    }
    /// <summary>
    /// Boxes the same fields in the same order as the unboxer. The color entry is the nested result
    /// of Box_t_CommonParameterColor, giving a four-slot array whose last slot is itself an array.
    /// </summary>
    public static object Box(t_CommonParameterCli x)
    {
      return new object[]
      {
        Box_double(x.FloatParameters),
        Box_int(x.IntParameters),
        Box_uint(x.MulIdParameters),
        Box_t_CommonParameterColor(x.ColorParameters)
      };
    }
    public static object Box(t_CommonParameterCli[] x)
    {
      return x.Select(y => Box_t_CommonParameterCli(y)).ToArray();
    }
    public static object Box_t_CommonParameterCli(t_CommonParameterCli x)
    {
      return new object[]
      {
        Box_double(x.FloatParameters),
        Box_int(x.IntParameters),
        Box_uint(x.MulIdParameters),
        Box_t_CommonParameterColor(x.ColorParameters)
      };
    }
    public static object Box_t_CommonParameterCli(t_CommonParameterCli[] x)
    {
      return x.Select(y => Box_t_CommonParameterCli(y)).ToArray();
    }
    /// <summary>
    /// Like the abort notice, this kind carries no fields in this encoding: unboxing reads no slots
    /// and boxing yields an empty object[].
    /// </summary>
    public static void Unbox(out PresentStateKind x, IDecoded o)
    {
      x = new PresentStateKind();
      var os = o.UnboxArray();
    }
    public static void Unbox(out PresentStateKind[] x, IDecoded o)
    {
      var os = o.UnboxArray();
      x = new PresentStateKind[os.Length];
      for (int i = 0; i < os.Length; ++i) Unbox_PresentStateKind(out x[i], os[i]);
    }
    public static void Unbox_PresentStateKind(out PresentStateKind x, IDecoded o)
    {
      x = new PresentStateKind();
      var os = o.UnboxArray();
    }
    public static void Unbox_PresentStateKind(out PresentStateKind[] x, IDecoded o)
    {
      var os = o.UnboxArray();
      x = new PresentStateKind[os.Length];
      for (int i = 0; i < os.Length; ++i) Unbox_PresentStateKind(out x[i], os[i]);
    }
    public static object Box(PresentStateKind x)
    {
      return new object[]
      {
      };
    }
    public static object Box(PresentStateKind[] x)
    {
      return x.Select(y => Box_PresentStateKind(y)).ToArray();
    }
    public static object Box_PresentStateKind(PresentStateKind x)
    {
      return new object[]
      {
      };
    }
    public static object Box_PresentStateKind(PresentStateKind[] x)
    {
      return x.Select(y => Box_PresentStateKind(y)).ToArray();
    }
    /// <summary>
    /// Follows the same field-less pattern as PresentStateKind. The value produced is whatever new
    /// PresentKind() gives, regardless of the input list.
    /// </summary>
    public static void Unbox(out PresentKind x, IDecoded o)
    {
      x = new PresentKind();
      var os = o.UnboxArray();
    }
    public static void Unbox(out PresentKind[] x, IDecoded o)
    {
      var os = o.UnboxArray();
      x = new PresentKind[os.Length];
      for (int i = 0; i < os.Length; ++i) Unbox_PresentKind(out x[i], os[i]);
    }
    public static void Unbox_PresentKind(out PresentKind x, IDecoded o)
    {
      x = new PresentKind();
      var os = o.UnboxArray();
    }
    public static void Unbox_PresentKind(out PresentKind[] x, IDecoded o)
    {
      var os = o.UnboxArray();
      x = new PresentKind[os.Length];
      for (int i = 0; i < os.Length; ++i) Unbox_PresentKind(out x[i], os[i]);
    }
    public static object Box(PresentKind x)
    {
      return new object[]
      {
      };
    }
    public static object Box(PresentKind[] x)
    {
      return x.Select(y => Box_PresentKind(y)).ToArray();
    }
    public static object Box_PresentKind(PresentKind x)
    {
      return new object[]
      {
      };
    }
    public static object Box_PresentKind(PresentKind[] x)
    {
      return x.Select(y => Box_PresentKind(y)).ToArray();
    }
    /// <summary>
    /// Also field-less. The present records below encode their sender through the PresentSenderType
    /// boxers, not through these.
    /// </summary>
    public static void Unbox(out PresentSenderKind x, IDecoded o)
    {
      x = new PresentSenderKind();
      var os = o.UnboxArray();
    }
    public static void Unbox(out PresentSenderKind[] x, IDecoded o)
    {
      var os = o.UnboxArray();
      x = new PresentSenderKind[os.Length];
      for (int i = 0; i < os.Length; ++i) Unbox_PresentSenderKind(out x[i], os[i]);
    }
    public static void Unbox_PresentSenderKind(out PresentSenderKind x, IDecoded o)
    {
      x = new PresentSenderKind();
      var os = o.UnboxArray();
    }
    public static void Unbox_PresentSenderKind(out PresentSenderKind[] x, IDecoded o)
    {
      var os = o.UnboxArray();
      x = new PresentSenderKind[os.Length];
      for (int i = 0; i < os.Length; ++i) Unbox_PresentSenderKind(out x[i], os[i]);
    }
    public static object Box(PresentSenderKind x)
    {
      return new object[]
      {
      };
    }
    public static object Box(PresentSenderKind[] x)
    {
      return x.Select(y => Box_PresentSenderKind(y)).ToArray();
    }
    public static object Box_PresentSenderKind(PresentSenderKind x)
    {
      return new object[]
      {
      };
    }
    public static object Box_PresentSenderKind(PresentSenderKind[] x)
    {
      return x.Select(y => Box_PresentSenderKind(y)).ToArray();
    }
    /// <summary>
    /// A present spans six slots: its UID, sender type, sender ID, the commodity record, then the
    /// title and message strings. Slot 3 holds a nested commodity value decoded by
    /// Unbox_t_Commodity.
    /// </summary>
    public static void Unbox(out PresentData x, IDecoded o)
    {
      x = new PresentData();
      var os = o.UnboxArray();
      Unbox_PresentUID(out x.presentUID, os[0]);
      Unbox_PresentSenderType(out x.senderType, os[1]);
      Unbox_PresentSenderID(out x.senderID, os[2]);
      Unbox_t_Commodity(out x.commodity, os[3]);
      // Title and message are both strings in adjacent slots 4 and 5. A swap in either direction
      // would still decode cleanly but exchange the two texts, so Box_PresentData must write them
      // in this same order.
      Unbox_string(out x.title, os[4]);
      Unbox_string(out x.message, os[5]);
    }
    public static void Unbox(out PresentData[] x, IDecoded o)
    {
      var os = o.UnboxArray();
      x = new PresentData[os.Length];
      for (int i = 0; i < os.Length; ++i) Unbox_PresentData(out x[i], os[i]);
    }
    public static void Unbox_PresentData(out PresentData x, IDecoded o)
    {
      x = new PresentData();
      var os = o.UnboxArray();
      Unbox_PresentUID(out x.presentUID, os[0]);
      Unbox_PresentSenderType(out x.senderType, os[1]);
      Unbox_PresentSenderID(out x.senderID, os[2]);
      Unbox_t_Commodity(out x.commodity, os[3]);
      Unbox_string(out x.title, os[4]);
      Unbox_string(out x.message, os[5]);
    }
    public static void Unbox_PresentData(out PresentData[] x, IDecoded o)
    {
      var os = o.UnboxArray();
      x = new PresentData[os.Length];
      for (int i = 0; i < os.Length; ++i) Unbox_PresentData(out x[i], os[i]);
    }
    /// <summary>
    /// Builds a six-element array that mirrors the unboxer slot for slot. For a list of presents,
    /// the array overloads wrap these in an outer object[] with one entry per present.
    /// </summary>
    public static object Box(PresentData x)
    {
      return new object[]
      {
        Box_PresentUID(x.presentUID),
        Box_PresentSenderType(x.senderType),
        Box_PresentSenderID(x.senderID),
        Box_t_Commodity(x.commodity),
        Box_string(x.title),
        Box_string(x.message)
      };
    }
    public static object Box(PresentData[] x)
    {
      return x.Select(y => Box_PresentData(y)).ToArray();
    }
    public static object Box_PresentData(PresentData x)
    {
      return new object[]
      {
        Box_PresentUID(x.presentUID),
        Box_PresentSenderType(x.senderType),
        Box_PresentSenderID(x.senderID),
        Box_t_Commodity(x.commodity),
        Box_string(x.title),
        Box_string(x.message)
      };
    }
    public static object Box_PresentData(PresentData[] x)
    {
      return x.Select(y => Box_PresentData(y)).ToArray();
    }
    /// <summary>
    /// A present record uses a different four-slot layout: accountUID, type, presentItemID,
    /// commodity. Unlike PresentData it has no title or message, and its type slot is decoded with
    /// Unbox_PresentType.
    /// </summary>
    public static void Unbox(out PresentRecordData x, IDecoded o)
    {
      x = new PresentRecordData();
      var os = o.UnboxArray();
      Unbox_AccountUID(out x.accountUID, os[0]);
      Unbox_PresentType(out x.type, os[1]);
      Unbox_ulong(out x.presentItemID, os[2]);
      Unbox_t_Commodity(out x.commodity, os[3]);
    }
    public static void Unbox(out PresentRecordData[] x, IDecoded o)
    {
      var os = o.UnboxArray();
      x = new PresentRecordData[os.Length];
      for (int i = 0; i < os.Length; ++i) Unbox_PresentRecordData(out x[i], os[i]);
    }
    public static void Unbox_PresentRecordData(out PresentRecordData x, IDecoded o)
    {
      x = new PresentRecordData();
      var os = o.UnboxArray();
      Unbox_AccountUID(out x.accountUID, os[0]);
      Unbox_PresentType(out x.type, os[1]);
      Unbox_ulong(out x.presentItemID, os[2]);
      Unbox_t_Commodity(out x.commodity, os[3]);
    }
    public static void Unbox_PresentRecordData(out PresentRecordData[] x, IDecoded o)
    {
      var os = o.UnboxArray();
      x = new PresentRecordData[os.Length];
      for (int i = 0; i < os.Length; ++i) Unbox_PresentRecordData(out x[i], os[i]);
    }
    public static object Box(PresentRecordData x)
    {
      return new object[]
      {
        Box_AccountUID(x.accountUID),
        Box_PresentType(x.type),
        Box_ulong(x.presentItemID),
        Box_t_Commodity(x.commodity)
      };
    }
    public static object Box(PresentRecordData[] x)
    {
      return x.Select(y => Box_PresentRecordData(y)).ToArray();
    }
    public static object Box_PresentRecordData(PresentRecordData x)
    {
      return new object[]
      {
        Box_AccountUID(x.accountUID),
        Box_PresentType(x.type),
        Box_ulong(x.presentItemID),
        Box_t_Commodity(x.commodity)
      };
    }
    public static object Box_PresentRecordData(PresentRecordData[] x)
    {
      return x.Select(y => Box_PresentRecordData(y)).ToArray();
    }
    /// <summary>
    /// The message form reuses the sender type, sender ID, title and message of PresentData, but
    /// its slots do not line up with PresentData's. There, slot 0 is the UID and the title sits at
    /// slot 4; here the sender type is at slot 0 and the title at slot 2.
    /// </summary>
    public static void Unbox(out PresentMessageData x, IDecoded o)
    {
      x = new PresentMessageData();
      var os = o.UnboxArray();
      Unbox_PresentSenderType(out x.type, os[0]);
      Unbox_PresentSenderID(out x.senderID, os[1]);
      Unbox_string(out x.title, os[2]);
      Unbox_string(out x.message, os[3]);
    }
    public static void Unbox(out PresentMessageData[] x, IDecoded o)
    {
      var os = o.UnboxArray();
      x = new PresentMessageData[os.Length];
      for (int i = 0; i < os.Length; ++i) Unbox_PresentMessageData(out x[i], os[i]);
    }
    public static void Unbox_PresentMessageData(out PresentMessageData x, IDecoded o)
    {
      x = new PresentMessageData();
      var os = o.UnboxArray();
      Unbox_PresentSenderType(out x.type, os[0]);
      Unbox_PresentSenderID(out x.senderID, os[1]);
      Unbox_string(out x.title, os[2]);
      Unbox_string(out x.message, os[3]);
    }
    public static void Unbox_PresentMessageData(out PresentMessageData[] x, IDecoded o)
    {
      var os = o.UnboxArray();
      x = new PresentMessageData[os.Length];
      for (int i = 0; i < os.Length; ++i) Unbox_PresentMessageData(out x[i], os[i]);
    }
    public static object Box(PresentMessageData x)
    {
      return new object[]
      {
        Box_PresentSenderType(x.type),
        Box_PresentSenderID(x.senderID),
        Box_string(x.title),
        Box_string(x.message)
      };
    }
    public static object Box(PresentMessageData[] x)
    {
      return x.Select(y => Box_PresentMessageData(y)).ToArray();
    }
    public static object Box_PresentMessageData(PresentMessageData x)
    {
      return new object[]
      {
        Box_PresentSenderType(x.type),
        Box_PresentSenderID(x.senderID),
        Box_string(x.title),
        Box_string(x.message)
      };
    }
    public static object Box_PresentMessageData(PresentMessageData[] x)
    {
      return x.Select(y => Box_PresentMessageData(y)).ToArray();
    }
    /// <summary>
    /// A present-list refresh carries one field, currentPageNum, read from slot 0.
    /// </summary>
    public static void Unbox(out GmsvRefreshPresentList x, IDecoded o)
    {
      x = new GmsvRefreshPresentList();
      var os = o.UnboxArray();
      Unbox_uint(out x.currentPageNum, os[0]);
    }
    public static void Unbox(out GmsvRefreshPresentList[] x, IDecoded o)
    {
      var os = o.UnboxArray();
      x = new GmsvRefreshPresentList[os.Length];
      for (int i = 0; i < os.Length; ++i) Unbox_GmsvRefreshPresentList(out x[i], os[i]);
    }
    public static void Unbox_GmsvRefreshPresentList(out GmsvRefreshPresentList x, IDecoded o)
    {
      x = new GmsvRefreshPresentList();
      var os = o.UnboxArray();
      Unbox_uint(out x.currentPageNum, os[0]);
    }
    public static void Unbox_GmsvRefreshPresentList(out GmsvRefreshPresentList[] x, IDecoded o)
    {
      var os = o.UnboxArray();
      x = new GmsvRefreshPresentList[os.Length];
      for (int i = 0; i < os.Length; ++i) Unbox_GmsvRefreshPresentList(out x[i], os[i]);
    }
    /// <summary>
    /// Boxes to a one-element array holding the boxed page number, which Unbox reads back from slot
    /// 0. For page 3 the result is { Box_uint(3) }.
    /// </summary>
    public static object Box(GmsvRefreshPresentList x)
    {
      return new object[]
      {
        Box_uint(x.currentPageNum)
      };
    }
  }
}
