/*
 * Converts purchase-related message records and single-value wrapper types to and from a generic
 * positional form. Unbox calls UnboxArray on an IDecoded value and fills each field from a fixed
 * index. Box builds an object[] whose element order matches those indexes, so the two directions
 * agree only while both lists keep the same order. Every type gets two equivalent method families,
 * plain Unbox/Box overloads and type-suffixed Unbox_X/Box_X methods, and the array forms map each
 * element through the suffixed single-value method. Nested records, enums and primitives are
 * handed to further Box_/Unbox_ helpers of this partial class.
 */
using System.Linq;



namespace SolteRex
{
public static partial class Boxers
{

    // Records and Variants.


    // The main boxing/unboxing definitions.
    public static void Unbox(out PurchaseSaveReceipt x, IDecoded o)
    {
// The record is created before reading because its fields are filled directly through out
// arguments below. Decoding is positional: index 0 is the account UID, 1 the device kind and 2 the
// receipt text, so the encoded array must hold at least three entries.
x = new PurchaseSaveReceipt();
var xs = o.UnboxArray();
// Each field is decoded by the helper for its own type. Elements past index 2 are never read, so
// extra trailing entries have no effect on the result.
Unbox_ulong(out x.accountUID, xs[0]);
Unbox_e_PurchaseDeviceKind(out x.device, xs[1]);
Unbox_string(out x.receipt, xs[2]);
}
    /// <summary>
    /// The decoded array's length sets the result length, so an empty encoded array yields a
    /// zero-length PurchaseSaveReceipt array, not null.
    /// </summary>
    public static void Unbox(out PurchaseSaveReceipt[] x, IDecoded o)
    {
        var xs = o.UnboxArray();
        x = new PurchaseSaveReceipt[xs.Length];
        for (int i = 0; i < xs.Length; i++)
        {
            // Elements go through the suffixed single-value method rather than the plain overload.
            // Both have the same body, so any change to the field layout has to be made in both.
            Unbox_PurchaseSaveReceipt(out x[i], xs[i]);
        }
    }
    /// <summary>
    /// Same positional decoding as the plain Unbox overload above; the array decoders in this file
    /// call this name for each element.
    /// </summary>
    public static void Unbox_PurchaseSaveReceipt(out PurchaseSaveReceipt x, IDecoded o)
    {
x = new PurchaseSaveReceipt();
var xs = o.UnboxArray();
Unbox_ulong(out x.accountUID, xs[0]);
Unbox_e_PurchaseDeviceKind(out x.device, xs[1]);
Unbox_string(out x.receipt, xs[2]);
}
    /// <summary>
    /// Same as the plain array overload: one decoded element per result slot, in the same order.
    /// </summary>
    public static void Unbox_PurchaseSaveReceipt(out PurchaseSaveReceipt[] x, IDecoded o)
    {
        var xs = o.UnboxArray();
        x = new PurchaseSaveReceipt[xs.Length];
        for (int i = 0; i < xs.Length; i++)
        {
            Unbox_PurchaseSaveReceipt(out x[i], xs[i]);
        }
    }
    /// <summary>
    /// Encodes in the order Unbox reads. For accountUID 42, device d and receipt "abc", the result
    /// is a three-element object[] of Box_ulong(42), Box_e_PurchaseDeviceKind(d) and
    /// Box_string("abc"), which the Unbox path reads back at indexes 0, 1 and 2.
    /// </summary>
    public static object Box(PurchaseSaveReceipt x)
    {
return new object[]{
Box_ulong(x.accountUID),
Box_e_PurchaseDeviceKind(x.device),
Box_string(x.receipt),
};
}
    /// <summary>
    /// Each element is encoded separately into a new object[]. An empty input gives an empty array,
    /// and a null array makes LINQ's Select throw ArgumentNullException.
    /// </summary>
    public static object Box(PurchaseSaveReceipt[] x)
    {
        return x.Select(y => Box_PurchaseSaveReceipt(y)).ToArray();
    }
    /// <summary>
    /// Duplicate of Box(PurchaseSaveReceipt) under the suffixed name that the array encoders call,
    /// so layout edits must be mirrored here.
    /// </summary>
    public static object Box_PurchaseSaveReceipt(PurchaseSaveReceipt x)
    {
return new object[]{
Box_ulong(x.accountUID),
Box_e_PurchaseDeviceKind(x.device),
Box_string(x.receipt),
};
}
    /// <summary>
    /// Same element-by-element mapping as the plain array overload.
    /// </summary>
    public static object Box_PurchaseSaveReceipt(PurchaseSaveReceipt[] x)
    {
        return x.Select(y => Box_PurchaseSaveReceipt(y)).ToArray();
    }


