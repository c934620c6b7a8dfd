using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using Servers;
using SolteRex;
using Xunit;

// Login, keep-alive, character choice and creation, entering a map, logging out and the purchase answer against the server stand-ins, through the protocol clients of 002_SolteRex.
public class ServersTests : IDisposable
{
	readonly GameServer game = new GameServer(0, 0.2);
	readonly AuthServer auth;
	readonly List<CTcpClientMgr> open = new List<CTcpClientMgr>();

	public ServersTests()
	{
		auth = new AuthServer(0, game);
		game.Start();
		auth.Start();
	}

	public void Dispose()
	{
		open.ForEach(c => c.Dispose());
		auth.Stop();
		game.Stop();
	}

	// A new account gets a token, then a volatile token; the signed token logs in to the game server.
	[Fact]
	public void LogInNewAccount()
	{
		var (gm, _) = LogIn();
		Assert.NotNull(gm.Got<GmsvAccountLoginOK>(null));
		// harmless mistakes: an unknown token, a wrong signature
		var au = Auth();
		au.sendAuthRequestVolatileToken(new AuthRequestVolatileToken { persistentToken = "unknown" });
		Assert.Equal(SelectAccountErrorCode.NoSuchToken, au.Got<AuthIssueVolatileTokenFailed>(null).why);
		gm = Game();
		gm.sendGmsvTryAccountLogin(new GmsvTryAccountLogin { signedTemporaryToken = "wrong" });
		Assert.Equal(e_LoginFailedReason.NotFoundAccount, gm.Got<GmsvLoginFailed>(null).reason);
	}

	// The server sends heartbeats (the client answers); a second login of the account ends the first session.
	[Fact]
	public void HeartbeatAndForcedLogout()
	{
		var (gm, token) = LogIn();
		Pump(gm, () => gm.In.Heartbeats > 0);
		var (gm2, _) = LogIn(token);
		Assert.NotNull(gm2.Got<GmsvAccountLoginOK>(null));
		Assert.NotNull(gm.Got<GmsvKillSessionByOverridden>(null));
	}

	// With no character, creation begins; the name is checked and the character created; a taken name fails.
	[Fact]
	public void CreateCharacter()
	{
		var gm = LogIn().Gm;
		Assert.All(gm.Got<GmsvPlayerList>(() => gm.sendGmsvRequestPlayerList(new GmsvRequestPlayerList())).m_playerList, p => Assert.Equal(e_Class.Opening, p.m_class));
		Assert.Equal(0, gm.Got<GmsvBeginCharacterCreate>(() => gm.sendGmsvBeginOpening(new GmsvBeginOpening())).slotNo);
		Assert.True(gm.Got<GmsvCheckCharCreateRep>(() => gm.sendGmsvCheckCharCreate(new GmsvCheckCharCreate())).isFirstCharacterCreate);
		Assert.Equal(CharacterNameValidation.Success, gm.Got<GmsvCheckCharacterName>(() => gm.sendGmsvRequestToCheckCharacterName(new GmsvRequestToCheckCharacterName { characterName = "Alice" })).validation);
		Assert.True(Create(gm, 0, "Alice").m_success);
		Assert.False(Create(gm, 1, "Alice").m_success);
	}

	// The list shows the character, which logs in and is warped to its map; then it is deleted.
	[Fact]
	public void PickAndDeleteCharacter()
	{
		var gm = LogIn().Gm;
		var uid = Create(gm, 0, "Bob").m_uid;
		Assert.Equal("Bob", gm.Got<GmsvPlayerList>(() => gm.sendGmsvRequestPlayerList(new GmsvRequestPlayerList())).m_playerList[0].m_name);
		Assert.Equal(game.TownMap, CharLogin(gm, uid).m_charWarp.m_floorId);
		Assert.Equal(CheckingToAllowCharDeleteResult.Success, gm.Got<GmsvResultOfCheckingToAllowCharDelete>(() => gm.sendGmsvCheckToAllowCharDelete(new GmsvCheckToAllowCharDelete { cuid = uid })).result);
		Assert.True(gm.Got<GmsvCharDeleteRep>(() => gm.sendGmsvCharDelete(new GmsvCharDelete { m_uid = uid })).m_success);
		Assert.Equal(0u, gm.Got<GmsvPlayerList>(() => gm.sendGmsvRequestPlayerList(new GmsvRequestPlayerList())).m_playerList[0].m_uid.Value);
	}

