/*
 * Animation-event receiver that parses the event string into an EffectId and hands it to the
 * EffectEventWrapper added in Awake, either as an ongoing effect or as a one-shot. It does not
 * filter by playing state, so an event from any clip on the object plays its effect.
 */
using UnityEngine;

public class CEffectEvent : MonoBehaviour
{
	private EffectEventWrapper eventWrapper;

	private void Awake()
	{
		eventWrapper = this.gameObject.AddComponent<EffectEventWrapper>();
	}

	public void PlayEffect( AnimationEvent ev )
	{
		if( CDebugCommandMgr.InvisibleEffect == CDebugCommandMgr.InvisibleEffectLevel.User ) return;

		SolteRex.EffectId effectId;
		if( TryParseId( ev.stringParameter, ev.animationState, out effectId ) )
			eventWrapper.DoPlayEffect( effectId );
	}

	public void PlayOnce( AnimationEvent ev )
	{
		if( CDebugCommandMgr.InvisibleEffect == CDebugCommandMgr.InvisibleEffectLevel.User ) return;

		SolteRex.EffectId effectId;
		if( TryParseId( ev.stringParameter, ev.animationState, out effectId ) )
			eventWrapper.DoPlayOnce( effectId );
	}	

	/// <summary>
	/// On a failed parse it logs a warning and returns false, so the event is skipped.
	/// </summary>
	private bool TryParseId( string id, AnimationState state, out SolteRex.EffectId oId )
	{
		if( !SolteRex.EffectId.TryParse( id, out oId ) )
		{
			UnityEngine.Debug.LogWarning( string.Format( "EffectId TryParse is failed. gameObject:{0} animation:{1} id:{2}", this.gameObject.name, state.name, id ) );
			return false;
		}
		return true;
	}
}
