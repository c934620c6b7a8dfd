/*
 * Converts gacha records between their typed form and a positional form, where a record is an
 * object array holding one entry per field in a fixed order. The Box methods build that array by
 * boxing each field through its own Box_ helper. The Unbox methods read the same positions back
 * from an IDecoded via UnboxArray, so a field's index must match in both directions. Nested
 * records recurse: a gacha entry boxes its price lists, which box their prices. Most records have
 * an overloaded Box/Unbox and a type-named Box_/Unbox_ with identical bodies, plus array forms
 * that map element by element.
 */
using System.Linq;

namespace SolteRex
{
public static partial class Boxers {

/// <summary>
/// Decodes a list of prices. It allocates the result at the decoded list's length, then fills slot
/// i from entry i, so order is kept and an empty list yields a zero-length array.
/// </summary>
public static void Unbox_GachaPriceForClient(out GachaPriceForClient[] x, IDecoded o) {
    var _l = o.UnboxArray();
    x = new GachaPriceForClient[_l.Length];
    // The out argument writes straight into the freshly allocated slot, so no temporary or
    // copy-back is needed.
    for (var i = 0; i < _l.Length; ++i) Unbox_GachaPriceForClient(out x[i], _l[i]);
}

/// <summary>
/// Encodes one price as eight positional entries: id, start time, end time, amount, payment type,
/// discounted amount, remaining discount count and draw limit. Any decoder of this record must read
/// them at indices 0 to 7 in this order.
/// </summary>
public static object Box(GachaPriceForClient x) {
    return (object)new object[] {Box_GachaPriceId(x.id), Box_ServerTime(x.startsAt), Box_ServerTime(x.endsAt), Box_uint(x.amount), Box_GachaPaymentType(x.paymentType), Box_uint(x.afterDiscountAmount), Box_uint(x.remainingDiscountCount), Box_GachaDrawLimitData(x.drawLimit)};
}

/// <summary>
/// Boxes each price in order and returns an object array of the same length. x must not be null,
/// since Select throws on a null source, while an empty array gives an empty result.
/// </summary>
public static object Box(GachaPriceForClient[] x) {
    return (object)x.Select(y => Box_GachaPriceForClient(y)).ToArray();
}

/// <summary>
/// Same layout as Box(GachaPriceForClient). The nested and array encoders call this named form, so
/// a change to the field order must be made in both bodies.
/// </summary>
public static object Box_GachaPriceForClient(GachaPriceForClient x) {
    return (object)new object[] {Box_GachaPriceId(x.id), Box_ServerTime(x.startsAt), Box_ServerTime(x.endsAt), Box_uint(x.amount), Box_GachaPaymentType(x.paymentType), Box_uint(x.afterDiscountAmount), Box_uint(x.remainingDiscountCount), Box_GachaDrawLimitData(x.drawLimit)};
}

/// <summary>
/// Named array form, used when a price array is a field of another record, as in the price list
/// encoder.
/// </summary>
public static object Box_GachaPriceForClient(GachaPriceForClient[] x) {
    return (object)x.Select(y => Box_GachaPriceForClient(y)).ToArray();
}

/// <summary>
/// Reads a price list from three positions: price id at 0, count at 1 and the nested price array at
/// 2. Entries past index 2 are ignored.
/// </summary>
public static void Unbox(out GachaPriceListForClient x, IDecoded o) {
    x = new GachaPriceListForClient();
    var _l = o.UnboxArray();
    Unbox_GachaPriceId(out x.priceId, _l[0]);
    Unbox_uint(out x.count, _l[1]);
    // Reuses the price array decoder, so the price list's layout depends on the price record's
    // eight positions.
    Unbox_GachaPriceForClient(out x.prices, _l[2]);
}

/// <summary>
/// Each element goes through the named single decoder, so it shares that decoder's layout.
/// </summary>
public static void Unbox(out GachaPriceListForClient[] x, IDecoded o) {
    var _l = o.UnboxArray();
    x = new GachaPriceListForClient[_l.Length];
    for (var i = 0; i < _l.Length; ++i) Unbox_GachaPriceListForClient(out x[i], _l[i]);
}

/// <summary>
/// Duplicate of Unbox(out GachaPriceListForClient). Both bodies must keep the same indices, or
/// values decoded by one path would disagree with the other.
/// </summary>
public static void Unbox_GachaPriceListForClient(out GachaPriceListForClient x, IDecoded o) {
    x = new GachaPriceListForClient();
    var _l = o.UnboxArray();
    Unbox_GachaPriceId(out x.priceId, _l[0]);
    Unbox_uint(out x.count, _l[1]);
    Unbox_GachaPriceForClient(out x.prices, _l[2]);
}

/// <summary>
/// Used by the gacha entry decoder for its priceLists field. Empty input gives an empty array.
/// </summary>
public static void Unbox_GachaPriceListForClient(out GachaPriceListForClient[] x, IDecoded o) {
    var _l = o.UnboxArray();
    x = new GachaPriceListForClient[_l.Length];
    for (var i = 0; i < _l.Length; ++i) Unbox_GachaPriceListForClient(out x[i], _l[i]);
}

/// <summary>
/// Example: a price list with count 3 and two prices boxes to a three-entry array whose last entry
/// is a two-element array of eight-entry price arrays.
/// </summary>
public static object Box(GachaPriceListForClient x) {
    return (object)new object[] {Box_GachaPriceId(x.priceId), Box_uint(x.count), Box_GachaPriceForClient(x.prices)};
}

public static object Box(GachaPriceListForClient[] x) {
    return (object)x.Select(y => Box_GachaPriceListForClient(y)).ToArray();
}

/// <summary>
/// Named twin of Box(GachaPriceListForClient), called by the gacha entry encoder for its nested
/// lists.
/// </summary>
public static object Box_GachaPriceListForClient(GachaPriceListForClient x) {
    return (object)new object[] {Box_GachaPriceId(x.priceId), Box_uint(x.count), Box_GachaPriceForClient(x.prices)};
}

public static object Box_GachaPriceListForClient(GachaPriceListForClient[] x) {
    return (object)x.Select(y => Box_GachaPriceListForClient(y)).ToArray();
}

/// <summary>
/// Decodes a gacha entry: id at 0, window tab kind at 1, and a list of price lists at 2. One entry
/// therefore nests three levels of positional arrays down to the individual prices.
/// </summary>
public static void Unbox(out GachaForClient x, IDecoded o) {
    x = new GachaForClient();
    var _l = o.UnboxArray();
    Unbox_GachaId(out x.id, _l[0]);
    Unbox_GachaWindowTabKind(out x.gachaWindowTabKind, _l[1]);
    Unbox_GachaPriceListForClient(out x.priceLists, _l[2]);
}

public static void Unbox(out GachaForClient[] x, IDecoded o) {
    var _l = o.UnboxArray();
    x = new GachaForClient[_l.Length];
    for (var i = 0; i < _l.Length; ++i) Unbox_GachaForClient(out x[i], _l[i]);
}

/// <summary>
/// Same layout as Unbox(out GachaForClient). This named form is the one the gacha list response
/// decodes through.
/// </summary>
public static void Unbox_GachaForClient(out GachaForClient x, IDecoded o) {
    x = new GachaForClient();
    var _l = o.UnboxArray();
    Unbox_GachaId(out x.id, _l[0]);
    Unbox_GachaWindowTabKind(out x.gachaWindowTabKind, _l[1]);
    Unbox_GachaPriceListForClient(out x.priceLists, _l[2]);
}

public static void Unbox_GachaForClient(out GachaForClient[] x, IDecoded o) {
    var _l = o.UnboxArray();
    x = new GachaForClient[_l.Length];
    for (var i = 0; i < _l.Length; ++i) Unbox_GachaForClient(out x[i], _l[i]);
}

/// <summary>
/// Mirrors the decoders: id, tab kind, then the boxed price lists, in the order they are read.
/// </summary>
public static object Box(GachaForClient x) {
    return (object)new object[] {Box_GachaId(x.id), Box_GachaWindowTabKind(x.gachaWindowTabKind), Box_GachaPriceListForClient(x.priceLists)};
}

/// <summary>
/// Element-wise encoder whose result length equals x.Length.
/// </summary>
public static object Box(GachaForClient[] x) {
    return (object)x.Select(y => Box_GachaForClient(y)).ToArray();
}

public static object Box_GachaForClient(GachaForClient x) {
    return (object)new object[] {Box_GachaId(x.id), Box_GachaWindowTabKind(x.gachaWindowTabKind), Box_GachaPriceListForClient(x.priceLists)};
}

public static object Box_GachaForClient(GachaForClient[] x) {
    return (object)x.Select(y => Box_GachaForClient(y)).ToArray();
}

/// <summary>
/// Tutorial data is two positions: the class value at 0 and the commodity at 1.
/// </summary>
public static void Unbox(out GachaTutorialDataRaw x, IDecoded o) {
    x = new GachaTutorialDataRaw();
    var _l = o.UnboxArray();
    Unbox_e_Class(out x.cls, _l[0]);
    Unbox_t_Commodity(out x.commodity, _l[1]);
}

public static void Unbox(out GachaTutorialDataRaw[] x, IDecoded o) {
    var _l = o.UnboxArray();
    x = new GachaTutorialDataRaw[_l.Length];
    for (var i = 0; i < _l.Length; ++i) Unbox_GachaTutorialDataRaw(out x[i], _l[i]);
}

public static void Unbox_GachaTutorialDataRaw(out GachaTutorialDataRaw x, IDecoded o) {
    x = new GachaTutorialDataRaw();
    var _l = o.UnboxArray();
    Unbox_e_Class(out x.cls, _l[0]);
    Unbox_t_Commodity(out x.commodity, _l[1]);
}

public static void Unbox_GachaTutorialDataRaw(out GachaTutorialDataRaw[] x, IDecoded o) {
    var _l = o.UnboxArray();
    x = new GachaTutorialDataRaw[_l.Length];
    for (var i = 0; i < _l.Length; ++i) Unbox_GachaTutorialDataRaw(out x[i], _l[i]);
}

/// <summary>
/// Writes the class, then the commodity, matching indices 0 and 1 read by the tutorial decoders.
/// </summary>
public static object Box(GachaTutorialDataRaw x) {
    return (object)new object[] {Box_e_Class(x.cls), Box_t_Commodity(x.commodity)};
}

public static object Box(GachaTutorialDataRaw[] x) {
    return (object)x.Select(y => Box_GachaTutorialDataRaw(y)).ToArray();
}

public static object Box_GachaTutorialDataRaw(GachaTutorialDataRaw x) {
    return (object)new object[] {Box_e_Class(x.cls), Box_t_Commodity(x.commodity)};
}

public static object Box_GachaTutorialDataRaw(GachaTutorialDataRaw[] x) {
    return (object)x.Select(y => Box_GachaTutorialDataRaw(y)).ToArray();
}

/// <summary>
/// A table holds the gacha array at 0 and the tutorial array at 1. Each is decoded by its own
/// element-wise helper.
/// </summary>
public static void Unbox(out GachaTable x, IDecoded o) {
    x = new GachaTable();
    var _l = o.UnboxArray();
    Unbox_Gacha(out x.gachas, _l[0]);
    Unbox_GachaTutorialDataRaw(out x.gachaTutorials, _l[1]);
}

public static void Unbox(out GachaTable[] x, IDecoded o) {
    var _l = o.UnboxArray();
    x = new GachaTable[_l.Length];
    for (var i = 0; i < _l.Length; ++i) Unbox_GachaTable(out x[i], _l[i]);
}

public static void Unbox_GachaTable(out GachaTable x, IDecoded o) {
    x = new GachaTable();
    var _l = o.UnboxArray();
    Unbox_Gacha(out x.gachas, _l[0]);
    Unbox_GachaTutorialDataRaw(out x.gachaTutorials, _l[1]);
}

public static void Unbox_GachaTable(out GachaTable[] x, IDecoded o) {
    var _l = o.UnboxArray();
    x = new GachaTable[_l.Length];
    for (var i = 0; i < _l.Length; ++i) Unbox_GachaTable(out x[i], _l[i]);
}

/// <summary>
/// Boxes the gachas and tutorials as two nested arrays, in the order the table decoders read them.
/// </summary>
public static object Box(GachaTable x) {
    return (object)new object[] {Box_Gacha(x.gachas), Box_GachaTutorialDataRaw(x.gachaTutorials)};
}

public static object Box(GachaTable[] x) {
    return (object)x.Select(y => Box_GachaTable(y)).ToArray();
}

public static object Box_GachaTable(GachaTable x) {
    return (object)new object[] {Box_Gacha(x.gachas), Box_GachaTutorialDataRaw(x.gachaTutorials)};
}

public static object Box_GachaTable(GachaTable[] x) {
    return (object)x.Select(y => Box_GachaTable(y)).ToArray();
}

/// <summary>
/// A direction is three positions: the byte stage kind at 0, the box model shape id at 1 and the
/// lottery value at 2.
/// </summary>
public static void Unbox(out GachaDirection x, IDecoded o) {
    x = new GachaDirection();
    var _l = o.UnboxArray();
    Unbox_byte(out x.stageKind, _l[0]);
    Unbox_CharShapeId(out x.boxModelId, _l[1]);
    Unbox_uint(out x.lotteryValue, _l[2]);
}

public static void Unbox(out GachaDirection[] x, IDecoded o) {
    var _l = o.UnboxArray();
    x = new GachaDirection[_l.Length];
    for (var i = 0; i < _l.Length; ++i) Unbox_GachaDirection(out x[i], _l[i]);
}

public static void Unbox_GachaDirection(out GachaDirection x, IDecoded o) {
    x = new GachaDirection();
    var _l = o.UnboxArray();
    Unbox_byte(out x.stageKind, _l[0]);
    Unbox_CharShapeId(out x.boxModelId, _l[1]);
    Unbox_uint(out x.lotteryValue, _l[2]);
}

public static void Unbox_GachaDirection(out GachaDirection[] x, IDecoded o) {
    var _l = o.UnboxArray();
    x = new GachaDirection[_l.Length];
    for (var i = 0; i < _l.Length; ++i) Unbox_GachaDirection(out x[i], _l[i]);
}

/// <summary>
/// Writes the same three fields in the same order as the direction decoders. Reordering here alone
/// would hand each field the wrong value on decode.
/// </summary>
public static object Box(GachaDirection x) {
    return (object)new object[] {Box_byte(x.stageKind), Box_CharShapeId(x.boxModelId), Box_uint(x.lotteryValue)};
}

public static object Box(GachaDirection[] x) {
    return (object)x.Select(y => Box_GachaDirection(y)).ToArray();
}

public static object Box_GachaDirection(GachaDirection x) {
    return (object)new object[] {Box_byte(x.stageKind), Box_CharShapeId(x.boxModelId), Box_uint(x.lotteryValue)};
}

public static object Box_GachaDirection(GachaDirection[] x) {
    return (object)x.Select(y => Box_GachaDirection(y)).ToArray();
}

/// <summary>
/// The header wraps only the direction array, stored as the single entry at index 0 rather than as
/// the bare array.
/// </summary>
public static void Unbox(out t_GachaDirectionHeader x, IDecoded o) {
    x = new t_GachaDirectionHeader();
    var _l = o.UnboxArray();
    Unbox_GachaDirection(out x.directions, _l[0]);
}

public static void Unbox(out t_GachaDirectionHeader[] x, IDecoded o) {
    var _l = o.UnboxArray();
    x = new t_GachaDirectionHeader[_l.Length];
    for (var i = 0; i < _l.Length; ++i) Unbox_t_GachaDirectionHeader(out x[i], _l[i]);
}

public static void Unbox_t_GachaDirectionHeader(out t_GachaDirectionHeader x, IDecoded o) {
    x = new t_GachaDirectionHeader();
    var _l = o.UnboxArray();
    Unbox_GachaDirection(out x.directions, _l[0]);
}

public static void Unbox_t_GachaDirectionHeader(out t_GachaDirectionHeader[] x, IDecoded o) {
    var _l = o.UnboxArray();
    x = new t_GachaDirectionHeader[_l.Length];
    for (var i = 0; i < _l.Length; ++i) Unbox_t_GachaDirectionHeader(out x[i], _l[i]);
}

/// <summary>
/// Produces a one-element array whose entry is the boxed direction array. This keeps the extra
/// level of nesting that the header decoders expect.
/// </summary>
public static object Box(t_GachaDirectionHeader x) {
    return (object)new object[] {Box_GachaDirection(x.directions)};
}

public static object Box(t_GachaDirectionHeader[] x) {
    return (object)x.Select(y => Box_t_GachaDirectionHeader(y)).ToArray();
}

public static object Box_t_GachaDirectionHeader(t_GachaDirectionHeader x) {
    return (object)new object[] {Box_GachaDirection(x.directions)};
}

public static object Box_t_GachaDirectionHeader(t_GachaDirectionHeader[] x) {
    return (object)x.Select(y => Box_t_GachaDirectionHeader(y)).ToArray();
}

/// <summary>
/// Decodes a URL set: gacha id at 0, then three strings for the lineup page, lineup image and gacha
/// image at 1, 2 and 3.
/// </summary>
public static void Unbox(out GachaUrls x, IDecoded o) {
    x = new GachaUrls();
    var _l = o.UnboxArray();
    Unbox_GachaId(out x.id, _l[0]);
    Unbox_string(out x.lineupUrl, _l[1]);
    Unbox_string(out x.lineupImageUrl, _l[2]);
    Unbox_string(out x.gachaImageUrl, _l[3]);
}

public static void Unbox(out GachaUrls[] x, IDecoded o) {
    var _l = o.UnboxArray();
    x = new GachaUrls[_l.Length];
    for (var i = 0; i < _l.Length; ++i) Unbox_GachaUrls(out x[i], _l[i]);
}

public static void Unbox_GachaUrls(out GachaUrls x, IDecoded o) {
    x = new GachaUrls();
    var _l = o.UnboxArray();
    Unbox_GachaId(out x.id, _l[0]);
    Unbox_string(out x.lineupUrl, _l[1]);
    Unbox_string(out x.lineupImageUrl, _l[2]);
    Unbox_string(out x.gachaImageUrl, _l[3]);
}

public static void Unbox_GachaUrls(out GachaUrls[] x, IDecoded o) {
    var _l = o.UnboxArray();
    x = new GachaUrls[_l.Length];
    for (var i = 0; i < _l.Length; ++i) Unbox_GachaUrls(out x[i], _l[i]);
}

/// <summary>
/// Writes the three strings after the id in the order the decoders read them. Since all three are
/// strings, swapping two of them would not be caught by type.
/// </summary>
public static object Box(GachaUrls x) {
    return (object)new object[] {Box_GachaId(x.id), Box_string(x.lineupUrl), Box_string(x.lineupImageUrl), Box_string(x.gachaImageUrl)};
}

public static object Box(GachaUrls[] x) {
    return (object)x.Select(y => Box_GachaUrls(y)).ToArray();
}

public static object Box_GachaUrls(GachaUrls x) {
    return (object)new object[] {Box_GachaId(x.id), Box_string(x.lineupUrl), Box_string(x.lineupImageUrl), Box_string(x.gachaImageUrl)};
}

public static object Box_GachaUrls(GachaUrls[] x) {
    return (object)x.Select(y => Box_GachaUrls(y)).ToArray();
}

/// <summary>
/// Like the direction header, the URL list nests its array as the sole entry at index 0.
/// </summary>
public static void Unbox(out GachaUrlsList x, IDecoded o) {
    x = new GachaUrlsList();
    var _l = o.UnboxArray();
    Unbox_GachaUrls(out x.urls, _l[0]);
}

public static void Unbox(out GachaUrlsList[] x, IDecoded o) {
    var _l = o.UnboxArray();
    x = new GachaUrlsList[_l.Length];
    for (var i = 0; i < _l.Length; ++i) Unbox_GachaUrlsList(out x[i], _l[i]);
}

public static void Unbox_GachaUrlsList(out GachaUrlsList x, IDecoded o) {
    x = new GachaUrlsList();
    var _l = o.UnboxArray();
    Unbox_GachaUrls(out x.urls, _l[0]);
}

public static void Unbox_GachaUrlsList(out GachaUrlsList[] x, IDecoded o) {
    var _l = o.UnboxArray();
    x = new GachaUrlsList[_l.Length];
    for (var i = 0; i < _l.Length; ++i) Unbox_GachaUrlsList(out x[i], _l[i]);
}

/// <summary>
/// One-element wrapper around the boxed URL sets.
/// </summary>
public static object Box(GachaUrlsList x) {
    return (object)new object[] {Box_GachaUrls(x.urls)};
}

public static object Box(GachaUrlsList[] x) {
    return (object)x.Select(y => Box_GachaUrlsList(y)).ToArray();
}

public static object Box_GachaUrlsList(GachaUrlsList x) {
    return (object)new object[] {Box_GachaUrls(x.urls)};
}

public static object Box_GachaUrlsList(GachaUrlsList[] x) {
    return (object)x.Select(y => Box_GachaUrlsList(y)).ToArray();
}

/// <summary>
/// The request has no fields. The input is still read as a list through UnboxArray, but none of its
/// entries is used.
/// </summary>
public static void Unbox(out GmsvRequestGachaList x, IDecoded o) {
    x = new GmsvRequestGachaList();
    var _l = o.UnboxArray();
}

public static void Unbox(out GmsvRequestGachaList[] x, IDecoded o) {
    var _l = o.UnboxArray();
    x = new GmsvRequestGachaList[_l.Length];
    for (var i = 0; i < _l.Length; ++i) Unbox_GmsvRequestGachaList(out x[i], _l[i]);
}

public static void Unbox_GmsvRequestGachaList(out GmsvRequestGachaList x, IDecoded o) {
    x = new GmsvRequestGachaList();
    var _l = o.UnboxArray();
}

public static void Unbox_GmsvRequestGachaList(out GmsvRequestGachaList[] x, IDecoded o) {
    var _l = o.UnboxArray();
    x = new GmsvRequestGachaList[_l.Length];
    for (var i = 0; i < _l.Length; ++i) Unbox_GmsvRequestGachaList(out x[i], _l[i]);
}

/// <summary>
/// Boxes to an empty object array whatever x holds, since the request has no fields.
/// </summary>
public static object Box(GmsvRequestGachaList x) {
    return (object)new object[0];
}

/// <summary>
/// Yields one empty array per element, so two requests box to an array of two empty arrays.
/// </summary>
public static object Box(GmsvRequestGachaList[] x) {
    return (object)x.Select(y => Box_GmsvRequestGachaList(y)).ToArray();
}

public static object Box_GmsvRequestGachaList(GmsvRequestGachaList x) {
    return (object)new object[0];
}

public static object Box_GmsvRequestGachaList(GmsvRequestGachaList[] x) {
    return (object)x.Select(y => Box_GmsvRequestGachaList(y)).ToArray();
}

/// <summary>
/// The list response carries only the gacha entries, at index 0.
/// </summary>
public static void Unbox(out GmsvGachaList x, IDecoded o) {
    x = new GmsvGachaList();
    var _l = o.UnboxArray();
    Unbox_GachaForClient(out x.gachas, _l[0]);
}

public static void Unbox(out GmsvGachaList[] x, IDecoded o) {
    var _l = o.UnboxArray();
    x = new GmsvGachaList[_l.Length];
    for (var i = 0; i < _l.Length; ++i) Unbox_GmsvGachaList(out x[i], _l[i]);
}

public static void Unbox_GmsvGachaList(out GmsvGachaList x, IDecoded o) {
    x = new GmsvGachaList();
    var _l = o.UnboxArray();
    Unbox_GachaForClient(out x.gachas, _l[0]);
}

public static void Unbox_GmsvGachaList(out GmsvGachaList[] x, IDecoded o) {
    var _l = o.UnboxArray();
    x = new GmsvGachaList[_l.Length];
    for (var i = 0; i < _l.Length; ++i) Unbox_GmsvGachaList(out x[i], _l[i]);
}

/// <summary>
/// Wraps the boxed gacha entries as the single position, matching the response decoders.
/// </summary>
public static object Box(GmsvGachaList x) {
    return (object)new object[] {Box_GachaForClient(x.gachas)};
}

public static object Box(GmsvGachaList[] x) {
    return (object)x.Select(y => Box_GmsvGachaList(y)).ToArray();
}

public static object Box_GmsvGachaList(GmsvGachaList x) {
    return (object)new object[] {Box_GachaForClient(x.gachas)};
}

public static object Box_GmsvGachaList(GmsvGachaList[] x) {
    return (object)x.Select(y => Box_GmsvGachaList(y)).ToArray();
}

/// <summary>
/// A prize is the 64-bit item UID at 0 and the commodity at 1.
/// </summary>
public static void Unbox(out GachaPrize x, IDecoded o) {
    x = new GachaPrize();
    var _l = o.UnboxArray();
    Unbox_ulong(out x.itemUID, _l[0]);
    Unbox_t_Commodity(out x.commodity, _l[1]);
}

public static void Unbox(out GachaPrize[] x, IDecoded o) {
    var _l = o.UnboxArray();
    x = new GachaPrize[_l.Length];
    for (var i = 0; i < _l.Length; ++i) Unbox_GachaPrize(out x[i], _l[i]);
}

public static void Unbox_GachaPrize(out GachaPrize x, IDecoded o) {
    x = new GachaPrize();
    var _l = o.UnboxArray();
    Unbox_ulong(out x.itemUID, _l[0]);
    Unbox_t_Commodity(out x.commodity, _l[1]);
}

public static void Unbox_GachaPrize(out GachaPrize[] x, IDecoded o) {
    var _l = o.UnboxArray();
    x = new GachaPrize[_l.Length];
    for (var i = 0; i < _l.Length; ++i) Unbox_GachaPrize(out x[i], _l[i]);
}

/// <summary>
/// Writes the item UID, then the commodity, in the order the prize decoders read them.
/// </summary>
public static object Box(GachaPrize x) {
    return (object)new object[] {Box_ulong(x.itemUID), Box_t_Commodity(x.commodity)};
}

public static object Box(GachaPrize[] x) {
    return (object)x.Select(y => Box_GachaPrize(y)).ToArray();
}

public static object Box_GachaPrize(GachaPrize x) {
    return (object)new object[] {Box_ulong(x.itemUID), Box_t_Commodity(x.commodity)};
}

public static object Box_GachaPrize(GachaPrize[] x) {
    return (object)x.Select(y => Box_GachaPrize(y)).ToArray();
}

/// <summary>
/// A draw request carries the gacha id at 0 and the price id at 1. At 2 it holds a full price
/// record, itself an eight-entry array rather than only an id.
/// </summary>
public static void Unbox(out GmsvRequestGachaDraw x, IDecoded o) {
    x = new GmsvRequestGachaDraw();
    var _l = o.UnboxArray();
    Unbox_GachaId(out x.gachaId, _l[0]);
    Unbox_GachaPriceId(out x.gachaPriceId, _l[1]);
    Unbox_GachaPriceForClient(out x.price, _l[2]);
}

public static void Unbox(out GmsvRequestGachaDraw[] x, IDecoded o) {
    var _l = o.UnboxArray();
    x = new GmsvRequestGachaDraw[_l.Length];
    for (var i = 0; i < _l.Length; ++i) Unbox_GmsvRequestGachaDraw(out x[i], _l[i]);
}

public static void Unbox_GmsvRequestGachaDraw(out GmsvRequestGachaDraw x, IDecoded o) {
    x = new GmsvRequestGachaDraw();
    var _l = o.UnboxArray();
    Unbox_GachaId(out x.gachaId, _l[0]);
    Unbox_GachaPriceId(out x.gachaPriceId, _l[1]);
    Unbox_GachaPriceForClient(out x.price, _l[2]);
}

public static void Unbox_GmsvRequestGachaDraw(out GmsvRequestGachaDraw[] x, IDecoded o) {
    var _l = o.UnboxArray();
    x = new GmsvRequestGachaDraw[_l.Length];
    for (var i = 0; i < _l.Length; ++i) Unbox_GmsvRequestGachaDraw(out x[i], _l[i]);
}

/// <summary>
/// Boxes the price field through the full price encoder, so the request repeats every price field,
/// not just the id.
/// </summary>
public static object Box(GmsvRequestGachaDraw x) {
    return (object)new object[] {Box_GachaId(x.gachaId), Box_GachaPriceId(x.gachaPriceId), Box_GachaPriceForClient(x.price)};
}

public static object Box(GmsvRequestGachaDraw[] x) {
    return (object)x.Select(y => Box_GmsvRequestGachaDraw(y)).ToArray();
}

public static object Box_GmsvRequestGachaDraw(GmsvRequestGachaDraw x) {
    return (object)new object[] {Box_GachaId(x.gachaId), Box_GachaPriceId(x.gachaPriceId), Box_GachaPriceForClient(x.price)};
}

public static object Box_GmsvRequestGachaDraw(GmsvRequestGachaDraw[] x) {
    return (object)x.Select(y => Box_GmsvRequestGachaDraw(y)).ToArray();
}

/// <summary>
/// A draw result carries the price id at 0, the validation value at 1 and the prize array at 2.
/// </summary>
public static void Unbox(out GmsvGachaDrawResult x, IDecoded o) {
    x = new GmsvGachaDrawResult();
    var _l = o.UnboxArray();
    Unbox_GachaPriceId(out x.gachaPriceId, _l[0]);
    Unbox_GachaValidation(out x.validation, _l[1]);
    // The prize array goes through the element-wise prize decoder, so each prize must be a
    // two-entry array.
    Unbox_GachaPrize(out x.prizes, _l[2]);
}

public static void Unbox(out GmsvGachaDrawResult[] x, IDecoded o) {
    var _l = o.UnboxArray();
    x = new GmsvGachaDrawResult[_l.Length];
    for (var i = 0; i < _l.Length; ++i) Unbox_GmsvGachaDrawResult(out x[i], _l[i]);
}

public static void Unbox_GmsvGachaDrawResult(out GmsvGachaDrawResult x, IDecoded o) {
    x = new GmsvGachaDrawResult();
    var _l = o.UnboxArray();
    Unbox_GachaPriceId(out x.gachaPriceId, _l[0]);
    Unbox_GachaValidation(out x.validation, _l[1]);
    Unbox_GachaPrize(out x.prizes, _l[2]);
}

public static void Unbox_GmsvGachaDrawResult(out GmsvGachaDrawResult[] x, IDecoded o) {
    var _l = o.UnboxArray();
    x = new GmsvGachaDrawResult[_l.Length];
    for (var i = 0; i < _l.Length; ++i) Unbox_GmsvGachaDrawResult(out x[i], _l[i]);
}

/// <summary>
/// Writes the price id, validation and prizes in the order the result decoders read them at indices
/// 0 to 2.
/// </summary>
public static object Box(GmsvGachaDrawResult x) {
    return (object)new object[] {Box_GachaPriceId(x.gachaPriceId), Box_GachaValidation(x.validation), Box_GachaPrize(x.prizes)};
}


}

}
