/*
 * Converts the coin shop and guild ranking records between typed objects and a positional form.
 * Each Unbox reads o.UnboxArray() and assigns fields by fixed index. Each Box builds an object[]
 * with the same fields in the same order, so a boxed record unboxes back field for field. Nested
 * values go through the matching Unbox_/Box_ helper. Each record has two names, the shared
 * overload (Unbox/Box) and the type-suffixed name (Unbox_T/Box_T), with the same bodies. Array
 * forms decode or encode element by element with the single-record form.
 */
using System.Linq;

namespace SolteRex
{
    public static partial class Boxers
    {

/// <summary>
/// GuildRankingFinishedSchedule has no plain Unbox overload here, only this suffixed name. It reads
/// index 0 as the ranking type, 1 as startingTime and 2 as endTime. Entries after index 2 are never
/// read. A decoded array with fewer than three entries throws IndexOutOfRangeException at the first
/// missing index.
/// </summary>
public static void Unbox_GuildRankingFinishedSchedule(out GuildRankingFinishedSchedule x, IDecoded o)
{
	x = new GuildRankingFinishedSchedule();
	IDecoded[] o1 = o.UnboxArray();
	// The index order here must stay in step with Box below. Swapping two lines in only one of the
	// two methods would quietly exchange field values on a round trip.
	Unbox_GuildRankingType(out x.type, o1[0]);
	Unbox_ServerTime(out x.startingTime, o1[1]);
	Unbox_ServerTime(out x.endTime, o1[2]);
}

/// <summary>
/// The result length follows the decoded array, so an empty array gives a zero-length result. If
/// any element fails to decode, the whole call throws and no partial array reaches the caller.
/// </summary>
public static void Unbox_GuildRankingFinishedSchedule(out GuildRankingFinishedSchedule[] x, IDecoded o)
{
	IDecoded[] o1 = o.UnboxArray();
	x = new GuildRankingFinishedSchedule[o1.Length];
	for (int i = 0 ; i < o1.Length ; i++) Unbox_GuildRankingFinishedSchedule(out x[i], o1[i]);
}

/// <summary>
/// Example: a schedule with type T, start S and end E boxes to { Box_GuildRankingType(T),
/// Box_ServerTime(S), Box_ServerTime(E) }, which Unbox_GuildRankingFinishedSchedule reads back at
/// indices 0, 1 and 2.
/// </summary>
public static object Box(GuildRankingFinishedSchedule x)
{
	return new object[] { Box_GuildRankingType(x.type), Box_ServerTime(x.startingTime), Box_ServerTime(x.endTime) };
}

/// <summary>
/// This produces an object[] whose elements are per-record object[]s. A null array makes Select
/// throw ArgumentNullException.
/// </summary>
public static object Box(GuildRankingFinishedSchedule[] x)
{
	return x.Select(y => Box_GuildRankingFinishedSchedule(y)).ToArray();
}
/// <summary>
/// Same body as Box(GuildRankingFinishedSchedule). The suffixed name is what the array lambdas
/// call, so the element type is fixed by name rather than left to overload resolution.
/// </summary>
public static object Box_GuildRankingFinishedSchedule(GuildRankingFinishedSchedule x)
{
	return new object[] { Box_GuildRankingType(x.type), Box_ServerTime(x.startingTime), Box_ServerTime(x.endTime) };
}

public static object Box_GuildRankingFinishedSchedule(GuildRankingFinishedSchedule[] x)
{
	return x.Select(y => Box_GuildRankingFinishedSchedule(y)).ToArray();
}

/// <summary>
/// Plain-overload twin of Unbox_CoinSource. Index 0 holds the coin id, 1 the icon id and 2 the coin
/// type.
/// </summary>
public static void Unbox(out CoinSource x, IDecoded o)
{
	x = new CoinSource();
	// Only indices 0 to 2 are read. A shorter decoded array throws before every field is set.
	IDecoded[] o1 = o.UnboxArray();
	Unbox_CoinId(out x.coinId, o1[0]);
	Unbox_CoinIconId(out x.iconId, o1[1]);
	Unbox_e_CoinType(out x.type, o1[2]);
}

/// <summary>
/// Elements are decoded through the suffixed single-record method, so both array entry points share
/// one decoding path per element.
/// </summary>
public static void Unbox(out CoinSource[] x, IDecoded o)
{
	IDecoded[] o1 = o.UnboxArray();
	x = new CoinSource[o1.Length];
	for (int i = 0 ; i < o1.Length ; i++) Unbox_CoinSource(out x[i], o1[i]);
}

public static void Unbox_CoinSource(out CoinSource x, IDecoded o)
{
	x = new CoinSource();
	IDecoded[] o1 = o.UnboxArray();
	Unbox_CoinId(out x.coinId, o1[0]);
	Unbox_CoinIconId(out x.iconId, o1[1]);
	Unbox_e_CoinType(out x.type, o1[2]);
}

public static void Unbox_CoinSource(out CoinSource[] x, IDecoded o)
{
	IDecoded[] o1 = o.UnboxArray();
	x = new CoinSource[o1.Length];
	for (int i = 0 ; i < o1.Length ; i++) Unbox_CoinSource(out x[i], o1[i]);
}

public static object Box(CoinSource x)
{
	return new object[] { Box_CoinId(x.coinId), Box_CoinIconId(x.iconId), Box_e_CoinType(x.type) };
}

public static object Box(CoinSource[] x)
{
	return x.Select(y => Box_CoinSource(y)).ToArray();
}
public static object Box_CoinSource(CoinSource x)
{
	return new object[] { Box_CoinId(x.coinId), Box_CoinIconId(x.iconId), Box_e_CoinType(x.type) };
}

public static object Box_CoinSource(CoinSource[] x)
{
	return x.Select(y => Box_CoinSource(y)).ToArray();
}

/// <summary>
/// A CoinSourceTable is a one-entry positional record. Index 0 holds the whole coinSources value,
/// so the table sits one level deeper than its contents.
/// </summary>
public static void Unbox(out CoinSourceTable x, IDecoded o)
{
	x = new CoinSourceTable();
	IDecoded[] o1 = o.UnboxArray();
	// The Unbox_CoinSource overload used is the one whose out parameter exactly matches the
	// declared type of coinSources, because out arguments allow no conversion.
	Unbox_CoinSource(out x.coinSources, o1[0]);
}

public static void Unbox(out CoinSourceTable[] x, IDecoded o)
{
	IDecoded[] o1 = o.UnboxArray();
	x = new CoinSourceTable[o1.Length];
	for (int i = 0 ; i < o1.Length ; i++) Unbox_CoinSourceTable(out x[i], o1[i]);
}

public static void Unbox_CoinSourceTable(out CoinSourceTable x, IDecoded o)
{
	x = new CoinSourceTable();
	IDecoded[] o1 = o.UnboxArray();
	Unbox_CoinSource(out x.coinSources, o1[0]);
}

public static void Unbox_CoinSourceTable(out CoinSourceTable[] x, IDecoded o)
{
	IDecoded[] o1 = o.UnboxArray();
	x = new CoinSourceTable[o1.Length];
	for (int i = 0 ; i < o1.Length ; i++) Unbox_CoinSourceTable(out x[i], o1[i]);
}

public static object Box(CoinSourceTable x)
{
	// Example: a table holding two sources boxes to { [ [id, icon, type], [id, icon, type] ] }, an
	// outer one-element array around the sources' own boxing.
	return new object[] { Box_CoinSource(x.coinSources) };
}

public static object Box(CoinSourceTable[] x)
{
	return x.Select(y => Box_CoinSourceTable(y)).ToArray();
}
public static object Box_CoinSourceTable(CoinSourceTable x)
{
	return new object[] { Box_CoinSource(x.coinSources) };
}

public static object Box_CoinSourceTable(CoinSourceTable[] x)
{
	return x.Select(y => Box_CoinSourceTable(y)).ToArray();
}

/// <summary>
/// A prize record spans nine positions: 0 prizeId, 1 coin type, 2 coinId, 3 needCoinNum, 4
/// prizeItem, 5 accountLimit, 6 characterLimit, 7 beginTime, 8 endTime.
/// </summary>
public static void Unbox(out t_CoinPrizeDataOne x, IDecoded o)
{
	x = new t_CoinPrizeDataOne();
	IDecoded[] o1 = o.UnboxArray();
	Unbox_PrizeId(out x.prizeId, o1[0]);
	Unbox_e_CoinType(out x.type, o1[1]);
	Unbox_CoinId(out x.coinId, o1[2]);
	// needCoinNum, accountLimit and characterLimit all go through Unbox_uint. Nothing here
	// compares them or checks their range.
	Unbox_uint(out x.needCoinNum, o1[3]);
	// prizeItem is a nested commodity record decoded by its own helper, so its inner layout comes
	// from Unbox_t_Commodity.
	Unbox_t_Commodity(out x.prizeItem, o1[4]);
	Unbox_uint(out x.accountLimit, o1[5]);
	Unbox_uint(out x.characterLimit, o1[6]);
	// beginTime and endTime are decoded independently, with no comparison between them.
	Unbox_ServerTime(out x.beginTime, o1[7]);
	Unbox_ServerTime(out x.endTime, o1[8]);
}

public static void Unbox(out t_CoinPrizeDataOne[] x, IDecoded o)
{
	IDecoded[] o1 = o.UnboxArray();
	x = new t_CoinPrizeDataOne[o1.Length];
	for (int i = 0 ; i < o1.Length ; i++) Unbox_t_CoinPrizeDataOne(out x[i], o1[i]);
}

/// <summary>
/// Suffixed twin of the plain overload above. The table and client records call this name to decode
/// their prize entries.
/// </summary>
public static void Unbox_t_CoinPrizeDataOne(out t_CoinPrizeDataOne x, IDecoded o)
{
	x = new t_CoinPrizeDataOne();
	IDecoded[] o1 = o.UnboxArray();
	Unbox_PrizeId(out x.prizeId, o1[0]);
	Unbox_e_CoinType(out x.type, o1[1]);
	Unbox_CoinId(out x.coinId, o1[2]);
	Unbox_uint(out x.needCoinNum, o1[3]);
	Unbox_t_Commodity(out x.prizeItem, o1[4]);
	Unbox_uint(out x.accountLimit, o1[5]);
	Unbox_uint(out x.characterLimit, o1[6]);
	Unbox_ServerTime(out x.beginTime, o1[7]);
	Unbox_ServerTime(out x.endTime, o1[8]);
}

public static void Unbox_t_CoinPrizeDataOne(out t_CoinPrizeDataOne[] x, IDecoded o)
{
	IDecoded[] o1 = o.UnboxArray();
	x = new t_CoinPrizeDataOne[o1.Length];
	for (int i = 0 ; i < o1.Length ; i++) Unbox_t_CoinPrizeDataOne(out x[i], o1[i]);
}

public static object Box(t_CoinPrizeDataOne x)
{
	// The output order matches the nine indices read by Unbox, so element k of the result feeds
	// o1[k] on the way back.
	return new object[] { Box_PrizeId(x.prizeId), Box_e_CoinType(x.type), Box_CoinId(x.coinId), Box_uint(x.needCoinNum), Box_t_Commodity(x.prizeItem), Box_uint(x.accountLimit), Box_uint(x.characterLimit), Box_ServerTime(x.beginTime), Box_ServerTime(x.endTime) };
}

public static object Box(t_CoinPrizeDataOne[] x)
{
	return x.Select(y => Box_t_CoinPrizeDataOne(y)).ToArray();
}
public static object Box_t_CoinPrizeDataOne(t_CoinPrizeDataOne x)
{
	return new object[] { Box_PrizeId(x.prizeId), Box_e_CoinType(x.type), Box_CoinId(x.coinId), Box_uint(x.needCoinNum), Box_t_Commodity(x.prizeItem), Box_uint(x.accountLimit), Box_uint(x.characterLimit), Box_ServerTime(x.beginTime), Box_ServerTime(x.endTime) };
}

public static object Box_t_CoinPrizeDataOne(t_CoinPrizeDataOne[] x)
{
	return x.Select(y => Box_t_CoinPrizeDataOne(y)).ToArray();
}

/// <summary>
/// Like CoinSourceTable, this record wraps a single value, prizeDatas, at index 0. It is decoded by
/// the Unbox_t_CoinPrizeDataOne overload whose out type matches that field.
/// </summary>
public static void Unbox(out CoinPrizeDataTable x, IDecoded o)
{
	x = new CoinPrizeDataTable();
	IDecoded[] o1 = o.UnboxArray();
	Unbox_t_CoinPrizeDataOne(out x.prizeDatas, o1[0]);
}

public static void Unbox(out CoinPrizeDataTable[] x, IDecoded o)
{
	IDecoded[] o1 = o.UnboxArray();
	x = new CoinPrizeDataTable[o1.Length];
	for (int i = 0 ; i < o1.Length ; i++) Unbox_CoinPrizeDataTable(out x[i], o1[i]);
}

public static void Unbox_CoinPrizeDataTable(out CoinPrizeDataTable x, IDecoded o)
{
	x = new CoinPrizeDataTable();
	IDecoded[] o1 = o.UnboxArray();
	Unbox_t_CoinPrizeDataOne(out x.prizeDatas, o1[0]);
}

public static void Unbox_CoinPrizeDataTable(out CoinPrizeDataTable[] x, IDecoded o)
{
	IDecoded[] o1 = o.UnboxArray();
	x = new CoinPrizeDataTable[o1.Length];
	for (int i = 0 ; i < o1.Length ; i++) Unbox_CoinPrizeDataTable(out x[i], o1[i]);
}

public static object Box(CoinPrizeDataTable x)
{
	// The boxed table is a one-element array whose only entry is the boxing of prizeDatas.
	return new object[] { Box_t_CoinPrizeDataOne(x.prizeDatas) };
}

public static object Box(CoinPrizeDataTable[] x)
{
	return x.Select(y => Box_CoinPrizeDataTable(y)).ToArray();
}
public static object Box_CoinPrizeDataTable(CoinPrizeDataTable x)
{
	return new object[] { Box_t_CoinPrizeDataOne(x.prizeDatas) };
}

public static object Box_CoinPrizeDataTable(CoinPrizeDataTable[] x)
{
	return x.Select(y => Box_CoinPrizeDataTable(y)).ToArray();
}

/// <summary>
/// The client view pairs a full prize record at index 0 with nowTradeCount at index 1.
/// </summary>
public static void Unbox(out CoinPrizeDataCli x, IDecoded o)
{
	x = new CoinPrizeDataCli();
	IDecoded[] o1 = o.UnboxArray();
	Unbox_t_CoinPrizeDataOne(out x.prize, o1[0]);
	Unbox_uint(out x.nowTradeCount, o1[1]);
}

public static void Unbox(out CoinPrizeDataCli[] x, IDecoded o)
{
	IDecoded[] o1 = o.UnboxArray();
	x = new CoinPrizeDataCli[o1.Length];
	for (int i = 0 ; i < o1.Length ; i++) Unbox_CoinPrizeDataCli(out x[i], o1[i]);
}

public static void Unbox_CoinPrizeDataCli(out CoinPrizeDataCli x, IDecoded o)
{
	x = new CoinPrizeDataCli();
	IDecoded[] o1 = o.UnboxArray();
	Unbox_t_CoinPrizeDataOne(out x.prize, o1[0]);
	Unbox_uint(out x.nowTradeCount, o1[1]);
}

public static void Unbox_CoinPrizeDataCli(out CoinPrizeDataCli[] x, IDecoded o)
{
	IDecoded[] o1 = o.UnboxArray();
	x = new CoinPrizeDataCli[o1.Length];
	for (int i = 0 ; i < o1.Length ; i++) Unbox_CoinPrizeDataCli(out x[i], o1[i]);
}

public static object Box(CoinPrizeDataCli x)
{
	// Example: this yields { nine-element prize array, Box_uint(nowTradeCount) }, two entries in
	// all.
	return new object[] { Box_t_CoinPrizeDataOne(x.prize), Box_uint(x.nowTradeCount) };
}

public static object Box(CoinPrizeDataCli[] x)
{
	return x.Select(y => Box_CoinPrizeDataCli(y)).ToArray();
}
public static object Box_CoinPrizeDataCli(CoinPrizeDataCli x)
{
	return new object[] { Box_t_CoinPrizeDataOne(x.prize), Box_uint(x.nowTradeCount) };
}

public static object Box_CoinPrizeDataCli(CoinPrizeDataCli[] x)
{
	return x.Select(y => Box_CoinPrizeDataCli(y)).ToArray();
}

/// <summary>
/// CoinNum is an id/amount pair: id at index 0, num at index 1 as an unsigned integer.
/// </summary>
public static void Unbox(out CoinNum x, IDecoded o)
{
	x = new CoinNum();
	IDecoded[] o1 = o.UnboxArray();
	Unbox_CoinId(out x.id, o1[0]);
	Unbox_uint(out x.num, o1[1]);
}

public static void Unbox(out CoinNum[] x, IDecoded o)
{
	IDecoded[] o1 = o.UnboxArray();
	x = new CoinNum[o1.Length];
	for (int i = 0 ; i < o1.Length ; i++) Unbox_CoinNum(out x[i], o1[i]);
}

public static void Unbox_CoinNum(out CoinNum x, IDecoded o)
{
	x = new CoinNum();
	IDecoded[] o1 = o.UnboxArray();
	Unbox_CoinId(out x.id, o1[0]);
	Unbox_uint(out x.num, o1[1]);
}

public static void Unbox_CoinNum(out CoinNum[] x, IDecoded o)
{
	IDecoded[] o1 = o.UnboxArray();
	x = new CoinNum[o1.Length];
	for (int i = 0 ; i < o1.Length ; i++) Unbox_CoinNum(out x[i], o1[i]);
}

public static object Box(CoinNum x)
{
	return new object[] { Box_CoinId(x.id), Box_uint(x.num) };
}

public static object Box(CoinNum[] x)
{
	return x.Select(y => Box_CoinNum(y)).ToArray();
}
public static object Box_CoinNum(CoinNum x)
{
	return new object[] { Box_CoinId(x.id), Box_uint(x.num) };
}

public static object Box_CoinNum(CoinNum[] x)
{
	return x.Select(y => Box_CoinNum(y)).ToArray();
}

/// <summary>
/// The trade request carries only a prizeId, at index 0.
/// </summary>
public static void Unbox(out GmsvRequestTradePrize x, IDecoded o)
{
	x = new GmsvRequestTradePrize();
	IDecoded[] o1 = o.UnboxArray();
	Unbox_PrizeId(out x.prizeId, o1[0]);
}

public static void Unbox(out GmsvRequestTradePrize[] x, IDecoded o)
{
	IDecoded[] o1 = o.UnboxArray();
	x = new GmsvRequestTradePrize[o1.Length];
	for (int i = 0 ; i < o1.Length ; i++) Unbox_GmsvRequestTradePrize(out x[i], o1[i]);
}

public static void Unbox_GmsvRequestTradePrize(out GmsvRequestTradePrize x, IDecoded o)
{
	x = new GmsvRequestTradePrize();
	IDecoded[] o1 = o.UnboxArray();
	Unbox_PrizeId(out x.prizeId, o1[0]);
}

public static void Unbox_GmsvRequestTradePrize(out GmsvRequestTradePrize[] x, IDecoded o)
{
	IDecoded[] o1 = o.UnboxArray();
	x = new GmsvRequestTradePrize[o1.Length];
	for (int i = 0 ; i < o1.Length ; i++) Unbox_GmsvRequestTradePrize(out x[i], o1[i]);
}

public static object Box(GmsvRequestTradePrize x)
{
	return new object[] { Box_PrizeId(x.prizeId) };
}

public static object Box(GmsvRequestTradePrize[] x)
{
	return x.Select(y => Box_GmsvRequestTradePrize(y)).ToArray();
}
public static object Box_GmsvRequestTradePrize(GmsvRequestTradePrize x)
{
	return new object[] { Box_PrizeId(x.prizeId) };
}

public static object Box_GmsvRequestTradePrize(GmsvRequestTradePrize[] x)
{
	return x.Select(y => Box_GmsvRequestTradePrize(y)).ToArray();
}

/// <summary>
/// The trade result puts num at index 0 and result at index 1. Callers building the decoded form by
/// hand must keep that order.
/// </summary>
public static void Unbox(out GmsvTradePrizeResult x, IDecoded o)
{
	x = new GmsvTradePrizeResult();
	IDecoded[] o1 = o.UnboxArray();
	Unbox_uint(out x.num, o1[0]);
	Unbox_e_CoinPrizeTradeResult(out x.result, o1[1]);
}

public static void Unbox(out GmsvTradePrizeResult[] x, IDecoded o)
{
	IDecoded[] o1 = o.UnboxArray();
	x = new GmsvTradePrizeResult[o1.Length];
	for (int i = 0 ; i < o1.Length ; i++) Unbox_GmsvTradePrizeResult(out x[i], o1[i]);
}

public static void Unbox_GmsvTradePrizeResult(out GmsvTradePrizeResult x, IDecoded o)
{
	x = new GmsvTradePrizeResult();
	IDecoded[] o1 = o.UnboxArray();
	Unbox_uint(out x.num, o1[0]);
	Unbox_e_CoinPrizeTradeResult(out x.result, o1[1]);
}

public static void Unbox_GmsvTradePrizeResult(out GmsvTradePrizeResult[] x, IDecoded o)
{
	IDecoded[] o1 = o.UnboxArray();
	x = new GmsvTradePrizeResult[o1.Length];
	for (int i = 0 ; i < o1.Length ; i++) Unbox_GmsvTradePrizeResult(out x[i], o1[i]);
}

public static object Box(GmsvTradePrizeResult x)
{
	return new object[] { Box_uint(x.num), Box_e_CoinPrizeTradeResult(x.result) };
}

public static object Box(GmsvTradePrizeResult[] x)
{
	return x.Select(y => Box_GmsvTradePrizeResult(y)).ToArray();
}
public static object Box_GmsvTradePrizeResult(GmsvTradePrizeResult x)
{
	return new object[] { Box_uint(x.num), Box_e_CoinPrizeTradeResult(x.result) };
}

public static object Box_GmsvTradePrizeResult(GmsvTradePrizeResult[] x)
{
	return x.Select(y => Box_GmsvTradePrizeResult(y)).ToArray();
}

/// <summary>
/// The shop list request holds only the coin type, at index 0.
/// </summary>
public static void Unbox(out GmsvRequestCoinShopList x, IDecoded o)
{
	x = new GmsvRequestCoinShopList();
	IDecoded[] o1 = o.UnboxArray();
	Unbox_e_CoinType(out x.type, o1[0]);
}

public static void Unbox(out GmsvRequestCoinShopList[] x, IDecoded o)
{
	IDecoded[] o1 = o.UnboxArray();
	x = new GmsvRequestCoinShopList[o1.Length];
	for (int i = 0 ; i < o1.Length ; i++) Unbox_GmsvRequestCoinShopList(out x[i], o1[i]);
}

public static void Unbox_GmsvRequestCoinShopList(out GmsvRequestCoinShopList x, IDecoded o)
{
	x = new GmsvRequestCoinShopList();
	IDecoded[] o1 = o.UnboxArray();
	Unbox_e_CoinType(out x.type, o1[0]);
}

public static void Unbox_GmsvRequestCoinShopList(out GmsvRequestCoinShopList[] x, IDecoded o)
{
	IDecoded[] o1 = o.UnboxArray();
	x = new GmsvRequestCoinShopList[o1.Length];
	for (int i = 0 ; i < o1.Length ; i++) Unbox_GmsvRequestCoinShopList(out x[i], o1[i]);
}

public static object Box(GmsvRequestCoinShopList x)
{
	return new object[] { Box_e_CoinType(x.type) };
}

public static object Box(GmsvRequestCoinShopList[] x)
{
	return x.Select(y => Box_GmsvRequestCoinShopList(y)).ToArray();
}
public static object Box_GmsvRequestCoinShopList(GmsvRequestCoinShopList x)
{
	return new object[] { Box_e_CoinType(x.type) };
}

public static object Box_GmsvRequestCoinShopList(GmsvRequestCoinShopList[] x)
{
	return x.Select(y => Box_GmsvRequestCoinShopList(y)).ToArray();
}

/// <summary>
/// Indices 0 to 2 each hold a CoinNum, for the guild, raid and event coins in that order. Index 3
/// holds dataList, decoded by the Unbox_CoinPrizeDataCli overload matching that field's type.
/// </summary>
public static void Unbox(out GmsvCoinShopListResult x, IDecoded o)
{
	x = new GmsvCoinShopListResult();
	IDecoded[] o1 = o.UnboxArray();
	Unbox_CoinNum(out x.guildCoin, o1[0]);
	Unbox_CoinNum(out x.raidCoin, o1[1]);
	Unbox_CoinNum(out x.eventCoin, o1[2]);
	Unbox_CoinPrizeDataCli(out x.dataList, o1[3]);
}

public static void Unbox(out GmsvCoinShopListResult[] x, IDecoded o)
{
	IDecoded[] o1 = o.UnboxArray();
	x = new GmsvCoinShopListResult[o1.Length];
	for (int i = 0 ; i < o1.Length ; i++) Unbox_GmsvCoinShopListResult(out x[i], o1[i]);
}

public static void Unbox_GmsvCoinShopListResult(out GmsvCoinShopListResult x, IDecoded o)
{
	x = new GmsvCoinShopListResult();
	IDecoded[] o1 = o.UnboxArray();
	Unbox_CoinNum(out x.guildCoin, o1[0]);
	Unbox_CoinNum(out x.raidCoin, o1[1]);
	Unbox_CoinNum(out x.eventCoin, o1[2]);
	Unbox_CoinPrizeDataCli(out x.dataList, o1[3]);
}

public static void Unbox_GmsvCoinShopListResult(out GmsvCoinShopListResult[] x, IDecoded o)
{
	IDecoded[] o1 = o.UnboxArray();
	x = new GmsvCoinShopListResult[o1.Length];
	for (int i = 0 ; i < o1.Length ; i++) Unbox_GmsvCoinShopListResult(out x[i], o1[i]);
}

public static object Box(GmsvCoinShopListResult x)
{
	// Example: the result boxes to four entries, three two-element CoinNum arrays followed by the
	// boxing of dataList. With prize entries inside dataList, this is the deepest nesting in this
	// group.
	return new object[] { Box_CoinNum(x.guildCoin), Box_CoinNum(x.raidCoin), Box_CoinNum(x.eventCoin), Box_CoinPrizeDataCli(x.dataList) };
}

public static object Box(GmsvCoinShopListResult[] x)
{
	return x.Select(y => Box_GmsvCoinShopListResult(y)).ToArray();
}
public static object Box_GmsvCoinShopListResult(GmsvCoinShopListResult x)
{
	return new object[] { Box_CoinNum(x.guildCoin), Box_CoinNum(x.raidCoin), Box_CoinNum(x.eventCoin), Box_CoinPrizeDataCli(x.dataList) };
}

public static object Box_GmsvCoinShopListResult(GmsvCoinShopListResult[] x)
{
	return x.Select(y => Box_GmsvCoinShopListResult(y)).ToArray();
}

/// <summary>
/// This record has no fields, so none of the decoded entries are read. UnboxArray is still called
/// on o and its result is discarded.
/// </summary>
public static void Unbox(out GmsvRequestCoinNum x, IDecoded o)
{
	x = new GmsvRequestCoinNum();
	o.UnboxArray();
}

/// <summary>
/// Each decoded element becomes one new empty record. The result's length is the only information
/// carried over.
/// </summary>
public static void Unbox(out GmsvRequestCoinNum[] x, IDecoded o)
{
	IDecoded[] o1 = o.UnboxArray();
	x = new GmsvRequestCoinNum[o1.Length];
	for (int i = 0 ; i < o1.Length ; i++) Unbox_GmsvRequestCoinNum(out x[i], o1[i]);
}

public static void Unbox_GmsvRequestCoinNum(out GmsvRequestCoinNum x, IDecoded o)
{
	x = new GmsvRequestCoinNum();
	o.UnboxArray();
}

public static void Unbox_GmsvRequestCoinNum(out GmsvRequestCoinNum[] x, IDecoded o)
{
	IDecoded[] o1 = o.UnboxArray();
	x = new GmsvRequestCoinNum[o1.Length];
	for (int i = 0 ; i < o1.Length ; i++) Unbox_GmsvRequestCoinNum(out x[i], o1[i]);
}

/// <summary>
/// An empty object[] is the boxed form. Unbox reads it back as a fresh record without touching any
/// index.
/// </summary>
public static object Box(GmsvRequestCoinNum x)
{
	return new object[] {  };
}

public static object Box(GmsvRequestCoinNum[] x)
{
	return x.Select(y => Box_GmsvRequestCoinNum(y)).ToArray();
}
public static object Box_GmsvRequestCoinNum(GmsvRequestCoinNum x)
{
	return new object[] {  };
}

public static object Box_GmsvRequestCoinNum(GmsvRequestCoinNum[] x)
{
	return x.Select(y => Box_GmsvRequestCoinNum(y)).ToArray();
}

/// <summary>
/// This uses the same three leading CoinNum positions as GmsvCoinShopListResult, but with no index
/// 3.
/// </summary>
public static void Unbox(out GmsvCoinNumResult x, IDecoded o)
{
	x = new GmsvCoinNumResult();
	IDecoded[] o1 = o.UnboxArray();
	Unbox_CoinNum(out x.guildCoin, o1[0]);
	Unbox_CoinNum(out x.raidCoin, o1[1]);
	Unbox_CoinNum(out x.eventCoin, o1[2]);
}

public static void Unbox(out GmsvCoinNumResult[] x, IDecoded o)
{
	IDecoded[] o1 = o.UnboxArray();
	x = new GmsvCoinNumResult[o1.Length];
	for (int i = 0 ; i < o1.Length ; i++) Unbox_GmsvCoinNumResult(out x[i], o1[i]);
}

public static void Unbox_GmsvCoinNumResult(out GmsvCoinNumResult x, IDecoded o)
{
	x = new GmsvCoinNumResult();
	IDecoded[] o1 = o.UnboxArray();
	Unbox_CoinNum(out x.guildCoin, o1[0]);
	Unbox_CoinNum(out x.raidCoin, o1[1]);
	Unbox_CoinNum(out x.eventCoin, o1[2]);
}

public static void Unbox_GmsvCoinNumResult(out GmsvCoinNumResult[] x, IDecoded o)
{
	IDecoded[] o1 = o.UnboxArray();
	x = new GmsvCoinNumResult[o1.Length];
	for (int i = 0 ; i < o1.Length ; i++) Unbox_GmsvCoinNumResult(out x[i], o1[i]);
}

/// <summary>
/// Boxes guildCoin, raidCoin and eventCoin in index order 0, 1, 2. This is the order
/// Unbox_GmsvCoinNumResult reads them.
/// </summary>
public static object Box(GmsvCoinNumResult x)
{
	return new object[] { Box_CoinNum(x.guildCoin), Box_CoinNum(x.raidCoin), Box_CoinNum(x.eventCoin) };
}
    }
}
