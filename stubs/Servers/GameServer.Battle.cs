// Stands in for the game server's field and battle requests: move, warp to an area map, return to town, revival
// (ticket or account points; points stay unpaid unless a test sets them), closing the result window; and what the
// server itself starts in a dungeon (the next wave, a fall, the mission's end), played by a test's call.
using System.Linq;
using SolteRex;
using P = SolteRex.CGmClCliBase.e_Protocol;

namespace Servers
{
	public sealed partial class Account
	{
		/// <summary>Paid account (VL) points: 0, unpaid, unless a test's own call sets them.</summary>
		public int VLPoints;
	}

	public sealed partial class Chara
	{
		public bool Dead;
		public int RevivalTickets;
		public float X, Y;
		public int ClosedResults;
		/// <summary>The wave c's wave dungeon is at (0: not in one) and c's falls there.</summary>
		public uint Wave;
		public uint Falls;
	}

	public sealed partial class GameServer
	{
		/// <summary>Account points one revival costs.</summary>
		public int RevivalPrice = 10;

		/// <summary>Falls a wave dungeon allows; waiting time (ms) before a revival.</summary>
		public uint WaveFalls = 3, WaveRevivalWait = 10000;

		Link LinkOf(Chara c) { return Accounts.Values.First(a => a.Slots.Contains(c)).Link; }

		/// <summary>The next wave of c's wave dungeon begins: its countdown, then its banner.</summary>
		public void NextWave(Chara c)
		{
			lock (Accounts)
			{
				c.Wave++;
				Reply(LinkOf(c), P.E_PROTOCOL_GmsvStartCountdown, new GmsvStartCountdown { duration = 3000 }.Pack());
				Reply(LinkOf(c), P.E_PROTOCOL_GmsvShowDungeonWaveBanner, new GmsvShowDungeonWaveBanner { index = c.Wave }.Pack());
			}
		}

		/// <summary>c falls in its wave dungeon: the resurrection window opens with the falls left, the price and what c can pay.</summary>
		public void Fall(Chara c)
		{
			lock (Accounts)
			{
				var a = Accounts.Values.First(x => x.Slots.Contains(c));
				c.Dead = true;
				c.Falls++;
				Reply(a.Link, P.E_PROTOCOL_GmsvOpenWaveDungeonResurrectionWindow, new GmsvOpenWaveDungeonResurrectionWindow { deathCount = WaveFalls - c.Falls, cost = new VLPoint(RevivalPrice),
					waitTime = WaveRevivalWait, playerVLPoints = new VLPoint(a.VLPoints), playerHasTicket = c.RevivalTickets > 0 }.Pack());
			}
		}

		/// <summary>c's mission ends (cleared or failed, in clearTime ms, earning money): its trigger, c's result (c tops the
		/// damage and kills) and the request to open the result window.</summary>
		public void EndMission(Chara c, bool cleared, uint clearTime, uint money)
		{
			lock (Accounts)
			{
				var me = new t_ResultPlayerInfo { m_lv = new CharacterLevel(c.Level), m_name = c.Name, m_class = c.Class, m_cuid = new CharacterUID(c.Uid) };
				Reply(LinkOf(c), P.E_PROTOCOL_GmsvOccur, new GmsvOccur { m_triggerStateFlag = cleared ? 32u : 2048u }.Pack());
				Reply(LinkOf(c), P.E_PROTOCOL_GmsvResultInfo, new GmsvResultInfo { m_clearTime = new MilliSeconds(clearTime), m_maxDamagePlayer = me, m_maxKillPlayer = me, m_rewardMoney = money,
					hasWaveCount = c.Wave > 0, waveCount = (int)c.Wave }.Pack());
				Reply(LinkOf(c), P.E_PROTOCOL_GmsvOpenResultWindowRequest, new GmsvOpenResultWindowRequest().Pack());
			}
		}

		static GmsvWarp WarpTo(Chara c, MapId map)
		{
			c.Map = map;
			c.Dead = false;
			return new GmsvWarp { m_charWarp = new t_CharWarp { m_floorUID = new FloorUID(map.Value), m_floorId = map } };
		}

