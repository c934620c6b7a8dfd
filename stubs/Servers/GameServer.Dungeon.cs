// Stands in for the game server's dungeon requests: the dungeon list, rewards and room counts, stamina (AP) check,
// potion and pay recovery, entry into a dungeon's lobby (a warp), dungeon rooms (list, create, pass number, join, auto-join), guild and party lobbies
// (enter, member status, ready, destination, kick, leader, back), and party invitations (send, list, accept, warp to the party lobby).
// An automatic invitation goes to the guild's members online outside the lobby. A completed dungeon (DungeonCompleted,
// played by a test's call) leads on to the next stage it names; a party's next destination is taken for the members.
using System.Collections.Generic;
using System.Linq;
using SolteRex;
using P = SolteRex.CGmClCliBase.e_Protocol;

namespace Servers
{
	public sealed partial class Chara
	{
		public uint Stamina = 100, APPotions;
		/// <summary>Kicked from a guild lobby: it may enter none again before this time (server seconds).</summary>
		public int RestingUntil;
		public readonly HashSet<uint> LookedDungeons = new HashSet<uint>();
		/// <summary>The next stage of c's completed dungeon (none: back to town).</summary>
		public (DungeonId Dungeon, MapId Map)? NextStage;
	}

	public sealed partial class GameServer
	{
		/// <summary>Dungeons open now (the area map table's; a test may add to them): id → its group, the stamina it takes and the stage entering it warps to (its first fixed one).</summary>
		public readonly Dictionary<uint, (uint Group, uint Stamina, uint Stage)> Dungeons = Table("AreaMapData/AreaMapDataCli", t_MapInfoConfigDataCli.Unpack)?.dungeons
			.ToDictionary(x => x.id.Value, x => (x.group_id.Value, x.stamina, x.fixed_stages.FirstOrDefault()?.stage ?? 0)) ?? new Dictionary<uint, (uint, uint, uint)>();
		public uint MaxStamina = 100, StaminaPrice = 10;
		/// <summary>Where entering a dungeon warps to.</summary>
		public MapId DungeonLobbyMap = new MapId(100), PartyLobbyMap = new MapId(200);
		/// <summary>Party invitations not yet accepted.</summary>
		public readonly List<(Chara From, Chara To, ServerTime Time, string Word, DestinationFromPartyLobby Dest)> Invitations = new List<(Chara, Chara, ServerTime, string, DestinationFromPartyLobby)>();
		int clock;

		/// <summary>An open dungeon room: its members (the first leads); a room with a pass number is found only by it.</summary>
		public sealed class Room
		{
			public ulong Uid;
			public uint Dungeon, Level;
			public uint? Pass;
			public string Comment;
			public readonly List<Chara> Members = new List<Chara>();
		}
		public readonly List<Room> Rooms = new List<Room>();
		public int RoomCapacity = 4;
		uint lastPass;

		/// <summary>A guild's lobby (by its index) or a party lobby: its members (the first leads), those ready, where it goes.</summary>
		public sealed class Lobby
		{
			public bool Party;
			public readonly List<Chara> Members = new List<Chara>();
			public readonly HashSet<Chara> Ready = new HashSet<Chara>();
			public t_LobbyDestination Destination = new t_LobbyDestination();
		}
		public readonly Dictionary<(ulong Guild, uint Index), Lobby> GuildLobbies = new Dictionary<(ulong, uint), Lobby>();
		readonly List<Lobby> partyLobbies = new List<Lobby>();
		public MapId GuildLobbyMap = new MapId(300);
		public int LobbyCapacity = 4, RestingSeconds = 300;

		public Lobby LobbyOf(Chara c) { return GuildLobbies.Values.Concat(partyLobbies).FirstOrDefault(x => x.Members.Contains(c)); }

		/// <summary>Puts c into its guild's lobby index (a new one if none); null when c may not enter (the reason in why).</summary>
		public Lobby EnterGuildLobby(Chara c, uint index, out e_MatchingResult why)
		{
			var key = (GuildOf(c).Id, index);
			GuildLobbies.TryGetValue(key, out var x);
			why = index >= 3 ? e_MatchingResult.MISSING : Now().Value < c.RestingUntil ? e_MatchingResult.Kicked
				: x != null && x.Members.Count >= LobbyCapacity ? e_MatchingResult.RoomIsFull : e_MatchingResult.Success;
			if (why != e_MatchingResult.Success) return null;
			LeaveLobby(c);
			if (x == null) lock (Accounts) GuildLobbies[key] = x = new Lobby();
			x.Members.Add(c);
			c.Map = GuildLobbyMap;
			TellLobby(x);
			return x;
		}

