// Stands in for the game server's growth requests: skill status, learning (groups of the class's tree up to their
// maximum level), slots and resets; class up and same-tier class change; the tickets (synced at character login,
// told on each change); quests (list, accept, abandon, reward with its money pushed to the status, cleared flags);
// a tutorial's quest accepted for it; cleared missions; tutorial reports to player flags; the prologue movie's start and finish.
using System;
using System.Collections.Generic;
using System.Linq;
using SolteRex;
using P = SolteRex.CGmClCliBase.e_Protocol;

namespace Servers
{
	public sealed partial class Chara
	{
		public readonly Dictionary<uint, uint> Skills = new Dictionary<uint, uint>();
		public SkillGroupId[] SkillSlots = new SkillGroupId[0];
		public int SkillResetTickets, ClassChangeTickets;
		/// <summary>Skill points given besides the levels' (presents, prizes).</summary>
		public int SkillPoints;
		public readonly Dictionary<ushort, QuestState> Quests = new Dictionary<ushort, QuestState>();
		public readonly HashSet<ushort> QuestsDone = new HashSet<ushort>();
		public readonly HashSet<PlayerFlag> Flags = new HashSet<PlayerFlag>();
		public bool PrologueStarted, PrologueFinished;
		/// <summary>The missions cleared, by map: the best clear, and when it was first cleared (its first reward).</summary>
		public readonly Dictionary<uint, (t_MissionResult Best, ServerTime First)> Missions = new Dictionary<uint, (t_MissionResult, ServerTime)>();
	}

	public sealed partial class GameServer
	{
		/// <summary>Quests by number with their reward money; at most MaxAcceptedQuests at once.</summary>
		public readonly Dictionary<ushort, uint> QuestRewards = new Dictionary<ushort, uint> { { 1, 100 }, { 2, 200 }, { 3, 300 } };
		public int MaxAcceptedQuests = 2, ClassUpLevel = 20, SkillResetPrice = 500, ClassChangePrice = 500;
		/// <summary>Quest numbers by quest id (QuestId.Value), as the shipped quest data pairs them.</summary>
		public readonly Dictionary<uint, ushort> QuestNos = Table("QuestDataLoader/QuestData.bytes", CQuestDataHeaderCli.Unpack)?.questData.ToDictionary(q => q.questId.Value, q => q.questNo.Value) ?? new Dictionary<uint, ushort>();

