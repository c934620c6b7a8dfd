// Stands in for the game server's guild requests: guild info and inquiries (the guild cache), detail, name, introduction,
// bonus list, leaving; search and apply; members, expelling, handing over; settings; invitations; applications and
// history; the message board; rankings (current, past, personal, rankers, points) and their guide badges; the guild's
// lobbies; the join-a-guild tutorial.
// Its own rules: a character without a guild is given one of its own (its first guild), of which it is master;
// the guild's first-login exp is given once a day per member.
using System;
using System.Collections.Generic;
using System.Linq;
using SolteRex;
using P = SolteRex.CGmClCliBase.e_Protocol;

namespace Servers
{
	public sealed class Guild
	{
		public ulong Id, Master;
		public string Name, Intro = "";
		public uint Point, Max = 30;
		/// <summary>The level, from the points: each level takes LevelPoints more.</summary>
		public const uint LevelPoints = 10;
		public uint Level => Point / LevelPoints + 1;
		/// <summary>The points earned in each ranking.</summary>
		public readonly Dictionary<GuildRankingDataForClient, ulong> Points = new Dictionary<GuildRankingDataForClient, ulong>();
		/// <summary>Whether applications are accepted at once, and whether searches find it.</summary>
		public bool Joinable, Searchable = true;
		/// <summary>The tags (timing, style, pvp, age: message ids) and when they were saved.</summary>
		public string[] Tags = { "", "", "", "" };
		public ServerTime TagDate = new ServerTime();
		/// <summary>The message board's stories, and when it last changed.</summary>
		public readonly List<MessageBoardStoryParam> Stories = new List<MessageBoardStoryParam>();
		public ServerTime BoardTime = new ServerTime();
		public readonly List<ulong> Members = new List<ulong>();
		/// <summary>Applications to join, and activity history, by character.</summary>
		public readonly List<ulong> Applicants = new List<ulong>();
		/// <summary>Characters invited, with who invited them, the message and when.</summary>
		public readonly Dictionary<ulong, (ulong From, string Text, ServerTime Date)> Invited = new Dictionary<ulong, (ulong, string, ServerTime)>();
		public readonly List<t_ActionHistoryInfo> History = new List<t_ActionHistoryInfo>();
	}

	public sealed partial class Chara
	{
		public Guild Guild;
		/// <summary>The day the guild's first-login exp was last given; a notice to show at next inquiry; when history was last read.</summary>
		public DateTime ExpDay;
		public e_NotifyKind Notice;
		public int HistoryRead;
		/// <summary>The guild points this character earned its guild in each ranking; when it last read the board and the current rankings.</summary>
		public readonly Dictionary<GuildRankingDataForClient, ulong> RankingPoints = new Dictionary<GuildRankingDataForClient, ulong>();
		public ServerTime BoardSeen = new ServerTime();
		public int RankingsSeen;
	}

	public sealed partial class GameServer
	{
		public readonly List<Guild> Guilds = new List<Guild>();
		/// <summary>The guild rankings held; those running now are current. It starts with an event ranking running for a week
		/// from its start, named by the shipped GILD 1-8-100.</summary>
		public readonly List<GuildRankingDataForClient> Rankings = new List<GuildRankingDataForClient> { new GuildRankingDataForClient { type = GuildRankingType.Event,
			startingTime = Now(), endTime = new ServerTime(Now().Value + 7 * 86400), messageDataId = new MessageDataId(1, 8, 100) } };

		/// <summary>The character's guild, a guild of its own made first when it has none.</summary>
		public Guild GuildOf(Chara c)
		{
			if (c.Guild != null) return c.Guild;
			var g = new Guild { Id = (ulong)Guilds.Count + 1, Master = c.Uid, Name = c.Name + "'s guild" };
			g.Members.Add(c.Uid);
			Guilds.Add(g);
			return c.Guild = g;
		}

		t_GuildInfo Info(Guild x) { return new t_GuildInfo { guildID = new GuildID(x.Id), masterID = new CharacterUID(x.Master), memberNum = (uint)x.Members.Count, memberMaxNum = x.Max,
			guildPoint = new GuildPoint(x.Point), guildLevel = new GuildLevel(x.Level), guildExp = new GuildExp(x.Point), prevLevelExp = new GuildExp((x.Level - 1) * Guild.LevelPoints),
			needNextLevelUpExp = new GuildExp(x.Level * Guild.LevelPoints), guildName = x.Name, introduction = x.Intro, firstGuild = x.Members.Count == 1 }; }

		t_GuildMemberInfo[] MemberInfo(Guild x) { return x.Members.Select(u => new t_GuildMemberInfo { characterUID = new CharacterUID(u), online = Find(new CharacterUID(u)) is Chara m && Online(m) }).ToArray(); }

