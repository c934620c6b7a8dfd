/*
 * Runs the title screen. Start makes sure a MainSystem exists, chooses the server address, waits
 * for MainSystem to start, and then begins login either on a start button click or immediately.
 * BeginLogin requires a saved terms agreement: if there is none, it shows the dialog and calls
 * itself again after the player agrees. DoLogin starts LoginRoutine on MainSystem. The routine
 * retries the auth connection for as long as the retry enumerator allows, then moves on after a
 * success or calls onGiveUp. Because DoLogin and the login state are static, login can also run
 * without a TitleScene instance.
 */
using System;
using System.Collections;
using SolteRex;
using UnityEngine;

/// <summary>
/// タイトル画面
/// 利用規約の同意を確かめ、認証サーバ経由でゲームサーバにログインしてキャラクター選択へ進む
/// </summary>
public sealed class TitleScene : MonoBehaviour
{
	/// <summary>
	/// このタイトル画面からログインしたかどうか
	/// </summary>
	public enum AccountCondition
	{
		NotYetLogged,
		Logged,
	}

	/// <summary>
	/// 利用規約に同意したことを記録するキー
	/// </summary>
	private const string AgreedTocKey = "agreetoc";

	/// <summary>
	/// 一回のログインを待つ秒数
	/// </summary>
	private const float LoginTimeout = 15f;

	[SerializeField] private MainSystem mainSystemPrefab;
	/// <summary>押したらログインを始める(無ければ開始時にすぐログインする)</summary>
	[SerializeField] private GameObject startButton;
	/// <summary>未同意のときに出す利用規約(無ければ出さない)</summary>
	[SerializeField] private TermsOfServiceDialog termsOfServiceDialogPrefab;

	private ServerAddress address;
	private bool loggingIn;

	/// <summary>
	/// Static, so it keeps its value across scene loads; it is set to Logged after a successful
	/// login and is never set back in this class.
	/// </summary>
	public static AccountCondition accountCondition = AccountCondition.NotYetLogged;

	/// <summary>
	/// 次の認証で利用規約の同意日時を更新させるか
	/// </summary>
	public static bool _isUpdateAgreeTocTime;

	/// <summary>最後に使ったアカウント(問い合わせ用)</summary>
	public static ulong _lastUsedAccountUID;

	/// <summary>最後に使ったキャラクター(問い合わせ用)</summary>
	public static ulong _lastUsedCharUID;

	/// <summary>最後にログインした接続先</summary>
	public static ServerAddress LastUsedAddress { get; private set; }

	/// <summary>再接続のときに選び直すキャラクター</summary>
	public static CharacterUID LastUsedUid { get; set; }

	/// <summary>起動時の文言</summary>
	public static BeginMessageDataLoader BeginMessageData
	{
		get { return BeginMessageDataLoader.Instance; }
	}

	private IEnumerator Start()
	{
		// DestroyMainSystem を経由して来たときは作り直す
		if (MainSystem.Instance == null)
		{
			// If there is no prefab to rebuild MainSystem from, the scene returns to the start
			// scene instead.
			if (mainSystemPrefab == null)
			{
				Application.LoadLevel(MainSystem.StartSceneName);
				yield break;
			}
			var mainSystem = mainSystemPrefab.Instantiate();
			mainSystem.name = "MainSystem";
		}

		// The address is chosen in this order: a ServerAddress passed as the inter-scene
		// parameter, then the last login address, then the server select screen's last choice. The
		// 'as' cast turns a parameter of any other type into null.
		address = MainSystem.Instance.InterSceneParameter as ServerAddress ?? LastUsedAddress ?? ServerSelectScene.LastSelectedAddress;
		if (address == null)
		{
			Application.LoadLevel(MainSystem.StartSceneName);
			yield break;
		}
		LastUsedAddress = address;
		// アカウントの窓口はシーン間パラメータから接続先を読む
		MainSystem.Instance.InterSceneParameter = address;
		// 作り直した MainSystem のバンドル置き場もサーバ選択と同じにする
		AssetBundleLoader.Instance.AssetBasePath = address.Asset;
		// A missing saved value reads as 0.
		_lastUsedAccountUID = ClientSavedData.ReadUInt64("lastusedaccount") ?? 0;
		_lastUsedCharUID = ClientSavedData.ReadUInt64("lastusedchar") ?? 0;

		// Polls once per frame; fading in and starting login both wait until MainSystem reports
		// that it has started.
		while (!MainSystem.Instance.Started)
		{
			yield return null;
		}
		MainSystem.Instance.Fader.StartFadeIn();

		if (startButton != null)
		{
			UIClickListener.Get(startButton).onClick += _ => BeginLogin();
		}
		else
		{
			BeginLogin();
		}
	}

