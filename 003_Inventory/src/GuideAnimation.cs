/*
 * Drives the guide bar with three effects. A TweenPosition slides the bar between an in and an out
 * position. An InfomationPanel cycles through a list of scrolling messages. An alert message
 * flashes in red while a new-icon sprite pulses. isOpen records the slide state the last request
 * asked for, and isPlaying stays true from a slide start until Finish clears it. The scroll list
 * and index are fields shared with a handler that is hooked onto the panel's OnFinishMoved only
 * once.
 */
using System.Collections.Generic;
using UnityEngine;
using System.Collections;
using System;
using SolteRex;

public class GuideAnimation : MonoBehaviour
{
    private const string guideStr = "Guide";
    private const string guideButtonStr = "GuideButton";
    private const string guideSlidePositionStr = "GuideSlidePosition";
    private const string backgroundStr = "Background";

    [SerializeField]
    private UISysFontLabel label;
    [SerializeField]
    private InfomationPanel info;
    [SerializeField]
    private Blink blink;
    [SerializeField]
    private GameObject blinkNewIcon;

    /// <summary>
    /// Holds the messages currently cycled by the OnFinishMoved handler; StartAnimationScroll
    /// replaces it wholesale.
    /// </summary>
    private List<string> scrollList;
    private int scrollCount;
    private bool isScrollHooked;

    public bool isPlaying { get; private set; }
    public bool isOpen { get; private set; }
    public bool isBlink { get; private set; }
    /// <summary>
    /// Open position: x fixed at -320, with the current y and z kept so only horizontal movement is
    /// tweened.
    /// </summary>
    private Vector3 inPosition { get { return new Vector3(-320, gameObject.transform.localPosition.y, gameObject.transform.localPosition.z); } }
    /// <summary>
    /// Closed position, derived from siblings under the parent: the GuideSlidePosition x minus half
    /// the background's scale x. For example, posX 200 and width 100 give x = 150.
    /// </summary>
    private Vector3 outPosition
    {
        get
        {
            var parent = gameObject.transform.parent.gameObject;
            var posX = parent.FindChildObject(guideSlidePositionStr).transform.localPosition.x;
            var width = parent.FindChildObject(guideStr, guideButtonStr, backgroundStr).transform.localScale.x;
            return new Vector3(posX - width / 2, gameObject.transform.localPosition.y, gameObject.transform.localPosition.z);
        }
    }
    private Vector3 resetPosition
    {
        get
        {
            // Label x is reset to -120 before a blink, with its own y and z kept.
            return new Vector3(-120, label.gameObject.transform.localPosition.y, label.gameObject.transform.localPosition.z); ;
        }
    }

    private void Awake()
    {
        isPlaying = false;
        isOpen = false;
        isBlink = false;
        if (null == label) Debug.LogError("label is null");
        if (null == info) Debug.LogError("info is null");
        if (null == blink) Debug.LogError("blink is null");
        if (null == blinkNewIcon) Debug.LogError("blinkNewIcon is null");
        // Runs after the null checks, so a missing blinkNewIcon is logged and then throws here.
        blinkNewIcon.GetComponent<UISprite>().enabled = false;
    }

    public enum e_SlideType
    {
        In,
        Out
    }

    /// <summary>
    /// The tween always runs from outPosition to inPosition. Play(true) slides in, and Play(false)
    /// reverses it to slide out.
    /// </summary>
    public void StartAnimationSlide(e_SlideType type)
    {
        var tweener = gameObject.GetComponent<TweenPosition>();
        tweener.to = inPosition;
        tweener.from = outPosition;

        switch (type)
        {
            case e_SlideType.In:
                // A repeated In is ignored once open. An In that arrives while a reverse
                // (slide-out) tween runs is not blocked, so the slide turns around.
                if (isOpen) return;
                if (tweener.direction == AnimationOrTween.Direction.Forward) tweener.Reset();
                if (tweener.direction == AnimationOrTween.Direction.Forward && isPlaying) return;
                isOpen = true;
                break;
            case e_SlideType.Out:
                if (!isOpen) return;
                // Ignores an Out while a slide-out is already running.
                if (tweener.direction == AnimationOrTween.Direction.Reverse && isPlaying) return;
                isOpen = false;
                break;
        }

        tweener.Play(isOpen);
        isPlaying = true;
    }
    /// <summary>
    /// Takes the finishing tweener and only clears isPlaying, which unblocks the guards above.
    /// </summary>
    private void Finish(UITweener Tween) { isPlaying = false; }

