/*
 * Converts raid-point messages to and from a positional form. Each Box overload turns a message
 * into an object array that holds its boxed fields in a fixed order. Each Unbox overload reads an
 * IDecoded value as an array and assigns fields by the same indices. The array overloads wrap the
 * single-message conversions element by element, keeping input order. Typed and nested fields are
 * passed to per-type helpers such as Box_RaidUID or Unbox_RaidPoint, so a message's layout is just
 * the order of those calls. A boxed message decodes back into the same fields only while each
 * type's Box order and Unbox indices stay in step.
 */
using System.Linq;

namespace SolteRex
{
    public static partial class Boxers
    {
    public static object Box_GmsvRaidIconStatusNotify(GmsvRaidIconStatusNotify[] x)
    {
    	// Runs each message through the single-message overload in order, so the result is an
    	// object array as long as x. An empty input gives an empty array.
    	return x.Select(y => Box_GmsvRaidIconStatusNotify(y)).ToArray();
    }
    /// <summary>
    /// This overload sets no fields, so the result is a freshly constructed GmsvRequestRaidPoint.
    /// Its encoded counterpart is the empty array produced by Box further down.
    /// </summary>
    public static void Unbox(out GmsvRequestRaidPoint x, IDecoded o)
    {
    	x = new GmsvRequestRaidPoint();
    	IDecoded[] __eqv_s = o.UnboxArray();
    }
    
    public static void Unbox(out GmsvRequestRaidPoint[] x, IDecoded o)
    {
    	// The encoded array's length sets the result size, so an encoded array with no elements
    	// yields an empty message array rather than null.
    	IDecoded[] __arr_s = o.UnboxArray();
    	x = new GmsvRequestRaidPoint[__arr_s.Length];
    	for (int __i = 0; __i < __arr_s.Length; __i++)
    	{
    		// Passing out x[__i] writes each decoded message straight into its array slot, filling
    		// index 0 up to Length-1 in the encoded order.
    		Unbox_GmsvRequestRaidPoint(out x[__i], __arr_s[__i]);
    	}
    }
    
    public static void Unbox_GmsvRequestRaidPoint(out GmsvRequestRaidPoint x, IDecoded o)
    {
    	// Gives the same result as Unbox(out GmsvRequestRaidPoint, IDecoded): a new instance with
    	// no fields read from the input.
    	x = new GmsvRequestRaidPoint();
    	IDecoded[] __eqv_s = o.UnboxArray();
    }
    
    public static void Unbox_GmsvRequestRaidPoint(out GmsvRequestRaidPoint[] x, IDecoded o)
    {
    	// Builds the same array as Unbox(out GmsvRequestRaidPoint[], IDecoded), sized to the
    	// encoded length and filled in order.
    	IDecoded[] __arr_s = o.UnboxArray();
    	x = new GmsvRequestRaidPoint[__arr_s.Length];
    	for (int __i = 0; __i < __arr_s.Length; __i++)
    	{
    		Unbox_GmsvRequestRaidPoint(out x[__i], __arr_s[__i]);
    	}
    }
    
    public static object Box(GmsvRequestRaidPoint x)
    {
    	// With no fields, the boxed form is an empty object array that carries no type marker of
    	// its own.
    	return new object[]{};
    }
    
    public static object Box(GmsvRequestRaidPoint[] x)
    {
    	// Boxes each element through Box_GmsvRequestRaidPoint. Two messages become an array
    	// holding two empty object arrays.
    	return x.Select(y => Box_GmsvRequestRaidPoint(y)).ToArray();
    }
    
    public static object Box_GmsvRequestRaidPoint(GmsvRequestRaidPoint x)
    {
    	// Same empty-array layout as Box(GmsvRequestRaidPoint).
    	return new object[]{};
    }
    
    public static object Box_GmsvRequestRaidPoint(GmsvRequestRaidPoint[] x)
    {
    	return x.Select(y => Box_GmsvRequestRaidPoint(y)).ToArray();
    }
    public static void Unbox(out GmsvRaidPointNotify x, IDecoded o)
    {
    	// The single field sits at index 0 and is itself a nested message, decoded recursively by
    	// Unbox_RaidPointNotification. If the encoded array has no elements, reading __eqv_s[0]
    	// throws IndexOutOfRangeException.
    	x = new GmsvRaidPointNotify();
    	IDecoded[] __eqv_s = o.UnboxArray();
    	Unbox_RaidPointNotification(out x.raidPointNotification, __eqv_s[0]);
    }
    
