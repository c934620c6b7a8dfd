// Stands in for the game server: account login, character list/create/delete/login, warp into the town (where the guide is reached), logout.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using SolteRex;
using P = SolteRex.CGmClCliBase.e_Protocol;

namespace Servers
{
	public sealed partial class Account
	{
		public ulong Uid;
		public string Token, Volatile, Nonce;
		public readonly Chara[] Slots = new Chara[3];
		public Link Link;
	}

	public sealed partial class Chara
	{
		public ulong Uid;
		public string Name;
		public e_Class Class;
		public t_PlayerStyle Style;
		public uint Level = 1;
		public MapId Map;
	}

	public sealed partial class GameServer : StubServer
	{
		/// <summary>A handler of one request, kept in the area's own file (GameServer.Area.cs) and added with Register.</summary>
		delegate void AreaHandler(GameServer g, Link l, Account a, Chara c, byte[] b);
		static Dictionary<P, AreaHandler> areaHandlers;

		static int Register(params (P Id, AreaHandler Handler)[] handlers)
		{
			areaHandlers ??= new Dictionary<P, AreaHandler>();
			foreach (var h in handlers) areaHandlers[h.Id] = h.Handler;
			return handlers.Length;
		}

		/// <summary>Accounts by persistent token; the auth stand-in adds to it. Lock it to read or write.</summary>
		public readonly Dictionary<string, Account> Accounts = new Dictionary<string, Account>();
		/// <summary>The map new characters start in.</summary>
		public MapId TownMap = new MapId(1);
		public int NameLimit = 12;
		ulong lastUid;
		readonly Dictionary<Link, (Account A, Chara C)> sessions = new Dictionary<Link, (Account, Chara)>();
		readonly Timer heartbeat;

		/// <summary>Port 0 takes a free one. Every heartbeatSeconds each client gets a heartbeat, which it answers.</summary>
		public GameServer(int port, double heartbeatSeconds = 10) : base(port, false)
		{
			var span = TimeSpan.FromSeconds(heartbeatSeconds);
			heartbeat = new Timer(_ => { lock (Links) foreach (var l in Links) try { l.Send((int)ProtocolId.HeartBeat, new byte[0]); } catch (Exception) { } }, null, span, span);
		}

		public override void Stop() { heartbeat.Dispose(); base.Stop(); }

		public Account NewAccount()
		{
			lock (Accounts)
			{
				var a = new Account { Uid = ++lastUid, Token = Convert.ToBase64String(RandomNumberGenerator.GetBytes(24)) };
				Accounts[a.Token] = a;
				return a;
			}
		}

		/// <summary>The proof the client sends: Base64(SHA-1(volatile token + nonce)), as AuthCli.SignToken makes it.</summary>
		static string Sign(string token, string nonce) { return Convert.ToBase64String(SHA1.HashData(Encoding.UTF8.GetBytes(token + nonce))); }

		protected override void Closed(Link l)
		{
			lock (Accounts)
			{
				if (sessions.TryGetValue(l, out var s) && s.A.Link == l) (s.A.Link, s.A.Dropped) = (null, s.C);
				sessions.Remove(l);
			}
		}