		/// <summary>The player flag a tutorial report sets, as the tutorials' table pairs them; other reports set the flag of the same name.</summary>
		static readonly Dictionary<TutorialCompletionReport, PlayerFlag> tutorialFlags = new Dictionary<TutorialCompletionReport, PlayerFlag>
		{
			{ TutorialCompletionReport.synthesisCountTutorialCompleted, PlayerFlag.completeSynthesisTutorial },
			{ TutorialCompletionReport.warehouseTutorialCompleted, PlayerFlag.completeWarehouseTutorial },
			{ TutorialCompletionReport.sellTutorialCompleted, PlayerFlag.completeSellTutorial },
			{ TutorialCompletionReport.AttributionItemTutorialCompleted, PlayerFlag.completeCountAttributeTutorial },
			{ TutorialCompletionReport.bulkSellTutorialCompleted, PlayerFlag.completeBulkSellTutorial },
			{ TutorialCompletionReport.presentTutorialCompleted, PlayerFlag.tutorialCompletionPresent },
			{ TutorialCompletionReport.reviveTutorialCompleted, PlayerFlag.completeReviveTutorial },
			{ TutorialCompletionReport.completeGuildTutorial, PlayerFlag.completeGuildTutorial },
			{ TutorialCompletionReport.completeInvitationTutorial, PlayerFlag.flagInvitationTutorialEnd },
			{ TutorialCompletionReport.chargeSkillTutorialCompleted, PlayerFlag.recieveChargeTutorial },
			{ TutorialCompletionReport.selectAreaTutorialCompleted, PlayerFlag.selectAreaTutorialEnd },
			{ TutorialCompletionReport.completeDungeonTutorial, PlayerFlag.completeDungeonTutorial },
			{ TutorialCompletionReport.completeGuildMenuTutorial, PlayerFlag.ableToOpenGuildWindow },
			{ TutorialCompletionReport.viewingSynthesisWindowCompleted, PlayerFlag.completeViewingSynthesisWindow },
			{ TutorialCompletionReport.completeGuideMenuTutorial, PlayerFlag.tutorial19_Complete },
			{ TutorialCompletionReport.completeCreateGuildTutorial, PlayerFlag.tutorial20_Complete },
			{ TutorialCompletionReport.completeGuildInfoTutorial, PlayerFlag.tutorial23_Complete },
			{ TutorialCompletionReport.completeGuildRankingTutorial, PlayerFlag.tutorial24_Complete },
			{ TutorialCompletionReport.completeSearchGuildTutorial, PlayerFlag.tutorial21_Complete },
			{ TutorialCompletionReport.completeGuildMemberListTutorial, PlayerFlag.tutorial22_Complete },
			{ TutorialCompletionReport.completeDressupTutorial, PlayerFlag.tutorial25_Complete },
			{ TutorialCompletionReport.completeOtherPlayerMypageTutorial, PlayerFlag.tutorial26_Complete },
			{ TutorialCompletionReport.completeGemTutorial, PlayerFlag.tutorial28_Complete },
			{ TutorialCompletionReport.completeGachaWindowTutorial, PlayerFlag.tutorial29_Complete },
			{ TutorialCompletionReport.completeSubEquipmentLockTutorial, PlayerFlag.tutorial30_Complete },
			{ TutorialCompletionReport.completeSubEquipmentWindowTutorial, PlayerFlag.flagSubEquipmentWindowTutorial },
			{ TutorialCompletionReport.completeNewGachaTutorial, PlayerFlag.tutorial17_Complete },
			{ TutorialCompletionReport.sub_equipment_02_unlock_tutorial, PlayerFlag.tutorial31_Complete },
			{ TutorialCompletionReport.sub_equipment_03_unlock_tutorial, PlayerFlag.tutorial32_Complete },
			{ TutorialCompletionReport.sub_equipment_04_unlock_tutorial, PlayerFlag.tutorial33_Complete },
			{ TutorialCompletionReport.sub_equipment_equip_tutorial, PlayerFlag.tutorial34_Complete },
			{ TutorialCompletionReport.sub_equipment_lock_tutorial, PlayerFlag.tutorial35_Complete },
			{ TutorialCompletionReport.sub_equipment_cancel_tutorial, PlayerFlag.tutorial36_Complete },
			{ TutorialCompletionReport.sub_equipment_unlock_eqmin_tutorial, PlayerFlag.tutorial37_Complete },
			{ TutorialCompletionReport.sub_equipment_dungeon_tutorial, PlayerFlag.tutorial38_Complete },
			{ TutorialCompletionReport.sub_equipment_no_permit_tutorial, PlayerFlag.tutorial39_Complete },
			{ TutorialCompletionReport.completePVPWindowTutorial, PlayerFlag.tutorial15_Complete },
			{ TutorialCompletionReport.completeForestFirstClearTutorial, PlayerFlag.tutorial07_Complete },
			{ TutorialCompletionReport.completeClassUpGuide01Tutorial, PlayerFlag.tutorial41_Complete },
			{ TutorialCompletionReport.completeClassUp02Tutorial, PlayerFlag.tutorial42_Complete },
			{ TutorialCompletionReport.completeClassUpCountTutorial, PlayerFlag.tutorial43_Complete },
		};

		// A base class goes up to base + 10 or base + 13 (Fighter → Berserk, Knight); a class changes to the two
		// others of its row (Fighter, Rogue, Mage; Berserk, Hunter, Archmage; Knight, Assassin, Summoner).
		static e_Class[] Higher(e_Class k) { return k < e_Class.Berserk ? new[] { k + 10, k + 13 } : new e_Class[0]; }
		static e_Class[] SameTier(e_Class k)
		{
			var row = k < e_Class.Berserk ? 0 : k <= e_Class.Archmage ? 10 : k <= e_Class.Summoner ? 13 : -1;
			return row < 0 ? new e_Class[0] : Enumerable.Range(row, 3).Select(x => (e_Class)x).Where(x => x != k).ToArray();
		}

		static Chara Me(Account a, Chara c) { return c ?? a.Slots.FirstOrDefault(x => x != null); }

		static QuestBasicData Quest(GameServer g, ushort no) { return new QuestBasicData { questNo = new QuestNo(no), rewardMoney = g.QuestRewards[no] }; }
		QuestBasicData[] Acceptable(Chara c) { return QuestRewards.Keys.Where(n => !c.Quests.ContainsKey(n) && !c.QuestsDone.Contains(n)).Select(n => Quest(this, n)).ToArray(); }
		static ulong[] ClearFlags(Chara c) { var f = new ulong[1 + (c.QuestsDone.DefaultIfEmpty((ushort)0).Max() >> 6)]; foreach (var n in c.QuestsDone) f[n >> 6] |= 1UL << (n & 63); return f; }

