using System.Linq;
using System.Text;

namespace SolteRex {
public static partial class Boxers {


 // IGmsv_RequestStaminaNotify

 /// <summary>
/// <para> IGmsv_RequestStaminaNotify... C# </para>
/// </summary>
public static void Unbox_GmsvRequestStaminaNotify(out GmsvRequestStaminaNotify /*  */ x, IDecoded o)
{
    // This message carries no fields, so decoding only yields a fresh instance. Nothing is copied
    // from the input.
    x = new GmsvRequestStaminaNotify(); // IGmsv_RequestStaminaNotify...
    // The unboxed array is never indexed, so any element count is accepted here, zero included.
    // The call still unwraps the input as an array.
    var oo = o.UnboxArray();
}

/// <summary>
/// <para> IGmsv_RequestStaminaNotify[]... C# </para>
/// </summary>
public static void Unbox_GmsvRequestStaminaNotify(out GmsvRequestStaminaNotify[] /*  */ x, IDecoded o)
{
    // Each element of the outer array is one whole message. The result length follows the input,
    // and an empty input gives a zero-length array rather than null.
    var xs = o.UnboxArray(); // IGmsv_RequestStaminaNotify[]...
    // An out parameter is written through the caller's reference. If a later element throws, the
    // caller's variable already holds this partly filled array.
    x = new GmsvRequestStaminaNotify[xs.Length];
    for(int i=0; i<xs.Length; ++i)
    {
        // Passing x[i] as out lets each decoded message go straight into its slot, with no
        // temporary.
        Unbox_GmsvRequestStaminaNotify(out x[i], xs[i]);
    }
}

/// <summary>
/// <para> IGmsv_RequestStaminaNotify... x Encoder </para>
/// </summary>
public static object Box(GmsvRequestStaminaNotify /*  */ x)
{
    // An empty message boxes to a zero-length object array, never null. Inside an enclosing array
    // it still takes up one position.
    return new object[]{ // IGmsv_RequestStaminaNotify...
    };
}

/// <summary>
/// <para> IGmsv_RequestStaminaNotify[]... x Encoder </para>
/// </summary>
public static object Box(GmsvRequestStaminaNotify[] x) {
    // Each element goes through Box_GmsvRequestStaminaNotify, not through Box. A change made only
    // to Box(GmsvRequestStaminaNotify) will not reach arrays. ToArray runs the projection at once,
    // so the result reflects x as it is at call time. A null x throws ArgumentNullException from
    // Select.
    return x.Select(y => Box_GmsvRequestStaminaNotify(y)).ToArray();
}

/// <summary>
/// <para> IGmsv_RequestStaminaNotify... I IGmsvRequestStaminaNotify x Encoder </para>
/// </summary>
public static object Box_GmsvRequestStaminaNotify(GmsvRequestStaminaNotify /*  */ x)
{
    // This must keep producing the same shape as Box(GmsvRequestStaminaNotify). Both overloads
    // feed the same decoder.
    return new object[]{ // IGmsv_RequestStaminaNotify...
    };
}

/// <summary>
/// <para> IGmsv_RequestStaminaNotify[]... I IGmsvRequestStaminaNotify x Encoder </para>
/// </summary>
public static object Box_GmsvRequestStaminaNotify(GmsvRequestStaminaNotify[] x) {
    // Same as Box(GmsvRequestStaminaNotify[]). Arrays take their element shape from this named
    // single-item overload.
    return x.Select(y => Box_GmsvRequestStaminaNotify(y)).ToArray();
}



 // IGmsv_StaminaNotify

 /// <summary>
/// <para> IGmsv_StaminaNotify... C# </para>
/// </summary>
public static void Unbox(out GmsvStaminaNotify /*  */ x, IDecoded o)
{
    // The wire form is a four-element array read purely by position: uid, stamina, capacity, last
    // update time. No names or tags travel with the values.
    x = new GmsvStaminaNotify(); // IGmsv_StaminaNotify...
    // Indices 0 to 3 are read, so an input shorter than four elements fails on the first missing
    // index. Extra trailing elements are ignored.
    var oo = o.UnboxArray();
    Unbox_CharacterUID(out x.m_uid, oo[0]); // GmsvStaminaNotify.m_uid... <- CharacterUID...
    // Stamina and capacity are both uint and differ only by position. Swapping index 1 and 2 here
    // or in the boxers still compiles and silently exchanges the two values.
    Unbox_uint(out x.m_stamina, oo[1]); // GmsvStaminaNotify.m_stamina... <- uint...
    Unbox_uint(out x.m_staminaCapacity, oo[2]); // GmsvStaminaNotify.m_staminaCapacity... <- uint...
    // The time sits last at index 3. Any new field must be appended after it on both sides, or
    // older positions shift.
    Unbox_ServerTime(out x.m_lastUpdateStaminaTime, oo[3]); // GmsvStaminaNotify.m_lastUpdateStaminaTime... <- ServerTime...
}

/// <summary>
/// <para> IGmsv_StaminaNotify[]... C# </para>
/// </summary>
public static void Unbox(out GmsvStaminaNotify[] /*  */ x, IDecoded o)
{
    // Arrays decode each element through Unbox_GmsvStaminaNotify, not through this type's Unbox.
    // Edits made only to Unbox(out GmsvStaminaNotify) do not reach arrays.
    var xs = o.UnboxArray(); // IGmsv_StaminaNotify[]...
    x = new GmsvStaminaNotify[xs.Length];
    for(int i=0; i<xs.Length; ++i)
    {
        Unbox_GmsvStaminaNotify(out x[i], xs[i]);
    }
}
/// <summary>
/// <para> IGmsv_StaminaNotify... C# </para>
/// </summary>
public static void Unbox_GmsvStaminaNotify(out GmsvStaminaNotify /*  */ x, IDecoded o)
{
    // This duplicates Unbox(out GmsvStaminaNotify) field for field. Both decode the same wire
    // shape and must change together.
    x = new GmsvStaminaNotify(); // IGmsv_StaminaNotify...
    var oo = o.UnboxArray();
    Unbox_CharacterUID(out x.m_uid, oo[0]); // GmsvStaminaNotify.m_uid... <- CharacterUID...
    Unbox_uint(out x.m_stamina, oo[1]); // GmsvStaminaNotify.m_stamina... <- uint...
    Unbox_uint(out x.m_staminaCapacity, oo[2]); // GmsvStaminaNotify.m_staminaCapacity... <- uint...
    Unbox_ServerTime(out x.m_lastUpdateStaminaTime, oo[3]); // GmsvStaminaNotify.m_lastUpdateStaminaTime... <- ServerTime...
}

/// <summary>
/// <para> IGmsv_StaminaNotify[] C# </para>
/// </summary>
public static void Unbox_GmsvStaminaNotify(out GmsvStaminaNotify[] /*  */ x, IDecoded o)
{
    var xs = o.UnboxArray(); // IGmsv_StaminaNotify[]...
    x = new GmsvStaminaNotify[xs.Length];
    for(int i=0; i<xs.Length; ++i)
    {
        Unbox_GmsvStaminaNotify(out x[i], xs[i]);
    }
}

/// <summary>
/// <para> IGmsv_StaminaNotify... x Encoder </para>
/// </summary>
public static object Box(GmsvStaminaNotify /*  */ x)
{
    // Element order must mirror the indices read by the decoders. For example, uid, stamina 40,
    // capacity 100 and a time box to a four-element array with 40 at position 1 and 100 at
    // position 2.
    return new object[]{ // IGmsv_StaminaNotify...
        Box_CharacterUID(x.m_uid), // GmsvStaminaNotify.m_uid... -> CharacterUID...
        Box_uint(x.m_stamina), // GmsvStaminaNotify.m_stamina... -> uint...
        Box_uint(x.m_staminaCapacity), // GmsvStaminaNotify.m_staminaCapacity... -> uint...
        Box_ServerTime(x.m_lastUpdateStaminaTime), // GmsvStaminaNotify.m_lastUpdateStaminaTime... -> ServerTime...
    };
}

/// <summary>
/// <para> IGmsv_StaminaNotify[]... x Encoder </para>
/// </summary>
public static object Box(GmsvStaminaNotify[] x) {
    // Elements are boxed through Box_GmsvStaminaNotify. The array form depends on that overload
    // staying identical to this type's Box.
    return x.Select(y => Box_GmsvStaminaNotify(y)).ToArray();
}

/// <summary>
/// <para> IGmsv_StaminaNotify... I IGmsvStaminaNotify x Encoder </para>
/// </summary>
public static object Box_GmsvStaminaNotify(GmsvStaminaNotify /*  */ x)
{
    // This must stay identical to Box(GmsvStaminaNotify). Either one's output must decode through
    // Unbox_GmsvStaminaNotify.
    return new object[]{ // IGmsv_StaminaNotify...
        Box_CharacterUID(x.m_uid), // GmsvStaminaNotify.m_uid... -> CharacterUID...
        Box_uint(x.m_stamina), // GmsvStaminaNotify.m_stamina... -> uint...
        Box_uint(x.m_staminaCapacity), // GmsvStaminaNotify.m_staminaCapacity... -> uint...
        Box_ServerTime(x.m_lastUpdateStaminaTime), // GmsvStaminaNotify.m_lastUpdateStaminaTime... -> ServerTime...
    };
}

/// <summary>
/// <para> IGmsv_StaminaNotify[]... I IGmsvStaminaNotify x Encoder </para>
/// </summary>
public static object Box_GmsvStaminaNotify(GmsvStaminaNotify[] x) {
    return x.Select(y => Box_GmsvStaminaNotify(y)).ToArray();
}