		static readonly int guildHandlers = Register(
			(P.E_PROTOCOL_GmsvGuildInfoRequest, (g, l, a, c, b) => g.Reply(l, P.E_PROTOCOL_GmsvGuildInfoResult, c == null ? new GmsvGuildInfoResult { ret = e_GuildInfoRep.ErrorGuildIsNotFound }.Pack()
				: new GmsvGuildInfoResult { guildInfo = g.Info(g.GuildOf(c)), guildBonusInfo = new t_GuildBonusInfo { stamina = g.GuildOf(c).Level, synthesize = g.GuildOf(c).Level / 100f }, memberInfo = g.MemberInfo(g.GuildOf(c)) }.Pack())),
			(P.E_PROTOCOL_GmsvInquiryApplyRequest, (g, l, a, c, b) => g.Reply(l, P.E_PROTOCOL_GmsvInquiryApplyResult, new GmsvInquiryApplyResult { ret = c == null ? e_InquiryApplyRep.ErrorGuildIsNotFound
				: g.GuildOf(c).Master != c.Uid ? e_InquiryApplyRep.ErrorGuildMaster : g.GuildOf(c).Applicants.Count > 0 ? e_InquiryApplyRep.ApplyTrue : e_InquiryApplyRep.ApplyFalse }.Pack())),
			(P.E_PROTOCOL_GmsvInquiryInvitationRequest, (g, l, a, c, b) => g.Reply(l, P.E_PROTOCOL_GmsvInquiryInvitationResult, new GmsvInquiryInvitationResult { ret = c == null ? e_InquiryInvitationRep.ErrorGuildIsNotFound
				: g.Guilds.Any(x => x.Invited.ContainsKey(c.Uid)) ? e_InquiryInvitationRep.InvitationTrue : e_InquiryInvitationRep.InvitationFalse }.Pack())),
			(P.E_PROTOCOL_GmsvInquiryVariationRequest, (g, l, a, c, b) => g.Reply(l, P.E_PROTOCOL_GmsvInquiryVariationResult, new GmsvInquiryVariationResult { ret = c == null ? e_InquiryVariationRep.ErrorGuildIsNotFound
				: g.GuildOf(c).History.Count > c.HistoryRead ? e_InquiryVariationRep.VariationTrue : e_InquiryVariationRep.VariationFalse }.Pack())),
			// A notice is told once.
			(P.E_PROTOCOL_GmsvNotifyRequest, (g, l, a, c, b) =>
			{
				var n = c?.Notice ?? e_NotifyKind.NotNotify;
				if (c != null) c.Notice = e_NotifyKind.NotNotify;
				g.Reply(l, P.E_PROTOCOL_GmsvNotifyResult, new GmsvNotifyResult { ret = n }.Pack());
			}),
			(P.E_PROTOCOL_GmsvAddExpTimeByFirstLoginRequest, (g, l, a, c, b) =>
			{
				var r = c == null ? e_AddExpTimeByFirstLoginResult.ErrorMemberIsNotFound : c.ExpDay == DateTime.UtcNow.Date ? e_AddExpTimeByFirstLoginResult.AlreadyGetExp : e_AddExpTimeByFirstLoginResult.Success;
				if (r == e_AddExpTimeByFirstLoginResult.Success) { c.ExpDay = DateTime.UtcNow.Date; g.GuildOf(c).Point++; foreach (var k in g.Rankings.Where(Running)) foreach (var d in new[] { g.GuildOf(c).Points, c.RankingPoints }) d[k] = d.GetValueOrDefault(k) + 1; }
				g.Reply(l, P.E_PROTOCOL_GmsvAddExpTimeByFirstLoginResult, new GmsvAddExpTimeByFirstLoginResult { ret = r }.Pack());
			}),

			// Detail, name, introduction, bonus list. Only the master renames or re-introduces; a name is 1 to 8 characters
			// without spaces, not digits only and not another guild's; an introduction up to 30.
			(P.E_PROTOCOL_GmsvGuildDetailedInfoRequest, (g, l, a, c, b) => g.Detail(l, c, g.Guilds.FirstOrDefault(x => x.Id == GmsvGuildDetailedInfoRequest.Unpack(b).guildID.Value), new CharacterUID())),
			(P.E_PROTOCOL_GmsvGuildDetailedInfoRequestFromCharacterUID, (g, l, a, c, b) =>
			{
				var u = GmsvGuildDetailedInfoRequestFromCharacterUID.Unpack(b).searchCharacterUID;
				g.Detail(l, c, g.Find(u) is Chara t ? g.GuildOf(t) : null, u);
			}),
			(P.E_PROTOCOL_GmsvChangeGuildNameRequest, (g, l, a, c, b) =>
			{
				var n = GmsvChangeGuildNameRequest.Unpack(b).newGuildName;
				var r = c == null || g.GuildOf(c).Master != c.Uid ? e_GuildChangeTextResult.NotMaster : n.Length == 0 || n.Any(char.IsWhiteSpace) ? e_GuildChangeTextResult.ContainWhiteSpace
					: n.Length > 8 ? e_GuildChangeTextResult.CharacterLimit : n.All(char.IsDigit) ? e_GuildChangeTextResult.NumberOnly
					: g.Guilds.Any(x => x.Name == n && x != c.Guild) ? e_GuildChangeTextResult.Overlap : e_GuildChangeTextResult.Success;
				if (r == e_GuildChangeTextResult.Success) c.Guild.Name = n;
				g.Reply(l, P.E_PROTOCOL_GmsvChangeGuildNameResult, new GmsvChangeGuildNameResult { ret = r, newGuildName = n }.Pack());
			}),
			(P.E_PROTOCOL_GmsvChangeGuildIntroductionRequest, (g, l, a, c, b) =>
			{
				var n = GmsvChangeGuildIntroductionRequest.Unpack(b).newGuildIntroduction;
				var r = c == null || g.GuildOf(c).Master != c.Uid ? e_GuildChangeTextResult.NotMaster : n.Length > 30 ? e_GuildChangeTextResult.CharacterLimit : e_GuildChangeTextResult.Success;
				if (r == e_GuildChangeTextResult.Success) c.Guild.Intro = n;
				g.Reply(l, P.E_PROTOCOL_GmsvChangeGuildIntroductionResult, new GmsvChangeGuildIntroductionResult { ret = r, newGuildIntroduction = n }.Pack());
			}),
			// One stamina bonus a level, open from level 1.
			(P.E_PROTOCOL_GmsvBonusListRequest, (g, l, a, c, b) => g.Reply(l, P.E_PROTOCOL_GmsvBonusListResult, new GmsvBonusListResult {
				bonus = new[] { new t_GuildSettingBonusData { kind = 0, openlevel = 1, effectlevel = c == null ? 0 : g.GuildOf(c).Level, valueint = (int)(c == null ? 0 : g.GuildOf(c).Level) } } }.Pack())),

			// Leaving: the guild named must be the character's; one alone in its guild, or the master of others, cannot leave.
			// Who leaves has a guild of its own again at its next request.
			(P.E_PROTOCOL_GmsvLeaveGuildRequest, (g, l, a, c, b) =>
			{
				var q = GmsvLeaveGuildRequest.Unpack(b);
				var x = c == null ? null : g.GuildOf(c);
				var r = x == null ? e_LeaveGuildRep.NOT_BELONG_TO_ANY_GUILD : x.Id != q.guildID.Value ? e_LeaveGuildRep.ErrorBeDistinctFromGuildID
					: x.Members.Count == 1 ? e_LeaveGuildRep.ErrorAloneGuild : x.Master == c.Uid ? e_LeaveGuildRep.ErrorOther : e_LeaveGuildRep.Success;
				if (r == e_LeaveGuildRep.Success) { x.Members.Remove(c.Uid); c.Guild = null; }
				g.Reply(l, P.E_PROTOCOL_GmsvLeaveGuildResult, new GmsvLeaveGuildResult { ret = r, guildName = x?.Name ?? "" }.Pack());
			}),

			// Search and apply: a search finds the searchable guilds other than one's own whose name holds the name given
			// (any on the default search), 10 a page. Only one alone in its own guild applies, to one other guild at a
			// time, not a full one; a joinable guild takes it in at once.
			(P.E_PROTOCOL_GmsvSearchGuildRequest, (g, l, a, c, b) =>
			{
				var q = GmsvSearchGuildRequest.Unpack(b);
				var hits = g.Guilds.Where(x => x != c?.Guild && x.Searchable && (q.isDefault || x.Name.Contains(q.searchGuildName))).ToArray();
				g.Reply(l, P.E_PROTOCOL_GmsvSearchGuildResult, new GmsvSearchGuildResult { guildInfos = hits.Skip((int)q.page * 10).Take(10).Select(g.Info).ToArray(), totalNum = (uint)hits.Length }.Pack());
			}),
			(P.E_PROTOCOL_GmsvMyApplyInfoRequest, (g, l, a, c, b) =>
			{
				var x = g.AppliedTo(c);
				g.Reply(l, P.E_PROTOCOL_GmsvMyApplyInfoResult, (x == null ? new GmsvMyApplyInfoResult() : new GmsvMyApplyInfoResult { guildID = new GuildID(x.Id), guildName = x.Name,
					memberNum = (byte)x.Members.Count, memberMaxNum = (byte)x.Max, introduction = x.Intro }).Pack());
			}),
			(P.E_PROTOCOL_GmsvApplyGuildRequest, (g, l, a, c, b) =>
			{
				var x = g.Guilds.FirstOrDefault(y => y.Id == GmsvApplyGuildRequest.Unpack(b).guildID.Value);
				var r = c == null || x == null ? e_AppendApplyRep.ErrorGuildIsNotFound : x == c.Guild ? e_AppendApplyRep.ErrorMyGuildApply
					: g.GuildOf(c).Members.Count > 1 ? e_AppendApplyRep.ErrorNotAloneGuild : g.AppliedTo(c) != null ? e_AppendApplyRep.ErrorAlreadyApply
					: x.Members.Count >= x.Max ? e_AppendApplyRep.ErrorMemberMax : e_AppendApplyRep.Success;
				if (r == e_AppendApplyRep.Success && x.Joinable) { g.Join(c, x); g.Reply(l, P.E_PROTOCOL_GmsvResultAssentingApplicationAutomatically, new GmsvResultAssentingApplicationAutomatically().Pack()); return; }
				if (r == e_AppendApplyRep.Success) x.Applicants.Add(c.Uid);
				g.Reply(l, P.E_PROTOCOL_GmsvApplyGuildResult, new GmsvApplyGuildResult { ret = r, guildID = new GuildID(x?.Id ?? 0), guildName = x?.Name ?? "" }.Pack());
			}),
			(P.E_PROTOCOL_GmsvCancelApplyGuildRequest, (g, l, a, c, b) =>
			{
				var x = g.AppliedTo(c);
				x?.Applicants.Remove(c.Uid);
				g.Reply(l, P.E_PROTOCOL_GmsvCancelApplyGuildResult, new GmsvCancelApplyGuildResult { ret = x == null ? e_RejectApplyResult.ErrorNotReject : e_RejectApplyResult.Success }.Pack());
			}));

