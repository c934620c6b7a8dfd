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
	/// Generated lazily by Nonce and then kept for the lifetime of this client, so every read
	/// returns the same value.
	/// </summary>
	private string _nonce;
	
	protected event Action OnAccepted;
	
	#endregion
	
	#region properties

	public ExternalAuthenticationErrorCode? ExternalAuthError { get; protected set; }
	public SelectAccountErrorCode? GameAuthError { get; protected set; }

	protected string Nonce
	{
		get
		{
			// 24 random bytes encode to a 32-character Base64 string with no padding, because 24
			// is a multiple of 3.
			if (_nonce == null) {
				var buf = new byte[24];
				var rng = new RNGCryptoServiceProvider();
				rng.GetBytes(buf);
				_nonce = Convert.ToBase64String(buf);
			}
			return _nonce;
		} 
	}
	
	protected static string[] CertificationFingerPrints
	{
		get
		{
			// One fingerprint per line; blank lines, including those left by CRLF endings, are
			// dropped by RemoveEmptyEntries.
			TextAsset asset = Resources.Load("AuthCertFingerPrints") as TextAsset;
			if (asset == null)
            {
				// Used only when the resource is missing, so the pinned connection always has at
				// least one fingerprint to check.
				return new string[] { "72A31FA866265FE2B1C392BD93CB24E32FF8643B" };
			}
			// Splits on both CR and LF as separate characters, so files with either line ending
			// give the same list.
			return asset.text.Split("\r\n".ToArray(), StringSplitOptions.RemoveEmptyEntries);
		}
	}

    protected static string RedirectScheme
    {
        get
        {
			TextAsset asset = Resources.Load("LaunchScheme") as TextAsset;
			if (asset == null)
            {
				// Callers get an empty string, never null, both when the resource is missing and
				// when it holds no lines.
				return string.Empty;
			}
			var schemeData = asset.text.Split("\r\n".ToArray(), StringSplitOptions.RemoveEmptyEntries);
			var scheme = schemeData.FirstOrDefault();
            return scheme ?? string.Empty;
        }
    }
    #endregion
	
	#region constructors
	/// <summary>
	/// Registers on the MainSystem update and destroy events; Cleanup removes both, so a disconnect
	/// stops this client from being ticked.
	/// </summary>
	protected PurchaseCliBase()
	{
		OnError += DumpError;
		OnDisconnected += Cleanup;
		OnRecvPacket += DoDispatch;		
		// The base Update is driven from MainSystem, so a client only makes progress while
		// MainSystem is running.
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
		// MainSystem may already be gone when the disconnect happens during shutdown, so the
		// unsubscribe is skipped.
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

	/// <summary>
	/// Message ids 0 and 1 are handled here, and everything else goes to the generated base
	/// dispatcher.
	/// </summary>
	private void DoDispatch(int messageId, byte[] buf)
	{
		switch (messageId)
		{
		case 0:
			// Each concrete client subscribes its request sender to OnAccepted, so the request is
			// sent only after the server accepts the connection.
			OnAccepted();
			break;
			
		case 1:
			// Heartbeat
			Debug.Log("purchase hb");
			// Answers a heartbeat with an empty packet on the same id.
			SendRaw(1, new byte[]{});
			break;
			
		default:
			base.Dispatch(messageId, buf);
			break;
		}
	}

	#endregion
}

/// <summary>
/// Single-use client that connects, waits for the accept message, and then sends one product master
/// request for the given device type.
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
		BeginSecureConnect(hostname, port, CertificationFingerPrints, (c, e) => {
			if(e != null) {
				Debug.LogError(e);
			}
			// Set whether or not the connect failed, so this means the attempt finished, not that
			// it succeeded.
			HasConnected = true;
		});
	}
	#endregion

	#region methods
	private void sendPurchaseGetVLPointProductMaster()
	{
		Debug.Log("connected purchase");
        var seeding = new PurchaseGetVLPointProductMaster();
        seeding.deviceType = DeviceType;
        sendPurchaseGetVLPointProductMaster(seeding);
	}
	#endregion
}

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
        purchase.accountUID = (ulong)Account;
        purchase.device = Device;
        purchase.receipt = Receipt;
        sendPurchaseSaveReceipt(purchase);
	}
	#endregion
}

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
		// The list is kept by reference and copied to an array only when the request is sent after
		// the accept message.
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
