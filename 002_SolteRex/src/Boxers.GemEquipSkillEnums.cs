/*
 * Converts a set of game enum types to and from a decoded or boxed form, where each enum crosses
 * as a plain integer and each enum array as an array of such values. Unboxing reads an IDecoded
 * through UnboxInt or UnboxArray and casts the integer to the enum. Boxing casts the enum to int
 * and returns it as object. Each enum has two parallel families: overloads named Unbox and Box
 * that the compiler picks by parameter type, and type-suffixed names with the same bodies. Both
 * array unboxers fill each element through the type-suffixed scalar unboxer. The two array boxers
 * differ in the runtime type of the elements they return.
 */
using System.Linq;

namespace SolteRex
{
  public static partial class Boxers
  {
    
    /// <summary>
    /// Rebuilds an e_GemAttachResult array from a decoded array. The result has exactly as many
    /// slots as the decoded array, and the suffixed scalar unboxer fills them in index order. A
    /// decoded array with zero elements yields an empty array, not null.
    /// </summary>
    public static void Unbox(out e_GemAttachResult[] x, IDecoded o)
    {
      var arr = o.UnboxArray();
      x = new e_GemAttachResult[arr.Length];
      for (int i = 0; i < arr.Length; i++)
      {
        // Passing out x[i] lets the scalar unboxer write straight into the slot. Because x is an
        // out parameter and is already assigned above, a throw at element i leaves the caller's
        // variable holding the new array. Slots before i are filled and the rest stay at the
        // enum's zero value.
        Unbox_e_GemAttachResult(out x[i], arr[i]);
      }
    }
    
    /// <summary>
    /// Reads the decoded value as an integer and casts it. The cast does no range check, so an
    /// integer with no named member, such as 99, still becomes an enum value that matches no name.
    /// </summary>
    public static void Unbox_e_GemAttachResult(out e_GemAttachResult x, IDecoded o)
    {
      x = (e_GemAttachResult)o.UnboxInt();
    }
    
    /// <summary>
    /// Takes the same steps as the overloaded array Unbox above. This name lets callers choose the
    /// conversion by type name rather than by the type of the out argument.
    /// </summary>
    public static void Unbox_e_GemAttachResult(out e_GemAttachResult[] x, IDecoded o)
    {
      var arr = o.UnboxArray();
      x = new e_GemAttachResult[arr.Length];
      for (int i = 0; i < arr.Length; i++)
      {
        Unbox_e_GemAttachResult(out x[i], arr[i]);
      }
    }
    
    /// <summary>
    /// Boxes the underlying integer rather than the enum, so the object passed on is an int. For
    /// example, a value cast from 3 comes back as a boxed int 3.
    /// </summary>
    public static object Box(e_GemAttachResult x)
    {
      return (int)x;
    }
    
    /// <summary>
    /// Enumerable.Cast&lt;object&gt; boxes each element as its enum type, not as int. These
    /// elements therefore differ in runtime type from those produced by the scalar Box and by the
    /// Box_e_GemAttachResult array overload. A null array makes LINQ throw ArgumentNullException.
    /// </summary>
    public static object Box(e_GemAttachResult[] x)
    {
      return Enumerable.Cast<object>(x).ToArray();
    }
    
    /// <summary>
    /// Same result as Box(e_GemAttachResult), a boxed int, reachable under the type-suffixed name.
    /// </summary>
    public static object Box_e_GemAttachResult(e_GemAttachResult x)
    {
      return (int)x;
    }
    
    /// <summary>
    /// Projects each element through the scalar Box_e_GemAttachResult and gives an object[] of
    /// boxed ints. For elements {1, 4}, the result is object[] {1, 4} with int elements, in the
    /// same order.
    /// </summary>
    public static object Box_e_GemAttachResult(e_GemAttachResult[] x)
    {
      return x.Select(y => Box_e_GemAttachResult(y)).ToArray();
    }
    
    /// <summary>
    /// The compiler picks this scalar overload when the out argument is an e_GemDetachResult. It
    /// casts the result of UnboxInt unchecked, the same as Unbox_e_GemDetachResult below.
    /// </summary>
    public static void Unbox(out e_GemDetachResult x, IDecoded o)
    {
      x = (e_GemDetachResult)o.UnboxInt();
    }
    
    /// <summary>
    /// Sizes the result from the decoded array's Length before filling it, so the element count is
    /// kept exactly. Each element goes through the suffixed scalar unboxer.
    /// </summary>
    public static void Unbox(out e_GemDetachResult[] x, IDecoded o)
    {
      var arr = o.UnboxArray();
      x = new e_GemDetachResult[arr.Length];
      for (int i = 0; i < arr.Length; i++)
      {
        Unbox_e_GemDetachResult(out x[i], arr[i]);
      }
    }
    