		// Members, expelling and handing over the master's seat: only the master expels or hands over, to another member.
		// Settings: anyone reads a guild's tags; only its master saves them, the joinable and the search flag.
		static readonly int memberHandlers = Register(
			(P.E_PROTOCOL_GmsvGuildMemberListRequest, (g, l, a, c, b) =>
			{
				var x = g.Guilds.FirstOrDefault(y => y.Id == GmsvGuildMemberListRequest.Unpack(b).guildID.Value);
				g.Reply(l, P.E_PROTOCOL_GmsvGuildMemberListResult, (x == null ? new GmsvGuildMemberListResult { ret = e_GuildInfoRep.ErrorGuildIsNotFound }
					: new GmsvGuildMemberListResult { guildInfo = g.Info(x), memberInfo = g.MemberInfo(x) }).Pack());
			}),
			(P.E_PROTOCOL_GmsvBanishGuildMemberRequest, (g, l, a, c, b) =>
			{
				var u = GmsvBanishGuildMemberRequest.Unpack(b).characterUID;
				var r = (e_BanishGuildMemberResult)g.MasterOver(c, u);
				if (r == e_BanishGuildMemberResult.Success) { c.Guild.Members.Remove(u.Value); g.Find(u).Guild = null; }
				g.Reply(l, P.E_PROTOCOL_GmsvBanishGuildMemberResult, new GmsvBanishGuildMemberResult { ret = r, characterUID = u }.Pack());
			}),
			(P.E_PROTOCOL_GmsvChangeGuildMasterRequest, (g, l, a, c, b) =>
			{
				var u = GmsvChangeGuildMasterRequest.Unpack(b).newGuildMaster;
				var r = (e_ChangeMasterResult)g.MasterOver(c, u);
				if (r == e_ChangeMasterResult.Success) c.Guild.Master = u.Value;
				g.Reply(l, P.E_PROTOCOL_GmsvChangeGuildMasterResult, new GmsvChangeGuildMasterResult { ret = r, newGuildMaster = u }.Pack());
			}),
			(P.E_PROTOCOL_GmsvGuildSettingTagRequest, (g, l, a, c, b) =>
			{
				var id = GmsvGuildSettingTagRequest.Unpack(b).guildID;
				var x = g.Guilds.FirstOrDefault(y => y.Id == id.Value);
				g.Reply(l, P.E_PROTOCOL_GmsvGuildSettingTagResult, (x == null ? new GmsvGuildSettingTagResult { ret = e_SettingTagResult.ErrorGuildIsNotFound, guildID = id }
					: new GmsvGuildSettingTagResult { guildID = id, timing = x.Tags[0], style = x.Tags[1], pvp = x.Tags[2], age = x.Tags[3], searchFlag = x.Searchable, joinable = x.Joinable, date = x.TagDate }).Pack());
			}),
			(P.E_PROTOCOL_GmsvGuildSettingTagSaveRequest, (g, l, a, c, b) =>
			{
				var q = GmsvGuildSettingTagSaveRequest.Unpack(b);
				var x = g.Guilds.FirstOrDefault(y => y.Id == q.guildID.Value);
				var r = g.Setting(c, x);
				if (r == e_SettingTagResult.Success) { x.Tags = new[] { q.timing, q.style, q.pvp, q.age }; x.TagDate = Now(); }
				g.Reply(l, P.E_PROTOCOL_GmsvGuildSettingTagSaveResult, new GmsvGuildSettingTagSaveResult { ret = r, date = x?.TagDate ?? new ServerTime() }.Pack());
			}),
			(P.E_PROTOCOL_GmsvGuildSettingJoinableSaveRequest, (g, l, a, c, b) =>
			{
				var q = GmsvGuildSettingJoinableSaveRequest.Unpack(b);
				var x = g.Guilds.FirstOrDefault(y => y.Id == q.guildID.Value);
				var r = g.Setting(c, x);
				if (r == e_SettingTagResult.Success) x.Joinable = q.joinable;
				g.Reply(l, P.E_PROTOCOL_GmsvGuildSettingJoinableSaveResult, new GmsvGuildSettingJoinableSaveResult { result = (JoinableSaveResult)r, joinable = x?.Joinable ?? false }.Pack());
			}),
			(P.E_PROTOCOL_GmsvGuildSettingSearchFlagSaveRequest, (g, l, a, c, b) =>
			{
				var q = GmsvGuildSettingSearchFlagSaveRequest.Unpack(b);
				var x = g.Guilds.FirstOrDefault(y => y.Id == q.guildID.Value);
				var r = g.Setting(c, x);
				if (r == e_SettingTagResult.Success) x.Searchable = q.searchFlag;
				g.Reply(l, P.E_PROTOCOL_GmsvGuildSettingSearchFlagSaveResult, new GmsvGuildSettingSearchFlagSaveResult { ret = r }.Pack());
			}));