    public static void Unbox(out GmsvRaidPointNotify[] x, IDecoded o)
    {
    	// Sized from the encoded length. Each element is decoded as a whole GmsvRaidPointNotify,
    	// so each element is itself expected to be an array whose first entry is the nested
    	// notification.
    	IDecoded[] __arr_s = o.UnboxArray();
    	x = new GmsvRaidPointNotify[__arr_s.Length];
    	for (int __i = 0; __i < __arr_s.Length; __i++)
    	{
    		Unbox_GmsvRaidPointNotify(out x[__i], __arr_s[__i]);
    	}
    }
    
    public static void Unbox_GmsvRaidPointNotify(out GmsvRaidPointNotify x, IDecoded o)
    {
    	x = new GmsvRaidPointNotify();
    	IDecoded[] __eqv_s = o.UnboxArray();
    	// Same index-0 layout as Unbox(out GmsvRaidPointNotify, IDecoded). Any elements after the
    	// first are not read.
    	Unbox_RaidPointNotification(out x.raidPointNotification, __eqv_s[0]);
    }
    
    public static void Unbox_GmsvRaidPointNotify(out GmsvRaidPointNotify[] x, IDecoded o)
    {
    	IDecoded[] __arr_s = o.UnboxArray();
    	x = new GmsvRaidPointNotify[__arr_s.Length];
    	for (int __i = 0; __i < __arr_s.Length; __i++)
    	{
    		Unbox_GmsvRaidPointNotify(out x[__i], __arr_s[__i]);
    	}
    }
    
    public static object Box(GmsvRaidPointNotify x)
    {
    	// Wraps the boxed nested notification in a one-element array so Unbox finds it at index 0.
    	return new object[]{Box_RaidPointNotification(x.raidPointNotification)};
    }
    
    public static object Box(GmsvRaidPointNotify[] x)
    {
    	// One boxed array per message, in input order. An empty input gives an empty array.
    	return x.Select(y => Box_GmsvRaidPointNotify(y)).ToArray();
    }
    
    public static object Box_GmsvRaidPointNotify(GmsvRaidPointNotify x)
    {
    	// Identical layout to Box(GmsvRaidPointNotify): {
    	// Box_RaidPointNotification(x.raidPointNotification) }.
    	return new object[]{Box_RaidPointNotification(x.raidPointNotification)};
    }
    
    public static object Box_GmsvRaidPointNotify(GmsvRaidPointNotify[] x)
    {
    	return x.Select(y => Box_GmsvRaidPointNotify(y)).ToArray();
    }
    public static void Unbox(out GmsvStopRaidIconAnimation x, IDecoded o)
    {
    	// The raid id is read from index 0 by Unbox_RaidId. Elements after the first are not read,
    	// and an empty encoded array throws at __eqv_s[0].
    	x = new GmsvStopRaidIconAnimation();
    	IDecoded[] __eqv_s = o.UnboxArray();
    	Unbox_RaidId(out x.raidId, __eqv_s[0]);
    }
    
    public static void Unbox(out GmsvStopRaidIconAnimation[] x, IDecoded o)
    {
    	IDecoded[] __arr_s = o.UnboxArray();
    	x = new GmsvStopRaidIconAnimation[__arr_s.Length];
    	for (int __i = 0; __i < __arr_s.Length; __i++)
    	{
    		// Each element must itself decode as an array with the raid id first.
    		Unbox_GmsvStopRaidIconAnimation(out x[__i], __arr_s[__i]);
    	}
    }
    
    public static void Unbox_GmsvStopRaidIconAnimation(out GmsvStopRaidIconAnimation x, IDecoded o)
    {
    	x = new GmsvStopRaidIconAnimation();
    	IDecoded[] __eqv_s = o.UnboxArray();
    	// Same steps as Unbox(out GmsvStopRaidIconAnimation, IDecoded).
    	Unbox_RaidId(out x.raidId, __eqv_s[0]);
    }
    
    public static void Unbox_GmsvStopRaidIconAnimation(out GmsvStopRaidIconAnimation[] x, IDecoded o)
    {
    	IDecoded[] __arr_s = o.UnboxArray();
    	x = new GmsvStopRaidIconAnimation[__arr_s.Length];
    	for (int __i = 0; __i < __arr_s.Length; __i++)
    	{
    		Unbox_GmsvStopRaidIconAnimation(out x[__i], __arr_s[__i]);
    	}
    }
    
    public static object Box(GmsvStopRaidIconAnimation x)
    {
    	// A one-element array whose only entry is the boxed raid id, matching the index 0 that
    	// both unbox forms read.
    	return new object[]{Box_RaidId(x.raidId)};
    }
    
