/*
 * Breaks text into pieces that each measure narrower than maxWidth on the given label. The Task
 * runs DoSplit as a coroutine and passes the queued pieces to its completion callback.
 */
using System;
using System.Collections;
using System.Collections.Generic;

using Aiming.IteratorTasks;

using UnityEngine;

public class TextLabelSplitter {
	public static Task<IEnumerable<string>> SplitContents( string contents, UISysFontLabel font, float maxWidth ) {
		return new Task<IEnumerable<string>>( x => DoSplit( contents, font, maxWidth, x ) );
	}

	private static IEnumerator DoSplit( string contents, UISysFontLabel font, float maxWidth, Action<IEnumerable<string>> onComplete ) {
		var addMessageList = new Queue<string>();
		// Widths are measured on an invisible copy of the label, which is destroyed after the
		// result is delivered.
		var tempText = UnityExtensions.Instantiate( font );
		tempText.color = Color.clear;
		var messageList = contents.Replace( "\r", string.Empty ).Split( new string[] { "\n" }, StringSplitOptions.RemoveEmptyEntries );
		foreach ( var message in messageList ) {
			var substrIndexBegin = 0;
			var substrIndexEnd = message.Length;
			// Tries the longest remaining tail first and drops one character at a time until it
			// fits; if only "abcd" of "abcdef" fits, the pieces are "abcd" and then "ef".
			for ( var strLen = substrIndexEnd - substrIndexBegin; strLen > 0; strLen = substrIndexEnd - substrIndexBegin ) {
				var substr = message.Substring( substrIndexBegin, strLen );
				tempText.Text = substr;
				tempText.OnUpdate();
				var msgWidth = tempText.TextWidthPixels;
				if ( msgWidth < maxWidth ) {
					addMessageList.Enqueue( substr );
					substrIndexBegin = substrIndexEnd;
					substrIndexEnd = message.Length;
					// Waits a frame after each fitted piece, except for lines equal to the last
					// line.
					if ( message != messageList[ messageList.Length - 1 ] ) {
						yield return null;
					}
				} else {
					--substrIndexEnd;
				}
			}
		}
		onComplete( addMessageList );
		UnityEngine.Object.Destroy( tempText.gameObject );
	}
}
