/*
 * Converts game request, result and table records to and from nested object arrays, in which each
 * field sits at a fixed position. Box turns a value into an object[] of its boxed fields, and
 * Unbox calls UnboxArray on an IDecoded and assigns element i to the field at the same position.
 * Most types have single-value and array overloads under both the plain Box/Unbox names and
 * type-suffixed names. Every array overload maps each element through the suffixed single-value
 * method. Fields named m_aData hold nested table values, so they box and unbox through that table
 * type's own helpers. The field order written by each Box must match the indexes read by the
 * matching Unbox, or a round trip puts values in the wrong fields or throws.
 */
using System.Linq;

namespace SolteRex
{
public static partial class Boxers
{
  /// <summary>
  /// Decodes a list of requests by passing each outer element to the suffixed single-value
  /// overload, so the result has exactly as many entries as the decoded array. An empty input gives
  /// an empty array rather than null.
  /// </summary>
  public static void Unbox(out GmsvExpandBagCapacityRequest[] x, IDecoded o)
  {
    IDecoded[] a = o.UnboxArray();
    x = new GmsvExpandBagCapacityRequest[a.Length];
    for (int i = 0; i < a.Length; i++)
      Unbox_GmsvExpandBagCapacityRequest(out x[i], a[i]);
  }

  /// <summary>
  /// The request type has no fields, so decoding only creates a default instance. The element array
  /// is fetched, but no index is read, so any number of elements is accepted and ignored.
  /// </summary>
  public static void Unbox_GmsvExpandBagCapacityRequest(out GmsvExpandBagCapacityRequest x, IDecoded o)
  {
    x = new GmsvExpandBagCapacityRequest();
    IDecoded[] a = o.UnboxArray();
  }

  /// <summary>
  /// Matches the plain Unbox array overload line for line, so a change to one needs the same change
  /// in the other.
  /// </summary>
  public static void Unbox_GmsvExpandBagCapacityRequest(out GmsvExpandBagCapacityRequest[] x, IDecoded o)
  {
    IDecoded[] a = o.UnboxArray();
    x = new GmsvExpandBagCapacityRequest[a.Length];
    for (int i = 0; i < a.Length; i++)
      Unbox_GmsvExpandBagCapacityRequest(out x[i], a[i]);
  }

  /// <summary>
  /// With no fields, a request boxes to an empty object[]. If fields are added, their order here
  /// sets the indexes that the Unbox methods must read.
  /// </summary>
  public static object Box(GmsvExpandBagCapacityRequest x)
  {
    return new object[] {
    };
  }

  public static object Box(GmsvExpandBagCapacityRequest[] x)
  {
    // Boxes each element through the suffixed single-value method, which gives an object[] of
    // object[]s. LINQ Select throws ArgumentNullException on a null array, so callers must pass an
    // array, which may be empty.
    return x.Select(y => Box_GmsvExpandBagCapacityRequest(y)).ToArray();
  }

  /// <summary>
  /// Builds the same empty array as Box(GmsvExpandBagCapacityRequest); the array overloads call
  /// this one.
  /// </summary>
  public static object Box_GmsvExpandBagCapacityRequest(GmsvExpandBagCapacityRequest x)
  {
    return new object[] {
    };
  }

  public static object Box_GmsvExpandBagCapacityRequest(GmsvExpandBagCapacityRequest[] x)
  {
    return x.Select(y => Box_GmsvExpandBagCapacityRequest(y)).ToArray();
  }

  /// <summary>
  /// Reads fields by position: element 0 becomes state and element 1 becomes capacity, the order
  /// Box writes them. A decoded array with fewer than two elements throws IndexOutOfRangeException,
  /// and elements after index 1 are ignored.
  /// </summary>
  public static void Unbox(out GmsvExpandBagCapacityResult x, IDecoded o)
  {
    x = new GmsvExpandBagCapacityResult();
    IDecoded[] a = o.UnboxArray();
    // Box puts Box_uint(capacity) at index 1, so capacity must be read from index 1 here; swapping
    // the indexes would pass the boxed capacity to the state helper.
    Unbox_ExpandBagCapacityState(out x.state, a[0]);
    Unbox_uint(out x.capacity, a[1]);
  }