    public static object Box(GmsvStopRaidIconAnimation[] x)
    {
    	// Produces one single-entry array per message, so three messages become three one-element
    	// arrays.
    	return x.Select(y => Box_GmsvStopRaidIconAnimation(y)).ToArray();
    }
    
    public static object Box_GmsvStopRaidIconAnimation(GmsvStopRaidIconAnimation x)
    {
    	return new object[]{Box_RaidId(x.raidId)};
    }
    
    public static object Box_GmsvStopRaidIconAnimation(GmsvStopRaidIconAnimation[] x)
    {
    	return x.Select(y => Box_GmsvStopRaidIconAnimation(y)).ToArray();
    }
    public static void Unbox(out GmsvStopRaidIconAnimationReply x, IDecoded o)
    {
    	// existAllRewards is the only field and is decoded by Unbox_bool from index 0.
    	x = new GmsvStopRaidIconAnimationReply();
    	IDecoded[] __eqv_s = o.UnboxArray();
    	Unbox_bool(out x.existAllRewards, __eqv_s[0]);
    }
    
    public static void Unbox(out GmsvStopRaidIconAnimationReply[] x, IDecoded o)
    {
    	IDecoded[] __arr_s = o.UnboxArray();
    	x = new GmsvStopRaidIconAnimationReply[__arr_s.Length];
    	for (int __i = 0; __i < __arr_s.Length; __i++)
    	{
    		// Fills the reply array in encoded order, one element per encoded entry.
    		Unbox_GmsvStopRaidIconAnimationReply(out x[__i], __arr_s[__i]);
    	}
    }
    
    public static void Unbox_GmsvStopRaidIconAnimationReply(out GmsvStopRaidIconAnimationReply x, IDecoded o)
    {
    	x = new GmsvStopRaidIconAnimationReply();
    	IDecoded[] __eqv_s = o.UnboxArray();
    	// Same single-field layout as Unbox(out GmsvStopRaidIconAnimationReply, IDecoded).
    	Unbox_bool(out x.existAllRewards, __eqv_s[0]);
    }
    
    public static void Unbox_GmsvStopRaidIconAnimationReply(out GmsvStopRaidIconAnimationReply[] x, IDecoded o)
    {
    	IDecoded[] __arr_s = o.UnboxArray();
    	x = new GmsvStopRaidIconAnimationReply[__arr_s.Length];
    	for (int __i = 0; __i < __arr_s.Length; __i++)
    	{
    		Unbox_GmsvStopRaidIconAnimationReply(out x[__i], __arr_s[__i]);
    	}
    }
    
    public static object Box(GmsvStopRaidIconAnimationReply x)
    {
    	// The flag goes into slot 0 through Box_bool, the slot Unbox_bool reads back.
    	return new object[]{Box_bool(x.existAllRewards)};
    }
    
    public static object Box(GmsvStopRaidIconAnimationReply[] x)
    {
    	return x.Select(y => Box_GmsvStopRaidIconAnimationReply(y)).ToArray();
    }
    
    public static object Box_GmsvStopRaidIconAnimationReply(GmsvStopRaidIconAnimationReply x)
    {
    	// Identical to Box(GmsvStopRaidIconAnimationReply).
    	return new object[]{Box_bool(x.existAllRewards)};
    }
    
    public static object Box_GmsvStopRaidIconAnimationReply(GmsvStopRaidIconAnimationReply[] x)
    {
    	return x.Select(y => Box_GmsvStopRaidIconAnimationReply(y)).ToArray();
    }
    public static void Unbox(out GmsvRaidDamageReachedNotification x, IDecoded o)
    {
    	// The only field is a double total, read from index 0 with Unbox_double.
    	x = new GmsvRaidDamageReachedNotification();
    	IDecoded[] __eqv_s = o.UnboxArray();
    	Unbox_double(out x.reachedTotalDamage, __eqv_s[0]);
    }
    
    public static void Unbox(out GmsvRaidDamageReachedNotification[] x, IDecoded o)
    {
    	IDecoded[] __arr_s = o.UnboxArray();
    	x = new GmsvRaidDamageReachedNotification[__arr_s.Length];
    	for (int __i = 0; __i < __arr_s.Length; __i++)
    	{
    		// Decodes each encoded entry as a whole notification, so entry i becomes x[i] with its
    		// total taken from that entry's own index 0.
    		Unbox_GmsvRaidDamageReachedNotification(out x[__i], __arr_s[__i]);
    	}
    }
    
