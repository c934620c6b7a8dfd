/*
 * Defines the gacha message and record classes: the full tables (gachas, draw lineups, rarity
 * tiers, price tables), client-facing views of them, and request/result pairs for listing,
 * drawing, tutorial draws and payment history. Each class pairs public fields with the same three
 * members: clear() assigns fresh default values, Pack() passes the object through the matching
 * Boxers.Box_ method and MsgPackEncoder.Encode, and static Unpack() reverses that through
 * MsgPackDecoder.Decode and the matching Boxers.Unbox_ method. Nesting follows the data:
 * GachaTable holds Gacha entries, each Gacha holds GachaDrawLineup entries keyed by a price id,
 * and each of those holds GachaRarity tiers with a lineup and an effect weight. The classes share
 * no state and need no call order, and the byte layout is decided by the Boxers methods, not by
 * field order here.
 */
using System;


namespace SolteRex
{
	/// <summary>
	/// Pairs a GachaEffectWeightId with a list of unsigned weights; nothing in this class checks
	/// the array length against the id.
	/// </summary>
	public class GachaEffectWeight
{
	/// <summary>
	/// Replaces the id and the array with new instances instead of emptying them in place, so
	/// another object still holding the old references keeps their contents.
	/// </summary>
	public void clear()
	{
		id = new GachaEffectWeightId();
		weights = new uint[0];
	}

	/// <summary>
	/// Two steps: Boxers.Box_GachaEffectWeight converts the object into the form
	/// MsgPackEncoder.Encode accepts, then Encode produces the bytes, so the wire layout comes from
	/// the boxer.
	/// </summary>
	public byte[] Pack() { return MsgPackEncoder.Encode(Boxers.Box_GachaEffectWeight(this)); }

	/// <summary>
	/// Mirror of Pack: the bytes are decoded first, then unboxed into the out variable, which is
	/// returned; there is no try/catch, so any exception from either step propagates to the caller.
	/// </summary>
	public static GachaEffectWeight Unpack(byte[] bin)
	{
		GachaEffectWeight __T;
		Boxers.Unbox_GachaEffectWeight(out __T, MsgPackDecoder.Decode(bin));
		return __T;
	}

	public GachaEffectWeightId id = new GachaEffectWeightId();
	/// <summary>
	/// Starts as an empty array rather than null, so code iterating a new or cleared instance needs
	/// no null check.
	/// </summary>
	public uint[] weights = new uint[0];
}


	/// <summary>
	/// One rarity tier inside a draw lineup: a rarity type, a level range from levelFrom to
	/// levelTo, a count, the candidate GachaLineup and the GachaEffectWeight attached to the tier.
	/// </summary>
	public class GachaRarity
{
	public GachaRarityType type;
	public uint levelFrom;
	public uint levelTo;
	public uint count;

	/// <summary>
	/// Sets type to GachaRarityType.Normal explicitly, whereas a newly constructed instance leaves
	/// type at the enum's default value; the two states match only if that default is Normal.
	/// </summary>
	public void clear()
	{
		lineup = new GachaLineup();
		effectWeight = new GachaEffectWeight();
		type = GachaRarityType.Normal;
		levelFrom = (uint)0;
		levelTo = (uint)0;
		count = (uint)0;
	}

	public byte[] Pack() { return MsgPackEncoder.Encode(Boxers.Box_GachaRarity(this)); }

	public static GachaRarity Unpack(byte[] bin)
	{
		GachaRarity __T;
		Boxers.Unbox_GachaRarity(out __T, MsgPackDecoder.Decode(bin));
		return __T;
	}

	public GachaLineup lineup = new GachaLineup();
	public GachaEffectWeight effectWeight = new GachaEffectWeight();
}


	/// <summary>
	/// Groups the rarity tiers offered under one price; the id is a GachaPriceId, not a gacha or
	/// lineup id, so lineups are looked up by price.
	/// </summary>
	public class GachaDrawLineup
{
	public void clear()
	{
		id = new GachaPriceId();
		rarities = new GachaRarity[0];
	}

