// Stands in for the game server's dungeon requests: the dungeon list, rewards and room counts, stamina (AP) check,
// potion and pay recovery, entry into a dungeon's lobby (a warp), and party invitations (send, list, accept, warp to the party lobby).
using System.Collections.Generic;
using System.Linq;
using SolteRex;
using P = SolteRex.CGmClCliBase.e_Protocol;

namespace Servers
{
	public sealed partial class Chara
	{
		public uint Stamina = 100, APPotions;
		public readonly HashSet<uint> LookedDungeons = new HashSet<uint>();
	}

	public sealed partial class GameServer
	{
		/// <summary>Dungeons open now: id → its group and the stamina it takes.</summary>
		public readonly Dictionary<uint, (uint Group, uint Stamina)> Dungeons = new Dictionary<uint, (uint, uint)>();
		public uint MaxStamina = 100, StaminaPrice = 10;
		/// <summary>Where entering a dungeon warps to.</summary>
		public MapId DungeonLobbyMap = new MapId(100), PartyLobbyMap = new MapId(200);
		/// <summary>Party invitations not yet accepted.</summary>
		public readonly List<(Chara From, Chara To, ServerTime Time, string Word, DestinationFromPartyLobby Dest)> Invitations = new List<(Chara, Chara, ServerTime, string, DestinationFromPartyLobby)>();
		int clock;

