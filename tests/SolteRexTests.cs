using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using SolteRex;
using Xunit;

// Jobs of 002_SolteRex: encode/decode, TCP framing, game-server client, auth client,
// purchase client. Network tests use a listener on 127.0.0.1 (port 0) as the server.
public class SolteRexTests
{
	// A message packs to MessagePack and unpacks to equal fields; too few bytes fail.
	[Fact]
	public void PackUnpackRoundTrip()
	{
		var lockReq = new GmsvChangeItemLockStateRequest { itemUID = 300, toLock = true };
		Assert.Equal(new byte[] { 0x92, 0xcd, 0x01, 0x2c, 0xc3 }, lockReq.Pack());

		var b = new t_Barricade { m_bForcedStartup = true, m_id = 70000, m_x = 1.5f, m_angleY = -3, m_aOccurId = new uint[] { 1, 400 } };
		b.m_tRect.m_h = 9;
		var c = t_Barricade.Unpack(b.Pack());
		Assert.True(c.m_bForcedStartup);
		Assert.Equal(70000u, c.m_id);
		Assert.Equal(1.5f, c.m_x);
		Assert.Equal((short)-3, c.m_angleY);
		Assert.Equal(new uint[] { 1, 400 }, c.m_aOccurId);
		Assert.Equal((ushort)9, c.m_tRect.m_h);

		// the array header announces two fields, only one follows
		Assert.Throws<FormatException>(() => GmsvChangeItemLockStateRequest.Unpack(new byte[] { 0x92, 0x01 }));

		// an id part too large for its field is refused, not masked; a short sheet name prints back as itself
		Assert.False(GachaId.TryParse("300_000_00000", out _));
		Assert.Equal("AB", MessageDataSheetName.Parse(new MessageDataSheetName("AB").ToString()).ToString());
	}

	// CTcpClientMgr sends a message in the PacketHeader format and receives one via Update.
	[Fact]
	public void TcpFramingOverLoopback()
	{
		using var cli = new CTcpClientMgr();
		using var srv = new Loop(cli);
		cli.SendRaw(7, new byte[] { 1, 2, 3 });
		cli.Update();
		var header = srv.ReadHeader();
		Assert.Equal(new[] { 0, 0, 1, 16 + 3 }, new[] { header.Crypt, (int)header.Code, header.Count, header.Payload });
		var msg = srv.ReadMessage();
		Assert.Equal((7, 0), (msg.Id, msg.Seq));
		Assert.Equal(new byte[] { 1, 2, 3 }, msg.Body);

		var got = new List<(int Id, byte[] Body)>();
		cli.OnRecvPacket += (id, body) => got.Add((id, body));
		srv.Write(0, 9, new byte[] { 4, 5 });
		Pump(cli, () => got.Count == 1);
		Assert.Equal(9, got[0].Id);
		Assert.Equal(new byte[] { 4, 5 }, got[0].Body);
	}

	class GmCli : CGmClCliBase
	{
		public GmsvChangeItemLockStateResult Hook;
		protected override int recvGmsvChangeItemLockStateResult(GmsvChangeItemLockStateResult p) { Hook = p; return 0; }
	}

	// A send method puts its id and body on the wire; Dispatch reaches OnRecv and recv.
	[Fact]
	public void GameServerClient()
	{
		using var cli = new GmCli();
		using var srv = new Loop(cli);
		var req = new GmsvChangeItemLockStateRequest { itemUID = 42, toLock = true };
		cli.sendGmsvChangeItemLockStateRequest(req);
		cli.Update();
		var msg = srv.ReadPacket();
		Assert.Equal((int)CGmClCliBase.e_Protocol.E_PROTOCOL_GmsvChangeItemLockStateRequest, msg.Id);
		Assert.Equal(req.Pack(), msg.Body);

		GmsvChangeItemLockStateResult evt = null;
		cli.OnRecvGmsvChangeItemLockStateResult += p => evt = p;
		cli.OnRecvPacket += cli.Dispatch;
		srv.Write(0, (int)CGmClCliBase.e_Protocol.E_PROTOCOL_GmsvChangeItemLockStateResult, new GmsvChangeItemLockStateResult { success = true }.Pack());
		Pump(cli, () => cli.Hook != null);
		Assert.True(evt.success);
		Assert.Same(evt, cli.Hook);

		Assert.Throws<IllegalMessageIdException>(() => cli.Dispatch(12345, new byte[] { 0x90 }));
	}