		/// <summary>Puts c into a party lobby of its own (it leads) on the party lobby map.</summary>
		public Lobby EnterPartyLobby(Chara c)
		{
			LeaveLobby(c);
			var x = new Lobby { Party = true };
			x.Members.Add(c);
			partyLobbies.Add(x);
			c.Map = PartyLobbyMap;
			return x;
		}

		/// <summary>Enough stamina: confirm; else a potion if the character has one; else the price in the account's points.</summary>
		void CheckStamina(Link l, Account a, Chara c, uint need, System.Action confirm)
		{
			if (c == null) Reply(l, P.E_PROTOCOL_GmsvNotEnoughStamina, new GmsvNotEnoughStamina().Pack());
			else if (c.Stamina >= need) confirm();
			else if (c.APPotions > 0) Reply(l, P.E_PROTOCOL_GmsvConfirmUseAPPotion, new GmsvConfirmUseAPPotion { m_RequireStamina = need }.Pack());
			else Reply(l, P.E_PROTOCOL_GmsvStaminaPaymentInformation, new GmsvStaminaPaymentInformation { m_RequireStamina = need, m_PointNow = new VLPoint(a.VLPoints), m_RequirePoint = new VLPoint((int)StaminaPrice) }.Pack());
		}

		/// <summary>Sets the destination of c's lobby, telling c the result and the members the lobby.</summary>
		void SelectDestination(Link l, Chara c, t_LobbyDestination d)
		{
			var x = c == null ? null : LobbyOf(c);
			if (x != null) x.Destination = d;
			Reply(l, P.E_PROTOCOL_GmsvGuildLobbyDestinationSelectResult, new GmsvGuildLobbyDestinationSelectResult { m_result = x != null, m_destination = d }.Pack());
			if (x != null) TellLobby(x);
		}

		/// <summary>c's dungeon is completed; its next stage is on next (none: c goes back to town).</summary>
		public void DungeonCompleted(Chara c, DungeonId dungeon, MapId next = null)
		{
			lock (Accounts)
			{
				c.NextStage = next == null ? null : (dungeon, next);
				Reply(LinkOf(c), P.E_PROTOCOL_GmsvCompleteDungeon, new GmsvCompleteDungeon { dungeonId = dungeon }.Pack());
			}
		}

		IEnumerable<Link> LinksOf(Chara c) { return sessions.Where(s => s.Value.C == c).Select(s => s.Key).ToArray(); }

		/// <summary>Tells every member the lobby's members, their readiness and its destination.</summary>
		void TellLobby(Lobby x)
		{
			var status = new GmsvLobbyMemberStatus { m_guildLobby = !x.Party, m_partyLobby = x.Party, m_destination = x.Destination,
				m_members = x.Members.Select((m, i) => new t_LobbyMember { m_cuid = new CharacterUID(m.Uid), m_status = x.Ready.Contains(m) ? e_LobbyMemberStatus.Ready : e_LobbyMemberStatus.NotReady, leader = i == 0 }).ToArray() }.Pack();
			foreach (var l in x.Members.SelectMany(LinksOf)) Reply(l, P.E_PROTOCOL_GmsvLobbyMemberStatus, status);
		}

		/// <summary>Takes c out of its lobby (the next member leads), telling the rest.</summary>
		void LeaveLobby(Chara c)
		{
			var x = LobbyOf(c);
			if (x == null) return;
			x.Members.Remove(c);
			x.Ready.Remove(c);
			TellLobby(x);
		}

		/// <summary>c's warp to its map, whose floor begins now: floor times count from its server time.</summary>
		static GmsvWarp WarpTo(Chara c) { c.FloorStart = Now(); return Warp(c); }

		/// <summary>The warp to c's map and floor, as the messages that carry one hold it.</summary>
		static GmsvWarp Warp(Chara c) { return new GmsvWarp { m_charWarp = new t_CharWarp { m_floorUID = new FloorUID(c.Map.Value), m_floorId = c.Map, m_serverTime = c.FloorStart } }; }

		/// <summary>Opens a room led by c (the caller has taken its stamina).</summary>
		public Room OpenRoom(Chara c, uint dungeon, bool withPass = false, uint level = 1, string comment = "")
		{
			var r = new Room { Uid = (ulong)Rooms.Count + 1, Dungeon = dungeon, Level = level, Comment = comment ?? "", Pass = withPass ? ++lastPass % 1000 : (uint?)null };
			r.Members.Add(c);
			lock (Accounts) Rooms.Add(r);
			return r;
		}

