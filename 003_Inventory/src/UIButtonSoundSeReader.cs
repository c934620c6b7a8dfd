/*
 * Chooses a sound-effect id for a button and loads its clip into the UIButtonSound. The id comes
 * from idString when it is set, otherwise from the table entry for seType, and otherwise from the
 * three numeric parts. Reload runs from Awake and after each SeKind change. It skips a zero id,
 * looks up the audio parameters, and only when they exist loads the clip asynchronously and copies
 * in the clip, volume and pitch.
 */
using System.Collections.Generic;
using SolteRex;
using UnityEngine;


[RequireComponent(typeof(UIButtonSound))]
public class UIButtonSoundSeReader : MonoBehaviour
{

    [SerializeField]
    private int idHigh, idMid, idLow;

    [SerializeField]
    private string idString;

    // default type
    [SerializeField]
    private ButtonSoundSeKind seType = ButtonSoundSeKind.None;

    /// <summary>
    /// Only Confirm and Close have preset ids in this table.
    /// </summary>
    private static Dictionary<ValueWrapper<ButtonSoundSeKind>, EffectId> m_SourceId
        = new Dictionary<ValueWrapper<ButtonSoundSeKind>, EffectId>()
        {
            {ButtonSoundSeKind.Confirm, new EffectId(1, 1, 0)},
            {ButtonSoundSeKind.Close, new EffectId(1, 1, 1)},
        };

    private UIButtonSound m_ButtonSound;

    private void Awake()
    {
        m_ButtonSound = GetComponent<UIButtonSound>();
        Reload();
    }

    public EffectId SourceId
    {
        get { return GetSourceId(); }
        set
        {
            // Setting SeKind afterwards clears idString and seType and reloads, so the stored
            // numeric parts become the id that is used.
            idHigh = (int)value.Upper;
            idMid = (int)value.Middle;
            idLow = (int)value.Lower;
            SeKind = ButtonSoundSeKind.None;
        }
    }

    public ButtonSoundSeKind SeKind
    {
        set
        {
            idString = string.Empty;
            seType = value;
            Reload();
        }
    }

    private EffectId GetSourceId()
    {
        return string.IsNullOrEmpty(idString)
            ? (seType != ButtonSoundSeKind.None
                ? m_SourceId.GetOrDefault(seType)
                : new EffectId((uint)idHigh, (uint)idMid, (uint)idLow))
            : EffectId.Parse(idString);
    }

    public void Reload()
    {
        var soundId = GetSourceId();
        if (soundId.Value == MulId.Zero.Value) return;
        var audioSrc = AudioLoader.Instance.GetAudioParam(soundId);
        if (audioSrc != null)
        {
            StartCoroutine(AudioLoader.Instance.LoadAsync(GetSourceId())
                .OnComplete(x =>
                {
                    m_ButtonSound.audioClip = x.Result;
                    m_ButtonSound.volume = audioSrc.Volume;
                    m_ButtonSound.pitch = audioSrc.Pitch;
                }));
        }
    }
}
