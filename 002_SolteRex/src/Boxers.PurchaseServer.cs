/*
 * Converts purchase enums and records between typed values and a loosely typed form. Enums become
 * ints, records become object arrays with one slot per field in a fixed order, and arrays become
 * object arrays of converted elements. Unboxing reads back through IDecoded, using UnboxInt for
 * enums and UnboxArray for records and arrays, then passes each slot to the Unbox_ helper for that
 * field's type. Each type has a plain overload (Unbox/Box) and a name-suffixed twin
 * (Unbox_X/Box_X) with the same body, and where one conversion calls another it uses the suffixed
 * form. The slot order each Box writes must match the index order its Unbox reads, or values land
 * in the wrong fields.
 */
namespace SolteRex
{
  using System.Linq;
  public static partial class Boxers
  {
    /// <summary>
    /// The int is cast with no range check, so a number not declared in e_PurchaseDeviceKind still
    /// comes back as that numeric enum value instead of failing.
    /// </summary>
    public static void Unbox(out e_PurchaseDeviceKind x, IDecoded o) {
      x = (e_PurchaseDeviceKind)o.UnboxInt();
    }
    
    /// <summary>
    /// Allocates the result at the decoded length and fills it index by index, so element order is
    /// kept and an empty encoded array yields a zero-length result. Each element must itself decode
    /// as an int.
    /// </summary>
    public static void Unbox(out e_PurchaseDeviceKind[] x, IDecoded o) {
      var y = o.UnboxArray();
      x = new e_PurchaseDeviceKind[y.Length];
      for(int i=0; i<y.Length; ++i) {
        Unbox_e_PurchaseDeviceKind(out x[i], y[i]);
      }
    }
    
    /// <summary>
    /// Same body as the Unbox overload above. The suffixed name lets array loops and record readers
    /// pick this converter by name rather than by overload resolution on the out type.
    /// </summary>
    public static void Unbox_e_PurchaseDeviceKind(out e_PurchaseDeviceKind x, IDecoded o) {
      x = (e_PurchaseDeviceKind)o.UnboxInt();
    }
    
    /// <summary>
    /// Identical to the plain array overload. Both route each element through the suffixed
    /// single-value converter.
    /// </summary>
    public static void Unbox_e_PurchaseDeviceKind(out e_PurchaseDeviceKind[] x, IDecoded o) {
      var y = o.UnboxArray();
      x = new e_PurchaseDeviceKind[y.Length];
      for(int i=0; i<y.Length; ++i) {
        Unbox_e_PurchaseDeviceKind(out x[i], y[i]);
      }
    }
    
    /// <summary>
    /// Encodes as the underlying int. For example, a member with value 2 boxes to the int 2, and
    /// the matching Unbox casts 2 back to the same member.
    /// </summary>
    public static object Box(e_PurchaseDeviceKind x) {
      return (int) x;
    }
    
    /// <summary>
    /// Cast&lt;object&gt; boxes each element as its enum type rather than as int, so the elements
    /// here have a different runtime type than those from Box_e_PurchaseDeviceKind for arrays. A
    /// null array throws ArgumentNullException from LINQ.
    /// </summary>
    public static object Box(e_PurchaseDeviceKind[] x) {
      return x.Cast<object>().ToArray();
    }
    
    /// <summary>
    /// Same result as Box for a single value, an int.
    /// </summary>
    public static object Box_e_PurchaseDeviceKind(e_PurchaseDeviceKind x) {
      return (int) x;
    }
    
    /// <summary>
    /// Each element goes through the int conversion. ToArray runs the lazy Select immediately, so
    /// the result is a fixed object[] that later changes to x do not affect.
    /// </summary>
    public static object Box_e_PurchaseDeviceKind(e_PurchaseDeviceKind[] x) {
      return x.Select(y => Box_e_PurchaseDeviceKind(y)).ToArray();
    }
    
    /// <summary>
    /// The int-cast scheme above repeats for e_PurchaseCodeReceipt, again without range checking.
    /// </summary>
    public static void Unbox(out e_PurchaseCodeReceipt x, IDecoded o) {
      x = (e_PurchaseCodeReceipt)o.UnboxInt();
    }
    