 // IGmsv_StaminaPaymentInformation

 /// <summary>
/// <para> IGmsv_StaminaPaymentInformation... C# </para>
/// </summary>
public static void Unbox(out GmsvStaminaPaymentInformation /*  */ x, IDecoded o)
{
    // The wire form is a three-element array: required stamina at index 0, current point at index
    // 1, required point at index 2.
    x = new GmsvStaminaPaymentInformation(); // IGmsv_StaminaPaymentInformation...
    var oo = o.UnboxArray();
    Unbox_uint(out x.m_RequireStamina, oo[0]); // GmsvStaminaPaymentInformation.m_RequireStamina... <- uint...
    // Current and required point share the VLPoint type. Only their indices 1 and 2 tell them
    // apart, so a reorder is not caught by the compiler.
    Unbox_VLPoint(out x.m_PointNow, oo[1]); // GmsvStaminaPaymentInformation.m_PointNow... <- VLPoint...
    Unbox_VLPoint(out x.m_RequirePoint, oo[2]); // GmsvStaminaPaymentInformation.m_RequirePoint... <- VLPoint...
}

/// <summary>
/// <para> IGmsv_StaminaPaymentInformation[]... C# </para>
/// </summary>
public static void Unbox(out GmsvStaminaPaymentInformation[] /*  */ x, IDecoded o)
{
    var xs = o.UnboxArray(); // IGmsv_StaminaPaymentInformation[]...
    x = new GmsvStaminaPaymentInformation[xs.Length];
    for(int i=0; i<xs.Length; ++i)
    {
        Unbox_GmsvStaminaPaymentInformation(out x[i], xs[i]);
    }
}
/// <summary>
/// <para> IGmsv_StaminaPaymentInformation... C# </para>
/// </summary>
public static void Unbox_GmsvStaminaPaymentInformation(out GmsvStaminaPaymentInformation /*  */ x, IDecoded o)
{
    // This duplicates Unbox(out GmsvStaminaPaymentInformation). Both must read the same three
    // indices.
    x = new GmsvStaminaPaymentInformation(); // IGmsv_StaminaPaymentInformation...
    var oo = o.UnboxArray();
    Unbox_uint(out x.m_RequireStamina, oo[0]); // GmsvStaminaPaymentInformation.m_RequireStamina... <- uint...
    Unbox_VLPoint(out x.m_PointNow, oo[1]); // GmsvStaminaPaymentInformation.m_PointNow... <- VLPoint...
    Unbox_VLPoint(out x.m_RequirePoint, oo[2]); // GmsvStaminaPaymentInformation.m_RequirePoint... <- VLPoint...
}

/// <summary>
/// <para> IGmsv_StaminaPaymentInformation[] C# </para>
/// </summary>
public static void Unbox_GmsvStaminaPaymentInformation(out GmsvStaminaPaymentInformation[] /*  */ x, IDecoded o)
{
    var xs = o.UnboxArray(); // IGmsv_StaminaPaymentInformation[]...
    x = new GmsvStaminaPaymentInformation[xs.Length];
    for(int i=0; i<xs.Length; ++i)
    {
        Unbox_GmsvStaminaPaymentInformation(out x[i], xs[i]);
    }
}

/// <summary>
/// <para> IGmsv_StaminaPaymentInformation... x Encoder </para>
/// </summary>
public static object Box(GmsvStaminaPaymentInformation /*  */ x)
{
    // The order here defines indices 0 to 2 for both decoders. Keeping m_PointNow before
    // m_RequirePoint is what keeps the two points from trading places.
    return new object[]{ // IGmsv_StaminaPaymentInformation...
        Box_uint(x.m_RequireStamina), // GmsvStaminaPaymentInformation.m_RequireStamina... -> uint...
        Box_VLPoint(x.m_PointNow), // GmsvStaminaPaymentInformation.m_PointNow... -> VLPoint...
        Box_VLPoint(x.m_RequirePoint), // GmsvStaminaPaymentInformation.m_RequirePoint... -> VLPoint...
    };
}

/// <summary>
/// <para> IGmsv_StaminaPaymentInformation[]... x Encoder </para>
/// </summary>
public static object Box(GmsvStaminaPaymentInformation[] x) {
    return x.Select(y => Box_GmsvStaminaPaymentInformation(y)).ToArray();
}

/// <summary>
/// <para> IGmsv_StaminaPaymentInformation... I IGmsvStaminaPaymentInformation x Encoder </para>
/// </summary>
public static object Box_GmsvStaminaPaymentInformation(GmsvStaminaPaymentInformation /*  */ x)
{
    // This must match Box(GmsvStaminaPaymentInformation) element for element, because arrays are
    // boxed through this overload.
    return new object[]{ // IGmsv_StaminaPaymentInformation...
        Box_uint(x.m_RequireStamina), // GmsvStaminaPaymentInformation.m_RequireStamina... -> uint...
        Box_VLPoint(x.m_PointNow), // GmsvStaminaPaymentInformation.m_PointNow... -> VLPoint...
        Box_VLPoint(x.m_RequirePoint), // GmsvStaminaPaymentInformation.m_RequirePoint... -> VLPoint...
    };
}

/// <summary>
/// <para> IGmsv_StaminaPaymentInformation[]... I IGmsvStaminaPaymentInformation x Encoder </para>
/// </summary>
public static object Box_GmsvStaminaPaymentInformation(GmsvStaminaPaymentInformation[] x) {
    return x.Select(y => Box_GmsvStaminaPaymentInformation(y)).ToArray();
}



