/*
 * Builds the purchase-server and auth-server clients, each of which opens its own TLS connection
 * and sends one request. The connection is opened with BeginSecureConnect in the constructor,
 * using certificate fingerprints read from a Resources text asset. When the server sends the
 * accept message, DoDispatch raises OnAccepted, and the handler a subclass added there sends that
 * client's request. A heartbeat is answered with an empty packet, and any other message id is
 * passed to the base Dispatch. The base constructors hook the client's Update into MainSystem's
 * per-frame update and close the client when MainSystem is destroyed; Cleanup removes both hooks
 * on disconnect. The external-auth clients open the URI the server sends and poll each frame for
 * the app's launch parameter, send back its "result", and store the token they receive.
 */
using System;
using System.Collections.Generic;
using System.Security.Cryptography;
using System.Linq;

using UnityEngine;

using SolteRex;

using ErrorHandler = RpcoderErrorHandler;

/// <summary>
/// 課金サーバクライアント
/// </summary>
public class PurchaseCliBase : CPuClCliBase
{
	#region vars

	/// <summary>
	/// Cached nonce; null until Nonce is first read, then kept for the life of this client.
	/// </summary>
	private string _nonce;
	
	/// <summary>
	/// Raised by DoDispatch on message 0; each sealed subclass adds its own send method here in its
	/// constructor.
	/// </summary>
	protected event Action OnAccepted;
	
	#endregion
	
	#region properties

	public ExternalAuthenticationErrorCode? ExternalAuthError { get; protected set; }
	public SelectAccountErrorCode? GameAuthError { get; protected set; }

	protected string Nonce
	{
		get
		{
			// Generated once: 24 random bytes become a 32-character Base64 string with no padding,
			// because 24 divides by 3. Later reads return the same value.
			if (_nonce == null) {
				var buf = new byte[24];
				var rng = new RNGCryptoServiceProvider();
				rng.GetBytes(buf);
				_nonce = Convert.ToBase64String(buf);
			}
			return _nonce;
		} 
	}
	
	protected internal static string[] CertificationFingerPrints
	{
		get
		{
			// The asset is loaded again on every read of this property; nothing is cached.
			TextAsset asset = Resources.Load("AuthCertFingerPrints") as TextAsset;
			if (asset == null)
            {
				return new string[] { "72A31FA866265FE2B1C392BD93CB24E32FF8643B" };
			}
			// "\r\n".ToArray() gives the separator chars '\r' and '\n', and RemoveEmptyEntries
			// drops the empty piece between them. So CRLF, LF or CR files all split into one
			// fingerprint per line, for example "A\r\nB\r\n" gives ["A", "B"].
			return asset.text.Split("\r\n".ToArray(), StringSplitOptions.RemoveEmptyEntries);
		}
	}

    protected internal static string RedirectScheme
    {
        get
        {
			TextAsset asset = Resources.Load("LaunchScheme") as TextAsset;
			if (asset == null)
            {
				return string.Empty;
			}
			var schemeData = asset.text.Split("\r\n".ToArray(), StringSplitOptions.RemoveEmptyEntries);
			// Only the first non-empty line is used. FirstOrDefault yields null when the asset
			// holds only line breaks, and the next line turns that into an empty string.
			var scheme = schemeData.FirstOrDefault();
            return scheme ?? string.Empty;
        }
    }
    #endregion
	
	#region constructors
	/// <summary>
	/// Protected, so it runs only as the first step of a subclass constructor. The event hooks are
	/// therefore in place before the subclass calls BeginSecureConnect.
	/// </summary>
	protected PurchaseCliBase()
	{
		OnError += DumpError;
		OnDisconnected += Cleanup;
		OnRecvPacket += DoDispatch;		
		// MainSystem.Instance is dereferenced without a check here, so a MainSystem must exist
		// when any client is created. Its per-frame event then drives base.Update.
		MainSystem.Instance.OnUpdate += base.Update;
		MainSystem.Instance.OnDestroyed += OnClose;
	}

	#endregion

	#region methods

