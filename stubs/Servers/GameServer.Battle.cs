// Stands in for the game server's field and battle requests: move, warp to an area map, return to town, revival
// (ticket or account points; points stay unpaid unless a test sets them or a paid charge, present or prize credits them; a revival is
// told), closing the result window; and what the server itself starts (a death, and in a dungeon the next wave, a fall,
// the mission's end), played by a test's call.
// Normal attacks and skills hit the nearest monster (one a test makes appear) in reach for the worn weapon's attack (the item
// table's; none: the level), a skill taking its MP; a kill gives its experience. A warp to an area map takes its stamina.
using System;
using System.Collections.Generic;
using System.Linq;
using SolteRex;
using P = SolteRex.CGmClCliBase.e_Protocol;

namespace Servers
{
	public sealed partial class Account
	{
		/// <summary>Paid account (VL) points, the one balance: 0, unpaid, unless a test's own call sets them or a paid charge (or a present or prize of points) credits them.</summary>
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
		/// <summary>c's HP and MP now (full, its status row's, when made).</summary>
		public double Hp, Mp;
		public uint Exp;
		/// <summary>When c's floor began (its last warp); the floor times c is sent count from it.</summary>
		public ServerTime FloorStart = new ServerTime();
	}

	public sealed partial class GameServer
	{
		/// <summary>Account points one revival costs.</summary>
		public int RevivalPrice = 10;

		/// <summary>Falls a wave dungeon allows; waiting time (ms) before a revival.</summary>
		public uint WaveFalls = 3, WaveRevivalWait = 10000;

		public Account AccountOf(Chara c) { return Accounts.Values.First(a => a.Slots.Contains(c)); }
		Link LinkOf(Chara c) { return AccountOf(c).Link; }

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
				var a = AccountOf(c);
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
				if (cleared) ClearMission(c, c.Map, clearTime);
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
			return WarpTo(c);
		}

		static readonly int battleHandlers = Register(
			(P.E_PROTOCOL_GmsvMoveReq, (g, l, a, c, b) =>
			{
				var r = GmsvMoveReq.Unpack(b);
				if (c == null) return;
				(c.X, c.Y) = (r.m_toX, r.m_toY);
				g.Reply(l, P.E_PROTOCOL_GmsvMove, new GmsvMove { m_uid = new CharacterUID(c.Uid), m_eMoveType = r.m_eMoveType, m_angle = r.m_angle, m_fromX = r.m_fromX, m_fromY = r.m_fromY, m_toX = r.m_toX, m_toY = r.m_toY }.Pack());
			}),
			// Enough stamina for the map: confirm; else as for a dungeon, a potion or the price in points.
			(P.E_PROTOCOL_GmsvHaveNeedfulStaminaOfSelectedAreaMap, (g, l, a, c, b) =>
			{
				var r = GmsvHaveNeedfulStaminaOfSelectedAreaMap.Unpack(b);
				g.CheckStamina(l, a, c, g.MapStamina(r.m_mapId), () => g.Reply(l, P.E_PROTOCOL_GmsvConfirmWarpToAreaMap, new GmsvConfirmWarpToAreaMap { m_cuid = r.m_cuid, m_mapId = r.m_mapId, m_isParty = r.m_isParty }.Pack()));
			}),
			(P.E_PROTOCOL_GmsvRequestWarp, (g, l, a, c, b) =>
			{
				var r = GmsvRequestWarp.Unpack(b);
				var ok = c != null && r.m_uid.Value == c.Uid && c.Stamina >= g.MapStamina(r.m_uMapId);
				g.Reply(l, P.E_PROTOCOL_GmsvResponseToRequestWarp, new GmsvResponseToRequestWarp { m_result = ok ? e_RequestWarpResult.Success : e_RequestWarpResult.Failure }.Pack());
				if (!ok) return;
				c.Stamina -= g.MapStamina(r.m_uMapId);
				g.Stamina(l, c);
				g.Reply(l, P.E_PROTOCOL_GmsvWarp, WarpTo(c, r.m_uMapId).Pack());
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
				var error = g.Revive(l, a, c, c != null && c.Dead, kind);
				if (error == e_RevivalError.None) g.Reply(l, P.E_PROTOCOL_GmsvSomeoneRevivalNotify, new GmsvSomeoneRevivalNotify { m_uid = new CharacterUID(c.Uid), m_x = c.X, m_y = c.Y, m_kind = kind }.Pack());
				if (c != null && c.Wave > 0) g.Reply(l, P.E_PROTOCOL_GmsvWaveDungeonResurrectionResponse, new GmsvWaveDungeonResurrectionResponse { characterUID = new CharacterUID(c.Uid), error = error }.Pack());
				else g.Reply(l, P.E_PROTOCOL_GmsvResponseRevival, new GmsvResponseRevival { cuid = new CharacterUID(c?.Uid ?? 0), error = error }.Pack());
			}),
			(P.E_PROTOCOL_GmsvClosedResultWindow, (g, l, a, c, b) => { if (c != null) c.ClosedResults++; }));