		static readonly int battleHandlers = Register(
			(P.E_PROTOCOL_GmsvMoveReq, (g, l, a, c, b) =>
			{
				var r = GmsvMoveReq.Unpack(b);
				if (c == null) return;
				(c.X, c.Y) = (r.m_toX, r.m_toY);
				g.Reply(l, P.E_PROTOCOL_GmsvMove, new GmsvMove { m_uid = new CharacterUID(c.Uid), m_eMoveType = r.m_eMoveType, m_angle = r.m_angle, m_fromX = r.m_fromX, m_fromY = r.m_fromY, m_toX = r.m_toX, m_toY = r.m_toY }.Pack());
			}),
			(P.E_PROTOCOL_GmsvHaveNeedfulStaminaOfSelectedAreaMap, (g, l, a, c, b) =>
			{
				var r = GmsvHaveNeedfulStaminaOfSelectedAreaMap.Unpack(b);
				g.Reply(l, P.E_PROTOCOL_GmsvConfirmWarpToAreaMap, new GmsvConfirmWarpToAreaMap { m_cuid = r.m_cuid, m_mapId = r.m_mapId, m_isParty = r.m_isParty }.Pack());
			}),
			(P.E_PROTOCOL_GmsvRequestWarp, (g, l, a, c, b) =>
			{
				var r = GmsvRequestWarp.Unpack(b);
				var ok = c != null && r.m_uid.Value == c.Uid;
				g.Reply(l, P.E_PROTOCOL_GmsvResponseToRequestWarp, new GmsvResponseToRequestWarp { m_result = ok ? e_RequestWarpResult.Success : e_RequestWarpResult.Failure }.Pack());
				if (ok) g.Reply(l, P.E_PROTOCOL_GmsvWarp, WarpTo(c, r.m_uMapId).Pack());
			}),
			(P.E_PROTOCOL_GmsvReturnToTownRequest, (g, l, a, c, b) =>
			{
				g.Reply(l, P.E_PROTOCOL_GmsvReturnToTownRequestResponse, new GmsvReturnToTownRequestResponse { result = c != null }.Pack());
				if (c != null) g.Reply(l, P.E_PROTOCOL_GmsvReturnToTown, new GmsvReturnToTown { warpParameter = WarpTo(c, g.TownMap) }.Pack());
			}),
			(P.E_PROTOCOL_GmsvTryToReviveByVLPoint, (g, l, a, c, b) =>
				g.Reply(l, P.E_PROTOCOL_GmsvResponseReviveByVLPoint, new GmsvResponseReviveByVLPoint { success = a.VLPoints >= g.RevivalPrice, usablePoint = new VLPoint(a.VLPoints), requirePoint = new VLPoint(g.RevivalPrice) }.Pack())),
			(P.E_PROTOCOL_GmsvRequestRevival, (g, l, a, c, b) =>
			{
				var kind = GmsvRequestRevival.Unpack(b).m_eRevivalKind;
				var error = c == null || !c.Dead ? e_RevivalError.NotDied
					: kind == e_RevivalKind.RevivalTicket ? (c.RevivalTickets > 0 ? e_RevivalError.None : e_RevivalError.RevivalTicketShortage)
					: kind == e_RevivalKind.AccountPoint ? (a.VLPoints >= g.RevivalPrice ? e_RevivalError.None : e_RevivalError.AccountPointShortage)
					: e_RevivalError.InvalidKind;
				if (error == e_RevivalError.None)
				{
					if (kind == e_RevivalKind.RevivalTicket) c.RevivalTickets--; else a.VLPoints -= g.RevivalPrice;
					c.Dead = false;
				}
				if (c != null && c.Wave > 0) g.Reply(l, P.E_PROTOCOL_GmsvWaveDungeonResurrectionResponse, new GmsvWaveDungeonResurrectionResponse { characterUID = new CharacterUID(c.Uid), error = error }.Pack());
				else g.Reply(l, P.E_PROTOCOL_GmsvResponseRevival, new GmsvResponseRevival { cuid = new CharacterUID(c?.Uid ?? 0), error = error }.Pack());
			}),
			(P.E_PROTOCOL_GmsvClosedResultWindow, (g, l, a, c, b) => { if (c != null) c.ClosedResults++; }));
	}
}