	// After the warp the client asks for preload data and finishes it, its own player appears; it logs out.
	[Fact]
	public void EnterTownAndLogOut()
	{
		var gm = LogIn().Gm;
		var uid = Create(gm, 0, "Cid").m_uid;
		var warp = CharLogin(gm, uid);
		Assert.NotNull(gm.Got<GmsvPreloadData>(() => gm.sendGmsvRequestPreloadData(new GmsvRequestPreloadData { m_floorUID = warp.m_charWarp.m_floorUID })));
		Assert.Equal(uid, gm.Got<GmsvPlayerAppear>(() => gm.sendGmsvFinishWarp(new GmsvFinishWarp { m_success = true })).m_aPlayerAppear[0].m_common.m_uid);
		Assert.Equal(e_LogoutResult.Success, gm.Got<GmsvCharLogoutRep>(() => gm.sendGmsvCharLogout(new GmsvCharLogout { m_uid = uid })).m_result);
	}

	// The purchase stand-in answers unpaid until the test sets Paid.
	[Fact]
	public void PurchaseUnpaidUnlessSet()
	{
		var pu = new PurchaseServer(0, game) { Products = new[] { new VLPointProductMaster { ProductId = new PuClProductId("p"), Point = new PuClVLPoint(100) } } };
		pu.Start();
		var c = new Pu();
		c.OnRecvPacket += (id, b) => { if (id > 1 || id < 0) c.Dispatch(id, b); };
		c.BeginSecureConnect("127.0.0.1", pu.Port, Pins(), delegate { });
		Open(c, c.In);
		var req = new PurchaseChargeVLPoint { accountUID = game.NewAccount().Uid, receipt = "{\"productId\":\"p\"}" };
		Assert.Equal(e_PurchaseCodeChargeResult.InvalidReceipt, Await<PurchaseChargeVLPointResponseFailure>(c, c.In, () => c.sendPurchaseChargeVLPoint(req)).result);
		pu.Paid = true;
		Assert.Equal(100, Await<PurchaseChargeVLPointResponse>(c, c.In, () => c.sendPurchaseChargeVLPoint(req)).response.UserPoint.Value);
		pu.Stop();
	}

	static GmsvCharCreateRep Create(Gm gm, byte slot, string name)
	{
		return gm.Got<GmsvCharCreateRep>(() => gm.sendGmsvCharCreate(new GmsvCharCreate { m_slotNo = slot, m_name = name, m_class = e_Class.Fighter, m_invitationCode = new InvitationCode("") }));
	}

	static GmsvWarp CharLogin(Gm gm, CharacterUID uid)
	{
		Assert.True(gm.Got<GmsvCharLoginRep>(() => gm.sendGmsvCharLogin(new GmsvCharLogin { m_uid = uid })).m_success);
		return gm.Got<GmsvWarp>(null);
	}

	// New account (or the given token): volatile token from the auth stand-in, then game login.
	(Gm Gm, string Token) LogIn(string token = null)
	{
		var au = Auth();
		if (token == null)
			token = au.Got<AuthNewToken>(() => au.sendAuthCreateAccount(new AuthCreateAccount())).persistentToken;
		var vt = au.Got<AuthResponseVolatileToken>(() => au.sendAuthRequestVolatileToken(new AuthRequestVolatileToken { persistentToken = token, nonce = "n0nce" }));
		Assert.Equal(game.Port, (int)vt.gamePort);
		var gm = Game();
		var signed = Convert.ToBase64String(SHA1.HashData(Encoding.UTF8.GetBytes(vt.volatileToken + "n0nce")));
		gm.sendGmsvTryAccountLogin(new GmsvTryAccountLogin { signedTemporaryToken = signed });
		return (gm, token);
	}