		/// <summary>One skill point a level, and those given; a learnt level costs its step's points in the shipped skill trees.</summary>
		int UnassignedSkillPoints(Chara c) { return (int)c.Level + c.SkillPoints - c.Skills.Sum(s => StepsCost(s.Key, 0, s.Value)); }
		// What the levels a group gains past from cost, by its steps in the shipped skill trees.
		int StepsCost(uint group, uint from, uint levels) { return SkillTrees.Values.SelectMany(t => t.groups).FirstOrDefault(x => x.id.Value == group)?.steps.Skip((int)from).Take((int)levels).Sum(x => x.requiredPointsToLearn.Value) ?? 0; }

		// Every group of c's class's tree (level 0 where nothing is learnt), and any other c has learnt.
		void SkillStatus(Link l, Chara c)
		{
			var groups = (SkillTrees.GetValueOrDefault(c.Class)?.groups.Select(x => x.id.Value) ?? new uint[0]).Union(c.Skills.Keys);
			Reply(l, P.E_PROTOCOL_GmsvTellCurrentSkillLearnStatus, new GmsvTellCurrentSkillLearnStatus { targetClass = c.Class, totalSkillPoints = new SkillPoint((int)c.Level + c.SkillPoints), unassignedSkillPoints = new SkillPoint(UnassignedSkillPoints(c)),
				learnts = groups.Select(s => new LearnedSkillInstanceRaw { skillGroupId = new SkillGroupId(s), level = new SkillLevel(c.Skills.GetValueOrDefault(s)) }).ToArray(), skillSlot = c.SkillSlots }.Pack());
		}