  /// <summary>
  /// Allocates one slot per decoded element and fills slot i from element i, so list order is kept.
  /// </summary>
  public static void Unbox(out GmsvExpandBagCapacityResult[] x, IDecoded o)
  {
    IDecoded[] a = o.UnboxArray();
    x = new GmsvExpandBagCapacityResult[a.Length];
    for (int i = 0; i < a.Length; i++)
      Unbox_GmsvExpandBagCapacityResult(out x[i], a[i]);
  }

  /// <summary>
  /// Copies the plain Unbox overload field for field; both must read the indexes that
  /// Box_GmsvExpandBagCapacityResult writes.
  /// </summary>
  public static void Unbox_GmsvExpandBagCapacityResult(out GmsvExpandBagCapacityResult x, IDecoded o)
  {
    x = new GmsvExpandBagCapacityResult();
    IDecoded[] a = o.UnboxArray();
    Unbox_ExpandBagCapacityState(out x.state, a[0]);
    Unbox_uint(out x.capacity, a[1]);
  }

  public static void Unbox_GmsvExpandBagCapacityResult(out GmsvExpandBagCapacityResult[] x, IDecoded o)
  {
    IDecoded[] a = o.UnboxArray();
    x = new GmsvExpandBagCapacityResult[a.Length];
    for (int i = 0; i < a.Length; i++)
      Unbox_GmsvExpandBagCapacityResult(out x[i], a[i]);
  }

  /// <summary>
  /// Writes state first and capacity second; both Unbox overloads depend on this positional layout.
  /// </summary>
  public static object Box(GmsvExpandBagCapacityResult x)
  {
    return new object[] {
      Box_ExpandBagCapacityState(x.state),
      Box_uint(x.capacity),
    };
  }

  /// <summary>
  /// For example, two results box to an object[2] in which each entry is a two-element object[]
  /// holding state and capacity.
  /// </summary>
  public static object Box(GmsvExpandBagCapacityResult[] x)
  {
    return x.Select(y => Box_GmsvExpandBagCapacityResult(y)).ToArray();
  }

  public static object Box_GmsvExpandBagCapacityResult(GmsvExpandBagCapacityResult x)
  {
    return new object[] {
      Box_ExpandBagCapacityState(x.state),
      Box_uint(x.capacity),
    };
  }

  public static object Box_GmsvExpandBagCapacityResult(GmsvExpandBagCapacityResult[] x)
  {
    return x.Select(y => Box_GmsvExpandBagCapacityResult(y)).ToArray();
  }

  /// <summary>
  /// Element 0 is the level and element 1 is m_exp; these indexes must match the order in
  /// Box(t_ExpTableOne).
  /// </summary>
  public static void Unbox(out t_ExpTableOne x, IDecoded o)
  {
    x = new t_ExpTableOne();
    IDecoded[] a = o.UnboxArray();
    Unbox_CharacterLevel(out x.m_lv, a[0]);
    Unbox_uint(out x.m_exp, a[1]);
  }

  /// <summary>
  /// Decodes a table of rows one element per slot through Unbox_t_ExpTableOne, keeping the input
  /// order.
  /// </summary>
  public static void Unbox(out t_ExpTableOne[] x, IDecoded o)
  {
    IDecoded[] a = o.UnboxArray();
    x = new t_ExpTableOne[a.Length];
    for (int i = 0; i < a.Length; i++)
      Unbox_t_ExpTableOne(out x[i], a[i]);
  }

  public static void Unbox_t_ExpTableOne(out t_ExpTableOne x, IDecoded o)
  {
    x = new t_ExpTableOne();
    IDecoded[] a = o.UnboxArray();
    Unbox_CharacterLevel(out x.m_lv, a[0]);
    Unbox_uint(out x.m_exp, a[1]);
  }

  public static void Unbox_t_ExpTableOne(out t_ExpTableOne[] x, IDecoded o)
  {
    IDecoded[] a = o.UnboxArray();
    x = new t_ExpTableOne[a.Length];
    for (int i = 0; i < a.Length; i++)
      Unbox_t_ExpTableOne(out x[i], a[i]);
  }