	private void OnClose()
	{
		// Runs when MainSystem is destroyed, so the connection does not outlive the object that
		// pumps its Update.
		CloseImmediate(null);
	}

	private void Cleanup()
	{
		var p = MainSystem.Instance;
		// Instance can be null by the time the disconnect arrives, for example during teardown. In
		// that case only the log line runs.
		if (p != null) {
			p.OnUpdate -= base.Update;
			p.OnDestroyed -= OnClose;
		}
		Debug.Log("purchase connection closed");
	}
	
	private void DumpError(Exception e)
	{
		Debug.LogError(e);
	}

	private void DoDispatch(int messageId, byte[] buf)
	{
		switch (messageId)
		{
		case 0:
			OnAccepted();
			break;
			
		case 1:
			// Heartbeat
			Debug.Log("purchase hb");
			// The heartbeat is answered with the same id and an empty payload.
			SendRaw(1, new byte[]{});
			break;
			
		default:
			// All ids other than 0 and 1 go to the base class Dispatch.
			base.Dispatch(messageId, buf);
			break;
		}
	}

	#endregion
}

/// <summary>
/// Requests the point product master for one device type as soon as the server accepts the
/// connection.
/// </summary>
public sealed class PurchaseGetProductCli : PurchaseCliBase
{
	#region properties
	public PuClDeviceType DeviceType { get; private set; }
	public bool HasConnected { get; private set; }
	#endregion

	#region Constructor
	public PurchaseGetProductCli(string hostname, int port, string deviceType)
	{
		DeviceType = new PuClDeviceType(deviceType);
		OnAccepted += sendPurchaseGetVLPointProductMaster;
		Debug.Log ("begin connect<host:" + hostname + ":" + port + ">");
		// HasConnected is set whether or not e is null, so it means the connect attempt has
		// finished, not that it succeeded. The waiting loops in PurchaseMediator rely only on
		// that.
		BeginSecureConnect(hostname, port, CertificationFingerPrints, (c, e) => {
			if(e != null) {
				Debug.LogError(e);
			}
			HasConnected = true;
		});
	}
	#endregion

	#region methods
	/// <summary>
	/// Runs from OnAccepted. It fills the request with the device type given to the constructor.
	/// </summary>
	private void sendPurchaseGetVLPointProductMaster()
	{
		Debug.Log("connected purchase");
        var seeding = new PurchaseGetVLPointProductMaster();
        seeding.deviceType = DeviceType;
        sendPurchaseGetVLPointProductMaster(seeding);
	}
	#endregion
}

/// <summary>
/// Sends one receipt for an account and device kind to be saved once the connection is accepted.
/// </summary>
public sealed class PurchaseSaveReceiptCli : PurchaseCliBase
{
	#region properties
	public AccountUID Account { get; private set; }
	public e_PurchaseDeviceKind Device { get; private set; }
	public string Receipt { get; private set; }
	public bool HasConnected { get; private set; }
	#endregion

	#region Constructor
	public PurchaseSaveReceiptCli(string hostname, int port, AccountUID accountUID, e_PurchaseDeviceKind device, string receipt)
	{
		Account = accountUID;
		Device = device;
		// A null receipt is sent as an empty string.
		Receipt = receipt ?? string.Empty;
		OnAccepted += sendPurchaseSaveReceipt;
		Debug.Log ("begin connect<host:" + hostname + ":" + port + ">");
		BeginSecureConnect(hostname, port, CertificationFingerPrints, (c, e) => {
			if(e != null) {
				Debug.LogError(e);
			}
			HasConnected = true;
		});
	}
	#endregion

	#region methods
	private void sendPurchaseSaveReceipt()
	{
		Debug.Log("connected purchase");
        var purchase = new PurchaseSaveReceipt();
        // AccountUID is converted to ulong for the request field.
        purchase.accountUID = (ulong)Account;
        purchase.device = Device;
        purchase.receipt = Receipt;
        sendPurchaseSaveReceipt(purchase);
	}
	#endregion
}

