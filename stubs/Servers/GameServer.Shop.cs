// Stands in for the game server's shop-area requests: account points (read only; never credited here), birthday
// for paid items, the daily login bonus, serial codes and invitation codes, the coin shop. Its own rules: 20 is of
// age; a serial code is 16 characters, used once an account, three wrong tries lock entry; an invitation code is the
// character's uid in 8 digits, entered once a character, counted up to InvitationLimit an inviter; a coin type's
// coin is the shipped coin source of that type, a prize is on sale between its times (no end time: always) and traded
// within its limits (account first) for its coins, and its prize paid out (an item prize only while it fits in the bag).
// The review prompt's account flags: the cases the account cleared (set by the caller), the cases whose prompt was shown, whether it reviewed.
using System;
using System.Collections.Generic;
using System.Linq;
using SolteRex;
using P = SolteRex.CGmClCliBase.e_Protocol;

namespace Servers
{
	public sealed partial class Account
	{
		public (uint Year, uint Month)? Birthday;
		public ushort LoginBonusStep;
		public DateTime LoginBonusDay;
		public readonly HashSet<string> UsedSerialCodes = new HashSet<string>();
		public int SerialFailures;
		/// <summary>Coin-shop trades by prize id.</summary>
		public readonly Dictionary<uint, uint> Trades = new Dictionary<uint, uint>();
		/// <summary>Review prompt: the cases cleared and the cases shown; the gacha tutorial cleared; reviewed.</summary>
		public readonly HashSet<CaseToShowReviewWindow> ReviewCleared = new HashSet<CaseToShowReviewWindow>(), ReviewShown = new HashSet<CaseToShowReviewWindow>();
		public bool ClearedGachaTutorial, Reviewed;
	}

	public sealed partial class Chara
	{
		public ulong InvitedBy;
		public int Invited;
		/// <summary>Coins by coin id; coin-shop trades by prize id.</summary>
		public readonly Dictionary<uint, uint> Coins = new Dictionary<uint, uint>();
		public readonly Dictionary<uint, uint> Trades = new Dictionary<uint, uint>();
	}

	public sealed partial class GameServer
	{
		/// <summary>The login bonus a day in turn (step 1 = the first); after the last it starts again.</summary>
		public t_Commodity[] LoginBonusLineup = Enumerable.Range(1, 7).Select(i => new t_Commodity { category = e_CommodityCategory.Money, num = 100 * i }).ToArray();
		/// <summary>Serial codes that exist.</summary>
		public readonly HashSet<string> SerialCodes = new HashSet<string>();
		public int InvitationLimit = 5;
		/// <summary>The coin shop's prizes.</summary>
		public readonly List<t_CoinPrizeDataOne> CoinPrizes = new List<t_CoinPrizeDataOne>();

		public static string InvitationCodeOf(Chara c) { return c.Uid.ToString("D8"); }

		CheckBirthdayRequestResult AgeCheck(Account a)
		{
			if (a.Birthday == null) return CheckBirthdayRequestResult.NotRegisteredUserBirthday;
			var now = DateTime.UtcNow;
			return (now.Year - a.Birthday.Value.Year) * 12 + now.Month - a.Birthday.Value.Month >= 20 * 12 ? CheckBirthdayRequestResult.Success : CheckBirthdayRequestResult.Nonage;
		}

		// The inviter by code, or WrongCode; Limited when the inviter has invited InvitationLimit.
		e_InvitationCodeOperationResult Inviter(Chara me, InvitationCode code, out Chara inviter)
		{
			inviter = All().FirstOrDefault(x => x != me && InvitationCodeOf(x) == code.Value);
			return inviter == null ? e_InvitationCodeOperationResult.WrongCode : inviter.Invited >= InvitationLimit ? e_InvitationCodeOperationResult.Limited : e_InvitationCodeOperationResult.Success;
		}

		static bool OnSale(t_CoinPrizeDataOne p) { var now = Now().Value; return p.beginTime.Value <= now && (p.endTime.Value == 0 || now < p.endTime.Value); }

		static uint Traded(Account a, Chara c, t_CoinPrizeDataOne p) { a.Trades.TryGetValue(p.prizeId.Value, out var x); c.Trades.TryGetValue(p.prizeId.Value, out var y); return p.accountLimit != 0 ? x : y; }

		/// <summary>Each coin type's coin id, as the shipped coin sources name it.</summary>
		static readonly Dictionary<e_CoinType, uint> coinIds = Table("GlobalDataInbin/GlobalCoinDatas", CoinSourceTable.Unpack)?.coinSources.ToDictionary(x => x.type, x => x.coinId.Value) ?? new Dictionary<e_CoinType, uint>();