    public static void Unbox_e_GemDetachResult(out e_GemDetachResult x, IDecoded o)
    {
      x = (e_GemDetachResult)o.UnboxInt();
    }
    
    public static void Unbox_e_GemDetachResult(out e_GemDetachResult[] x, IDecoded o)
    {
      var arr = o.UnboxArray();
      x = new e_GemDetachResult[arr.Length];
      for (int i = 0; i < arr.Length; i++)
      {
        Unbox_e_GemDetachResult(out x[i], arr[i]);
      }
    }
    
    public static object Box(e_GemDetachResult x)
    {
      // Emits the integer form. Decoding that integer back through Unbox gives the same enum
      // value, because both directions are plain casts.
      return (int)x;
    }
    
    public static object Box(e_GemDetachResult[] x)
    {
      // Elements keep their enum type once boxed here, unlike the int elements from
      // Box_e_GemDetachResult(e_GemDetachResult[]).
      return Enumerable.Cast<object>(x).ToArray();
    }
    
    public static object Box_e_GemDetachResult(e_GemDetachResult x)
    {
      return (int)x;
    }
    
    public static object Box_e_GemDetachResult(e_GemDetachResult[] x)
    {
      // Each element becomes a boxed int through the scalar suffixed boxer. An empty input gives
      // an empty object[].
      return x.Select(y => Box_e_GemDetachResult(y)).ToArray();
    }
    
    /// <summary>
    /// Unchecked cast from the result of UnboxInt, so every integer the decoder returns is
    /// accepted.
    /// </summary>
    public static void Unbox(out e_GemSalvageResult x, IDecoded o)
    {
      x = (e_GemSalvageResult)o.UnboxInt();
    }
    
    public static void Unbox(out e_GemSalvageResult[] x, IDecoded o)
    {
      // An empty decoded array gives a zero-length e_GemSalvageResult[]. Otherwise each slot is
      // written once, from first to last.
      var arr = o.UnboxArray();
      x = new e_GemSalvageResult[arr.Length];
      for (int i = 0; i < arr.Length; i++)
      {
        Unbox_e_GemSalvageResult(out x[i], arr[i]);
      }
    }
    
    public static void Unbox_e_GemSalvageResult(out e_GemSalvageResult x, IDecoded o)
    {
      x = (e_GemSalvageResult)o.UnboxInt();
    }
    
    public static void Unbox_e_GemSalvageResult(out e_GemSalvageResult[] x, IDecoded o)
    {
      var arr = o.UnboxArray();
      x = new e_GemSalvageResult[arr.Length];
      for (int i = 0; i < arr.Length; i++)
      {
        Unbox_e_GemSalvageResult(out x[i], arr[i]);
      }
    }
    
    public static object Box(e_GemSalvageResult x)
    {
      return (int)x;
    }
    
    public static object Box(e_GemSalvageResult[] x)
    {
      // Produces an object[] whose elements are boxed e_GemSalvageResult values. A test such as
      // "element is int" does not match them.
      return Enumerable.Cast<object>(x).ToArray();
    }
    
    public static object Box_e_GemSalvageResult(e_GemSalvageResult x)
    {
      return (int)x;
    }
    
    public static object Box_e_GemSalvageResult(e_GemSalvageResult[] x)
    {
      // Gives an object[] of boxed ints, the same element form that the scalar boxers return.
      return x.Select(y => Box_e_GemSalvageResult(y)).ToArray();
    }
    
    public static void Unbox(out e_ItemOperateKind x, IDecoded o)
    {
      // For example, if UnboxInt yields 2, x is set to (e_ItemOperateKind)2.
      x = (e_ItemOperateKind)o.UnboxInt();
    }
    
    public static void Unbox(out e_ItemOperateKind[] x, IDecoded o)
    {
      var arr = o.UnboxArray();
      x = new e_ItemOperateKind[arr.Length];
      for (int i = 0; i < arr.Length; i++)
      {
        Unbox_e_ItemOperateKind(out x[i], arr[i]);
      }
    }
    
    public static void Unbox_e_ItemOperateKind(out e_ItemOperateKind x, IDecoded o)
    {
      x = (e_ItemOperateKind)o.UnboxInt();
    }
    