  /// <summary>
  /// Writes the level first, then m_exp; reordering here without changing both Unbox overloads
  /// breaks decoding.
  /// </summary>
  public static object Box(t_ExpTableOne x)
  {
    return new object[] {
      Box_CharacterLevel(x.m_lv),
      Box_uint(x.m_exp),
    };
  }

  /// <summary>
  /// Delegates each row to Box_t_ExpTableOne, so a table of n rows becomes an object[n] of
  /// two-element arrays.
  /// </summary>
  public static object Box(t_ExpTableOne[] x)
  {
    return x.Select(y => Box_t_ExpTableOne(y)).ToArray();
  }

  public static object Box_t_ExpTableOne(t_ExpTableOne x)
  {
    return new object[] {
      Box_CharacterLevel(x.m_lv),
      Box_uint(x.m_exp),
    };
  }

  public static object Box_t_ExpTableOne(t_ExpTableOne[] x)
  {
    return x.Select(y => Box_t_ExpTableOne(y)).ToArray();
  }

  /// <summary>
  /// A header is a two-element array: the uint m_uMagicNo at index 0 and the nested table data at
  /// index 1. The declared type of m_aData decides which Unbox_t_ExpTableOne overload runs, the
  /// single-value or the array form.
  /// </summary>
  public static void Unbox(out t_ExpTableHeader x, IDecoded o)
  {
    x = new t_ExpTableHeader();
    IDecoded[] a = o.UnboxArray();
    Unbox_uint(out x.m_uMagicNo, a[0]);
    // The nested data is itself array-shaped, so unboxing recurses into the t_ExpTableOne helpers
    // rather than reading a scalar.
    Unbox_t_ExpTableOne(out x.m_aData, a[1]);
  }

  public static void Unbox(out t_ExpTableHeader[] x, IDecoded o)
  {
    IDecoded[] a = o.UnboxArray();
    x = new t_ExpTableHeader[a.Length];
    for (int i = 0; i < a.Length; i++)
      Unbox_t_ExpTableHeader(out x[i], a[i]);
  }

  public static void Unbox_t_ExpTableHeader(out t_ExpTableHeader x, IDecoded o)
  {
    x = new t_ExpTableHeader();
    IDecoded[] a = o.UnboxArray();
    Unbox_uint(out x.m_uMagicNo, a[0]);
    Unbox_t_ExpTableOne(out x.m_aData, a[1]);
  }

  public static void Unbox_t_ExpTableHeader(out t_ExpTableHeader[] x, IDecoded o)
  {
    IDecoded[] a = o.UnboxArray();
    x = new t_ExpTableHeader[a.Length];
    for (int i = 0; i < a.Length; i++)
      Unbox_t_ExpTableHeader(out x[i], a[i]);
  }

  /// <summary>
  /// Boxes m_aData through Box_t_ExpTableOne, so the header's second element is the nested box and
  /// not a flat value.
  /// </summary>
  public static object Box(t_ExpTableHeader x)
  {
    return new object[] {
      Box_uint(x.m_uMagicNo),
      Box_t_ExpTableOne(x.m_aData),
    };
  }

  public static object Box(t_ExpTableHeader[] x)
  {
    return x.Select(y => Box_t_ExpTableHeader(y)).ToArray();
  }

  public static object Box_t_ExpTableHeader(t_ExpTableHeader x)
  {
    return new object[] {
      Box_uint(x.m_uMagicNo),
      Box_t_ExpTableOne(x.m_aData),
    };
  }

  public static object Box_t_ExpTableHeader(t_ExpTableHeader[] x)
  {
    return x.Select(y => Box_t_ExpTableHeader(y)).ToArray();
  }

  /// <summary>
  /// Cost rows have three elements, in the order level, m_equipCost, m_stamina; fewer than three
  /// decoded elements throws IndexOutOfRangeException.
  /// </summary>
  public static void Unbox(out t_CostTableOne x, IDecoded o)
  {
    x = new t_CostTableOne();
    IDecoded[] a = o.UnboxArray();
    Unbox_CharacterLevel(out x.m_lv, a[0]);
    Unbox_uint(out x.m_equipCost, a[1]);
    Unbox_uint(out x.m_stamina, a[2]);
  }

  public static void Unbox(out t_CostTableOne[] x, IDecoded o)
  {
    IDecoded[] a = o.UnboxArray();
    x = new t_CostTableOne[a.Length];
    for (int i = 0; i < a.Length; i++)
      Unbox_t_CostTableOne(out x[i], a[i]);
  }