	public byte[] Pack() { return MsgPackEncoder.Encode(Boxers.Box_GachaDrawLineup(this)); }

	public static GachaDrawLineup Unpack(byte[] bin)
	{
		GachaDrawLineup __T;
		Boxers.Unbox_GachaDrawLineup(out __T, MsgPackDecoder.Decode(bin));
		return __T;
	}

	public GachaPriceId id = new GachaPriceId();
	public GachaRarity[] rarities = new GachaRarity[0];
}


	/// <summary>
	/// Top-level gacha definition: its id, the window tab kind it belongs to, and its
	/// GachaDrawLineup entries, each keyed by a price id.
	/// </summary>
	public class Gacha
{
	public GachaWindowTabKind gachaWindowTabKind;

	/// <summary>
	/// As in GachaRarity, the enum field is reset to Normal here while a fresh instance holds the
	/// enum's default.
	/// </summary>
	public void clear()
	{
		id = new GachaId();
		gachaWindowTabKind = GachaWindowTabKind.Normal;
		drawLineups = new GachaDrawLineup[0];
	}

	public byte[] Pack() { return MsgPackEncoder.Encode(Boxers.Box_Gacha(this)); }

	public static Gacha Unpack(byte[] bin)
	{
		Gacha __T;
		Boxers.Unbox_Gacha(out __T, MsgPackDecoder.Decode(bin));
		return __T;
	}

	public GachaId id = new GachaId();
	public GachaDrawLineup[] drawLineups = new GachaDrawLineup[0];
}


	/// <summary>
	/// Full price record: amount and payment type, a window from startsAt to endsAt, a publish
	/// flag, a discounted amount with discountCount, a countResetFlag, and a draw limit with its
	/// reset type. GachaPriceForClient carries only part of these fields.
	/// </summary>
	public class GachaPrice
{
	public bool publish;
	public uint amount;
	public GachaPaymentType paymentType;
	public bool countResetFlag;
	public uint afterDiscountAmount;
	public uint discountCount;
	public uint drawLimitNum;
	public GachaDrawLimitResetType drawLimitResetType;

	public void clear()
	{
		id = new GachaPriceId();
		startsAt = new ServerTime();
		endsAt = new ServerTime();
		publish = false;
		amount = (uint)0;
		// clear picks GreetingPoint as the payment type; a newly constructed instance holds the
		// enum's default value instead.
		paymentType = GachaPaymentType.GreetingPoint;
		countResetFlag = false;
		afterDiscountAmount = (uint)0;
		discountCount = (uint)0;
		drawLimitNum = (uint)0;
		drawLimitResetType = GachaDrawLimitResetType.None;
	}

	public byte[] Pack() { return MsgPackEncoder.Encode(Boxers.Box_GachaPrice(this)); }

	public static GachaPrice Unpack(byte[] bin)
	{
		GachaPrice __T;
		Boxers.Unbox_GachaPrice(out __T, MsgPackDecoder.Decode(bin));
		return __T;
	}

	public GachaPriceId id = new GachaPriceId();
	public ServerTime startsAt = new ServerTime();
	public ServerTime endsAt = new ServerTime();
}


	/// <summary>
	/// Flat list of GachaPrice records; this class enforces no order and no uniqueness of price
	/// ids.
	/// </summary>
	public class GachaPriceTable
{
	public void clear()
	{
		prices = new GachaPrice[0];
	}

	public byte[] Pack() { return MsgPackEncoder.Encode(Boxers.Box_GachaPriceTable(this)); }

	public static GachaPriceTable Unpack(byte[] bin)
	{
		GachaPriceTable __T;
		Boxers.Unbox_GachaPriceTable(out __T, MsgPackDecoder.Decode(bin));
		return __T;
	}

	public GachaPrice[] prices = new GachaPrice[0];
}


	/// <summary>
	/// Draw limit state for a price: the limit, how it resets, the current drawCount and the
	/// resetDateTime; this class does not compare drawCount with drawLimitNum.
	/// </summary>
	public class GachaDrawLimitData
{
	public uint drawLimitNum;
	public GachaDrawLimitResetType drawLimitResetType;
	public uint drawCount;