    public static void Unbox_e_ItemOperateKind(out e_ItemOperateKind[] x, IDecoded o)
    {
      // Mirrors the overloaded array Unbox above. Both route each element through the scalar
      // Unbox_e_ItemOperateKind.
      var arr = o.UnboxArray();
      x = new e_ItemOperateKind[arr.Length];
      for (int i = 0; i < arr.Length; i++)
      {
        Unbox_e_ItemOperateKind(out x[i], arr[i]);
      }
    }
    
    public static object Box(e_ItemOperateKind x)
    {
      return (int)x;
    }
    
    public static object Box(e_ItemOperateKind[] x)
    {
      // After boxing here, each element's runtime type is e_ItemOperateKind, not int.
      return Enumerable.Cast<object>(x).ToArray();
    }
    
    public static object Box_e_ItemOperateKind(e_ItemOperateKind x)
    {
      return (int)x;
    }
    
    public static object Box_e_ItemOperateKind(e_ItemOperateKind[] x)
    {
      // For an input of length n, returns an object[] of length n holding boxed ints in the same
      // order.
      return x.Select(y => Box_e_ItemOperateKind(y)).ToArray();
    }
    
    public static void Unbox(out e_ItemOperateResult x, IDecoded o)
    {
      // Casts the decoded integer to the enum without checking it against the named values.
      x = (e_ItemOperateResult)o.UnboxInt();
    }
    
    public static void Unbox(out e_ItemOperateResult[] x, IDecoded o)
    {
      // The array is allocated before the loop, so the out parameter is set even if a later
      // element fails to decode.
      var arr = o.UnboxArray();
      x = new e_ItemOperateResult[arr.Length];
      for (int i = 0; i < arr.Length; i++)
      {
        Unbox_e_ItemOperateResult(out x[i], arr[i]);
      }
    }
    
    public static void Unbox_e_ItemOperateResult(out e_ItemOperateResult x, IDecoded o)
    {
      x = (e_ItemOperateResult)o.UnboxInt();
    }
    
    public static void Unbox_e_ItemOperateResult(out e_ItemOperateResult[] x, IDecoded o)
    {
      var arr = o.UnboxArray();
      x = new e_ItemOperateResult[arr.Length];
      for (int i = 0; i < arr.Length; i++)
      {
        Unbox_e_ItemOperateResult(out x[i], arr[i]);
      }
    }
    
    public static object Box(e_ItemOperateResult x)
    {
      return (int)x;
    }
    
    public static object Box(e_ItemOperateResult[] x)
    {
      // The boxed elements keep the e_ItemOperateResult type.
      return Enumerable.Cast<object>(x).ToArray();
    }
    
    public static object Box_e_ItemOperateResult(e_ItemOperateResult x)
    {
      return (int)x;
    }
    
    public static object Box_e_ItemOperateResult(e_ItemOperateResult[] x)
    {
      // Converts element by element through Box_e_ItemOperateResult, so the elements are ints.
      return x.Select(y => Box_e_ItemOperateResult(y)).ToArray();
    }
    
    public static void Unbox(out e_ItemBoxType x, IDecoded o)
    {
      // For example, a decoded 0 becomes the e_ItemBoxType value whose number is 0, named or not.
      x = (e_ItemBoxType)o.UnboxInt();
    }
    
    public static void Unbox(out e_ItemBoxType[] x, IDecoded o)
    {
      // The length comes from the decoded array, and each element is cast on its own with no check
      // across elements, so duplicate values are kept as they are.
      var arr = o.UnboxArray();
      x = new e_ItemBoxType[arr.Length];
      for (int i = 0; i < arr.Length; i++)
      {
        Unbox_e_ItemBoxType(out x[i], arr[i]);
      }
    }
    
    public static void Unbox_e_ItemBoxType(out e_ItemBoxType x, IDecoded o)
    {
      x = (e_ItemBoxType)o.UnboxInt();
    }
    
    public static void Unbox_e_ItemBoxType(out e_ItemBoxType[] x, IDecoded o)
    {
      var arr = o.UnboxArray();
      x = new e_ItemBoxType[arr.Length];
      for (int i = 0; i < arr.Length; i++)
      {
        Unbox_e_ItemBoxType(out x[i], arr[i]);
      }
    }
    
    public static object Box(e_ItemBoxType x)
    {
      return (int)x;
    }
    
    public static object Box(e_ItemBoxType[] x)
    {
      // Element runtime type is e_ItemBoxType. Use Box_e_ItemBoxType on the array when int
      // elements are needed.
      return Enumerable.Cast<object>(x).ToArray();
    }
    
    public static object Box_e_ItemBoxType(e_ItemBoxType x)
    {
      return (int)x;
    }
    