  public static void Unbox_t_CostTableOne(out t_CostTableOne x, IDecoded o)
  {
    x = new t_CostTableOne();
    IDecoded[] a = o.UnboxArray();
    Unbox_CharacterLevel(out x.m_lv, a[0]);
    Unbox_uint(out x.m_equipCost, a[1]);
    Unbox_uint(out x.m_stamina, a[2]);
  }

  public static void Unbox_t_CostTableOne(out t_CostTableOne[] x, IDecoded o)
  {
    IDecoded[] a = o.UnboxArray();
    x = new t_CostTableOne[a.Length];
    for (int i = 0; i < a.Length; i++)
      Unbox_t_CostTableOne(out x[i], a[i]);
  }

  /// <summary>
  /// This order must stay level, m_equipCost, m_stamina to match the reads at indexes 0 to 2.
  /// </summary>
  public static object Box(t_CostTableOne x)
  {
    return new object[] {
      Box_CharacterLevel(x.m_lv),
      Box_uint(x.m_equipCost),
      Box_uint(x.m_stamina),
    };
  }

  public static object Box(t_CostTableOne[] x)
  {
    return x.Select(y => Box_t_CostTableOne(y)).ToArray();
  }

  public static object Box_t_CostTableOne(t_CostTableOne x)
  {
    return new object[] {
      Box_CharacterLevel(x.m_lv),
      Box_uint(x.m_equipCost),
      Box_uint(x.m_stamina),
    };
  }

  public static object Box_t_CostTableOne(t_CostTableOne[] x)
  {
    return x.Select(y => Box_t_CostTableOne(y)).ToArray();
  }

  /// <summary>
  /// The cost header has a single element: index 0 holds the boxed m_aData, and nothing else is
  /// read.
  /// </summary>
  public static void Unbox(out t_CostTableHeader x, IDecoded o)
  {
    x = new t_CostTableHeader();
    IDecoded[] a = o.UnboxArray();
    Unbox_t_CostTableOne(out x.m_aData, a[0]);
  }

  public static void Unbox(out t_CostTableHeader[] x, IDecoded o)
  {
    IDecoded[] a = o.UnboxArray();
    x = new t_CostTableHeader[a.Length];
    for (int i = 0; i < a.Length; i++)
      Unbox_t_CostTableHeader(out x[i], a[i]);
  }

  public static void Unbox_t_CostTableHeader(out t_CostTableHeader x, IDecoded o)
  {
    x = new t_CostTableHeader();
    IDecoded[] a = o.UnboxArray();
    Unbox_t_CostTableOne(out x.m_aData, a[0]);
  }

  public static void Unbox_t_CostTableHeader(out t_CostTableHeader[] x, IDecoded o)
  {
    IDecoded[] a = o.UnboxArray();
    x = new t_CostTableHeader[a.Length];
    for (int i = 0; i < a.Length; i++)
      Unbox_t_CostTableHeader(out x[i], a[i]);
  }

  /// <summary>
  /// Even with one field, the header boxes to a one-element object[] rather than the bare inner
  /// value, so Unbox unwraps one array level before reading index 0.
  /// </summary>
  public static object Box(t_CostTableHeader x)
  {
    return new object[] {
      Box_t_CostTableOne(x.m_aData),
    };
  }

  public static object Box(t_CostTableHeader[] x)
  {
    return x.Select(y => Box_t_CostTableHeader(y)).ToArray();
  }

  public static object Box_t_CostTableHeader(t_CostTableHeader x)
  {
    return new object[] {
      Box_t_CostTableOne(x.m_aData),
    };
  }

  public static object Box_t_CostTableHeader(t_CostTableHeader[] x)
  {
    return x.Select(y => Box_t_CostTableHeader(y)).ToArray();
  }