    public static void Unbox(out PurchaseSaveReceiptResponse x, IDecoded o)
    {
// The response record has a single field, so its encoded form is a one-element array. Index 0
// carries the nested SaveReceiptResponse, which is decoded by its own helper.
x = new PurchaseSaveReceiptResponse();
var xs = o.UnboxArray();
Unbox_SaveReceiptResponse(out x.response, xs[0]);
}
    public static void Unbox(out PurchaseSaveReceiptResponse[] x, IDecoded o)
    {
        var xs = o.UnboxArray();
        x = new PurchaseSaveReceiptResponse[xs.Length];
        for (int i = 0; i < xs.Length; i++)
        {
            // Each element is itself a one-element array holding a nested response.
            Unbox_PurchaseSaveReceiptResponse(out x[i], xs[i]);
        }
    }
    public static void Unbox_PurchaseSaveReceiptResponse(out PurchaseSaveReceiptResponse x, IDecoded o)
    {
x = new PurchaseSaveReceiptResponse();
var xs = o.UnboxArray();
// Identical to the plain overload; keep both reading the nested response from index 0.
Unbox_SaveReceiptResponse(out x.response, xs[0]);
}
    public static void Unbox_PurchaseSaveReceiptResponse(out PurchaseSaveReceiptResponse[] x, IDecoded o)
    {
        var xs = o.UnboxArray();
        x = new PurchaseSaveReceiptResponse[xs.Length];
        for (int i = 0; i < xs.Length; i++)
        {
            Unbox_PurchaseSaveReceiptResponse(out x[i], xs[i]);
        }
    }
    public static object Box(PurchaseSaveReceiptResponse x)
    {
// Wraps the nested response in a one-element array rather than returning it directly, which
// matches the xs[0] read in Unbox.
return new object[]{
Box_SaveReceiptResponse(x.response),
};
}
    public static object Box(PurchaseSaveReceiptResponse[] x)
    {
        return x.Select(y => Box_PurchaseSaveReceiptResponse(y)).ToArray();
    }
    public static object Box_PurchaseSaveReceiptResponse(PurchaseSaveReceiptResponse x)
    {
// Suffixed duplicate used by the array encoders; it must keep the same one-element shape.
return new object[]{
Box_SaveReceiptResponse(x.response),
};
}
    public static object Box_PurchaseSaveReceiptResponse(PurchaseSaveReceiptResponse[] x)
    {
        return x.Select(y => Box_PurchaseSaveReceiptResponse(y)).ToArray();
    }


