/*
 * Keeps a map from sound-effect wrappers to their audio sources, and destroys its object
 * immediately when created outside play mode.
 */
using System.Collections.Generic;
using UnityEngine;

public sealed class SoundPlayList : MonoBehaviour
{
    public Dictionary<SoundEffect.Wrapper, AudioSrc> Playings = new Dictionary<SoundEffect.Wrapper, AudioSrc>();

    private void Awake()
    {
        if (!Application.isPlaying)
        {
            DestroyImmediate(gameObject);
        }
    }
}