		DungeonRoomInfo Info(Room r)
		{
			return new DungeonRoomInfo { muid = new MatchingUID(r.Uid), dungeonID = new DungeonId(r.Dungeon), stamina = Dungeons[r.Dungeon].Stamina, comment = r.Comment,
				members = r.Members.Select((m, i) => new DungeonRoomMemberInfo { eClass = m.Class, cuid = new CharacterUID(m.Uid), level = new CharacterLevel(m.Level), isLeader = i == 0 }).ToArray() };
		}

		/// <summary>Why c may not join r (SUCCESS: it may); pass is what c gave (checked only where the room has one).</summary>
		e_ReplyEntryDungeonRoom CanJoin(Chara c, Room r, uint? pass)
		{
			if (c == null || r == null || r.Members.Count == 0) return e_ReplyEntryDungeonRoom.ERROR_NOT_ROOM;
			if (r.Pass != null && pass != null && pass != r.Pass) return e_ReplyEntryDungeonRoom.ERROR_DISAGREEMENT_PASSNUMBER;
			if (r.Members.Count >= RoomCapacity) return e_ReplyEntryDungeonRoom.ERROR_MEMBER_OVER;
			if (c.Level < r.Level) return e_ReplyEntryDungeonRoom.ERROR_LIMIT_LEVEL;
			return c.Stamina < Dungeons[r.Dungeon].Stamina ? e_ReplyEntryDungeonRoom.ERROR_NOT_STAMINA : e_ReplyEntryDungeonRoom.SUCCESS;
		}

		/// <summary>Takes the dungeon's stamina and warps c to the dungeon's lobby.</summary>
		void EnterDungeon(Link l, Chara c, DungeonId id)
		{
			c.Stamina -= Dungeons[id.Value].Stamina;
			c.Map = DungeonLobbyMap;
			Stamina(l, c);
			Reply(l, P.E_PROTOCOL_GmsvWarp, new GmsvWarp { m_dungeonId = id, m_dungeonStage = new DungeonStage(Dungeons[id.Value].Stage), m_charWarp = WarpTo(c).m_charWarp }.Pack());
		}

		void Join(Link l, Chara c, Room r)
		{
			r.Members.Add(c);
			Meet(r.Members);
			EnterDungeon(l, c, new DungeonId(r.Dungeon));
		}

