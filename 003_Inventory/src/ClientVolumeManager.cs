/*
 * Singleton that stores the BGM and sound-effect volumes as text in ClientSavedData; every get
 * reads and parses the stored text again.
 */
using System.Globalization;

/// <summary>
/// BGM と効果音の音量(0 から 1、端末に残す)
/// </summary>
public sealed class ClientVolumeManager
{
	private const string BgmKey = "volume_bgm";
	private const string SeKey = "volume_se";

	private static ClientVolumeManager instance;

	public static ClientVolumeManager Instance
	{
		get { return instance ?? (instance = new ClientVolumeManager()); }
	}

	public float BgmVolume
	{
		get { return Read(BgmKey); }
		set { Write(BgmKey, value); }
	}

	public float SeVolume
	{
		get { return Read(SeKey); }
		set { Write(SeKey, value); }
	}

	private static float Read(string key)
	{
		float v;
		var text = ClientSavedData.ReadString(key);
		// Missing or unparsable text gives full volume 1. Using the invariant culture for both
		// reading and writing keeps "0.5" readable on devices whose locale uses a decimal comma.
		return text != null && float.TryParse(text, NumberStyles.Float, CultureInfo.InvariantCulture, out v) ? v : 1f;
	}

	private static void Write(string key, float value)
	{
		ClientSavedData.WriteString(key, value.ToString(CultureInfo.InvariantCulture));
	}
}