 // IGmsv_StaminaPaymentRequest

 /// <summary>
/// <para> IGmsv_StaminaPaymentRequest... C# </para>
/// </summary>
public static void Unbox(out GmsvStaminaPaymentRequest /*  */ x, IDecoded o)
{
    // The request has no fields. Decoding builds an empty instance and reads no elements.
    x = new GmsvStaminaPaymentRequest(); // IGmsv_StaminaPaymentRequest...
    // The unboxed array is unused, so its length does not matter here.
    var oo = o.UnboxArray();
}

/// <summary>
/// <para> IGmsv_StaminaPaymentRequest[]... C# </para>
/// </summary>
public static void Unbox(out GmsvStaminaPaymentRequest[] /*  */ x, IDecoded o)
{
    var xs = o.UnboxArray(); // IGmsv_StaminaPaymentRequest[]...
    x = new GmsvStaminaPaymentRequest[xs.Length];
    for(int i=0; i<xs.Length; ++i)
    {
        Unbox_GmsvStaminaPaymentRequest(out x[i], xs[i]);
    }
}
/// <summary>
/// <para> IGmsv_StaminaPaymentRequest... C# </para>
/// </summary>
public static void Unbox_GmsvStaminaPaymentRequest(out GmsvStaminaPaymentRequest /*  */ x, IDecoded o)
{
    x = new GmsvStaminaPaymentRequest(); // IGmsv_StaminaPaymentRequest...
    var oo = o.UnboxArray();
}

/// <summary>
/// <para> IGmsv_StaminaPaymentRequest[] C# </para>
/// </summary>
public static void Unbox_GmsvStaminaPaymentRequest(out GmsvStaminaPaymentRequest[] /*  */ x, IDecoded o)
{
    var xs = o.UnboxArray(); // IGmsv_StaminaPaymentRequest[]...
    x = new GmsvStaminaPaymentRequest[xs.Length];
    for(int i=0; i<xs.Length; ++i)
    {
        Unbox_GmsvStaminaPaymentRequest(out x[i], xs[i]);
    }
}

/// <summary>
/// <para> IGmsv_StaminaPaymentRequest... x Encoder </para>
/// </summary>
public static object Box(GmsvStaminaPaymentRequest /*  */ x)
{
    // The request boxes to a zero-length array, so its presence alone is the whole message.
    return new object[]{ // IGmsv_StaminaPaymentRequest...
    };
}

/// <summary>
/// <para> IGmsv_StaminaPaymentRequest[]... x Encoder </para>
/// </summary>
public static object Box(GmsvStaminaPaymentRequest[] x) {
    return x.Select(y => Box_GmsvStaminaPaymentRequest(y)).ToArray();
}

/// <summary>
/// <para> IGmsv_StaminaPaymentRequest... I IGmsvStaminaPaymentRequest x Encoder </para>
/// </summary>
public static object Box_GmsvStaminaPaymentRequest(GmsvStaminaPaymentRequest /*  */ x)
{
    return new object[]{ // IGmsv_StaminaPaymentRequest...
    };
}

/// <summary>
/// <para> IGmsv_StaminaPaymentRequest[]... I IGmsvStaminaPaymentRequest x Encoder </para>
/// </summary>
public static object Box_GmsvStaminaPaymentRequest(GmsvStaminaPaymentRequest[] x) {
    return x.Select(y => Box_GmsvStaminaPaymentRequest(y)).ToArray();
}



 // IGmsv_StaminaPaymentRequestReply

 /// <summary>
/// <para> IGmsv_StaminaPaymentRequestReply... C# </para>
/// </summary>
public static void Unbox(out GmsvStaminaPaymentRequestReply /*  */ x, IDecoded o)
{
    // The reply has one field, but it is still wrapped in a one-element array, not sent as a bare
    // value. The decoder reads index 0.
    x = new GmsvStaminaPaymentRequestReply(); // IGmsv_StaminaPaymentRequestReply...
    var oo = o.UnboxArray();
    Unbox_StaminaPaymentResult(out x.m_Result, oo[0]); // GmsvStaminaPaymentRequestReply.m_Result... <- StaminaPaymentResult...
}

/// <summary>
/// <para> IGmsv_StaminaPaymentRequestReply[]... C# </para>
/// </summary>
public static void Unbox(out GmsvStaminaPaymentRequestReply[] /*  */ x, IDecoded o)
{
    var xs = o.UnboxArray(); // IGmsv_StaminaPaymentRequestReply[]...
    x = new GmsvStaminaPaymentRequestReply[xs.Length];
    for(int i=0; i<xs.Length; ++i)
    {
        Unbox_GmsvStaminaPaymentRequestReply(out x[i], xs[i]);
    }
}
/// <summary>
/// <para> IGmsv_StaminaPaymentRequestReply... C# </para>
/// </summary>
public static void Unbox_GmsvStaminaPaymentRequestReply(out GmsvStaminaPaymentRequestReply /*  */ x, IDecoded o)
{
    x = new GmsvStaminaPaymentRequestReply(); // IGmsv_StaminaPaymentRequestReply...
    var oo = o.UnboxArray();
    Unbox_StaminaPaymentResult(out x.m_Result, oo[0]); // GmsvStaminaPaymentRequestReply.m_Result... <- StaminaPaymentResult...
}

/// <summary>
/// <para> IGmsv_StaminaPaymentRequestReply[] C# </para>
/// </summary>
public static void Unbox_GmsvStaminaPaymentRequestReply(out GmsvStaminaPaymentRequestReply[] /*  */ x, IDecoded o)
{
    var xs = o.UnboxArray(); // IGmsv_StaminaPaymentRequestReply[]...
    x = new GmsvStaminaPaymentRequestReply[xs.Length];
    for(int i=0; i<xs.Length; ++i)
    {
        Unbox_GmsvStaminaPaymentRequestReply(out x[i], xs[i]);
    }
}

/// <summary>
/// <para> IGmsv_StaminaPaymentRequestReply... x Encoder </para>
/// </summary>
public static object Box(GmsvStaminaPaymentRequestReply /*  */ x)
{
    // For example, a reply boxes to an array of length 1 holding only the boxed result.
    return new object[]{ // IGmsv_StaminaPaymentRequestReply...
        Box_StaminaPaymentResult(x.m_Result), // GmsvStaminaPaymentRequestReply.m_Result... -> StaminaPaymentResult...
    };
}

/// <summary>
/// <para> IGmsv_StaminaPaymentRequestReply[]... x Encoder </para>
/// </summary>
public static object Box(GmsvStaminaPaymentRequestReply[] x) {
    return x.Select(y => Box_GmsvStaminaPaymentRequestReply(y)).ToArray();
}

/// <summary>
/// <para> IGmsv_StaminaPaymentRequestReply... I IGmsvStaminaPaymentRequestReply x Encoder </para>
/// </summary>
public static object Box_GmsvStaminaPaymentRequestReply(GmsvStaminaPaymentRequestReply /*  */ x)
{
    return new object[]{ // IGmsv_StaminaPaymentRequestReply...
        Box_StaminaPaymentResult(x.m_Result), // GmsvStaminaPaymentRequestReply.m_Result... -> StaminaPaymentResult...
    };
}

/// <summary>
/// <para> IGmsv_StaminaPaymentRequestReply[]... I IGmsvStaminaPaymentRequestReply x Encoder </para>
/// </summary>
public static object Box_GmsvStaminaPaymentRequestReply(GmsvStaminaPaymentRequestReply[] x) {
    return x.Select(y => Box_GmsvStaminaPaymentRequestReply(y)).ToArray();
}