    public static void Unbox(out e_PurchaseCodeReceipt[] x, IDecoded o) {
      var y = o.UnboxArray();
      x = new e_PurchaseCodeReceipt[y.Length];
      for(int i=0; i<y.Length; ++i) {
        Unbox_e_PurchaseCodeReceipt(out x[i], y[i]);
      }
    }
    
    public static void Unbox_e_PurchaseCodeReceipt(out e_PurchaseCodeReceipt x, IDecoded o) {
      x = (e_PurchaseCodeReceipt)o.UnboxInt();
    }
    
    public static void Unbox_e_PurchaseCodeReceipt(out e_PurchaseCodeReceipt[] x, IDecoded o) {
      var y = o.UnboxArray();
      x = new e_PurchaseCodeReceipt[y.Length];
      for(int i=0; i<y.Length; ++i) {
        Unbox_e_PurchaseCodeReceipt(out x[i], y[i]);
      }
    }
    
    public static object Box(e_PurchaseCodeReceipt x) {
      return (int) x;
    }
    
    /// <summary>
    /// As with the device-kind enum, the elements stay boxed as e_PurchaseCodeReceipt, not int,
    /// unlike the suffixed array boxer below.
    /// </summary>
    public static object Box(e_PurchaseCodeReceipt[] x) {
      return x.Cast<object>().ToArray();
    }
    
    public static object Box_e_PurchaseCodeReceipt(e_PurchaseCodeReceipt x) {
      return (int) x;
    }
    
    public static object Box_e_PurchaseCodeReceipt(e_PurchaseCodeReceipt[] x) {
      return x.Select(y => Box_e_PurchaseCodeReceipt(y)).ToArray();
    }
    
    /// <summary>
    /// Save results use the same int encoding, and SaveReceiptResponse reads its only slot through
    /// the suffixed twin of this method.
    /// </summary>
    public static void Unbox(out e_PurchaseCodeSaveResult x, IDecoded o) {
      x = (e_PurchaseCodeSaveResult)o.UnboxInt();
    }
    
    public static void Unbox(out e_PurchaseCodeSaveResult[] x, IDecoded o) {
      var y = o.UnboxArray();
      x = new e_PurchaseCodeSaveResult[y.Length];
      for(int i=0; i<y.Length; ++i) {
        Unbox_e_PurchaseCodeSaveResult(out x[i], y[i]);
      }
    }
    
    public static void Unbox_e_PurchaseCodeSaveResult(out e_PurchaseCodeSaveResult x, IDecoded o) {
      x = (e_PurchaseCodeSaveResult)o.UnboxInt();
    }
    
    public static void Unbox_e_PurchaseCodeSaveResult(out e_PurchaseCodeSaveResult[] x, IDecoded o) {
      var y = o.UnboxArray();
      x = new e_PurchaseCodeSaveResult[y.Length];
      for(int i=0; i<y.Length; ++i) {
        Unbox_e_PurchaseCodeSaveResult(out x[i], y[i]);
      }
    }
    
    public static object Box(e_PurchaseCodeSaveResult x) {
      return (int) x;
    }
    
    /// <summary>
    /// Elements keep their enum type when boxed, while Box_e_PurchaseCodeSaveResult for arrays
    /// converts each one to int.
    /// </summary>
    public static object Box(e_PurchaseCodeSaveResult[] x) {
      return x.Cast<object>().ToArray();
    }
    
    public static object Box_e_PurchaseCodeSaveResult(e_PurchaseCodeSaveResult x) {
      return (int) x;
    }
    
    public static object Box_e_PurchaseCodeSaveResult(e_PurchaseCodeSaveResult[] x) {
      return x.Select(y => Box_e_PurchaseCodeSaveResult(y)).ToArray();
    }
    
    /// <summary>
    /// Charge results follow the same int encoding. An out-of-range int still produces an enum
    /// value.
    /// </summary>
    public static void Unbox(out e_PurchaseCodeChargeResult x, IDecoded o) {
      x = (e_PurchaseCodeChargeResult)o.UnboxInt();
    }
    
    public static void Unbox(out e_PurchaseCodeChargeResult[] x, IDecoded o) {
      var y = o.UnboxArray();
      x = new e_PurchaseCodeChargeResult[y.Length];
      for(int i=0; i<y.Length; ++i) {
        Unbox_e_PurchaseCodeChargeResult(out x[i], y[i]);
      }
    }
    
