/*
 * Lets animation events start and stop effects on the character shape bound to this component.
 * Each play goes through the global effect generator and is recorded by id, so a later stop
 * request can find the player. The play-once path also records ids in a set. Update clears that
 * set whenever the bound shape's animation changes or the shape is gone, so each such effect plays
 * at most once per animation.
 */
using System;
using UnityEngine;
using System.Collections.Generic;
using SolteRex;
using Garvoria;

public sealed class AnimationEventWrapper : MonoBehaviour 
{
    public CharShape boundShape;
    Dictionary<EffectId, IEffectPlayer> playingEffects = new Dictionary<EffectId, IEffectPlayer>();
    HashSet<EffectId> playedEffects = new HashSet<EffectId>();
    FourCC currentAnimationId = FourCC.Zero;
    
    public void DoPlayEffect(EffectId id)
    {
        if (boundShape != null)
        {
            // The shape itself is the play position. Its current attack attribute and animation
            // character go into the play detail, with the effect marked as caused by the
            // environment.
            IEffectPlayer player = EffectGenerator.Instance.Play(id, boundShape, 
                new EffectPlayDetail(boundShape.CurrentAttackAttribute, boundShape.AnimationOccuredCharacter, e_EffectOccuredBy.Environment));
            if (player != null)
            {
                // Indexer assignment, not Add, so replaying an id replaces the stored player
                // instead of throwing.
                playingEffects[id] = player;
            }
        }
    }
    
    public void DoStopEffect(EffectId id)
    {
        if (boundShape != null)
        {
            var result = false;
            IEffectPlayer player;
            if (playingEffects.TryGetValue(id, out player))
            {
                if (player != null && player.IsPlaying())
                {
                    player.StopPlay();
                    result = true;
                }
                
                // The entry is dropped even when its player has already finished. A second stop
                // for the same id therefore only logs the warning.
                playingEffects.Remove(id);
            }
            
            if (!result)
            {
                Debug.LogWarning(string.Format("stop effect failed. (playing effect not found). gameObject:{0} id:{1}", gameObject.name, id));
            }
        }
    }
    
    public void DoPlayOnce(EffectId id)
    {
        // Example: two calls of DoPlayOnce(X) during one animation play X once. After Update sees
        // a new animation id, X can play again.
        if (!playedEffects.Contains(id))
        {
            playedEffects.Add(id);
            DoPlayEffect(id);
        }
    }
    
    void Update()
    {
        if (boundShape == null)
        {
            playedEffects.Clear();
            return;
        }
        
        // A changed animation id starts a new once-per-animation window.
        if (boundShape.AnimationId != currentAnimationId)
        {
            currentAnimationId = boundShape.AnimationId;
            playedEffects.Clear();
        }
    }
}