 // IGmsv_RefreshStamina

 /// <summary>
/// <para> IGmsv_RefreshStamina... C# </para>
/// </summary>
public static void Unbox(out GmsvRefreshStamina /*  */ x, IDecoded o)
{
    // This refresh message has no fields. Decoding reads nothing from the input array.
    x = new GmsvRefreshStamina(); // IGmsv_RefreshStamina...
    var oo = o.UnboxArray();
}

/// <summary>
/// <para> IGmsv_RefreshStamina[]... C# </para>
/// </summary>
public static void Unbox(out GmsvRefreshStamina[] /*  */ x, IDecoded o)
{
    var xs = o.UnboxArray(); // IGmsv_RefreshStamina[]...
    x = new GmsvRefreshStamina[xs.Length];
    for(int i=0; i<xs.Length; ++i)
    {
        Unbox_GmsvRefreshStamina(out x[i], xs[i]);
    }
}
/// <summary>
/// <para> IGmsv_RefreshStamina... C# </para>
/// </summary>
public static void Unbox_GmsvRefreshStamina(out GmsvRefreshStamina /*  */ x, IDecoded o)
{
    x = new GmsvRefreshStamina(); // IGmsv_RefreshStamina...
    var oo = o.UnboxArray();
}

/// <summary>
/// <para> IGmsv_RefreshStamina[] C# </para>
/// </summary>
public static void Unbox_GmsvRefreshStamina(out GmsvRefreshStamina[] /*  */ x, IDecoded o)
{
    var xs = o.UnboxArray(); // IGmsv_RefreshStamina[]...
    x = new GmsvRefreshStamina[xs.Length];
    for(int i=0; i<xs.Length; ++i)
    {
        Unbox_GmsvRefreshStamina(out x[i], xs[i]);
    }
}

/// <summary>
/// <para> IGmsv_RefreshStamina... x Encoder </para>
/// </summary>
public static object Box(GmsvRefreshStamina /*  */ x)
{
    // A zero-length array, matching the decoder, which reads no indices.
    return new object[]{ // IGmsv_RefreshStamina...
    };
}

/// <summary>
/// <para> IGmsv_RefreshStamina[]... x Encoder </para>
/// </summary>
public static object Box(GmsvRefreshStamina[] x) {
    return x.Select(y => Box_GmsvRefreshStamina(y)).ToArray();
}

/// <summary>
/// <para> IGmsv_RefreshStamina... I IGmsvRefreshStamina x Encoder </para>
/// </summary>
public static object Box_GmsvRefreshStamina(GmsvRefreshStamina /*  */ x)
{
    return new object[]{ // IGmsv_RefreshStamina...
    };
}

/// <summary>
/// <para> IGmsv_RefreshStamina[]... I IGmsvRefreshStamina x Encoder </para>
/// </summary>
public static object Box_GmsvRefreshStamina(GmsvRefreshStamina[] x) {
    return x.Select(y => Box_GmsvRefreshStamina(y)).ToArray();
}



 // IGmsv_RaidPointPaymentRequest

 /// <summary>
/// <para> IGmsv_RaidPointPaymentRequest... C# </para>
/// </summary>
public static void Unbox(out GmsvRaidPointPaymentRequest /*  */ x, IDecoded o)
{
    // The raid point request carries no fields. Any element count in the input is accepted.
    x = new GmsvRaidPointPaymentRequest(); // IGmsv_RaidPointPaymentRequest...
    var oo = o.UnboxArray();
}

/// <summary>
/// <para> IGmsv_RaidPointPaymentRequest[]... C# </para>
/// </summary>
public static void Unbox(out GmsvRaidPointPaymentRequest[] /*  */ x, IDecoded o)
{
    var xs = o.UnboxArray(); // IGmsv_RaidPointPaymentRequest[]...
    x = new GmsvRaidPointPaymentRequest[xs.Length];
    for(int i=0; i<xs.Length; ++i)
    {
        Unbox_GmsvRaidPointPaymentRequest(out x[i], xs[i]);
    }
}
/// <summary>
/// <para> IGmsv_RaidPointPaymentRequest... C# </para>
/// </summary>
public static void Unbox_GmsvRaidPointPaymentRequest(out GmsvRaidPointPaymentRequest /*  */ x, IDecoded o)
{
    x = new GmsvRaidPointPaymentRequest(); // IGmsv_RaidPointPaymentRequest...
    var oo = o.UnboxArray();
}

/// <summary>
/// <para> IGmsv_RaidPointPaymentRequest[] C# </para>
/// </summary>
public static void Unbox_GmsvRaidPointPaymentRequest(out GmsvRaidPointPaymentRequest[] /*  */ x, IDecoded o)
{
    var xs = o.UnboxArray(); // IGmsv_RaidPointPaymentRequest[]...
    x = new GmsvRaidPointPaymentRequest[xs.Length];
    for(int i=0; i<xs.Length; ++i)
    {
        Unbox_GmsvRaidPointPaymentRequest(out x[i], xs[i]);
    }
}

/// <summary>
/// <para> IGmsv_RaidPointPaymentRequest... x Encoder </para>
/// </summary>
public static object Box(GmsvRaidPointPaymentRequest /*  */ x)
{
    // This boxes to a zero-length array so that it decodes back through the field-free decoder.
    return new object[]{ // IGmsv_RaidPointPaymentRequest...
    };
}

/// <summary>
/// <para> IGmsv_RaidPointPaymentRequest[]... x Encoder </para>
/// </summary>
public static object Box(GmsvRaidPointPaymentRequest[] x) {
    return x.Select(y => Box_GmsvRaidPointPaymentRequest(y)).ToArray();
}

/// <summary>
/// <para> IGmsv_RaidPointPaymentRequest... I IGmsvRaidPointPaymentRequest x Encoder </para>
/// </summary>
public static object Box_GmsvRaidPointPaymentRequest(GmsvRaidPointPaymentRequest /*  */ x)
{
    return new object[]{ // IGmsv_RaidPointPaymentRequest...
    };
}

/// <summary>
/// <para> IGmsv_RaidPointPaymentRequest[]... I IGmsvRaidPointPaymentRequest x Encoder </para>
/// </summary>
public static object Box_GmsvRaidPointPaymentRequest(GmsvRaidPointPaymentRequest[] x) {
    return x.Select(y => Box_GmsvRaidPointPaymentRequest(y)).ToArray();
}