    public static void Unbox_e_PurchaseCodeChargeResult(out e_PurchaseCodeChargeResult x, IDecoded o) {
      x = (e_PurchaseCodeChargeResult)o.UnboxInt();
    }
    
    public static void Unbox_e_PurchaseCodeChargeResult(out e_PurchaseCodeChargeResult[] x, IDecoded o) {
      var y = o.UnboxArray();
      x = new e_PurchaseCodeChargeResult[y.Length];
      for(int i=0; i<y.Length; ++i) {
        Unbox_e_PurchaseCodeChargeResult(out x[i], y[i]);
      }
    }
    
    public static object Box(e_PurchaseCodeChargeResult x) {
      return (int) x;
    }
    
    public static object Box(e_PurchaseCodeChargeResult[] x) {
      return x.Cast<object>().ToArray();
    }
    
    public static object Box_e_PurchaseCodeChargeResult(e_PurchaseCodeChargeResult x) {
      return (int) x;
    }
    
    /// <summary>
    /// Per-element int conversion. An empty array boxes to an empty object[].
    /// </summary>
    public static object Box_e_PurchaseCodeChargeResult(e_PurchaseCodeChargeResult[] x) {
      return x.Select(y => Box_e_PurchaseCodeChargeResult(y)).ToArray();
    }
    
    /// <summary>
    /// Reads a seven-slot array by position: 0 ProductId, 1 Price, 2 Point, 3 GratisPoint, 4
    /// IsExhibition, 5 DiscountMessage, 6 Description. Fewer than seven slots throws
    /// IndexOutOfRangeException at the first missing index, and any extra slots are ignored.
    /// </summary>
    public static void Unbox(out VLPointProductMaster x, IDecoded o) {
      x = new VLPointProductMaster();
      var y = o.UnboxArray();
      // Fields are passed as out arguments, so ProductId and the others must stay fields; C# does
      // not allow a property as an out argument.
      Unbox_PuClProductId(out x.ProductId, y[0]);
      Unbox_PuClVLPrice(out x.Price, y[1]);
      Unbox_PuClVLPoint(out x.Point, y[2]);
      // Point and GratisPoint share the PuClVLPoint converter, so swapping slots 2 and 3 would
      // still decode without error but exchange the two values.
      Unbox_PuClVLPoint(out x.GratisPoint, y[3]);
      Unbox_bool(out x.IsExhibition, y[4]);
      Unbox_string(out x.DiscountMessage, y[5]);
      Unbox_string(out x.Description, y[6]);
    }
    
    /// <summary>
    /// Each outer element is itself a seven-slot array handed to Unbox_VLPointProductMaster. An
    /// empty outer array gives an empty result.
    /// </summary>
    public static void Unbox(out VLPointProductMaster[] x, IDecoded o) {
      var y = o.UnboxArray();
      x = new VLPointProductMaster[y.Length];
      for(int i=0; i<y.Length; ++i) {
        Unbox_VLPointProductMaster(out x[i], y[i]);
      }
    }
    
    /// <summary>
    /// Twin of the Unbox above with the same slot indices. Any change to field order must be made
    /// in both bodies and in both Box bodies.
    /// </summary>
    public static void Unbox_VLPointProductMaster(out VLPointProductMaster x, IDecoded o) {
      x = new VLPointProductMaster();
      var y = o.UnboxArray();
      Unbox_PuClProductId(out x.ProductId, y[0]);
      Unbox_PuClVLPrice(out x.Price, y[1]);
      Unbox_PuClVLPoint(out x.Point, y[2]);
      Unbox_PuClVLPoint(out x.GratisPoint, y[3]);
      Unbox_bool(out x.IsExhibition, y[4]);
      Unbox_string(out x.DiscountMessage, y[5]);
      Unbox_string(out x.Description, y[6]);
    }
    
    /// <summary>
    /// Used by nothing here but kept symmetric with the plain array overload.
    /// </summary>
    public static void Unbox_VLPointProductMaster(out VLPointProductMaster[] x, IDecoded o) {
      var y = o.UnboxArray();
      x = new VLPointProductMaster[y.Length];
      for(int i=0; i<y.Length; ++i) {
        Unbox_VLPointProductMaster(out x[i], y[i]);
      }
    }
    