		/// <summary>Expelling or handing over to u: 0 done, 1 no guild, 2 not its master, 3 u not another member (the orders of both results).</summary>
		int MasterOver(Chara c, CharacterUID u) { return c == null ? 1 : GuildOf(c).Master != c.Uid ? 2 : u.Value == c.Uid || !c.Guild.Members.Contains(u.Value) ? 3 : 0; }

		e_SettingTagResult Setting(Chara c, Guild x) { return x == null ? e_SettingTagResult.ErrorGuildIsNotFound : c == null || x.Master != c.Uid ? e_SettingTagResult.ErrorNotRequestorIsGuildMaster : e_SettingTagResult.Success; }

		// Applications seen by the guild's master (accepted: joining, if not full; or refused) and the activity history
		// (newest first, each character as it stands now: member, gone from the guild, or deleted), 10 a page from page 1;
		// reading the history marks it read.
		static readonly int noticeHandlers = Register(
			(P.E_PROTOCOL_GmsvApplyListRequest, (g, l, a, c, b) =>
			{
				var all = c == null ? new List<ulong>() : g.GuildOf(c).Applicants;
				g.Reply(l, P.E_PROTOCOL_GmsvApplyListResult, new GmsvApplyListResult { maxPerPage = 10, total = (uint)all.Count,
					applys = Page(all, GmsvApplyListRequest.Unpack(b).page).Select(u => new t_ApplyInfo { characterUID = new CharacterUID(u), date = Now() }).ToArray() }.Pack());
			}),
			(P.E_PROTOCOL_GmsvApplyAssentRequest, (g, l, a, c, b) =>
			{
				var u = GmsvApplyAssentRequest.Unpack(b).toCharacterUID;
				var r = g.ApplyAnswer(c, u);
				if (r == e_ApplyAssentOrRejectResult.Success && c.Guild.Members.Count >= c.Guild.Max) r = e_ApplyAssentOrRejectResult.ErrorMemberMax;
				if (r == e_ApplyAssentOrRejectResult.Success) { c.Guild.Applicants.Remove(u.Value); g.Join(g.Find(u), c.Guild); }
				g.Reply(l, P.E_PROTOCOL_GmsvApplyAssentResult, new GmsvApplyAssentResult { ret = r, toCharacterUID = u }.Pack());
			}),
			(P.E_PROTOCOL_GmsvApplyRejectRequest, (g, l, a, c, b) =>
			{
				var u = GmsvApplyRejectRequest.Unpack(b).toCharacterUID;
				var r = g.ApplyAnswer(c, u);
				if (r == e_ApplyAssentOrRejectResult.Success) c.Guild.Applicants.Remove(u.Value);
				g.Reply(l, P.E_PROTOCOL_GmsvApplyRejectResult, new GmsvApplyRejectResult { ret = r, toCharacterUID = u }.Pack());
			}),
			(P.E_PROTOCOL_GmsvActionHistoryListRequest, (g, l, a, c, b) =>
			{
				var all = c == null ? new List<t_ActionHistoryInfo>() : g.GuildOf(c).History;
				g.Reply(l, P.E_PROTOCOL_GmsvActionHistoryListResult, new GmsvActionHistoryListResult { maxPerPage = 10, total = (uint)all.Count,
					actionHistorys = Page(Enumerable.Reverse(all), GmsvActionHistoryListRequest.Unpack(b).page).Select(h => { h.characterState = g.Find(h.characterUID) == null ? e_GuildMemberState.Deleted
						: c.Guild.Members.Contains(h.characterUID.Value) ? e_GuildMemberState.GuildMember : e_GuildMemberState.NotGuildMember; return h; }).ToArray() }.Pack());
			}),
			(P.E_PROTOCOL_GmsvUpdateActionHistoryReadTime, (g, l, a, c, b) => { if (c != null) c.HistoryRead = g.GuildOf(c).History.Count; }));

		e_ApplyAssentOrRejectResult ApplyAnswer(Chara c, CharacterUID u)
		{
			return c == null ? e_ApplyAssentOrRejectResult.ErrorGuildIsNotFound : GuildOf(c).Master != c.Uid ? e_ApplyAssentOrRejectResult.ErrorNotGuildMaster
				: !c.Guild.Applicants.Contains(u.Value) || Find(u) == null ? e_ApplyAssentOrRejectResult.ErrorNotFindApply : e_ApplyAssentOrRejectResult.Success;
		}