    public static void Unbox(out PurchaseChargeVLPoint x, IDecoded o)
    {
// Same three-field layout as PurchaseSaveReceipt, with account UID, device kind and receipt string
// at indexes 0 to 2. It is decoded into a distinct type, so the two are separate at the type level
// even though their encoded forms look alike.
x = new PurchaseChargeVLPoint();
var xs = o.UnboxArray();
Unbox_ulong(out x.accountUID, xs[0]);
Unbox_e_PurchaseDeviceKind(out x.device, xs[1]);
Unbox_string(out x.receipt, xs[2]);
}
    public static void Unbox(out PurchaseChargeVLPoint[] x, IDecoded o)
    {
        var xs = o.UnboxArray();
        x = new PurchaseChargeVLPoint[xs.Length];
        for (int i = 0; i < xs.Length; i++)
        {
            // Elements are decoded in order through the suffixed method, so encoded index i
            // becomes x[i].
            Unbox_PurchaseChargeVLPoint(out x[i], xs[i]);
        }
    }
    public static void Unbox_PurchaseChargeVLPoint(out PurchaseChargeVLPoint x, IDecoded o)
    {
x = new PurchaseChargeVLPoint();
var xs = o.UnboxArray();
// Must stay in step with the plain overload above and with both Box methods for this record.
Unbox_ulong(out x.accountUID, xs[0]);
Unbox_e_PurchaseDeviceKind(out x.device, xs[1]);
Unbox_string(out x.receipt, xs[2]);
}
    public static void Unbox_PurchaseChargeVLPoint(out PurchaseChargeVLPoint[] x, IDecoded o)
    {
        var xs = o.UnboxArray();
        x = new PurchaseChargeVLPoint[xs.Length];
        for (int i = 0; i < xs.Length; i++)
        {
            Unbox_PurchaseChargeVLPoint(out x[i], xs[i]);
        }
    }
    public static object Box(PurchaseChargeVLPoint x)
    {
// Field order here is the contract with Unbox: account UID first, then device kind, then receipt.
return new object[]{
Box_ulong(x.accountUID),
Box_e_PurchaseDeviceKind(x.device),
Box_string(x.receipt),
};
}
    public static object Box(PurchaseChargeVLPoint[] x)
    {
        // An empty input gives an empty object[]; each element becomes its own three-element
        // array.
        return x.Select(y => Box_PurchaseChargeVLPoint(y)).ToArray();
    }
    public static object Box_PurchaseChargeVLPoint(PurchaseChargeVLPoint x)
    {
return new object[]{
Box_ulong(x.accountUID),
Box_e_PurchaseDeviceKind(x.device),
Box_string(x.receipt),
};
}
    public static object Box_PurchaseChargeVLPoint(PurchaseChargeVLPoint[] x)
    {
        return x.Select(y => Box_PurchaseChargeVLPoint(y)).ToArray();
    }


    public static void Unbox(out PurchaseChargeVLPointResponse x, IDecoded o)
    {
x = new PurchaseChargeVLPointResponse();
var xs = o.UnboxArray();
// Index 0 holds the nested ChargeVLPointResponse, which is decoded by its own helper; this record
// adds no other fields.
Unbox_ChargeVLPointResponse(out x.response, xs[0]);
}
    public static void Unbox(out PurchaseChargeVLPointResponse[] x, IDecoded o)
    {
        var xs = o.UnboxArray();
        x = new PurchaseChargeVLPointResponse[xs.Length];
        for (int i = 0; i < xs.Length; i++)
        {
            Unbox_PurchaseChargeVLPointResponse(out x[i], xs[i]);
        }
    }
    public static void Unbox_PurchaseChargeVLPointResponse(out PurchaseChargeVLPointResponse x, IDecoded o)
    {
x = new PurchaseChargeVLPointResponse();
var xs = o.UnboxArray();
// Duplicate of the plain overload with the same one-element read.
Unbox_ChargeVLPointResponse(out x.response, xs[0]);
}
    public static void Unbox_PurchaseChargeVLPointResponse(out PurchaseChargeVLPointResponse[] x, IDecoded o)
    {
        var xs = o.UnboxArray();
        x = new PurchaseChargeVLPointResponse[xs.Length];
        for (int i = 0; i < xs.Length; i++)
        {
            Unbox_PurchaseChargeVLPointResponse(out x[i], xs[i]);
        }
    }
    public static object Box(PurchaseChargeVLPointResponse x)
    {
// One-element array, matching the single xs[0] read in the Unbox methods.
return new object[]{
Box_ChargeVLPointResponse(x.response),
};
}
    public static object Box(PurchaseChargeVLPointResponse[] x)
    {
        return x.Select(y => Box_PurchaseChargeVLPointResponse(y)).ToArray();
    }
    public static object Box_PurchaseChargeVLPointResponse(PurchaseChargeVLPointResponse x)
    {
// Suffixed duplicate used by the array encoder below.
return new object[]{
Box_ChargeVLPointResponse(x.response),
};
}
    public static object Box_PurchaseChargeVLPointResponse(PurchaseChargeVLPointResponse[] x)
    {
        return x.Select(y => Box_PurchaseChargeVLPointResponse(y)).ToArray();
    }


