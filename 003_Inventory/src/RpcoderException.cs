/*
 * Exception that carries an error type and target scene, plus a chain of custom handler tasks
 * built by AddCustomErrorHandler.
 */
using System;
using Aiming.IteratorTasks;
using UnityEngine;
using ErrorHandler = RpcoderErrorHandler;

/// <summary>
/// 接続サーバーなどが何らかの理由でエラー処理を返した時に投げられる例外
/// </summary>
public class RpcoderException : Exception
{
	Task _errorHandler;
	
	public RpcoderException(string errorType, string message, string targetScene)
		: base(message == null ? string.Empty : message)
	{
		ErrorType = errorType;
		TargetScene = targetScene;
	}

	public RpcoderException(string errorType, string message, string targetScene, Exception innerException)
		: base(message == null ? string.Empty : message, innerException)
	{
		ErrorType = errorType;
		TargetScene = targetScene;
	}
	
	/// <summary>
	/// サーバーが返してきたエラーの種類
	/// </summary>
	/// <remarks>
	/// <see cref="PurchaseMediator.TRANSITION"/>等の定数としてこのプロパティには格納される。
	/// シーン遷移時、このプロパティに格納されているエラーの種類に対応した挙動をするように実装されている
	/// </remarks>
	public string ErrorType { get; private set; }
	
	/// <summary>
	/// 画面遷移先のシーン
	/// </summary>
	public string TargetScene { get; private set; }
	
	/// <summary>
	/// カスタムのエラーハンドリング
	/// 設定されている場合、処理が到達した際には強制的に実行される
	/// </summary>
	public Task CustomErrorHandler { 
		get {
			return _errorHandler;
		}
	}
	
	/// <summary>
	/// カスタムのエラーハンドリング処理を設定する
	/// </summary>
	/// <param name="t">設定する</param>
	public void AddCustomErrorHandler(Task t) {
		// The first handler is stored as it is. Each later one is attached with ContinueWithTask
		// so it follows the existing chain, keeping the order in which they were added.
		if (_errorHandler == null) {
			_errorHandler = t;
		} else {
			_errorHandler = _errorHandler.ContinueWithTask(() => t);
		}
	}

	/// <summary>
	/// 即表示使用の文字列化
	/// デバッグビルドの場合は全項目、リリースビルドの場合サーバーから指定があった情報を表示する
	/// </summary>
	public override string ToString()
	{
		// Debug.isDebugBuild is true in the editor and in development builds.
		if(Debug.isDebugBuild)
		{
			// A null TargetScene formats as empty, for example "TIMEOUT, text, ".
			return string.Format("{0}, {1}, {2}", ErrorType, Message, TargetScene);
		}
		else
		{
			return Message;
		}
	}
}
