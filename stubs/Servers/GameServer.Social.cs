// Stands in for the game server's social requests: self-introduction, another player's equipment and skills, search, friends and friend requests, relations,
// greetings, encounters, same-guild checks, chat (blocking, fixed phrases), mail, present box, the announcement schedule, the banner log,
// the guide's invitation and greeting notices.
using System;
using System.Collections.Generic;
using System.Linq;
using SolteRex;
using P = SolteRex.CGmClCliBase.e_Protocol;

namespace Servers
{
	public sealed partial class Chara
	{
		public readonly HashSet<ulong> Friends = new HashSet<ulong>();
		/// <summary>Friend requests this character sent, by receiver.</summary>
		public readonly Dictionary<ulong, FriendRequest> Sent = new Dictionary<ulong, FriendRequest>();
		public readonly List<(MailHeader Head, string Text)> Mails = new List<(MailHeader, string)>();
		static uint lastMailId;
		/// <summary>Greetings received (the greeting log), and whom this character greeted lately.</summary>
		public readonly List<t_GreetData> Greetings = new List<t_GreetData>();
		public readonly List<CharacterUID> Greeted = new List<CharacterUID>();
		/// <summary>Greeting points given besides the greetings received (presents, prizes), less those spent (draws).</summary>
		public int GreetingPoints;
		/// <summary>The greeting points held: one for each greeting received, and those given, less those spent.</summary>
		public int GreetingPointsHeld { get { return Greetings.Count + GreetingPoints; } }
		public string Comment = "";
		/// <summary>Presents waiting in the present box.</summary>
		public readonly List<PresentData> Presents = new List<PresentData>();
		static ulong lastPresentUid;

		public PresentData Present(string title, t_Commodity commodity)
		{
			var p = new PresentData { presentUID = new PresentUID(++lastPresentUid), senderType = "System", senderID = new PresentSenderID(), commodity = commodity, title = title, message = "" };
			Presents.Add(p);
			return p;
		}

		/// <summary>The banners this character opened (the banner log), by id.</summary>
		public readonly List<uint> BannerLog = new List<uint>();

		/// <summary>The channel chat room; 0 before the chat login.</summary>
		public uint Room;
		/// <summary>Characters whose chat this character blocks.</summary>
		public readonly HashSet<ulong> Blocked = new HashSet<ulong>();
		/// <summary>Players met in a party or dungeon room, the latest first.</summary>
		public readonly List<t_EncounterData> Encounters = new List<t_EncounterData>();
		/// <summary>Guide notices cleared on my page: how many invitations, greetings (and whether the own invitation) were there then.</summary>
		public readonly Dictionary<e_GuideType, int> GuidesSeen = new Dictionary<e_GuideType, int>();

		public MailHeader Mail(string title, string sender, string text)
		{
			var h = new MailHeader { mailID = new MailID(++lastMailId), title = title, sender = sender, receiveTime = GameServer.Now() };
			Mails.Add((h, text));
			return h;
		}
	}

	public sealed partial class GameServer
	{
		/// <summary>Channel chat rooms are 1 to ChatRooms; the chat said so far, each with its room (0: not channel chat).</summary>
		public uint ChatRooms = 10;
		public int PresentPageSize = 10;
		/// <summary>Words a fixed phrase may not hold.</summary>
		public readonly HashSet<string> NGWords = new HashSet<string>();
		readonly List<(uint Room, PlayerMessage M)> chatLog = new List<(uint, PlayerMessage)>();

		/// <summary>The announcement told on request (at first none); showable while the clock is within its dates.</summary>
		public AnnouncementSchedule Announcement = new AnnouncementSchedule();

		AnnouncementSchedule Schedule()
		{
			var a = Announcement;
			var now = Now().Value;
			return new AnnouncementSchedule { message = a.message, startDate = a.startDate, endDate = a.endDate, numberOfReplications = a.numberOfReplications,
				showable = a.message != "" && a.startDate.Value <= now && now < a.endDate.Value };
		}

		internal static ServerTime Now() { return new ServerTime((int)DateTimeOffset.UtcNow.ToUnixTimeSeconds()); }
		/// <summary>The time greetings and encounters were last answered (step 0) or stamped (step 1): a new entry goes after it, even within the same second.</summary>
		ServerTime socialTime = new ServerTime();
		ServerTime SocialTime(int step) { return socialTime = new ServerTime(Math.Max(Now().Value, socialTime.Value + step)); }
		Chara Find(CharacterUID u) { return All().FirstOrDefault(x => x.Uid == u.Value); }
		bool Online(Chara x) { return Accounts.Values.Any(a => a.Link != null && a.Slots.Contains(x)); }

