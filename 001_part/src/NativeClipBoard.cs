/*
 * Static wrappers that read and write clipboard text by forwarding to AndroidClipboard.
 */
using UnityEngine;

/// <summary>ネイティブ・クリップボードを扱うクラス</summary>
public static class NativeClipBoard {
	public static string ImportString(){
		return AndroidClipboard.GetText();
	}

	public static void ExportString(string exportData){
		AndroidClipboard.SetText(exportData);
	}
}