    public static void Unbox(out PurchaseChargeVLPointResponseFailure x, IDecoded o)
    {
// The failure record carries only a result code at index 0, decoded through the enum helper for
// e_PurchaseCodeChargeResult.
x = new PurchaseChargeVLPointResponseFailure();
var xs = o.UnboxArray();
Unbox_e_PurchaseCodeChargeResult(out x.result, xs[0]);
}
    public static void Unbox(out PurchaseChargeVLPointResponseFailure[] x, IDecoded o)
    {
        var xs = o.UnboxArray();
        x = new PurchaseChargeVLPointResponseFailure[xs.Length];
        for (int i = 0; i < xs.Length; i++)
        {
            Unbox_PurchaseChargeVLPointResponseFailure(out x[i], xs[i]);
        }
    }
    public static void Unbox_PurchaseChargeVLPointResponseFailure(out PurchaseChargeVLPointResponseFailure x, IDecoded o)
    {
x = new PurchaseChargeVLPointResponseFailure();
var xs = o.UnboxArray();
// Same single-field read as the plain overload.
Unbox_e_PurchaseCodeChargeResult(out x.result, xs[0]);
}
    public static void Unbox_PurchaseChargeVLPointResponseFailure(out PurchaseChargeVLPointResponseFailure[] x, IDecoded o)
    {
        var xs = o.UnboxArray();
        x = new PurchaseChargeVLPointResponseFailure[xs.Length];
        for (int i = 0; i < xs.Length; i++)
        {
            Unbox_PurchaseChargeVLPointResponseFailure(out x[i], xs[i]);
        }
    }
    public static object Box(PurchaseChargeVLPointResponseFailure x)
    {
// The result code is the only element, so the encoded failure is a one-element array.
return new object[]{
Box_e_PurchaseCodeChargeResult(x.result),
};
}
    public static object Box(PurchaseChargeVLPointResponseFailure[] x)
    {
        return x.Select(y => Box_PurchaseChargeVLPointResponseFailure(y)).ToArray();
    }
    public static object Box_PurchaseChargeVLPointResponseFailure(PurchaseChargeVLPointResponseFailure x)
    {
return new object[]{
Box_e_PurchaseCodeChargeResult(x.result),
};
}
    public static object Box_PurchaseChargeVLPointResponseFailure(PurchaseChargeVLPointResponseFailure[] x)
    {
        // Maps each failure to its one-element encoding, keeping input order.
        return x.Select(y => Box_PurchaseChargeVLPointResponseFailure(y)).ToArray();
    }