		// Message board: its members read the stories (nothing new when the board has not changed since the time the
		// client holds), post and edit their own up to 120 characters; a story is removed by its poster or the master.
		static readonly int boardHandlers = Register(
			(P.E_PROTOCOL_GmsvRequestGuildMessageBoardStories, (g, l, a, c, b) =>
			{
				var q = GmsvRequestGuildMessageBoardStories.Unpack(b);
				var x = g.Guilds.FirstOrDefault(y => y.Id == q.guildId.Value);
				var same = x == null || x.BoardTime.Value == q.lastUpdatedDateTime.Value && x.BoardTime.Value != 0;
				if (c != null && x == c.Guild) c.BoardSeen = x.BoardTime;
				g.Reply(l, P.E_PROTOCOL_GmsvReplyGuildMessageBoardStories, new GmsvReplyGuildMessageBoardStories { guildId = q.guildId, noChange = same, lastUpdatedDateTime = x?.BoardTime ?? q.lastUpdatedDateTime,
					stories = same ? new MessageBoardStoryParam[0] : x.Stories.Select(y => { y.isLeaveMember = !x.Members.Contains(y.posterId.Value); return y; }).ToArray() }.Pack());
			}),
			(P.E_PROTOCOL_GmsvRequestPostGuildMessageBoardStory, (g, l, a, c, b) =>
			{
				var q = GmsvRequestPostGuildMessageBoardStory.Unpack(b);
				var x = g.Guilds.FirstOrDefault(y => y.Id == q.guildId.Value);
				var r = c == null || x == null || !x.Members.Contains(c.Uid) ? PostGuildMessageBoardResult.VisitorUser : q.message.Length > 120 ? PostGuildMessageBoardResult.OverMessageLength : PostGuildMessageBoardResult.Success;
				if (r == PostGuildMessageBoardResult.Success)
				{
					x.Stories.Add(new MessageBoardStoryParam { storyIndex = (uint)x.Stories.Count + 1, storyId = new GuildMessageBoardStoryID((ulong)x.Stories.Count + 1), posterId = new CharacterUID(c.Uid), postedDate = Now(), message = q.message });
					Touch(x);
				}
				g.Reply(l, P.E_PROTOCOL_GmsvReplyPostedGuildMessageBoardStoryResult, new GmsvReplyPostedGuildMessageBoardStoryResult { guildId = q.guildId, result = r }.Pack());
			}),
			(P.E_PROTOCOL_GmsvRequestModifyGuildMessageBoardStory, (g, l, a, c, b) =>
			{
				var q = GmsvRequestModifyGuildMessageBoardStory.Unpack(b);
				var y = g.Story(c, q.guildId, q.targetStoryId, out var r, false);
				if (r == EditGuildMessageBoardStoryResult.Success && q.afterMessage.Length > 120) r = EditGuildMessageBoardStoryResult.OverMessageLength;
				if (r == EditGuildMessageBoardStoryResult.Success) { y.message = q.afterMessage; Touch(c.Guild); }
				g.Reply(l, P.E_PROTOCOL_GmsvReplyModifyGuildMessageBoardStoryResult, new GmsvReplyModifyGuildMessageBoardStoryResult { guildId = q.guildId, result = r }.Pack());
			}),
			(P.E_PROTOCOL_GmsvRequestRemoveGuildMessageBoardStory, (g, l, a, c, b) =>
			{
				var q = GmsvRequestRemoveGuildMessageBoardStory.Unpack(b);
				var y = g.Story(c, q.guildId, q.targetStoryId, out var r, true);
				if (r == EditGuildMessageBoardStoryResult.Success) { y.deletedDate = Now(); Touch(c.Guild); }
				g.Reply(l, P.E_PROTOCOL_GmsvReplyRemoveGuildMessageBoardStoryResult, new GmsvReplyRemoveGuildMessageBoardStoryResult { guildId = q.guildId, result = r }.Pack());
			}));

		/// <summary>The character's guild's story, not deleted (else outdated), its own or (when the master may) any.</summary>
		MessageBoardStoryParam Story(Chara c, GuildID guild, GuildMessageBoardStoryID id, out EditGuildMessageBoardStoryResult r, bool master)
		{
			var x = c == null ? null : GuildOf(c);
			var y = x == null || x.Id != guild.Value ? null : x.Stories.FirstOrDefault(s => s.storyId.Value == id.Value && s.deletedDate.Value == 0);
			r = y == null ? EditGuildMessageBoardStoryResult.OutdatedStory : y.posterId.Value == c.Uid || master && x.Master == c.Uid ? EditGuildMessageBoardStoryResult.Success : EditGuildMessageBoardStoryResult.UnAuthorizedOperation;
			return y;
		}

		/// <summary>Marks the board changed (a time past the last, even within the same second).</summary>
		static void Touch(Guild x) { x.BoardTime = new ServerTime(Math.Max(Now().Value, x.BoardTime.Value + 1)); }