    public static object Box_e_ItemBoxType(e_ItemBoxType[] x)
    {
      // Returns the boxed int of each element, in input order.
      return x.Select(y => Box_e_ItemBoxType(y)).ToArray();
    }
    
    public static void Unbox(out e_EquipType x, IDecoded o)
    {
      // Chosen by overload resolution for an out e_EquipType. The integer is cast without
      // validation.
      x = (e_EquipType)o.UnboxInt();
    }
    
    public static void Unbox(out e_EquipType[] x, IDecoded o)
    {
      var arr = o.UnboxArray();
      x = new e_EquipType[arr.Length];
      for (int i = 0; i < arr.Length; i++)
      {
        Unbox_e_EquipType(out x[i], arr[i]);
      }
    }
    
    public static void Unbox_e_EquipType(out e_EquipType x, IDecoded o)
    {
      x = (e_EquipType)o.UnboxInt();
    }
    
    public static void Unbox_e_EquipType(out e_EquipType[] x, IDecoded o)
    {
      // Type-named twin of the overloaded array Unbox for e_EquipType, with the same allocation
      // and per-slot fill.
      var arr = o.UnboxArray();
      x = new e_EquipType[arr.Length];
      for (int i = 0; i < arr.Length; i++)
      {
        Unbox_e_EquipType(out x[i], arr[i]);
      }
    }
    
    public static object Box(e_EquipType x)
    {
      return (int)x;
    }
    
    public static object Box(e_EquipType[] x)
    {
      // Boxes the elements as e_EquipType values, not as ints.
      return Enumerable.Cast<object>(x).ToArray();
    }
    
    public static object Box_e_EquipType(e_EquipType x)
    {
      return (int)x;
    }
    
    public static object Box_e_EquipType(e_EquipType[] x)
    {
      // For an input {2, 2}, returns object[] {2, 2} as ints. Duplicates pass through unchanged.
      return x.Select(y => Box_e_EquipType(y)).ToArray();
    }
    
    public static void Unbox(out e_Class x, IDecoded o)
    {
      // Same unchecked int-to-enum cast used for every type in this class.
      x = (e_Class)o.UnboxInt();
    }
    
    public static void Unbox(out e_Class[] x, IDecoded o)
    {
      // A decoded array of three elements gives an e_Class[3], whose slots 0 to 2 are set in
      // order.
      var arr = o.UnboxArray();
      x = new e_Class[arr.Length];
      for (int i = 0; i < arr.Length; i++)
      {
        Unbox_e_Class(out x[i], arr[i]);
      }
    }
    
    public static void Unbox_e_Class(out e_Class x, IDecoded o)
    {
      x = (e_Class)o.UnboxInt();
    }
    
    public static void Unbox_e_Class(out e_Class[] x, IDecoded o)
    {
      var arr = o.UnboxArray();
      x = new e_Class[arr.Length];
      for (int i = 0; i < arr.Length; i++)
      {
        Unbox_e_Class(out x[i], arr[i]);
      }
    }
    
    public static object Box(e_Class x)
    {
      // Boxes the numeric value. Unboxing it back yields the same e_Class.
      return (int)x;
    }
    
    public static object Box(e_Class[] x)
    {
      // The elements stay typed as e_Class after boxing.
      return Enumerable.Cast<object>(x).ToArray();
    }
    
    public static object Box_e_Class(e_Class x)
    {
      return (int)x;
    }
    
    public static object Box_e_Class(e_Class[] x)
    {
      return x.Select(y => Box_e_Class(y)).ToArray();
    }
    
    public static void Unbox(out e_SkillType x, IDecoded o)
    {
      // Casts the result of UnboxInt straight to e_SkillType.
      x = (e_SkillType)o.UnboxInt();
    }
    
    public static void Unbox(out e_SkillType[] x, IDecoded o)
    {
      // Each decoded element is converted independently through Unbox_e_SkillType.
      var arr = o.UnboxArray();
      x = new e_SkillType[arr.Length];
      for (int i = 0; i < arr.Length; i++)
      {
        Unbox_e_SkillType(out x[i], arr[i]);
      }
    }
    
    public static void Unbox_e_SkillType(out e_SkillType x, IDecoded o)
    {
      x = (e_SkillType)o.UnboxInt();
    }
    
    public static void Unbox_e_SkillType(out e_SkillType[] x, IDecoded o)
    {
      var arr = o.UnboxArray();
      x = new e_SkillType[arr.Length];
      for (int i = 0; i < arr.Length; i++)
      {
        Unbox_e_SkillType(out x[i], arr[i]);
      }
    }
    
