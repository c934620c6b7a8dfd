// Stands in for the game server's PvP and raid requests: the contest schedule, ratings and contest rankings; the raid
// icon, raid info and keys, the season check, achievements; raid battles (made by a key, of its difficulty), their damage pushes and
// time-out, battle records (the ended battles entered) and rewards.
// Its own rules: a contest ranking orders the contest's characters by contest points (rank 1 the most); a key is used once and only after the
// wilderness is cleared, while no battle of the character's own runs; an achievement reward is receivable once the character's kills reach its count (taking it pays its shipped goods); an entrant
// is told each RaidDamageStep of damage it passes (with a damage reward) and its rank by damage; a battle's reward
// (RaidRewards, by result) is taken (its goods paid out) once an entrant, after the battle ends, within the reward season; entering a
// running battle spends the RP chosen (RaidPointMax at most) and warps the entrant into the raid's map (RaidMap) with the
// battle's opening, its floor begun at the battle's begin; short RP is offered for RaidPointPrice account
// points (unpaid unless a test sets them), which fill it up.
// The battle itself is not run here: RaidHit and RaidTimeout stand for what happens in it.
// A PvP match (its teams, battle points, times) is played likewise: PvPBegin, PvPScore and PvPConclude stand for what
// the match does; each member is told its team's group; the team with more points wins (equal: a draw). A watch request lists the matches running and
// warps the watcher into PvPWatchMap; with none running it answers NoExistGame.
// The entryable list splits the running battles of the difficulty asked: those of the character, of battles it entered,
// of its guild or friends (no random) and the rest (random). An RP potion fills RP up. A PvP contest open now is entered
// through a party lobby bound for its map (the stamina the map takes, as the area map table holds it, checked first); a fallen member (offered the PvP revival window) revives by a ticket,
// account points (RevivalPrice) or its team's battle points (PvPRevivalBP), and the match is told.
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
		/// <summary>Contest points by schedule id (the contests the character took part in).</summary>
		public readonly Dictionary<uint, uint> ContestPoints = new Dictionary<uint, uint>();
		/// <summary>Raid keys held; raids the keys made; kills; achievement rewards taken; raid points.</summary>
		public readonly HashSet<uint> RaidKeys = new HashSet<uint>();
		public readonly List<uint> RaidsMade = new List<uint>();
		public readonly HashSet<uint> RaidRewardsTaken = new HashSet<uint>();
		public bool ClearedWilderness, RaidIconBlink = true;
		public uint RaidKills, RaidPoint = 10, RPPotions;
	}

	/// <summary>A raid battle a key made: its boss, times, and the damage each entrant dealt.</summary>
	public sealed class RaidBattle
	{
		public ulong Uid;
		public uint KeyId, BossId = 1;
		public Chara Requester;
		public ServerTime Begin, End;
		public double BossHp = 100000;
		public RaidBattleFinalResult? Result;
		public EntryableRaidDifficulty Difficulty = EntryableRaidDifficulty.Normal;
		public Chara LastHit;
		public readonly Dictionary<Chara, double> Damage = new Dictionary<Chara, double>();
		public readonly HashSet<Chara> Rewarded = new HashSet<Chara>();
	}

	/// <summary>A PvP match: each member's team (PvP_Team_A or B), the teams' battle points, its map, its floor's start and its length.</summary>
	public sealed class PvPMatch
	{
		public readonly Dictionary<Chara, e_CharGroup> Members = new Dictionary<Chara, e_CharGroup>();
		public readonly uint[] Points = new uint[4];
		public MapId Map = new MapId(800);
		public ServerTime Floor = GameServer.Now();
		public int Seconds = 600;
	}

	public sealed partial class GameServer
	{
		public readonly List<PvPMatch> PvPMatches = new List<PvPMatch>();
		/// <summary>The battle points a revival takes.</summary>
		public uint PvPRevivalBP = 100;
		/// <summary>The map a watcher is warped into (a map of the kind "Watch").</summary>
		public MapId PvPWatchMap = new MapId(900);

		/// <summary>The match begins now, on its floor's clock; each member is told its team, and its team's group (its basic status).</summary>
		public void PvPBegin(PvPMatch m)
		{
			lock (Accounts)
			{
				PvPMatches.Add(m);
				var begin = (Now().Value - m.Floor.Value) * 1000;
				foreach (var x in m.Members)
				{
					Push(x.Key, P.E_PROTOCOL_GmsvPvPBeginGame, new GmsvPvPBeginGame { m_beginTime = new FloorTime(begin), m_endTime = new FloorTime(begin + m.Seconds * 1000), m_group = x.Value }.Pack());
					Push(x.Key, P.E_PROTOCOL_GmsvBasicCharStatusChanged, Basic(x.Key).Pack());
				}
			}
		}

		/// <summary>The running match c plays in (none: null) and c's team in it (0: team A).</summary>
		PvPMatch MatchOf(Chara c) => PvPMatches.FirstOrDefault(x => c != null && x.Members.ContainsKey(c));
		static int Team(PvPMatch m, Chara c) => m.Members[c] - e_CharGroup.PvP_Team_A;

		/// <summary>c's basic status: its name, level, maximum HP and MP, and its group (in a running match its team).</summary>
		GmsvBasicCharStatusChanged Basic(Chara c) => new GmsvBasicCharStatusChanged { m_uid = new CharacterUID(c.Uid), m_name = c.Name, m_level = new CharacterLevel(c.Level), m_maxHp = StatusOf(c).m_hp, m_maxMp = StatusOf(c).m_mana,
			m_charGroup = (byte)(MatchOf(c)?.Members[c] ?? e_CharGroup.NormalPlayer) };

		/// <summary>A team scores battle points; every member is told the points of the teams.</summary>
		public void PvPScore(PvPMatch m, e_CharGroup team, uint points)
		{
			lock (Accounts)
			{
				m.Points[team - e_CharGroup.PvP_Team_A] += points;
				foreach (var x in m.Members.Keys) Push(x, P.E_PROTOCOL_GmsvPvPUpdateInfo, new GmsvPvPUpdateInfo { m_bp = m.Points.ToArray(), m_switchGroup = new e_CharGroup[4] }.Pack());
			}
		}

		/// <summary>The match ends: each member gets its team's result and the members' summary.</summary>
		public void PvPConclude(PvPMatch m)
		{
			lock (Accounts)
			{
				PvPMatches.Remove(m);
				var members = m.Members.Select(x => new GmsvPvPConclusionMember { m_cuid = new CharacterUID(x.Key.Uid), m_group = x.Value }).ToArray();
				foreach (var x in m.Members)
				{
					var mine = m.Points[Team(m, x.Key)];
					var other = m.Points[1 - Team(m, x.Key)];
					Push(x.Key, P.E_PROTOCOL_GmsvPvPConclusion, new GmsvPvPConclusion { m_result = mine > other ? e_PvPResult.WIN : mine < other ? e_PvPResult.LOSE : e_PvPResult.DRAW,
						m_bpResult = new PvpBPResult { team_A_bp = m.Points[0], team_B_bp = m.Points[1] }, m_members = members }.Pack());
				}
			}
		}

		public readonly List<RaidBattle> RaidBattles = new List<RaidBattle>();
		/// <summary>The raid battles' map: the area map table's map of the kind "Raid".</summary>
		MapId RaidMap => new MapId(AreaMaps.Values.FirstOrDefault(x => x.map_type == "Raid")?.id.Value ?? 0);
		public double RaidDamageStep = 10000;
		/// <summary>A battle's reward to each entrant: on a win, on a loss.</summary>
		public t_Commodity[] RaidRewards = { new t_Commodity { category = e_CommodityCategory.Money, num = 1000 }, new t_Commodity { category = e_CommodityCategory.Money, num = 100 } };
		ulong lastRaidUid;
		public readonly List<GmsvPvPContestData> PvPContests = new List<GmsvPvPContestData>();
		public uint OpenRaid = 1, RaidPointMax = 10;
		public int RaidPointPrice = 5;
		public RaidSeasonStatus RaidStatus = RaidSeasonStatus.Enable;
		/// <summary>The open raid's achievement rewards: reward id → kills needed, as the shipped achievement table holds them.</summary>
		public Dictionary<uint, uint> RaidAchievements => raidAchievements.achievementSources.Where(x => x.raidId.Value == OpenRaid).SelectMany(x => x.achievements).ToDictionary(x => x.rewardId.Value, x => x.killCount);

		bool RaidRewardSeason => RaidStatus != RaidSeasonStatus.Close;
		RaidAchievementRewardId[] Receivable(Chara c) => RaidAchievements.Where(x => c.RaidKills >= x.Value).Select(x => new RaidAchievementRewardId(x.Key)).ToArray();

		PvPContestPointRanker Ranker(Chara x, uint schedule, int rank) => new PvPContestPointRanker { characterUID = new CharacterUID(x.Uid), name = x.Name, level = new CharacterLevel(x.Level),
			data = new PvPContestPointRankData { contestPoint = new PvPContestPoint(x.ContestPoints[schedule]), rank = new PvPContestPointRank((uint)rank) },
			ratingPoint = new PvPRatingPoint(x.Ratings.GetValueOrDefault(schedule).Point), ratingRank = x.Ratings.GetValueOrDefault(schedule).Rank };

		void Push<E>(Chara c, E id, byte[] body) where E : Enum
		{
			var l = Accounts.Values.FirstOrDefault(a => a.Slots.Contains(c))?.Link;
			if (l != null) Reply(l, id, body);
		}

		/// <summary>Damage an entrant deals in its battle.</summary>
		public void RaidHit(Chara c, double damage)
		{
			lock (Accounts)
			{
				var r = RaidBattles.First(x => x.Result == null && x.Damage.ContainsKey(c));
				var before = Math.Floor(r.Damage[c] / RaidDamageStep);
				r.Damage[c] += damage;
				r.LastHit = c;
				var step = Math.Floor(r.Damage[c] / RaidDamageStep);
				if (step > before)
				{
					Push(c, P.E_PROTOCOL_GmsvRaidDamageReachedNotification, new GmsvRaidDamageReachedNotification { reachedTotalDamage = step * RaidDamageStep }.Pack());
					Push(c, P.E_PROTOCOL_GmsvRaidObtainDamageRewardNotification, new GmsvRaidObtainDamageRewardNotification().Pack());
				}
				var ranked = r.Damage.OrderByDescending(x => x.Value).Select(x => x.Key).ToList();
				foreach (var x in ranked) Push(x, P.E_PROTOCOL_GmsvRaidDamageRankingCurrentRank, new GmsvRaidDamageRankingCurrentRank { currentRank = new RaidContributionRank((uint)ranked.IndexOf(x) + 1), displayMark = true }.Pack());
			}
		}

		/// <summary>The battle's time runs out with the boss alive: a loss; each entrant is told and sent home a minute after
		/// the end (in floor time: from the battle floor's start, its begin).</summary>
		public void RaidTimeout(RaidBattle r)
		{
			lock (Accounts)
			{
				r.Result = RaidBattleFinalResult.Lose;
				var info = new RaidTimeoutResultInfo { creatorCUID = new CharacterUID(r.Requester.Uid), bossMaxHp = r.BossHp, bossDifferenceHP = Math.Max(0, r.BossHp - r.Damage.Values.Sum()), bossHpGaugeNum = 1,
					totalEntrant = (uint)r.Damage.Count, battleEndTime = r.End, forceReturnTime = new FloorTime((r.End.Value + 60 - r.Begin.Value) * 1000) };
				foreach (var x in r.Damage.Keys) Push(x, P.E_PROTOCOL_GmsvRaidTimeoutResult, new GmsvRaidTimeoutResult { raidPointNow = new RaidPoint(x.RaidPoint), info = info }.Pack());
			}
		}

		RaidPointNotification RaidPointNotice(Chara c) => new RaidPointNotification { raidPointNow = new RaidPoint(c?.RaidPoint ?? 0), raidPointMax = new RaidPoint(RaidPointMax), raidPointLastUpdateTime = Now(), raidPointRecoveryDuration = 300 };

		RaidBattle Running(RaidUID uid) => RaidBattles.FirstOrDefault(r => r.Uid == uid.Value && r.Result == null);

		RaidBattleRecord Record(RaidBattle r, Chara c) => new RaidBattleRecord { raidUID = new RaidUID(r.Uid), raidKeyId = new RaidKeyId(r.KeyId), requestorCUID = new CharacterUID(r.Requester.Uid), beginTime = r.Begin, endTime = r.End,
			result = r.Result.Value, entryNum = (byte)r.Damage.Count, bossId = new NpcStatusId(r.BossId), rewardState = r.Rewarded.Contains(c) ? RaidResultRewardState.Receive : RaidResultRewardState.Arrive };

		// Takes the rewards asked for that are receivable and not yet taken.
		void TakeRaidRewards(Link l, Chara c, IEnumerable<uint> ids)
		{
			var got = ids.Where(i => c != null && RaidRewardSeason && Receivable(c).Any(r => r.Value == i) && c.RaidRewardsTaken.Add(i)).ToArray();
			PayOut(l, c, got.SelectMany(i => AchievementGoods(c, i)).ToArray());
			Reply(l, P.E_PROTOCOL_GmsvReceiveRaidAchievementRewardResult, new GmsvReceiveRaidAchievementRewardResult { rewardIds = got.Select(i => new RaidAchievementRewardId(i)).ToArray() }.Pack());
		}

		// An achievement reward's shipped goods for c's class (none of its own: those for every class, 999).
		t_Commodity[] AchievementGoods(Chara c, uint id)
		{
			var rs = raidAchievements.achievementRewardSources.FirstOrDefault(x => x.rewardId.Value == id)?.rewards ?? new RaidAchievementRewardData[0];
			return (rs.FirstOrDefault(x => x.targetClass == c.Class) ?? rs.FirstOrDefault(x => x.targetClass == (e_Class)999))?.commodities ?? new t_Commodity[0];
		}

		/// <summary>Each raid key's difficulty, as the shipped raid keys hold it.</summary>
		static readonly Dictionary<uint, e_RaidDifficulty> keyDifficulties = Table("001_000_00016/RaidKeySource", RaidKeySourceTable.Unpack)?.raidKeySources.ToDictionary(x => x.keyId.Value, x => x.difficulty) ?? new Dictionary<uint, e_RaidDifficulty>();

		// An ended battle's reward, taken once by an entrant: its goods are paid out.
		bool Take(Link l, RaidBattle r, Chara c)
		{
			if (r.Result == null || !r.Damage.ContainsKey(c) || !r.Rewarded.Add(c)) return false;
			PayOut(l, c, RewardOf(r).commodities);
			return true;
		}

		RaidRewardResult RewardOf(RaidBattle r) => new RaidRewardResult { raidUID = new RaidUID(r.Uid), commodities = new[] { RaidRewards[(int)r.Result] } };

		// The battle's entrants by damage (rank 1 the most), c picked up.
		RaidDamageRankingDataToShow Ranking(RaidBattle r, Chara c)
		{
			var ranked = r == null ? new List<KeyValuePair<Chara, double>>() : r.Damage.OrderByDescending(x => x.Value).ToList();
			var rankers = ranked.Select((x, i) => new RaidDamageRankingRanker { cuid = new CharacterUID(x.Key.Uid), name = x.Key.Name, level = new CharacterLevel(x.Key.Level), class_ = x.Key.Class, damage = (uint)x.Value, rank = (uint)i + 1 }).ToArray();
			return new RaidDamageRankingDataToShow { rankers = rankers, pickedUpRanker = rankers.FirstOrDefault(x => x.cuid.Value == c?.Uid) ?? new RaidDamageRankingRanker() };
		}

		EntryableRaidBattle Entryable(RaidBattle r, Chara c) => new EntryableRaidBattle { uid = new RaidUID(r.Uid), requester = new CharacterUID(r.Requester.Uid), keyId = new RaidKeyId(r.KeyId), endTime = r.End,
			bossId = new NpcStatusId(r.BossId), bossHPNo = 1, bossHPValue = Math.Max(0, r.BossHp - r.Damage.Values.Sum()), bossHPPercentage = Math.Max(0, 1 - r.Damage.Values.Sum() / r.BossHp) * 100,
			isAlreadyEntried = r.Damage.ContainsKey(c), isSameGuild = c.Guild != null && c.Guild == r.Requester.Guild, isFriend = c.Friends.Contains(r.Requester.Uid) };

		static readonly int raidHandlers = Register(
			(P.E_PROTOCOL_GmsvRequestPvPFloorInSession, (g, l, a, c, b) =>
			{
				g.Reply(l, P.E_PROTOCOL_GmsvPvPFloorInSession, new GmsvPvPFloorInSession { floors = g.PvPMatches.Select(m => new WatchingPvPFloorData { floorUID = new FloorUID(m.Map.Value) }).ToArray() }.Pack());
				if (!g.PvPMatches.Any()) g.Reply(l, P.E_PROTOCOL_GmsvPvPWatchResult, new GmsvPvPWatchResult { result = e_PvPWatchResult.NoExistGame }.Pack());
				else if (c != null) g.Reply(l, P.E_PROTOCOL_GmsvWarp, WarpTo(c, g.PvPWatchMap).Pack());
			}),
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
				var ranked = g.All().Where(x => x.ContestPoints.ContainsKey(s)).OrderByDescending(x => x.ContestPoints[s]).ToList();
				var me = ranked.FindIndex(x => x.Uid == r.viewCharacterUID.Value);
				var contest = g.PvPContests.FirstOrDefault(x => x.scheduleID.Value == s);
				g.Reply(l, P.E_PROTOCOL_GmsvPvPContestRankingRankers, new GmsvPvPContestRankingRankers { viewCharacterUID = r.viewCharacterUID, scheduleId = r.scheduleId,
					beginDate = contest?.beginDateTime ?? new ServerTime(), endDate = contest?.endDateTime ?? new ServerTime(),
					topRankers = ranked.Take(10).Select(x => g.Ranker(x, s, ranked.IndexOf(x) + 1)).ToArray(),
					aroundMine = me < 0 ? new PvPContestPointRanker[0] : ranked.Skip(Math.Max(0, me - 2)).Take(5).Select(x => g.Ranker(x, s, ranked.IndexOf(x) + 1)).ToArray() }.Pack());
			}),
			(P.E_PROTOCOL_GmsvRequestEntryableRaidBattleList, (g, l, a, c, b) =>
			{
				var d = GmsvRequestEntryableRaidBattleList.Unpack(b).difficulty;
				var all = c == null ? new EntryableRaidBattle[0] : g.RaidBattles.Where(r => r.Result == null && (d == EntryableRaidDifficulty.Unspecified || r.Difficulty == d)).Select(r => g.Entryable(r, c)).ToArray();
				var mine = all.Where(x => x.requester.Value == c.Uid || x.isAlreadyEntried || x.isSameGuild || x.isFriend).ToArray();
				g.Reply(l, P.E_PROTOCOL_GmsvEntryableRaidBattleListForNoRandom, new GmsvEntryableRaidBattleListForNoRandom { list = mine }.Pack());
				g.Reply(l, P.E_PROTOCOL_GmsvEntryableRaidBattleListForRandom, new GmsvEntryableRaidBattleListForRandom { list = all.Except(mine).ToArray() }.Pack());
			}),
			(P.E_PROTOCOL_GmsvShowHoldingRaidDamageRankingRequest, (g, l, a, c, b) => g.Reply(l, P.E_PROTOCOL_GmsvShowRaidDamageRankingResult, new GmsvShowRaidDamageRankingResult {
				data = g.Ranking(g.Running(GmsvShowHoldingRaidDamageRankingRequest.Unpack(b).raidUID), c) }.Pack())),
			(P.E_PROTOCOL_GmsvShowFinishedRaidDamageRankingRequest, (g, l, a, c, b) => g.Reply(l, P.E_PROTOCOL_GmsvShowRaidDamageRankingResult, new GmsvShowRaidDamageRankingResult {
				data = g.Ranking(g.RaidBattles.FirstOrDefault(r => r.Uid == GmsvShowFinishedRaidDamageRankingRequest.Unpack(b).raidUID.Value && r.Result != null), c) }.Pack())),
			// An ended battle the character entered, as its battle record shows it.
			(P.E_PROTOCOL_GmsvShowRaidFinalResultRequest, (g, l, a, c, b) =>
			{
				var u = GmsvShowRaidFinalResultRequest.Unpack(b).raidUID;
				var r = g.RaidBattles.FirstOrDefault(x => x.Uid == u.Value && x.Result != null && c != null && x.Damage.ContainsKey(c));
				g.Reply(l, P.E_PROTOCOL_GmsvRaidFinalResult, (r == null ? new GmsvRaidFinalResult { raidUID = u, requestor = RaidFinalResultRequestor.BattleRecord } : new GmsvRaidFinalResult { raidUID = u, requestor = RaidFinalResultRequestor.BattleRecord,
					rewardState = g.Record(r, c).rewardState, result = r.Result.Value, totalTime = new ServerTime(r.End.Value - r.Begin.Value),
					info = new RaidBattleResultInfo { requestorCUID = new CharacterUID(r.Requester.Uid), lastHitCUID = new CharacterUID(r.LastHit?.Uid ?? 0), totalEntrant = (uint)r.Damage.Count },
					rewardInfo = new RaidBattleRewardInfo { rewards = new[] { new RaidBattleReward { kind = e_RaidRewardKind.Entrant, commodities = g.RewardOf(r).commodities } } } }).Pack());
			}),
			(P.E_PROTOCOL_GmsvReceiveOneRaidRewardRequest, (g, l, a, c, b) =>
			{
				var q = GmsvReceiveOneRaidRewardRequest.Unpack(b);
				var r = g.RaidBattles.FirstOrDefault(x => x.Uid == q.raidUID.Value);
				var result = !g.RaidRewardSeason ? RaidRewardReceiveResult.Failed_OutSeason : r != null && c != null && g.Take(l, r, c) ? RaidRewardReceiveResult.Success : RaidRewardReceiveResult.Failed;
				if (q.requestor == RaidFinalResultRequestor.RaidMap) g.Reply(l, P.E_PROTOCOL_GmsvReceiveOneRaidRewardResult, new GmsvReceiveOneRaidRewardResult { result = result }.Pack());
				else g.Reply(l, P.E_PROTOCOL_GmsvReceiveRaidRewardResultForBattleRecord, new GmsvReceiveRaidRewardResultForBattleRecord { bossId = new NpcStatusId(r?.BossId ?? 0), result = result,
					reward = result == RaidRewardReceiveResult.Success ? g.RewardOf(r) : new RaidRewardResult { raidUID = q.raidUID } }.Pack());
			}),
			// An RP potion fills RP up.
			(P.E_PROTOCOL_GmsvRefreshRaidPoint, (g, l, a, c, b) =>
			{
				var result = c == null || c.RPPotions == 0 ? RaidPointRefreshResult.Failed : c.RaidPoint >= g.RaidPointMax ? RaidPointRefreshResult.AlreadyFull : RaidPointRefreshResult.Success;
				if (result == RaidPointRefreshResult.Success) { c.RPPotions--; c.RaidPoint = g.RaidPointMax; }
				g.Reply(l, P.E_PROTOCOL_GmsvRefreshRaidPointReply, new GmsvRefreshRaidPointReply { result = result, currentRPPotionNum = c?.RPPotions ?? 0 }.Pack());
			}),
			(P.E_PROTOCOL_GmsvPvPRevivalRequest, (g, l, a, c, b) =>
			{
				var kind = GmsvPvPRevivalRequest.Unpack(b).m_eRevivalKind;
				var m = g.MatchOf(c);
				var error = g.Revive(l, a, c, m != null && c.Dead, kind, m?.Points, m == null ? 0 : Team(m, c));
				g.Reply(l, P.E_PROTOCOL_GmsvPvPResponseRevival, new GmsvPvPResponseRevival { cuid = new CharacterUID(c?.Uid ?? 0), error = error }.Pack());
				if (error != e_RevivalError.None) return;
				foreach (var x in m.Members.Keys)
				{
					if (kind == e_RevivalKind.PvPBP) g.Push(x, P.E_PROTOCOL_GmsvPvPUpdateInfo, new GmsvPvPUpdateInfo { m_bp = m.Points.ToArray(), m_switchGroup = new e_CharGroup[4] }.Pack());
					g.Push(x, P.E_PROTOCOL_GmsvSomeoneRevivalNotify, new GmsvSomeoneRevivalNotify { m_uid = new CharacterUID(c.Uid), m_x = c.X, m_y = c.Y, m_kind = kind }.Pack());
				}
			}),
			// A contest open now is entered through a party lobby of the character's own, bound for the contest's map.
			(P.E_PROTOCOL_GmsvEnterToPvPLobby, (g, l, a, c, b) =>
			{
				var q = GmsvEnterToPvPLobby.Unpack(b);
				var contest = g.PvPContests.FirstOrDefault(x => x.contestUID.Value == q.contestUID.Value && x.mapID.Value == q.mapID.Value);
				var now = Now().Value;
				if (c == null || contest == null || contest.beginDateTime.Value > now || contest.endDateTime.Value != 0 && contest.endDateTime.Value < now)
				{
					g.Reply(l, P.E_PROTOCOL_GmsvFailToEnterToPvPLobby, new GmsvFailToEnterToPvPLobby { reason = contest == null ? ReasonFailedToEnterToPvPLobby.MATCO_NGID_NOT_FOUND : ReasonFailedToEnterToPvPLobby.FinishedContest }.Pack());
					return;
				}
				g.EnterPartyLobby(c).Destination = new t_LobbyDestination { m_mapId = q.mapID };
				g.Reply(l, P.E_PROTOCOL_GmsvWarp, WarpTo(c).Pack());
			}),
			(P.E_PROTOCOL_GmsvHaveNeedfulStaminaOfSelectedDestinationPvP, (g, l, a, c, b) =>
			{
				var q = GmsvHaveNeedfulStaminaOfSelectedDestinationPvP.Unpack(b);
				g.CheckStamina(l, a, c, g.MapStamina(q.m_mapId), () => g.Reply(l, P.E_PROTOCOL_GmsvConfirmDestinationAtGuildLobbyPvP,
					new GmsvConfirmDestinationAtGuildLobbyPvP { m_uid = q.m_uid, m_id = q.m_id, m_mapId = q.m_mapId }.Pack()));
			}),
			(P.E_PROTOCOL_GmsvGuildLobbyDestinationSelectPvP, (g, l, a, c, b) => g.SelectDestination(l, c, new t_LobbyDestination { m_mapId = GmsvGuildLobbyDestinationSelectPvP.Unpack(b).m_mapId })),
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
				raidPointNotification = g.RaidPointNotice(c) }.Pack())),
			(P.E_PROTOCOL_GmsvRequestRaidPoint, (g, l, a, c, b) => g.Reply(l, P.E_PROTOCOL_GmsvRaidPointNotify, new GmsvRaidPointNotify { raidPointNotification = g.RaidPointNotice(c) }.Pack())),
			(P.E_PROTOCOL_GmsvReceiveRaidSeason, (g, l, a, c, b) => g.Reply(l, P.E_PROTOCOL_GmsvRaidSeasonResults, new GmsvRaidSeasonResults { isWithinRewardReceivableSeason = g.RaidRewardSeason }.Pack())),
			(P.E_PROTOCOL_GmsvUseRaidKeyRequest, (g, l, a, c, b) =>
			{
				var k = GmsvUseRaidKeyRequest.Unpack(b).keyId;
				var ret = c == null || !c.RaidKeys.Contains(k.Value) ? UseRaidKeyResult.Failed_Not_Contain_Key : !c.ClearedWilderness ? UseRaidKeyResult.Failed_UnclearMap_Wild
					: !g.RaidRewardSeason ? UseRaidKeyResult.NoOccurrence : g.RaidBattles.Any(r => r.Requester == c && r.Result == null) ? UseRaidKeyResult.Failed_Already_Generated : UseRaidKeyResult.Success;
				if (ret == UseRaidKeyResult.Success)
				{
					c.RaidKeys.Remove(k.Value);
					c.RaidsMade.Add(k.Value);
					// Of the key's shipped difficulty (e_RaidDifficulty counts from NORMAL = 0, the joinable list's from Normal = 1).
					g.RaidBattles.Add(new RaidBattle { Uid = ++g.lastRaidUid, KeyId = k.Value, Requester = c, Begin = Now(), End = new ServerTime(Now().Value + 3600),
						Difficulty = (EntryableRaidDifficulty)(keyDifficulties.GetValueOrDefault(k.Value) + 1) });
				}
				g.Reply(l, P.E_PROTOCOL_GmsvUseRaidKeyResult, new GmsvUseRaidKeyResult { ret = ret, keyId = k }.Pack());
			}),
			(P.E_PROTOCOL_GmsvRequestRaidAchievementRewards, (g, l, a, c, b) => g.Reply(l, P.E_PROTOCOL_GmsvRaidAchievementRewards, new GmsvRaidAchievementRewards { killCount = c?.RaidKills ?? 0,
				receivedRewardIds = c?.RaidRewardsTaken.Select(i => new RaidAchievementRewardId(i)).ToArray() ?? new RaidAchievementRewardId[0],
				receivableRewardIds = c == null ? new RaidAchievementRewardId[0] : g.Receivable(c) }.Pack())),
			(P.E_PROTOCOL_GmsvReceiveRaidAchievementReward, (g, l, a, c, b) => g.TakeRaidRewards(l, c, new[] { GmsvReceiveRaidAchievementReward.Unpack(b).receiveRewardId.Value })),
			(P.E_PROTOCOL_GmsvReceiveRaidAchievementRewards, (g, l, a, c, b) => g.TakeRaidRewards(l, c, g.RaidAchievements.Keys.ToArray())),
			(P.E_PROTOCOL_GmsvRequestRaidBattleRecords, (g, l, a, c, b) => g.Reply(l, P.E_PROTOCOL_GmsvRaidBattleRecords, new GmsvRaidBattleRecords {
				battleRecords = g.RaidBattles.Where(r => c != null && r.Result != null && r.Damage.ContainsKey(c)).Select(r => g.Record(r, c)).ToArray() }.Pack())),
			(P.E_PROTOCOL_GmsvReceiveRaidRewards, (g, l, a, c, b) =>
			{
				var uids = GmsvReceiveRaidRewards.Unpack(b).raidUIDs.Select(u => u.Value).ToList();
				var taken = !g.RaidRewardSeason || c == null ? new RaidBattle[0] : g.RaidBattles.Where(r => uids.Contains(r.Uid) && g.Take(l, r, c)).ToArray();
				g.Reply(l, P.E_PROTOCOL_GmsvRaidRewardResults, new GmsvRaidRewardResults { result = g.RaidRewardSeason ? RaidRewardReceiveResult.Success : RaidRewardReceiveResult.Failed_OutSeason,
					rewards = taken.Select(g.RewardOf).ToArray() }.Pack());
			}),
			(P.E_PROTOCOL_GmsvRequestRPSelection, (g, l, a, c, b) => g.Reply(l, P.E_PROTOCOL_GmsvRPSelection, new GmsvRPSelection { raidId = new RaidId(g.OpenRaid),
				selection = Enumerable.Range(1, (int)g.RaidPointMax).Select(i => new DisplayingRPSelection { usingRP = new RaidPoint((uint)i) }).ToArray() }.Pack())),
			(P.E_PROTOCOL_GmsvCheckRaidPointToEntryRaidBattle, (g, l, a, c, b) =>
			{
				var r = GmsvCheckRaidPointToEntryRaidBattle.Unpack(b);
				if (c == null) return;
				if (c.RaidPoint >= r.usingRP.Value)
					g.Reply(l, P.E_PROTOCOL_GmsvConfirmationToEntryRaidBattle, new GmsvConfirmationToEntryRaidBattle { raidUID = r.raidUID, requirementRaidPoint = r.usingRP, currentPoint = new RaidPoint(c.RaidPoint) }.Pack());
				else if (c.RPPotions > 0)
					g.Reply(l, P.E_PROTOCOL_GmsvConfirmationToUseRPPotion, new GmsvConfirmationToUseRPPotion { raidUID = r.raidUID, requirementPoint = r.usingRP, potionNum = c.RPPotions }.Pack());
				else
					g.Reply(l, P.E_PROTOCOL_GmsvConfirmationToPayForRaidPoint, new GmsvConfirmationToPayForRaidPoint { raidUID = r.raidUID, requirementPoint = r.usingRP,
						requirementVLPoint = new VLPoint(g.RaidPointPrice), currentVLPoint = new VLPoint(a.VLPoints) }.Pack());
			}),
			(P.E_PROTOCOL_GmsvRaidPointPaymentRequest, (g, l, a, c, b) =>
			{
				var result = c == null || a.VLPoints < g.RaidPointPrice ? RaidPointPaymentResult.Error : c.RaidPoint >= g.RaidPointMax ? RaidPointPaymentResult.AlreadyFull : RaidPointPaymentResult.Success;
				if (result == RaidPointPaymentResult.Success) { a.VLPoints -= g.RaidPointPrice; c.RaidPoint = g.RaidPointMax; }
				g.Reply(l, P.E_PROTOCOL_GmsvRaidPointPaymentRequestReply, new GmsvRaidPointPaymentRequestReply { result = result, currentPoint = new VLPoint(a.VLPoints) }.Pack());
			}),
			(P.E_PROTOCOL_GmsvEntryRaidBattle, (g, l, a, c, b) =>
			{
				var r = GmsvEntryRaidBattle.Unpack(b);
				var battle = g.Running(r.raidUID);
				var result = c == null || battle == null ? EntryingRaidBattleResult.NotFoundRaidBattle : !c.ClearedWilderness ? EntryingRaidBattleResult.NotClearedWilderness
					: r.usingRP.Value == 0 || r.usingRP.Value > Math.Min(c.RaidPoint, g.RaidPointMax) ? EntryingRaidBattleResult.NotEnoughRaidPoint : EntryingRaidBattleResult.Success;
				if (result == EntryingRaidBattleResult.Success) { c.RaidPoint -= r.usingRP.Value; battle.Damage.TryAdd(c, 0); }
				g.Reply(l, P.E_PROTOCOL_GmsvEntryingRaidBattleResult, new GmsvEntryingRaidBattleResult { result = result }.Pack());
				if (result != EntryingRaidBattleResult.Success) return;
				(c.Map, c.FloorStart) = (g.RaidMap, battle.Begin);
				g.Reply(l, P.E_PROTOCOL_GmsvWarp, new GmsvWarp { m_charWarp = Warp(c).m_charWarp, m_isGeneratedRaidBattle = true }.Pack());
			}));
	}
}