		// Rankings: the character's guild in each ranking running now (current) or ended (past), ranked by the guild points
		// earned in that ranking among all guilds; the character in each begun, ranked by the guild points it earned in it among
		// all characters. Rankers: the top ten and those two places around the own. Points: the guild's (and the member's) in
		// each kind of ranking running now.
		static readonly int rankingHandlers = Register(
			(P.E_PROTOCOL_GmsvRequestCurrentGuildRankings, (g, l, a, c, b) =>
			{
				g.Reply(l, P.E_PROTOCOL_GmsvCurrentGuildRankings, new GmsvCurrentGuildRankings { ranks = g.Ranks(c, r => Running(r)) }.Pack());
				if (c != null) c.RankingsSeen = Now().Value;
			}),
			(P.E_PROTOCOL_GmsvRequestPastGuildRankings, (g, l, a, c, b) =>
				g.Reply(l, P.E_PROTOCOL_GmsvPastGuildRankings, new GmsvPastGuildRankings { ranks = g.Ranks(c, r => r.endTime.Value <= Now().Value) }.Pack())),
			(P.E_PROTOCOL_GmsvRequestPersonalGuildRankings, (g, l, a, c, b) =>
				g.Reply(l, P.E_PROTOCOL_GmsvPersonalGuildRankings, new GmsvPersonalGuildRankings { ranks = c == null ? new GuildRankForIndividual[0] : g.Rankings.Where(r => r.startingTime.Value <= Now().Value)
					.Select(r => new GuildRankForIndividual { rankingData = r, rank = Place(g.All(), c, y => y.RankingPoints.GetValueOrDefault(r)), points = new GuildRankingPoints(c.RankingPoints.GetValueOrDefault(r)), isNoPoints = c.RankingPoints.GetValueOrDefault(r) == 0 }).ToArray() }.Pack())),
			(P.E_PROTOCOL_GmsvRequestGuildRankingRankers, (g, l, a, c, b) =>
			{
				var q = GmsvRequestGuildRankingRankers.Unpack(b);
				var r = g.Ranking(q.type, q.startingTime, q.endTime);
				var top = Rankers(g.Guilds, c == null ? null : g.GuildOf(c), x => x.Points.GetValueOrDefault(r), (x, n) => new GuildRankingRanker { guildID = new GuildID(x.Id), guildName = x.Name, rank = n, points = new GuildRankingPoints(x.Points.GetValueOrDefault(r)) }, out var around);
				g.Reply(l, P.E_PROTOCOL_GmsvGuildRankingRankers, new GmsvGuildRankingRankers { myGuildID = new GuildID(c?.Guild?.Id ?? 0), rankingData = r, topRankers = top, aroundMine = around }.Pack());
			}),
			(P.E_PROTOCOL_GmsvRequestPersonalGuildRankingRankers, (g, l, a, c, b) =>
			{
				var q = GmsvRequestPersonalGuildRankingRankers.Unpack(b);
				var r = g.Ranking(q.type, q.startingTime, q.endTime);
				var top = Rankers(g.All(), c, x => x.RankingPoints.GetValueOrDefault(r), (x, n) => new PersonalGuildRankingRanker { characterUID = new CharacterUID(x.Uid), rank = n, points = new GuildRankingPoints(x.RankingPoints.GetValueOrDefault(r)) }, out var around);
				g.Reply(l, P.E_PROTOCOL_GmsvPersonalGuildRankingRankers, new GmsvPersonalGuildRankingRankers { myCharacterUID = new CharacterUID(c?.Uid ?? 0), rankingData = r, topRankers = top, aroundMine = around }.Pack());
			}),
			(P.E_PROTOCOL_GmsvRequestGuildRankingPoints, (g, l, a, c, b) =>
			{
				var id = GmsvRequestGuildRankingPoints.Unpack(b).guildID;
				g.Reply(l, P.E_PROTOCOL_GmsvGuildRankingPoints, new GmsvGuildRankingPoints { guildID = id, data = g.Points(g.Guilds.FirstOrDefault(x => x.Id == id.Value)?.Points) }.Pack());
			}),
			(P.E_PROTOCOL_GmsvRequestGuildRankingPointsFromCharacterUID, (g, l, a, c, b) =>
			{
				var u = GmsvRequestGuildRankingPointsFromCharacterUID.Unpack(b).characterUID;
				var t = g.Find(u);
				g.Reply(l, P.E_PROTOCOL_GmsvGuildRankingPointsFromCharacterUID, new GmsvGuildRankingPointsFromCharacterUID { characterUID = u,
					dataForGuild = g.Points(t == null ? null : g.GuildOf(t).Points), dataForMember = g.Points(t?.RankingPoints) }.Pack());
			}),
			// The guide's ranking badges: an event ranking running, a normal ranking begun since the character last looked.
			(P.E_PROTOCOL_GmsvRequestGuildRankingGuideNotification, (g, l, a, c, b) =>
				g.Reply(l, P.E_PROTOCOL_GmsvGuildRankingGuideNotification, new GmsvGuildRankingGuideNotification { notification = new GuildRankingGuideNotification {
					isOpenEvent = c != null && g.Rankings.Any(r => Running(r) && r.type == GuildRankingType.Event),
					isOpenNewNormal = c != null && g.Rankings.Any(r => Running(r) && r.type == GuildRankingType.Normal && r.startingTime.Value > c.RankingsSeen) } }.Pack())),
			// The guide's board badge: told only while the own guild's board has changed since the character last read it.
			(P.E_PROTOCOL_GmsvRequestGuildMessageBoardGuideNotification, (g, l, a, c, b) =>
			{
				if (c != null && g.GuildOf(c).BoardTime.Value > c.BoardSeen.Value) g.Reply(l, P.E_PROTOCOL_GmsvGuildMessageBoardGuideNotification, new GmsvGuildMessageBoardGuideNotification().Pack());
			}),
			// The own guild's three lobbies: members in each and room for how many.
			(P.E_PROTOCOL_GmsvGuildLobbiesInfoRequest, (g, l, a, c, b) =>
				g.Reply(l, P.E_PROTOCOL_GmsvGuildLobbiesInfoReply, c == null ? new GmsvGuildLobbiesInfoReply { m_result = e_GuildLobbiesInfoRequestResult.NotBelong }.Pack()
					: new GmsvGuildLobbiesInfoReply { m_guildLobbiesInfo = Enumerable.Range(0, 3).Select(i => new t_GuildLobbyInfo { m_limitCount = (uint)g.LobbyCapacity,
						m_memberCount = (uint)(g.GuildLobbies.TryGetValue((g.GuildOf(c).Id, (uint)i), out var x) ? x.Members.Count : 0) }).ToArray() }.Pack())));

		static bool Running(GuildRankingDataForClient r) { var now = Now().Value; return r.startingTime.Value <= now && now < r.endTime.Value; }

		GuildRankForGuild[] Ranks(Chara c, Func<GuildRankingDataForClient, bool> which)
		{
			var x = c == null ? null : GuildOf(c);
			return x == null ? new GuildRankForGuild[0] : Rankings.Where(which).Select(r => new GuildRankForGuild { rankingData = r, guildID = new GuildID(x.Id), rank = Place(Guilds, x, y => y.Points.GetValueOrDefault(r)),
				points = new GuildRankingPoints(x.Points.GetValueOrDefault(r)), isNoPoints = x.Points.GetValueOrDefault(r) == 0, characterUID = new CharacterUID(c.Uid), guildName = x.Name }).ToArray();
		}

		/// <summary>The place of one among all by points: one more than those with more.</summary>
		static ulong Place<T>(IEnumerable<T> all, T one, Func<T, ulong> points) { return (ulong)all.Count(y => points(y) > points(one)) + 1; }