    /// <summary>
    /// Writes slots in the order Unbox reads them, so a product boxes to [ProductId, Price, Point,
    /// GratisPoint, IsExhibition, DiscountMessage, Description], each converted by its field
    /// helper.
    /// </summary>
    public static object Box(VLPointProductMaster x) {
      return new object[]{ Box_PuClProductId(x.ProductId), Box_PuClVLPrice(x.Price), Box_PuClVLPoint(x.Point), Box_PuClVLPoint(x.GratisPoint), Box_bool(x.IsExhibition), Box_string(x.DiscountMessage), Box_string(x.Description)};
    }
    
    /// <summary>
    /// Every element becomes its own nested object[], so three products box to an object[] holding
    /// three seven-slot arrays.
    /// </summary>
    public static object Box(VLPointProductMaster[] x) {
      return x.Select(y => Box_VLPointProductMaster(y)).ToArray();
    }
    
    /// <summary>
    /// Same slot order as Box; GetVLPointProductMasterResponse boxing calls this one.
    /// </summary>
    public static object Box_VLPointProductMaster(VLPointProductMaster x) {
      return new object[]{ Box_PuClProductId(x.ProductId), Box_PuClVLPrice(x.Price), Box_PuClVLPoint(x.Point), Box_PuClVLPoint(x.GratisPoint), Box_bool(x.IsExhibition), Box_string(x.DiscountMessage), Box_string(x.Description)};
    }
    
    public static object Box_VLPointProductMaster(VLPointProductMaster[] x) {
      return x.Select(y => Box_VLPointProductMaster(y)).ToArray();
    }
    
    /// <summary>
    /// Two slots: 0 is order and 1 is signature. An array shorter than two throws when the missing
    /// index is read.
    /// </summary>
    public static void Unbox(out ReceiptForGooglePlay x, IDecoded o) {
      x = new ReceiptForGooglePlay();
      var y = o.UnboxArray();
      Unbox_PuClGooglePlayOrder(out x.order, y[0]);
      Unbox_PuClGooglePlaySignature(out x.signature, y[1]);
    }
    
    /// <summary>
    /// Each element must be a two-slot array in the order described above.
    /// </summary>
    public static void Unbox(out ReceiptForGooglePlay[] x, IDecoded o) {
      var y = o.UnboxArray();
      x = new ReceiptForGooglePlay[y.Length];
      for(int i=0; i<y.Length; ++i) {
        Unbox_ReceiptForGooglePlay(out x[i], y[i]);
      }
    }
    
    public static void Unbox_ReceiptForGooglePlay(out ReceiptForGooglePlay x, IDecoded o) {
      x = new ReceiptForGooglePlay();
      var y = o.UnboxArray();
      Unbox_PuClGooglePlayOrder(out x.order, y[0]);
      Unbox_PuClGooglePlaySignature(out x.signature, y[1]);
    }
    
    public static void Unbox_ReceiptForGooglePlay(out ReceiptForGooglePlay[] x, IDecoded o) {
      var y = o.UnboxArray();
      x = new ReceiptForGooglePlay[y.Length];
      for(int i=0; i<y.Length; ++i) {
        Unbox_ReceiptForGooglePlay(out x[i], y[i]);
      }
    }
    
    /// <summary>
    /// Slot order mirrors Unbox, order first and signature second.
    /// </summary>
    public static object Box(ReceiptForGooglePlay x) {
      return new object[]{ Box_PuClGooglePlayOrder(x.order), Box_PuClGooglePlaySignature(x.signature)};
    }
    
    public static object Box(ReceiptForGooglePlay[] x) {
      return x.Select(y => Box_ReceiptForGooglePlay(y)).ToArray();
    }
    
    public static object Box_ReceiptForGooglePlay(ReceiptForGooglePlay x) {
      return new object[]{ Box_PuClGooglePlayOrder(x.order), Box_PuClGooglePlaySignature(x.signature)};
    }
    
    public static object Box_ReceiptForGooglePlay(ReceiptForGooglePlay[] x) {
      return x.Select(y => Box_ReceiptForGooglePlay(y)).ToArray();
    }
    
