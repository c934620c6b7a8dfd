/*
 * Shows one chat log as a short-lived popup. Awake places the popup below the screen and reads the
 * wrap width and label parent from the panel, and Initialize needs both. Initialize instantiates
 * the message prefab, attaches the display component that matches the log type with a two-line
 * cap, and stretches the background to the number of lines. The popup then slides to its target
 * while it fades in, holds, fades out and destroys itself. A log type with no matching case
 * destroys the popup at once.
 */
using System.Linq;
using Aiming.IteratorTasks;
using UnityEngine;

namespace Chat
{
    public class InstantMessage : MonoBehaviour
    {
        [SerializeField]
        private GameObject chatMessagePrefab;

        [SerializeField]
        private GameObject backGroundSprite;

        [SerializeField]
        private UIPanel parentPanel;

        private GameObject labelParent;

        private float widthMax;

        private DisplayChatMessage chatMessage;
        /// <summary>
        /// All three durations are in seconds: 0.5 fading in, 1 holding and 2 fading out, so a
        /// popup lasts about 3.5 seconds after Initialize.
        /// </summary>
        private readonly float fadeInTime = 0.5f;

        private readonly float displayTime = 1f;

        private readonly float fadeOutTime = 2f;

        private readonly Vector3 toPosition = new Vector3(0, 112, -280);

        private void Awake()
        {
            // Starts below the screen by the screen height plus the background's scale, at the
            // same z as the target, so the slide changes only x and y.
            this.transform.position = Vector3.down * (Screen.height + this.backGroundSprite.transform.lossyScale.y)
                                      + Vector3.forward * this.toPosition.z;
            // In an NGUI panel, clipRange.z is the width of the clip region, and wrapping uses it
            // as the width limit.
            this.widthMax = this.parentPanel.clipRange.z;
            this.labelParent = this.parentPanel.FindChildObject("List");
        }

        public void Initialize(ChatLog log)
        {
            var messageText = this.chatMessagePrefab.InstantiateAsChildOf(this.labelParent);

            var lineCount = this.InitializeMessageText(messageText, log);

            var scale = this.backGroundSprite.transform.localScale;
            // Background height scales with line count. Example: a y scale of 30 with two lines
            // becomes 60.
            this.backGroundSprite.transform.localScale = new Vector3(
                scale.x,
                scale.y * lineCount,
                scale.z);

            // Only a null chatMessage, meaning no case matched, reaches this early destroy.
            if (this.chatMessage == null)
            {
                Object.Destroy(this.gameObject);
                return;
            }

            this.FadeInStart();
        }

        private int InitializeMessageText(GameObject obj, ChatLog log)
        {
            switch (log.MessageType)
            {
                case ChatMessageType.Player:
                    var playerChatMessage = obj.AddComponent<PlayerChatMessage>();
                    playerChatMessage.MaxLine = 2;
                    playerChatMessage.SetMessageData(log, this.widthMax);
                    this.chatMessage = playerChatMessage;
                    break;

                case ChatMessageType.Item:
                    var itemChatMessage = obj.AddComponent<ItemChatMessage>();
                    itemChatMessage.MaxLine = 2;
                    itemChatMessage.SetMessageData(log, this.widthMax);
                    this.chatMessage = itemChatMessage;
                    break;

                case ChatMessageType.System:
                    var systemChatMessage = obj.AddComponent<SystemChatMessage>();
                    systemChatMessage.MaxLine = 2;
                    systemChatMessage.SetMessageData(log, this.widthMax);
                    this.chatMessage = systemChatMessage;
                    break;
            }

            // If no case matched, chatMessage is still null and no lines are counted.
            return this.chatMessage == null ? 0 : this.chatMessage.labelList.Count;
        }

        /// <summary>
        /// Labels, background and position all animate together over fadeInTime. The fade-out chain
        /// starts only when the position tween finishes.
        /// </summary>
        private void FadeInStart()
        {
            for (var i = 0; i < this.chatMessage.labelList.Count; i++)
            {
                this.BeginTweenAlpha(this.chatMessage.labelList.ElementAt(i).gameObject, 0, 1, this.fadeInTime);
            }

            this.BeginTweenAlpha(this.backGroundSprite, 0, 1, this.fadeInTime);

            var tween = TweenPosition.Begin(this.gameObject, this.fadeInTime, this.toPosition);
            tween.method = UITweener.Method.EaseOut;

            tween.onFinished = _ =>
                {
                    this.FadeOutStart();
                };
        }

        private void FadeOutStart()
        {
            // The hold is a delayed task run as a coroutine on this component, and the fade-out
            // begins only after it ends.
            TaskExtension.DelayTask(Task.Empty(), this.displayTime)
                .OnComplete(
                    t =>
                        {
                            for (var i = 0; i < this.chatMessage.labelList.Count; i++)
                            {
                                this.BeginTweenAlpha(
                                    this.chatMessage.labelList.ElementAt(i).gameObject,
                                    1,
                                    0,
                                    this.fadeOutTime);
                            }

                            var tween = this.BeginTweenAlpha(this.backGroundSprite, 1, 0, this.fadeOutTime);

                            // Destruction hangs on the background tween alone. The label tweens
                            // use the same duration, so they end together.
                            tween.onFinished = _ =>
                                {
                                    Object.Destroy(this.gameObject);
                                };
                        })
                .Start(new CoroutineRunner(this));
        }

        private TweenAlpha BeginTweenAlpha(GameObject obj, int from, int to, float duration)
        {
            // TweenAlpha.Begin sets the target alpha. Setting from explicitly makes the fade start
            // from the given alpha rather than the current one.
            var tween = TweenAlpha.Begin(obj, duration, to);
            tween.from = from;
            tween.to = to;

            return tween;
        }
    }
}
