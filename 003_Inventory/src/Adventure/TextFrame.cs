/*
 * Runs the cutscene text panel. It shows messages, fades in and out, and decides when a press may
 * advance the cutscene. After each fade finishes or a press is accepted, Update counts 0.75
 * seconds before setting movable and showing the tap mark. A press on the screen collider while
 * movable calls the controller's MoveNext and restarts the wait. SetMessage re-enables the
 * collider that FadeOut disables, and the timer state in movable and elapsedTime is shared between
 * Update, the press handler and the fade callback.
 */
using UnityEngine;
using Garvoria.UI;

namespace Adventure
{
	public class TextFrame : MonoBehaviour
	{
		#region Fields

		/// <summary>
		/// Must be assigned, because OnPressScreen calls MoveNext on it.
		/// </summary>
		public AdventureController adventureController;
		public UISysFontLabel messageLine;
		public UISprite tapMark;
		[SerializeField]
		private BoxCollider screenCollider;

		private RecursiveTweenAlpha tweener;
		private float elapsedTime;
		private bool movable;
		private bool displayingTapMark = true;

		#endregion

		#region Properties

		public bool IsFading { get; private set; }

		public bool DisplayingTapMark
		{
			get { return displayingTapMark; }
			set { displayingTapMark = value; }
		}

		public bool TapMarkEnabled
		{
			get { return tapMark.enabled; }
			set { tapMark.enabled = value; }
		}

		#endregion
		
		#region Methods

		/// <summary>
		/// フェードイン
		/// </summary>
		public void FadeIn()
		{
			IsFading = true;
			// The tap mark is hidden during the fade-in, and Update shows it again after the
			// delay.
			tapMark.enabled = false;
			RecursiveTweenAlpha.Begin(tweener.gameObject, 0.5f, 1.0f).onFinished = OnFinishedFade;
		}

		/// <summary>
		/// フェードアウト
		/// </summary>
		public void FadeOut()
		{
			IsFading = true;
			// Blocks presses while fading out, so MoveNext cannot be triggered again.
			screenCollider.enabled = false;
			var ta = tapMark.GetComponent<TweenAlpha>();
			if (ta != null) ta.enabled = false;
			RecursiveTweenAlpha.Begin(tweener.gameObject, 0.25f, 0.0f).onFinished = OnFinishedFade;
		}

		/// <summary>
		/// メッセージを書き換える
		/// </summary>
		/// <param name="message"></param>
		public void SetMessage(string message)
		{
			messageLine.Text = message;
			messageLine.enabled = true;
			screenCollider.enabled = true;
		}

		private void OnFinishedFade(UITweener tw)
		{
			IsFading = false;
			// Restarts the 0.75-second wait after a fade completes.
			movable = false;
			elapsedTime = 0.0f;
		}

		private void Awake()
		{
			tweener = GetComponent<RecursiveTweenAlpha>();
		}

		private void Start()
		{
			messageLine.enabled = false;
			UIEventListener.Get(screenCollider.gameObject).onPress += OnPressScreen;
		}

		private void Update()
		{
			// Once taps are allowed, the timer stops until a press or a fade completion clears
			// movable.
			if (movable) return;

			elapsedTime += Time.deltaTime;
			// At 60 frames per second, with deltaTime about 0.0167, this takes about 45 frames.
			if (elapsedTime >= 0.75f)
			{
				movable = true;
				elapsedTime = 0.0f;
				// Taps are allowed even when the mark stays hidden because DisplayingTapMark is
				// false.
				tapMark.enabled = DisplayingTapMark;
				var ta = tapMark.GetComponent<TweenAlpha>();
				if (ta != null) ta.enabled = true;
			}
		}

		private void OnPressScreen(GameObject go, bool isPressed)
		{
			if (isPressed && movable)
			{
				adventureController.MoveNext();
				// Clearing movable restarts the delay, so rapid repeated taps cannot skip several
				// messages.
				movable = false;
				tapMark.enabled = false;
			}
		}

		#endregion
	}
}
