/*
 * Makes a loading icon hop once when its touch field is clicked, raising it along a half sine wave
 * and settling it back at the height it had when the component woke. Awake records that base
 * height, hooks the click to start the jump coroutine and captures the default frame rate of every
 * sprite animation below it, including inactive ones. While a jump runs, the touch field is off so
 * clicks cannot stack jumps, and the animations play faster. OnEnable puts the position, touch
 * field and frame rates back, because disabling the object stops a running jump partway through.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class LoadingIconJump : MonoBehaviour
{
    [SerializeField] BoxCollider _touchField;

    [SerializeField] float _duration = 0.5f;
    [SerializeField] float _height = 30f;
    [SerializeField] float _animSpeedBoostValue = 1.5f;

    float _basePositionY;
    float _defalutAnimationFramesPerSecond;

    /// <summary>
    /// Each entry keeps its own default frame rate, so the rate can be restored after a boost. The
    /// struct holds a reference to the animation, which lets ForEach change the rate even though it
    /// works on copies.
    /// </summary>
    List<AnimTarget> _animations = new List<AnimTarget>();

    struct AnimTarget
    {
        public AnimTarget(UISpriteAnimation anim) : this()
        {
            _anim = anim;
            _defaultFramesPerSecond = _anim.framesPerSecond;
        }

        public UISpriteAnimation _anim { get; private set; }
        public int _defaultFramesPerSecond { get; private set; }

        public void SetAnimationFramesPerSecond(int fps)
        {
            _anim.framesPerSecond = fps;
        }

        public void SetDefaultAnimationFramesPerSecond()
        {
            _anim.framesPerSecond = _defaultFramesPerSecond;
        }
    }

    void Awake()
    {
        _basePositionY = transform.localPosition.y;
        UIClickListener.Get(_touchField.gameObject).onClick += (GameObject obj) =>
        {
            StartCoroutine(proc());
        };

        var animations = GetComponentsInChildren<UISpriteAnimation>(true);
        foreach (var animation in animations)
        {
            _animations.Add(new AnimTarget(animation));
        }
    }

    void OnEnable()
    {
        var pos = transform.localPosition;
        pos.y = _basePositionY;
        transform.localPosition = pos;
        _touchField.enabled = true;
        _animations.ForEach(x => x.SetDefaultAnimationFramesPerSecond());
    }

    IEnumerator proc()
    {
        _touchField.enabled = false;

        float rad = 0f;
        // This is an angular speed in radians per second, not a duration. For _duration 0.5 it is
        // 2π, so the sine passes its peak at 0.25 s and reaches π at 0.5 s.
        float duration = (Mathf.PI / _duration);

        _animations.ForEach(x =>
        {
            // The boosted rate is cut down to an int. For example, a default of 12 fps times 1.5
            // gives 18 fps.
            x.SetAnimationFramesPerSecond((int)(x._defaultFramesPerSecond * _animSpeedBoostValue));
        });

        while (true)
        {
            rad += duration * Time.deltaTime;
            var y = Mathf.Sin(rad);
            var pos = gameObject.transform.localPosition;
            // Once the angle passes π the sine turns negative. The icon then snaps to its base
            // height and the loop ends, so it never dips below where it started.
            if (y < 0f)
            {
                pos.y = _basePositionY;
                gameObject.transform.localPosition = pos;
                break;
            }

            pos.y = _basePositionY + y * _height;

            gameObject.transform.localPosition = pos;
            yield return null;
        }

        _touchField.enabled = true;

        _animations.ForEach(x =>
        {
            x.SetDefaultAnimationFramesPerSecond();
        });
    }
}
