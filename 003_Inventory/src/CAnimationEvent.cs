/*
 * Receives animation events from clips on this object, parses each event's string parameter into
 * an effect id, a camera id, an integer or an animation name, and passes the result on. Targets
 * are the AnimationEventWrapper on the same object, the bound CharShape, or the camera shake and
 * zoom requests. Most handlers first compare the event's animation state name with
 * playingAnimation, and only PlayAnimationNotify sets that field, so events raised by a state with
 * any other name are dropped. Until PlayAnimationNotify has been called, those handlers do
 * nothing. When a parameter fails to parse, a warning naming the object, the animation and the raw
 * parameter is logged and the action is skipped.
 */
using System;
using System.Linq;
using UnityEngine;

public class CAnimationEvent : MonoBehaviour
{
	/// <summary>
	/// Set in Awake by GetOrAddComponent, so the effect helpers below can call it without a null
	/// check once Awake has run.
	/// </summary>
	private AnimationEventWrapper wrapper;

	/// <summary>
	/// Name of the only animation state whose events are accepted. It is compared by string
	/// equality and stays null until PlayAnimationNotify is called.
	/// </summary>
	private String playingAnimation;

	/// <summary>
	/// Looks up AnimationEventWrapper with GetComponent on every access instead of using the cached
	/// wrapper field.
	/// </summary>
	public CharShape charShape
	{
		get { return GetComponent<AnimationEventWrapper>().boundShape; }
		set { GetComponent<AnimationEventWrapper>().boundShape = value; }
	}
private void Awake()
	{
		wrapper = gameObject.GetOrAddComponent<AnimationEventWrapper>();
	}

	public void PlayBillboard( AnimationEvent ev )
	{
		// At the User level of the debug effect-visibility setting, play requests end here. The
		// stop handlers and PlaySE have no such check, so running effects can still be stopped.
		if( CDebugCommandMgr.InvisibleEffect == CDebugCommandMgr.InvisibleEffectLevel.User ) return;

		SolteRex.EffectId effectId;
		if( ev.animationState.name == playingAnimation && TryParseId( ev.stringParameter, ev.animationState, out effectId ) )
			this.PlayEffect( effectId );
	}

	public void PlayModel( AnimationEvent ev )
	{
		if( CDebugCommandMgr.InvisibleEffect == CDebugCommandMgr.InvisibleEffectLevel.User ) return;

		SolteRex.EffectId effectId;
		if( ev.animationState.name == playingAnimation && TryParseId( ev.stringParameter, ev.animationState, out effectId ) )
			this.PlayEffect( effectId );
	}

	public void PlayEffect( AnimationEvent ev )
	{
		if( CDebugCommandMgr.InvisibleEffect == CDebugCommandMgr.InvisibleEffectLevel.User ) return;

		SolteRex.EffectId effectId;
		String animationName = ev.animationState.name;
		if( animationName == playingAnimation && TryParseId( ev.stringParameter, ev.animationState, out effectId ) )
			this.PlayEffect( effectId );
	}

	public void StopEffect( AnimationEvent ev )
	{
		SolteRex.EffectId effectId;
		if( ev.animationState.name == playingAnimation && TryParseId( ev.stringParameter, ev.animationState, out effectId ) )
			this.StopEffect( effectId );
	}

	/// <summary>
	/// Uses the same effect-id path as PlayEffect but is not gated by the debug visibility setting.
	/// </summary>
	public void PlaySE( AnimationEvent ev )
	{
		SolteRex.EffectId effectId;
		if( ev.animationState.name == playingAnimation && TryParseId( ev.stringParameter, ev.animationState, out effectId ) )
			this.PlayEffect( effectId );
	}

	public void StopSE( AnimationEvent ev )
	{
		SolteRex.EffectId effectId;
		if( ev.animationState.name == playingAnimation && TryParseId( ev.stringParameter, ev.animationState, out effectId ) )
			this.StopEffect( effectId );
	}

	public void PlayOnce( AnimationEvent ev )
	{
		if( CDebugCommandMgr.InvisibleEffect == CDebugCommandMgr.InvisibleEffectLevel.User ) return;

		SolteRex.EffectId effectId;
		if( ev.animationState.name == playingAnimation && TryParseId( ev.stringParameter, ev.animationState, out effectId ) )
			this.PlayOnce( effectId );
	}

	private void PlayEffect( SolteRex.EffectId id )
	{
		wrapper.DoPlayEffect( id );
	}