    public static void Unbox_GmsvRaidDamageReachedNotification(out GmsvRaidDamageReachedNotification x, IDecoded o)
    {
    	x = new GmsvRaidDamageReachedNotification();
    	IDecoded[] __eqv_s = o.UnboxArray();
    	// Same index-0 double layout as the overload-named Unbox for this type.
    	Unbox_double(out x.reachedTotalDamage, __eqv_s[0]);
    }
    
    public static void Unbox_GmsvRaidDamageReachedNotification(out GmsvRaidDamageReachedNotification[] x, IDecoded o)
    {
    	IDecoded[] __arr_s = o.UnboxArray();
    	x = new GmsvRaidDamageReachedNotification[__arr_s.Length];
    	for (int __i = 0; __i < __arr_s.Length; __i++)
    	{
    		Unbox_GmsvRaidDamageReachedNotification(out x[__i], __arr_s[__i]);
    	}
    }
    
    public static object Box(GmsvRaidDamageReachedNotification x)
    {
    	// Box_double places reachedTotalDamage in slot 0, the slot Unbox_double reads back.
    	return new object[]{Box_double(x.reachedTotalDamage)};
    }
    
    public static object Box(GmsvRaidDamageReachedNotification[] x)
    {
    	// Order is kept: the total of x[k] ends up inside element k of the result.
    	return x.Select(y => Box_GmsvRaidDamageReachedNotification(y)).ToArray();
    }
    
    public static object Box_GmsvRaidDamageReachedNotification(GmsvRaidDamageReachedNotification x)
    {
    	return new object[]{Box_double(x.reachedTotalDamage)};
    }
    
    public static object Box_GmsvRaidDamageReachedNotification(GmsvRaidDamageReachedNotification[] x)
    {
    	return x.Select(y => Box_GmsvRaidDamageReachedNotification(y)).ToArray();
    }
    public static void Unbox(out GmsvRaidObtainDamageRewardNotification x, IDecoded o)
    {
    	// This overload sets no fields, so the result is a new instance with default values.
    	x = new GmsvRaidObtainDamageRewardNotification();
    	IDecoded[] __eqv_s = o.UnboxArray();
    }
    
    public static void Unbox(out GmsvRaidObtainDamageRewardNotification[] x, IDecoded o)
    {
    	IDecoded[] __arr_s = o.UnboxArray();
    	x = new GmsvRaidObtainDamageRewardNotification[__arr_s.Length];
    	for (int __i = 0; __i < __arr_s.Length; __i++)
    	{
    		// An encoded array of n entries yields n default-constructed notifications.
    		Unbox_GmsvRaidObtainDamageRewardNotification(out x[__i], __arr_s[__i]);
    	}
    }
    
    public static void Unbox_GmsvRaidObtainDamageRewardNotification(out GmsvRaidObtainDamageRewardNotification x, IDecoded o)
    {
    	x = new GmsvRaidObtainDamageRewardNotification();
    	// Same result as Unbox(out GmsvRaidObtainDamageRewardNotification, IDecoded).
    	IDecoded[] __eqv_s = o.UnboxArray();
    }
    
    public static void Unbox_GmsvRaidObtainDamageRewardNotification(out GmsvRaidObtainDamageRewardNotification[] x, IDecoded o)
    {
    	IDecoded[] __arr_s = o.UnboxArray();
    	x = new GmsvRaidObtainDamageRewardNotification[__arr_s.Length];
    	for (int __i = 0; __i < __arr_s.Length; __i++)
    	{
    		Unbox_GmsvRaidObtainDamageRewardNotification(out x[__i], __arr_s[__i]);
    	}
    }
    
    public static object Box(GmsvRaidObtainDamageRewardNotification x)
    {
    	// Boxes to an empty object array, the same shape used for GmsvRequestRaidPoint.
    	return new object[]{};
    }
    
    public static object Box(GmsvRaidObtainDamageRewardNotification[] x)
    {
    	// Each notification becomes an empty array, so the result's length equals the input's.
    	return x.Select(y => Box_GmsvRaidObtainDamageRewardNotification(y)).ToArray();
    }
    
    public static object Box_GmsvRaidObtainDamageRewardNotification(GmsvRaidObtainDamageRewardNotification x)
    {
    	return new object[]{};
    }
    