	public void clear()
	{
		drawLimitNum = (uint)0;
		drawLimitResetType = GachaDrawLimitResetType.None;
		drawCount = (uint)0;
		resetDateTime = new ServerTime();
	}

	public byte[] Pack() { return MsgPackEncoder.Encode(Boxers.Box_GachaDrawLimitData(this)); }

	public static GachaDrawLimitData Unpack(byte[] bin)
	{
		GachaDrawLimitData __T;
		Boxers.Unbox_GachaDrawLimitData(out __T, MsgPackDecoder.Decode(bin));
		return __T;
	}

	public ServerTime resetDateTime = new ServerTime();
}


	/// <summary>
	/// Client-facing price: keeps id, window, amount, payment type and afterDiscountAmount from
	/// GachaPrice, drops publish, countResetFlag, discountCount and the flat limit fields, and adds
	/// remainingDiscountCount plus a nested GachaDrawLimitData that also carries drawCount and
	/// resetDateTime.
	/// </summary>
	public class GachaPriceForClient
{
	public uint amount;
	public GachaPaymentType paymentType;
	public uint afterDiscountAmount;
	public uint remainingDiscountCount;

	public void clear()
	{
		id = new GachaPriceId();
		startsAt = new ServerTime();
		endsAt = new ServerTime();
		amount = (uint)0;
		paymentType = GachaPaymentType.GreetingPoint;
		afterDiscountAmount = (uint)0;
		remainingDiscountCount = (uint)0;
		// drawLimit is replaced with a new object rather than cleared in place, like every other
		// nested object reset in this file.
		drawLimit = new GachaDrawLimitData();
	}

	public byte[] Pack() { return MsgPackEncoder.Encode(Boxers.Box_GachaPriceForClient(this)); }

	public static GachaPriceForClient Unpack(byte[] bin)
	{
		GachaPriceForClient __T;
		Boxers.Unbox_GachaPriceForClient(out __T, MsgPackDecoder.Decode(bin));
		return __T;
	}

	public GachaPriceId id = new GachaPriceId();
	public ServerTime startsAt = new ServerTime();
	public ServerTime endsAt = new ServerTime();
	public GachaDrawLimitData drawLimit = new GachaDrawLimitData();
}


	/// <summary>
	/// Groups client prices under one priceId together with a count; count is a separate field, not
	/// derived from prices.Length, so the two can differ.
	/// </summary>
	public class GachaPriceListForClient
{
	public uint count;

	public void clear()
	{
		priceId = new GachaPriceId();
		count = (uint)0;
		prices = new GachaPriceForClient[0];
	}

	public byte[] Pack() { return MsgPackEncoder.Encode(Boxers.Box_GachaPriceListForClient(this)); }

	public static GachaPriceListForClient Unpack(byte[] bin)
	{
		GachaPriceListForClient __T;
		Boxers.Unbox_GachaPriceListForClient(out __T, MsgPackDecoder.Decode(bin));
		return __T;
	}

	public GachaPriceId priceId = new GachaPriceId();
	public GachaPriceForClient[] prices = new GachaPriceForClient[0];
}


	/// <summary>
	/// Client view of a Gacha: same id and tab kind, but priceLists of client prices take the place
	/// of drawLineups, so rarity and lineup data do not travel in this message.
	/// </summary>
	public class GachaForClient
{
	public GachaWindowTabKind gachaWindowTabKind;

	public void clear()
	{
		id = new GachaId();
		gachaWindowTabKind = GachaWindowTabKind.Normal;
		priceLists = new GachaPriceListForClient[0];
	}

	public byte[] Pack() { return MsgPackEncoder.Encode(Boxers.Box_GachaForClient(this)); }

	public static GachaForClient Unpack(byte[] bin)
	{
		GachaForClient __T;
		Boxers.Unbox_GachaForClient(out __T, MsgPackDecoder.Decode(bin));
		return __T;
	}

	public GachaId id = new GachaId();
	public GachaPriceListForClient[] priceLists = new GachaPriceListForClient[0];
}


