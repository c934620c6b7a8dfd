/*
 * Shows server-sent announcements in a scrolling label, cycling through the messages held in the
 * player's shared ChatMessageManager. Start downloads the announcement JSON only when the stored
 * next-inquiry time is unset or has passed. SetMessages replaces the shared list, and
 * IncrementMessage picks the message to show. A cycle of tweens then repeats: BeginTween waits
 * `delay`, scrolls the text off to the left and calls OnHalfPoint. OnHalfPoint switches the
 * message and slides it in from the right edge, and OnFinish starts the next cycle. Tapping the
 * label opens the current message's URL in a web view.
 */
using UnityEngine;
using Aiming.IteratorTasks;
using System;
using System.Collections;
using System.Linq;
using System.Collections.Generic;
using MiniJSON;

namespace Chat
{
	public struct AnnounceMessage
	{
		public AnnounceMessage(string message, string url, string title, uint color16, int displayTime) : this()
		{
			Message = message;
			URL = url;
			ViewTitle = title;
			// The colour is read as 0xRRGGBB and the top byte is ignored; for example 0xFF8000
			// gives r=1, g=128/255≈0.50, b=0, with alpha always 1.
			TextColor = ToRGB(color16);
			// The display limit is absolute server time; with displayTime 0 the message counts as
			// expired at its first check in IncrementMessage.
			DisplayLimitTime = MainSystem.Instance.ClockSynchronizer.ServerClock + new TimeSpan(0, 0, displayTime);
		}
		private Color ToRGB(uint val)
		{
			float num = (float)(1.0 / 255);
			Color result = Color.black;
			result.r = num * (float)((val & 0xff0000) >> 16);
			result.g = num * (float)((val & 0xff00) >> 8);
			result.b = num * (float)(val & 0xff);
			result.a = 1f;
			return result;
		}
		public string Message { get; private set; }
		public string URL { get; private set; }
		public string ViewTitle { get; private set; }
		public Color TextColor { get; private set; }
		public DateTime DisplayLimitTime { get; private set; }
	}
	
	public partial class ChatAnnouncer : MonoBehaviour
	{
		[SerializeField]
		private UIPanel panel = null;

		[SerializeField]
		private TweenPosition tweener = null;

		[SerializeField]
		private UISysFontLabel label = null;

        [SerializeField]
        private BoxCollider announceCollider = null;

		/// <summary>
		/// These are the JSON keys that SetMessages reads from the downloaded object and from each
		/// entry in its messages array.
		/// </summary>
		private readonly string nextInquiryTimeKey = "newest_display_start_time";
		
		private readonly string messagesKey = "messages";
		private readonly string messageColorKey = "color";
		private readonly string messageTextKey = "message";
		private readonly string displayTimeKey = "display_time";
        private readonly string messageURLKey = "url";
        private readonly string webViewTitleKey = "title";

        /// <summary>
        /// These are static, so every announcer shares them; when the parameter loader is still
        /// loading, Awake keeps earlier values, which start at 0.
        /// </summary>
        private static float delay;
		private static float speed;
		/// <summary>
		/// Set once a message has been picked and cleared by OnFinish, so the first OnHalfPoint
		/// after a download keeps the message GetAnnounceMessage already chose.
		/// </summary>
		private bool isFirst;
		private int index;
		
		private ChatMessageManager messageMgr = null;
		private AnnounceMessage currentMessage;

		void Awake()
		{
            announceCollider.enabled = false;
			label.Text = string.Empty;
			
			if (!CommonParameterLoader.Instance.Loading)
			{
				delay = CommonParameterLoader.Instance.getFloatData(SolteRex.e_CommonParameter_Float.ANNOUNCE_TWEEN_DELAY);
				speed = CommonParameterLoader.Instance.getFloatData(SolteRex.e_CommonParameter_Float.ANNOUNCE_TWEEN_SPEED);
			}
			
			messageMgr = COwnPlayerData.Instance.ChatMessageManager;
		}

		void Start()
		{
			tweener.style = UITweener.Style.Once;

            UIClickListener.Get(this.gameObject).onClick += delegate(GameObject _)
            {
                if(string.IsNullOrEmpty(currentMessage.URL))
                {
                    return;
                }

                MainScene.Instance.OpenWebView(currentMessage.ViewTitle, currentMessage.URL);
            };
			// If the download is skipped, no tween cycle starts and the label stays empty.
			if (this.messageMgr.nextInquiryTime != new DateTime(0) && this.messageMgr.nextInquiryTime > MainSystem.Instance.ClockSynchronizer.ServerClock)
			{
				return;
			}
			
			string url = new URIResourceLoader().GetURI("ChatAnnounceTelops", null);
			StartCoroutine(GetAnnounceMessage(url));
		}
		
