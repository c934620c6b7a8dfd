// Stands in for the servers' network side: a listener on 127.0.0.1 and the packet framing of CTcpClientMgr.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Security;
using System.Net.Sockets;
using System.Security.Cryptography.X509Certificates;
using System.Threading;
using SolteRex;

namespace Servers
{
	/// <summary>One client connection: packets of PacketHeader.cs, each reply numbered from 0 as the client checks.</summary>
	public sealed class Link
	{
		readonly Stream s;
		int seq;
		internal Link(Stream s) { this.s = s; }

		public void Send(int id, byte[] body)
		{
			var ms = new MemoryStream();
			var w = new BinaryWriter(ms);
			lock (this)
			{
				new PacketHeader { Code = PacketCode.NormalPacket, MessageCount = 1, PayloadSize = MessageBody.HeaderLength + body.Length }.WriteTo(w);
				new MessageBody { MessageId = id, SequenceNo = seq++, Body = body }.WriteTo(w);
				s.Write(ms.ToArray());
			}
		}

		/// <summary>Reads one packet and hands each message on; throws at the end of the stream.</summary>
		internal void Receive(Action<int, byte[]> handle)
		{
			var h = new PacketHeader();
			h.Assign(ReadExact(PacketHeader.Length));
			var buf = ReadExact(h.PayloadSize);
			for (int i = 0, pos = 0; i < h.MessageCount; i++)
			{
				var m = new MessageBody();
				m.Assign(buf, pos);
				pos += MessageBody.HeaderLength + m.Body.Length;
				handle(m.MessageId, m.Body);
			}
		}

		byte[] ReadExact(int n) { var b = new byte[n]; s.ReadExactly(b); return b; }

		public void Close() { s.Dispose(); }
	}

	/// <summary>Accepts connections, greets each with Accept and passes its messages to Handle.</summary>
	public abstract class StubServer
	{
		readonly TcpListener listener;
		readonly bool tls;
		protected readonly List<Link> Links = new List<Link>();
		/// <summary>Where the stand-in reports what it receives and sends; null prints nothing.</summary>
		public Action<string> Log;

		protected StubServer(int port, bool tls) { listener = new TcpListener(IPAddress.Loopback, port); this.tls = tls; }

		public int Port { get { return ((IPEndPoint)listener.LocalEndpoint).Port; } }

		public void Start()
		{
			listener.Start();
			new Thread(() => { try { while (true) { var c = listener.AcceptTcpClient(); new Thread(() => Serve(c)) { IsBackground = true }.Start(); } } catch (Exception) { } }) { IsBackground = true }.Start();
		}

		public virtual void Stop()
		{
			listener.Stop();
			lock (Links) foreach (var l in Links.ToArray()) l.Close();
		}

		void Serve(TcpClient c)
		{
			Link l = null;
			try
			{
				Stream s = c.GetStream();
				if (tls) { var ssl = new SslStream(s); ssl.AuthenticateAsServer(Cert); s = ssl; }
				l = new Link(s);
				lock (Links) Links.Add(l);
				l.Send((int)ProtocolId.Accept, new byte[0]);
				while (true) l.Receive((id, body) => { if (id != (int)ProtocolId.HeartBeat) Handle(l, id, body); });
			}
			catch (Exception e) { Log?.Invoke(GetType().Name + (e is EndOfStreamException ? " - client left" : " - closed: " + e.Message)); }
			finally
			{
				if (l != null) { lock (Links) Links.Remove(l); Closed(l); }
				c.Close();
			}
		}

		protected abstract void Handle(Link l, int id, byte[] body);
		protected virtual void Closed(Link l) { }

		/// <summary>Sends a reply under its protocol id and logs it by name.</summary>
		protected void Reply<E>(Link l, E id, byte[] body) where E : Enum
		{
			Log?.Invoke(GetType().Name + " > " + id);
			l.Send(Convert.ToInt32(id), body);
		}

		static X509Certificate2 cert;
		static X509Certificate2 Cert
		{
			get
			{
				if (cert == null)
				{
					var pem = new StreamReader(typeof(StubServer).Assembly.GetManifestResourceStream("standin.pem")).ReadToEnd();
					cert = X509CertificateLoader.LoadPkcs12(X509Certificate2.CreateFromPem(pem, pem).Export(X509ContentType.Pkcs12), null);
				}
				return cert;
			}
		}
	}

	/// <summary>The three stand-ins, auth and purchase at the ports of the first line of Resources/Addresses
	/// (name, auth host, auth port, world, asset path, purchase host, purchase port), the game server at gamePort.</summary>
	public sealed class StandIns
	{
		public GameServer Game;
		public AuthServer Auth;
		public PurchaseServer Purchase;
		public WebServer Web;

		public static StandIns Start(string addressesFile, int gamePort, Action<string> log)
		{
			var f = File.ReadAllLines(addressesFile)[0].Split('\t');
			var s = new StandIns { Game = new GameServer(gamePort) };
			s.Auth = new AuthServer(int.Parse(f[2]), s.Game);
			s.Purchase = new PurchaseServer(int.Parse(f[6]), s.Game);
			// The fixed ports first: the game server's free port is then none of them. A port taken elsewhere stops
			// those already started, so the next start finds them free.
			try
			{
				foreach (var x in new StubServer[] { s.Auth, s.Purchase, s.Game }) { x.Log = log; x.Start(); }
				s.Web = WebServer.StartAt(Path.Combine(Path.GetDirectoryName(addressesFile), "URI.txt"));
			}
			catch (Exception) { s.Stop(); throw; }
			return s;
		}

		public void Stop() { Game.Stop(); Auth.Stop(); Purchase.Stop(); Web?.Stop(); }
	}
}