	/// <summary>
	/// Pairs an e_Class value with a t_Commodity; clear resets the class to Fighter, and GachaTable
	/// keeps a list of these beside its gachas.
	/// </summary>
	public class GachaTutorialDataRaw
{
	public e_Class cls;

	public void clear()
	{
		cls = e_Class.Fighter;
		commodity = new t_Commodity();
	}

	public byte[] Pack() { return MsgPackEncoder.Encode(Boxers.Box_GachaTutorialDataRaw(this)); }

	public static GachaTutorialDataRaw Unpack(byte[] bin)
	{
		GachaTutorialDataRaw __T;
		Boxers.Unbox_GachaTutorialDataRaw(out __T, MsgPackDecoder.Decode(bin));
		return __T;
	}

	public t_Commodity commodity = new t_Commodity();
}


	/// <summary>
	/// Root of the gacha data: the gacha definitions plus the tutorial entries, both empty arrays
	/// after construction or clear.
	/// </summary>
	public class GachaTable
{
	public void clear()
	{
		gachas = new Gacha[0];
		gachaTutorials = new GachaTutorialDataRaw[0];
	}

	public byte[] Pack() { return MsgPackEncoder.Encode(Boxers.Box_GachaTable(this)); }

	public static GachaTable Unpack(byte[] bin)
	{
		GachaTable __T;
		Boxers.Unbox_GachaTable(out __T, MsgPackDecoder.Decode(bin));
		return __T;
	}

	public Gacha[] gachas = new Gacha[0];
	public GachaTutorialDataRaw[] gachaTutorials = new GachaTutorialDataRaw[0];
}


	/// <summary>
	/// Holds a byte stageKind, a CharShapeId named boxModelId and a lotteryValue array; as a byte,
	/// stageKind is limited to 0 through 255.
	/// </summary>
	public class GachaDirection
{
	public byte stageKind;

	public void clear()
	{
		stageKind = (byte)0;
		boxModelId = new CharShapeId();
		lotteryValue = new uint[0];
	}

	public byte[] Pack() { return MsgPackEncoder.Encode(Boxers.Box_GachaDirection(this)); }

	public static GachaDirection Unpack(byte[] bin)
	{
		GachaDirection __T;
		Boxers.Unbox_GachaDirection(out __T, MsgPackDecoder.Decode(bin));
		return __T;
	}

	public CharShapeId boxModelId = new CharShapeId();
	public uint[] lotteryValue = new uint[0];
}


	/// <summary>
	/// Wraps a list of GachaDirection entries so the whole set packs as one message.
	/// </summary>
	public class t_GachaDirectionHeader
{
	public void clear()
	{
		directions = new GachaDirection[0];
	}

	public byte[] Pack() { return MsgPackEncoder.Encode(Boxers.Box_t_GachaDirectionHeader(this)); }

	public static t_GachaDirectionHeader Unpack(byte[] bin)
	{
		t_GachaDirectionHeader __T;
		Boxers.Unbox_t_GachaDirectionHeader(out __T, MsgPackDecoder.Decode(bin));
		return __T;
	}

	public GachaDirection[] directions = new GachaDirection[0];
}


	/// <summary>
	/// Three URL strings for one gacha id; they start, and reset, as empty strings rather than
	/// null.
	/// </summary>
	public class GachaUrls
{
	public void clear()
	{
		id = new GachaId();
		lineupUrl = "";
		lineupImageUrl = "";
		gachaImageUrl = "";
	}

	public byte[] Pack() { return MsgPackEncoder.Encode(Boxers.Box_GachaUrls(this)); }

	public static GachaUrls Unpack(byte[] bin)
	{
		GachaUrls __T;
		Boxers.Unbox_GachaUrls(out __T, MsgPackDecoder.Decode(bin));
		return __T;
	}

	public GachaId id = new GachaId();
	public string lineupUrl = "";
	public string lineupImageUrl = "";
	public string gachaImageUrl = "";
}