    public static object Box(e_SkillType x)
    {
      return (int)x;
    }
    
    public static object Box(e_SkillType[] x)
    {
      // Cast<object> keeps the e_SkillType runtime type on each element.
      return Enumerable.Cast<object>(x).ToArray();
    }
    
    public static object Box_e_SkillType(e_SkillType x)
    {
      return (int)x;
    }
    
    public static object Box_e_SkillType(e_SkillType[] x)
    {
      // Yields int elements through the scalar suffixed boxer.
      return x.Select(y => Box_e_SkillType(y)).ToArray();
    }
    
    public static void Unbox(out e_SkillTriggerType x, IDecoded o)
    {
      // Unchecked cast: an integer outside the declared members still produces an
      // e_SkillTriggerType value.
      x = (e_SkillTriggerType)o.UnboxInt();
    }
    
    public static void Unbox(out e_SkillTriggerType[] x, IDecoded o)
    {
      var arr = o.UnboxArray();
      x = new e_SkillTriggerType[arr.Length];
      for (int i = 0; i < arr.Length; i++)
      {
        Unbox_e_SkillTriggerType(out x[i], arr[i]);
      }
    }
    
    public static void Unbox_e_SkillTriggerType(out e_SkillTriggerType x, IDecoded o)
    {
      x = (e_SkillTriggerType)o.UnboxInt();
    }
    
    public static void Unbox_e_SkillTriggerType(out e_SkillTriggerType[] x, IDecoded o)
    {
      // Identical body to the overloaded array Unbox for e_SkillTriggerType.
      var arr = o.UnboxArray();
      x = new e_SkillTriggerType[arr.Length];
      for (int i = 0; i < arr.Length; i++)
      {
        Unbox_e_SkillTriggerType(out x[i], arr[i]);
      }
    }
    
    public static object Box(e_SkillTriggerType x)
    {
      return (int)x;
    }
    
    public static object Box(e_SkillTriggerType[] x)
    {
      // Elements are boxed as e_SkillTriggerType values.
      return Enumerable.Cast<object>(x).ToArray();
    }
    
    public static object Box_e_SkillTriggerType(e_SkillTriggerType x)
    {
      return (int)x;
    }
    
    public static object Box_e_SkillTriggerType(e_SkillTriggerType[] x)
    {
      // Elements are boxed as ints, one per input element.
      return x.Select(y => Box_e_SkillTriggerType(y)).ToArray();
    }
    
    public static void Unbox(out e_TargetType x, IDecoded o)
    {
      // Converts the decoded integer to e_TargetType by a plain cast.
      x = (e_TargetType)o.UnboxInt();
    }
    
    public static void Unbox(out e_TargetType[] x, IDecoded o)
    {
      // The output array always has the same length as the decoded array.
      var arr = o.UnboxArray();
      x = new e_TargetType[arr.Length];
      for (int i = 0; i < arr.Length; i++)
      {
        Unbox_e_TargetType(out x[i], arr[i]);
      }
    }
    
    public static void Unbox_e_TargetType(out e_TargetType x, IDecoded o)
    {
      x = (e_TargetType)o.UnboxInt();
    }
    
    public static void Unbox_e_TargetType(out e_TargetType[] x, IDecoded o)
    {
      var arr = o.UnboxArray();
      x = new e_TargetType[arr.Length];
      for (int i = 0; i < arr.Length; i++)
      {
        Unbox_e_TargetType(out x[i], arr[i]);
      }
    }
    
    public static object Box(e_TargetType x)
    {
      return (int)x;
    }
    
    public static object Box(e_TargetType[] x)
    {
      // Boxed elements carry the e_TargetType type rather than int.
      return Enumerable.Cast<object>(x).ToArray();
    }
    
    public static object Box_e_TargetType(e_TargetType x)
    {
      return (int)x;
    }
    
    public static object Box_e_TargetType(e_TargetType[] x)
    {
      // Maps each element to a boxed int through Box_e_TargetType.
      return x.Select(y => Box_e_TargetType(y)).ToArray();
    }
    
    public static void Unbox(out e_DamageType x, IDecoded o)
    {
      // For example, a decoded 1 gives (e_DamageType)1.
      x = (e_DamageType)o.UnboxInt();
    }
    
    public static void Unbox(out e_DamageType[] x, IDecoded o)
    {
      // Fills e_DamageType slots in index order, with each element delegated to the scalar
      // unboxer.
      var arr = o.UnboxArray();
      x = new e_DamageType[arr.Length];
      for (int i = 0; i < arr.Length; i++)
      {
        Unbox_e_DamageType(out x[i], arr[i]);
      }
    }
    