  /// <summary>
  /// Status rows have six positional elements: the level at 0, then the doubles m_hp, m_mana,
  /// m_str, m_dex and m_int at 1 to 5. A decoded array shorter than six elements throws
  /// IndexOutOfRangeException.
  /// </summary>
  public static void Unbox(out t_PlayerStatusTableOne x, IDecoded o)
  {
    x = new t_PlayerStatusTableOne();
    IDecoded[] a = o.UnboxArray();
    Unbox_CharacterLevel(out x.m_lv, a[0]);
    Unbox_double(out x.m_hp, a[1]);
    Unbox_double(out x.m_mana, a[2]);
    Unbox_double(out x.m_str, a[3]);
    Unbox_double(out x.m_dex, a[4]);
    Unbox_double(out x.m_int, a[5]);
  }

  public static void Unbox(out t_PlayerStatusTableOne[] x, IDecoded o)
  {
    IDecoded[] a = o.UnboxArray();
    x = new t_PlayerStatusTableOne[a.Length];
    for (int i = 0; i < a.Length; i++)
      Unbox_t_PlayerStatusTableOne(out x[i], a[i]);
  }

  public static void Unbox_t_PlayerStatusTableOne(out t_PlayerStatusTableOne x, IDecoded o)
  {
    x = new t_PlayerStatusTableOne();
    IDecoded[] a = o.UnboxArray();
    Unbox_CharacterLevel(out x.m_lv, a[0]);
    Unbox_double(out x.m_hp, a[1]);
    Unbox_double(out x.m_mana, a[2]);
    Unbox_double(out x.m_str, a[3]);
    Unbox_double(out x.m_dex, a[4]);
    Unbox_double(out x.m_int, a[5]);
  }

  public static void Unbox_t_PlayerStatusTableOne(out t_PlayerStatusTableOne[] x, IDecoded o)
  {
    IDecoded[] a = o.UnboxArray();
    x = new t_PlayerStatusTableOne[a.Length];
    for (int i = 0; i < a.Length; i++)
      Unbox_t_PlayerStatusTableOne(out x[i], a[i]);
  }

  /// <summary>
  /// Writes the six elements in the order the Unbox overloads read them. A new stat must go at the
  /// same position here and in both Unbox bodies.
  /// </summary>
  public static object Box(t_PlayerStatusTableOne x)
  {
    return new object[] {
      Box_CharacterLevel(x.m_lv),
      Box_double(x.m_hp),
      Box_double(x.m_mana),
      Box_double(x.m_str),
      Box_double(x.m_dex),
      Box_double(x.m_int),
    };
  }

  public static object Box(t_PlayerStatusTableOne[] x)
  {
    return x.Select(y => Box_t_PlayerStatusTableOne(y)).ToArray();
  }

  public static object Box_t_PlayerStatusTableOne(t_PlayerStatusTableOne x)
  {
    return new object[] {
      Box_CharacterLevel(x.m_lv),
      Box_double(x.m_hp),
      Box_double(x.m_mana),
      Box_double(x.m_str),
      Box_double(x.m_dex),
      Box_double(x.m_int),
    };
  }

  public static object Box_t_PlayerStatusTableOne(t_PlayerStatusTableOne[] x)
  {
    return x.Select(y => Box_t_PlayerStatusTableOne(y)).ToArray();
  }

  /// <summary>
  /// A status table pairs an int m_type at index 0 with its nested row data at index 1. The field's
  /// declared type selects the single-value or array overload of Unbox_t_PlayerStatusTableOne.
  /// </summary>
  public static void Unbox(out t_PlayerStatusTable x, IDecoded o)
  {
    x = new t_PlayerStatusTable();
    IDecoded[] a = o.UnboxArray();
    Unbox_int(out x.m_type, a[0]);
    Unbox_t_PlayerStatusTableOne(out x.m_aData, a[1]);
  }

  public static void Unbox(out t_PlayerStatusTable[] x, IDecoded o)
  {
    IDecoded[] a = o.UnboxArray();
    x = new t_PlayerStatusTable[a.Length];
    for (int i = 0; i < a.Length; i++)
      Unbox_t_PlayerStatusTable(out x[i], a[i]);
  }

  public static void Unbox_t_PlayerStatusTable(out t_PlayerStatusTable x, IDecoded o)
  {
    x = new t_PlayerStatusTable();
    IDecoded[] a = o.UnboxArray();
    Unbox_int(out x.m_type, a[0]);
    Unbox_t_PlayerStatusTableOne(out x.m_aData, a[1]);
  }