		// c's revival of the kind, when it has died: refused short of a ticket, the account's points or (PvP) its team's battle
		// points in bp; else paid (a ticket's new count told) and c lives again.
		e_RevivalError Revive(Link l, Account a, Chara c, bool died, e_RevivalKind kind, uint[] bp = null, int team = 0)
		{
			var error = !died ? e_RevivalError.NotDied
				: kind == e_RevivalKind.RevivalTicket ? (c.RevivalTickets > 0 ? e_RevivalError.None : e_RevivalError.RevivalTicketShortage)
				: kind == e_RevivalKind.AccountPoint ? (a.VLPoints >= RevivalPrice ? e_RevivalError.None : e_RevivalError.AccountPointShortage)
				: kind == e_RevivalKind.PvPBP && bp != null ? (bp[team] >= PvPRevivalBP ? e_RevivalError.None : e_RevivalError.BPShortage) : e_RevivalError.InvalidKind;
			if (error != e_RevivalError.None) return error;
			if (kind == e_RevivalKind.RevivalTicket) Ticket(l, TicketKind.Revival, --c.RevivalTickets); else if (kind == e_RevivalKind.AccountPoint) a.VLPoints -= RevivalPrice; else bp[team] -= PvPRevivalBP;
			c.Dead = false;
			return error;
		}

		/// <summary>Monsters on the field by uid: their map and place, the HP left and the experience their kill gives.</summary>
		public readonly Dictionary<ulong, (MapId Map, float X, float Y, double Hp, uint Exp)> Monsters = new Dictionary<ulong, (MapId, float, float, double, uint)>();
		/// <summary>How far from the attacker a hit reaches.</summary>
		public float Reach = 3;
		/// <summary>The experience from a level to the next, as the shipped experience table holds it (a level it does not hold has no next).</summary>
		uint NextLevelExp(uint lv) => nextLevelExp.TryGetValue(lv, out var exp) ? exp : uint.MaxValue;
		ulong lastMonster = 1UL << 32;

		/// <summary>A monster of an NPC id (its name row's) with hp and the experience its kill gives appears at (x, y) in c's map: c is told.</summary>
		public ulong Spawn(Chara c, uint npcId, float x, float y, double hp, uint exp)
		{
			lock (Accounts)
			{
				var uid = ++lastMonster;
				Monsters[uid] = (c.Map, x, y, hp, exp);
				var npc = new t_NpcAppear();
				npc.m_common = new t_AppearCommon { m_uid = new CharacterUID(uid), m_eCharType = (sbyte)e_CharType.Npc, m_x = x, m_y = y };
				npc.m_basicStatus = new GmsvBasicCharStatusChanged { m_uid = npc.m_common.m_uid, m_maxHp = hp, m_level = new CharacterLevel(1), m_charGroup = (byte)e_CharGroup.NormalNpc };
				npc.m_volatileStatus = new GmsvVolatileCharStatusChanged { m_uid = npc.m_common.m_uid, m_nowHp = hp, m_maxHp = hp };
				npc.m_npcStatus = new GmsvNpcStatusChanged { m_uid = npc.m_common.m_uid, m_npcId = new NpcStatusId(npcId), m_baseShapeId = new CharShapeId(1) };
				Reply(LinkOf(c), P.E_PROTOCOL_GmsvNpcAppear, new GmsvNpcAppear { m_aNpcAppear = new[] { npc } }.Pack());
				return uid;
			}
		}