    public static void Unbox_e_DamageType(out e_DamageType x, IDecoded o)
    {
      x = (e_DamageType)o.UnboxInt();
    }
    
    public static void Unbox_e_DamageType(out e_DamageType[] x, IDecoded o)
    {
      var arr = o.UnboxArray();
      x = new e_DamageType[arr.Length];
      for (int i = 0; i < arr.Length; i++)
      {
        Unbox_e_DamageType(out x[i], arr[i]);
      }
    }
    
    public static object Box(e_DamageType x)
    {
      return (int)x;
    }
    
    public static object Box(e_DamageType[] x)
    {
      // The runtime type of each element is e_DamageType.
      return Enumerable.Cast<object>(x).ToArray();
    }
    
    public static object Box_e_DamageType(e_DamageType x)
    {
      return (int)x;
    }
    
    public static object Box_e_DamageType(e_DamageType[] x)
    {
      // Produces an int-element object[] that matches the scalar Box output.
      return x.Select(y => Box_e_DamageType(y)).ToArray();
    }
    
    public static void Unbox(out e_MultiHitType x, IDecoded o)
    {
      // Plain cast from the decoded integer, with no range check.
      x = (e_MultiHitType)o.UnboxInt();
    }
    
    public static void Unbox(out e_MultiHitType[] x, IDecoded o)
    {
      var arr = o.UnboxArray();
      x = new e_MultiHitType[arr.Length];
      for (int i = 0; i < arr.Length; i++)
      {
        Unbox_e_MultiHitType(out x[i], arr[i]);
      }
    }
    
    public static void Unbox_e_MultiHitType(out e_MultiHitType x, IDecoded o)
    {
      x = (e_MultiHitType)o.UnboxInt();
    }
    
    public static void Unbox_e_MultiHitType(out e_MultiHitType[] x, IDecoded o)
    {
      // Type-named twin of the overloaded array Unbox for e_MultiHitType.
      var arr = o.UnboxArray();
      x = new e_MultiHitType[arr.Length];
      for (int i = 0; i < arr.Length; i++)
      {
        Unbox_e_MultiHitType(out x[i], arr[i]);
      }
    }
    
    public static object Box(e_MultiHitType x)
    {
      return (int)x;
    }
    
    public static object Box(e_MultiHitType[] x)
    {
      // Keeps the enum runtime type on each boxed element.
      return Enumerable.Cast<object>(x).ToArray();
    }
    
    public static object Box_e_MultiHitType(e_MultiHitType x)
    {
      return (int)x;
    }
    
    public static object Box_e_MultiHitType(e_MultiHitType[] x)
    {
      // Each element goes through Box_e_MultiHitType, giving an int.
      return x.Select(y => Box_e_MultiHitType(y)).ToArray();
    }
    
    public static void Unbox(out e_KnockbackPointType x, IDecoded o)
    {
      // Cast from UnboxInt into e_KnockbackPointType without validation.
      x = (e_KnockbackPointType)o.UnboxInt();
    }
    
    public static void Unbox(out e_KnockbackPointType[] x, IDecoded o)
    {
      // An empty decoded array gives an empty e_KnockbackPointType[].
      var arr = o.UnboxArray();
      x = new e_KnockbackPointType[arr.Length];
      for (int i = 0; i < arr.Length; i++)
      {
        Unbox_e_KnockbackPointType(out x[i], arr[i]);
      }
    }
    
    public static void Unbox_e_KnockbackPointType(out e_KnockbackPointType x, IDecoded o)
    {
      x = (e_KnockbackPointType)o.UnboxInt();
    }
    
    public static void Unbox_e_KnockbackPointType(out e_KnockbackPointType[] x, IDecoded o)
    {
      var arr = o.UnboxArray();
      x = new e_KnockbackPointType[arr.Length];
      for (int i = 0; i < arr.Length; i++)
      {
        Unbox_e_KnockbackPointType(out x[i], arr[i]);
      }
    }
    
    public static object Box(e_KnockbackPointType x)
    {
      return (int)x;
    }
    
    public static object Box(e_KnockbackPointType[] x)
    {
      // The elements come out boxed as e_KnockbackPointType.
      return Enumerable.Cast<object>(x).ToArray();
    }
    
    public static object Box_e_KnockbackPointType(e_KnockbackPointType x)
    {
      return (int)x;
    }
    
    public static object Box_e_KnockbackPointType(e_KnockbackPointType[] x)
    {
      // The elements come out boxed as ints, in input order.
      return x.Select(y => Box_e_KnockbackPointType(y)).ToArray();
    }
    