	/// <summary>
	/// List of GachaUrls entries; no uniqueness of gacha ids is enforced here.
	/// </summary>
	public class GachaUrlsList
{
	public void clear()
	{
		urls = new GachaUrls[0];
	}

	public byte[] Pack() { return MsgPackEncoder.Encode(Boxers.Box_GachaUrlsList(this)); }

	public static GachaUrlsList Unpack(byte[] bin)
	{
		GachaUrlsList __T;
		Boxers.Unbox_GachaUrlsList(out __T, MsgPackDecoder.Decode(bin));
		return __T;
	}

	public GachaUrls[] urls = new GachaUrls[0];
}


	/// <summary>
	/// Request with no fields: clear has nothing to reset, yet Pack still encodes whatever
	/// Boxers.Box_GmsvRequestGachaList produces for the empty object.
	/// </summary>
	public class GmsvRequestGachaList
{
	public void clear()
	{
	}

	public byte[] Pack() { return MsgPackEncoder.Encode(Boxers.Box_GmsvRequestGachaList(this)); }

	public static GmsvRequestGachaList Unpack(byte[] bin)
	{
		GmsvRequestGachaList __T;
		Boxers.Unbox_GmsvRequestGachaList(out __T, MsgPackDecoder.Decode(bin));
		return __T;
	}

}


	/// <summary>
	/// Reply to the list request, carrying client views only, not the full Gacha definitions.
	/// </summary>
	public class GmsvGachaList
{
	public void clear()
	{
		gachas = new GachaForClient[0];
	}

	public byte[] Pack() { return MsgPackEncoder.Encode(Boxers.Box_GmsvGachaList(this)); }

	public static GmsvGachaList Unpack(byte[] bin)
	{
		GmsvGachaList __T;
		Boxers.Unbox_GmsvGachaList(out __T, MsgPackDecoder.Decode(bin));
		return __T;
	}

	public GachaForClient[] gachas = new GachaForClient[0];
}


	/// <summary>
	/// One prize: a 64-bit itemUID and the commodity it stands for.
	/// </summary>
	public class GachaPrize
{
	public ulong itemUID;

	public void clear()
	{
		itemUID = (ulong)0;
		commodity = new t_Commodity();
	}

	public byte[] Pack() { return MsgPackEncoder.Encode(Boxers.Box_GachaPrize(this)); }

	public static GachaPrize Unpack(byte[] bin)
	{
		GachaPrize __T;
		Boxers.Unbox_GachaPrize(out __T, MsgPackDecoder.Decode(bin));
		return __T;
	}

	public t_Commodity commodity = new t_Commodity();
}


	/// <summary>
	/// Draw request naming the gacha, the price id and a GachaPriceForClient copy of the price;
	/// this class does not check that price.id matches gachaPriceId.
	/// </summary>
	public class GmsvRequestGachaDraw
{
	public void clear()
	{
		gachaId = new GachaId();
		gachaPriceId = new GachaPriceId();
		price = new GachaPriceForClient();
	}

	public byte[] Pack() { return MsgPackEncoder.Encode(Boxers.Box_GmsvRequestGachaDraw(this)); }

	public static GmsvRequestGachaDraw Unpack(byte[] bin)
	{
		GmsvRequestGachaDraw __T;
		Boxers.Unbox_GmsvRequestGachaDraw(out __T, MsgPackDecoder.Decode(bin));
		return __T;
	}

	public GachaId gachaId = new GachaId();
	public GachaPriceId gachaPriceId = new GachaPriceId();
	public GachaPriceForClient price = new GachaPriceForClient();
}


	/// <summary>
	/// Draw outcome: the price id used, a GachaValidation result and the prizes, which stay an
	/// empty array unless filled.
	/// </summary>
	public class GmsvGachaDrawResult
{
	public GachaValidation validation;

	public void clear()
	{
		gachaPriceId = new GachaPriceId();
		// clear resets validation to Success, so a cleared result reads as successful until the
		// field is set; a fresh instance holds the enum's default instead.
		validation = GachaValidation.Success;
		prizes = new GachaPrize[0];
	}