		static readonly int dungeonHandlers = Register(
			(P.E_PROTOCOL_GmsvRequestToShowDungeonList, (g, l, a, c, b) => g.Reply(l, P.E_PROTOCOL_GmsvToShowDungeonList, new GmsvToShowDungeonList {
				dungeonListData = g.Dungeons.Keys.Select(d => new t_DungeonListData { dungeonId = new DungeonId(d), looked = c != null && c.LookedDungeons.Contains(d) }).ToArray() }.Pack())),
			(P.E_PROTOCOL_GmsvJustLookingDungeonRequest, (g, l, a, c, b) => { c?.LookedDungeons.Add(GmsvJustLookingDungeonRequest.Unpack(b).dungeonId.Value); g.Reply(l, P.E_PROTOCOL_GmsvJustLookingDungeonResult, new GmsvJustLookingDungeonResult().Pack()); }),
			(P.E_PROTOCOL_GmsvRequestDungeonRoomCount, (g, l, a, c, b) => g.Reply(l, P.E_PROTOCOL_GmsvReplyDungeonRoomCount, new GmsvReplyDungeonRoomCount {
				dungeonRoomCount = g.Dungeons.Values.Select(d => d.Group).Distinct().Select(x => new DungeonRoomCount { dgid = new DungeonGroupId(x), roomCount = 0 }).ToArray() }.Pack())),
			(P.E_PROTOCOL_GmsvRequestDungeonRewardItemInfo, (g, l, a, c, b) => { var r = GmsvRequestDungeonRewardItemInfo.Unpack(b); g.Reply(l, P.E_PROTOCOL_GmsvReplyDungeonRewardItemInfo, new GmsvReplyDungeonRewardItemInfo { groupId = r.groupId,
				rewardInfo = g.Dungeons.Where(d => d.Value.Group == r.groupId.Value).Select(d => new DungeonRewardItemInfo { dungeonId = new DungeonId(d.Key), pickupRewardItems = new PickupRewardItemData() }).ToArray() }.Pack()); }),
			(P.E_PROTOCOL_GmsvRequestStaminaNotify, (g, l, a, c, b) => g.Stamina(l, c)),
			// Enough stamina: confirm; else a potion if the character has one; else the price in VC.
			(P.E_PROTOCOL_GmsvHaveNeedfulStaminaOfSelectedDungeon, (g, l, a, c, b) => {
				var id = GmsvHaveNeedfulStaminaOfSelectedDungeon.Unpack(b).m_dungeonId;
				if (c == null || !g.Dungeons.TryGetValue(id.Value, out var d)) g.Reply(l, P.E_PROTOCOL_GmsvNotEnoughStamina, new GmsvNotEnoughStamina().Pack());
				else if (c.Stamina >= d.Stamina) g.Reply(l, P.E_PROTOCOL_GmsvConfirmWarpToDungeonLobby, new GmsvConfirmWarpToDungeonLobby { m_dungeonId = id }.Pack());
				else if (c.APPotions > 0) g.Reply(l, P.E_PROTOCOL_GmsvConfirmUseAPPotion, new GmsvConfirmUseAPPotion { m_RequireStamina = d.Stamina }.Pack());
				else g.Reply(l, P.E_PROTOCOL_GmsvStaminaPaymentInformation, new GmsvStaminaPaymentInformation { m_RequireStamina = d.Stamina, m_PointNow = new VLPoint(0), m_RequirePoint = new VLPoint((int)g.StaminaPrice) }.Pack()); }),
			(P.E_PROTOCOL_GmsvRefreshStamina, (g, l, a, c, b) => {
				if (c == null || c.APPotions == 0) { g.Reply(l, P.E_PROTOCOL_GmsvNotEnoughStamina, new GmsvNotEnoughStamina().Pack()); return; }
				c.APPotions--; c.Stamina = g.MaxStamina; g.Stamina(l, c); }),
			// Paying is refused: the stand-in credits no VC.
			(P.E_PROTOCOL_GmsvStaminaPaymentRequest, (g, l, a, c, b) => g.Reply(l, P.E_PROTOCOL_GmsvNotEnoughStamina, new GmsvNotEnoughStamina().Pack())),
			// Entry takes the stamina (told as the payment made), then warps to the dungeon's lobby.
			(P.E_PROTOCOL_GmsvDungeonLobbyEntryRequest, (g, l, a, c, b) => {
				var id = GmsvDungeonLobbyEntryRequest.Unpack(b).m_dungeonId;
				if (c == null || !g.Dungeons.TryGetValue(id.Value, out var d) || c.Stamina < d.Stamina) { g.Reply(l, P.E_PROTOCOL_GmsvNotEnoughStamina, new GmsvNotEnoughStamina().Pack()); return; }
				c.Stamina -= d.Stamina;
				c.Map = g.DungeonLobbyMap;
				g.Reply(l, P.E_PROTOCOL_GmsvStaminaPaymentInformation, new GmsvStaminaPaymentInformation { m_RequireStamina = d.Stamina, m_PointNow = new VLPoint(0), m_RequirePoint = new VLPoint(0) }.Pack());
				g.Stamina(l, c);
				g.Reply(l, P.E_PROTOCOL_GmsvWarp, new GmsvWarp { m_dungeonId = id, m_charWarp = new t_CharWarp { m_floorUID = new FloorUID(c.Map.Value), m_floorId = c.Map } }.Pack()); }),
			// Invitations: anyone else logged in may be invited.
			(P.E_PROTOCOL_GmsvRequestToPossibleInvitedGuildMembers, (g, l, a, c, b) => g.Reply(l, P.E_PROTOCOL_GmsvPossibleInvitedGuildMembers, new GmsvPossibleInvitedGuildMembers().Pack())),
			(P.E_PROTOCOL_GmsvRequestToPossibleInvitedFriendsWithoutGuildMembers, (g, l, a, c, b) => g.Reply(l, P.E_PROTOCOL_GmsvPossibleInvitedFriendsWithoutGuildMembers, new GmsvPossibleInvitedFriendsWithoutGuildMembers {
				friends = g.All().Where(x => x != c).Select(x => new CharacterUID(x.Uid)).ToArray() }.Pack())),
			(P.E_PROTOCOL_GmsvInviteToParty, (g, l, a, c, b) => {
				var sent = GmsvInviteToParty.Unpack(b).invitations.Where(i => c != null && g.Invite(c, g.All().FirstOrDefault(x => x.Uid == i.invitedPlayer.Value), i.wordForInvitation, i.destination)).ToArray();
				g.Reply(l, P.E_PROTOCOL_GmsvResultToInviteToParty, new GmsvResultToInviteToParty { result = sent.Length > 0 ? InvitingToPartyLobbyResult.Success : InvitingToPartyLobbyResult.Nobody,
					destination = sent.Select(i => i.destination).FirstOrDefault() ?? new DestinationFromPartyLobby(), successNumber = (uint)sent.Length, totalNumber = (uint)sent.Length }.Pack()); }),
			(P.E_PROTOCOL_GmsvRequestInvitationToMe, (g, l, a, c, b) => g.Reply(l, P.E_PROTOCOL_GmsvInvitationToMe, new GmsvInvitationToMe {
				invitations = g.Invitations.Where(i => i.To == c).Select(i => new InvitationInformation { gmsvNo = new GameNo(1), key = new MatchingKey(i.From.Uid), invitingPlayer = Inviting(i.From), invitedPlayer = new CharacterUID(c.Uid),
					wordForInvitation = i.Word, destination = i.Dest, invitingTime = i.Time }).ToArray() }.Pack())),
			// An invitation is taken once; one no longer there is invalid.
			(P.E_PROTOCOL_GmsvAcceptInvitation, (g, l, a, c, b) => {
				var r = GmsvAcceptInvitation.Unpack(b);
				var i = g.Invitations.FindIndex(x => x.To == c && x.From.Uid == r.invitingPlayer.Value && x.Time.Value == r.invitingTime.Value);
				var inv = i < 0 ? default : g.Invitations[i];
				if (i >= 0) g.Invitations.RemoveAt(i);
				g.Reply(l, P.E_PROTOCOL_GmsvAcceptInvitationResult, new GmsvAcceptInvitationResult { result = i < 0 ? AcceptingInvitationResult.Invalid : AcceptingInvitationResult.Success,
					invitingPlayer = i < 0 ? new PlayerForInviting { player = r.invitingPlayer, name = "", level = new CharacterLevel(1) } : Inviting(inv.From),
					key = new MatchingKey(r.invitingPlayer.Value), destination = i < 0 ? new DestinationFromPartyLobby() : inv.Dest }.Pack()); }),
			(P.E_PROTOCOL_GmsvWarpToPartyLobbyWithAcceptance, (g, l, a, c, b) => {
				if (c == null) return;
				c.Map = g.PartyLobbyMap;
				g.Reply(l, P.E_PROTOCOL_GmsvWarp, new GmsvWarp { m_charWarp = new t_CharWarp { m_floorUID = new FloorUID(c.Map.Value), m_floorId = c.Map } }.Pack()); }));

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