		/// <summary>Each of the party meets the others: they go first in its encounters, once each.</summary>
		public void Meet(IEnumerable<Chara> party)
		{
			var all = party.ToArray();
			foreach (var c in all)
				foreach (var o in all.Where(o => o != c))
				{
					c.Encounters.RemoveAll(e => e.m_encounterCUID.Value == o.Uid);
					c.Encounters.Insert(0, new t_EncounterData { m_cuid = new CharacterUID(c.Uid), m_encounterCUID = new CharacterUID(o.Uid), m_name = o.Name, m_class = (byte)o.Class, m_level = new CharacterLevel(o.Level), m_insertTime = SocialTime(1) });
				}
		}

		// The guide notices my page clears (the greeting log, the page, the signature) and what each counts: greetings
		// received, characters invited with the own code, and (0 or 1) the code this character was invited with.
		static readonly (e_GuideType Guide, e_GuideType Clear)[] guideClears = { (e_GuideType.Greet, e_GuideType.CheckMyPageGreetingLog), (e_GuideType.ToInvitation, e_GuideType.CheckMyPage), (e_GuideType.FromInvitation, e_GuideType.MyPageSignatureEdit) };
		static int GuideCount(Chara c, e_GuideType t) { return t == e_GuideType.Greet ? c.Greetings.Count : t == e_GuideType.ToInvitation ? c.Invited : c.InvitedBy != 0 ? 1 : 0; }

		void MoveRoom(Link l, Chara c, uint room)
		{
			if (room == 0) room = 1;
			if (c == null || room > ChatRooms) room = 0;
			else c.Room = room;
			Reply(l, P.E_PROTOCOL_GmsvMoveChannelChatRoomResult, new GmsvMoveChannelChatRoomResult { resultNo = new ChannelChatRoomNo(room) }.Pack());
		}