    /// <summary>
    /// The response carries a single product, not a list, so its encoded form is a one-slot array
    /// whose slot 0 is the product's seven-slot array.
    /// </summary>
    public static void Unbox(out GetVLPointProductMasterResponse x, IDecoded o) {
      x = new GetVLPointProductMasterResponse();
      var y = o.UnboxArray();
      Unbox_VLPointProductMaster(out x.VLPointProductMst, y[0]);
    }
    
    public static void Unbox(out GetVLPointProductMasterResponse[] x, IDecoded o) {
      var y = o.UnboxArray();
      x = new GetVLPointProductMasterResponse[y.Length];
      for(int i=0; i<y.Length; ++i) {
        Unbox_GetVLPointProductMasterResponse(out x[i], y[i]);
      }
    }
    
    /// <summary>
    /// Reads the nested product through Unbox_VLPointProductMaster, so the inner array must meet
    /// the seven-slot rule too.
    /// </summary>
    public static void Unbox_GetVLPointProductMasterResponse(out GetVLPointProductMasterResponse x, IDecoded o) {
      x = new GetVLPointProductMasterResponse();
      var y = o.UnboxArray();
      Unbox_VLPointProductMaster(out x.VLPointProductMst, y[0]);
    }
    
    public static void Unbox_GetVLPointProductMasterResponse(out GetVLPointProductMasterResponse[] x, IDecoded o) {
      var y = o.UnboxArray();
      x = new GetVLPointProductMasterResponse[y.Length];
      for(int i=0; i<y.Length; ++i) {
        Unbox_GetVLPointProductMasterResponse(out x[i], y[i]);
      }
    }
    
    /// <summary>
    /// Nesting example: boxing gives object[]{ object[]{ seven converted fields } }, which is the
    /// exact shape Unbox expects.
    /// </summary>
    public static object Box(GetVLPointProductMasterResponse x) {
      return new object[]{ Box_VLPointProductMaster(x.VLPointProductMst)};
    }
    
    public static object Box(GetVLPointProductMasterResponse[] x) {
      return x.Select(y => Box_GetVLPointProductMasterResponse(y)).ToArray();
    }
    
    public static object Box_GetVLPointProductMasterResponse(GetVLPointProductMasterResponse x) {
      return new object[]{ Box_VLPointProductMaster(x.VLPointProductMst)};
    }
    
    public static object Box_GetVLPointProductMasterResponse(GetVLPointProductMasterResponse[] x) {
      return x.Select(y => Box_GetVLPointProductMasterResponse(y)).ToArray();
    }
    
    /// <summary>
    /// Slot 0 holds the save result as an int and is read through the enum converter, so any int is
    /// accepted.
    /// </summary>
    public static void Unbox(out SaveReceiptResponse x, IDecoded o) {
      x = new SaveReceiptResponse();
      var y = o.UnboxArray();
      Unbox_e_PurchaseCodeSaveResult(out x.SaveResult, y[0]);
    }
    
    public static void Unbox(out SaveReceiptResponse[] x, IDecoded o) {
      var y = o.UnboxArray();
      x = new SaveReceiptResponse[y.Length];
      for(int i=0; i<y.Length; ++i) {
        Unbox_SaveReceiptResponse(out x[i], y[i]);
      }
    }
    
    public static void Unbox_SaveReceiptResponse(out SaveReceiptResponse x, IDecoded o) {
      x = new SaveReceiptResponse();
      var y = o.UnboxArray();
      Unbox_e_PurchaseCodeSaveResult(out x.SaveResult, y[0]);
    }
    
    public static void Unbox_SaveReceiptResponse(out SaveReceiptResponse[] x, IDecoded o) {
      var y = o.UnboxArray();
      x = new SaveReceiptResponse[y.Length];
      for(int i=0; i<y.Length; ++i) {
        Unbox_SaveReceiptResponse(out x[i], y[i]);
      }
    }
    
    /// <summary>
    /// One-slot array holding the save result as an int.
    /// </summary>
    public static object Box(SaveReceiptResponse x) {
      return new object[]{ Box_e_PurchaseCodeSaveResult(x.SaveResult)};
    }
    
    public static object Box(SaveReceiptResponse[] x) {
      return x.Select(y => Box_SaveReceiptResponse(y)).ToArray();
    }
    
    public static object Box_SaveReceiptResponse(SaveReceiptResponse x) {
      return new object[]{ Box_e_PurchaseCodeSaveResult(x.SaveResult)};
    }
    