    public static object Box_GmsvRaidObtainDamageRewardNotification(GmsvRaidObtainDamageRewardNotification[] x)
    {
    	return x.Select(y => Box_GmsvRaidObtainDamageRewardNotification(y)).ToArray();
    }
    public static void Unbox(out GmsvUseRaidKeyRequest x, IDecoded o)
    {
    	// keyId is decoded by Unbox_RaidKeyId from index 0. The same key helper appears again at
    	// index 1 of GmsvUseRaidKeyResult.
    	x = new GmsvUseRaidKeyRequest();
    	IDecoded[] __eqv_s = o.UnboxArray();
    	Unbox_RaidKeyId(out x.keyId, __eqv_s[0]);
    }
    
    public static void Unbox(out GmsvUseRaidKeyRequest[] x, IDecoded o)
    {
    	IDecoded[] __arr_s = o.UnboxArray();
    	x = new GmsvUseRaidKeyRequest[__arr_s.Length];
    	for (int __i = 0; __i < __arr_s.Length; __i++)
    	{
    		// The type-named overload fills each slot in encoded order.
    		Unbox_GmsvUseRaidKeyRequest(out x[__i], __arr_s[__i]);
    	}
    }
    
    public static void Unbox_GmsvUseRaidKeyRequest(out GmsvUseRaidKeyRequest x, IDecoded o)
    {
    	x = new GmsvUseRaidKeyRequest();
    	IDecoded[] __eqv_s = o.UnboxArray();
    	// Same single-field layout as Unbox(out GmsvUseRaidKeyRequest, IDecoded).
    	Unbox_RaidKeyId(out x.keyId, __eqv_s[0]);
    }
    
    public static void Unbox_GmsvUseRaidKeyRequest(out GmsvUseRaidKeyRequest[] x, IDecoded o)
    {
    	IDecoded[] __arr_s = o.UnboxArray();
    	x = new GmsvUseRaidKeyRequest[__arr_s.Length];
    	for (int __i = 0; __i < __arr_s.Length; __i++)
    	{
    		Unbox_GmsvUseRaidKeyRequest(out x[__i], __arr_s[__i]);
    	}
    }
    
    public static object Box(GmsvUseRaidKeyRequest x)
    {
    	// One-element array holding the boxed key id, mirroring the index Unbox reads.
    	return new object[]{Box_RaidKeyId(x.keyId)};
    }
    
    public static object Box(GmsvUseRaidKeyRequest[] x)
    {
    	// Maps every request in order, so x[k] boxes into element k.
    	return x.Select(y => Box_GmsvUseRaidKeyRequest(y)).ToArray();
    }
    
    public static object Box_GmsvUseRaidKeyRequest(GmsvUseRaidKeyRequest x)
    {
    	return new object[]{Box_RaidKeyId(x.keyId)};
    }
    
    public static object Box_GmsvUseRaidKeyRequest(GmsvUseRaidKeyRequest[] x)
    {
    	return x.Select(y => Box_GmsvUseRaidKeyRequest(y)).ToArray();
    }
    public static void Unbox(out GmsvUseRaidKeyResult x, IDecoded o)
    {
    	// The layout is [ret, keyId]: index 0 goes through Unbox_UseRaidKeyResult and index 1
    	// through Unbox_RaidKeyId. With only one encoded element, ret is assigned and then
    	// __eqv_s[1] throws IndexOutOfRangeException.
    	x = new GmsvUseRaidKeyResult();
    	IDecoded[] __eqv_s = o.UnboxArray();
    	Unbox_UseRaidKeyResult(out x.ret, __eqv_s[0]);
    	Unbox_RaidKeyId(out x.keyId, __eqv_s[1]);
    }
    
    public static void Unbox(out GmsvUseRaidKeyResult[] x, IDecoded o)
    {
    	IDecoded[] __arr_s = o.UnboxArray();
    	x = new GmsvUseRaidKeyResult[__arr_s.Length];
    	for (int __i = 0; __i < __arr_s.Length; __i++)
    	{
    		// Each encoded entry must be a two-element array in the [ret, keyId] order.
    		Unbox_GmsvUseRaidKeyResult(out x[__i], __arr_s[__i]);
    	}
    }
    
    public static void Unbox_GmsvUseRaidKeyResult(out GmsvUseRaidKeyResult x, IDecoded o)
    {
    	x = new GmsvUseRaidKeyResult();
    	IDecoded[] __eqv_s = o.UnboxArray();
    	// Same two-index layout as the overload-named Unbox for this type.
    	Unbox_UseRaidKeyResult(out x.ret, __eqv_s[0]);
    	Unbox_RaidKeyId(out x.keyId, __eqv_s[1]);
    }
    