		/// <summary>c's own appear: its group (in a running match its team's), level, HP, MP (their maximum its status row's), move speeds (the game's defaults) and experience, and the weapons it
		/// wears (right hand slot 3, left 2).</summary>
		void Arm(t_PlayerAppear me, Chara c)
		{
			me.m_basicStatus = Basic(c);
			me.m_volatileStatus = new GmsvVolatileCharStatusChanged { m_uid = me.m_common.m_uid, m_nowHp = c.Hp, m_nowMp = c.Mp, m_maxHp = StatusOf(c).m_hp, m_maxMp = StatusOf(c).m_mana,
				m_moveSpeed = new t_MoveSpeed { m_walkSpeed = DefaultMoveSpeed.Walk, m_runSpeed = DefaultMoveSpeed.Run, m_lockSpeed = DefaultMoveSpeed.Lock, m_motionSpeed = 1 } };
			me.m_playerStatus = Status(c);
			me.m_equipments = Hands(c);
			me.m_showingEquipments = me.m_equipments.m_showingEquipments;
		}

		// c's attack or skill (its sequence no, the MP it takes) from (x, y): the MP goes; the nearest monster in reach takes a hit
		// of the right-hand weapon's attack; at no HP left it disappears and c gets its experience, levelling up at each level's threshold up to the level cap.
		void Attack(Link l, Chara c, uint sequence, float x, float y, double mp = 0)
		{
			if (c == null) return;
			var usable = !c.Dead && c.Mp >= mp;
			Reply(l, P.E_PROTOCOL_GmsvUseSkillResult, new GmsvUseSkillResult { m_skillSequence = sequence, m_skillInstanceId = sequence, m_result = usable ? e_UseSkillResult.Success : e_UseSkillResult.NotUsable }.Pack());
			if (!usable) return;
			c.Mp -= mp;
			if (mp > 0) Reply(l, P.E_PROTOCOL_GmsvDamage, new GmsvDamage { m_uid = new CharacterUID(c.Uid), m_attackerUID = new CharacterUID(c.Uid), m_damageType = e_DamageType.MP, m_hp = c.Mp, m_normDamage = mp }.Pack());
			float Away(float mx, float my) => (mx - x) * (mx - x) + (my - y) * (my - y);
			var (uid, m) = Monsters.Where(n => n.Value.Map.Equals(c.Map) && Away(n.Value.X, n.Value.Y) <= Reach * Reach).OrderBy(n => Away(n.Value.X, n.Value.Y)).FirstOrDefault();
			if (m.Map == null) return;
			var weapon = c.Wearing().Where(i => i.m_slotNo == 3).Select(i => ItemTable.GetValueOrDefault(i.m_srcId.Value)).FirstOrDefault(w => w != null);
			var damage = weapon == null ? c.Level : (weapon.m_atkMin + weapon.m_atkMax) / 2;
			m.Hp = Math.Max(0, m.Hp - damage);
			Monsters[uid] = m;
			Reply(l, P.E_PROTOCOL_GmsvDamage, new GmsvDamage { m_uid = new CharacterUID(uid), m_attackerUID = new CharacterUID(c.Uid), m_damageType = e_DamageType.Normal, m_hp = m.Hp, m_normDamage = damage }.Pack());
			if (m.Hp > 0) return;
			Monsters.Remove(uid);
			Reply(l, P.E_PROTOCOL_GmsvDisappear, new GmsvDisappear { m_aUid = new[] { new CharacterUID(uid) } }.Pack());
			c.Exp += m.Exp;
			Reply(l, P.E_PROTOCOL_GmsvAddExp, new GmsvAddExp { m_uid = new CharacterUID(c.Uid), m_exp = m.Exp }.Pack());
			while (c.Level < Parameter(e_CommonParameter_Int.LEVEL_CAP) && c.Exp >= NextLevelExp(c.Level))
			{
				c.Exp -= NextLevelExp(c.Level);
				c.Level++;
				Reply(l, P.E_PROTOCOL_GmsvLvUp, new GmsvLvUp { m_uid = new CharacterUID(c.Uid), m_lv = new CharacterLevel(c.Level), m_nowExp = c.Exp, m_nowHP = c.Hp, m_maxHP = StatusOf(c).m_hp, m_nowMP = c.Mp, m_maxMP = StatusOf(c).m_mana }.Pack());
			}
		}

