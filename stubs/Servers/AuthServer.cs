// Stands in for the auth server (TLS): creates accounts, issues volatile tokens for the game-server stand-in; binds an account
// to a user of the sign-in portal and gives a device the token of the account bound to its portal user.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Security.Cryptography;
using SolteRex;
using P = SolteRex.CMgClCliBase.e_Protocol;

namespace Servers
{
	public sealed partial class Account
	{
		/// <summary>When the account's user last agreed to the terms of service (a login that asks to update it, or the account's making).</summary>
		public DateTime? AgreedToc;
		/// <summary>The portal user the account is bound to (account transfer).</summary>
		public string PortalUser;
	}

	public sealed class AuthServer : StubServer
	{
		readonly GameServer game;
		/// <summary>The sign-in portal the account transfer sends the device to.</summary>
		public readonly Portal Portal = new Portal();
		/// <summary>The transfers waiting on the portal, by session key: the token of the account to bind, or null to salvage one.</summary>
		readonly Dictionary<string, string> transfers = new Dictionary<string, string>();

		/// <summary>Port 0 takes a free one. Accounts live in the game stand-in, whose address the tokens point to.</summary>
		public AuthServer(int port, GameServer game) : base(port, true) { this.game = game; }

		protected override void Handle(Link l, int id, byte[] b)
		{
			Log?.Invoke("AuthServer < " + (P)id);
			switch ((P)id)
			{
			case P.E_PROTOCOL_AuthCreateAccount:
				// The client asks no update of the agreement for the account it makes (AuthCli.recvAuthNewToken): the making counts as it.
				var made = game.NewAccount();
				lock (game.Accounts) made.AgreedToc = DateTime.UtcNow;
				Reply(l, P.E_PROTOCOL_AuthNewToken, new AuthNewToken { type = NewTokenRequestTypeKind.Create, persistentToken = made.Token }.Pack());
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
			case P.E_PROTOCOL_AuthRebindAccount:
				var rebind = AuthRebindAccount.Unpack(b);
				Redirect(l, rebind.redirectScheme, rebind.persistentToken);
				break;
			case P.E_PROTOCOL_AuthSalvageAccount:
				Redirect(l, AuthSalvageAccount.Unpack(b).redirectScheme, null);
				break;
			case P.E_PROTOCOL_AuthExternalAuthorityResponse:
				var x = AuthExternalAuthorityResponse.Unpack(b);
				string token, user;
				lock (transfers) if (!transfers.Remove(x.sessionKey, out token)) { Fail(l, ExternalAuthenticationErrorCode.SessionTimedout); break; }
				if ((user = Portal.Redeem(x.result, x.sessionKey)) == null) { Fail(l, ExternalAuthenticationErrorCode.PortalLoginFailed); break; }
				lock (game.Accounts)
				{
					var bound = game.Accounts.Values.FirstOrDefault(a => a.PortalUser == user);
					if (token == null && bound == null) Fail(l, ExternalAuthenticationErrorCode.AccountNotBound);
					else if (token == null) Reply(l, P.E_PROTOCOL_AuthNewToken, new AuthNewToken { type = NewTokenRequestTypeKind.Salvage, persistentToken = bound.Token }.Pack());
					else if (!game.Accounts.TryGetValue(token, out var a)) Fail(l, ExternalAuthenticationErrorCode.LogicError);
					else if (bound != null && bound != a) Fail(l, ExternalAuthenticationErrorCode.AccountAlreadyBound);
					else
					{
						a.PortalUser = user;
						Reply(l, P.E_PROTOCOL_AuthNewToken, new AuthNewToken { type = NewTokenRequestTypeKind.Rebind, persistentToken = a.Token }.Pack());
					}
				}
				break;
			}
		}

		/// <summary>Sends the device to the portal's sign-in page under a new session; the portal sends it back by redirect.</summary>
		void Redirect(Link l, string redirect, string token)
		{
			var key = Convert.ToBase64String(RandomNumberGenerator.GetBytes(18));
			lock (transfers) transfers[key] = token;
			Reply(l, P.E_PROTOCOL_AuthRedirectExternalAuthority, new AuthRedirectExternalAuthority { uri = Portal.Page(key, redirect), sessionKey = key }.Pack());
		}

		void Fail(Link l, ExternalAuthenticationErrorCode why)
		{
			Reply(l, P.E_PROTOCOL_AuthExternalAuthenticationFailed, new AuthExternalAuthenticationFailed { why = why }.Pack());
		}
	}
}
