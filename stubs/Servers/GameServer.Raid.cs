// Stands in for the game server's PvP and raid requests: the contest schedule, ratings and contest rankings; the raid
// icon, raid info and keys, the season check, achievements.
// Its own rules: a contest ranking orders the rated characters by points; a key is used once and only after the
// wilderness is cleared; an achievement reward is receivable once the character's kills reach its count.
using System;
using System.Collections.Generic;
using System.Linq;
using SolteRex;
using P = SolteRex.CGmClCliBase.e_Protocol;

namespace Servers
{
	public sealed partial class Chara
	{
		/// <summary>PvP rating (points, rank) by schedule id.</summary>
		public readonly Dictionary<uint, (uint Point, PvPRank Rank)> Ratings = new Dictionary<uint, (uint, PvPRank)>();
		/// <summary>Raid keys held; raids the keys made; kills; achievement rewards taken; raid points.</summary>
		public readonly HashSet<uint> RaidKeys = new HashSet<uint>();
		public readonly List<uint> RaidsMade = new List<uint>();
		public readonly HashSet<uint> RaidRewardsTaken = new HashSet<uint>();
		public bool ClearedWilderness, RaidIconBlink = true;
		public uint RaidKills, RaidPoint = 10;
	}

	public sealed partial class GameServer
	{
		public readonly List<GmsvPvPContestData> PvPContests = new List<GmsvPvPContestData>();
		public uint OpenRaid = 1, RaidPointMax = 10;
		public RaidSeasonStatus RaidStatus = RaidSeasonStatus.Enable;
		/// <summary>The open raid's achievement rewards: reward id → kills needed.</summary>
		public readonly Dictionary<uint, uint> RaidAchievements = new Dictionary<uint, uint>();

		bool RaidRewardSeason => RaidStatus != RaidSeasonStatus.Close;
		RaidAchievementRewardId[] Receivable(Chara c) => RaidAchievements.Where(x => c.RaidKills >= x.Value).Select(x => new RaidAchievementRewardId(x.Key)).ToArray();

		PvPContestPointRanker Ranker(Chara x, uint schedule) => new PvPContestPointRanker { characterUID = new CharacterUID(x.Uid), name = x.Name, level = new CharacterLevel(x.Level),
			ratingPoint = new PvPRatingPoint(x.Ratings[schedule].Point), ratingRank = x.Ratings[schedule].Rank };

		// Takes the rewards asked for that are receivable and not yet taken.
		void TakeRaidRewards(Link l, Chara c, IEnumerable<uint> ids)
		{
			var got = ids.Where(i => c != null && RaidRewardSeason && Receivable(c).Any(r => r.Value == i) && c.RaidRewardsTaken.Add(i)).ToArray();
			Reply(l, P.E_PROTOCOL_GmsvReceiveRaidAchievementRewardResult, new GmsvReceiveRaidAchievementRewardResult { rewardIds = got.Select(i => new RaidAchievementRewardId(i)).ToArray() }.Pack());
		}

