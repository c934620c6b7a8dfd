/*
 * Slides a raid icon between a closed position beside an adjuster object and a fixed open x of
 * -430, and makes it blink through a sprite animation. Slide-out plays the position tween at once.
 * Slide-in waits until either the parent's Guide object has moved far enough or 3.5 s have passed,
 * whichever comes first. Blinking starts only once SlideState is no longer OUT.
 */
using System.Collections;
using UnityEngine;

public class RaidIconAnimation : MonoBehaviour
{
    public enum AnimationSlideState
    {
        IN,
        OUT,
    }

    public AnimationSlideState SlideState { get; private set; }

    /// <summary>
    /// Set while a slide-in is waiting to play. Whichever guide coroutine clears it first plays the
    /// tween, and the other then gives up. A slide-out clears it to cancel both.
    /// </summary>
    private bool GuideWaitingFlag { get; set; }

    /// <summary>
    /// While this is set, a new slide starts from the current position instead of from the far end.
    /// Only AnimationSlideEnd clears it.
    /// </summary>
    private bool IsAnimationSlide { get; set; }

    private bool IsAnimationBlink
    {
        get
        {
            return blink.loop;
        }

        set
        {
            // Resetting before looping is turned on makes the blink restart from its first frame.
            if (value)
            {
                blink.Reset();
            }

            this.blink.loop = value;
        }
    }

    [SerializeField] private GameObject adjuster;
    [SerializeField] private TweenPosition slide;
    [SerializeField] private UISpriteAnimation blink;

    private const float GuideWaitTime = 3.5f;

    private float Wide
    {
        get { return UnityExtensions.FindChildObject(this.gameObject, "Background").transform.localScale.x; }
    }

    private float GuideButtonPoint
    {
        get
        {
            var guide = this.gameObject.transform.parent.FindChild("Guide");
            var scale = guide.transform.localScale;
            // Gives the left edge of the Guide object plus 5. Example: a Guide x of 150 and a
            // scale x of 60 give 150 - 30 + 5 = 125.
            return guide.transform.localPosition.x - scale.x / 2 + 5.0f;
        }
    }

    private float RaidIconPoint
    {
        // Gives the left edge of the closed icon. Example: an adjuster x of 300 and a Wide of 200
        // give a closed x of 200 and a point of 100. With the Guide value of 125 above, the guide
        // wait ends at once.
        get { return SlideClosePosition.x - Wide / 2; }
    }

    private Vector3 SlideClosePosition
    {
        get
        {
            var pos = adjuster.transform.localPosition;
            return new Vector3(pos.x - Wide / 2, this.gameObject.transform.localPosition.y, this.gameObject.transform.localPosition.z);
        }
    }

    private Vector3 SlideOpenPosition
    {
        get { return new Vector3(-430.0f, this.gameObject.transform.localPosition.y, this.gameObject.transform.localPosition.z); }
    }

    void Awake()
    {
        if (null == slide)
        {
            Debug.LogError("slide is null");
        }

        if (null == blink)
        {
            Debug.LogError("blink is null");
        }

        if (null == adjuster)
        {
            Debug.LogError("adjuster is null");
        }

        SlideState = AnimationSlideState.OUT;
        IsAnimationSlide = false;
        IsAnimationBlink = false;
        GuideWaitingFlag = false;
    }

    void OnDestroy()
    {
        StopAllCoroutines();
    }

    public void AnimationSlideInStart()
    {
        // A tween already aimed at the open position is left alone, so repeated calls do not
        // restart it.
        if (slide.to == SlideOpenPosition)
        {
            return;
        }

        AnimationSlideStart(AnimationSlideState.IN);
    }

    public void AnimationSlideOutStart()
    {
        if (slide.to == SlideClosePosition)
        {
            return;
        }

        AnimationSlideStart(AnimationSlideState.OUT);
    }

    private void AnimationSlideStart(AnimationSlideState state)
    {
        switch (state)
        {
            case AnimationSlideState.IN:
                // SlideState is set opposite to the target and flipped back by AnimationSlideEnd,
                // so it reads OUT during a slide-in.
                SlideState = AnimationSlideState.OUT;
                GuideWaitingFlag = true;
                if (IsAnimationSlide)
                {
                    slide.from = this.gameObject.transform.localPosition;
                }
                else
                {
                    slide.from = SlideClosePosition;
                }

                slide.to = SlideOpenPosition;
                IsAnimationSlide = true;
                slide.Reset();
                StartCoroutine(AnimationGuideWaitEnd());
                StartCoroutine(AnimationSlideStartWithGuide());
                break;

            case AnimationSlideState.OUT:
                SlideState = AnimationSlideState.IN;
                GuideWaitingFlag = false;
                if (IsAnimationSlide)
                {
                    slide.from = this.gameObject.transform.localPosition;
                }
                else
                {
                    slide.from = SlideOpenPosition;
                }

                slide.to = SlideClosePosition;
                IsAnimationSlide = true;
                slide.Reset();
                slide.Play(true);
                break;
        }
    }

    private void AnimationSlideEnd()
    {
        IsAnimationSlide = false;

        switch (SlideState)
        {
            case AnimationSlideState.OUT:
                SlideState = AnimationSlideState.IN;
                break;

            case AnimationSlideState.IN:
                SlideState = AnimationSlideState.OUT;
                break;
        }
    }

    IEnumerator AnimationGuideWaitEnd()
    {
        // Polls every frame while the guide point is still left of the icon point. It quits once
        // the timer or a slide-out has cleared the flag.
        while (GuideButtonPoint < RaidIconPoint)
        {
            if (!GuideWaitingFlag)
            {
                yield break;
            }

            yield return null;
        }

        GuideWaitingFlag = false;
        slide.Play(true);
    }

    IEnumerator AnimationSlideStartWithGuide()
    {
        yield return new WaitForSeconds(GuideWaitTime);

        if (!GuideWaitingFlag)
        {
            yield break;
        }

        GuideWaitingFlag = false;
        slide.Play(true);
    }

    public void AnimationBlinkStart()
    {
        StartCoroutine(AnimationSlideWaitEnd());
    }

    IEnumerator AnimationSlideWaitEnd()
    {
        // Waits while SlideState is OUT, which is its value after Awake and during a slide-in.
        while (SlideState == AnimationSlideState.OUT)
        {
            yield return null;
        }

        IsAnimationBlink = true;
    }

    public void AnimationBlinkStop()
    {
        IsAnimationBlink = false;
    }
}