	public byte[] Pack() { return MsgPackEncoder.Encode(Boxers.Box_GmsvGachaDrawResult(this)); }

	public static GmsvGachaDrawResult Unpack(byte[] bin)
	{
		GmsvGachaDrawResult __T;
		Boxers.Unbox_GmsvGachaDrawResult(out __T, MsgPackDecoder.Decode(bin));
		return __T;
	}

	public GachaPriceId gachaPriceId = new GachaPriceId();
	public GachaPrize[] prizes = new GachaPrize[0];
}


	/// <summary>
	/// The tutorial draw request names only a GachaLineupId, unlike GmsvRequestGachaDraw, which
	/// names a gacha and a price.
	/// </summary>
	public class GmsvRequestGachaTutorialDraw
{
	public void clear()
	{
		lineupId = new GachaLineupId();
	}

	public byte[] Pack() { return MsgPackEncoder.Encode(Boxers.Box_GmsvRequestGachaTutorialDraw(this)); }

	public static GmsvRequestGachaTutorialDraw Unpack(byte[] bin)
	{
		GmsvRequestGachaTutorialDraw __T;
		Boxers.Unbox_GmsvRequestGachaTutorialDraw(out __T, MsgPackDecoder.Decode(bin));
		return __T;
	}

	public GachaLineupId lineupId = new GachaLineupId();
}


	/// <summary>
	/// Tutorial draw outcome uses a plain success flag instead of GachaValidation; success starts
	/// false.
	/// </summary>
	public class GmsvGachaTutorialDrawResult
{
	public bool success;

	public void clear()
	{
		success = false;
		prizes = new GachaPrize[0];
	}

	public byte[] Pack() { return MsgPackEncoder.Encode(Boxers.Box_GmsvGachaTutorialDrawResult(this)); }

	public static GmsvGachaTutorialDrawResult Unpack(byte[] bin)
	{
		GmsvGachaTutorialDrawResult __T;
		Boxers.Unbox_GmsvGachaTutorialDrawResult(out __T, MsgPackDecoder.Decode(bin));
		return __T;
	}

	public GachaPrize[] prizes = new GachaPrize[0];
}


	/// <summary>
	/// Payment entry keyed by character (cuid) and price id, with payment type, time, amount paid
	/// and the commodity.
	/// </summary>
	public class GachaPaymentRecord
{
	public GachaPaymentType paymentType;
	public uint paymentPrice;

	public void clear()
	{
		cuid = new CharacterUID();
		priceId = new GachaPriceId();
		paymentType = GachaPaymentType.GreetingPoint;
		paymentDateTime = new ServerTime();
		paymentPrice = (uint)0;
		commodity = new t_Commodity();
	}

	public byte[] Pack() { return MsgPackEncoder.Encode(Boxers.Box_GachaPaymentRecord(this)); }

	public static GachaPaymentRecord Unpack(byte[] bin)
	{
		GachaPaymentRecord __T;
		Boxers.Unbox_GachaPaymentRecord(out __T, MsgPackDecoder.Decode(bin));
		return __T;
	}

	public CharacterUID cuid = new CharacterUID();
	public GachaPriceId priceId = new GachaPriceId();
	public ServerTime paymentDateTime = new ServerTime();
	public t_Commodity commodity = new t_Commodity();
}


	/// <summary>
	/// Client form of the payment entry: gachaId takes the place of priceId, and cuid and
	/// paymentPrice are left out.
	/// </summary>
	public class GachaPaymentRecordForClient
{
	public GachaPaymentType paymentType;

	public void clear()
	{
		gachaId = new GachaId();
		paymentType = GachaPaymentType.GreetingPoint;
		paymentDateTime = new ServerTime();
		commodity = new t_Commodity();
	}

	public byte[] Pack() { return MsgPackEncoder.Encode(Boxers.Box_GachaPaymentRecordForClient(this)); }

	public static GachaPaymentRecordForClient Unpack(byte[] bin)
	{
		GachaPaymentRecordForClient __T;
		Boxers.Unbox_GachaPaymentRecordForClient(out __T, MsgPackDecoder.Decode(bin));
		return __T;
	}