    public static object Box_SaveReceiptResponse(SaveReceiptResponse[] x) {
      return x.Select(y => Box_SaveReceiptResponse(y)).ToArray();
    }
    
    /// <summary>
    /// Five slots: 0 UserPoint, 1 GratisUserPoint, 2 VaryPoint, 3 GratisVaryPoint, 4 TransactionId.
    /// The first four share one converter, so only their positions tell them apart.
    /// </summary>
    public static void Unbox(out ChargeVLPointResponse x, IDecoded o) {
      x = new ChargeVLPointResponse();
      var y = o.UnboxArray();
      Unbox_PuClVLPoint(out x.UserPoint, y[0]);
      Unbox_PuClVLPoint(out x.GratisUserPoint, y[1]);
      Unbox_PuClVLPoint(out x.VaryPoint, y[2]);
      Unbox_PuClVLPoint(out x.GratisVaryPoint, y[3]);
      Unbox_PuClTransactionId(out x.TransactionId, y[4]);
    }
    
    public static void Unbox(out ChargeVLPointResponse[] x, IDecoded o) {
      var y = o.UnboxArray();
      x = new ChargeVLPointResponse[y.Length];
      for(int i=0; i<y.Length; ++i) {
        Unbox_ChargeVLPointResponse(out x[i], y[i]);
      }
    }
    
    /// <summary>
    /// Same indices as the plain overload. Keep the two bodies in step.
    /// </summary>
    public static void Unbox_ChargeVLPointResponse(out ChargeVLPointResponse x, IDecoded o) {
      x = new ChargeVLPointResponse();
      var y = o.UnboxArray();
      Unbox_PuClVLPoint(out x.UserPoint, y[0]);
      Unbox_PuClVLPoint(out x.GratisUserPoint, y[1]);
      Unbox_PuClVLPoint(out x.VaryPoint, y[2]);
      Unbox_PuClVLPoint(out x.GratisVaryPoint, y[3]);
      Unbox_PuClTransactionId(out x.TransactionId, y[4]);
    }
    
    public static void Unbox_ChargeVLPointResponse(out ChargeVLPointResponse[] x, IDecoded o) {
      var y = o.UnboxArray();
      x = new ChargeVLPointResponse[y.Length];
      for(int i=0; i<y.Length; ++i) {
        Unbox_ChargeVLPointResponse(out x[i], y[i]);
      }
    }
    
    /// <summary>
    /// Slot order mirrors the Unbox bodies. Changing only one side shifts values into the wrong
    /// fields without any error.
    /// </summary>
    public static object Box(ChargeVLPointResponse x) {
      return new object[]{ Box_PuClVLPoint(x.UserPoint), Box_PuClVLPoint(x.GratisUserPoint), Box_PuClVLPoint(x.VaryPoint), Box_PuClVLPoint(x.GratisVaryPoint), Box_PuClTransactionId(x.TransactionId)};
    }
    
    public static object Box(ChargeVLPointResponse[] x) {
      return x.Select(y => Box_ChargeVLPointResponse(y)).ToArray();
    }
    
    public static object Box_ChargeVLPointResponse(ChargeVLPointResponse x) {
      return new object[]{ Box_PuClVLPoint(x.UserPoint), Box_PuClVLPoint(x.GratisUserPoint), Box_PuClVLPoint(x.VaryPoint), Box_PuClVLPoint(x.GratisVaryPoint), Box_PuClTransactionId(x.TransactionId)};
    }
    
    public static object Box_ChargeVLPointResponse(ChargeVLPointResponse[] x) {
      return x.Select(y => Box_ChargeVLPointResponse(y)).ToArray();
    }
    
    /// <summary>
    /// The first four slots match ChargeVLPointResponse, but slot 4 is ProductId instead of
    /// TransactionId. The two encoded forms therefore have the same length and cannot be told apart
    /// by shape alone.
    /// </summary>
    public static void Unbox(out ChargeVLPointForGooglePlayResponse x, IDecoded o) {
      x = new ChargeVLPointForGooglePlayResponse();
      var y = o.UnboxArray();
      Unbox_PuClVLPoint(out x.UserPoint, y[0]);
      Unbox_PuClVLPoint(out x.GratisUserPoint, y[1]);
      Unbox_PuClVLPoint(out x.VaryPoint, y[2]);
      Unbox_PuClVLPoint(out x.GratisVaryPoint, y[3]);
      // Slot 4 goes through the product-id converter, not the transaction-id one used by
      // ChargeVLPointResponse.
      Unbox_PuClProductId(out x.ProductId, y[4]);
    }
    