    public static void Unbox_GmsvUseRaidKeyResult(out GmsvUseRaidKeyResult[] x, IDecoded o)
    {
    	IDecoded[] __arr_s = o.UnboxArray();
    	x = new GmsvUseRaidKeyResult[__arr_s.Length];
    	for (int __i = 0; __i < __arr_s.Length; __i++)
    	{
    		Unbox_GmsvUseRaidKeyResult(out x[__i], __arr_s[__i]);
    	}
    }
    
    public static object Box(GmsvUseRaidKeyResult x)
    {
    	// Builds the two entries in the order Unbox reads them. For a result r with key k the
    	// output is { Box_UseRaidKeyResult(r), Box_RaidKeyId(k) }; swapping them here without
    	// swapping the Unbox indices would send the key to the result decoder.
    	return new object[]{Box_UseRaidKeyResult(x.ret), Box_RaidKeyId(x.keyId)};
    }
    
    public static object Box(GmsvUseRaidKeyResult[] x)
    {
    	return x.Select(y => Box_GmsvUseRaidKeyResult(y)).ToArray();
    }
    
    public static object Box_GmsvUseRaidKeyResult(GmsvUseRaidKeyResult x)
    {
    	// Identical two-entry layout to Box(GmsvUseRaidKeyResult).
    	return new object[]{Box_UseRaidKeyResult(x.ret), Box_RaidKeyId(x.keyId)};
    }
    
    public static object Box_GmsvUseRaidKeyResult(GmsvUseRaidKeyResult[] x)
    {
    	return x.Select(y => Box_GmsvUseRaidKeyResult(y)).ToArray();
    }
    public static void Unbox(out GmsvCheckRaidPointToEntryRaidBattle x, IDecoded o)
    {
    	// Index 0 holds the raid UID and index 1 the raid points being used (usingRP). Each is
    	// decoded by its own typed helper.
    	x = new GmsvCheckRaidPointToEntryRaidBattle();
    	IDecoded[] __eqv_s = o.UnboxArray();
    	Unbox_RaidUID(out x.raidUID, __eqv_s[0]);
    	Unbox_RaidPoint(out x.usingRP, __eqv_s[1]);
    }
    
    public static void Unbox(out GmsvCheckRaidPointToEntryRaidBattle[] x, IDecoded o)
    {
    	IDecoded[] __arr_s = o.UnboxArray();
    	x = new GmsvCheckRaidPointToEntryRaidBattle[__arr_s.Length];
    	for (int __i = 0; __i < __arr_s.Length; __i++)
    	{
    		// One check message per encoded entry, each read as a [raidUID, usingRP] pair.
    		Unbox_GmsvCheckRaidPointToEntryRaidBattle(out x[__i], __arr_s[__i]);
    	}
    }
    
    public static void Unbox_GmsvCheckRaidPointToEntryRaidBattle(out GmsvCheckRaidPointToEntryRaidBattle x, IDecoded o)
    {
    	x = new GmsvCheckRaidPointToEntryRaidBattle();
    	IDecoded[] __eqv_s = o.UnboxArray();
    	// Same [raidUID, usingRP] layout as Unbox(out GmsvCheckRaidPointToEntryRaidBattle,
    	// IDecoded).
    	Unbox_RaidUID(out x.raidUID, __eqv_s[0]);
    	Unbox_RaidPoint(out x.usingRP, __eqv_s[1]);
    }
    
    public static void Unbox_GmsvCheckRaidPointToEntryRaidBattle(out GmsvCheckRaidPointToEntryRaidBattle[] x, IDecoded o)
    {
    	IDecoded[] __arr_s = o.UnboxArray();
    	x = new GmsvCheckRaidPointToEntryRaidBattle[__arr_s.Length];
    	for (int __i = 0; __i < __arr_s.Length; __i++)
    	{
    		Unbox_GmsvCheckRaidPointToEntryRaidBattle(out x[__i], __arr_s[__i]);
    	}
    }
    
    public static object Box(GmsvCheckRaidPointToEntryRaidBattle x)
    {
    	// Emits UID then points, matching indices 0 and 1 on the decoding side.
    	return new object[]{Box_RaidUID(x.raidUID), Box_RaidPoint(x.usingRP)};
    }
    
    public static object Box(GmsvCheckRaidPointToEntryRaidBattle[] x)
    {
    	return x.Select(y => Box_GmsvCheckRaidPointToEntryRaidBattle(y)).ToArray();
    }
    
    public static object Box_GmsvCheckRaidPointToEntryRaidBattle(GmsvCheckRaidPointToEntryRaidBattle x)
    {
    	return new object[]{Box_RaidUID(x.raidUID), Box_RaidPoint(x.usingRP)};
    }
    
