/*
 * Fades this object through its required TweenAlpha: Fade picks fadeInTo or fadeOutTo, BeginTween
 * starts the tween and sets IsFading, and the tween's onFinished callback clears it again. Awake
 * must run first because it fills tweener.
 */
using UnityEngine;

namespace Garvoria.UI {
	[RequireComponent( typeof( TweenAlpha ) )]
	public class Fader : MonoBehaviour {
		public TweenAlpha tweener;

		public float fadeInTo = 1.0f;
		public float fadeOutTo = 1.0f;

		public bool IsFading { get; private set; }

		public void Awake() {
			tweener = GetComponent<TweenAlpha>();
		}

		public enum FadeMethod {
			FadeIn,
			FadeOut
		}

		public TweenAlpha Fade( FadeMethod state, float duration ) {
			switch ( state ) {
				case FadeMethod.FadeIn:
					return BeginTween( duration, fadeInTo );
				case FadeMethod.FadeOut:
					return BeginTween( duration, fadeOutTo );
				default:
					// An unknown FadeMethod value starts nothing and hands back the cached
					// tweener.
					return tweener;
			}
		}

		private TweenAlpha BeginTween( float duration, float to ) {
			IsFading = true;
			var comp = TweenAlpha.Begin( tweener.gameObject, duration, to );
			comp.onFinished = OnFinishedFade;
			return comp;
		}

		private void OnFinishedFade( UITweener tw ) {
			IsFading = false;
		}
	}
}