    public static void Unbox(out ChargeVLPointForGooglePlayResponse[] x, IDecoded o) {
      var y = o.UnboxArray();
      x = new ChargeVLPointForGooglePlayResponse[y.Length];
      for(int i=0; i<y.Length; ++i) {
        Unbox_ChargeVLPointForGooglePlayResponse(out x[i], y[i]);
      }
    }
    
    public static void Unbox_ChargeVLPointForGooglePlayResponse(out ChargeVLPointForGooglePlayResponse x, IDecoded o) {
      x = new ChargeVLPointForGooglePlayResponse();
      var y = o.UnboxArray();
      Unbox_PuClVLPoint(out x.UserPoint, y[0]);
      Unbox_PuClVLPoint(out x.GratisUserPoint, y[1]);
      Unbox_PuClVLPoint(out x.VaryPoint, y[2]);
      Unbox_PuClVLPoint(out x.GratisVaryPoint, y[3]);
      Unbox_PuClProductId(out x.ProductId, y[4]);
    }
    
    public static void Unbox_ChargeVLPointForGooglePlayResponse(out ChargeVLPointForGooglePlayResponse[] x, IDecoded o) {
      var y = o.UnboxArray();
      x = new ChargeVLPointForGooglePlayResponse[y.Length];
      for(int i=0; i<y.Length; ++i) {
        Unbox_ChargeVLPointForGooglePlayResponse(out x[i], y[i]);
      }
    }
    
    /// <summary>
    /// Five slots in the same order Unbox reads them, ending with ProductId.
    /// </summary>
    public static object Box(ChargeVLPointForGooglePlayResponse x) {
      return new object[]{ Box_PuClVLPoint(x.UserPoint), Box_PuClVLPoint(x.GratisUserPoint), Box_PuClVLPoint(x.VaryPoint), Box_PuClVLPoint(x.GratisVaryPoint), Box_PuClProductId(x.ProductId)};
    }
    
    public static object Box(ChargeVLPointForGooglePlayResponse[] x) {
      return x.Select(y => Box_ChargeVLPointForGooglePlayResponse(y)).ToArray();
    }
    
    public static object Box_ChargeVLPointForGooglePlayResponse(ChargeVLPointForGooglePlayResponse x) {
      return new object[]{ Box_PuClVLPoint(x.UserPoint), Box_PuClVLPoint(x.GratisUserPoint), Box_PuClVLPoint(x.VaryPoint), Box_PuClVLPoint(x.GratisVaryPoint), Box_PuClProductId(x.ProductId)};
    }
    
    public static object Box_ChargeVLPointForGooglePlayResponse(ChargeVLPointForGooglePlayResponse[] x) {
      return x.Select(y => Box_ChargeVLPointForGooglePlayResponse(y)).ToArray();
    }
    
    /// <summary>
    /// Request record with a single slot, deviceType at index 0.
    /// </summary>
    public static void Unbox(out PurchaseGetVLPointProductMaster x, IDecoded o) {
      x = new PurchaseGetVLPointProductMaster();
      var y = o.UnboxArray();
      Unbox_PuClDeviceType(out x.deviceType, y[0]);
    }
    
    public static void Unbox(out PurchaseGetVLPointProductMaster[] x, IDecoded o) {
      var y = o.UnboxArray();
      x = new PurchaseGetVLPointProductMaster[y.Length];
      for(int i=0; i<y.Length; ++i) {
        Unbox_PurchaseGetVLPointProductMaster(out x[i], y[i]);
      }
    }
    
    /// <summary>
    /// Twin of the Unbox above, used by the array readers for this request type.
    /// </summary>
    public static void Unbox_PurchaseGetVLPointProductMaster(out PurchaseGetVLPointProductMaster x, IDecoded o) {
      x = new PurchaseGetVLPointProductMaster();
      var y = o.UnboxArray();
      Unbox_PuClDeviceType(out x.deviceType, y[0]);
    }
    
