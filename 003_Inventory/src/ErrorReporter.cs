/*
 * Forwards Unity log messages to GameAnalytics as error events and, in non-debug player builds,
 * moves the game to an error scene after an exception. Awake subscribes handleLog to
 * Application.logMessageReceived, instantiates the GameAnalytics prefab and initializes the
 * wrapper with either the release or the debug key pair; OnDestroy unsubscribes. handleLog skips
 * the title scene, asserts and excluded messages, then reports the message with the device details
 * from GenerateReportText and a severity from GetGAErrorSeverity. coroutineHandler keeps more than
 * one GotoErrorScene from running at the same time.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using SolteRex;
using GameAnalyticsSDK;
using UnityEngine;

public sealed class ErrorReporter : SingletonMonoBehaviour<ErrorReporter>
{
	[SerializeField] private GameAnalytics gameAnalyticsPrefabs = null;
	/// <summary>
	/// Non-null while GotoErrorScene runs, so repeated exceptions start at most one transition; it
	/// is reset only after the error scene has loaded.
	/// </summary>
	private Coroutine coroutineHandler = null;
	private readonly string errorSceneName = "Error";
	private readonly string titleSceneName = "Title";
	private readonly string DebugBuildGameKey = "<DEBUG_GAME_KEY>";
	private readonly string DebugBuildSecretKey = "<DEBUG_SECRET_KEY>";
    private readonly string GAGameKey = "<GAME_KEY>";
    private readonly string GASecretKey = "<SECRET_KEY>";
	/// <summary>
	/// Substrings matched against each log message; a match suppresses both reporting and the error
	/// scene. The list starts empty.
	/// </summary>
	private readonly List<string> excludeCondition = new List<string>();
	
	#region 初期化イベント

	private void Awake()
	{
		// Subscribed before GameAnalytics is set up, so logs emitted during initialization also
		// pass through handleLog.
		Application.logMessageReceived += handleLog;

		this.gameAnalyticsPrefabs.Instantiate<GameAnalytics>();

		string gameSecretKey;
		string gameKey;

		// The release pair is used only when the development-mode resource file is absent and the
		// app is not in Apple review mode; otherwise the debug pair is used.
		if (ResourceFileExistenceChecker.Exists(CheckingResourceFile.GameAnalyticsDevelopmentMode) == false
		    && !MainSystem.Instance.IsAppleReviewMode) {
			gameSecretKey = this.GASecretKey;
			gameKey = this.GAGameKey;
		} else {
			gameSecretKey = this.DebugBuildSecretKey;
			gameKey = this.DebugBuildGameKey;
			Debug.Log("GameAnalytics - DebugMode");
		}

		GA_Wrapper.Initialize(gameKey, gameSecretKey);
	}

	#endregion
	#region デストロイイベント

	void OnDestroy()
	{
		Application.logMessageReceived -= handleLog;
	}

	#endregion

	private void handleLog(string condition, string stacktrace, LogType type)
	{
		// タイトルシーンでは処理を行わない
		if (Application.loadedLevelName == this.titleSceneName) {
			return;
		}

		if (type == LogType.Assert) {
			return;
		}

		// 除外する条件にあてはまった場合は処理を行わない
		foreach (var str in this.excludeCondition) {
			if (condition.Contains(str)) {
				return;
			}
		}

		// In review mode nothing is sent, although an exception can still trigger the error scene
		// below.
		if (!MainSystem.Instance.IsAppleReviewMode) {
            GameAnalytics.NewErrorEvent(this.GetGAErrorSeverity(type), GenerateReportText(condition, stacktrace));
		}

		// All four conditions must hold: a player build, no development-mode file, not a debug
		// build, and a LogType.Exception.
		if (Application.isEditor == false
		    && ResourceFileExistenceChecker.Exists(CheckingResourceFile.GameAnalyticsDevelopmentMode) == false
		    && !Debug.isDebugBuild
			&& this.isCriticalErrorLog(type) == true) {
			if (this.coroutineHandler == null) {
				this.coroutineHandler = StartCoroutine(GotoErrorScene());
			}
		}
	}

	private bool isCriticalErrorLog(LogType type)
	{
		return (type == LogType.Exception);
	}

	private IEnumerator GotoErrorScene()
	{
		// Code before the first yield runs inside StartCoroutine, and so inside handleLog;
		// yielding defers the shutdown to the next frame.
		yield return 0;

		WarpStopper.SetTimeOutTime();

		// Polled once per frame until StopAny returns false, after SetTimeOutTime has been called.
		while (WarpStopper.StopAny()) {
			yield return 0;
		}

		WarpStopper.Clear();

		COwnPlayer.isNoRecast = false;

		// サーバーへの接続を切る
		if (CGmClCli.Instance != null) {
            CGmClCli.Instance.SuppressDisconnectedDialog();
            CGmClCli.Instance.CloseImmediate();
		}

		// フェードアウトさせる
		if (MainSystem.Instance != null) {
            ScreenFaderExtensions.StartFadeOut(MainSystem.Instance.Fader);

			while (MainSystem.Instance.Fader.IsFading) {
				yield return 0;
			}
		}

		// coroutineHandler stays set until the load finishes, so exceptions raised during the fade
		// or the load start no second transition.
		yield return Application.LoadLevelAsync(this.errorSceneName);

		this.coroutineHandler = null;
	}

	private string GenerateReportText(string condition, string stackTrace)
	{
		StringBuilder builder = new StringBuilder();

		// For a message "NullRef" the report starts with "NullRef", a CRLF, the stack trace and
		// another CRLF, followed by the client section.
		builder.AppendFormat("{0}\r\n{1}\r\n", condition, stackTrace);
		builder.Append("========== Client Information ==========\r\n");

		if (CGmClCli.Instance != null) {
			// The account and version lines appear only when the client instance exists.
			builder.AppendFormat("AccountUID: {0}\r\n", CGmClCli.Instance.accoundUID.ToString());
			builder.AppendFormat("ClientVersion: {0}\r\n", CGmClCliBase.clientVersion.ToString());
		}

		builder.AppendFormat("DeviceModel: {0} DeviceType: {1}\r\n", SystemInfo.deviceModel, SystemInfo.deviceType);
		builder.AppendFormat("OperatingSystem: {0}\r\n", SystemInfo.operatingSystem);
		builder.AppendFormat("ProcessorCount: {0} SystemMemorySize: {1}Mb\r\n", SystemInfo.processorCount, SystemInfo.systemMemorySize);
		builder.AppendFormat("GPU: {0} MemorySize: {1}\r\n", SystemInfo.graphicsDeviceName, SystemInfo.graphicsMemorySize);

		return builder.ToString();
	}
	
	/// <summary>
	/// Exception maps to critical, while Error and Warning map to their own levels. Any other type,
	/// such as Log, falls back to Error. Assert never arrives because handleLog returns first.
	/// </summary>
	private GA_Error.GAErrorSeverity GetGAErrorSeverity(LogType type)
	{
		switch (type) {
			case LogType.Error:
				return GA_Error.GAErrorSeverity.GAErrorSeverityError;

			case LogType.Exception:
				return GA_Error.GAErrorSeverity.GAErrorSeverityCritical;

			case LogType.Warning:
				return GA_Error.GAErrorSeverity.GAErrorSeverityWarning;
		}

		return GA_Error.GAErrorSeverity.GAErrorSeverityError;
	}
}