  public static void Unbox_t_PlayerStatusTable(out t_PlayerStatusTable[] x, IDecoded o)
  {
    IDecoded[] a = o.UnboxArray();
    x = new t_PlayerStatusTable[a.Length];
    for (int i = 0; i < a.Length; i++)
      Unbox_t_PlayerStatusTable(out x[i], a[i]);
  }

  /// <summary>
  /// m_aData expands through Box_t_PlayerStatusTableOne, so a table boxes to a type element
  /// followed by its rows in their own positional layout.
  /// </summary>
  public static object Box(t_PlayerStatusTable x)
  {
    return new object[] {
      Box_int(x.m_type),
      Box_t_PlayerStatusTableOne(x.m_aData),
    };
  }

  public static object Box(t_PlayerStatusTable[] x)
  {
    return x.Select(y => Box_t_PlayerStatusTable(y)).ToArray();
  }

  public static object Box_t_PlayerStatusTable(t_PlayerStatusTable x)
  {
    return new object[] {
      Box_int(x.m_type),
      Box_t_PlayerStatusTableOne(x.m_aData),
    };
  }

  public static object Box_t_PlayerStatusTable(t_PlayerStatusTable[] x)
  {
    return x.Select(y => Box_t_PlayerStatusTable(y)).ToArray();
  }

  /// <summary>
  /// The status header nests one level deeper: index 0 holds a t_PlayerStatusTable value, which in
  /// turn holds row data. Decoding therefore goes through the header, table and row helpers in that
  /// order.
  /// </summary>
  public static void Unbox(out t_PlayerStatusTableHeader x, IDecoded o)
  {
    x = new t_PlayerStatusTableHeader();
    IDecoded[] a = o.UnboxArray();
    Unbox_t_PlayerStatusTable(out x.m_aData, a[0]);
  }

  public static void Unbox(out t_PlayerStatusTableHeader[] x, IDecoded o)
  {
    IDecoded[] a = o.UnboxArray();
    x = new t_PlayerStatusTableHeader[a.Length];
    for (int i = 0; i < a.Length; i++)
      Unbox_t_PlayerStatusTableHeader(out x[i], a[i]);
  }

  public static void Unbox_t_PlayerStatusTableHeader(out t_PlayerStatusTableHeader x, IDecoded o)
  {
    x = new t_PlayerStatusTableHeader();
    IDecoded[] a = o.UnboxArray();
    Unbox_t_PlayerStatusTable(out x.m_aData, a[0]);
  }

  public static void Unbox_t_PlayerStatusTableHeader(out t_PlayerStatusTableHeader[] x, IDecoded o)
  {
    IDecoded[] a = o.UnboxArray();
    x = new t_PlayerStatusTableHeader[a.Length];
    for (int i = 0; i < a.Length; i++)
      Unbox_t_PlayerStatusTableHeader(out x[i], a[i]);
  }

  /// <summary>
  /// Wraps the boxed table in a one-element object[], the shape that both header Unbox overloads
  /// expect at index 0.
  /// </summary>
  public static object Box(t_PlayerStatusTableHeader x)
  {
    return new object[] {
      Box_t_PlayerStatusTable(x.m_aData),
    };
  }

  public static object Box(t_PlayerStatusTableHeader[] x)
  {
    return x.Select(y => Box_t_PlayerStatusTableHeader(y)).ToArray();
  }

  public static object Box_t_PlayerStatusTableHeader(t_PlayerStatusTableHeader x)
  {
    return new object[] {
      Box_t_PlayerStatusTable(x.m_aData),
    };
  }

  public static object Box_t_PlayerStatusTableHeader(t_PlayerStatusTableHeader[] x)
  {
    return x.Select(y => Box_t_PlayerStatusTableHeader(y)).ToArray();
  }

  /// <summary>
  /// Class rows read the sbyte m_classType at index 0 and the double m_criticalBonus at index 1.
  /// This type uses the sbyte helper, while t_BattlePowerTableOne reads its m_classType through
  /// Unbox_e_Class.
  /// </summary>
  public static void Unbox(out t_ClassStatusSrcDataOne x, IDecoded o)
  {
    x = new t_ClassStatusSrcDataOne();
    IDecoded[] a = o.UnboxArray();
    Unbox_sbyte(out x.m_classType, a[0]);
    Unbox_double(out x.m_criticalBonus, a[1]);
  }