		static readonly int growthHandlers = Register(
			(P.E_PROTOCOL_GmsvRequestCurrentSkillLearnStatus, (g, l, a, c, b) => { if ((c = Me(a, c)) != null) g.SkillStatus(l, c); }),
			(P.E_PROTOCOL_GmsvLearnSkillRequest, (g, l, a, c, b) =>
			{
				var r = GmsvLearnSkillRequest.Unpack(b);
				c = Me(a, c);
				var tree = c == null ? null : g.SkillTrees.GetValueOrDefault(c.Class);
				var ok = c != null && r.requestList.All(i => i.addLevel.Value > 0 && tree?.groups.FirstOrDefault(x => x.id.Value == i.skillGroupId.Value) is SkillGroupRaw gr
					&& c.Skills.GetValueOrDefault(i.skillGroupId.Value) + i.addLevel.Value <= gr.maxLevel.Value) && r.requestList.Sum(i => g.StepsCost(i.skillGroupId.Value, c.Skills.GetValueOrDefault(i.skillGroupId.Value), i.addLevel.Value)) <= g.UnassignedSkillPoints(c);
				if (ok) foreach (var i in r.requestList) c.Skills[i.skillGroupId.Value] = c.Skills.GetValueOrDefault(i.skillGroupId.Value) + i.addLevel.Value;
				g.Reply(l, P.E_PROTOCOL_GmsvLearnSkillResult, new GmsvLearnSkillResult { requestId = r.requestId, success = ok }.Pack());
				if (ok) g.SkillStatus(l, c);
			}),
			(P.E_PROTOCOL_GmsvAssignSkillSlotRequest, (g, l, a, c, b) =>
			{
				var r = GmsvAssignSkillSlotRequest.Unpack(b);
				c = Me(a, c);
				var ok = c != null && r.skills.Length <= 7 && r.skills.All(s => s.Value == 0 || c.Skills.ContainsKey(s.Value));
				if (ok) c.SkillSlots = r.skills;
				g.Reply(l, P.E_PROTOCOL_GmsvAssignSkillSlotResult, new GmsvAssignSkillSlotResult { requestId = r.requestId, success = ok }.Pack());
			}),
			(P.E_PROTOCOL_GmsvSkillResetTicketRequest, (g, l, a, c, b) =>
			{
				c = Me(a, c);
				var ok = c != null && c.SkillResetTickets > 0;
				if (ok) { g.Ticket(l, TicketKind.SkillReset, --c.SkillResetTickets); c.Skills.Clear(); c.SkillSlots = new SkillGroupId[0]; }
				g.Reply(l, P.E_PROTOCOL_GmsvSkillResetTicketResult, new GmsvSkillResetTicketResult { result = ok ? SkillResetResult.Success : SkillResetResult.Error }.Pack());
			}),
			(P.E_PROTOCOL_GmsvTryToSkillResetByVLPoint, (g, l, a, c, b) =>
			{
				var have = a.VLPoints;
				g.Reply(l, P.E_PROTOCOL_GmsvResponseSkillResetByVLPoint, new GmsvResponseSkillResetByVLPoint { success = have >= g.SkillResetPrice, usablePoint = new VLPoint(have), requirePoint = new VLPoint(g.SkillResetPrice) }.Pack());
			}),
			(P.E_PROTOCOL_GmsvSkillResetPaymentRequest, (g, l, a, c, b) =>
			{
				c = Me(a, c);
				var ok = c != null && a.VLPoints >= g.SkillResetPrice;
				if (ok) { a.VLPoints -= g.SkillResetPrice; c.Skills.Clear(); c.SkillSlots = new SkillGroupId[0]; }
				g.Reply(l, P.E_PROTOCOL_GmsvSkillResetPaymentRequestReply, new GmsvSkillResetPaymentRequestReply { result = ok ? SkillResetResult.Success : SkillResetResult.Error }.Pack());
			}),
			(P.E_PROTOCOL_GmsvIsPossibleToChangeToHigherClass, (g, l, a, c, b) =>
			{
				c = Me(a, c);
				g.Reply(l, P.E_PROTOCOL_GmsvTellPossibleToChangeToHigherClass, new GmsvTellPossibleToChangeToHigherClass { possible = c != null && c.Level >= g.ClassUpLevel && Higher(c.Class).Length > 0 }.Pack());
			}),
			(P.E_PROTOCOL_GmsvRequestChangeableHigherClasses, (g, l, a, c, b) =>
			{
				c = Me(a, c);
				g.Reply(l, P.E_PROTOCOL_GmsvResponseChangeableHigherClasses, new GmsvResponseChangeableHigherClasses { classes = c == null || c.Level < g.ClassUpLevel ? new e_Class[0] : Higher(c.Class) }.Pack());
			}),
			(P.E_PROTOCOL_GmsvRequestChangingToHigherClass, (g, l, a, c, b) =>
			{
				var r = GmsvRequestChangingToHigherClass.Unpack(b);
				c = Me(a, c);
				var ok = c != null && c.Level >= g.ClassUpLevel && Higher(c.Class).Contains(r.targetClass);
				var reset = ok && r.toResetSkills ? c.Skills.Count > 0 ? ResultToResetSkills.Success : ResultToResetSkills.NothingToReset : ResultToResetSkills.Failure;
				if (ok) { c.Class = r.targetClass; if (r.toResetSkills) c.Skills.Clear(); }
				g.Reply(l, P.E_PROTOCOL_GmsvResponseChangingToHigherClass, new GmsvResponseChangingToHigherClass { success = ok, afterClass = c?.Class ?? 0, resultToResetSkills = reset }.Pack());
			}),
			(P.E_PROTOCOL_GmsvRequestChangeableSameClasses, (g, l, a, c, b) =>
				g.Reply(l, P.E_PROTOCOL_GmsvResponseChangeableSameClasses, new GmsvResponseChangeableSameClasses { classes = SameTier(Me(a, c)?.Class ?? 0) }.Pack())),
			(P.E_PROTOCOL_GmsvSameClassChangeTicketRequest, (g, l, a, c, b) => g.ChangeSameClass(l, a, Me(a, c), GmsvSameClassChangeTicketRequest.Unpack(b).targetClass, false)),
			(P.E_PROTOCOL_GmsvSameClassChangePaymentRequest, (g, l, a, c, b) => g.ChangeSameClass(l, a, Me(a, c), GmsvSameClassChangePaymentRequest.Unpack(b).targetClass, true)),
			(P.E_PROTOCOL_GmsvTryToSameClassChangeByVLPoint, (g, l, a, c, b) =>
			{
				var have = a.VLPoints;
				g.Reply(l, P.E_PROTOCOL_GmsvResponseSameClassChangeByVLPoint, new GmsvResponseSameClassChangeByVLPoint { success = have >= g.ClassChangePrice, usablePoint = new VLPoint(have), requirePoint = new VLPoint(g.ClassChangePrice) }.Pack());
			}),
			(P.E_PROTOCOL_GmsvAcceptableQuestListRequest, (g, l, a, c, b) =>
			{
				if ((c = Me(a, c)) != null) g.Reply(l, P.E_PROTOCOL_GmsvAcceptableQuestListReply, new GmsvAcceptableQuestListReply { acceptableQuestNoList = g.Acceptable(c) }.Pack());
			}),
			(P.E_PROTOCOL_GmsvAcceptableQuestListRequestForCache, (g, l, a, c, b) =>
			{
				if ((c = Me(a, c)) != null) g.Reply(l, P.E_PROTOCOL_GmsvAcceptableQuestListForCache, new GmsvAcceptableQuestListForCache { acceptableQuestNoList = g.Acceptable(c) }.Pack());
			}),
			(P.E_PROTOCOL_GmsvAcceptedQuestListRequestForCache, (g, l, a, c, b) =>
			{
				if ((c = Me(a, c)) != null) g.Reply(l, P.E_PROTOCOL_GmsvAcceptedQuestForCache, new GmsvAcceptedQuestForCache { acceptedQuestInfo = c.Quests.Select(q => new AcceptedQuestInfo { data = Quest(g, q.Key), questState = q.Value }).ToArray() }.Pack());
			}),
			(P.E_PROTOCOL_GmsvQuestClearFlagRequestForCache, (g, l, a, c, b) =>
			{
				if ((c = Me(a, c)) != null) g.Reply(l, P.E_PROTOCOL_GmsvQuestClearFlagForCache, new GmsvQuestClearFlagForCache { questClearFlag = ClearFlags(c) }.Pack());
			}),
			(P.E_PROTOCOL_GmsvAcceptQuest, (g, l, a, c, b) =>
			{
				var no = GmsvAcceptQuest.Unpack(b).questNo;
				c = Me(a, c);
				var result = c == null || !g.Acceptable(c).Any(q => q.questNo == no) ? AcceptQuestResult.countLimitOverDay
					: c.Quests.Count >= g.MaxAcceptedQuests ? AcceptQuestResult.acceptableMaxNum : AcceptQuestResult.Accepted;
				if (result == AcceptQuestResult.Accepted) c.Quests[no.Value] = QuestState.Accepted;
				g.Reply(l, P.E_PROTOCOL_GmsvAcceptQuestReply, new GmsvAcceptQuestReply { questNo = no, result = result,
					questInfo = result == AcceptQuestResult.Accepted ? new AcceptedQuestInfo { data = Quest(g, no.Value), questState = QuestState.Accepted } : new AcceptedQuestInfo() }.Pack());
			}),
			(P.E_PROTOCOL_GmsvAbandonQuest, (g, l, a, c, b) =>
			{
				var no = GmsvAbandonQuest.Unpack(b).questNo;
				c = Me(a, c);
				var ok = c != null && c.Quests.TryGetValue(no.Value, out var st) && st == QuestState.Accepted && c.Quests.Remove(no.Value);
				g.Reply(l, P.E_PROTOCOL_GmsvAbandonQuestReply, new GmsvAbandonQuestReply { questNo = no, result = ok ? AbandonQuestResult.Accepted : AbandonQuestResult.cannotAbandon }.Pack());
			}),
			(P.E_PROTOCOL_GmsvReceiveQuestReward, (g, l, a, c, b) =>
			{
				var no = GmsvReceiveQuestReward.Unpack(b).questNo;
				c = Me(a, c);
				var ok = c != null && c.Quests.TryGetValue(no.Value, out var st) && st == QuestState.QuestCleared;
				if (ok) { c.Quests.Remove(no.Value); c.QuestsDone.Add(no.Value); c.Gold += g.QuestRewards[no.Value]; }
				g.Reply(l, P.E_PROTOCOL_GmsvReceiveQuestRewardReply, new GmsvReceiveQuestRewardReply { data = ok ? Quest(g, no.Value) : new QuestBasicData { questNo = no }, result = ok ? ReceiveQuestRewardResult.Accepted : ReceiveQuestRewardResult.notReceivable }.Pack());
				// The reward money reaches the own player's status.
				if (ok) g.Money(l, c);
			}),
			(P.E_PROTOCOL_GmsvTutorialCompletionReport, (g, l, a, c, b) =>
			{
				// A report sets its player flag, and the client gets all flags set.
				var r = GmsvTutorialCompletionReport.Unpack(b).TutorialCompletionReportID;
				if ((c = Me(a, c)) == null || !tutorialFlags.TryGetValue(r, out var f) && !Enum.TryParse(r.ToString(), out f) || !c.Flags.Add(f)) return;
				g.Flags(l, c);
			}),
			// A tutorial's quest, known by id, is accepted when still acceptable, and the client told.
			(P.E_PROTOCOL_GmsvAutomaticallyAcceptQuestByTutorial, (g, l, a, c, b) =>
			{
				if ((c = Me(a, c)) == null || !g.QuestNos.TryGetValue(GmsvAutomaticallyAcceptQuestByTutorial.Unpack(b).questId.Value, out var no) || !g.Acceptable(c).Any(q => q.questNo.Value == no)) return;
				c.Quests[no] = QuestState.Accepted;
				g.Reply(l, P.E_PROTOCOL_GmsvAutoAcceptedQuest, new GmsvAutoAcceptedQuest { acceptedQuestInfo = new AcceptedQuestInfo { data = Quest(g, no), questState = QuestState.Accepted } }.Pack());
			}),
			(P.E_PROTOCOL_GmsvQueryClearedMissions, (g, l, a, c, b) =>
			{
				var m = g.Find(GmsvQueryClearedMissions.Unpack(b).m_cuid)?.Missions.Values.ToArray() ?? new (t_MissionResult, ServerTime)[0];
				g.Reply(l, P.E_PROTOCOL_GmsvTellClearedMissions, new GmsvTellClearedMissions { m_missions = m.Select(x => x.Item1).ToArray(),
					m_rewardReceiveTimes = m.Select(x => new t_MissionRewardReceiveTime { m_mapId = x.Item1.m_mapId, m_firstRewardReceiveTime = x.Item2 }).ToArray() }.Pack());
			}),
			(P.E_PROTOCOL_GmsvStartPrologueMovie, (g, l, a, c, b) => { if ((c = Me(a, c)) != null) c.PrologueStarted = true; }),
			(P.E_PROTOCOL_GmsvFinishPrologueMovie, (g, l, a, c, b) => { if ((c = Me(a, c)) != null) c.PrologueFinished = c.PrologueStarted; }));

