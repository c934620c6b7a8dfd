/*
 * Plays a cutscene that shows a run of messages over a fading background, character and text
 * frame. Run builds the message cursor and starts FadeInAnimation, which fades the three parts in
 * and then calls MoveNext to show the first message. After that, the TextFrame calls MoveNext on
 * each accepted tap. When the messages run out, FadeOutAnimation fades the parts out, runs the
 * completion callbacks, sets IsCompleted, and destroys the object unless WithDestroying(false) was
 * called. The With methods set flags that the coroutines read only when they reach each step.
 */
using System;
using System.Collections;
using Aiming.IteratorTasks;
using SolteRex;
using UnityEngine;
using Garvoria.UI;

namespace Adventure
{
	/// <summary>
	/// Adventure Controller
	/// </summary>
	public class AdventureController : MonoBehaviour
	{
		#region Fields

		private Character character;
		private TextFrame textFrame;
		private AdventureMessage message;
		private Fader background;
		private bool fadingInCharacter = true;
		private bool fadingOutCharacter = true;
		private bool fadingInText = true;
		private bool fadingOutBackground = true;
		private bool isDontDestroyOnComplete;
		/// <summary>
		/// Starts as a no-op delegate so it can be invoked without a null check and extended with
		/// +=.
		/// </summary>
		private Action<AdventureController> onComplete = _ => { };

		[SerializeField]
		private UISprite helpButton;

		#endregion

		#region Properties

		public TextFrame TextFrame { get { return textFrame; } }
		public bool IsCompleted { get; private set; }		

		#endregion

		#region Method

		/// <summary>
		/// Adventureの開始
		/// </summary>
		public AdventureController Run(MessageDataId messageId)
		{
			message = new AdventureMessage(messageId);
			IsCompleted = false;
			// The coroutine is started by name, so this string must match the method name exactly.
			StartCoroutine("FadeInAnimation");
			return this;
		}

		/// <summary>
		/// 次のメッセージへ進む
		/// </summary>
		public void MoveNext()
		{
			string nextMessage = message.GetNextMessage();
			// A null or empty result means the message sheet has no entry at the current id, which
			// ends the cutscene.
			if (string.IsNullOrEmpty(nextMessage))
			{
				StartCoroutine("FadeOutAnimation");
			}
			else
			{
				textFrame.SetMessage(nextMessage);
			}
		}

		/// <summary>
		/// Adventure終了時に処理を呼ぶ
		/// </summary>
		public AdventureController OnComplete(Action<AdventureController> onComplete)
		{
			// Callbacks accumulate, and all of them run together once in FadeOutAnimation.
			this.onComplete += onComplete;
			return this;
		}

		/// <summary>
		/// 終了時にオブジェクトを破棄するかどうか
		/// </summary>
		public AdventureController WithDestroying(bool destroying)
		{
			// Stored inverted: WithDestroying(false) keeps the object alive after completion and
			// clears its callbacks instead.
			isDontDestroyOnComplete = !destroying;
			return this;
		}

		public AdventureController WithFadingInCharacter(bool fadingIn)
		{
			fadingInCharacter = fadingIn;
			return this;
		}

		public AdventureController WithFadingOutCharacter(bool fadingOut)
		{
			fadingOutCharacter = fadingOut;
			return this;
		}

		public AdventureController WithFadingInText(bool fadingIn)
		{
			fadingInText = fadingIn;
			// The same flag also decides whether the tap mark is shown once a message can be
			// advanced.
			textFrame.DisplayingTapMark = fadingIn;
			return this;
		}

		public AdventureController WithFadingOutBackground(bool fadingOut)
		{
			fadingOutBackground = fadingOut;
			return this;
		}

		public AdventureController TapMarkEnabled(bool flag)
		{
			textFrame.TapMarkEnabled = flag;
			return this;
		}

		public AdventureController EnableHelp(UIClickListener.VoidDelegate onClickHelp)
		{
			// Each call adds another handler, so calling this twice makes one click run the
			// handler twice.
			UIClickListener.Get(helpButton.gameObject).onClick += onClickHelp;
			helpButton.enabled = true;
			helpButton.GetComponent<Collider>().enabled = true;
			return this;
		}

		/// <summary>
		/// リセットする
		/// </summary>
		public AdventureController Reset()
		{
			// Restores the default flags and callbacks so a kept controller can be run again.
			onComplete = _ => { };
			isDontDestroyOnComplete = false;
			fadingOutCharacter = true;
			fadingInText = true;
			fadingOutBackground = true;
			textFrame.DisplayingTapMark = true;
			textFrame.TapMarkEnabled = false;
			return this;
		}

		/// <summary>
		/// 終了するまでアイドル状態となるタスクを生成
		/// </summary>
		public Task ToWaitTask()
		{
			// Polls IsCompleted, which becomes true only after the onComplete callbacks have run.
			return Task.Empty().WaitUntil( () => IsCompleted );
		}

		private void Awake()
		{
			character = GetComponentInChildren<Character>();
			textFrame = GetComponentInChildren<TextFrame>();
			background = GetComponentInChildren<Fader>();
		}

		/// <summary>
		/// 開始時のフェードイン
		/// </summary>
		private IEnumerator FadeInAnimation()
		{
			background.Fade(Fader.FadeMethod.FadeIn, 0.5f);

			var sp = background.GetComponent<UISlicedSprite>();
			// Waits until the background reaches half of its tween range, so the character starts
			// fading in before the background finishes. For example, with a tween from 0 to 1, the
			// loop ends once alpha reaches 0.5.
			while (sp.alpha < Math.Abs(background.tweener.to - background.tweener.from) * 0.5f)
			{
				yield return null;
			}

			if (fadingInCharacter)
			{
				character.FadeIn();
				while (character.IsFading) yield return null;
			}

			if (fadingInText)
			{
				textFrame.FadeIn();
				while (textFrame.IsFading) yield return null;
			}

			// Shows the first message once all fades are done, and from then on taps can advance
			// the cutscene.
			MoveNext();
		}

		/// <summary>
		/// 終了時のフェードアウト
		/// </summary>
		private IEnumerator FadeOutAnimation()
		{
			textFrame.FadeOut();
			while (textFrame.IsFading) yield return null;

			if (fadingOutCharacter)
			{
				// Cleared here, so a later run on a kept controller skips the character fade-out
				// unless the flag is set again.
				fadingOutCharacter = false;
				character.FadeOut();
				// Continues once alpha drops to half of the tween range, e.g. 0.5 for a 1-to-0
				// tween, without waiting for the fade to finish.
				while (character.Sprite.alpha > Math.Abs(character.Tweener.to - character.Tweener.from) * 0.5f)
				{
					yield return null;
				}
			}

			if (fadingOutBackground)
			{
				background.Fade(Fader.FadeMethod.FadeOut, 0.25f);
				while (background.IsFading) yield return null;
			}

			// Callbacks run before IsCompleted is set, so ToWaitTask waiters resume only after
			// them.
			onComplete(this);
			IsCompleted = true;

			textFrame.SetMessage(string.Empty);
			if (!isDontDestroyOnComplete)
			{
				Destroy(this.gameObject);
			}
			else
			{
				// A kept controller drops its callbacks so they do not fire again on the next run.
				onComplete = _ => { };
			}
		}

		#endregion
	}
}