/// <summary>
/// Same flow as PurchaseSaveReceiptCli, but it sends a charge request for the receipt.
/// </summary>
public sealed class PurchaseChargeVLPointCli : PurchaseCliBase
{
	#region properties
	public AccountUID Account { get; private set; }
	public e_PurchaseDeviceKind Device { get; private set; }
	public string Receipt { get; private set; }
	public bool HasConnected { get; private set; }
	#endregion

	#region Constructor
	public PurchaseChargeVLPointCli(string hostname, int port, AccountUID accountUID, e_PurchaseDeviceKind device, string receipt)
	{
		Account = accountUID;
		Device = device;
		Receipt = receipt ?? string.Empty;
		OnAccepted += sendPurchaseChargeVLPoint;
		BeginSecureConnect(hostname, port, CertificationFingerPrints, (c, e) => {
			if(e != null) {
				Debug.LogError(e);
			}
			HasConnected = true;
		});
	}
	#endregion

	#region methods
	private void sendPurchaseChargeVLPoint()
	{
		Debug.Log("connected purchase");
        var purchase = new PurchaseChargeVLPoint();
        purchase.accountUID = (ulong)Account;
        purchase.device = Device;
        purchase.receipt = Receipt;
        sendPurchaseChargeVLPoint(purchase);
	}
	#endregion
}

/// <summary>
/// Charge request carrying a list of Google Play receipts instead of a single string.
/// </summary>
public sealed class PurchaseChargeVLPointForGooglePlayCli : PurchaseCliBase
{
	#region properties
	public AccountUID Account { get; private set; }
	public e_PurchaseDeviceKind Device { get; private set; }
	public List<ReceiptForGooglePlay> Receipts { get; private set; }
	public bool HasConnected { get; private set; }
	#endregion

	#region Constructor
	public PurchaseChargeVLPointForGooglePlayCli(string hostname, int port, AccountUID accountUID, e_PurchaseDeviceKind device, List<ReceiptForGooglePlay> receipts)
	{
		Account = accountUID;
		Device = device;
		// The list is stored by reference. Its contents are copied only when the accept arrives
		// (ToArray below), so changes made to it before then are sent.
		Receipts = receipts;
		OnAccepted += sendPurchaseChargeVLPointForGooglePlay;
		BeginSecureConnect(hostname, port, CertificationFingerPrints, (c, e) => {
			if(e != null) {
				Debug.LogError(e);
			}
			HasConnected = true;
		});
	}
	#endregion

	#region methods
	private void sendPurchaseChargeVLPointForGooglePlay()
	{
		Debug.Log("connected purchase");
        var purchase = new PurchaseChargeVLPointForGooglePlay();
        purchase.accountUID = (ulong)Account;
        purchase.device = Device;
        purchase.receipts = Receipts.ToArray();
        sendPurchaseChargeVLPointForGooglePlay(purchase);
	}
	#endregion
}

/// <summary>
/// 認証サーバクライアント
/// 接続が受理されたら OnAccepted が呼ばれ、各クライアントが要求を送る
/// </summary>
public class AuthCliBase : CMgClCliBase
{
	#region vars

	private string _nonce;

	/// <summary>
	/// Starts with an empty handler, so the invocation in DoDispatch always has a delegate to call
	/// even before a subclass adds one.
	/// </summary>
	protected event Action OnAccepted = () => { };

	#endregion

	#region properties

	public ExternalAuthenticationErrorCode? ExternalAuthError { get; protected set; }
	public SelectAccountErrorCode? GameAuthError { get; protected set; }

	/// <summary>
	/// この接続で使う乱数(一度作ったら変わらない)
	/// </summary>
	protected string Nonce
	{
		get
		{
			if (_nonce == null) {
				var buf = new byte[24];
				// Same scheme as the purchase client: 24 random bytes, Base64-encoded to 32
				// characters, made once per instance.
				RandomNumberGenerator.Fill(buf);
				_nonce = Convert.ToBase64String(buf);
			}
			return _nonce;
		}
	}