		/// <summary>The top ten of all by points, and (out) those two places around mine.</summary>
		static R[] Rankers<T, R>(IEnumerable<T> all, T mine, Func<T, ulong> points, Func<T, ulong, R> ranker, out R[] around)
		{
			var list = all.OrderByDescending(points).ToList();
			var at = list.IndexOf(mine);
			around = at < 0 ? new R[0] : list.Skip(Math.Max(0, at - 2)).Take(5).Select(y => ranker(y, Place(list, y, points))).ToArray();
			return list.Take(10).Select(y => ranker(y, Place(list, y, points))).ToArray();
		}

		/// <summary>The held ranking of the kind and dates asked, else one as asked.</summary>
		GuildRankingDataForClient Ranking(GuildRankingType type, ServerTime start, ServerTime end)
		{
			return Rankings.FirstOrDefault(r => r.type == type && r.startingTime.Value == start.Value && r.endTime.Value == end.Value) ?? new GuildRankingDataForClient { type = type, startingTime = start, endTime = end };
		}

		/// <summary>The points in each kind of ranking running now (none for an unknown holder).</summary>
		GuildRankingPointData[] Points(Dictionary<GuildRankingDataForClient, ulong> points)
		{
			return points == null ? new GuildRankingPointData[0] : Rankings.Where(Running).GroupBy(r => r.type, (t, rs) => new GuildRankingPointData { type = t, points = new GuildRankingPoints(points.GetValueOrDefault(rs.First())) }).ToArray();
		}

		// Join-a-guild tutorial: it starts for one alone in its own guild (else the guild is already chosen); the guilds
		// offered are the joinable ones with room, other than its own (an update leaves out those shown); the one chosen
		// takes it in unless gone, full or not joinable.
		static readonly int tutorialHandlers = Register(
			(P.E_PROTOCOL_GmsvCheckJoiningGuildTutorial, (g, l, a, c, b) => g.Reply(l, P.E_PROTOCOL_GmsvResultToCheckJoiningGuildTutorial, new GmsvResultToCheckJoiningGuildTutorial {
				result = c != null && g.GuildOf(c).Members.Count > 1 ? CheckingJoiningGuildTutorialResult.AlreadyJoining : CheckingJoiningGuildTutorialResult.Starting }.Pack())),
			(P.E_PROTOCOL_GmsvRequestJoinableGuildList, (g, l, a, c, b) => g.Joinable(l, c, new GuildID[0])),
			(P.E_PROTOCOL_GmsvRequestToUpdateJoinableGuildList, (g, l, a, c, b) => g.Joinable(l, c, GmsvRequestToUpdateJoinableGuildList.Unpack(b).alreadyShowingGuilds)),
			(P.E_PROTOCOL_GmsvRequestToJoinChosenGuildForTutorial, (g, l, a, c, b) =>
			{
				var x = g.Guilds.FirstOrDefault(y => y.Id == GmsvRequestToJoinChosenGuildForTutorial.Unpack(b).guildID.Value);
				if (c == null || x == null || x == c.Guild) g.Reply(l, P.E_PROTOCOL_GmsvFailedToJoinGuildForTutorial, new GmsvFailedToJoinGuildForTutorial { result = ResultOfJoiningGuildForTutorial.RemovingGuild }.Pack());
				else if (x.Members.Count >= x.Max) g.Reply(l, P.E_PROTOCOL_GmsvFailedToJoinGuildForTutorial, new GmsvFailedToJoinGuildForTutorial { result = ResultOfJoiningGuildForTutorial.MaxNumGuild }.Pack());
				else if (!x.Joinable) g.Reply(l, P.E_PROTOCOL_GmsvFailedToJoinGuildForTutorial, new GmsvFailedToJoinGuildForTutorial { result = ResultOfJoiningGuildForTutorial.NotAllowingToJoin }.Pack());
				else { g.Join(c, x); g.Reply(l, P.E_PROTOCOL_GmsvSuccessToJoinGuildForTutorial, new GmsvSuccessToJoinGuildForTutorial { guildName = x.Name }.Pack()); }
			}));

		void Joinable(Link l, Chara c, GuildID[] shown)
		{
			Reply(l, P.E_PROTOCOL_GmsvJoinableGuildList, new GmsvJoinableGuildList { joinableGuilds = Guilds.Where(x => x != c?.Guild && x.Joinable && x.Members.Count < x.Max && !shown.Any(s => s.Value == x.Id))
				.Select(x => new JoinableGuild { guildID = new GuildID(x.Id), guildName = x.Name, introduction = x.Intro, level = new GuildLevel(x.Level), memberNum = (uint)x.Members.Count, maxMemberNum = x.Max }).ToArray() }.Pack());
		}