    public static void Unbox(out e_LinkSkillPointType x, IDecoded o)
    {
      // Casts the decoded integer to e_LinkSkillPointType.
      x = (e_LinkSkillPointType)o.UnboxInt();
    }
    
    public static void Unbox(out e_LinkSkillPointType[] x, IDecoded o)
    {
      // The result length equals the decoded length, and slots are filled one at a time.
      var arr = o.UnboxArray();
      x = new e_LinkSkillPointType[arr.Length];
      for (int i = 0; i < arr.Length; i++)
      {
        Unbox_e_LinkSkillPointType(out x[i], arr[i]);
      }
    }
    
    public static void Unbox_e_LinkSkillPointType(out e_LinkSkillPointType x, IDecoded o)
    {
      x = (e_LinkSkillPointType)o.UnboxInt();
    }
    
    public static void Unbox_e_LinkSkillPointType(out e_LinkSkillPointType[] x, IDecoded o)
    {
      var arr = o.UnboxArray();
      x = new e_LinkSkillPointType[arr.Length];
      for (int i = 0; i < arr.Length; i++)
      {
        Unbox_e_LinkSkillPointType(out x[i], arr[i]);
      }
    }
    
    public static object Box(e_LinkSkillPointType x)
    {
      return (int)x;
    }
    
    public static object Box(e_LinkSkillPointType[] x)
    {
      // Boxed elements keep the e_LinkSkillPointType type.
      return Enumerable.Cast<object>(x).ToArray();
    }
    
    public static object Box_e_LinkSkillPointType(e_LinkSkillPointType x)
    {
      return (int)x;
    }
    
    public static object Box_e_LinkSkillPointType(e_LinkSkillPointType[] x)
    {
      // Projects each element to a boxed int.
      return x.Select(y => Box_e_LinkSkillPointType(y)).ToArray();
    }
    
    public static void Unbox(out e_LinkSkillTrigger x, IDecoded o)
    {
      // An unchecked cast from UnboxInt gives the e_LinkSkillTrigger value.
      x = (e_LinkSkillTrigger)o.UnboxInt();
    }
    
    public static void Unbox(out e_LinkSkillTrigger[] x, IDecoded o)
    {
      var arr = o.UnboxArray();
      x = new e_LinkSkillTrigger[arr.Length];
      for (int i = 0; i < arr.Length; i++)
      {
        Unbox_e_LinkSkillTrigger(out x[i], arr[i]);
      }
    }
    
    public static void Unbox_e_LinkSkillTrigger(out e_LinkSkillTrigger x, IDecoded o)
    {
      x = (e_LinkSkillTrigger)o.UnboxInt();
    }
    
    public static void Unbox_e_LinkSkillTrigger(out e_LinkSkillTrigger[] x, IDecoded o)
    {
      // Same fill loop as the overloaded array Unbox for e_LinkSkillTrigger.
      var arr = o.UnboxArray();
      x = new e_LinkSkillTrigger[arr.Length];
      for (int i = 0; i < arr.Length; i++)
      {
        Unbox_e_LinkSkillTrigger(out x[i], arr[i]);
      }
    }
    
    public static object Box(e_LinkSkillTrigger x)
    {
      return (int)x;
    }
    
    public static object Box(e_LinkSkillTrigger[] x)
    {
      // The runtime element type is e_LinkSkillTrigger, not int.
      return Enumerable.Cast<object>(x).ToArray();
    }
    
    public static object Box_e_LinkSkillTrigger(e_LinkSkillTrigger x)
    {
      return (int)x;
    }
    
    public static object Box_e_LinkSkillTrigger(e_LinkSkillTrigger[] x)
    {
      // Returns boxed ints through the scalar suffixed boxer.
      return x.Select(y => Box_e_LinkSkillTrigger(y)).ToArray();
    }
    
    public static void Unbox(out e_UseSkillResult x, IDecoded o)
    {
      // Converts the decoded integer to e_UseSkillResult by a cast with no check.
      x = (e_UseSkillResult)o.UnboxInt();
    }
    
    public static void Unbox(out e_UseSkillResult[] x, IDecoded o)
    {
      // Each decoded element becomes one e_UseSkillResult slot, in order.
      var arr = o.UnboxArray();
      x = new e_UseSkillResult[arr.Length];
      for (int i = 0; i < arr.Length; i++)
      {
        Unbox_e_UseSkillResult(out x[i], arr[i]);
      }
    }
    
    public static void Unbox_e_UseSkillResult(out e_UseSkillResult x, IDecoded o)
    {
      x = (e_UseSkillResult)o.UnboxInt();
    }
    