	/// <summary>
	/// 認証サーバの証明書の指紋(課金サーバと同じもの)
	/// </summary>
	protected internal static string[] CertificationFingerPrints
	{
		get { return PurchaseCliBase.CertificationFingerPrints; }
	}

	/// <summary>
	/// 外部認証の後でアプリに戻るためのスキーム
	/// </summary>
	protected static string RedirectScheme
	{
		get { return PurchaseCliBase.RedirectScheme; }
	}

	#endregion

	#region constructors

	/// <summary>
	/// Same wiring as PurchaseCliBase. Subclass constructors add their own handlers and then
	/// connect.
	/// </summary>
	protected AuthCliBase()
	{
		OnError += DumpError;
		OnDisconnected += Cleanup;
		OnRecvPacket += DoDispatch;
		MainSystem.Instance.OnUpdate += base.Update;
		MainSystem.Instance.OnDestroyed += OnClose;
	}

	#endregion

	#region methods

	private void OnClose()
	{
		CloseImmediate(null);
	}

	private void Cleanup()
	{
		var p = MainSystem.Instance;
		if (p != null) {
			p.OnUpdate -= base.Update;
			p.OnDestroyed -= OnClose;
		}
		Debug.Log("auth connection closed");
	}

	private void DumpError(Exception e)
	{
		Debug.LogError(e);
	}

	/// <summary>
	/// 0 は接続受理、1 はハートビート、それ以外は生成された基底の振り分けへ
	/// </summary>
	private void DoDispatch(int messageId, byte[] buf)
	{
		switch (messageId)
		{
		case (int)ProtocolId.Accept:
			OnAccepted();
			break;

		case (int)ProtocolId.HeartBeat:
			SendRaw((int)ProtocolId.HeartBeat, new byte[]{});
			break;

		default:
			base.Dispatch(messageId, buf);
			break;
		}
	}

	/// <summary>
	/// Records the reason in GameAuthError for callers to read and closes on the next Update
	/// instead of inside this receive call.
	/// </summary>
	protected override int recvAuthIssueVolatileTokenFailed(AuthIssueVolatileTokenFailed param)
	{
		Debug.LogError("issue volatile token failed: " + param.why);
		GameAuthError = param.why;
		CloseAtNextUpdate(null);
		return 0;
	}

	/// <summary>
	/// Same as above, but the reason goes to ExternalAuthError. AuthExternalCliBase overrides this
	/// to also fade the screen in.
	/// </summary>
	protected override int recvAuthExternalAuthenticationFailed(AuthExternalAuthenticationFailed param)
	{
		Debug.LogError("external authentication failed: " + param.why);
		ExternalAuthError = param.why;
		CloseAtNextUpdate(null);
		return 0;
	}

	#endregion
}

/// <summary>
/// 外部(ポータル)認証を使うクライアントの共通部分
/// サーバが示した URI をブラウザで開き、アプリに戻ってきたときの結果(起動パラメータ "result")を返す。
/// 新しいトークンを受け取ったら保存してタイトルへ戻る。
/// </summary>
public abstract class AuthExternalCliBase : AuthCliBase
{
	#region properties
	public e_PortalCode Portal { get; private set; }
	/// <summary>
	/// Set when the server sends the redirect and cleared once the result has been sent back. While
	/// it is non-null, WatchLaunchParameter is waiting for the app to be reopened.
	/// </summary>
	public string SessionKey { get; private set; }
	/// <summary>
	/// True once the connect attempt has finished, including when it failed.
	/// </summary>
	public bool HasConnected { get; private set; }
	/// <summary>新しいトークンを受け取ったか</summary>
	public bool Completed { get; private set; }
	#endregion

	/// <summary>
	/// The base constructor has already hooked dispatch and Update. This one adds SendRequest and
	/// the launch-parameter poll, removes the poll on disconnect, and then starts connecting.
	/// </summary>
	protected AuthExternalCliBase(string hostname, int port, e_PortalCode portal)
	{
		Portal = portal;
		OnAccepted += SendRequest;
		MainSystem.Instance.OnUpdate += WatchLaunchParameter;
		OnDisconnected += () => {
			// MainSystem may already be gone when the disconnect arrives, so the unhook is
			// guarded.
			if (MainSystem.Instance != null) {
				MainSystem.Instance.OnUpdate -= WatchLaunchParameter;
			}
		};
		BeginSecureConnect(hostname, port, CertificationFingerPrints, (c, e) => {
			if (e != null) {
				Debug.LogError(e);
			}
			HasConnected = true;
		});
	}

