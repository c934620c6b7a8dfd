/*
 * Plays the GameObjects in tweeners one after another. For each one, it clones the UITweener
 * components found there onto this object and waits until every clone reports finishing before it
 * moves on. At the end it sends callWhenCompleted to eventReceiver and disables itself. index only
 * grows.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

using UnityEngine;

public class TweenListRunner : MonoBehaviour {
	public List<UITweener> tweeners = new List<UITweener>();

	private int index = 0;
	public GameObject eventReceiver;
	public string callWhenCompleted = string.Empty;
	private List<UITweener> playingTweeners = new List<UITweener>();

	public void Play() {
		enabled = true;
	}

	void Start() {
		if ( index < tweeners.Count ) {
			NextTween();
		}
	}

	private void OnFinishedElement() {
		if ( index < tweeners.Count ) {
			NextTween();
		} else {
			if ( eventReceiver != null && !string.IsNullOrEmpty( callWhenCompleted ) ) {
				eventReceiver.SendMessage( callWhenCompleted, this, SendMessageOptions.DontRequireReceiver );
			}
			enabled = false;
		}
	}

	private void NextTween() {
		StartCoroutine( DoTweenElement() );
	}

	private IEnumerator DoTweenElement() {
		var target = tweeners[ index ];
		var tweens = target.gameObject.GetComponents<UITweener>();
		playingTweeners = tweens
			.ToDictionaryIgnoringDuplicatedKey( x => x.GetType(), key => { Debug.LogWarning( string.Format( "type:{0} is overlap", key ) ); } )
			.Values
			.Select( x => {
					var clone = CloneComponent( x );
					// These are set after cloning because the field copy also copied the source's
					// receiver and callback name.
					clone.eventReceiver = gameObject;
					clone.callWhenFinished = "OnFinishedTweener";
					return clone;
			} )
			.ToList();
		// Each clone's finish call removes it from this list, so the loop ends once all clones
		// have finished.
		while ( playingTweeners.Count > 0 ) {
			yield return null;
		}
		++index;
		OnFinishedElement();
	}

	private void OnFinishedTweener( UITweener target ) {
		if ( !playingTweeners.Remove( target ) ) {
			Debug.LogWarning( "remove is failed." );
		}
		Destroy( target );
	}

	private T CloneComponent<T>( T target ) where T : UITweener {
		var clone = (T)gameObject.AddComponent( target.GetType() );
		FieldInfo fieldInfo;
		var fieldInfos = target.GetType().GetFields();
		for ( var i = 0; i < fieldInfos.Length; ++i ) {
			fieldInfo = fieldInfos[ i ];
			fieldInfo.SetValue( clone, fieldInfo.GetValue( target ) );
		}
		return clone;
	}
}
