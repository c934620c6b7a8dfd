/*
 * Fades the cutscene character in or out with an alpha tween on a child object. IsFading stays
 * true until the tween reports that it has finished.
 */
using UnityEngine;

namespace Adventure
{
	public class Character : MonoBehaviour
	{
		#region Fields

		private TweenAlpha tweener;
		private UISlicedSprite sprite;

		#endregion

		#region Properties

		public bool IsFading { get; private set; }
		public TweenAlpha Tweener { get { return tweener; } }
		public UISlicedSprite Sprite { get { return sprite; } }

		#endregion

		#region Methods

		private void Awake()
		{
			tweener = GetComponentInChildren<TweenAlpha>();
			sprite = GetComponentInChildren<UISlicedSprite>();
		}

		/// <summary>
		/// フェードイン
		/// </summary>
		public void FadeIn()
		{
			IsFading = true;
			// Fades to full alpha over 0.5 seconds, and the finish callback clears IsFading.
			TweenAlpha.Begin(tweener.gameObject, 0.5f, 1.0f).onFinished = OnFinishedFade;
		}

		/// <summary>
		/// フェードアウト
		/// </summary>
		public void FadeOut()
		{
			IsFading = true;
			// Fades to zero over 0.25 seconds, twice as fast as the fade-in.
			TweenAlpha.Begin(tweener.gameObject, 0.25f, 0.0f).onFinished = OnFinishedFade;
		}

		private void OnFinishedFade(UITweener tw)
		{
			IsFading = false;
		}

		#endregion
	}
}