 // IGmsv_RaidPointPaymentRequestReply

 /// <summary>
/// <para> IGmsv_RaidPointPaymentRequestReply... C# </para>
/// </summary>
public static void Unbox(out GmsvRaidPointPaymentRequestReply /*  */ x, IDecoded o)
{
    // The wire form is two elements: result at index 0, then the current point at index 1.
    x = new GmsvRaidPointPaymentRequestReply(); // IGmsv_RaidPointPaymentRequestReply...
    var oo = o.UnboxArray();
    Unbox_RaidPointPaymentResult(out x.result, oo[0]); // GmsvRaidPointPaymentRequestReply.result... <- RaidPointPaymentResult...
    // The current point is read from index 1, so an input holding only the result fails here.
    Unbox_VLPoint(out x.currentPoint, oo[1]); // GmsvRaidPointPaymentRequestReply.currentPoint... <- VLPoint...
}

/// <summary>
/// <para> IGmsv_RaidPointPaymentRequestReply[]... C# </para>
/// </summary>
public static void Unbox(out GmsvRaidPointPaymentRequestReply[] /*  */ x, IDecoded o)
{
    var xs = o.UnboxArray(); // IGmsv_RaidPointPaymentRequestReply[]...
    x = new GmsvRaidPointPaymentRequestReply[xs.Length];
    for(int i=0; i<xs.Length; ++i)
    {
        Unbox_GmsvRaidPointPaymentRequestReply(out x[i], xs[i]);
    }
}
/// <summary>
/// <para> IGmsv_RaidPointPaymentRequestReply... C# </para>
/// </summary>
public static void Unbox_GmsvRaidPointPaymentRequestReply(out GmsvRaidPointPaymentRequestReply /*  */ x, IDecoded o)
{
    x = new GmsvRaidPointPaymentRequestReply(); // IGmsv_RaidPointPaymentRequestReply...
    var oo = o.UnboxArray();
    Unbox_RaidPointPaymentResult(out x.result, oo[0]); // GmsvRaidPointPaymentRequestReply.result... <- RaidPointPaymentResult...
    Unbox_VLPoint(out x.currentPoint, oo[1]); // GmsvRaidPointPaymentRequestReply.currentPoint... <- VLPoint...
}

/// <summary>
/// <para> IGmsv_RaidPointPaymentRequestReply[] C# </para>
/// </summary>
public static void Unbox_GmsvRaidPointPaymentRequestReply(out GmsvRaidPointPaymentRequestReply[] /*  */ x, IDecoded o)
{
    var xs = o.UnboxArray(); // IGmsv_RaidPointPaymentRequestReply[]...
    x = new GmsvRaidPointPaymentRequestReply[xs.Length];
    for(int i=0; i<xs.Length; ++i)
    {
        Unbox_GmsvRaidPointPaymentRequestReply(out x[i], xs[i]);
    }
}

/// <summary>
/// <para> IGmsv_RaidPointPaymentRequestReply... x Encoder </para>
/// </summary>
public static object Box(GmsvRaidPointPaymentRequestReply /*  */ x)
{
    // The result must stay first and the point second to match the decoders' indices 0 and 1.
    return new object[]{ // IGmsv_RaidPointPaymentRequestReply...
        Box_RaidPointPaymentResult(x.result), // GmsvRaidPointPaymentRequestReply.result... -> RaidPointPaymentResult...
        Box_VLPoint(x.currentPoint), // GmsvRaidPointPaymentRequestReply.currentPoint... -> VLPoint...
    };
}

/// <summary>
/// <para> IGmsv_RaidPointPaymentRequestReply[]... x Encoder </para>
/// </summary>
public static object Box(GmsvRaidPointPaymentRequestReply[] x) {
    return x.Select(y => Box_GmsvRaidPointPaymentRequestReply(y)).ToArray();
}

/// <summary>
/// <para> IGmsv_RaidPointPaymentRequestReply... I IGmsvRaidPointPaymentRequestReply x Encoder </para>
/// </summary>
public static object Box_GmsvRaidPointPaymentRequestReply(GmsvRaidPointPaymentRequestReply /*  */ x)
{
    return new object[]{ // IGmsv_RaidPointPaymentRequestReply...
        Box_RaidPointPaymentResult(x.result), // GmsvRaidPointPaymentRequestReply.result... -> RaidPointPaymentResult...
        Box_VLPoint(x.currentPoint), // GmsvRaidPointPaymentRequestReply.currentPoint... -> VLPoint...
    };
}

/// <summary>
/// <para> IGmsv_RaidPointPaymentRequestReply[]... I IGmsvRaidPointPaymentRequestReply x Encoder </para>
/// </summary>
public static object Box_GmsvRaidPointPaymentRequestReply(GmsvRaidPointPaymentRequestReply[] x) {
    return x.Select(y => Box_GmsvRaidPointPaymentRequestReply(y)).ToArray();
}



 // IGmsv_RefreshRaidPoint

