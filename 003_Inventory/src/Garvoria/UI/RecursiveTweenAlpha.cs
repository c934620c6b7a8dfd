/*
 * Tweens the alpha of every UIWidget under this object together, using the list cached once in
 * Awake, so widgets added later are not touched.
 */
using UnityEngine;

namespace Garvoria.UI {
	[AddComponentMenu("Garvoria UI/Tween/Recursive Alpha")]
	public class RecursiveTweenAlpha : UITweener {
		private float alpha;
		public float from = 1;
		public float to = 1;
		private UIWidget[] widgets;

		private void Awake() {
			widgets = GetComponentsInChildren<UIWidget>();
		}
	
		protected override void OnUpdate(float factor, bool isFinished ) {
			// For example, from 1, to 0 and factor 0.25 give 0.75, which is written to each
			// widget.
			alpha = Mathf.Lerp( from, to, factor );
			for ( var i = 0; i < widgets.Length; ++i) {
				widgets[i].alpha = alpha;
			}
		} 
	
		/// <summary>
		/// Start the tweening operation.
		/// </summary>
		static public RecursiveTweenAlpha Begin( GameObject go, float duration, float alpha ) {
			RecursiveTweenAlpha comp = UITweener.Begin<RecursiveTweenAlpha>( go, duration );
			// Starts from the last alpha this component wrote, which is 0 if it has never updated.
			comp.from = comp.alpha;
			comp.to = alpha;

			if ( duration <= 0f ) {
				comp.Sample( 1f, true );
				comp.enabled = false;
			}
			return comp;
		}
	}
}