	Au Auth()
	{
		var c = new Au();
		c.OnRecvPacket += (id, b) => { if (id > 1 || id < 0) c.Dispatch(id, b); };
		c.BeginSecureConnect("127.0.0.1", auth.Port, Pins(), delegate { });
		return Open(c, c.In);
	}

	Gm Game()
	{
		var c = new Gm();
		c.OnRecvPacket += (id, b) => { if (id > 1 || id < 0) c.Dispatch(id, b); else if (id == 1) { c.In.Heartbeats++; c.SendRaw(1, new byte[0]); } };
		c.BeginConnect("127.0.0.1", game.Port, delegate { });
		return Open(c, c.In);
	}

	// Waits for the stand-in's Accept.
	T Open<T>(T c, Inbox i) where T : CTcpClientMgr
	{
		open.Add(c);
		c.OnRecvPacket += (id, _) => i.Accepted |= id == 0;
		Pump(c, () => i.Accepted);
		return c;
	}

	// The shipped fingerprints, read as PurchaseCliBase.CertificationFingerPrints reads them.
	static string[] Pins([CallerFilePath] string f = "")
	{
		return File.ReadAllText(Path.Combine(Path.GetDirectoryName(f), "../003_Inventory/Resources/AuthCertFingerPrints.txt")).Split("\r\n".ToArray(), StringSplitOptions.RemoveEmptyEntries);
	}

	static void Pump(CTcpClientMgr c, Func<bool> done)
	{
		var sw = Stopwatch.StartNew();
		while (!done())
		{
			Assert.True(sw.ElapsedMilliseconds < 5000, "timed out");
			c.Update();
			Thread.Sleep(5);
		}
	}

	// Sends, then waits for the first unread message of type T.
	static T Await<T>(CTcpClientMgr c, Inbox i, Action send)
	{
		send?.Invoke();
		Pump(c, () => i.OfType<T>().Any());
		var o = i.OfType<T>().First();
		i.Remove(o);
		return o;
	}

	class Inbox : List<object> { public bool Accepted; public int Heartbeats; }

	class Au : CMgClCliBase
	{
		public readonly Inbox In = new Inbox();
		public Au() { OnRecvAuthNewToken += In.Add; OnRecvAuthResponseVolatileToken += In.Add; OnRecvAuthIssueVolatileTokenFailed += In.Add; }
		public T Got<T>(Action send) { return Await<T>(this, In, send); }
	}

	class Pu : CPuClCliBase
	{
		public readonly Inbox In = new Inbox();
		public Pu() { OnRecvPurchaseChargeVLPointResponse += In.Add; OnRecvPurchaseChargeVLPointResponseFailure += In.Add; }
	}

	class Gm : CGmClCliBase
	{
		public readonly Inbox In = new Inbox();
		public Gm()
		{
			OnRecvGmsvAccountLoginOK += In.Add; OnRecvGmsvLoginFailed += In.Add; OnRecvGmsvKillSessionByOverridden += In.Add;
			OnRecvGmsvPlayerList += In.Add; OnRecvGmsvBeginCharacterCreate += In.Add; OnRecvGmsvCheckCharCreateRep += In.Add;
			OnRecvGmsvCheckCharacterName += In.Add; OnRecvGmsvCharCreateRep += In.Add; OnRecvGmsvCharLoginRep += In.Add; OnRecvGmsvWarp += In.Add;
			OnRecvGmsvResultOfCheckingToAllowCharDelete += In.Add; OnRecvGmsvCharDeleteRep += In.Add;
			OnRecvGmsvPreloadData += In.Add; OnRecvGmsvPlayerAppear += In.Add; OnRecvGmsvCharLogoutRep += In.Add;
		}
		public T Got<T>(Action send) { return Await<T>(this, In, send); }
	}
}
