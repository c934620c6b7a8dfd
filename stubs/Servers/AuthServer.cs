// Stands in for the auth server (TLS): creates accounts, issues volatile tokens for the game-server stand-in.
using System;
using System.Security.Cryptography;
using SolteRex;
using P = SolteRex.CMgClCliBase.e_Protocol;

namespace Servers
{
	public sealed partial class Account
	{
		/// <summary>When the account's user last agreed to the terms of service (a login that asks to update it).</summary>
		public DateTime? AgreedToc;
	}

	public sealed class AuthServer : StubServer
	{
		readonly GameServer game;

		/// <summary>Port 0 takes a free one. Accounts live in the game stand-in, whose address the tokens point to.</summary>
		public AuthServer(int port, GameServer game) : base(port, true) { this.game = game; }

		protected override void Handle(Link l, int id, byte[] b)
		{
			Log?.Invoke("AuthServer < " + (P)id);
			switch ((P)id)
			{
			case P.E_PROTOCOL_AuthCreateAccount:
				Reply(l, P.E_PROTOCOL_AuthNewToken, new AuthNewToken { type = NewTokenRequestTypeKind.Create, persistentToken = game.NewAccount().Token }.Pack());
				break;
			case P.E_PROTOCOL_AuthRequestVolatileToken:
				var r = AuthRequestVolatileToken.Unpack(b);
				lock (game.Accounts)
				{
					if (!game.Accounts.TryGetValue(r.persistentToken, out var a))
					{
						Reply(l, P.E_PROTOCOL_AuthIssueVolatileTokenFailed, new AuthIssueVolatileTokenFailed { why = SelectAccountErrorCode.NoSuchToken }.Pack());
						break;
					}
					if (r.isUpdateToc) a.AgreedToc = DateTime.UtcNow;
					a.Volatile = Convert.ToBase64String(RandomNumberGenerator.GetBytes(24));
					a.Nonce = r.nonce;
					Reply(l, P.E_PROTOCOL_AuthResponseVolatileToken, new AuthResponseVolatileToken { volatileToken = a.Volatile, gameHost = "127.0.0.1", gamePort = (uint)game.Port, accountUID = a.Uid }.Pack());
				}
				break;
			}
		}
	}
}