    public static void Unbox(out PurchaseChargeVLPointForGooglePlay x, IDecoded o)
    {
// Differs from PurchaseChargeVLPoint only at index 2, which Unbox_ReceiptForGooglePlay decodes
// into the receipts field instead of a plain string.
x = new PurchaseChargeVLPointForGooglePlay();
var xs = o.UnboxArray();
Unbox_ulong(out x.accountUID, xs[0]);
Unbox_e_PurchaseDeviceKind(out x.device, xs[1]);
Unbox_ReceiptForGooglePlay(out x.receipts, xs[2]);
}
    public static void Unbox(out PurchaseChargeVLPointForGooglePlay[] x, IDecoded o)
    {
        var xs = o.UnboxArray();
        x = new PurchaseChargeVLPointForGooglePlay[xs.Length];
        for (int i = 0; i < xs.Length; i++)
        {
            Unbox_PurchaseChargeVLPointForGooglePlay(out x[i], xs[i]);
        }
    }
    public static void Unbox_PurchaseChargeVLPointForGooglePlay(out PurchaseChargeVLPointForGooglePlay x, IDecoded o)
    {
x = new PurchaseChargeVLPointForGooglePlay();
var xs = o.UnboxArray();
Unbox_ulong(out x.accountUID, xs[0]);
Unbox_e_PurchaseDeviceKind(out x.device, xs[1]);
// Must read the same three positions as the plain overload, with receipts last.
Unbox_ReceiptForGooglePlay(out x.receipts, xs[2]);
}
    public static void Unbox_PurchaseChargeVLPointForGooglePlay(out PurchaseChargeVLPointForGooglePlay[] x, IDecoded o)
    {
        var xs = o.UnboxArray();
        x = new PurchaseChargeVLPointForGooglePlay[xs.Length];
        for (int i = 0; i < xs.Length; i++)
        {
            Unbox_PurchaseChargeVLPointForGooglePlay(out x[i], xs[i]);
        }
    }
    public static object Box(PurchaseChargeVLPointForGooglePlay x)
    {
// The third element is built by Box_ReceiptForGooglePlay, so its shape is whatever that helper
// produces for the receipts value.
return new object[]{
Box_ulong(x.accountUID),
Box_e_PurchaseDeviceKind(x.device),
Box_ReceiptForGooglePlay(x.receipts),
};
}
    public static object Box(PurchaseChargeVLPointForGooglePlay[] x)
    {
        return x.Select(y => Box_PurchaseChargeVLPointForGooglePlay(y)).ToArray();
    }
    public static object Box_PurchaseChargeVLPointForGooglePlay(PurchaseChargeVLPointForGooglePlay x)
    {
return new object[]{
Box_ulong(x.accountUID),
Box_e_PurchaseDeviceKind(x.device),
Box_ReceiptForGooglePlay(x.receipts),
};
}
    public static object Box_PurchaseChargeVLPointForGooglePlay(PurchaseChargeVLPointForGooglePlay[] x)
    {
        // Element-by-element mapping through the suffixed single-value encoder.
        return x.Select(y => Box_PurchaseChargeVLPointForGooglePlay(y)).ToArray();
    }


    public static void Unbox(out PurchaseChargeVLPointForGooglePlayResponse x, IDecoded o)
    {
x = new PurchaseChargeVLPointForGooglePlayResponse();
var xs = o.UnboxArray();
// Index 0 carries a ChargeVLPointForGooglePlayResponse, which its own helper decodes.
Unbox_ChargeVLPointForGooglePlayResponse(out x.response, xs[0]);
}
    public static void Unbox(out PurchaseChargeVLPointForGooglePlayResponse[] x, IDecoded o)
    {
        var xs = o.UnboxArray();
        x = new PurchaseChargeVLPointForGooglePlayResponse[xs.Length];
        for (int i = 0; i < xs.Length; i++)
        {
            Unbox_PurchaseChargeVLPointForGooglePlayResponse(out x[i], xs[i]);
        }
    }
    public static void Unbox_PurchaseChargeVLPointForGooglePlayResponse(out PurchaseChargeVLPointForGooglePlayResponse x, IDecoded o)
    {
x = new PurchaseChargeVLPointForGooglePlayResponse();
var xs = o.UnboxArray();
Unbox_ChargeVLPointForGooglePlayResponse(out x.response, xs[0]);
}
    public static void Unbox_PurchaseChargeVLPointForGooglePlayResponse(out PurchaseChargeVLPointForGooglePlayResponse[] x, IDecoded o)
    {
        var xs = o.UnboxArray();
        x = new PurchaseChargeVLPointForGooglePlayResponse[xs.Length];
        for (int i = 0; i < xs.Length; i++)
        {
            Unbox_PurchaseChargeVLPointForGooglePlayResponse(out x[i], xs[i]);
        }
    }
    public static object Box(PurchaseChargeVLPointForGooglePlayResponse x)
    {
// One-element array matching the single read in Unbox.
return new object[]{
Box_ChargeVLPointForGooglePlayResponse(x.response),
};
}
    public static object Box(PurchaseChargeVLPointForGooglePlayResponse[] x)
    {
        return x.Select(y => Box_PurchaseChargeVLPointForGooglePlayResponse(y)).ToArray();
    }
    public static object Box_PurchaseChargeVLPointForGooglePlayResponse(PurchaseChargeVLPointForGooglePlayResponse x)
    {
return new object[]{
Box_ChargeVLPointForGooglePlayResponse(x.response),
};
}
    public static object Box_PurchaseChargeVLPointForGooglePlayResponse(PurchaseChargeVLPointForGooglePlayResponse[] x)
    {
        return x.Select(y => Box_PurchaseChargeVLPointForGooglePlayResponse(y)).ToArray();
    }