    public static object Box_GmsvCheckRaidPointToEntryRaidBattle(GmsvCheckRaidPointToEntryRaidBattle[] x)
    {
    	return x.Select(y => Box_GmsvCheckRaidPointToEntryRaidBattle(y)).ToArray();
    }
    public static void Unbox(out GmsvConfirmationToPayForRaidPoint x, IDecoded o)
    {
    	// There are four positional fields: raidUID at 0, the raid point requirement at 1, the VL
    	// point requirement at 2 and the current VL points at 3. Slots 2 and 3 share the
    	// Unbox_VLPoint decoder, so only their position tells the requirement from the current
    	// amount.
    	x = new GmsvConfirmationToPayForRaidPoint();
    	IDecoded[] __eqv_s = o.UnboxArray();
    	Unbox_RaidUID(out x.raidUID, __eqv_s[0]);
    	Unbox_RaidPoint(out x.requirementPoint, __eqv_s[1]);
    	Unbox_VLPoint(out x.requirementVLPoint, __eqv_s[2]);
    	Unbox_VLPoint(out x.currentVLPoint, __eqv_s[3]);
    }
    
    public static void Unbox(out GmsvConfirmationToPayForRaidPoint[] x, IDecoded o)
    {
    	IDecoded[] __arr_s = o.UnboxArray();
    	x = new GmsvConfirmationToPayForRaidPoint[__arr_s.Length];
    	for (int __i = 0; __i < __arr_s.Length; __i++)
    	{
    		// Each encoded entry must hold all four fields; an entry with three elements throws
    		// when index 3 is read.
    		Unbox_GmsvConfirmationToPayForRaidPoint(out x[__i], __arr_s[__i]);
    	}
    }
    
    public static void Unbox_GmsvConfirmationToPayForRaidPoint(out GmsvConfirmationToPayForRaidPoint x, IDecoded o)
    {
    	x = new GmsvConfirmationToPayForRaidPoint();
    	IDecoded[] __eqv_s = o.UnboxArray();
    	// Same four-slot order as the overload-named Unbox for this type.
    	Unbox_RaidUID(out x.raidUID, __eqv_s[0]);
    	Unbox_RaidPoint(out x.requirementPoint, __eqv_s[1]);
    	Unbox_VLPoint(out x.requirementVLPoint, __eqv_s[2]);
    	Unbox_VLPoint(out x.currentVLPoint, __eqv_s[3]);
    }
    
    public static void Unbox_GmsvConfirmationToPayForRaidPoint(out GmsvConfirmationToPayForRaidPoint[] x, IDecoded o)
    {
    	IDecoded[] __arr_s = o.UnboxArray();
    	x = new GmsvConfirmationToPayForRaidPoint[__arr_s.Length];
    	for (int __i = 0; __i < __arr_s.Length; __i++)
    	{
    		Unbox_GmsvConfirmationToPayForRaidPoint(out x[__i], __arr_s[__i]);
    	}
    }
    
    public static object Box(GmsvConfirmationToPayForRaidPoint x)
    {
    	// Writes the four fields in the index order Unbox reads. Exchanging the two Box_VLPoint
    	// entries would still decode without error, but the requirement and current VL values
    	// would swap places.
    	return new object[]{Box_RaidUID(x.raidUID), Box_RaidPoint(x.requirementPoint), Box_VLPoint(x.requirementVLPoint), Box_VLPoint(x.currentVLPoint)};
    }
    
    public static object Box(GmsvConfirmationToPayForRaidPoint[] x)
    {
    	return x.Select(y => Box_GmsvConfirmationToPayForRaidPoint(y)).ToArray();
    }
    
    public static object Box_GmsvConfirmationToPayForRaidPoint(GmsvConfirmationToPayForRaidPoint x)
    {
    	// Identical four-entry layout to Box(GmsvConfirmationToPayForRaidPoint).
    	return new object[]{Box_RaidUID(x.raidUID), Box_RaidPoint(x.requirementPoint), Box_VLPoint(x.requirementVLPoint), Box_VLPoint(x.currentVLPoint)};
    }
    
    public static object Box_GmsvConfirmationToPayForRaidPoint(GmsvConfirmationToPayForRaidPoint[] x)
    {
    	return x.Select(y => Box_GmsvConfirmationToPayForRaidPoint(y)).ToArray();
    }
    public static void Unbox(out GmsvConfirmationToUseRPPotion x, IDecoded o)
    {
    	// The layout is raidUID at 0, the raid point requirement at 1 and potionNum at 2.
    	// potionNum is decoded as an unsigned integer through Unbox_uint.
    	x = new GmsvConfirmationToUseRPPotion();
    	IDecoded[] __eqv_s = o.UnboxArray();
    	Unbox_RaidUID(out x.raidUID, __eqv_s[0]);
    	Unbox_RaidPoint(out x.requirementPoint, __eqv_s[1]);
    	Unbox_uint(out x.potionNum, __eqv_s[2]);
    }
    