  public static void Unbox(out t_ClassStatusSrcDataOne[] x, IDecoded o)
  {
    IDecoded[] a = o.UnboxArray();
    x = new t_ClassStatusSrcDataOne[a.Length];
    for (int i = 0; i < a.Length; i++)
      Unbox_t_ClassStatusSrcDataOne(out x[i], a[i]);
  }

  public static void Unbox_t_ClassStatusSrcDataOne(out t_ClassStatusSrcDataOne x, IDecoded o)
  {
    x = new t_ClassStatusSrcDataOne();
    IDecoded[] a = o.UnboxArray();
    Unbox_sbyte(out x.m_classType, a[0]);
    Unbox_double(out x.m_criticalBonus, a[1]);
  }

  public static void Unbox_t_ClassStatusSrcDataOne(out t_ClassStatusSrcDataOne[] x, IDecoded o)
  {
    IDecoded[] a = o.UnboxArray();
    x = new t_ClassStatusSrcDataOne[a.Length];
    for (int i = 0; i < a.Length; i++)
      Unbox_t_ClassStatusSrcDataOne(out x[i], a[i]);
  }

  /// <summary>
  /// Writes m_classType, then m_criticalBonus, at the same indexes that both Unbox overloads read.
  /// </summary>
  public static object Box(t_ClassStatusSrcDataOne x)
  {
    return new object[] {
      Box_sbyte(x.m_classType),
      Box_double(x.m_criticalBonus),
    };
  }

  public static object Box(t_ClassStatusSrcDataOne[] x)
  {
    return x.Select(y => Box_t_ClassStatusSrcDataOne(y)).ToArray();
  }

  public static object Box_t_ClassStatusSrcDataOne(t_ClassStatusSrcDataOne x)
  {
    return new object[] {
      Box_sbyte(x.m_classType),
      Box_double(x.m_criticalBonus),
    };
  }

  public static object Box_t_ClassStatusSrcDataOne(t_ClassStatusSrcDataOne[] x)
  {
    return x.Select(y => Box_t_ClassStatusSrcDataOne(y)).ToArray();
  }

  /// <summary>
  /// One-element header: index 0 carries m_aData, which is decoded with the t_ClassStatusSrcDataOne
  /// helpers.
  /// </summary>
  public static void Unbox(out t_ClassStatusSrcDataHeader x, IDecoded o)
  {
    x = new t_ClassStatusSrcDataHeader();
    IDecoded[] a = o.UnboxArray();
    Unbox_t_ClassStatusSrcDataOne(out x.m_aData, a[0]);
  }

  public static void Unbox(out t_ClassStatusSrcDataHeader[] x, IDecoded o)
  {
    IDecoded[] a = o.UnboxArray();
    x = new t_ClassStatusSrcDataHeader[a.Length];
    for (int i = 0; i < a.Length; i++)
      Unbox_t_ClassStatusSrcDataHeader(out x[i], a[i]);
  }

  public static void Unbox_t_ClassStatusSrcDataHeader(out t_ClassStatusSrcDataHeader x, IDecoded o)
  {
    x = new t_ClassStatusSrcDataHeader();
    IDecoded[] a = o.UnboxArray();
    Unbox_t_ClassStatusSrcDataOne(out x.m_aData, a[0]);
  }

  public static void Unbox_t_ClassStatusSrcDataHeader(out t_ClassStatusSrcDataHeader[] x, IDecoded o)
  {
    IDecoded[] a = o.UnboxArray();
    x = new t_ClassStatusSrcDataHeader[a.Length];
    for (int i = 0; i < a.Length; i++)
      Unbox_t_ClassStatusSrcDataHeader(out x[i], a[i]);
  }

  /// <summary>
  /// Keeps the one-element array wrapper, so the header layout stays consistent with the other
  /// header types.
  /// </summary>
  public static object Box(t_ClassStatusSrcDataHeader x)
  {
    return new object[] {
      Box_t_ClassStatusSrcDataOne(x.m_aData),
    };
  }

  public static object Box(t_ClassStatusSrcDataHeader[] x)
  {
    return x.Select(y => Box_t_ClassStatusSrcDataHeader(y)).ToArray();
  }