	/// <summary>
	/// 利用規約に同意済みならログインを始める。未同意なら規約を出し、同意したらログインする。
	/// </summary>
	private void BeginLogin()
	{
		// Blocks a second login while one is running, for example from repeated clicks. Only the
		// give-up callback clears this flag.
		if (loggingIn)
		{
			return;
		}
		// Any stored string counts as agreement, and only a missing key shows the dialog. Without
		// a dialog prefab the check is skipped entirely.
		if (termsOfServiceDialogPrefab != null && ClientSavedData.ReadString(AgreedTocKey) == null)
		{
			var dialog = termsOfServiceDialogPrefab.InstantiateAsChildOf(CommonWindow.FindGlobalUIAnchor());
			// 問い合わせはタイトルメニューと同じページを開く
			dialog.OnClickInquiries += () => FindObjectOfType<TitleMenu>().ShowInquiries();
			dialog.OnClosedDialog += status =>
			{
				// Closing with any other status leaves login unstarted, and a later BeginLogin
				// shows the dialog again.
				if (status == TermsOfServiceDialog.InquiriesDialogCloseStatus.Agree)
				{
					ClientSavedData.WriteString(AgreedTocKey, DateTime.Now.ToString("o"));
					// Makes the next AuthCli creation pass true for the agreement-time update;
					// LoginRoutine clears the flag after a successful login.
					_isUpdateAgreeTocTime = true;
					BeginLogin();
				}
			};
			return;
		}

		loggingIn = true;
		MainSystem.Instance.Fader.StartFadeOut();
		// A new three-element array enumerator returns true from MoveNext three times, which
		// allows up to three attempts. A null uid means normal character selection.
		DoLogin(LoginTimeout, address, null, new object[3].GetEnumerator(), () =>
		{
			loggingIn = false;
			MainSystem.Instance.Fader.StartFadeIn();
		});
	}

	/// <summary>
	/// 認証サーバからゲームサーバへログインする。
	/// retry が続く限り(MoveNext が true の間)、失敗したら接続し直す。
	/// 通常ログインならキャラクター選択へ(uid があればそのキャラクターを選ぶ)、
	/// 続きからのログインならゲームサーバの指示でマップへ進む。諦めたら onGiveUp を呼ぶ。
	/// </summary>
	/// <param name="timeout">一回の試行を待つ秒数</param>
	public static void DoLogin(float timeout, ServerAddress address, CharacterUID uid, IEnumerator retry, Action onGiveUp)
	{
		// Both values are recorded before any attempt, so a later TitleScene start reuses this
		// address even if the login fails.
		LastUsedAddress = address;
		LastUsedUid = uid;
		MainSystem.Instance.StartCoroutine(LoginRoutine(timeout, address, uid, retry, onGiveUp));
	}

	private static IEnumerator LoginRoutine(float timeout, ServerAddress address, CharacterUID uid, IEnumerator retry, Action onGiveUp)
	{
		while (retry.MoveNext())
		{
			// The token is read on every attempt, so a token written by an earlier attempt is sent
			// on the next one.
			var token = LoginToken.Read();
			AuthCli auth = null;
			try
			{
				auth = new AuthCli(address.AuthHost, int.Parse(address.AuthPort), int.Parse(address.World), token,
					MainSystem.Instance.DeviceType, MainSystem.Instance.DeviceToken, uid != null, _isUpdateAgreeTocTime);
			}
			catch (Exception e)
			{
				// A construction failure, such as int.Parse on a non-numeric port or world, leaves
				// auth null. That skips the wait and counts as a failed attempt.
				Debug.LogError(e);
			}

			// Example: with timeout 15 at Time.time 100, the loop waits until 115 or until
			// Finished returns true, whichever comes first.
			var limit = Time.time + timeout;
			while (auth != null && Time.time < limit && !Finished(auth))
			{
				yield return null;
			}

			// The token is stored only when it is non-empty and differs from the one that was
			// sent.
			if (auth != null && !string.IsNullOrEmpty(auth.PersistentToken) && auth.PersistentToken != token)
			{
				// 新しく発行されたトークンを端末に残す
				LoginToken.Write(auth.PersistentToken);
			}

			var game = auth == null ? null : auth.GameConnection;
			// A missing auth or game connection maps to LoginType.None, which leads to the failure
			// path below.
			var result = game == null ? LoginType.None : game.AccountLoginResult;
			if (result == LoginType.Normal || result == LoginType.Continue)
			{
				_isUpdateAgreeTocTime = false;
				accountCondition = AccountCondition.Logged;
				_lastUsedAccountUID = (ulong)game.accoundUID;
				ServerSelectScene.LoadDeviceTokenTask().Start(new CoroutineRunner(MainSystem.Instance));
				if (result == LoginType.Normal)
				{
					// Only a Normal login loads character selection; a Continue login just ends
					// the routine.
					MainSystem.Instance.LoadLevel("CharSelect", uid, TipsConditionType.OnLogin);
				}
				yield break;
			}
			if (result == LoginType.AccountBanned || result == LoginType.AccountNotFound)
			{
				// ゲームサーバが拒んだ: タイトルへ戻るダイアログは CGmClCli が出している
				yield break;
			}

			Debug.LogWarning("login failed: " + address.AuthHost + ":" + address.AuthPort);
			if (auth != null)
			{
				// Both connections are closed before the next attempt, and the game connection's
				// disconnect dialog is suppressed before it closes.
				auth.CloseImmediate(null);
			}
			if (game != null)
			{
				game.SuppressDisconnectedDialog();
				game.CloseImmediate(null);
			}
		}
		// Reached only after the retries run out, because success and rejection both leave through
		// yield break.
		onGiveUp();
	}

	/// <summary>
	/// 認証が失敗したか、ゲームサーバのログイン結果が届いたか
	/// </summary>
	private static bool Finished(AuthCli auth)
	{
		// An auth error ends the wait at once; otherwise the wait lasts until a game connection
		// reports a result other than None.
		if (auth.GameAuthError != null || auth.ExternalAuthError != null)
		{
			return true;
		}
		return auth.GameConnection != null && auth.GameConnection.AccountLoginResult != LoginType.None;
	}
}