		/// <summary>c clears the mission of map in clearTime ms: its best clear kept, its first clear time set once.</summary>
		public static void ClearMission(Chara c, MapId map, uint clearTime)
		{
			var had = c.Missions.TryGetValue(map.Value, out var m);
			if (!had || clearTime < m.Best.m_clearTime.Value) c.Missions[map.Value] = (new t_MissionResult { m_mapId = map, m_clearTime = new MilliSeconds(clearTime) }, had ? m.First : Now());
		}

		void ChangeSameClass(Link l, Account a, Chara c, e_Class target, bool paid)
		{
			var ok = c != null && SameTier(c.Class).Contains(target) && (paid ? a.VLPoints >= ClassChangePrice : c.ClassChangeTickets > 0);
			if (ok) { c.Class = target; if (paid) a.VLPoints -= ClassChangePrice; else Ticket(l, TicketKind.ClassChange, --c.ClassChangeTickets); }
			Reply(l, P.E_PROTOCOL_GmsvResponseChangingSameClass, new GmsvResponseChangingSameClass { result = ok ? ResultToChangingSameClass.Success : ResultToChangingSameClass.Failure, afterClass = c?.Class ?? 0 }.Pack());
		}

		/// <summary>c's tickets, as the client's ticket table holds them: sent at the character's login.</summary>
		void Tickets(Link l, Chara c)
		{
			Reply(l, P.E_PROTOCOL_GmsvSynchronizeTickets, new GmsvSynchronizeTickets { tickets = new[] { (TicketKind.Revival, c.RevivalTickets), (TicketKind.SkillReset, c.SkillResetTickets), (TicketKind.ClassChange, c.ClassChangeTickets) }
				.Concat(gachaTicketNames.Select((x, i) => (x, c.GachaTickets[i]))).Select(t => new TicketData { name = t.Item1, amount = t.Item2 }).ToArray() }.Pack());
		}

		/// <summary>The player flags c has set, told to the client.</summary>
		void Flags(Link l, Chara c) { Reply(l, P.E_PROTOCOL_GmsvPlayerFlagNotify, new GmsvPlayerFlagNotify { m_flags = c.Flags.ToArray() }.Pack()); }

		/// <summary>One ticket's new count, told to the client.</summary>
		void Ticket(Link l, TicketName name, int amount) { Reply(l, P.E_PROTOCOL_GmsvNoticeTicket, new GmsvNoticeTicket { ticket = new TicketData { name = name, amount = amount } }.Pack()); }
	}
}