  public static object Box_t_ClassStatusSrcDataHeader(t_ClassStatusSrcDataHeader x)
  {
    return new object[] {
      Box_t_ClassStatusSrcDataOne(x.m_aData),
    };
  }

  public static object Box_t_ClassStatusSrcDataHeader(t_ClassStatusSrcDataHeader[] x)
  {
    return x.Select(y => Box_t_ClassStatusSrcDataHeader(y)).ToArray();
  }

  /// <summary>
  /// Battle power rows use six positions: m_classType at 0 through the e_Class helper, then m_atkK,
  /// m_attrAtkK, m_hpK, m_mpK and m_weightK as doubles at 1 to 5.
  /// </summary>
  public static void Unbox(out t_BattlePowerTableOne x, IDecoded o)
  {
    x = new t_BattlePowerTableOne();
    IDecoded[] a = o.UnboxArray();
    Unbox_e_Class(out x.m_classType, a[0]);
    Unbox_double(out x.m_atkK, a[1]);
    Unbox_double(out x.m_attrAtkK, a[2]);
    Unbox_double(out x.m_hpK, a[3]);
    Unbox_double(out x.m_mpK, a[4]);
    Unbox_double(out x.m_weightK, a[5]);
  }

  public static void Unbox(out t_BattlePowerTableOne[] x, IDecoded o)
  {
    IDecoded[] a = o.UnboxArray();
    x = new t_BattlePowerTableOne[a.Length];
    for (int i = 0; i < a.Length; i++)
      Unbox_t_BattlePowerTableOne(out x[i], a[i]);
  }

  public static void Unbox_t_BattlePowerTableOne(out t_BattlePowerTableOne x, IDecoded o)
  {
    x = new t_BattlePowerTableOne();
    IDecoded[] a = o.UnboxArray();
    Unbox_e_Class(out x.m_classType, a[0]);
    Unbox_double(out x.m_atkK, a[1]);
    Unbox_double(out x.m_attrAtkK, a[2]);
    Unbox_double(out x.m_hpK, a[3]);
    Unbox_double(out x.m_mpK, a[4]);
    Unbox_double(out x.m_weightK, a[5]);
  }

  public static void Unbox_t_BattlePowerTableOne(out t_BattlePowerTableOne[] x, IDecoded o)
  {
    IDecoded[] a = o.UnboxArray();
    x = new t_BattlePowerTableOne[a.Length];
    for (int i = 0; i < a.Length; i++)
      Unbox_t_BattlePowerTableOne(out x[i], a[i]);
  }

  /// <summary>
  /// The order of these six entries sets indexes 0 to 5 for both Unbox overloads of this type.
  /// </summary>
  public static object Box(t_BattlePowerTableOne x)
  {
    return new object[] {
      Box_e_Class(x.m_classType),
      Box_double(x.m_atkK),
      Box_double(x.m_attrAtkK),
      Box_double(x.m_hpK),
      Box_double(x.m_mpK),
      Box_double(x.m_weightK),
    };
  }

  public static object Box(t_BattlePowerTableOne[] x)
  {
    return x.Select(y => Box_t_BattlePowerTableOne(y)).ToArray();
  }

  public static object Box_t_BattlePowerTableOne(t_BattlePowerTableOne x)
  {
    return new object[] {
      Box_e_Class(x.m_classType),
      Box_double(x.m_atkK),
      Box_double(x.m_attrAtkK),
      Box_double(x.m_hpK),
      Box_double(x.m_mpK),
      Box_double(x.m_weightK),
    };
  }

  public static object Box_t_BattlePowerTableOne(t_BattlePowerTableOne[] x)
  {
    return x.Select(y => Box_t_BattlePowerTableOne(y)).ToArray();
  }

  /// <summary>
  /// Reads the single element at index 0 into m_aData through the t_BattlePowerTableOne helpers,
  /// following the same one-element layout as the other header types.
  /// </summary>
  public static void Unbox(out t_BattlePowerTableHeader x, IDecoded o)
  {
    x = new t_BattlePowerTableHeader();
    IDecoded[] a = o.UnboxArray();
    Unbox_t_BattlePowerTableOne(out x.m_aData, a[0]);
  }
}
}
