/*
 * Base component for one rendered chat entry. A subclass's SetMessageData calls Initialize, which
 * writes the text into the prefab's "Text" label, measures it, and if it is too wide splits it
 * through MessageUtility.AdjustMultiLineString. Each extra line clones the base label and places
 * it one line height lower. MaxLine caps the line count, and the last shown line ends in an
 * ellipsis when text was cut. labelList holds every label, with the base label first, and its
 * count tells callers how many lines were drawn.
 */
namespace Chat
{
    using System.Collections.Generic;
    using System.Linq;

    using UnityEngine;

    using Color = UnityEngine.Color;

    public class DisplayChatMessage : MonoBehaviour
    {
        protected UISysFontLabel baseLabel;

        private static readonly string ThreePointLeader = "…";

        public List<UISysFontLabel> labelList = new List<UISysFontLabel>();

        /// <summary>
        /// Zero means no cap: every wrapped line gets a label.
        /// </summary>
        public int MaxLine { get; set; }

        public int LineHeight
        {
            get
            {
                return this.baseLabel.TextHeightPixels;
            }
        }

        public int LineCount
        {
            get
            {
                return this.labelList.Count;
            }
        }

        /// <summary>
        /// The text is set and OnUpdate is called before TextWidthPixels is read, because the width
        /// comes from the rendered text.
        /// </summary>
        protected void Initialize(string name, string text, Color textColor, float widthMax)
        {
            this.gameObject.RemovePanel();

            this.baseLabel = this.transform.FindChildAs<UISysFontLabel>("Text");
            this.labelList.Add(this.baseLabel);

            gameObject.name = name;
            this.baseLabel.Text = text;
            this.baseLabel.color = textColor;
            this.baseLabel.OnUpdate();
            if (this.baseLabel.TextWidthPixels > widthMax)
            {
                this.AddMultiLineLabel(widthMax);
            }
        }

        private void OnDestroy()
        {
            this.labelList.Clear();
        }

        /// <summary>
        /// Every label is toggled here so the cloned lines follow this component's active state.
        /// </summary>
        private void OnEnable()
        {
            this.labelList.ForEach(x => x.gameObject.SetActive(true));
        }

        private void OnDisable()
        {
            this.labelList.ForEach(x => x.gameObject.SetActive(false));
        }

        public virtual void SetMessageData(ChatLog log, float widthMax)
        {
        }

        protected void AddMultiLineLabel(float widthMax)
        {
            // Measuring overwrites baseLabel.Text with trial substrings, which is why AddLabel
            // writes the first line back from the queue.
            var messageList = MessageUtility.AdjustMultiLineString(widthMax, this.baseLabel);
            if (!messageList.Any())
            {
                return;
            }

            // Example: with MaxLine 2 and five wrapped lines, max is 2 and the remaining three
            // trigger the ellipsis.
            var max = this.MaxLine != 0 ? this.MaxLine : messageList.Count;
            this.AddLabel(messageList, max);
        }

        private void AddLabel(Queue<string> messageList, int max)
        {
            this.baseLabel.Text = messageList.Dequeue();

            for (var i = 1; i < max; i++)
            {
                if (!messageList.Any())
                {
                    return;
                }

                var newLabel = this.baseLabel.gameObject.InstantiateAsChildOf(this.baseLabel.transform.parent)
                    .GetComponent<UISysFontLabel>();
                newLabel.Text = messageList.Dequeue();
                var tf = newLabel.transform;
                tf.localPosition = this.baseLabel.transform.localPosition
                                   + this.LineHeight * i * Vector3.down;

                this.labelList.Add(newLabel);
            }

            // Lines still queued were not shown, so the last visible line is marked as cut off.
            if (messageList.Any())
            {
                var omitText = this.OmitText(this.labelList[this.labelList.Count - 1].Text);
                this.labelList[this.labelList.Count - 1].Text = omitText;
            }
        }

        private string OmitText(string text)
        {
            // Drops the last two characters and appends the ellipsis, so "abcdef" becomes "abcd…".
            return text.Substring(0, text.Length - 2) + ThreePointLeader;
        }
    }
}