		static readonly int socialHandlers = Register(
			(P.E_PROTOCOL_GmsvSendFriendRequest, (g, l, a, c, b) =>
			{
				var d = GmsvSendFriendRequest.Unpack(b).detail;
				var t = c == null ? null : g.Find(d.receiver);
				var r = t == null || t == c ? SendFriendRequestResult.PlayerNotFound
					: c.Friends.Contains(t.Uid) || c.Sent.ContainsKey(t.Uid) ? SendFriendRequestResult.AlreadySending : SendFriendRequestResult.Success;
				d = new FriendRequest { sender = new CharacterUID(c?.Uid ?? 0), receiver = d.receiver, message = d.message ?? "", date = Now() };
				if (r == SendFriendRequestResult.Success) c.Sent[t.Uid] = d;
				g.Reply(l, P.E_PROTOCOL_GmsvSendFriendRequestResult, new GmsvSendFriendRequestResult { result = r, detail = d }.Pack());
			}),
			(P.E_PROTOCOL_GmsvFriendRegistrationRequest, (g, l, a, c, b) =>
			{
				var u = GmsvFriendRegistrationRequest.Unpack(b).friendCharacterUID;
				var t = c == null ? null : g.Find(u);
				var r = t == null ? AddFriendResult.PlayerNotFound : !t.Sent.Remove(c.Uid) ? AddFriendResult.RequestNotFound : AddFriendResult.Success;
				if (r == AddFriendResult.Success) { c.Friends.Add(t.Uid); t.Friends.Add(c.Uid); c.Sent.Remove(t.Uid); }
				g.Reply(l, P.E_PROTOCOL_GmsvFriendRegistrationResult, new GmsvFriendRegistrationResult { friendCharacterUID = u, result = r }.Pack());
			}),
			(P.E_PROTOCOL_GmsvRemoveFriendRequest, (g, l, a, c, b) =>
			{
				var u = GmsvRemoveFriendRequest.Unpack(b).targetCharacterUID;
				var t = c == null ? null : g.Find(u);
				var r = t == null ? RemoveFriendResult.PlayerNotFound : !c.Friends.Remove(t.Uid) ? RemoveFriendResult.NotFriend : RemoveFriendResult.Success;
				t?.Friends.Remove(c.Uid);
				g.Reply(l, P.E_PROTOCOL_GmsvRemoveFriendRequestResult, new GmsvRemoveFriendRequestResult { targetCharacterUID = u, result = r }.Pack());
			}),
			// Declining removes the request either way: one received from the target, or one sent to it (withdrawn).
			(P.E_PROTOCOL_GmsvDeclineFriendRequest, (g, l, a, c, b) =>
			{
				var q = GmsvDeclineFriendRequest.Unpack(b);
				var t = c == null ? null : g.Find(q.targetCharacterUID);
				var r = t == null ? DeclineFriendRequestResult.PlayerNotFound
					: t.Sent.Remove(c.Uid) | c.Sent.Remove(t.Uid) ? DeclineFriendRequestResult.Success : DeclineFriendRequestResult.RequestNotFound;
				g.Reply(l, P.E_PROTOCOL_GmsvDeclineFriendRequestResult, new GmsvDeclineFriendRequestResult { targetCharacterUID = q.targetCharacterUID, reason = q.reason, result = r }.Pack());
			}),
			(P.E_PROTOCOL_GmsvRequestFriendList, (g, l, a, c, b) =>
			{
				var list = c == null ? new FriendListElement[0] : c.Friends.Select(u => g.All().First(x => x.Uid == u)).Select(x => new FriendListElement {
						characterUID = new CharacterUID(x.Uid), relation = Relation.friendship, isOnline = g.Online(x), lastOnlineTime = Now() })
					.Concat(c.Sent.Values.Select(d => new FriendListElement { characterUID = d.receiver, relation = Relation.sendingRequest, requestDate = d.date })).ToArray();
				g.Reply(l, P.E_PROTOCOL_GmsvFriendList, new GmsvFriendList { friends = list }.Pack());
			}),
			(P.E_PROTOCOL_GmsvRequestFriendRequestList, (g, l, a, c, b) =>
				g.Reply(l, P.E_PROTOCOL_GmsvFriendRequestList, new GmsvFriendRequestList { requests = c == null ? new FriendRequest[0]
					: g.All().Where(x => x.Sent.ContainsKey(c.Uid)).Select(x => x.Sent[c.Uid]).ToArray() }.Pack())),
			// Relations with everyone related: friends, requests sent (sendingRequest) and received (ASKED).
			(P.E_PROTOCOL_GmsvRequestRelations, (g, l, a, c, b) =>
				g.Reply(l, P.E_PROTOCOL_GmsvSyncRelations, new GmsvSyncRelations { relations = c == null ? new RelationInfo[0]
					: c.Friends.Select(u => new RelationInfo { characterUID = new CharacterUID(u), relation = Relation.friendship })
					.Concat(c.Sent.Keys.Select(u => new RelationInfo { characterUID = new CharacterUID(u), relation = Relation.sendingRequest }))
					.Concat(g.All().Where(x => x.Sent.ContainsKey(c.Uid)).Select(x => new RelationInfo { characterUID = new CharacterUID(x.Uid), relation = Relation.ASKED })).ToArray() }.Pack())),
			// A greeting of 1 to 30 characters goes into each target's log; all targets must exist.
			(P.E_PROTOCOL_GmsvGreets, (g, l, a, c, b) =>
			{
				var q = GmsvGreets.Unpack(b);
				var ts = q.m_peerCUID.Select(g.Find).ToArray();
				var r = c == null ? e_GreetResult.Unknown : q.m_message.Length > 30 ? e_GreetResult.OverLimitCharacters : q.m_message.Length == 0 ? e_GreetResult.ZeroCharacter
					: ts.Length == 0 || ts.Contains(null) ? e_GreetResult.DeletedReceiver : e_GreetResult.GreetWithSuccess;
				if (r == e_GreetResult.GreetWithSuccess)
					foreach (var t in ts)
					{
						t.Greetings.Add(new t_GreetData { m_cuid = new CharacterUID(t.Uid), m_sequence = (uint)t.Greetings.Count + 1, m_greeterCUID = new CharacterUID(c.Uid), m_name = c.Name, m_message = q.m_message, m_insertTime = g.SocialTime(1), m_privateFlag = q.m_privateFlag });
						c.Greeted.Remove(new CharacterUID(t.Uid));
						c.Greeted.Insert(0, new CharacterUID(t.Uid));
					}
				g.Reply(l, P.E_PROTOCOL_GmsvGreetsReply, new GmsvGreetsReply { m_results = r, m_peerCUID = q.m_peerCUID, m_message = q.m_message }.Pack());
			}),
			// The log of the asked character, from the time the client has cached (exclusive).
			(P.E_PROTOCOL_GmsvRequestGreetData, (g, l, a, c, b) =>
			{
				var q = GmsvRequestGreetData.Unpack(b).m_request;
				var log = g.Find(q.cuid)?.Greetings.Where(x => x.m_insertTime.Value > q.time.Value).ToArray() ?? new t_GreetData[0];
				g.Reply(l, P.E_PROTOCOL_GmsvReplyGreetData, new GmsvReplyGreetData { m_response = new CharacterTimePair { cuid = q.cuid, time = g.SocialTime(0) }, m_aGreetData = log }.Pack());
			}),
			// Greeting points: one for each greeting received, and those given, less those spent.
			(P.E_PROTOCOL_GmsvRequestGreetingPoint, (g, l, a, c, b) => g.GreetingPoints(l, c)),
			(P.E_PROTOCOL_GmsvRequestRecentlyGreetedTargets, (g, l, a, c, b) =>
				g.Reply(l, P.E_PROTOCOL_GmsvReplyRecentlyGreetedTargets, new GmsvReplyRecentlyGreetedTargets { targets = c?.Greeted.ToArray() ?? new CharacterUID[0] }.Pack())),
			// Chat login and room moves: room 0 asks for any room (the first); a room out of range answers 0 (not moved).
			(P.E_PROTOCOL_GmsvChatLogin, (g, l, a, c, b) => g.MoveRoom(l, c, GmsvChatLogin.Unpack(b).requestNo.Value)),
			(P.E_PROTOCOL_GmsvMoveChannelChatRoomRequest, (g, l, a, c, b) => g.MoveRoom(l, c, GmsvMoveChannelChatRoomRequest.Unpack(b).requestNo.Value)),
			// Channel chat reaches the characters in the sender's room, guild chat the sender's guild, the rest everyone online; none who block the sender.
			(P.E_PROTOCOL_GmClPlayerChat, (g, l, a, c, b) =>
			{
				var q = GmClPlayerChat.Unpack(b);
				if (c == null || q.chatGroup == ChatGroup.Channel && c.Room == 0 || string.IsNullOrEmpty(q.text)) return;
				var m = new PlayerMessage { time = Now(), chatGroup = q.chatGroup, cuid = new CharacterUID(c.Uid), name = c.Name, text = q.text };
				var room = q.chatGroup == ChatGroup.Channel ? c.Room : 0;
				g.chatLog.Add((room, m));
				foreach (var s in g.sessions.Where(s => s.Value.C != null && (q.chatGroup == ChatGroup.Guild ? g.GuildOf(c).Members.Contains(s.Value.C.Uid) : room == 0 || s.Value.C.Room == room) && !s.Value.C.Blocked.Contains(c.Uid)).ToArray())
					g.Reply(s.Key, P.E_PROTOCOL_GmClPlayerChatResult, new GmClPlayerChatResult { recieveCUID = new CharacterUID(s.Value.C.Uid), message = m }.Pack());
			}),
			// Channel chat of the own room said after the given time, sent again.
			(P.E_PROTOCOL_GmsvChatRemarkComplementRequest, (g, l, a, c, b) =>
			{
				var q = GmsvChatRemarkComplementRequest.Unpack(b);
				foreach (var x in g.chatLog.Where(x => c != null && x.Room == c.Room && x.Room != 0 && x.M.time.Value > q.channelChatLastReceiveTime.Value).ToArray())
					g.Reply(l, P.E_PROTOCOL_GmClPlayerChatResult, new GmClPlayerChatResult { recieveCUID = new CharacterUID(c.Uid), message = x.M }.Pack());
			}),
			// Self-introduction: control characters are refused.
			(P.E_PROTOCOL_GmsvSetSelfIntroductionText, (g, l, a, c, b) =>
			{
				var t = GmsvSetSelfIntroductionText.Unpack(b).m_text ?? "";
				var r = c == null ? SelfIntroductionRegistrationStatus.UnknownError : t.Any(char.IsControl) ? SelfIntroductionRegistrationStatus.InvalidCharacter : SelfIntroductionRegistrationStatus.Success;
				if (r == SelfIntroductionRegistrationStatus.Success) c.Comment = t;
				g.Reply(l, P.E_PROTOCOL_GmsvSetSelfIntroductionTextReply, new GmsvSetSelfIntroductionTextReply { m_status = r, m_text = t }.Pack());
			}),
			// Another player's worn, sub and dressing equipment (the inventory stand-in's), one reply each; unknown: not found.
			(P.E_PROTOCOL_GmsvRequestOtherPlayerEquipmentInfo, (g, l, a, c, b) =>
			{
				var u = GmsvRequestOtherPlayerEquipmentInfo.Unpack(b).targetUID;
				var t = g.Find(u);
				var r = t == null ? RequestOtherPlayerEquipmentInfoResult.TargetPlayerIsNotFound : RequestOtherPlayerEquipmentInfoResult.Success;
				g.Reply(l, P.E_PROTOCOL_GmsvReplyOtherPlayerEquipment, new GmsvReplyOtherPlayerEquipment { ownerUID = u, result = r, equipItemList = t?.Wearing() ?? new t_ItemData[0] }.Pack());
				g.Reply(l, P.E_PROTOCOL_GmsvReplyOtherPlayerSubEquipment, new GmsvReplyOtherPlayerSubEquipment { ownerUID = u, result = r, subEquipItemList = t == null ? new SubEquipmentDataList[0]
					: g.SubEquipmentsOf(t).equipments }.Pack());
				g.Reply(l, P.E_PROTOCOL_GmsvReplyOtherPlayerDressingEquipment, new GmsvReplyOtherPlayerDressingEquipment { ownerUID = u, result = r, dressingEquipItemList = t?.Dressed.Values.Select(t.Item).ToArray() ?? new t_ItemData[0] }.Pack());
				g.Reply(l, P.E_PROTOCOL_GmsvReplyOtherPlayerSubEquipmentUnlockSlots, new GmsvReplyOtherPlayerSubEquipmentUnlockSlots { ownerUID = u, result = r, subSlotPlaceList = t?.Unlocked.ToArray() ?? new SubSlotPlace[0] }.Pack());
			}),
			(P.E_PROTOCOL_GmsvRequestOtherPlayerLearnedSkills, (g, l, a, c, b) =>
			{
				var t = g.Find(GmsvRequestOtherPlayerLearnedSkills.Unpack(b).targetUID);
				g.Reply(l, P.E_PROTOCOL_GmsvReplyOtherPlayerLearnedSkills, t == null ? new GmsvReplyOtherPlayerLearnedSkills { result = RequestOtherPlayerLearnedSkillsResult.NotFound }.Pack()
					: new GmsvReplyOtherPlayerLearnedSkills { totalSkillPoints = new SkillPoint((int)t.Level), unassignedSkillPoints = new SkillPoint(g.UnassignedSkillPoints(t)),
						learnts = t.Skills.Select(s => new LearnedSkillInstanceRaw { skillGroupId = new SkillGroupId(s.Key), level = new SkillLevel(s.Value) }).ToArray() }.Pack());
			}),
			// Search by id (exact), name (part), level range and class (All: any).
			(P.E_PROTOCOL_GmsvSearchCharacterRequest, (g, l, a, c, b) =>
			{
				var q = GmsvSearchCharacterRequest.Unpack(b);
				var hits = g.All().Where(x => (string.IsNullOrEmpty(q.searchCharacterID.Value) || x.Uid.ToString() == q.searchCharacterID.Value)
					&& x.Name.Contains(q.searchCharacterName ?? "") && x.Level >= q.searchLevelStart.Value && x.Level <= q.searchLevelEnd.Value
					&& (q.searchClassKind == e_Class.All || x.Class == q.searchClassKind)).Select(x => new CharacterUID(x.Uid)).ToArray();
				g.Reply(l, P.E_PROTOCOL_GmsvSearchCharacterResult, new GmsvSearchCharacterResult { uids = hits, totalNum = (uint)hits.Length }.Pack());
			}),
			// Present box: pages from 1; receiving takes the present out of the box and pays it out, an item present only while it fits
			// in the bag (else it stays, and receiving all stops there), a raid key only while not held (else it stays, and receiving all
			// passes it by).
			(P.E_PROTOCOL_GmsvRefreshPresentList, (g, l, a, c, b) =>
			{
				var page = (int)Math.Max(1, GmsvRefreshPresentList.Unpack(b).currentPageNum);
				var all = c?.Presents ?? new List<PresentData>();
				g.Reply(l, P.E_PROTOCOL_GmsvReplyUsePresentBox, new GmsvReplyUsePresentBox { maxCount = (uint)all.Count, dataList = all.Skip((page - 1) * g.PresentPageSize).Take(g.PresentPageSize).ToArray() }.Pack());
			}),
			(P.E_PROTOCOL_GmsvRequestReceivePresent, (g, l, a, c, b) =>
			{
				var u = GmsvRequestReceivePresent.Unpack(b).presentUID;
				var p = c?.Presents.FirstOrDefault(x => x.presentUID.Equals(u));
				var result = p == null ? PresentReceiveResult.NotFoundPresent : !Fit(c, new[] { p.commodity }) ? PresentReceiveResult.FilledItemBox
					: KeyHeld(c, p) ? PresentReceiveResult.AlreadyHaveRaidKey : PresentReceiveResult.Success;
				if (result == PresentReceiveResult.Success) { c.Presents.Remove(p); g.PayOut(l, c, new[] { p.commodity }); }
				g.Reply(l, P.E_PROTOCOL_GmsvReplyReceivePresent, new GmsvReplyReceivePresent { presentUID = u, type = new PresentType(""), commodity = p?.commodity ?? new t_Commodity(), result = result }.Pack());
			}),
			(P.E_PROTOCOL_GmsvRequestReceiveFullPresentInPage, (g, l, a, c, b) =>
			{
				var us = GmsvRequestReceiveFullPresentInPage.Unpack(b).presentUIDList;
				var found = us.Select(u => c?.Presents.FirstOrDefault(x => x.presentUID.Equals(u))).Where(p => p != null).ToArray();
				var held = found.Where(p => KeyHeld(c, p)).ToArray();
				var rest = found.Except(held).ToArray();
				var got = rest.TakeWhile((p, k) => Fit(c, rest.Take(k + 1).Select(x => x.commodity))).ToArray();
				foreach (var p in got) c.Presents.Remove(p);
				g.PayOut(l, c, got.Select(p => p.commodity).ToArray());
				g.Reply(l, P.E_PROTOCOL_GmsvReplyReceiveFullPresentInPage, new GmsvReplyReceiveFullPresentInPage { presentUIDList = got.Select(p => p.presentUID).ToArray(),
					commodities = got.Select(p => p.commodity).ToArray(), presentTypes = got.Select(p => new PresentType("")).ToArray(),
					result = (got.Length < rest.Length ? (uint)PresentReceiveResult.FilledItemBox : 0) | (held.Length > 0 ? (uint)PresentReceiveResult.AlreadyHaveRaidKey : 0)
						| (found.Length < us.Length ? (uint)PresentReceiveResult.NotFoundPresent : 0) }.Pack());
			}),
			(P.E_PROTOCOL_GmsvCheckNewPresent, (g, l, a, c, b) =>
				g.Reply(l, P.E_PROTOCOL_GmsvResultCheckNewPresent, new GmsvResultCheckNewPresent { existence = c != null && c.Presents.Any() }.Pack())),
			(P.E_PROTOCOL_GmsvGetMailListRequest, (g, l, a, c, b) =>
				g.Reply(l, P.E_PROTOCOL_GmsvGetMailListResult, new GmsvGetMailListResult { mailList = c?.Mails.Select(m => m.Head).ToArray() ?? new MailHeader[0] }.Pack())),
			// Reading marks the mail read; an unknown mail reads empty.
			(P.E_PROTOCOL_GmsvGetMailDetailRequest, (g, l, a, c, b) =>
			{
				var id = GmsvGetMailDetailRequest.Unpack(b).mailID;
				var m = c?.Mails.FirstOrDefault(x => x.Head.mailID.Equals(id)) ?? default;
				if (m.Head != null) m.Head.alreadyRead = true;
				g.Reply(l, P.E_PROTOCOL_GmsvGetMailDetailResult, new GmsvGetMailDetailResult { title = m.Head?.title ?? "", sender = m.Head?.sender ?? "", text = m.Text ?? "", receiveTime = m.Head?.receiveTime ?? new ServerTime() }.Pack());
			}),
			(P.E_PROTOCOL_GmsvDeleteMailRequest, (g, l, a, c, b) =>
			{
				var id = GmsvDeleteMailRequest.Unpack(b).mailID;
				g.Reply(l, P.E_PROTOCOL_GmsvDeleteMailResult, new GmsvDeleteMailResult { success = c != null && c.Mails.RemoveAll(x => x.Head.mailID.Equals(id)) > 0 }.Pack());
			}),
			(P.E_PROTOCOL_GmsvCheckHasAnyUnreadMailsRequest, (g, l, a, c, b) =>
				g.Reply(l, P.E_PROTOCOL_GmsvCheckHasAnyUnreadMailsResult, new GmsvCheckHasAnyUnreadMailsResult { hasAnyUnreadMails = c != null && c.Mails.Any(m => !m.Head.alreadyRead) }.Pack())),
			// A banner opened from the menu: logged, no reply.
			(P.E_PROTOCOL_GmsvRequestSendBannerLog, (g, l, a, c, b) => c?.BannerLog.Add(GmsvRequestSendBannerLog.Unpack(b).id)),
			// Which of the players given share the character's guild.
			(P.E_PROTOCOL_GmsvRequestToCheckSameGuildForPlayers, (g, l, a, c, b) =>
				g.Reply(l, P.E_PROTOCOL_GmsvResultOfSameGuildPlayers, new GmsvResultOfSameGuildPlayers { players = c == null ? new CharacterUID[0]
					: GmsvRequestToCheckSameGuildForPlayers.Unpack(b).players.Where(u => u.Value != c.Uid && g.GuildOf(c).Members.Contains(u.Value)).ToArray() }.Pack())),
			// The asked character's encounters since the time the client has cached (exclusive).
			(P.E_PROTOCOL_GmsvRequestEncounterData, (g, l, a, c, b) =>
			{
				var q = GmsvRequestEncounterData.Unpack(b).m_request;
				g.Reply(l, P.E_PROTOCOL_GmsvReplyEncounterData, new GmsvReplyEncounterData { m_response = new CharacterTimePair { cuid = q.cuid, time = g.SocialTime(0) },
					m_aEncounterData = g.Find(q.cuid)?.Encounters.Where(x => x.m_insertTime.Value > q.time.Value).ToArray() ?? new t_EncounterData[0] }.Pack());
			}),
			// Chat blocking: another existing character, blocked once; unblocking one blocked.
			(P.E_PROTOCOL_GmsvConfirmationToChatBlock, (g, l, a, c, b) =>
				g.Reply(l, P.E_PROTOCOL_GmsvConfirmationToChatBlockResult, new GmsvConfirmationToChatBlockResult { isBlocked = c != null && c.Blocked.Contains(GmsvConfirmationToChatBlock.Unpack(b).confirmCUID.Value) }.Pack())),
			(P.E_PROTOCOL_GmsvChatBlockRequest, (g, l, a, c, b) =>
			{
				var t = g.Find(GmsvChatBlockRequest.Unpack(b).blockedCUID);
				g.Reply(l, P.E_PROTOCOL_GmsvChatBlockRequestResult, new GmsvChatBlockRequestResult { success = c != null && t != null && t != c && c.Blocked.Add(t.Uid) }.Pack());
			}),
			(P.E_PROTOCOL_GmsvResetChatBlockingRequest, (g, l, a, c, b) =>
				g.Reply(l, P.E_PROTOCOL_GmsvResetChatBlockingRequestResult, new GmsvResetChatBlockingRequestResult { success = c != null && c.Blocked.Remove(GmsvResetChatBlockingRequest.Unpack(b).blockedCUID.Value) }.Pack())),
			(P.E_PROTOCOL_GmsvChatBlockedUserListRequest, (g, l, a, c, b) =>
				g.Reply(l, P.E_PROTOCOL_GmsvChatBlockedUserListRequestResult, new GmsvChatBlockedUserListRequestResult { chatBlockedUsers = c?.Blocked.Select(u => new CharacterUID(u)).ToArray() ?? new CharacterUID[0] }.Pack())),
			// A fixed phrase comes back trimmed; one holding an NG word is refused.
			(P.E_PROTOCOL_GmsvCorrectFixedPhraseRequest, (g, l, a, c, b) =>
			{
				var t = (GmsvCorrectFixedPhraseRequest.Unpack(b).m_MessageBody ?? "").Trim();
				g.Reply(l, P.E_PROTOCOL_GmsvCorrectFixedPhraseResult, new GmsvCorrectFixedPhraseResult { m_isNGWord = g.NGWords.Any(t.Contains), m_MessageBody = t }.Pack());
			}),
			// Guide notices: one is on while its count has grown since my page cleared it.
			(P.E_PROTOCOL_GmsvToBeFoundInvitationCodeRequest, (g, l, a, c, b) =>
			{
				var t = GmsvToBeFoundInvitationCodeRequest.Unpack(b).type;
				g.Reply(l, P.E_PROTOCOL_GmsvToBeFoundInvitationCodeResult, new GmsvToBeFoundInvitationCodeResult { type = t,
					ret = c != null && guideClears.Any(x => x.Guide == t) && GuideCount(c, t) > c.GuidesSeen.GetValueOrDefault(t) }.Pack());
			}),
			(P.E_PROTOCOL_GmsvDeleteGuideNotifyInvitationCodeRequest, (g, l, a, c, b) =>
			{
				foreach (var x in guideClears.Where(x => c != null && GmsvDeleteGuideNotifyInvitationCodeRequest.Unpack(b).type.Contains(x.Clear))) c.GuidesSeen[x.Guide] = GuideCount(c, x.Guide);
			}));