	// Auth client base sends a token refresh and receives a new token.
	[Fact]
	public void AuthClient()
	{
		using var cli = new CMgClCliBase();
		using var srv = new Loop(cli);
		cli.sendAuthRefreshToken(new AuthRefreshToken { persistentToken = "tok" });
		cli.Update();
		var msg = srv.ReadPacket();
		Assert.Equal((int)CMgClCliBase.e_Protocol.E_PROTOCOL_AuthRefreshToken, msg.Id);
		Assert.Equal("tok", AuthRefreshToken.Unpack(msg.Body).persistentToken);

		AuthNewToken got = null;
		cli.OnRecvAuthNewToken += p => got = p;
		cli.OnRecvPacket += cli.Dispatch;
		srv.Write(0, (int)CMgClCliBase.e_Protocol.E_PROTOCOL_AuthNewToken, new AuthNewToken { type = NewTokenRequestTypeKind.Create, persistentToken = "new" }.Pack());
		Pump(cli, () => got != null);
		Assert.Equal((NewTokenRequestTypeKind.Create, "new"), (got.type, got.persistentToken));
	}

	// Purchase client base asks for the product master and receives a charge failure.
	[Fact]
	public void PurchaseClient()
	{
		using var cli = new CPuClCliBase();
		using var srv = new Loop(cli);
		cli.sendPurchaseGetVLPointProductMaster(new PurchaseGetVLPointProductMaster { deviceType = new PuClDeviceType("android") });
		cli.Update();
		var msg = srv.ReadPacket();
		Assert.Equal((int)CPuClCliBase.e_Protocol.E_PROTOCOL_PurchaseGetVLPointProductMaster, msg.Id);
		Assert.Equal("android", PurchaseGetVLPointProductMaster.Unpack(msg.Body).deviceType.Value);

		PurchaseChargeVLPointResponseFailure got = null;
		cli.OnRecvPurchaseChargeVLPointResponseFailure += p => got = p;
		cli.OnRecvPacket += cli.Dispatch;
		srv.Write(0, (int)CPuClCliBase.e_Protocol.E_PROTOCOL_PurchaseChargeVLPointResponseFailure, new PurchaseChargeVLPointResponseFailure { result = e_PurchaseCodeChargeResult.InvalidReceipt }.Pack());
		Pump(cli, () => got != null);
		Assert.Equal(e_PurchaseCodeChargeResult.InvalidReceipt, got.result);
	}

	static void Pump(CTcpClientMgr cli, Func<bool> done)
	{
		var sw = Stopwatch.StartNew();
		while (!done())
		{
			Assert.True(sw.ElapsedMilliseconds < 5000, "timed out");
			cli.Update();
			Thread.Sleep(5);
		}
	}

	// The server end: accepts the client, reads and writes packets of PacketHeader.cs.
	sealed class Loop : IDisposable
	{
		readonly TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
		readonly TcpClient peer;
		readonly BinaryReader r;
		readonly NetworkStream s;

		public Loop(CTcpClientMgr cli)
		{
			listener.Start();
			var connected = new ManualResetEventSlim();
			Exception error = null;
			cli.BeginConnect("127.0.0.1", ((IPEndPoint)listener.LocalEndpoint).Port, (c, e) => { error = e; connected.Set(); });
			var accept = listener.AcceptTcpClientAsync();
			Assert.True(accept.Wait(5000));
			peer = accept.Result;
			s = peer.GetStream();
			s.ReadTimeout = 5000;
			r = new BinaryReader(s);
			Assert.True(connected.Wait(5000));
			Assert.Null(error);
		}

		public (int Crypt, uint Code, int Count, int Payload) ReadHeader()
		{
			var crypt = r.ReadByte();
			r.ReadBytes(3);
			return (crypt, r.ReadUInt32(), r.ReadInt32(), r.ReadInt32());
		}

		public (int Id, int Seq, byte[] Body) ReadMessage()
		{
			int id = r.ReadInt32(), len = r.ReadInt32(), seq = r.ReadInt32();
			r.ReadInt32();
			return (id, seq, r.ReadBytes(len));
		}

		public (int Id, int Seq, byte[] Body) ReadPacket()
		{
			Assert.Equal(1, ReadHeader().Count);
			return ReadMessage();
		}

		public void Write(int seq, int id, byte[] body)
		{
			var w = new BinaryWriter(s);
			w.Write(0); w.Write(0u); w.Write(1); w.Write(16 + body.Length);
			w.Write(id); w.Write(body.Length); w.Write(seq); w.Write(0); w.Write(body);
			w.Flush();
		}

		public void Dispose() { peer.Dispose(); listener.Stop(); }
	}
}