	private void StopEffect( SolteRex.EffectId id )
	{
		wrapper.DoStopEffect( id );
	}

	private void PlayOnce( SolteRex.EffectId id )
	{
		wrapper.DoPlayOnce( id );
	}

	/// <summary>
	/// Returns false and logs a warning when the parameter is not a valid EffectId. The caller then
	/// does nothing.
	/// </summary>
	private bool TryParseId( String id, AnimationState state, out SolteRex.EffectId oId )
	{
		if( !SolteRex.EffectId.TryParse( id, out oId ) )
		{
			Debug.LogWarning( string.Format( "EffectId TryParse is failed. gameObject:{0} animation:{1} id:{2}", this.gameObject.name, state.name, id ) );
			return false;
		}
		return true;
	}

	/// <summary>
	/// Overload for MulId, used by the camera shake and zoom handlers. The type of the out argument
	/// selects it.
	/// </summary>
	private bool TryParseId( String id, AnimationState state, out MulId oId )
	{
		if( !MulId.TryParse( id, out oId ) )
		{
			Debug.LogWarning( string.Format( "MulId TryParse is failed. gameObject:{0} animation:{1} id:{2}", this.gameObject.name, state.name, id ) );
			return false;
		}
		return true;
	}

	/// <summary>
	/// Used by SetShadowEnabled. Text that int.TryParse rejects, such as "on", gets the same
	/// warn-and-return-false treatment.
	/// </summary>
	private bool TryParseInt( String i, AnimationState state, out int oI )
	{
		if( !int.TryParse( i, out oI ) )
		{
			Debug.LogWarning( string.Format( "int TryParse is failed. gameObject:{0} animation:{1} id:{2}", this.gameObject.name, state.name, i ) );
			return false;
		}
		return true;
	}

	#region replacement
	/// <summary>
	/// Passes the event's string parameter, unparsed, as an animation name to the bound CharShape.
	/// Nothing happens when no shape is bound or when the event comes from another state.
	/// </summary>
	public void replacementAnimation( AnimationEvent ev ){
		if(ev.animationState.name != playingAnimation)return;
		String animation = ev.stringParameter;
		if( charShape == null ) return;
		charShape.ReplacementAnimation(animation);
	}
	#endregion

	#region カメラエフェクト
	public void PlayCameraShake( AnimationEvent ev )
	{
		MulId effectId;
		if( ev.animationState.name == playingAnimation && TryParseId( ev.stringParameter, ev.animationState, out effectId ) )
			this.PlayCameraEffect( CameraShake.Request, effectId );
	}

	public void PlayCameraZoom( AnimationEvent ev )
	{
		MulId effectId;
		if( ev.animationState.name == playingAnimation && TryParseId( ev.stringParameter, ev.animationState, out effectId ) )
			this.PlayCameraEffect( CameraZoom.Request, effectId );
	}

	/// <summary>
	/// The second request argument depends on whose model this shape is: true for the own player's
	/// model, false for any NPC's model. Otherwise, or when CharManager has no instance, no request
	/// is made. A false return from the request only logs a warning.
	/// </summary>
	private void PlayCameraEffect( Func<MulId, bool, bool> RequestCameraEffect, MulId ID )
	{
		CharManager charManager = CharManager.Instance;
		if( null == charManager ) return;

		if( charManager.OwnPlayer != null && charManager.OwnPlayer.Model == charShape )
		{
			if( !RequestCameraEffect( ID, true ) ) Debug.LogWarning( "PlayCameraEffect Failed" );
			return;
		}

		if( charManager.NpcEnumerable.Any( c => c.Model == charShape ) )
		{
			if( !RequestCameraEffect( ID, false ) ) Debug.LogWarning( "PlayCameraEffect Failed" );
			return;
		}
	}
	#endregion

	#region 影
	public void SetShadowEnabled( AnimationEvent ev )
	{
		int shadowEnabled;
		// A parameter of 0 turns the shadow off, and any other integer, for example 2, turns it
		// on. Non-numeric text leaves the shadow unchanged.
		if( ev.animationState.name == playingAnimation && TryParseInt( ev.stringParameter, ev.animationState, out shadowEnabled ) )
			charShape.ShadowEnabled = ( 0 != shadowEnabled );
	}
	#endregion

	#region SkillTool
	public void PlayAnimationNotify( String anim )
	{
		// Must be called when a clip starts so that the handlers above accept its events. From
		// then on, events from any state with another name are ignored.
		playingAnimation = anim;
	}
	#endregion
}