		protected override void Handle(Link l, int id, byte[] b)
		{
			Log?.Invoke("GameServer < " + (P)id);
			lock (Accounts)
			{
				sessions.TryGetValue(l, out var s);
				var a = s.A;
				if (a == null && id != (int)P.E_PROTOCOL_GmsvTryAccountLogin) return;
				switch ((P)id)
				{
				case P.E_PROTOCOL_GmsvTryAccountLogin:
					var login = GmsvTryAccountLogin.Unpack(b);
					a = Accounts.Values.FirstOrDefault(x => x.Volatile != null && Sign(x.Volatile, x.Nonce) == login.signedTemporaryToken);
					if (a == null) { Reply(l, P.E_PROTOCOL_GmsvLoginFailed, new GmsvLoginFailed { reason = e_LoginFailedReason.NotFoundAccount }.Pack()); break; }
					a.Volatile = null;
					if (a.Link != null) try { Reply(a.Link, P.E_PROTOCOL_GmsvKillSessionByOverridden, new GmsvKillSessionByOverridden().Pack()); a.Link.Close(); } catch (Exception) { }
					a.Link = l;
					sessions[l] = (a, login.continueing ? a.Dropped : null);
					if (sessions[l].C != null) Continue(l, a.Dropped);
					else Reply(l, P.E_PROTOCOL_GmsvAccountLoginOK, new GmsvAccountLoginOK { serverIdentity = "stand-in" }.Pack());
					break;
				case P.E_PROTOCOL_GmsvRequestPlayerList:
					Reply(l, P.E_PROTOCOL_GmsvPlayerList, new GmsvPlayerList { m_success = true, m_playerList = a.Slots.Select(c => c == null
						? new t_PlayerList { m_class = e_Class.Opening }
						: new t_PlayerList { m_uid = new CharacterUID(c.Uid), m_name = c.Name, m_level = new CharacterLevel(c.Level), m_class = c.Class }).ToArray() }.Pack());
					break;
				case P.E_PROTOCOL_GmsvRequestMypageData:
					Reply(l, P.E_PROTOCOL_GmsvReplyMypageData, new GmsvReplyMypageData { m_responses = GmsvRequestMypageData.Unpack(b).m_requests.Select(r => new MypageDataWithUpdateTime {
						cuid = r.cuid, mypage = All().Where(c => c.Uid == r.cuid.Value).Select(c => new t_MypageData {
							m_cuid = r.cuid, m_characterId = new CharacterID(c.Uid.ToString()), m_name = c.Name, m_class = (byte)c.Class, m_level = new CharacterLevel(c.Level), m_style = c.Style, m_comment = c.Comment }).ToArray() }).ToArray() }.Pack());
					break;
				case P.E_PROTOCOL_GmsvRequestAnnouncementSchedule:
					Reply(l, P.E_PROTOCOL_GmsvAnnouncementSchedule, new GmsvAnnouncementSchedule { schedule = Schedule() }.Pack());
					break;
				case P.E_PROTOCOL_GmsvBeginOpening:
					var slot = GmsvBeginOpening.Unpack(b).slotNo;
					if (slot >= a.Slots.Length || a.Slots[slot] != null) slot = (byte)Array.IndexOf(a.Slots, null);
					Reply(l, P.E_PROTOCOL_GmsvBeginCharacterCreate, new GmsvBeginCharacterCreate { slotNo = slot }.Pack());
					break;
				case P.E_PROTOCOL_GmsvCheckCharCreate:
					Reply(l, P.E_PROTOCOL_GmsvCheckCharCreateRep, new GmsvCheckCharCreateRep { isFirstCharacterCreate = a.Slots.All(c => c == null) }.Pack());
					break;
				case P.E_PROTOCOL_GmsvRequestToCheckCharacterName:
					var name = GmsvRequestToCheckCharacterName.Unpack(b).characterName;
					Reply(l, P.E_PROTOCOL_GmsvCheckCharacterName, new GmsvCheckCharacterName { characterName = name, validation = Check(name) }.Pack());
					break;
				case P.E_PROTOCOL_GmsvCharCreate:
					var cc = GmsvCharCreate.Unpack(b);
					var ok = cc.m_slotNo < a.Slots.Length && a.Slots[cc.m_slotNo] == null && Check(cc.m_name) == CharacterNameValidation.Success && !All().Any(c => c.Name == cc.m_name);
					var nc = ok ? a.Slots[cc.m_slotNo] = new Chara { Uid = ++lastUid, Name = cc.m_name, Class = cc.m_class, Style = cc.m_style, Map = TownMap } : null;
					if (ok) { (nc.Hp, nc.Mp) = (StatusOf(nc).m_hp, StatusOf(nc).m_mana); GiveDeputy(nc); }
					Reply(l, P.E_PROTOCOL_GmsvCharCreateRep, new GmsvCharCreateRep { m_success = ok, m_uid = new CharacterUID(ok ? nc.Uid : 0) }.Pack());
					break;
				case P.E_PROTOCOL_GmsvCheckToAllowCharDelete:
					var cu = GmsvCheckToAllowCharDelete.Unpack(b).cuid;
					Reply(l, P.E_PROTOCOL_GmsvResultOfCheckingToAllowCharDelete, new GmsvResultOfCheckingToAllowCharDelete { cuid = cu, result = (CheckingToAllowCharDeleteResult)(Own(a, cu) < 0 ? 1 : 0) }.Pack());
					break;
				case P.E_PROTOCOL_GmsvCharDelete:
					var cd = GmsvCharDelete.Unpack(b);
					var i = Own(a, cd.m_uid);
					if (i >= 0) a.Slots[i] = null;
					Reply(l, P.E_PROTOCOL_GmsvCharDeleteRep, new GmsvCharDeleteRep { m_success = i >= 0, m_slotNo = cd.m_slotNo, m_uid = cd.m_uid }.Pack());
					break;
				case P.E_PROTOCOL_GmsvCharLogin:
					var cl = GmsvCharLogin.Unpack(b).m_uid;
					var ch = Own(a, cl) < 0 ? null : a.Slots[Own(a, cl)];
					Reply(l, P.E_PROTOCOL_GmsvCharLoginRep, new GmsvCharLoginRep { m_uid = cl, m_success = ch != null, m_class = ch?.Class ?? 0, m_invitationCode = new InvitationCode(ch != null ? InvitationCodeOf(ch) : "") }.Pack());
					if (ch == null) break;
					sessions[l] = (a, ch);
					Tickets(l, ch);
					Flags(l, ch);
					Stamina(l, ch);
					Reply(l, P.E_PROTOCOL_GmsvWarp, WarpTo(ch).Pack());
					break;
				case P.E_PROTOCOL_GmsvRequestPreloadData:
					Reply(l, P.E_PROTOCOL_GmsvPreloadData, new GmsvPreloadData { m_playersSex = (e_Sex)(s.C?.Style?.m_sex ?? 0) }.Pack());
					break;
				case P.E_PROTOCOL_GmsvIsGachaTutorialCheckRequest:
					Reply(l, P.E_PROTOCOL_GmsvIsGachaTutorialCheckResult, new GmsvIsGachaTutorialCheckResult { isGachaTutorialAccountCharaFinishFlag = s.A?.ClearedGachaTutorial == true }.Pack());
					break;
				case P.E_PROTOCOL_GmsvFinishWarp:
					Appear(l, s.C);
					break;
				case P.E_PROTOCOL_GmsvCharLogout:
					var lo = GmsvCharLogout.Unpack(b).m_uid;
					var done = s.C != null && s.C.Uid == lo.Value;
					if (done) sessions[l] = (a, null);
					Reply(l, P.E_PROTOCOL_GmsvCharLogoutRep, new GmsvCharLogoutRep { m_uid = lo, m_result = done ? e_LogoutResult.Success : e_LogoutResult.DifferentCharacter }.Pack());
					break;
				default:
					if (areaHandlers != null && areaHandlers.TryGetValue((P)id, out var h)) h(this, l, a, s.C, b);
					break;
				}
			}
		}