 /// <summary>
/// <para> IGmsv_RefreshRaidPoint... C# </para>
/// </summary>
public static void Unbox(out GmsvRefreshRaidPoint /*  */ x, IDecoded o)
{
    // This refresh request carries no fields. Nothing is read from the unboxed array.
    x = new GmsvRefreshRaidPoint(); // IGmsv_RefreshRaidPoint...
    var oo = o.UnboxArray();
}

/// <summary>
/// <para> IGmsv_RefreshRaidPoint[]... C# </para>
/// </summary>
public static void Unbox(out GmsvRefreshRaidPoint[] /*  */ x, IDecoded o)
{
    var xs = o.UnboxArray(); // IGmsv_RefreshRaidPoint[]...
    x = new GmsvRefreshRaidPoint[xs.Length];
    for(int i=0; i<xs.Length; ++i)
    {
        Unbox_GmsvRefreshRaidPoint(out x[i], xs[i]);
    }
}
/// <summary>
/// <para> IGmsv_RefreshRaidPoint... C# </para>
/// </summary>
public static void Unbox_GmsvRefreshRaidPoint(out GmsvRefreshRaidPoint /*  */ x, IDecoded o)
{
    x = new GmsvRefreshRaidPoint(); // IGmsv_RefreshRaidPoint...
    var oo = o.UnboxArray();
}

/// <summary>
/// <para> IGmsv_RefreshRaidPoint[] C# </para>
/// </summary>
public static void Unbox_GmsvRefreshRaidPoint(out GmsvRefreshRaidPoint[] /*  */ x, IDecoded o)
{
    var xs = o.UnboxArray(); // IGmsv_RefreshRaidPoint[]...
    x = new GmsvRefreshRaidPoint[xs.Length];
    for(int i=0; i<xs.Length; ++i)
    {
        Unbox_GmsvRefreshRaidPoint(out x[i], xs[i]);
    }
}

/// <summary>
/// <para> IGmsv_RefreshRaidPoint... x Encoder </para>
/// </summary>
public static object Box(GmsvRefreshRaidPoint /*  */ x)
{
    // The empty array keeps the message shape aligned with the field-free decoder.
    return new object[]{ // IGmsv_RefreshRaidPoint...
    };
}

/// <summary>
/// <para> IGmsv_RefreshRaidPoint[]... x Encoder </para>
/// </summary>
public static object Box(GmsvRefreshRaidPoint[] x) {
    return x.Select(y => Box_GmsvRefreshRaidPoint(y)).ToArray();
}

/// <summary>
/// <para> IGmsv_RefreshRaidPoint... I IGmsvRefreshRaidPoint x Encoder </para>
/// </summary>
public static object Box_GmsvRefreshRaidPoint(GmsvRefreshRaidPoint /*  */ x)
{
    return new object[]{ // IGmsv_RefreshRaidPoint...
    };
}

/// <summary>
/// <para> IGmsv_RefreshRaidPoint[]... I IGmsvRefreshRaidPoint x Encoder </para>
/// </summary>
public static object Box_GmsvRefreshRaidPoint(GmsvRefreshRaidPoint[] x) {
    return x.Select(y => Box_GmsvRefreshRaidPoint(y)).ToArray();
}



 // IGmsv_RefreshRaidPointReply

 /// <summary>
/// <para> IGmsv_RefreshRaidPointReply... C# </para>
/// </summary>
public static void Unbox(out GmsvRefreshRaidPointReply /*  */ x, IDecoded o)
{
    // The wire form is two elements: refresh result at index 0, potion count as uint at index 1.
    x = new GmsvRefreshRaidPointReply(); // IGmsv_RefreshRaidPointReply...
    var oo = o.UnboxArray();
    Unbox_RaidPointRefreshResult(out x.result, oo[0]); // GmsvRefreshRaidPointReply.result... <- RaidPointRefreshResult...
    // The count is unsigned, so the decoded value cannot be negative in this field.
    Unbox_uint(out x.currentRPPotionNum, oo[1]); // GmsvRefreshRaidPointReply.currentRPPotionNum... <- uint...
}

/// <summary>
/// <para> IGmsv_RefreshRaidPointReply[]... C# </para>
/// </summary>
public static void Unbox(out GmsvRefreshRaidPointReply[] /*  */ x, IDecoded o)
{
    var xs = o.UnboxArray(); // IGmsv_RefreshRaidPointReply[]...
    x = new GmsvRefreshRaidPointReply[xs.Length];
    for(int i=0; i<xs.Length; ++i)
    {
        Unbox_GmsvRefreshRaidPointReply(out x[i], xs[i]);
    }
}
/// <summary>
/// <para> IGmsv_RefreshRaidPointReply... C# </para>
/// </summary>
public static void Unbox_GmsvRefreshRaidPointReply(out GmsvRefreshRaidPointReply /*  */ x, IDecoded o)
{
    x = new GmsvRefreshRaidPointReply(); // IGmsv_RefreshRaidPointReply...
    var oo = o.UnboxArray();
    Unbox_RaidPointRefreshResult(out x.result, oo[0]); // GmsvRefreshRaidPointReply.result... <- RaidPointRefreshResult...
    Unbox_uint(out x.currentRPPotionNum, oo[1]); // GmsvRefreshRaidPointReply.currentRPPotionNum... <- uint...
}

/// <summary>
/// <para> IGmsv_RefreshRaidPointReply[] C# </para>
/// </summary>
public static void Unbox_GmsvRefreshRaidPointReply(out GmsvRefreshRaidPointReply[] /*  */ x, IDecoded o)
{
    var xs = o.UnboxArray(); // IGmsv_RefreshRaidPointReply[]...
    x = new GmsvRefreshRaidPointReply[xs.Length];
    for(int i=0; i<xs.Length; ++i)
    {
        Unbox_GmsvRefreshRaidPointReply(out x[i], xs[i]);
    }
}

/// <summary>
/// <para> IGmsv_RefreshRaidPointReply... x Encoder </para>
/// </summary>
public static object Box(GmsvRefreshRaidPointReply /*  */ x)
{
    // The order must match indices 0 and 1 in both decoders of this reply.
    return new object[]{ // IGmsv_RefreshRaidPointReply...
        Box_RaidPointRefreshResult(x.result), // GmsvRefreshRaidPointReply.result... -> RaidPointRefreshResult...
        Box_uint(x.currentRPPotionNum), // GmsvRefreshRaidPointReply.currentRPPotionNum... -> uint...
    };
}

/// <summary>
/// <para> IGmsv_RefreshRaidPointReply[]... x Encoder </para>
/// </summary>
public static object Box(GmsvRefreshRaidPointReply[] x) {
    return x.Select(y => Box_GmsvRefreshRaidPointReply(y)).ToArray();
}

/// <summary>
/// <para> IGmsv_RefreshRaidPointReply... I IGmsvRefreshRaidPointReply x Encoder </para>
/// </summary>
public static object Box_GmsvRefreshRaidPointReply(GmsvRefreshRaidPointReply /*  */ x)
{
    return new object[]{ // IGmsv_RefreshRaidPointReply...
        Box_RaidPointRefreshResult(x.result), // GmsvRefreshRaidPointReply.result... -> RaidPointRefreshResult...
        Box_uint(x.currentRPPotionNum), // GmsvRefreshRaidPointReply.currentRPPotionNum... -> uint...
    };
}

/// <summary>
/// <para> IGmsv_RefreshRaidPointReply[]... I IGmsvRefreshRaidPointReply x Encoder </para>
/// </summary>
public static object Box_GmsvRefreshRaidPointReply(GmsvRefreshRaidPointReply[] x) {
    return x.Select(y => Box_GmsvRefreshRaidPointReply(y)).ToArray();
}