    public static void Unbox_PurchaseGetVLPointProductMaster(out PurchaseGetVLPointProductMaster[] x, IDecoded o) {
      var y = o.UnboxArray();
      x = new PurchaseGetVLPointProductMaster[y.Length];
      for(int i=0; i<y.Length; ++i) {
        Unbox_PurchaseGetVLPointProductMaster(out x[i], y[i]);
      }
    }
    
    /// <summary>
    /// Boxes the request as a one-slot array holding the converted device type.
    /// </summary>
    public static object Box(PurchaseGetVLPointProductMaster x) {
      return new object[]{ Box_PuClDeviceType(x.deviceType)};
    }
    
    public static object Box(PurchaseGetVLPointProductMaster[] x) {
      return x.Select(y => Box_PurchaseGetVLPointProductMaster(y)).ToArray();
    }
    
    public static object Box_PurchaseGetVLPointProductMaster(PurchaseGetVLPointProductMaster x) {
      return new object[]{ Box_PuClDeviceType(x.deviceType)};
    }
    
    public static object Box_PurchaseGetVLPointProductMaster(PurchaseGetVLPointProductMaster[] x) {
      return x.Select(y => Box_PurchaseGetVLPointProductMaster(y)).ToArray();
    }
    
    /// <summary>
    /// Two levels of one-slot wrapping. Slot 0 is a GetVLPointProductMasterResponse, whose own slot
    /// 0 is the product, so product field i sits at [0][0][i] in the encoded form.
    /// </summary>
    public static void Unbox(out PurchaseGetVLPointProductMasterResponse x, IDecoded o) {
      x = new PurchaseGetVLPointProductMasterResponse();
      var y = o.UnboxArray();
      Unbox_GetVLPointProductMasterResponse(out x.response, y[0]);
    }
    
    public static void Unbox(out PurchaseGetVLPointProductMasterResponse[] x, IDecoded o) {
      var y = o.UnboxArray();
      x = new PurchaseGetVLPointProductMasterResponse[y.Length];
      for(int i=0; i<y.Length; ++i) {
        Unbox_PurchaseGetVLPointProductMasterResponse(out x[i], y[i]);
      }
    }
    
    /// <summary>
    /// Each level calls UnboxArray once, so a decoded value that is not an array at any of the
    /// three levels fails at that level.
    /// </summary>
    public static void Unbox_PurchaseGetVLPointProductMasterResponse(out PurchaseGetVLPointProductMasterResponse x, IDecoded o) {
      x = new PurchaseGetVLPointProductMasterResponse();
      var y = o.UnboxArray();
      Unbox_GetVLPointProductMasterResponse(out x.response, y[0]);
    }
    
    public static void Unbox_PurchaseGetVLPointProductMasterResponse(out PurchaseGetVLPointProductMasterResponse[] x, IDecoded o) {
      var y = o.UnboxArray();
      x = new PurchaseGetVLPointProductMasterResponse[y.Length];
      for(int i=0; i<y.Length; ++i) {
        Unbox_PurchaseGetVLPointProductMasterResponse(out x[i], y[i]);
      }
    }
    
    /// <summary>
    /// Boxed form is object[]{ object[]{ object[7] } }, matching the three array reads that Unbox
    /// performs.
    /// </summary>
    public static object Box(PurchaseGetVLPointProductMasterResponse x) {
      return new object[]{ Box_GetVLPointProductMasterResponse(x.response)};
    }
    
    public static object Box(PurchaseGetVLPointProductMasterResponse[] x) {
      return x.Select(y => Box_PurchaseGetVLPointProductMasterResponse(y)).ToArray();
    }
    
    public static object Box_PurchaseGetVLPointProductMasterResponse(PurchaseGetVLPointProductMasterResponse x) {
      return new object[]{ Box_GetVLPointProductMasterResponse(x.response)};
    }
    
    /// <summary>
    /// Length and order of x are kept, and an empty array boxes to an empty object[].
    /// </summary>
    public static object Box_PurchaseGetVLPointProductMasterResponse(PurchaseGetVLPointProductMasterResponse[] x) {
      return x.Select(y => Box_PurchaseGetVLPointProductMasterResponse(y)).ToArray();
    }
  }
}