		/// <summary>Whether the items among these goods fit in c's bag beside what it holds.</summary>
		static bool Fit(Chara c, IEnumerable<t_Commodity> got) { return c.Bag().Length + got.Where(x => x.category == e_CommodityCategory.Equip).Sum(x => x.num) <= c.BagCapacity; }

		/// <summary>Whether this present is a raid key c already holds (the keys are a set).</summary>
		static bool KeyHeld(Chara c, PresentData p) { return p.commodity.category == e_CommodityCategory.RaidKey && c.RaidKeys.Contains(p.commodity.commodityId); }

		/// <summary>c's greeting points, told to the client.</summary>
		void GreetingPoints(Link l, Chara c) { Reply(l, P.E_PROTOCOL_GmsvGreetingPoint, new GmsvGreetingPoint { point = new GreetingPoint(c == null ? 0 : c.GreetingPointsHeld) }.Pack()); }

		// The presents' (or gacha prizes') contents reach c, each where the stand-in keeps its count, with the push that
		// count's change sends (money: the status; items: the bag, synced; tickets: the ticket; skill points: the skill
		// status; the others the client asks for); for each, the uid of the last item it gave (0: none).
		ulong[] PayOut(Link l, Chara c, t_Commodity[] got)
		{
			var uids = new ulong[got.Length];
			for (var k = 0; k < got.Length; k++)
			{
				var (id, n) = (got[k].commodityId, got[k].num);
				switch (got[k].category)
				{
				case e_CommodityCategory.Money: c.Gold += (ulong)n; Money(l, c); break;
				case e_CommodityCategory.Equip: for (var i = 0; i < n; i++) uids[k] = c.Give(id).m_uid; Having(l, c); break;
				case e_CommodityCategory.Gem: c.Gems[id] = c.Gems.GetValueOrDefault(id) + (uint)n; break;
				case e_CommodityCategory.TreasureBox: c.Boxes[id] = c.Boxes.GetValueOrDefault(id) + (uint)n; break;
				case e_CommodityCategory.VLPoint: AccountOf(c).VLPoints += n; break;
				case e_CommodityCategory.GreetingPoint: c.GreetingPoints += n; break;
				case e_CommodityCategory.GuildPoint: GuildOf(c).Point += (uint)n; break;
				case e_CommodityCategory.SkillPoint: c.SkillPoints += n; SkillStatus(l, c); break;
				case e_CommodityCategory.ResurrectionTicket: Ticket(l, TicketKind.Revival, c.RevivalTickets += n); break;
				case e_CommodityCategory.SkillReset: Ticket(l, TicketKind.SkillReset, c.SkillResetTickets += n); break;
				case e_CommodityCategory.ClassChange: Ticket(l, TicketKind.ClassChange, c.ClassChangeTickets += n); break;
				case e_CommodityCategory.GoldGachaTicket: case e_CommodityCategory.SilverGachaTicket: case e_CommodityCategory.BronzeGachaTicket: case e_CommodityCategory.EventGachaTicket:
					var t = got[k].category - e_CommodityCategory.GoldGachaTicket;
					Ticket(l, gachaTicketNames[t], c.GachaTickets[t] += n); break;
				case e_CommodityCategory.APPotion: c.APPotions += (uint)n; break;
				case e_CommodityCategory.RPPotion: c.RPPotions += (uint)n; break;
				case e_CommodityCategory.Coin: c.Coins[id] = c.Coins.GetValueOrDefault(id) + (uint)n; break;
				case e_CommodityCategory.RaidKey: c.RaidKeys.Add(id); break;
				}
			}
			return uids;
		}
	}
}