    public static void Unbox(out GmsvConfirmationToUseRPPotion[] x, IDecoded o)
    {
    	IDecoded[] __arr_s = o.UnboxArray();
    	x = new GmsvConfirmationToUseRPPotion[__arr_s.Length];
    	for (int __i = 0; __i < __arr_s.Length; __i++)
    	{
    		// Decodes each encoded entry as a three-slot [raidUID, requirementPoint, potionNum]
    		// array.
    		Unbox_GmsvConfirmationToUseRPPotion(out x[__i], __arr_s[__i]);
    	}
    }
    
    public static void Unbox_GmsvConfirmationToUseRPPotion(out GmsvConfirmationToUseRPPotion x, IDecoded o)
    {
    	x = new GmsvConfirmationToUseRPPotion();
    	IDecoded[] __eqv_s = o.UnboxArray();
    	// Same three-slot order as Unbox(out GmsvConfirmationToUseRPPotion, IDecoded).
    	Unbox_RaidUID(out x.raidUID, __eqv_s[0]);
    	Unbox_RaidPoint(out x.requirementPoint, __eqv_s[1]);
    	Unbox_uint(out x.potionNum, __eqv_s[2]);
    }
    
    public static void Unbox_GmsvConfirmationToUseRPPotion(out GmsvConfirmationToUseRPPotion[] x, IDecoded o)
    {
    	IDecoded[] __arr_s = o.UnboxArray();
    	x = new GmsvConfirmationToUseRPPotion[__arr_s.Length];
    	for (int __i = 0; __i < __arr_s.Length; __i++)
    	{
    		Unbox_GmsvConfirmationToUseRPPotion(out x[__i], __arr_s[__i]);
    	}
    }
    
    public static object Box(GmsvConfirmationToUseRPPotion x)
    {
    	// Boxes the UID, requirement and potion count in slots 0, 1 and 2, the order both unbox
    	// forms read.
    	return new object[]{Box_RaidUID(x.raidUID), Box_RaidPoint(x.requirementPoint), Box_uint(x.potionNum)};
    }
    
    public static object Box(GmsvConfirmationToUseRPPotion[] x)
    {
    	// One three-entry array per message, in input order.
    	return x.Select(y => Box_GmsvConfirmationToUseRPPotion(y)).ToArray();
    }
    
    public static object Box_GmsvConfirmationToUseRPPotion(GmsvConfirmationToUseRPPotion x)
    {
    	return new object[]{Box_RaidUID(x.raidUID), Box_RaidPoint(x.requirementPoint), Box_uint(x.potionNum)};
    }
    
    public static object Box_GmsvConfirmationToUseRPPotion(GmsvConfirmationToUseRPPotion[] x)
    {
    	return x.Select(y => Box_GmsvConfirmationToUseRPPotion(y)).ToArray();
    }
    public static void Unbox(out GmsvConfirmationToEntryRaidBattle x, IDecoded o)
    {
    	// There are three fields: raidUID at 0, then two RaidPoint values, the required amount at
    	// 1 and the current amount at 2. Both RaidPoint values use Unbox_RaidPoint, so only their
    	// index separates them.
    	x = new GmsvConfirmationToEntryRaidBattle();
    	IDecoded[] __eqv_s = o.UnboxArray();
    	Unbox_RaidUID(out x.raidUID, __eqv_s[0]);
    	Unbox_RaidPoint(out x.requirementRaidPoint, __eqv_s[1]);
    	Unbox_RaidPoint(out x.currentPoint, __eqv_s[2]);
    }
    
    public static void Unbox(out GmsvConfirmationToEntryRaidBattle[] x, IDecoded o)
    {
    	// Sized from the encoded length and filled by the type-named single-message overload, one
    	// encoded entry per slot.
    	IDecoded[] __arr_s = o.UnboxArray();
    	x = new GmsvConfirmationToEntryRaidBattle[__arr_s.Length];
    	for (int __i = 0; __i < __arr_s.Length; __i++)
    	{
    		Unbox_GmsvConfirmationToEntryRaidBattle(out x[__i], __arr_s[__i]);
    	}
    }
    }
}