    public static void Unbox(out PurchaseChargeVLPointForGooglePlayResponseFailure x, IDecoded o)
    {
x = new PurchaseChargeVLPointForGooglePlayResponseFailure();
var xs = o.UnboxArray();
// Uses the same one-element layout and result enum as PurchaseChargeVLPointResponseFailure.
Unbox_e_PurchaseCodeChargeResult(out x.result, xs[0]);
}
    public static void Unbox(out PurchaseChargeVLPointForGooglePlayResponseFailure[] x, IDecoded o)
    {
        var xs = o.UnboxArray();
        x = new PurchaseChargeVLPointForGooglePlayResponseFailure[xs.Length];
        for (int i = 0; i < xs.Length; i++)
        {
            Unbox_PurchaseChargeVLPointForGooglePlayResponseFailure(out x[i], xs[i]);
        }
    }
    public static void Unbox_PurchaseChargeVLPointForGooglePlayResponseFailure(out PurchaseChargeVLPointForGooglePlayResponseFailure x, IDecoded o)
    {
x = new PurchaseChargeVLPointForGooglePlayResponseFailure();
var xs = o.UnboxArray();
Unbox_e_PurchaseCodeChargeResult(out x.result, xs[0]);
}
    public static void Unbox_PurchaseChargeVLPointForGooglePlayResponseFailure(out PurchaseChargeVLPointForGooglePlayResponseFailure[] x, IDecoded o)
    {
        var xs = o.UnboxArray();
        x = new PurchaseChargeVLPointForGooglePlayResponseFailure[xs.Length];
        for (int i = 0; i < xs.Length; i++)
        {
            Unbox_PurchaseChargeVLPointForGooglePlayResponseFailure(out x[i], xs[i]);
        }
    }
    public static object Box(PurchaseChargeVLPointForGooglePlayResponseFailure x)
    {
// Encoded as a one-element array holding the boxed result code.
return new object[]{
Box_e_PurchaseCodeChargeResult(x.result),
};
}
    public static object Box(PurchaseChargeVLPointForGooglePlayResponseFailure[] x)
    {
        return x.Select(y => Box_PurchaseChargeVLPointForGooglePlayResponseFailure(y)).ToArray();
    }
    public static object Box_PurchaseChargeVLPointForGooglePlayResponseFailure(PurchaseChargeVLPointForGooglePlayResponseFailure x)
    {
return new object[]{
Box_e_PurchaseCodeChargeResult(x.result),
};
}
    public static object Box_PurchaseChargeVLPointForGooglePlayResponseFailure(PurchaseChargeVLPointForGooglePlayResponseFailure[] x)
    {
        return x.Select(y => Box_PurchaseChargeVLPointForGooglePlayResponseFailure(y)).ToArray();
    }


    // PuClNewtypes.