	public GachaId gachaId = new GachaId();
	public ServerTime paymentDateTime = new ServerTime();
	public t_Commodity commodity = new t_Commodity();
}


	/// <summary>
	/// Request with no fields; the reply is GmsvGachaPaymentRecords.
	/// </summary>
	public class GmsvRequestGachaPaymentRecords
{
	public void clear()
	{
	}

	public byte[] Pack() { return MsgPackEncoder.Encode(Boxers.Box_GmsvRequestGachaPaymentRecords(this)); }

	public static GmsvRequestGachaPaymentRecords Unpack(byte[] bin)
	{
		GmsvRequestGachaPaymentRecords __T;
		Boxers.Unbox_GmsvRequestGachaPaymentRecords(out __T, MsgPackDecoder.Decode(bin));
		return __T;
	}

}


	/// <summary>
	/// Reply holding client payment entries; an empty array means no entries were filled in.
	/// </summary>
	public class GmsvGachaPaymentRecords
{
	public void clear()
	{
		paymentRecords = new GachaPaymentRecordForClient[0];
	}

	public byte[] Pack() { return MsgPackEncoder.Encode(Boxers.Box_GmsvGachaPaymentRecords(this)); }

	public static GmsvGachaPaymentRecords Unpack(byte[] bin)
	{
		GmsvGachaPaymentRecords __T;
		Boxers.Unbox_GmsvGachaPaymentRecords(out __T, MsgPackDecoder.Decode(bin));
		return __T;
	}

	public GachaPaymentRecordForClient[] paymentRecords = new GachaPaymentRecordForClient[0];
}


	/// <summary>
	/// Request with no fields; the reply is GmsvIsGachaTutorialCheckResult.
	/// </summary>
	public class GmsvIsGachaTutorialCheckRequest
{
	public void clear()
	{
	}

	public byte[] Pack() { return MsgPackEncoder.Encode(Boxers.Box_GmsvIsGachaTutorialCheckRequest(this)); }

	public static GmsvIsGachaTutorialCheckRequest Unpack(byte[] bin)
	{
		GmsvIsGachaTutorialCheckRequest __T;
		Boxers.Unbox_GmsvIsGachaTutorialCheckRequest(out __T, MsgPackDecoder.Decode(bin));
		return __T;
	}

}


	/// <summary>
	/// Two independent flags, both false after construction or clear.
	/// </summary>
	public class GmsvIsGachaTutorialCheckResult
{
	public bool isClearedMissionForestFlag;
	public bool isGachaTutorialAccountCharaFinishFlag;

	public void clear()
	{
		isClearedMissionForestFlag = false;
		isGachaTutorialAccountCharaFinishFlag = false;
	}

	public byte[] Pack() { return MsgPackEncoder.Encode(Boxers.Box_GmsvIsGachaTutorialCheckResult(this)); }

	public static GmsvIsGachaTutorialCheckResult Unpack(byte[] bin)
	{
		GmsvIsGachaTutorialCheckResult __T;
		Boxers.Unbox_GmsvIsGachaTutorialCheckResult(out __T, MsgPackDecoder.Decode(bin));
		return __T;
	}

}


	/// <summary>
	/// Reset entry for one account and price id with its creation time; it is keyed by AccountUID,
	/// unlike GachaPaymentRecord, which uses CharacterUID.
	/// </summary>
	public class GachaResetRecord
{
	public void clear()
	{
		accountUID = new AccountUID();
		priceId = new GachaPriceId();
		createdAt = new ServerTime();
	}

	public byte[] Pack() { return MsgPackEncoder.Encode(Boxers.Box_GachaResetRecord(this)); }

	public static GachaResetRecord Unpack(byte[] bin)
	{
		GachaResetRecord __T;
		Boxers.Unbox_GachaResetRecord(out __T, MsgPackDecoder.Decode(bin));
		return __T;
	}

	public AccountUID accountUID = new AccountUID();
	public GachaPriceId priceId = new GachaPriceId();
	public ServerTime createdAt = new ServerTime();
}

}
