/*
 * Singleton holding ten chat phrases, all read from ClientSavedData on first use; missing phrases
 * become empty strings, and changes are stored only when Save runs.
 */
using System.Linq;

/// <summary>
/// チャットの定型文を端末に保存する (未登録の定型文は空)
/// </summary>
public class FixedPhraseManager
{
    private static FixedPhraseManager instance;
    public static FixedPhraseManager Instance { get { return instance ?? (instance = new FixedPhraseManager()); } }

    public readonly int phraseCount = 10;
    private readonly string[] phrases;

    private FixedPhraseManager()
    {
        phrases = Enumerable.Range(0, phraseCount).Select(i => ClientSavedData.ReadString(Key(i)) ?? string.Empty).ToArray();
    }

    private static string Key(int id) { return "fixed_phrase" + id; }

    /// <summary>
    /// id must lie between 0 and phraseCount - 1, that is 0 to 9; any other value throws
    /// IndexOutOfRangeException.
    /// </summary>
    public string GetPhrase(int id) { return phrases[id]; }

    public void SetPhrase(int id, string phrase) { phrases[id] = phrase; }

    public void Save()
    {
        for (int i = 0; i < phraseCount; i++) ClientSavedData.WriteString(Key(i), phrases[i]);
    }
}