    public static void Unbox_e_UseSkillResult(out e_UseSkillResult[] x, IDecoded o)
    {
      var arr = o.UnboxArray();
      x = new e_UseSkillResult[arr.Length];
      for (int i = 0; i < arr.Length; i++)
      {
        Unbox_e_UseSkillResult(out x[i], arr[i]);
      }
    }
    
    public static object Box(e_UseSkillResult x)
    {
      return (int)x;
    }
    
    public static object Box(e_UseSkillResult[] x)
    {
      // The elements remain boxed as e_UseSkillResult values.
      return Enumerable.Cast<object>(x).ToArray();
    }
    
    public static object Box_e_UseSkillResult(e_UseSkillResult x)
    {
      return (int)x;
    }
    
    public static object Box_e_UseSkillResult(e_UseSkillResult[] x)
    {
      // The elements become boxed ints, one per input element.
      return x.Select(y => Box_e_UseSkillResult(y)).ToArray();
    }
    
    public static void Unbox(out e_OccurType x, IDecoded o)
    {
      // Casts the result of UnboxInt to e_OccurType, with no range check.
      x = (e_OccurType)o.UnboxInt();
    }
    
    public static void Unbox(out e_OccurType[] x, IDecoded o)
    {
      // A zero-length decoded array gives a zero-length e_OccurType[].
      var arr = o.UnboxArray();
      x = new e_OccurType[arr.Length];
      for (int i = 0; i < arr.Length; i++)
      {
        Unbox_e_OccurType(out x[i], arr[i]);
      }
    }
    
    public static void Unbox_e_OccurType(out e_OccurType x, IDecoded o)
    {
      x = (e_OccurType)o.UnboxInt();
    }
    
    public static void Unbox_e_OccurType(out e_OccurType[] x, IDecoded o)
    {
      var arr = o.UnboxArray();
      x = new e_OccurType[arr.Length];
      for (int i = 0; i < arr.Length; i++)
      {
        Unbox_e_OccurType(out x[i], arr[i]);
      }
    }
    
    public static object Box(e_OccurType x)
    {
      return (int)x;
    }
    
    public static object Box(e_OccurType[] x)
    {
      // Each element is boxed with the e_OccurType runtime type.
      return Enumerable.Cast<object>(x).ToArray();
    }
    
    public static object Box_e_OccurType(e_OccurType x)
    {
      return (int)x;
    }
    
    public static object Box_e_OccurType(e_OccurType[] x)
    {
      // Each element is boxed as an int through Box_e_OccurType.
      return x.Select(y => Box_e_OccurType(y)).ToArray();
    }
    
    public static void Unbox(out e_OccurGridStatus x, IDecoded o)
    {
      // Plain int-to-enum cast for e_OccurGridStatus.
      x = (e_OccurGridStatus)o.UnboxInt();
    }
    
    public static void Unbox(out e_OccurGridStatus[] x, IDecoded o)
    {
      var arr = o.UnboxArray();
      x = new e_OccurGridStatus[arr.Length];
      for (int i = 0; i < arr.Length; i++)
      {
        Unbox_e_OccurGridStatus(out x[i], arr[i]);
      }
    }
    
    public static void Unbox_e_OccurGridStatus(out e_OccurGridStatus x, IDecoded o)
    {
      x = (e_OccurGridStatus)o.UnboxInt();
    }
    
    public static void Unbox_e_OccurGridStatus(out e_OccurGridStatus[] x, IDecoded o)
    {
      // Type-named twin of the overloaded array Unbox for e_OccurGridStatus.
      var arr = o.UnboxArray();
      x = new e_OccurGridStatus[arr.Length];
      for (int i = 0; i < arr.Length; i++)
      {
        Unbox_e_OccurGridStatus(out x[i], arr[i]);
      }
    }
    
    public static object Box(e_OccurGridStatus x)
    {
      // Returns the numeric value boxed as int. Unbox on it restores the same enum value.
      return (int)x;
    }
    
    public static object Box(e_OccurGridStatus[] x)
    {
      // The boxed elements keep the e_OccurGridStatus type.
      return Enumerable.Cast<object>(x).ToArray();
    }
    
    public static object Box_e_OccurGridStatus(e_OccurGridStatus x)
    {
      return (int)x;
    }
    
    public static object Box_e_OccurGridStatus(e_OccurGridStatus[] x)
    {
      // Gives an object[] of boxed ints, in input order.
      return x.Select(y => Box_e_OccurGridStatus(y)).ToArray();
    }
  } // class Boxers
} // namespace SolteRex