		/// <summary>The warp is done: c appears (and is told its lobby and what it has yet to see); in a town (its shipped map's
		/// flag), where the guide is, c has reached the guide: its world guide flag is set once, and the client told.</summary>
		void Appear(Link l, Chara c)
		{
			if (c == null) return;
			if (AreaMaps.GetValueOrDefault(c.Map.Value)?.town_map == true && c.Flags.Add(PlayerFlag.WorldGuide)) Flags(l, c);
			var me = new t_PlayerAppear();
			me.m_common.m_uid = new CharacterUID(c.Uid);
			me.m_style.m_uid = me.m_common.m_uid;
			me.m_style.m_style = c.Style;
			Arm(me, c);
			me.m_subEquipments = SubEquipmentsOf(c);
			me.m_unlockedSlotList = UnlockedOf(c);
			Reply(l, P.E_PROTOCOL_GmsvPlayerAppear, new GmsvPlayerAppear { m_aPlayerAppear = new[] { me } }.Pack());
			if (LobbyOf(c) is Lobby x) TellLobby(x);
			if (c.DemonLordHumanDied) Reply(l, P.E_PROTOCOL_GmsvNotifyDyingDemonLordHuman, new GmsvNotifyDyingDemonLordHuman().Pack());
		}

		IEnumerable<Chara> All() { return Accounts.Values.SelectMany(x => x.Slots).Where(c => c != null); }

		static int Own(Account a, CharacterUID uid) { return Array.FindIndex(a.Slots, c => c != null && c.Uid == uid.Value); }

		CharacterNameValidation Check(string name)
		{
			if (string.IsNullOrWhiteSpace(name)) return CharacterNameValidation.OnlyWhiteSpaces;
			return name.Length > NameLimit ? CharacterNameValidation.OutOfLimitLength : CharacterNameValidation.Success;
		}
	}
}