		private IEnumerator GetAnnounceMessage(string url)
		{
			using (WWW www = new WWW(url))
			{
				yield return www;
				
				if (!string.IsNullOrEmpty(www.error))
				{
					Debug.LogError(www.error);
					yield break;
				}
				
				// An error or an empty body stops the coroutine before any message or tween is set
				// up.
				if (www.text == string.Empty)
				{
					yield break;
				}
				
				var jsonData = Json.Deserialize(www.text) as Dictionary<string, object>;
				this.SetMessages(jsonData);
				this.IncrementMessage();
				this.BeginTween();
			}
		}
		
		/// <summary>
		/// Replaces the shared list with the downloaded one; the next download waits until
		/// newest_display_start_time (Unix seconds). color is hex text, display_time seconds.
		/// </summary>
		private void SetMessages(Dictionary<string, object> json)
		{
			if (json == null) return;
			object v;
			if (json.TryGetValue(nextInquiryTimeKey, out v) && v != null)
				messageMgr.nextInquiryTime = UnixTime.FromUnixTime(Convert.ToInt64(v)).ToLocalTime();
			// When messages is missing or is not a list, the previous list is kept; entries that
			// are not objects are dropped by OfType.
			if (!json.TryGetValue(messagesKey, out v) || !(v is List<object>)) return;
			// Missing color or display_time fall back to "0", which gives black text and an
			// immediate expiry. Color is parsed as base-16 text, so "ff8000" becomes 0xFF8000.
			messageMgr.announceMessages = ((List<object>)v).OfType<Dictionary<string, object>>().Select(m => new AnnounceMessage(
				Str(m, messageTextKey), Str(m, messageURLKey), Str(m, webViewTitleKey),
				Convert.ToUInt32(Str(m, messageColorKey) ?? "0", 16), Convert.ToInt32(Str(m, displayTimeKey) ?? "0"))).ToList();
		}

		private static string Str(Dictionary<string, object> d, string key)
		{
			object v;
			return d.TryGetValue(key, out v) && v != null ? v.ToString() : null;
		}

		private void IncrementMessage()
		{
			if (this.isFirst)
			{
				return;
			}
			
			// An expired current message is removed from the shared list. Remove matches by struct
			// field values, so on the first call the default message matches nothing.
			if (this.currentMessage.DisplayLimitTime < MainSystem.Instance.ClockSynchronizer.ServerClock)
			{
				this.messageMgr.announceMessages.Remove(this.currentMessage);
			}
			
			// With nothing left the label is cleared; OnHalfPoint then ends the tween chain, and
			// nothing in this class restarts it.
			if (!this.messageMgr.announceMessages.Any())
			{
				this.label.Text = string.Empty;
				return;
			}
			
			this.isFirst = true;
			// The index wraps to 0 once it passes the end, for example after a removal shortens
			// the list. With 3 messages, index 3 becomes 0.
			this.index = this.index < this.messageMgr.announceMessages.Count ? this.index : 0;
			this.currentMessage = this.messageMgr.announceMessages.ElementAt(this.index);
			this.index++;
			this.label.Text = this.currentMessage.Message;
			this.label.color = this.currentMessage.TextColor;
			// The collider is enabled only for messages that carry a URL.
			this.announceCollider.enabled = !string.IsNullOrEmpty(this.currentMessage.URL);
        }

		public void BeginTween()
		{
			TaskExtension.DelayTask(Task.Empty(), delay)
				.OnComplete(delegate(Task t)
			{
				tweener.position = tweener.from = Vector3.zero;
				// This reduces to 2 × textWidth / speed. With a clip width of 400, a text width of
				// 200 and a speed of 100: 800/100/(400/200) = 4 seconds, moving to x = -200.
				tweener.duration = panel.clipRange.z * 2 / speed / (panel.clipRange.z / label.TextWidthPixels);
				tweener.to.x = -label.TextWidthPixels;
				TweenPosition.Begin(tweener.gameObject, tweener.duration, tweener.to).onFinished = OnHalfPoint;
			}).Start(new CoroutineRunner(this));
		}

		private void OnHalfPoint(UITweener tw)
		{
			this.IncrementMessage();
			if (!this.messageMgr.announceMessages.Any())
			{
				return;
			}
			
			// The next text starts at the right edge of the clip and slides back to 0. With a
			// width of 400 and a speed of 100 this takes 8 seconds.
			tweener.position = tweener.from = Vector3.right * panel.clipRange.z;
			tweener.to = Vector3.zero;
			tweener.duration = panel.clipRange.z * 2 / speed;
			
			TweenPosition.Begin(tweener.gameObject, tweener.duration, tweener.to).onFinished = OnFinish;
		}

		private void OnFinish(UITweener tw)
		{
			// BeginTween only schedules the delayed tween, so isFirst is already false when the
			// next OnHalfPoint runs and switches the message.
			this.BeginTween();
			this.isFirst = false;
		}
	}
}