    public void StartAnimationScroll(List<Tuple<e_GuideKind, string>> scrollMessages)
    {
        // An empty list leaves the current scroll content untouched.
        if (scrollMessages.Count == 0) return;

        GuideDataLoader data = GuideDataLoader.Instance;
        var messages = new List<string>();

        // Sorts the caller's list in place by ascending priority. For example, priorities 3 and 1
        // give 3 - 1 = 2 > 0, so the priority-1 entry comes first.
        scrollMessages.Sort((x, y) => data.Find(x.Item1).priority - data.Find(y.Item1).priority);

        foreach (var t in scrollMessages) {
            // Only Event-group messages are kept when any exist. For example, [A(Event), B(other)]
            // scrolls just A.
            if (data.Find(t.Item1).group != e_GuidePriorityGroup.Event) continue;
            messages.Add(t.Item2);
        }

        // If no Event message exists, every message is scrolled, in priority order.
        if (messages.Count == 0) {
            foreach (var t in scrollMessages) messages.Add(t.Item2);
        }

        scrollList = messages;
        scrollCount = 0;
        info.Message = scrollList[scrollCount];
        // The handler reads scrollList and scrollCount through the fields, so it is attached once
        // and later calls just swap the list.
        if (isScrollHooked) return;
        isScrollHooked = true;

        info.OnFinishMoved += () =>
        {
            if (scrollList.Count == 0) return;
            scrollCount++;
            // Wraps the index. With 3 messages the sequence is 0, 1, 2, 0.
            if (scrollList.Count <= scrollCount) scrollCount = 0;
            info.Message = scrollList[scrollCount];
        };
    }

    public void StartAnimationBlink(string message)
    {
        // A blink already in progress ignores new requests, including their messages.
        if (isBlink) return;

        // Stops the scrolling panel and moves the label back to its reset position, so the alert
        // text shows in place.
        info.Stop();
        label.gameObject.transform.localPosition = resetPosition;

        isBlink = true;
        label.Text = message;
        SetColor(Color.red);
        StartBlinkNewIcon();
        // When the blink ends, the red state is cleared and the colours go back to white.
        blink.OnFinish += () =>
        {
            isBlink = false;
            SetColor(Color.white);
        };
        blink.StartBlink();
    }

    private void SetColor(Color c)
    {
        // Keeps the button's background white in every state and applies the colour only to its
        // label states and the guide label.
        var b = gameObject.FindChildAs<UILabelButton>(guideButtonStr);
        b.defaultColor = Color.white;
        b.pressed = Color.white;
        b.hover = Color.white;
        b.labelDefaultColor = c;
        b.labelHoverColor = c;
        b.labelPressedColor = c;

        label.color = c;
    }

    private void StartBlinkNewIcon()
    {
        blinkNewIcon.GetComponent<UISprite>().enabled = true;
        // Reuses an existing TweenAlpha if one is present. The alpha ping-pongs from 0, with a
        // half-second duration per leg.
        var alpha = blinkNewIcon.GetOrAddComponent<TweenAlpha>();
        alpha.style = UITweener.Style.PingPong;
        alpha.from = 0;
        alpha.duration = 0.5f;
        StartCoroutine(StopBlinkNewIcon(alpha));
    }
    private IEnumerator StopBlinkNewIcon(TweenAlpha alpha)
    {
        // Waits for the blink's own duration, then destroys the tween so the next blink adds a
        // fresh one, and hides the sprite.
        yield return new WaitForSeconds(blink.GetSeconds());
        Destroy(alpha);
        blinkNewIcon.GetComponent<UISprite>().enabled = false;
    }
}