    public static void Unbox(out PuClVLPoint x, IDecoded o)
    {
// Wrapper types are not encoded as arrays. The decoded value itself is read as an int and passed
// to the PuClVLPoint constructor, so a PuClVLPoint and a bare int share the same encoded form.
int v;
Unbox_int(out v, o);
x = new PuClVLPoint(v);
    }
    public static void Unbox(out PuClVLPoint[] x, IDecoded o)
    {
        var xs = o.UnboxArray();
        x = new PuClVLPoint[xs.Length];
        for (int i = 0; i < xs.Length; i++)
        {
            // Only arrays of wrappers use UnboxArray; each element is a bare int.
            Unbox_PuClVLPoint(out x[i], xs[i]);
        }
    }
    public static void Unbox_PuClVLPoint(out PuClVLPoint x, IDecoded o)
    {
int v;
Unbox_int(out v, o);
x = new PuClVLPoint(v);
    }
    public static void Unbox_PuClVLPoint(out PuClVLPoint[] x, IDecoded o)
    {
        var xs = o.UnboxArray();
        x = new PuClVLPoint[xs.Length];
        for (int i = 0; i < xs.Length; i++)
        {
            Unbox_PuClVLPoint(out x[i], xs[i]);
        }
    }
    /// <summary>
    /// Unwraps to Value and lets overload resolution pick the Box overload for the wrapped int,
    /// mirroring Unbox, which reads a bare int with no surrounding array.
    /// </summary>
    public static object Box(PuClVLPoint x) => Box(x.Value);
    /// <summary>
    /// Each element becomes its bare boxed value. For example, points with values 3 and 5 encode as
    /// a two-element object[] holding the boxed 3 and 5.
    /// </summary>
    public static object Box(PuClVLPoint[] x)
    {
        return x.Select(y => Box_PuClVLPoint(y)).ToArray();
    }
    public static object Box_PuClVLPoint(PuClVLPoint x) => Box(x.Value);
    public static object Box_PuClVLPoint(PuClVLPoint[] x)
    {
        return x.Select(y => Box_PuClVLPoint(y)).ToArray();
    }


    public static void Unbox(out PuClVLPrice x, IDecoded o)
    {
// Read as an unsigned int, so the encoded value must decode through Unbox_uint rather than the
// Unbox_int used for PuClVLPoint.
uint v;
Unbox_uint(out v, o);
x = new PuClVLPrice(v);
    }
    public static void Unbox(out PuClVLPrice[] x, IDecoded o)
    {
        var xs = o.UnboxArray();
        x = new PuClVLPrice[xs.Length];
        for (int i = 0; i < xs.Length; i++)
        {
            Unbox_PuClVLPrice(out x[i], xs[i]);
        }
    }
    public static void Unbox_PuClVLPrice(out PuClVLPrice x, IDecoded o)
    {
uint v;
Unbox_uint(out v, o);
x = new PuClVLPrice(v);
    }
    public static void Unbox_PuClVLPrice(out PuClVLPrice[] x, IDecoded o)
    {
        var xs = o.UnboxArray();
        x = new PuClVLPrice[xs.Length];
        for (int i = 0; i < xs.Length; i++)
        {
            Unbox_PuClVLPrice(out x[i], xs[i]);
        }
    }
    /// <summary>
    /// Unwraps to the uint Value, so the encoded price is indistinguishable from a bare uint.
    /// </summary>
    public static object Box(PuClVLPrice x) => Box(x.Value);
    public static object Box(PuClVLPrice[] x)
    {
        return x.Select(y => Box_PuClVLPrice(y)).ToArray();
    }
    public static object Box_PuClVLPrice(PuClVLPrice x) => Box(x.Value);
    /// <summary>
    /// Maps each price to its bare boxed uint.
    /// </summary>
    public static object Box_PuClVLPrice(PuClVLPrice[] x)
    {
        return x.Select(y => Box_PuClVLPrice(y)).ToArray();
    }