	/// <summary>
	/// Called on accept. Implementations send the portal-specific request with Nonce and
	/// RedirectScheme.
	/// </summary>
	protected abstract void SendRequest();

	/// <summary>
	/// Keeps the session key for the reply and opens the server-given URI with Application.OpenURL,
	/// which leaves the app.
	/// </summary>
	protected override int recvAuthRedirectExternalAuthority(AuthRedirectExternalAuthority param)
	{
		SessionKey = param.sessionKey;
		Application.OpenURL(param.uri);
		return 0;
	}

	/// <summary>
	/// 外部認証からアプリに戻ったとき(起動パラメータが届いたとき)、その結果を認証サーバに返す
	/// </summary>
	private void WatchLaunchParameter()
	{
		// Polled every frame. It does nothing until a redirect has been received and PlayerPrefs
		// holds a non-empty "ExecParameter".
		if (SessionKey == null || string.IsNullOrEmpty(PlayerPrefs.GetString("ExecParameter"))) {
			return;
		}
		string result;
		// A missing "result" parameter is sent as an empty string rather than skipped.
		if (!new IntentReader().Parameters.TryGetValue("result", out result)) {
			result = string.Empty;
		}
		sendAuthExternalAuthorityResponse(new AuthExternalAuthorityResponse { sessionKey = SessionKey, result = result });
		// Clearing the key makes the result go out only once per redirect, even though the poll
		// keeps running.
		SessionKey = null;
	}

	protected override int recvAuthNewToken(AuthNewToken param)
	{
		// The persistent token is saved before the scene change. The close is deferred to the next
		// Update, and then the Title scene loads with the last used address.
		LoginToken.Write(param.persistentToken);
		Completed = true;
		CloseAtNextUpdate(null);
		MainSystem.Instance.LoadLevel("Title", TitleScene.LastUsedAddress);
		return 0;
	}

	protected override int recvAuthExternalAuthenticationFailed(AuthExternalAuthenticationFailed param)
	{
		// The base version records the error and schedules the close; this override then starts a
		// fade-in.
		base.recvAuthExternalAuthenticationFailed(param);
		MainSystem.Instance.Fader.StartFadeIn();
		return 0;
	}
}

/// <summary>
/// 今のアカウントを外部(ポータル)アカウントに登録する
/// </summary>
public sealed class AuthRebindCli : AuthExternalCliBase
{
	public string PersistentToken { get; private set; }

	public AuthRebindCli(string hostname, int port, e_PortalCode portal, string persistentToken)
		: base(hostname, port, portal)
	{
		// A null token is sent as an empty string.
		PersistentToken = persistentToken ?? string.Empty;
	}

	protected override void SendRequest()
	{
		// The rebind request carries the current account's persistent token, so the server can
		// link that account to the portal.
		sendAuthRebindAccount(new AuthRebindAccount {
			portal = Portal,
			persistentToken = PersistentToken,
			nonce = Nonce,
			redirectScheme = RedirectScheme,
		});
	}
}

/// <summary>
/// 外部(ポータル)アカウントに登録したアカウントを引き継ぐ
/// </summary>
public sealed class AuthSalvageCli : AuthExternalCliBase
{
	public AuthSalvageCli(string hostname, int port, e_PortalCode portal)
		: base(hostname, port, portal)
	{
	}

	protected override void SendRequest()
	{
		// The salvage request sends no token; it has only the portal, the nonce and the redirect
		// scheme.
		sendAuthSalvageAccount(new AuthSalvageAccount {
			portal = Portal,
			nonce = Nonce,
			redirectScheme = RedirectScheme,
		});
	}
}
