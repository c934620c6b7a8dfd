/*
 * Runs the client side of an authentication handshake and then hands off to a game server
 * connection. The constructor stores the credentials, registers a handler for when the server
 * accepts, and starts a secure connect. On accept, a client without a persistent token asks for an
 * account to be created, and a client with one requests a volatile token. When a new persistent
 * token arrives, it is stored and a volatile token is requested. The volatile token response
 * builds the game connection with a token signed against the nonce, then schedules this connection
 * to close.
 */
using System;
using System.Security.Cryptography;
using System.Text;
using SolteRex;
using UnityEngine;

public sealed class AuthCli : AuthCliBase
{
	public string PersistentToken { get; private set; }

	public string DeviceType { get; private set; }

	public string DeviceToken { get; private set; }

	public int TargetWorld { get; private set; }

	public bool HasConnected { get; private set; }

	public bool TryReconnect { get; private set; }

	public CGmClCli GameConnection { get; private set; }

	public AuthCli(string hostname, int port, int world, string persistentToken, string deviceType, string deviceToken, bool reconnect, bool isUpdateAgreeTocTime)
	{
		// Null inputs become empty strings, so the accept handler's empty check treats a missing
		// token as having no account yet.
		PersistentToken = (persistentToken ?? string.Empty);
		DeviceType = (deviceType ?? string.Empty);
		DeviceToken = (deviceToken ?? string.Empty);
		TargetWorld = world;
		TryReconnect = reconnect;
		OnAccepted += delegate
		{
			Debug.Log("connected auth");
			if (PersistentToken == string.Empty)
			{
				AuthCreateAccount authCreateAccount = new AuthCreateAccount();
				authCreateAccount.clientVersion = CMgClCliBase.clientVersion;
				authCreateAccount.deviceKind = MainSystem.Instance.AuthDeviceKind;
				authCreateAccount.deviceInformation = Platform.DeviceInformation.Get();
				sendAuthCreateAccount(authCreateAccount);
			}
			else
			{
				sendAuthRequestVolatileToken(isUpdateAgreeTocTime);
			}
		};
		// HasConnected is set even when an exception occurred, so it marks that the attempt
		// finished, not that it succeeded.
		BeginSecureConnect(hostname, port, AuthCliBase.CertificationFingerPrints, delegate(CTcpClientMgr _, Exception _exception)
		{
			if (_exception != null)
			{
				Debug.LogError(_exception);
			}
			HasConnected = true;
		});
	}

	private string SignToken(string token)
	{
		// Base64 of the SHA-1 digest of the UTF-8 token with the nonce appended, so the result
		// depends on the base connection's nonce.
		return Convert.ToBase64String(new SHA1CryptoServiceProvider().ComputeHash(Encoding.UTF8.GetBytes(token + base.Nonce)));
	}

	private void sendAuthRequestVolatileToken(bool isUpdateAgreeTocTime)
	{
		AuthRequestVolatileToken authRequestVolatileToken = new AuthRequestVolatileToken();
		authRequestVolatileToken.persistentToken = PersistentToken;
		authRequestVolatileToken.deviceType = DeviceType;
		authRequestVolatileToken.deviceKind = MainSystem.Instance.AuthDeviceKind;
		authRequestVolatileToken.worldHint = (uint)TargetWorld;
		authRequestVolatileToken.clientVersion = CMgClCliBase.clientVersion;
		authRequestVolatileToken.nonce = base.Nonce;
		authRequestVolatileToken.isUpdateToc = isUpdateAgreeTocTime;
		authRequestVolatileToken.deviceInformation = Platform.DeviceInformation.Get();
		base.sendAuthRequestVolatileToken(authRequestVolatileToken);
	}

	protected override int recvAuthNewToken(AuthNewToken param)
	{
		PersistentToken = param.persistentToken;
		// Passes false here, so the constructor's terms-update flag is not sent after a new token
		// arrives.
		sendAuthRequestVolatileToken(isUpdateAgreeTocTime: false);
		return 0;
	}

	protected override int recvAuthResponseVolatileToken(AuthResponseVolatileToken param)
	{
		GameConnection = new CGmClCli(param.gameHost, (int)param.gamePort, SignToken(param.volatileToken), TryReconnect, param.accountUID);
		Debug.Log($"Auth success [{param.gameHost}:{param.gamePort}]");
		// The game connection is already created at this point, so this auth connection is closed
		// at the next update rather than immediately.
		CloseAtNextUpdate(null);
		return 0;
	}
}