		// Invitations: any member invites a character alone in its own guild (not itself, not twice, not into a full
		// guild) with a message up to 30; the guild's members see and cancel them; the invited accepts (joining) or rejects.
		static readonly int invitationHandlers = Register(
			(P.E_PROTOCOL_GmsvGuildInvitationRequest, (g, l, a, c, b) =>
			{
				var q = GmsvGuildInvitationRequest.Unpack(b);
				var x = c == null ? null : g.GuildOf(c);
				var to = g.Find(q.toCharacterUID);
				var r = x == null ? e_GuildInvitationResult.ErrorGuildIsNotFound : to == null ? e_GuildInvitationResult.ErrorCharacterDeleted : to == c ? e_GuildInvitationResult.ErrorOneself
					: q.message.Length > 30 ? e_GuildInvitationResult.ErrorCharacterLimit : x.Members.Contains(to.Uid) ? e_GuildInvitationResult.ErrorAlreadyGuildMember
					: g.GuildOf(to).Members.Count > 1 ? e_GuildInvitationResult.DoGuildOrBeGuildMember : x.Invited.ContainsKey(to.Uid) ? e_GuildInvitationResult.ErrorAlreadyInvitation
					: x.Members.Count >= x.Max ? e_GuildInvitationResult.ErrorMemberMaxNum : e_GuildInvitationResult.Success;
				if (r == e_GuildInvitationResult.Success) x.Invited[to.Uid] = (c.Uid, q.message, Now());
				g.Reply(l, P.E_PROTOCOL_GmsvGuildInvitationResult, new GmsvGuildInvitationResult { ret = r, toCharacterUID = q.toCharacterUID, fromCharacterUID = new CharacterUID(c?.Uid ?? 0) }.Pack());
			}),
			(P.E_PROTOCOL_GmsvGuildInvitationListRequest, (g, l, a, c, b) =>
			{
				var p = GmsvGuildInvitationListRequest.Unpack(b).page;
				var all = c == null ? new KeyValuePair<ulong, (ulong From, string Text, ServerTime Date)>[0] : g.GuildOf(c).Invited.ToArray();
				g.Reply(l, P.E_PROTOCOL_GmsvGuildInvitationListResult, new GmsvGuildInvitationListResult { maxPerPage = 10, total = (uint)all.Length,
					invitations = Page(all, p).Select(i => new t_GuildInvitationListInfo { toCharacterUID = new CharacterUID(i.Key), fromCharacterUID = new CharacterUID(i.Value.From), date = i.Value.Date }).ToArray() }.Pack());
			}),
			// The invitations the character has received, from every guild.
			(P.E_PROTOCOL_GmsvGuildInvitationMessageListRequest, (g, l, a, c, b) =>
			{
				var p = GmsvGuildInvitationMessageListRequest.Unpack(b).page;
				var all = g.Guilds.Where(x => c != null && x.Invited.ContainsKey(c.Uid)).ToArray();
				g.Reply(l, P.E_PROTOCOL_GmsvGuildInvitationMessageListResult, new GmsvGuildInvitationMessageListResult { maxPerPage = 10, total = (uint)all.Length,
					invitationMessages = Page(all, p).Select(x => new t_GuildInvitationMessageListInfo { fromGuildID = new GuildID(x.Id), fromGuildLevel = new GuildLevel(x.Level), fromGuildName = x.Name,
						fromGuildMemberNum = (uint)x.Members.Count, fromGuildmemberMaxNum = x.Max, fromCharacterUID = new CharacterUID(x.Invited[c.Uid].From), message = x.Invited[c.Uid].Text, date = x.Invited[c.Uid].Date }).ToArray() }.Pack());
			}),
			(P.E_PROTOCOL_GmsvGuildInvitationCancelRequest, (g, l, a, c, b) =>
			{
				var to = GmsvGuildInvitationCancelRequest.Unpack(b).toCharacterUID;
				var r = c == null ? e_GuildInvitationCancelResult.ErrorGuildIsNotFound : g.GuildOf(c).Invited.Remove(to.Value) ? e_GuildInvitationCancelResult.Success : e_GuildInvitationCancelResult.ErrorInvitationIsNotFound;
				g.Reply(l, P.E_PROTOCOL_GmsvGuildInvitationCancelResult, new GmsvGuildInvitationCancelResult { ret = r, toCharacterUID = to }.Pack());
			}),
			(P.E_PROTOCOL_GmsvInvitationAssentRequest, (g, l, a, c, b) => g.Answer(l, c, GmsvInvitationAssentRequest.Unpack(b).fromGuildID, true)),
			(P.E_PROTOCOL_GmsvInvitationRejectRequest, (g, l, a, c, b) => g.Answer(l, c, GmsvInvitationRejectRequest.Unpack(b).fromGuildID, false)));

		void Answer(Link l, Chara c, GuildID id, bool assent)
		{
			var x = Guilds.FirstOrDefault(y => y.Id == id.Value);
			(ulong From, string, ServerTime) i = default;
			var r = c == null || x == null ? e_InvitationAssentOrRejectResult.ErrorGuildIsNotFound : x == c.Guild ? e_InvitationAssentOrRejectResult.SelfGuildSpecified
				: !x.Invited.TryGetValue(c.Uid, out i) ? e_InvitationAssentOrRejectResult.ErrorNotFindInvitation
				: assent && x.Members.Count >= x.Max ? e_InvitationAssentOrRejectResult.ErrorMemberMax : e_InvitationAssentOrRejectResult.Success;
			if (r == e_InvitationAssentOrRejectResult.Success) { x.Invited.Remove(c.Uid); if (assent) Join(c, x); }
			if (assent) Reply(l, P.E_PROTOCOL_GmsvInvitationAssentResult, new GmsvInvitationAssentResult { ret = r, fromCharacterUID = new CharacterUID(i.From), fromGuildName = x?.Name ?? "" }.Pack());
			else Reply(l, P.E_PROTOCOL_GmsvInvitationRejectResult, new GmsvInvitationRejectResult { ret = r, fromCharacterUID = new CharacterUID(i.From), fromGuildName = x?.Name ?? "" }.Pack());
		}

		/// <summary>Page p (from 1) of a list, 10 a page.</summary>
		static IEnumerable<T> Page<T>(IEnumerable<T> all, uint p) { return all.Skip(Math.Max(0, (int)p - 1) * 10).Take(10); }

		Guild AppliedTo(Chara c) { return c == null ? null : Guilds.FirstOrDefault(x => x.Applicants.Contains(c.Uid)); }

		/// <summary>Puts the character into the guild (out of its own, which goes when left empty); the guild's history tells it.</summary>
		public void Join(Chara c, Guild x)
		{
			if (c.Guild != null && c.Guild.Members.Remove(c.Uid) && c.Guild.Members.Count == 0) Guilds.Remove(c.Guild);
			x.Members.Add(c.Uid);
			x.History.Add(new t_ActionHistoryInfo { characterUID = new CharacterUID(c.Uid), date = Now() });
			c.Guild = x;
		}

		void Detail(Link l, Chara c, Guild x, CharacterUID asked)
		{
			if (c != null && x != null && x == c.Guild)
				Reply(l, P.E_PROTOCOL_GmsvGuildDetailedInfoResultForMember, new GmsvGuildDetailedInfoResultForMember { searchCharacterUID = asked, guildInfo = Info(x), latestActionHistory = x.History.LastOrDefault() ?? new t_ActionHistoryInfo() }.Pack());
			else
				Reply(l, P.E_PROTOCOL_GmsvGuildDetailedInfoResultForNonMember, new GmsvGuildDetailedInfoResultForNonMember { searchCharacterUID = asked, guildInfo = x == null ? new t_GuildInfo() : Info(x), result = x == null ? e_GuildInfoRep.ErrorGuildIsNotFound : e_GuildInfoRep.Success }.Pack());
		}
	}
}
