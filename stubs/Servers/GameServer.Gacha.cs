// Stands in for the game server's gacha requests: the gacha list, a draw (paid from the count of its price's payment: the account's points, which
// nothing here credits but a prize of points, the character's greeting points or gacha tickets, told as they change; its prizes are paid out as presents are), the payment records and the start of the gacha tutorial (which sets the player flag that the
// gacha window asks before it starts the tutorial). Its own rules: a draw names a gacha,
// one of its price lists and the price it was shown; a price in season is paid (the discount while uses remain) and
// gives the list's count of prizes, each drawn at random from the lineup.
using System;
using System.Collections.Generic;
using System.Linq;
using SolteRex;
using P = SolteRex.CGmClCliBase.e_Protocol;

namespace Servers
{
	public sealed partial class Chara
	{
		public readonly List<GachaPaymentRecordForClient> GachaRecords = new List<GachaPaymentRecordForClient>();
		public bool GachaTutorialStarted;
		/// <summary>Gacha tickets held: gold, silver, bronze, event.</summary>
		public readonly int[] GachaTickets = new int[4];
	}

	public sealed partial class GameServer
	{
		/// <summary>The gachas on offer; by default the shipped gachas (the gacha table's ids), the first on the rare tab (one draw for 300 points) and the second on the normal tab (one draw for 100 greeting points), for 30 days from now.</summary>
		public readonly List<GachaForClient> Gachas = new[] { (GachaWindowTabKind.Special, GachaPaymentType.VLPoint, 300u), (GachaWindowTabKind.Normal, GachaPaymentType.GreetingPoint, 100u) }
			.Zip(Table("GachaDataLoader/GachaUrls", GachaUrlsList.Unpack)?.urls ?? new GachaUrls[0], (x, u) => (x.Item1, x.Item2, x.Item3, u.id))
			.Select((x, i) => new GachaForClient { id = x.id, gachaWindowTabKind = x.Item1, priceLists = new[] { new GachaPriceListForClient { priceId = new GachaPriceId((uint)i + 1), count = 1,
				prices = new[] { new GachaPriceForClient { id = new GachaPriceId((uint)i + 1), paymentType = x.Item2, amount = x.Item3, afterDiscountAmount = x.Item3, startsAt = Now(), endsAt = new ServerTime(Now().Value + 30 * 86400) } } } } }).ToList();
		/// <summary>The gacha tickets' names in the client's ticket table, in the order of Chara.GachaTickets (and of their categories and payments).</summary>
		static readonly TicketName[] gachaTicketNames = { TicketKind.GoldGacha, TicketKind.SilverGacha, TicketKind.BronzeGacha, TicketKind.EventGacha };
		/// <summary>What a draw can give.</summary>
		public t_Commodity[] GachaLineup = Enumerable.Range(1, 3).Select(i => new t_Commodity { category = e_CommodityCategory.Money, num = 1000 * i }).ToArray();
		readonly Random gachaRandom = new Random();

		GmsvGachaDrawResult Draw(Link l, Account a, Chara c, GmsvRequestGachaDraw r)
		{
			var list = Gachas.FirstOrDefault(x => x.id == r.gachaId)?.priceLists.FirstOrDefault(x => x.priceId == r.gachaPriceId);
			var price = list?.prices.FirstOrDefault(x => x.paymentType == r.price.paymentType && x.amount == r.price.amount);
			var amount = price == null ? 0 : price.remainingDiscountCount > 0 ? price.afterDiscountAmount : price.amount;
			var now = Now().Value;
			// A price is paid from the count of its payment: points, greeting points, or one of the gacha tickets (any other payment is invalid).
			var kind = price?.paymentType ?? GachaPaymentType.Tutorial;
			var ticket = kind - GachaPaymentType.GoldTicket;
			var have = c == null ? 0 : kind == GachaPaymentType.VLPoint ? a.VLPoints : kind == GachaPaymentType.GreetingPoint ? c.GreetingPointsHeld : ticket >= 0 && ticket < 4 ? c.GachaTickets[ticket] : -1;
			var result = c == null || price == null ? GachaValidation.PriceNotFound
				: now < price.startsAt.Value || now > price.endsAt.Value ? GachaValidation.OutOfSeason
				: have < 0 ? GachaValidation.InvalidKind
				: have >= amount ? GachaValidation.Success
				: kind == GachaPaymentType.VLPoint ? GachaValidation.VLPointShortage : kind == GachaPaymentType.GreetingPoint ? GachaValidation.GreetingPointShortage : GachaValidation.TicketShortage;
			if (result != GachaValidation.Success) return new GmsvGachaDrawResult { validation = result, gachaPriceId = r.gachaPriceId };
			if (kind == GachaPaymentType.VLPoint) a.VLPoints -= (int)amount;
			else if (kind == GachaPaymentType.GreetingPoint) { c.GreetingPoints -= (int)amount; GreetingPoints(l, c); }
			else Ticket(l, gachaTicketNames[ticket], c.GachaTickets[ticket] -= (int)amount);
			if (price.remainingDiscountCount > 0) price.remainingDiscountCount--;
			var drawn = Enumerable.Range(0, (int)list.count).Select(_ => GachaLineup[gachaRandom.Next(GachaLineup.Length)]).ToArray();
			var uids = PayOut(l, c, drawn);
			var prizes = drawn.Select((x, k) => new GachaPrize { commodity = x, itemUID = uids[k] }).ToArray();
			c.GachaRecords.AddRange(prizes.Select(p => new GachaPaymentRecordForClient { paymentType = price.paymentType, gachaId = r.gachaId, paymentDateTime = Now(), commodity = p.commodity }));
			return new GmsvGachaDrawResult { validation = result, gachaPriceId = r.gachaPriceId, prizes = prizes };
		}

		static readonly int gachaHandlers = Register(
			(P.E_PROTOCOL_GmsvRequestGachaList, (g, l, a, c, b) => g.Reply(l, P.E_PROTOCOL_GmsvGachaList, new GmsvGachaList { gachas = g.Gachas.ToArray() }.Pack())),
			(P.E_PROTOCOL_GmsvRequestGachaDraw, (g, l, a, c, b) => g.Reply(l, P.E_PROTOCOL_GmsvGachaDrawResult, g.Draw(l, a, c, GmsvRequestGachaDraw.Unpack(b)).Pack())),
			(P.E_PROTOCOL_GmsvRequestGachaPaymentRecords, (g, l, a, c, b) =>
				g.Reply(l, P.E_PROTOCOL_GmsvGachaPaymentRecords, new GmsvGachaPaymentRecords { paymentRecords = c?.GachaRecords.ToArray() ?? new GachaPaymentRecordForClient[0] }.Pack())),
			(P.E_PROTOCOL_GmsvStartGachaTutorial, (g, l, a, c, b) =>
			{
				// The start marks the gacha select tutorial seen, so the window does not start it again (nor for the account's
				// other characters); the client gets all flags set.
				if (c == null || !c.Flags.Add(PlayerFlag.GachaSelectTutorial)) return;
				c.GachaTutorialStarted = a.ClearedGachaTutorial = true;
				g.Flags(l, c);
			}));
	}
}