 // t_AppearCommon

 /// <summary>
/// <para> t_AppearCommon... C# </para>
/// </summary>
public static void Unbox(out t_AppearCommon /*  */ x, IDecoded o)
{
    // The wire form is five positional elements: uid, angle, character type, x, y.
    x = new t_AppearCommon(); // t_AppearCommon...
    var oo = o.UnboxArray();
    Unbox_CharacterUID(out x.m_uid, oo[0]); // t_AppearCommon.m_uid... <- CharacterUID...
    // The angle travels as a short and the character type as an sbyte, so their boxed values stay
    // within the ranges of those types. For example, the angle lies in −32768 to 32767.
    Unbox_short(out x.m_angle, oo[1]); // t_AppearCommon.m_angle... <- short...
    Unbox_sbyte(out x.m_eCharType, oo[2]); // t_AppearCommon.m_eCharType... <- sbyte...
    // x and y are both float, at indices 3 and 4. Swapping them in either direction transposes the
    // position without any error.
    Unbox_float(out x.m_x, oo[3]); // t_AppearCommon.m_x... <- float...
    // Index 4 is the last one read. An input needs at least five elements, and any beyond that are
    // ignored.
    Unbox_float(out x.m_y, oo[4]); // t_AppearCommon.m_y... <- float...
}

/// <summary>
/// <para> t_AppearCommon[]... C# </para>
/// </summary>
public static void Unbox(out t_AppearCommon[] /*  */ x, IDecoded o)
{
    var xs = o.UnboxArray(); // t_AppearCommon[]...
    x = new t_AppearCommon[xs.Length];
    for(int i=0; i<xs.Length; ++i)
    {
        Unbox_t_AppearCommon(out x[i], xs[i]);
    }
}
/// <summary>
/// <para> t_AppearCommon... C# </para>
/// </summary>
public static void Unbox_t_AppearCommon(out t_AppearCommon /*  */ x, IDecoded o)
{
    // This duplicates Unbox(out t_AppearCommon). t_PlayerAppear decodes its common part through
    // this overload, so it is the one that matters there.
    x = new t_AppearCommon(); // t_AppearCommon...
    var oo = o.UnboxArray();
    Unbox_CharacterUID(out x.m_uid, oo[0]); // t_AppearCommon.m_uid... <- CharacterUID...
    Unbox_short(out x.m_angle, oo[1]); // t_AppearCommon.m_angle... <- short...
    Unbox_sbyte(out x.m_eCharType, oo[2]); // t_AppearCommon.m_eCharType... <- sbyte...
    Unbox_float(out x.m_x, oo[3]); // t_AppearCommon.m_x... <- float...
    Unbox_float(out x.m_y, oo[4]); // t_AppearCommon.m_y... <- float...
}

/// <summary>
/// <para> t_AppearCommon[] C# </para>
/// </summary>
public static void Unbox_t_AppearCommon(out t_AppearCommon[] /*  */ x, IDecoded o)
{
    var xs = o.UnboxArray(); // t_AppearCommon[]...
    x = new t_AppearCommon[xs.Length];
    for(int i=0; i<xs.Length; ++i)
    {
        Unbox_t_AppearCommon(out x[i], xs[i]);
    }
}

/// <summary>
/// <para> t_AppearCommon... x Encoder </para>
/// </summary>
public static object Box(t_AppearCommon /*  */ x)
{
    // The order must mirror indices 0 to 4 in the decoders. For example, x 12.5 and y 3.0 box to
    // positions 3 and 4 respectively.
    return new object[]{ // t_AppearCommon...
        Box_CharacterUID(x.m_uid), // t_AppearCommon.m_uid... -> CharacterUID...
        Box_short(x.m_angle), // t_AppearCommon.m_angle... -> short...
        Box_sbyte(x.m_eCharType), // t_AppearCommon.m_eCharType... -> sbyte...
        Box_float(x.m_x), // t_AppearCommon.m_x... -> float...
        Box_float(x.m_y), // t_AppearCommon.m_y... -> float...
    };
}

/// <summary>
/// <para> t_AppearCommon[]... x Encoder </para>
/// </summary>
public static object Box(t_AppearCommon[] x) {
    return x.Select(y => Box_t_AppearCommon(y)).ToArray();
}

/// <summary>
/// <para> t_AppearCommon... I t_AppearCommon x Encoder </para>
/// </summary>
public static object Box_t_AppearCommon(t_AppearCommon /*  */ x)
{
    // This must match Box(t_AppearCommon). t_PlayerAppear boxes its common part through this
    // overload, not through Box.
    return new object[]{ // t_AppearCommon...
        Box_CharacterUID(x.m_uid), // t_AppearCommon.m_uid... -> CharacterUID...
        Box_short(x.m_angle), // t_AppearCommon.m_angle... -> short...
        Box_sbyte(x.m_eCharType), // t_AppearCommon.m_eCharType... -> sbyte...
        Box_float(x.m_x), // t_AppearCommon.m_x... -> float...
        Box_float(x.m_y), // t_AppearCommon.m_y... -> float...
    };
}

/// <summary>
/// <para> t_AppearCommon[]... I t_AppearCommon x Encoder </para>
/// </summary>
public static object Box_t_AppearCommon(t_AppearCommon[] x) {
    return x.Select(y => Box_t_AppearCommon(y)).ToArray();
}



 // t_PlayerAppear

