/*
 * Holds static size constants for a code input window layout.
 */
using UnityEngine;

public class CodeInputWindowStyle
{
	public static Vector2 MinimumSize = new Vector2( 660f, 0f);

	public static Vector2 TextAreaSizeMax = new Vector2( 600f, 300f);
	
	public static float TextBoxWidth = 392f;
}
