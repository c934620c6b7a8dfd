// Stands in for the game server's session answers: the server clock (Unix seconds) and ping, the invitation window's opening, a login elsewhere, an interserver warp and a continued login,
// the device's push token kept on the account; a continued login's end of warp, done as a warp's.
using System;
using SolteRex;
using P = SolteRex.CGmClCliBase.e_Protocol;

namespace Servers
{
	public sealed partial class Account
	{
		public string DeviceToken;
		/// <summary>The character in play when the account's link dropped; a continued login brings it back.</summary>
		public Chara Dropped;
	}

	public sealed partial class GameServer
	{
		static readonly int sessionHandlers = Register(
			(P.E_PROTOCOL_GmsvServerClockRequest, (g, l, a, c, b) => g.Reply(l, P.E_PROTOCOL_GmsvServerClockResult,
				new GmsvServerClockResult { m_clock = new ServerTime((int)DateTimeOffset.UtcNow.ToUnixTimeSeconds()) }.Pack())),
			(P.E_PROTOCOL_GmsvPingRequest, (g, l, a, c, b) => g.Reply(l, P.E_PROTOCOL_GmsvPingResponse, new GmsvPingResponse().Pack())),
			// Before a first character: the invitation-code window may open.
			(P.E_PROTOCOL_GmsvOpenInvitationCodeWindowRequest, (g, l, a, c, b) => g.Reply(l, P.E_PROTOCOL_GmsvOpenInvitationCodeWindowResult,
				new GmsvOpenInvitationCodeWindowResult { result = e_InvitationCodeOperationResult.Success }.Pack())),
			(P.E_PROTOCOL_GmsvDeviceToken, (g, l, a, c, b) => { lock (g.Accounts) a.DeviceToken = GmsvDeviceToken.Unpack(b).deviceToken; }),
			(P.E_PROTOCOL_GmsvContinueFinish, (g, l, a, c, b) => g.Appear(l, c)));

		/// <summary>A continued login: the character comes back on its map, preloaded, with no mission result to show; then its flags and stamina, as after a character login.</summary>
		void Continue(Link l, Chara c)
		{
			Reply(l, P.E_PROTOCOL_GmsvContinueLoginOK, new GmsvContinueLoginOK { serverIdentity = "stand-in", character = new CharacterUID(c.Uid), invitationCode = new InvitationCode(InvitationCodeOf(c)),
				warp = Warp(c),
				preload = new GmsvPreloadData { m_playersSex = (e_Sex)(c.Style?.m_sex ?? 0) } }.Pack());
			Flags(l, c);
			Stamina(l, c);
		}

		/// <summary>The account logs in on another device: its session here gets GmsvKillSessionByOverridden, on which the client closes it.</summary>
		public bool LogInElsewhere(ulong accountUid) { return Tell(accountUid, P.E_PROTOCOL_GmsvKillSessionByOverridden, a => new GmsvKillSessionByOverridden().Pack()); }

		/// <summary>The account's character warps to another server (this one): its session gets GmsvInterserverWarp, on which the client logs in again, continued, and the character comes back.</summary>
		public bool InterserverWarp(ulong accountUid)
		{
			return Tell(accountUid, P.E_PROTOCOL_GmsvInterserverWarp, a => new GmsvInterserverWarp { whom = new CharacterUID((a.Dropped = sessions[a.Link].C)?.Uid ?? 0) }.Pack());
		}

		/// <summary>Sends the account's session (if it has one) the message made for the account.</summary>
		bool Tell(ulong accountUid, P id, Func<Account, byte[]> message)
		{
			lock (Accounts)
			{
				foreach (var a in Accounts.Values)
					if (a.Uid == accountUid && a.Link != null)
					{
						try { Reply(a.Link, id, message(a)); } catch (Exception) { }
						return true;
					}
				return false;
			}
		}
	}
}