		static readonly int dungeonHandlers = Register(
			(P.E_PROTOCOL_GmsvRequestToShowDungeonList, (g, l, a, c, b) => g.Reply(l, P.E_PROTOCOL_GmsvToShowDungeonList, new GmsvToShowDungeonList {
				dungeonListData = g.Dungeons.Keys.Select(d => new t_DungeonListData { dungeonId = new DungeonId(d), looked = c != null && c.LookedDungeons.Contains(d) }).ToArray() }.Pack())),
			(P.E_PROTOCOL_GmsvJustLookingDungeonRequest, (g, l, a, c, b) => { c?.LookedDungeons.Add(GmsvJustLookingDungeonRequest.Unpack(b).dungeonId.Value); g.Reply(l, P.E_PROTOCOL_GmsvJustLookingDungeonResult, new GmsvJustLookingDungeonResult().Pack()); }),
			// The guide's new-dungeon badge: an open dungeon the character has not looked at yet.
			(P.E_PROTOCOL_GmsvOpenNewDungeonGuideRequest, (g, l, a, c, b) => g.Reply(l, P.E_PROTOCOL_GmsvOpenNewDungeonGuideResult, new GmsvOpenNewDungeonGuideResult {
				ret = c != null && g.Dungeons.Keys.Any(d => !c.LookedDungeons.Contains(d)) }.Pack())),
			(P.E_PROTOCOL_GmsvRequestDungeonRoomCount, (g, l, a, c, b) => g.Reply(l, P.E_PROTOCOL_GmsvReplyDungeonRoomCount, new GmsvReplyDungeonRoomCount {
				dungeonRoomCount = g.Dungeons.Values.Select(d => d.Group).Distinct().Select(x => new DungeonRoomCount { dgid = new DungeonGroupId(x), roomCount = 0 }).ToArray() }.Pack())),
			(P.E_PROTOCOL_GmsvRequestDungeonRewardItemInfo, (g, l, a, c, b) => { var r = GmsvRequestDungeonRewardItemInfo.Unpack(b); g.Reply(l, P.E_PROTOCOL_GmsvReplyDungeonRewardItemInfo, new GmsvReplyDungeonRewardItemInfo { groupId = r.groupId,
				rewardInfo = g.Dungeons.Where(d => d.Value.Group == r.groupId.Value).Select(d => new DungeonRewardItemInfo { dungeonId = new DungeonId(d.Key), pickupRewardItems = new PickupRewardItemData() }).ToArray() }.Pack()); }),
			(P.E_PROTOCOL_GmsvRequestStaminaNotify, (g, l, a, c, b) => g.Stamina(l, c)),
			(P.E_PROTOCOL_GmsvHaveNeedfulStaminaOfSelectedDungeon, (g, l, a, c, b) => {
				var id = GmsvHaveNeedfulStaminaOfSelectedDungeon.Unpack(b).m_dungeonId;
				if (!g.Dungeons.TryGetValue(id.Value, out var d)) g.Reply(l, P.E_PROTOCOL_GmsvNotEnoughStamina, new GmsvNotEnoughStamina().Pack());
				else g.CheckStamina(l, a, c, d.Stamina, () => g.Reply(l, P.E_PROTOCOL_GmsvConfirmWarpToDungeonLobby, new GmsvConfirmWarpToDungeonLobby { m_dungeonId = id }.Pack())); }),
			(P.E_PROTOCOL_GmsvRefreshStamina, (g, l, a, c, b) => {
				if (c == null || c.APPotions == 0) { g.Reply(l, P.E_PROTOCOL_GmsvNotEnoughStamina, new GmsvNotEnoughStamina().Pack()); return; }
				c.APPotions--; c.Stamina = g.MaxStamina; g.Stamina(l, c); }),
			// Paying takes the price from the account's points and fills the stamina; short of points it is refused. The reply tells which.
			(P.E_PROTOCOL_GmsvStaminaPaymentRequest, (g, l, a, c, b) => {
				var paid = c != null && a.VLPoints >= g.StaminaPrice;
				if (paid) { a.VLPoints -= (int)g.StaminaPrice; c.Stamina = g.MaxStamina; g.Stamina(l, c); }
				g.Reply(l, P.E_PROTOCOL_GmsvStaminaPaymentRequestReply, new GmsvStaminaPaymentRequestReply { m_Result = paid ? StaminaPaymentResult.Success : StaminaPaymentResult.Error }.Pack()); }),
			// Entry takes the stamina (told as the payment made), then warps to the dungeon's lobby.
			(P.E_PROTOCOL_GmsvDungeonLobbyEntryRequest, (g, l, a, c, b) => {
				var id = GmsvDungeonLobbyEntryRequest.Unpack(b).m_dungeonId;
				if (c == null || !g.Dungeons.TryGetValue(id.Value, out var d) || c.Stamina < d.Stamina) { g.Reply(l, P.E_PROTOCOL_GmsvNotEnoughStamina, new GmsvNotEnoughStamina().Pack()); return; }
				g.Reply(l, P.E_PROTOCOL_GmsvStaminaPaymentInformation, new GmsvStaminaPaymentInformation { m_RequireStamina = d.Stamina, m_PointNow = new VLPoint(a.VLPoints), m_RequirePoint = new VLPoint(0) }.Pack());
				g.EnterDungeon(l, c, id); }),
			// Rooms: the list shows the open rooms (no pass number) of the group's dungeons; auto-join takes the first the character may join.
			(P.E_PROTOCOL_GmsvRequestDungeonRoomList, (g, l, a, c, b) => { var q = GmsvRequestDungeonRoomList.Unpack(b); g.Reply(l, P.E_PROTOCOL_GmsvReplyDungeonRoomList, new GmsvReplyDungeonRoomList {
				roomInfo = g.Rooms.Where(r => r.Pass == null && r.Members.Count > 0 && g.Dungeons[r.Dungeon].Group == q.dgid.Value).Select(g.Info).ToArray() }.Pack()); }),
			(P.E_PROTOCOL_GmsvRequestDungeonRoomAutoSelectEntry, (g, l, a, c, b) => {
				var q = GmsvRequestDungeonRoomAutoSelectEntry.Unpack(b);
				var r = g.Rooms.FirstOrDefault(x => x.Pass == null && g.Dungeons[x.Dungeon].Group == q.dungeonGroupID.Value && g.CanJoin(c, x, null) == e_ReplyEntryDungeonRoom.SUCCESS);
				g.Reply(l, P.E_PROTOCOL_GmsvReplyDungeonRoomAutoSelectEntry, new GmsvReplyDungeonRoomAutoSelectEntry { result = r == null ? e_ReplyEntryDungeonRoom.ROOM_UNAVAILABLE : e_ReplyEntryDungeonRoom.SUCCESS }.Pack());
				if (r != null) g.Join(l, c, r); }),
			(P.E_PROTOCOL_GmsvRequestDungeonRoomPassNumber, (g, l, a, c, b) => {
				var pass = GmsvRequestDungeonRoomPassNumber.Unpack(b).passnumber.Value;
				var r = g.Rooms.FirstOrDefault(x => x.Pass == pass && x.Members.Count > 0);
				g.Reply(l, P.E_PROTOCOL_GmsvReplyDungeonRoomPassNumber, new GmsvReplyDungeonRoomPassNumber { roomInfo = r == null ? new DungeonRoomInfo() : g.Info(r),
					result = r == null ? e_ReplyPassNumberDungeonRoom.ERROR_NOT_ROOM : r.Members.Count >= g.RoomCapacity ? e_ReplyPassNumberDungeonRoom.ERROR_MEMBER_OBER : e_ReplyPassNumberDungeonRoom.SUCCESS }.Pack()); }),
			// Creating a room enters it as its leader (its pass number told once there).
			(P.E_PROTOCOL_GmsvRequestCreateDungeonRoom, (g, l, a, c, b) => {
				var q = GmsvRequestCreateDungeonRoom.Unpack(b);
				var res = c == null || !g.Dungeons.TryGetValue(q.dungeonID.Value, out var d) ? e_ReplyCreateDungeonRoom.ERROR_NOT_DUNGEON_DATA
					: c.Stamina < d.Stamina ? e_ReplyCreateDungeonRoom.ERROR_NOT_STAMINA : e_ReplyCreateDungeonRoom.SUCCESS;
				g.Reply(l, P.E_PROTOCOL_GmsvReplyCreateDungeonRoom, new GmsvReplyCreateDungeonRoom { result = res }.Pack());
				if (res != e_ReplyCreateDungeonRoom.SUCCESS) return;
				var r = g.OpenRoom(c, q.dungeonID.Value, q.isPassNumberSetting, q.limitLevel.Value, q.comment);
				g.EnterDungeon(l, c, q.dungeonID);
				if (r.Pass != null) g.Reply(l, P.E_PROTOCOL_GmsvCurrentDungeonRoomPassNumber, new GmsvCurrentDungeonRoomPassNumber { passNumber = new MatchingPassNumber(r.Pass.Value) }.Pack()); }),
			// Joining a room: the check hands the room's key, the entry with it joins.
			(P.E_PROTOCOL_GmsvRequestDungeonRoomEntryCheck, (g, l, a, c, b) => {
				var q = GmsvRequestDungeonRoomEntryCheck.Unpack(b);
				var r = g.Rooms.FirstOrDefault(x => x.Uid == q.matchingUID.Value);
				g.Reply(l, P.E_PROTOCOL_GmsvReplyDungeonRoomEntryCheck, new GmsvReplyDungeonRoomEntryCheck { result = g.CanJoin(c, r, q.passNumber.Value), dungeonRoomKey = new MatchingKey(r?.Uid ?? 0) }.Pack()); }),
			(P.E_PROTOCOL_GmsvRequestDungeonRoomEntry, (g, l, a, c, b) => {
				var r = g.Rooms.FirstOrDefault(x => x.Uid == GmsvRequestDungeonRoomEntry.Unpack(b).dungeonRoomKey.Value);
				var res = g.CanJoin(c, r, null);
				g.Reply(l, P.E_PROTOCOL_GmsvReplyDungeonRoomEntry, new GmsvReplyDungeonRoomEntry { result = res }.Pack());
				if (res == e_ReplyEntryDungeonRoom.SUCCESS) g.Join(l, c, r); }),
			// Lobbies: entering warps to the lobby map; the members are told again whenever the lobby changes (and an entrant once its warp is done).
			(P.E_PROTOCOL_GmsvGuildLobbyEntryRequest, (g, l, a, c, b) => {
				if (c == null) return;
				var x = g.EnterGuildLobby(c, GmsvGuildLobbyEntryRequest.Unpack(b).m_lobbyIndex, out var why);
				if (x != null) { g.Reply(l, P.E_PROTOCOL_GmsvWarp, WarpTo(c).Pack()); return; }
				var leader = g.GuildLobbies.TryGetValue((g.GuildOf(c).Id, GmsvGuildLobbyEntryRequest.Unpack(b).m_lobbyIndex), out var y) && y.Members.Count > 0 ? y.Members[0].Uid : 0;
				g.Reply(l, P.E_PROTOCOL_GmsvGuildLobbyEntryFailure, new GmsvGuildLobbyEntryFailure { m_reason = why, m_leaderCUID = new CharacterUID(leader),
					m_kickedRemainingTime = new ServerTime(why == e_MatchingResult.Kicked ? c.RestingUntil - Now().Value : 0) }.Pack()); }),
			// A party lobby of one's own (key 0), led by the entrant.
			(P.E_PROTOCOL_GmsvEnterToPartyLobby, (g, l, a, c, b) => {
				if (c == null) return;
				g.EnterPartyLobby(c);
				g.Reply(l, P.E_PROTOCOL_GmsvWarp, WarpTo(c).Pack()); }),
			// Ready (or not); when all are ready and a destination is set, all go there.
			(P.E_PROTOCOL_GmsvLobbyReadyRequest, (g, l, a, c, b) => {
				var x = c == null ? null : g.LobbyOf(c);
				g.Reply(l, P.E_PROTOCOL_GmsvLobbyReadyRequestResult, new GmsvLobbyReadyRequestResult { m_result = x != null }.Pack());
				if (x == null) return;
				if (GmsvLobbyReadyRequest.Unpack(b).m_ready) x.Ready.Add(c); else x.Ready.Remove(c);
				g.TellLobby(x);
				if (x.Ready.Count < x.Members.Count || x.Destination.m_mapId.Value == 0 && x.Destination.m_dungeonId.Value == 0) return;
				g.Meet(x.Members);
				foreach (var m in x.Members.ToArray())
				{
					x.Members.Remove(m);
					m.Map = x.Destination.m_dungeonId.Value != 0 ? g.DungeonLobbyMap : x.Destination.m_mapId;
					foreach (var ml in g.LinksOf(m)) g.Reply(ml, P.E_PROTOCOL_GmsvWarp, new GmsvWarp { m_dungeonId = x.Destination.m_dungeonId, m_charWarp = WarpTo(m).m_charWarp }.Pack());
				} }),
			(P.E_PROTOCOL_GmsvHaveNeedfulStaminaOfSelectedDestination, (g, l, a, c, b) => {
				var d = GmsvHaveNeedfulStaminaOfSelectedDestination.Unpack(b).m_destination;
				var need = g.Dungeons.TryGetValue(d.m_dungeonId.Value, out var dg) ? dg.Stamina : 0;
				if (c == null || c.Stamina < need) g.Reply(l, P.E_PROTOCOL_GmsvNotEnoughStamina, new GmsvNotEnoughStamina().Pack());
				else g.Reply(l, P.E_PROTOCOL_GmsvConfirmDestinationAtGuildLobby, new GmsvConfirmDestinationAtGuildLobby { m_destination = d }.Pack()); }),
			(P.E_PROTOCOL_GmsvGoToNextStage, (g, l, a, c, b) => {
				if (c == null) return;
				var next = c.NextStage;
				c.NextStage = null;
				g.Reply(l, P.E_PROTOCOL_GmsvWarp, new GmsvWarp { m_dungeonId = next?.Dungeon ?? new DungeonId(), m_charWarp = WarpTo(c, next?.Map ?? g.TownMap).m_charWarp }.Pack()); }),
			// The room's members (or the character alone) go on to the map together.
			(P.E_PROTOCOL_GmsvSelectNextDestinationOfParty, (g, l, a, c, b) => {
				if (c == null) return;
				var map = GmsvSelectNextDestinationOfParty.Unpack(b).mapId;
				var party = g.Rooms.FirstOrDefault(r => r.Members.Contains(c))?.Members.ToArray() ?? new[] { c };
				g.Reply(l, P.E_PROTOCOL_GmsvResultToSelectNextDestinationOfParty, new GmsvResultToSelectNextDestinationOfParty { mapId = map, players = party.Select(m => new CharacterUID(m.Uid)).ToArray() }.Pack());
				foreach (var m in party) foreach (var ml in g.LinksOf(m)) g.Reply(ml, P.E_PROTOCOL_GmsvWarp, WarpTo(m, map).Pack()); }),
			(P.E_PROTOCOL_GmsvGuildLobbyDestinationSelect, (g, l, a, c, b) => g.SelectDestination(l, c, GmsvGuildLobbyDestinationSelect.Unpack(b).m_destination)),
			// The leader's new leader lacks stamina: the lobby's destination is dropped.
			(P.E_PROTOCOL_GmsvResetDestinationAtPartyLobby, (g, l, a, c, b) => {
				var x = c == null ? null : g.LobbyOf(c);
				if (x == null) return;
				x.Destination = new t_LobbyDestination();
				x.Ready.Clear();
				g.TellLobby(x); }),
			// The leader kicks a member back to town; it may not enter again for a while.
			(P.E_PROTOCOL_GmsvGuildLobbyKickRequest, (g, l, a, c, b) => {
				var x = c == null ? null : g.LobbyOf(c);
				var t = x?.Members.FirstOrDefault(m => m.Uid == GmsvGuildLobbyKickRequest.Unpack(b).m_targetCUID.Value);
				if (t == null || t == c || x.Members[0] != c) return;
				g.LeaveLobby(t);
				t.RestingUntil = Now().Value + g.RestingSeconds;
				t.Map = g.TownMap;
				foreach (var tl in g.LinksOf(t)) g.Reply(tl, P.E_PROTOCOL_GmsvGuildLobbyKicked, new GmsvGuildLobbyKicked { warpParameter = WarpTo(t) }.Pack()); }),
			(P.E_PROTOCOL_GmsvChangePartyLeader, (g, l, a, c, b) => {
				var x = c == null ? null : g.LobbyOf(c);
				var t = x?.Members.FirstOrDefault(m => m.Uid == GmsvChangePartyLeader.Unpack(b).player.Value);
				if (t == null || x.Members[0] != c) return;
				x.Members.Remove(t);
				x.Members.Insert(0, t);
				g.TellLobby(x); }),
			(P.E_PROTOCOL_GmsvGuildLobbyBackToGuildRequest, (g, l, a, c, b) => {
				if (c == null) return;
				g.LeaveLobby(c);
				c.Map = g.TownMap;
				g.Reply(l, P.E_PROTOCOL_GmsvReturnToGuildTop, new GmsvReturnToGuildTop { warpParameter = WarpTo(c) }.Pack()); }),
			// Invitations: the guild's other members, or anyone else.
			(P.E_PROTOCOL_GmsvRequestToPossibleInvitedGuildMembers, (g, l, a, c, b) => g.Reply(l, P.E_PROTOCOL_GmsvPossibleInvitedGuildMembers, new GmsvPossibleInvitedGuildMembers {
				members = c == null ? new CharacterUID[0] : g.GuildOf(c).Members.Where(u => u != c.Uid).Select(u => new CharacterUID(u)).ToArray() }.Pack())),
			(P.E_PROTOCOL_GmsvRequestToPossibleInvitedFriendsWithoutGuildMembers, (g, l, a, c, b) => g.Reply(l, P.E_PROTOCOL_GmsvPossibleInvitedFriendsWithoutGuildMembers, new GmsvPossibleInvitedFriendsWithoutGuildMembers {
				friends = g.All().Where(x => x != c).Select(x => new CharacterUID(x.Uid)).ToArray() }.Pack())),
			(P.E_PROTOCOL_GmsvInviteToParty, (g, l, a, c, b) => {
				var sent = GmsvInviteToParty.Unpack(b).invitations.Where(i => c != null && g.Invite(c, g.All().FirstOrDefault(x => x.Uid == i.invitedPlayer.Value), i.wordForInvitation, i.destination)).ToArray();
				g.Reply(l, P.E_PROTOCOL_GmsvResultToInviteToParty, new GmsvResultToInviteToParty { result = sent.Length > 0 ? InvitingToPartyLobbyResult.Success : InvitingToPartyLobbyResult.Nobody,
					destination = sent.Select(i => i.destination).FirstOrDefault() ?? new DestinationFromPartyLobby(), successNumber = (uint)sent.Length, totalNumber = (uint)sent.Length }.Pack()); }),
			(P.E_PROTOCOL_GmsvInviteAutomaticToParty, (g, l, a, c, b) => {
				var r = GmsvInviteAutomaticToParty.Unpack(b);
				var x = c == null ? null : g.LobbyOf(c);
				var to = c == null ? new Chara[0] : g.GuildOf(c).Members.Select(u => g.Find(new CharacterUID(u))).Where(m => m != null && g.Online(m) && x?.Members.Contains(m) != true).ToArray();
				var sent = to.Count(m => g.Invite(c, m, r.wordForInvitation, r.destination));
				g.Reply(l, P.E_PROTOCOL_GmsvResultToInviteToParty, new GmsvResultToInviteToParty { result = sent > 0 ? InvitingToPartyLobbyResult.Success : InvitingToPartyLobbyResult.Nobody,
					destination = r.destination, successNumber = (uint)sent, totalNumber = (uint)to.Length, isAutomatic = true }.Pack()); }),
			(P.E_PROTOCOL_GmsvRequestInvitationToMe, (g, l, a, c, b) => g.Reply(l, P.E_PROTOCOL_GmsvInvitationToMe, new GmsvInvitationToMe {
				invitations = g.Invitations.Where(i => i.To == c).Select(i => new InvitationInformation { gmsvNo = new GameNo(1), key = new MatchingKey(i.From.Uid), invitingPlayer = Inviting(i.From), invitedPlayer = new CharacterUID(c.Uid),
					wordForInvitation = i.Word, destination = i.Dest, invitingTime = i.Time }).ToArray() }.Pack())),
			// An invitation is taken once; one no longer there, or whose inviter is in no party lobby, is invalid.
			(P.E_PROTOCOL_GmsvAcceptInvitation, (g, l, a, c, b) => {
				var r = GmsvAcceptInvitation.Unpack(b);
				var i = g.Invitations.FindIndex(x => x.To == c && x.From.Uid == r.invitingPlayer.Value && x.Time.Value == r.invitingTime.Value);
				var inv = i < 0 ? default : g.Invitations[i];
				if (i >= 0) g.Invitations.RemoveAt(i);
				if (i >= 0 && g.LobbyOf(inv.From)?.Party != true) i = -1;
				g.Reply(l, P.E_PROTOCOL_GmsvAcceptInvitationResult, new GmsvAcceptInvitationResult { result = i < 0 ? AcceptingInvitationResult.Invalid : AcceptingInvitationResult.Success,
					invitingPlayer = i < 0 ? new PlayerForInviting { player = r.invitingPlayer, name = "", level = new CharacterLevel(1) } : Inviting(inv.From),
					key = new MatchingKey(r.invitingPlayer.Value), destination = i < 0 ? new DestinationFromPartyLobby() : inv.Dest }.Pack()); }),
			// Into the inviter's party lobby (none: the character stays where it is).
			(P.E_PROTOCOL_GmsvWarpToPartyLobbyWithAcceptance, (g, l, a, c, b) => {
				if (c == null) return;
				var from = g.Find(GmsvWarpToPartyLobbyWithAcceptance.Unpack(b).invitingPlayer);
				var x = from == null ? null : g.LobbyOf(from);
				if (x == null || !x.Party) return;
				g.LeaveLobby(c);
				x.Members.Add(c);
				g.TellLobby(x);
				c.Map = g.PartyLobbyMap;
				g.Reply(l, P.E_PROTOCOL_GmsvWarp, WarpTo(c).Pack()); }));

		/// <summary>The stamina an area map takes (the area map table's; none for a map it does not hold).</summary>
		uint MapStamina(MapId map) { return AreaMaps.GetValueOrDefault(map.Value)?.stamina ?? 0; }

		void Stamina(Link l, Chara c)
		{
			if (c != null) Reply(l, P.E_PROTOCOL_GmsvStaminaNotify, new GmsvStaminaNotify { m_uid = new CharacterUID(c.Uid), m_stamina = c.Stamina, m_staminaCapacity = MaxStamina, m_lastUpdateStaminaTime = new ServerTime(clock) }.Pack());
		}

		/// <summary>Adds an invitation from one character to another; false when there is no such other.</summary>
		public bool Invite(Chara from, Chara to, string word, DestinationFromPartyLobby dest)
		{
			if (to == null || to == from) return false;
			lock (Accounts) Invitations.Add((from, to, new ServerTime(++clock), word ?? "", dest ?? new DestinationFromPartyLobby()));
			return true;
		}

		static PlayerForInviting Inviting(Chara c)
		{
			return new PlayerForInviting { player = new CharacterUID(c.Uid), name = c.Name, level = new CharacterLevel(c.Level), classType = c.Class };
		}
	}
}