		static CoinNum Coin(Chara c, e_CoinType t) { var id = coinIds.GetValueOrDefault(t); c.Coins.TryGetValue(id, out var n); return new CoinNum { id = new CoinId(id), num = n }; }

		static readonly int shopHandlers = Register(
			(P.E_PROTOCOL_GmsvRequestAccountFlagForReview, (g, l, a, c, b) => g.Reply(l, P.E_PROTOCOL_GmsvAccountFlagForReview, new GmsvAccountFlagForReview {
				clearedGachaTutorial = a.ClearedGachaTutorial, reviewed = a.Reviewed,
				clearedForest3 = a.ReviewCleared.Contains(CaseToShowReviewWindow.FinishedForest3), showingAfterForest3 = a.ReviewShown.Contains(CaseToShowReviewWindow.FinishedForest3),
				clearedForest5 = a.ReviewCleared.Contains(CaseToShowReviewWindow.FinishedForest5), showingAfterForest5 = a.ReviewShown.Contains(CaseToShowReviewWindow.FinishedForest5),
				clearedSleipnir = a.ReviewCleared.Contains(CaseToShowReviewWindow.FinishedSleipnir), showingAfterSleipnir = a.ReviewShown.Contains(CaseToShowReviewWindow.FinishedSleipnir) }.Pack())),
			(P.E_PROTOCOL_GmsvShowReviewWindow, (g, l, a, c, b) => a.ReviewShown.Add(GmsvShowReviewWindow.Unpack(b).caseToShow)),
			(P.E_PROTOCOL_GmsvAcceptToReview, (g, l, a, c, b) => a.Reviewed = true),
			(P.E_PROTOCOL_GmsvReferenceVLPointRequest, (g, l, a, c, b) =>
				g.Reply(l, P.E_PROTOCOL_GmsvReferenceVLPointReply, new GmsvReferenceVLPointReply { point = new VLPoint(a.VLPoints), gratisPoint = new VLPoint(0) }.Pack())),
			(P.E_PROTOCOL_GmsvCheckBirthdayRequest, (g, l, a, c, b) =>
				g.Reply(l, P.E_PROTOCOL_GmsvCheckBirthdayRequestResult, new GmsvCheckBirthdayRequestResult { result = g.AgeCheck(a) }.Pack())),
			(P.E_PROTOCOL_GmsvRegisterUserBirthdayRequest, (g, l, a, c, b) =>
			{
				var r = GmsvRegisterUserBirthdayRequest.Unpack(b);
				if (r.month < 1 || r.month > 12 || r.year < 1900 || r.year > DateTime.UtcNow.Year) { g.Reply(l, P.E_PROTOCOL_GmsvRegisterUserBirthdayError, new GmsvRegisterUserBirthdayError { error = RegisterUserBirthdayResult.InvalidValue }.Pack()); return; }
				a.Birthday = (r.year, r.month);
				g.Reply(l, P.E_PROTOCOL_GmsvCheckBirthdayRequestResult, new GmsvCheckBirthdayRequestResult { result = g.AgeCheck(a) }.Pack());
			}),
			// Once a (UTC) day: the next step of the lineup.
			(P.E_PROTOCOL_GmsvTakeLoginBonus, (g, l, a, c, b) =>
			{
				if (a.LoginBonusDay == DateTime.UtcNow.Date || g.LoginBonusLineup.Length == 0) return;
				a.LoginBonusDay = DateTime.UtcNow.Date;
				a.LoginBonusStep = (ushort)(a.LoginBonusStep % g.LoginBonusLineup.Length + 1);
				g.Reply(l, P.E_PROTOCOL_GmsvShowLoginBonusCondition, new GmsvShowLoginBonusCondition { group = LoginBonusGroupName.Usual,
					normalBonus = new LoginBonusCondition { step = new LoginBonusStep(a.LoginBonusStep), lineup = g.LoginBonusLineup } }.Pack());
			}),
			(P.E_PROTOCOL_GmsvTellEnabledToInputSerialCode, (g, l, a, c, b) =>
				g.Reply(l, P.E_PROTOCOL_GmsvEnabledToInputSerialCode, new GmsvEnabledToInputSerialCode { enabled = a.SerialFailures < 3 }.Pack())),
			(P.E_PROTOCOL_GmsvRequestToAuthenticateSerialCode, (g, l, a, c, b) =>
			{
				var code = GmsvRequestToAuthenticateSerialCode.Unpack(b).serialCode ?? new SerialCode("");
				var v = code.Value ?? "";
				var result = a.SerialFailures >= 3 ? e_ResultToAuthenticateSerialCode.ThirdFailure
					: v.Length != 16 || !v.All(char.IsLetterOrDigit) ? e_ResultToAuthenticateSerialCode.Invalid
					: !g.SerialCodes.Contains(v) ? e_ResultToAuthenticateSerialCode.NoExistence
					: !a.UsedSerialCodes.Add(v) ? e_ResultToAuthenticateSerialCode.AlreadyUsed : e_ResultToAuthenticateSerialCode.Success;
				if (result == e_ResultToAuthenticateSerialCode.Invalid || result == e_ResultToAuthenticateSerialCode.NoExistence) a.SerialFailures++;
				g.Reply(l, P.E_PROTOCOL_GmsvResultToAuthenticateSerialCode, new GmsvResultToAuthenticateSerialCode { serialCode = new SerialCode(v), result = result }.Pack());
			}),
			// At the title (before a character): only whether the code is good.
			(P.E_PROTOCOL_GmsvCheckInvitationCodeRequest, (g, l, a, c, b) =>
			{
				var code = GmsvCheckInvitationCodeRequest.Unpack(b).code;
				g.Reply(l, P.E_PROTOCOL_GmsvCheckInvitationCodeResult, new GmsvCheckInvitationCodeResult { code = new InvitationCode(code.Value ?? ""), result = g.Inviter(c, code, out _) }.Pack());
			}),
			(P.E_PROTOCOL_GmsvInputInvitationCodeRequest, (g, l, a, c, b) =>
			{
				var code = GmsvInputInvitationCodeRequest.Unpack(b).code;
				Chara inviter = null;
				var result = c == null ? e_InvitationCodeOperationResult.WrongCode : c.InvitedBy != 0 ? e_InvitationCodeOperationResult.Registered : g.Inviter(c, code, out inviter);
				if (result == e_InvitationCodeOperationResult.Success) { c.InvitedBy = inviter.Uid; inviter.Invited++; }
				g.Reply(l, P.E_PROTOCOL_GmsvInputInvitationCodeResult, new GmsvInputInvitationCodeResult { code = new InvitationCode(code.Value ?? ""), result = result }.Pack());
			}),
			(P.E_PROTOCOL_GmsvRequestCoinShopList, (g, l, a, c, b) =>
			{
				if (c == null) return;
				var t = GmsvRequestCoinShopList.Unpack(b).type;
				g.Reply(l, P.E_PROTOCOL_GmsvCoinShopListResult, new GmsvCoinShopListResult { guildCoin = Coin(c, e_CoinType.Guild), raidCoin = Coin(c, e_CoinType.Raid), eventCoin = Coin(c, e_CoinType.Event),
					dataList = g.CoinPrizes.Where(p => p.type == t && OnSale(p)).Select(p => new CoinPrizeDataCli { prize = p, nowTradeCount = Traded(a, c, p) }).ToArray() }.Pack());
			}),
			(P.E_PROTOCOL_GmsvRequestTradePrize, (g, l, a, c, b) =>
			{
				if (c == null) return;
				var id = GmsvRequestTradePrize.Unpack(b).prizeId.Value;
				var p = g.CoinPrizes.FirstOrDefault(x => x.prizeId.Value == id);
				var have = p == null ? 0 : Coin(c, p.type).num;
				var result = p == null || !OnSale(p) ? e_CoinPrizeTradeResult.FailureTimeLimit
					: p.accountLimit != 0 && Traded(a, c, p) >= p.accountLimit ? e_CoinPrizeTradeResult.FailureAccountLimit
					: p.accountLimit == 0 && p.characterLimit != 0 && Traded(a, c, p) >= p.characterLimit ? e_CoinPrizeTradeResult.FailureCharacterLimit
					: have < p.needCoinNum ? e_CoinPrizeTradeResult.FailureCoinLack : !Fit(c, new[] { p.prizeItem }) ? e_CoinPrizeTradeResult.FailureItemFull : e_CoinPrizeTradeResult.Success;
				if (result == e_CoinPrizeTradeResult.Success)
				{
					have -= p.needCoinNum;
					c.Coins[coinIds.GetValueOrDefault(p.type)] = have;
					a.Trades[id] = a.Trades.GetValueOrDefault(id) + 1;
					c.Trades[id] = c.Trades.GetValueOrDefault(id) + 1;
					g.PayOut(l, c, new[] { p.prizeItem });
				}
				g.Reply(l, P.E_PROTOCOL_GmsvTradePrizeResult, new GmsvTradePrizeResult { num = have, result = result }.Pack());
			}));
	}
}