		static readonly int attackHandlers = Register(
			(P.E_PROTOCOL_GmsvUseNormalAttackRequest, (g, l, a, c, b) => { var r = GmsvUseNormalAttackRequest.Unpack(b); g.Attack(l, c, r.m_skillSequence, r.m_x, r.m_y); }),
			(P.E_PROTOCOL_GmsvUseSkillReq, (g, l, a, c, b) => { var r = GmsvUseSkillReq.Unpack(b); g.Attack(l, c, r.m_skillSequence, r.m_x, r.m_y, g.SkillTable.GetValueOrDefault(r.m_id.Value)?.m_mp ?? 0); }));

		/// <summary>c dies where it stands: its client is told, then asked to open the revival window (or revive by itself), its time limit
		/// (floor time: from its floor's start, in a running match the match's) the wait before a revival from now; in a running match the
		/// PvP revival window, with the BP a revival takes, its team's BP now, the account's points, their price and whether a ticket is held.</summary>
		public void Die(Chara c)
		{
			lock (Accounts)
			{
				c.Dead = true;
				var m = MatchOf(c);
				var clock = new FloorTime((Now().Value - (m?.Floor ?? c.FloorStart).Value) * 1000 + (int)WaveRevivalWait);
				Reply(LinkOf(c), P.E_PROTOCOL_GmsvSomeoneDiedNotify, new GmsvSomeoneDiedNotify { m_uid = new CharacterUID(c.Uid) }.Pack());
				if (m == null) Reply(LinkOf(c), P.E_PROTOCOL_GmsvOpenRevivalWindowOrAutoRevival, new GmsvOpenRevivalWindowOrAutoRevival { m_clock = clock }.Pack());
				else Reply(LinkOf(c), P.E_PROTOCOL_GmsvPvPOpenRevivalWindow, new GmsvPvPOpenRevivalWindow { m_revivalTime = clock, m_revivalBP = PvPRevivalBP, m_bpNow = (int)m.Points[Team(m, c)],
					m_nowVLPoint = new VLPoint(AccountOf(c).VLPoints), m_useVLPoint = new VLPoint(RevivalPrice), m_existTicket = c.RevivalTickets > 0 }.Pack());
			}
		}

		/// <summary>The battle HUD's value id: the monsters left in c's map (an Int), pushed to c.</summary>
		public void BattleUIValue(Chara c, BattleUIValueId id)
		{
			lock (Accounts)
				Reply(LinkOf(c), P.E_PROTOCOL_GmsvBattleUIValue, new GmsvBattleUIValue { id = id, type = e_BattleUIValueType.Int, value = Monsters.Values.Count(m => m.Map.Equals(c.Map)).ToString() }.Pack());
		}
	}
}
