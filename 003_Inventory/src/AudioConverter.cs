/*
 * Immutable wrappers that copy sound-group and per-sound parameters out of t_SoundGroupParam and
 * t_SoundParam records. Each AudioSrc holds a reference to its AudioGroupSrc, and Empty is the
 * shared fallback group.
 */
using UnityEngine;
using SolteRex;

public sealed class AudioGroupSrc
{
    /// <summary>
    /// These fallback values are used only by Empty: index -1, priority at byte.MaxValue, one voice
    /// and full volume.
    /// </summary>
    private AudioGroupSrc()
    {
        Index = -1;
        Priority = byte.MaxValue;
        MaxPolyphony = 1;
        Volume = 1.0F;
    }
    public AudioGroupSrc(t_SoundGroupParam src)
    {
        Index = src.group;
        Priority = src.priority;
        MaxPolyphony = src.maxPolyphony;
        Volume = src.volume;
    }
    public static readonly AudioGroupSrc Empty = new AudioGroupSrc();
    public int Index { get; private set; }
    public int Priority { get; private set; }
    public int MaxPolyphony { get; private set; }
    public float Volume { get; private set; }
};

public sealed class AudioSrc
{
    public EffectId Id { get; private set; }
    public EffectId SourceId { get; private set; }
    public float Volume { get; private set; }
    public bool Stereo { get; private set; }
    public bool Resident { get; private set; }
    public AudioGroupSrc Group { get; private set; }
    public int Priority { get; private set; }
    public int MaxPolyphony { get; private set; }
    public float Pitch { get; private set; }
    public bool Loop { get; private set; }
    public float MinDistance { get; private set; }
    public float MaxDistance { get; private set; }

    /// <summary>
    /// The group is passed in and not read from src, so the caller decides which AudioGroupSrc to
    /// attach.
    /// </summary>
    public AudioSrc(t_SoundParam src, AudioGroupSrc group)
    {
        Id = src.id;
        SourceId = src.sourceId;
        Volume = src.volume;
        Resident = src.resident;
        Group = group;
        Priority = src.priority;
        MaxPolyphony = src.maxPolyphony;
        Pitch = src.pitch;
        Loop = src.loop;
        MinDistance = src.minDistance;
        MaxDistance = src.maxDistance;
    }
}