    public static void Unbox(out PuClProductSurrogateKey x, IDecoded o)
    {
// Uses the same uint encoding as PuClVLPrice; only the wrapper type tells the two apart after
// decoding.
uint v;
Unbox_uint(out v, o);
x = new PuClProductSurrogateKey(v);
    }
    public static void Unbox(out PuClProductSurrogateKey[] x, IDecoded o)
    {
        var xs = o.UnboxArray();
        x = new PuClProductSurrogateKey[xs.Length];
        for (int i = 0; i < xs.Length; i++)
        {
            Unbox_PuClProductSurrogateKey(out x[i], xs[i]);
        }
    }
    public static void Unbox_PuClProductSurrogateKey(out PuClProductSurrogateKey x, IDecoded o)
    {
uint v;
Unbox_uint(out v, o);
x = new PuClProductSurrogateKey(v);
    }
    public static void Unbox_PuClProductSurrogateKey(out PuClProductSurrogateKey[] x, IDecoded o)
    {
        var xs = o.UnboxArray();
        x = new PuClProductSurrogateKey[xs.Length];
        for (int i = 0; i < xs.Length; i++)
        {
            Unbox_PuClProductSurrogateKey(out x[i], xs[i]);
        }
    }
    /// <summary>
    /// Encodes just the wrapped uint, matching the bare read in Unbox.
    /// </summary>
    public static object Box(PuClProductSurrogateKey x) => Box(x.Value);
    public static object Box(PuClProductSurrogateKey[] x)
    {
        return x.Select(y => Box_PuClProductSurrogateKey(y)).ToArray();
    }
    public static object Box_PuClProductSurrogateKey(PuClProductSurrogateKey x) => Box(x.Value);
    public static object Box_PuClProductSurrogateKey(PuClProductSurrogateKey[] x)
    {
        return x.Select(y => Box_PuClProductSurrogateKey(y)).ToArray();
    }


    public static void Unbox(out PuClProductId x, IDecoded o)
    {
// String-backed wrapper: the string from Unbox_string goes straight into the PuClProductId
// constructor, with no check made here before construction.
string v;
Unbox_string(out v, o);
x = new PuClProductId(v);
    }
    public static void Unbox(out PuClProductId[] x, IDecoded o)
    {
        var xs = o.UnboxArray();
        x = new PuClProductId[xs.Length];
        for (int i = 0; i < xs.Length; i++)
        {
            Unbox_PuClProductId(out x[i], xs[i]);
        }
    }
    public static void Unbox_PuClProductId(out PuClProductId x, IDecoded o)
    {
string v;
Unbox_string(out v, o);
x = new PuClProductId(v);
    }
    public static void Unbox_PuClProductId(out PuClProductId[] x, IDecoded o)
    {
        var xs = o.UnboxArray();
        x = new PuClProductId[xs.Length];
        for (int i = 0; i < xs.Length; i++)
        {
            Unbox_PuClProductId(out x[i], xs[i]);
        }
    }
    /// <summary>
    /// Unwraps to the string Value and boxes it through the string overload.
    /// </summary>
    public static object Box(PuClProductId x) => Box(x.Value);
    public static object Box(PuClProductId[] x)
    {
        return x.Select(y => Box_PuClProductId(y)).ToArray();
    }
    public static object Box_PuClProductId(PuClProductId x) => Box(x.Value);
    public static object Box_PuClProductId(PuClProductId[] x)
    {
        return x.Select(y => Box_PuClProductId(y)).ToArray();
    }


    public static void Unbox(out PuClOrderId x, IDecoded o)
    {
// Decodes the same way as PuClProductId, as a bare string wrapped by the constructor.
string v;
Unbox_string(out v, o);
x = new PuClOrderId(v);
    }
    public static void Unbox(out PuClOrderId[] x, IDecoded o)
    {
        var xs = o.UnboxArray();
        x = new PuClOrderId[xs.Length];
        for (int i = 0; i < xs.Length; i++)
        {
            Unbox_PuClOrderId(out x[i], xs[i]);
        }
    }
    /// <summary>
    /// Suffixed duplicate of Unbox(out PuClOrderId) with the same bare-string read.
    /// </summary>
    public static void Unbox_PuClOrderId(out PuClOrderId x, IDecoded o)
    {
string v;
Unbox_string(out v, o);
x = new PuClOrderId(v);
    }
}
}