		static readonly int raidHandlers = Register(
			(P.E_PROTOCOL_GmsvPvPScheduleRequest, (g, l, a, c, b) => g.Reply(l, P.E_PROTOCOL_GmsvPvPSchedule, new GmsvPvPSchedule { contests = g.PvPContests.ToArray() }.Pack())),
			(P.E_PROTOCOL_GmsvRequestPvPRatingPoints, (g, l, a, c, b) =>
			{
				var r = GmsvRequestPvPRatingPoints.Unpack(b);
				var x = g.All().FirstOrDefault(y => y.Uid == r.cuid.Value);
				g.Reply(l, P.E_PROTOCOL_GmsvPvPRatingPoints, new GmsvPvPRatingPoints { cuid = r.cuid, ratings = x == null ? new PvPRatingData[0]
					: x.Ratings.Select(p => new PvPRatingData { scheduleId = new PvPScheduleId(p.Key), ratingPoint = new PvPRatingPoint(p.Value.Point), rank = p.Value.Rank }).ToArray() }.Pack());
			}),
			// The top ten, and the viewer with the two above and below.
			(P.E_PROTOCOL_GmsvRequestPvPContestRankingRankers, (g, l, a, c, b) =>
			{
				var r = GmsvRequestPvPContestRankingRankers.Unpack(b);
				var s = r.scheduleId.Value;
				var ranked = g.All().Where(x => x.Ratings.ContainsKey(s)).OrderByDescending(x => x.Ratings[s].Point).ToList();
				var me = ranked.FindIndex(x => x.Uid == r.viewCharacterUID.Value);
				var contest = g.PvPContests.FirstOrDefault(x => x.scheduleID.Value == s);
				g.Reply(l, P.E_PROTOCOL_GmsvPvPContestRankingRankers, new GmsvPvPContestRankingRankers { viewCharacterUID = r.viewCharacterUID, scheduleId = r.scheduleId,
					beginDate = contest?.beginDateTime ?? new ServerTime(), endDate = contest?.endDateTime ?? new ServerTime(),
					topRankers = ranked.Take(10).Select(x => g.Ranker(x, s)).ToArray(),
					aroundMine = me < 0 ? new PvPContestPointRanker[0] : ranked.Skip(Math.Max(0, me - 2)).Take(5).Select(x => g.Ranker(x, s)).ToArray() }.Pack());
			}),
			(P.E_PROTOCOL_GmsvRaidOpenCheckRequest, (g, l, a, c, b) => g.Reply(l, P.E_PROTOCOL_GmsvRaidOpenCheckResult,
				new GmsvRaidOpenCheckResult { raidID = new RaidId(g.OpenRaid), status = g.RaidStatus, blink = c != null && c.RaidIconBlink }.Pack())),
			// The blink stops unless no reward has been taken yet while some are receivable.
			(P.E_PROTOCOL_GmsvStopRaidIconAnimation, (g, l, a, c, b) =>
			{
				var all = c != null && c.RaidRewardsTaken.Count == 0 && g.Receivable(c).Any();
				if (c != null && !all) c.RaidIconBlink = false;
				g.Reply(l, P.E_PROTOCOL_GmsvStopRaidIconAnimationReply, new GmsvStopRaidIconAnimationReply { existAllRewards = all }.Pack());
			}),
			(P.E_PROTOCOL_GmsvRaidInfoRequest, (g, l, a, c, b) => g.Reply(l, P.E_PROTOCOL_GmsvRaidInfoResult, new GmsvRaidInfoResult { status = g.RaidStatus, isClearedWilderness = c?.ClearedWilderness ?? false,
				raidKeys = c?.RaidKeys.Select(k => new SendToClientRaidKeyData { keyId = new RaidKeyId(k) }).ToArray() ?? new SendToClientRaidKeyData[0],
				raidPointNotification = new RaidPointNotification { raidPointNow = new RaidPoint(c?.RaidPoint ?? 0), raidPointMax = new RaidPoint(g.RaidPointMax), raidPointLastUpdateTime = Now(), raidPointRecoveryDuration = 300 } }.Pack())),
			(P.E_PROTOCOL_GmsvReceiveRaidSeason, (g, l, a, c, b) => g.Reply(l, P.E_PROTOCOL_GmsvRaidSeasonResults, new GmsvRaidSeasonResults { isWithinRewardReceivableSeason = g.RaidRewardSeason }.Pack())),
			(P.E_PROTOCOL_GmsvUseRaidKeyRequest, (g, l, a, c, b) =>
			{
				var k = GmsvUseRaidKeyRequest.Unpack(b).keyId;
				var ret = c == null || !c.RaidKeys.Contains(k.Value) ? UseRaidKeyResult.Failed_Not_Contain_Key : !c.ClearedWilderness ? UseRaidKeyResult.Failed_UnclearMap_Wild
					: !g.RaidRewardSeason ? UseRaidKeyResult.NoOccurrence : UseRaidKeyResult.Success;
				if (ret == UseRaidKeyResult.Success) { c.RaidKeys.Remove(k.Value); c.RaidsMade.Add(k.Value); }
				g.Reply(l, P.E_PROTOCOL_GmsvUseRaidKeyResult, new GmsvUseRaidKeyResult { ret = ret, keyId = k }.Pack());
			}),
			(P.E_PROTOCOL_GmsvRequestRaidAchievementRewards, (g, l, a, c, b) => g.Reply(l, P.E_PROTOCOL_GmsvRaidAchievementRewards, new GmsvRaidAchievementRewards { killCount = c?.RaidKills ?? 0,
				receivedRewardIds = c?.RaidRewardsTaken.Select(i => new RaidAchievementRewardId(i)).ToArray() ?? new RaidAchievementRewardId[0],
				receivableRewardIds = c == null ? new RaidAchievementRewardId[0] : g.Receivable(c) }.Pack())),
			(P.E_PROTOCOL_GmsvReceiveRaidAchievementReward, (g, l, a, c, b) => g.TakeRaidRewards(l, c, new[] { GmsvReceiveRaidAchievementReward.Unpack(b).receiveRewardId.Value })),
			(P.E_PROTOCOL_GmsvReceiveRaidAchievementRewards, (g, l, a, c, b) => g.TakeRaidRewards(l, c, g.RaidAchievements.Keys.ToArray())));
	}
}
