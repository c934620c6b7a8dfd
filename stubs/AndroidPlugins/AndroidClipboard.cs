// Stands in for the Android clipboard plug-in: the device clipboard, kept in memory.
public static class AndroidClipboard
{
	static string text = "";

	public static string GetText() { return text; }

	public static void SetText(string value) { text = value ?? ""; }
}