 /// <summary>
/// <para> t_PlayerAppear... C# </para>
/// </summary>
public static void Unbox(out t_PlayerAppear /*  */ x, IDecoded o)
{
    // The wire form is an eleven-element array, indices 0 to 10. Each element is itself the nested
    // array of its own type, not flattened into this one.
    x = new t_PlayerAppear(); // t_PlayerAppear...
    var oo = o.UnboxArray();
    // The common part is a nested five-element array inside element 0. For example, the uid of an
    // appearing player is found at input[0][0].
    Unbox_t_AppearCommon(out x.m_common, oo[0]); // t_PlayerAppear.m_common... <- t_AppearCommon...
    Unbox_GmsvBasicCharStatusChanged(out x.m_basicStatus, oo[1]); // t_PlayerAppear.m_basicStatus... <- GmsvBasicCharStatusChanged...
    Unbox_GmsvVolatileCharStatusChanged(out x.m_volatileStatus, oo[2]); // t_PlayerAppear.m_volatileStatus... <- GmsvVolatileCharStatusChanged...
    Unbox_GmsvPlayerStatusChanged(out x.m_playerStatus, oo[3]); // t_PlayerAppear.m_playerStatus... <- GmsvPlayerStatusChanged...
    Unbox_GmsvPlayerStyleChanged(out x.m_style, oo[4]); // t_PlayerAppear.m_style... <- GmsvPlayerStyleChanged...
    Unbox_GmsvPlayerMainEquipmentsChanged(out x.m_equipments, oo[5]); // t_PlayerAppear.m_equipments... <- GmsvPlayerMainEquipmentsChanged...
    // Each part is decoded by its own type's named unboxer. That unboxer's required element count
    // applies inside its slot.
    Unbox_t_PlayerShowingEquipment(out x.m_showingEquipments, oo[6]); // t_PlayerAppear.m_showingEquipments... <- t_PlayerShowingEquipment...
    Unbox_GmsvPlayerOnlineStateChanged(out x.m_onlineState, oo[7]); // t_PlayerAppear.m_onlineState... <- GmsvPlayerOnlineStateChanged...
    Unbox_GmsvSyncSubEquipments(out x.m_subEquipments, oo[8]); // t_PlayerAppear.m_subEquipments... <- GmsvSyncSubEquipments...
    Unbox_GmsvUnlockedSlotList(out x.m_unlockedSlotList, oo[9]); // t_PlayerAppear.m_unlockedSlotList... <- GmsvUnlockedSlotList...
    // Index 10 is the last slot, so the outer input must hold at least eleven elements. A new part
    // must be appended after this one on both sides.
    Unbox_GmsvSyncDressingData(out x.m_dressingData, oo[10]); // t_PlayerAppear.m_dressingData... <- GmsvSyncDressingData...
}

/// <summary>
/// <para> t_PlayerAppear[]... C# </para>
/// </summary>
public static void Unbox(out t_PlayerAppear[] /*  */ x, IDecoded o)
{
    // Each element of the outer array is one full eleven-element player entry.
    var xs = o.UnboxArray(); // t_PlayerAppear[]...
    x = new t_PlayerAppear[xs.Length];
    for(int i=0; i<xs.Length; ++i)
    {
        Unbox_t_PlayerAppear(out x[i], xs[i]);
    }
}
/// <summary>
/// <para> t_PlayerAppear... C# </para>
/// </summary>
public static void Unbox_t_PlayerAppear(out t_PlayerAppear /*  */ x, IDecoded o)
{
    // This duplicates Unbox(out t_PlayerAppear). Both must read the same eleven indices in the
    // same order, because arrays decode through this overload.
    x = new t_PlayerAppear(); // t_PlayerAppear...
    var oo = o.UnboxArray();
    Unbox_t_AppearCommon(out x.m_common, oo[0]); // t_PlayerAppear.m_common... <- t_AppearCommon...
    Unbox_GmsvBasicCharStatusChanged(out x.m_basicStatus, oo[1]); // t_PlayerAppear.m_basicStatus... <- GmsvBasicCharStatusChanged...
    Unbox_GmsvVolatileCharStatusChanged(out x.m_volatileStatus, oo[2]); // t_PlayerAppear.m_volatileStatus... <- GmsvVolatileCharStatusChanged...
    Unbox_GmsvPlayerStatusChanged(out x.m_playerStatus, oo[3]); // t_PlayerAppear.m_playerStatus... <- GmsvPlayerStatusChanged...
    Unbox_GmsvPlayerStyleChanged(out x.m_style, oo[4]); // t_PlayerAppear.m_style... <- GmsvPlayerStyleChanged...
    Unbox_GmsvPlayerMainEquipmentsChanged(out x.m_equipments, oo[5]); // t_PlayerAppear.m_equipments... <- GmsvPlayerMainEquipmentsChanged...
    Unbox_t_PlayerShowingEquipment(out x.m_showingEquipments, oo[6]); // t_PlayerAppear.m_showingEquipments... <- t_PlayerShowingEquipment...
    Unbox_GmsvPlayerOnlineStateChanged(out x.m_onlineState, oo[7]); // t_PlayerAppear.m_onlineState... <- GmsvPlayerOnlineStateChanged...
    Unbox_GmsvSyncSubEquipments(out x.m_subEquipments, oo[8]); // t_PlayerAppear.m_subEquipments... <- GmsvSyncSubEquipments...
    Unbox_GmsvUnlockedSlotList(out x.m_unlockedSlotList, oo[9]); // t_PlayerAppear.m_unlockedSlotList... <- GmsvUnlockedSlotList...
    Unbox_GmsvSyncDressingData(out x.m_dressingData, oo[10]); // t_PlayerAppear.m_dressingData... <- GmsvSyncDressingData...
}

/// <summary>
/// <para> t_PlayerAppear[] C# </para>
/// </summary>
public static void Unbox_t_PlayerAppear(out t_PlayerAppear[] /*  */ x, IDecoded o)
{
    var xs = o.UnboxArray(); // t_PlayerAppear[]...
    x = new t_PlayerAppear[xs.Length];
    for(int i=0; i<xs.Length; ++i)
    {
        Unbox_t_PlayerAppear(out x[i], xs[i]);
    }
}

/// <summary>
/// <para> t_PlayerAppear... x Encoder </para>
/// </summary>
public static object Box(t_PlayerAppear /*  */ x)
{
    // The order here defines indices 0 to 10 for both decoders. For example, the boxed dressing
    // data lands at position 10, and the boxed common part at position 0 as a nested five-element
    // array.
    return new object[]{ // t_PlayerAppear...
        Box_t_AppearCommon(x.m_common), // t_PlayerAppear.m_common... -> t_AppearCommon...
        Box_GmsvBasicCharStatusChanged(x.m_basicStatus), // t_PlayerAppear.m_basicStatus... -> GmsvBasicCharStatusChanged...
        Box_GmsvVolatileCharStatusChanged(x.m_volatileStatus), // t_PlayerAppear.m_volatileStatus... -> GmsvVolatileCharStatusChanged...
        Box_GmsvPlayerStatusChanged(x.m_playerStatus), // t_PlayerAppear.m_playerStatus... -> GmsvPlayerStatusChanged...
        Box_GmsvPlayerStyleChanged(x.m_style), // t_PlayerAppear.m_style... -> GmsvPlayerStyleChanged...
        Box_GmsvPlayerMainEquipmentsChanged(x.m_equipments), // t_PlayerAppear.m_equipments... -> GmsvPlayerMainEquipmentsChanged...
        Box_t_PlayerShowingEquipment(x.m_showingEquipments), // t_PlayerAppear.m_showingEquipments... -> t_PlayerShowingEquipment...
        Box_GmsvPlayerOnlineStateChanged(x.m_onlineState), // t_PlayerAppear.m_onlineState... -> GmsvPlayerOnlineStateChanged...
        Box_GmsvSyncSubEquipments(x.m_subEquipments), // t_PlayerAppear.m_subEquipments... -> GmsvSyncSubEquipments...
        Box_GmsvUnlockedSlotList(x.m_unlockedSlotList), // t_PlayerAppear.m_unlockedSlotList... -> GmsvUnlockedSlotList...
        Box_GmsvSyncDressingData(x.m_dressingData), // t_PlayerAppear.m_dressingData... -> GmsvSyncDressingData...
    };
}

} // class Boxers

} // namespace SolteRex
