/*
 * Reads, writes and deletes a saved login token through a Java plugin singleton obtained from the
 * plugin class's static getInstance method. Each operation wraps that instance in using so its
 * Java reference is released afterwards, and every call passes the same fixed storage file name.
 */
using UnityEngine; 

/// <summary>Nativeトークンをリーダー</summary>
public class NativeLoginToken {
	/// <summary>Androidjavaクラス</summary>
	private static AndroidJavaClass pluginUnityPlayerClass = null;

	/// <summary>Androidjava出力をインスタンス化</summary>
	/// <returns>_ANDROIDJAVA出力</returns>
	private static AndroidJavaObject getPluginActivityInstance() {
		// Created lazily on first use and kept in the static field for later calls.
		if (pluginUnityPlayerClass == null) {
			pluginUnityPlayerClass = new AndroidJavaClass("com.aiming.mirrorzdev.SavingAccountPlugin");
		}
		return pluginUnityPlayerClass.CallStatic<AndroidJavaObject> ("getInstance");
	}

	/// <summary>Androidネイティブデータを外部ストレージのファイルから取得</summary>
	/// <returns>_ログイントークンを返却</returns>
	public string Read(){
		string ret = string.Empty;
		using(AndroidJavaObject pluginObject = getPluginActivityInstance()){
			ret = pluginObject.Call<string> ("readLoginToken", externalStrageFileName);
		}
		return ret;
	}

	public bool Write(string token){
		using (AndroidJavaObject pluginObject = getPluginActivityInstance()) {
			return pluginObject.Call<bool> ("writeLoginToken", token, externalStrageFileName);
		}
	}

	public void Delete(){
		using (AndroidJavaObject pluginObject = getPluginActivityInstance()) {
			// The plugin's boolean result is ignored, so this method reports no outcome.
			pluginObject.Call<bool> ("deleteLoginToken", externalStrageFileName);
		}
	}

	/// <summary>外部ストレージのファイル名</summary>
	private const string externalStrageFileName = "valiantlegion.dat";
}
