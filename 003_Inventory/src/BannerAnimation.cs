/*
 * Runs a looping horizontal slideshow using two sprites that swap roles: the main sprite is on
 * screen and the next one waits at the right edge. AnimationSlideStart assigns textures and link
 * handlers. WaitForSecondsAfterSlide then waits for any fade and for Interval seconds before
 * tweening both sprites left. AllFinishWait waits until Finish has flagged both tweens, then calls
 * banner.GotoBannerPage(TargetNo, false), which comes back into AnimationSlideStart and continues
 * the loop. Banner sets WindowWidth, WindowPosition, ClippingRange and Interval before the first
 * call.
 */
using System;
using System.Collections;
using UnityEngine;

public class BannerAnimation : MonoBehaviour
{
    /* 非公開プロパティ */
    private bool Texture1FinishFlag { get; set; }
    private bool Texture2FinishFlag { get; set; }
    /* 公開プロパティ */
    public bool IsPlaying
    {
        get
        {
            return _isPlaying;
        }
        set
        {
            _isPlaying = value;
        }
    }
    public int Interval
    {
        get
        {
            return _interval;
        }
        set
        {
            _interval = value;
        }
    }

    /// <summary>
    /// Index of the banner shown on the next sprite once AddTargetNo has run; it wraps back to 0
    /// after the last banner.
    /// </summary>
    public int TargetNo { get; private set; }
    public float WindowWidth { get; set; }
    public Vector3 WindowPosition { get; set; }
    public GameObject MainTexture { get; private set; }
    /// <summary>
    /// Whichever of the two sprites is not MainTexture, so assigning MainTexture swaps the two
    /// roles.
    /// </summary>
    public GameObject NextTexture
    {
        get
        {
            return !(MainTexture == texture1.gameObject) ? texture1.gameObject : texture2.gameObject;
        }
    }

    /// <summary>
    /// Reads and writes the UIPanel on this same object, so that component must be present.
    /// </summary>
    public Vector4 ClippingRange
    {
        get
        {
            return gameObject.GetComponent<UIPanel>().clipRange;
        }
        set
        {
            gameObject.GetComponent<UIPanel>().clipRange = value;
        }
    }
    public enum textureKind
    {
        main = 0,
        next,
    }
    /* 非インスペ項目 */
    private float _tweenStartPosition;
    private bool _isPlaying = false;
    private int _interval = 0;
    /// <summary>
    /// Length of each slide tween, in seconds.
    /// </summary>
    private float _duration = 0.3f;
    [SerializeField]
    private UISprite texture1;
    [SerializeField]
    private UISprite texture2;
    [SerializeField]
    private Banner banner;

    private void Awake()
    {
        if (null == texture1)
        {
            Debug.LogError("texture1 is null");
        }
        if (null == texture2)
        {
            Debug.LogError("texture2 is null");
        }
        if (null == banner)
        {
            Debug.LogError("banner is null");
        }
    }

    /// <summary>
    /// Adds WindowPosition to the current position instead of replacing it, so calling this twice
    /// moves the object twice.
    /// </summary>
    public void InitializePosition()
    {
        this.gameObject.transform.localPosition = new Vector3(this.gameObject.transform.localPosition.x + this.WindowPosition.x,
            this.gameObject.transform.localPosition.y + this.WindowPosition.y, this.gameObject.transform.localPosition.z);
    }

    //◆スライドアニメーション
    public void AnimationSlideStart(int index, bool initialize)
    {
        IsPlaying = true;
        StopAllCoroutines();
        SetSelectButtonColor(index);
        if (initialize)
        {
            TargetNo = index;
            MainTexture = texture1.gameObject;
            SetTexture(TargetNo, textureKind.main);
            SetLinkPage(TargetNo, textureKind.main);
            SetPosition();
            if (banner.BannerList.Count < 2)
            {
                return;
            }
            AddTargetNo();
            SetTexture(TargetNo, textureKind.next);
            SetLinkPage(TargetNo, textureKind.next);
        }
        else
        {
            // The previous next sprite already holds the TargetNo texture, so only the new next
            // sprite is loaded. In this branch the index only chooses which button is highlighted.
            MainTexture = NextTexture;
            AddTargetNo();
            SetTexture(TargetNo, textureKind.next);
            SetLinkPage(TargetNo, textureKind.next);
        }
        StartCoroutine(WaitForSecondsAfterSlide());
    }

    private void OnDestroy()
    {
        StopAllCoroutines();
    }

    // スライド後のアニメーションへ繋ぐ
    IEnumerator WaitForSecondsAfterSlide()
    {
        // The slide waits while the screen is fading or blacked out, so that the interval counts
        // only visible time.
        while ((MainSystem.Instance != null && MainSystem.Instance.Fader.IsFading) || MainSystem.Instance.Fader.IsBlackedOut)
        {
            yield return null;
        }
        yield return new WaitForSeconds(this.Interval);

        // The flags are cleared before AllFinishWait starts, so completions from an earlier slide
        // cannot end this one.
        Texture1FinishFlag = false;
        Texture2FinishFlag = false;
        StartCoroutine(AllFinishWait());
        Vector3 position = MainTexture.transform.localPosition;
        SetTweenSetting(MainTexture.gameObject.GetComponent<TweenPosition>(), new Vector3(-this.WindowWidth, position.y, position.z), Vector3.zero);
        position = NextTexture.transform.localPosition;
        SetTweenSetting(NextTexture.gameObject.GetComponent<TweenPosition>(), new Vector3(_tweenStartPosition, position.y, position.z), new Vector3(this.WindowWidth, position.y, position.z));
    }
    //TweenPositionのセットアップ
    private void SetTweenSetting(TweenPosition tween, Vector3 toPosition, Vector3 fromPosition)
    {
        tween.to = toPosition;
        tween.from = fromPosition;
        tween.Reset();
        tween.duration = _duration;
        tween.enabled = true;
    }
    //Tween再生中のみアタッチされているテクスチャの位置修正
    public void SetPosition()
    {
        // Stops both tweens, puts texture1 at the start position and texture2 one window width to
        // the right.
        texture1.gameObject.GetComponent<TweenPosition>().enabled = false;
        texture2.gameObject.GetComponent<TweenPosition>().enabled = false;
        texture1.transform.localPosition = new Vector3(_tweenStartPosition, texture1.transform.localPosition.y, texture1.transform.localPosition.z);
        texture2.transform.localPosition = new Vector3(this.WindowWidth, texture2.transform.localPosition.y, texture2.transform.localPosition.z);
    }
    //EventDelegateでTweenFinishが1回目送られているか
    private void Finish(UITweener tween)
    {
        tween.enabled = false;
        if (texture1 == tween.gameObject.GetComponent<UISprite>())
        {
            Texture1FinishFlag = true;
        }
        if (texture2 == tween.gameObject.GetComponent<UISprite>())
        {
            Texture2FinishFlag = true;
        }
    }
    //全部Finish
    IEnumerator AllFinishWait()
    {
        while (!Texture1FinishFlag)
        {
            yield return null;
        }
        while (!Texture2FinishFlag)
        {
            yield return null;
        }
        banner.GotoBannerPage(TargetNo, false);
    }
    //現在指しているバナー番号
    private void AddTargetNo()
    {
        if (banner.BannerList.Count - 1 > TargetNo)
        {
            TargetNo += 1;
        }
        else
        {
            TargetNo = 0;
        }
    }

    public void SetEnabled(bool flag)
    {
        texture1.enabled = flag;
        texture2.enabled = flag;
    }

    private void SetLinkPage(int index, textureKind kind)
    {
        BannerTextureItem script;
        if (kind == textureKind.main)
        {
            script = MainTexture.GetComponent<BannerTextureItem>();
        }
        else
        {
            script = NextTexture.GetComponent<BannerTextureItem>();
        }
        script.Link = banner.BannerList[index].link;
        // Both handlers are removed before one is added, so repeated calls never stack
        // subscriptions. before_login opens the link externally; the other kinds open it in a
        // WebWindow.
        script.OnGotoBannerLink -= GotoBannerLinkOpenURL;
        script.OnGotoBannerLink -= GotoBannerLinkOpenWebView;
        switch (banner.Kind)
        {
            case Banner.bannerKind.before_login:
                script.OnGotoBannerLink += GotoBannerLinkOpenURL;
                break;
            case Banner.bannerKind.after_login:
            case Banner.bannerKind.gacha:
                script.OnGotoBannerLink += GotoBannerLinkOpenWebView;
                break;
        }
    }

    private void SetTexture(int index, textureKind kind)
    {
        UISprite sprite;
        if (kind == textureKind.main)
        {
            sprite = MainTexture.GetComponent<UISprite>();
        }
        else
        {
            sprite = NextTexture.GetComponent<UISprite>();
        }
        Texture2D texture = banner.BannerList[index].texture;
        // The texture is reassigned only when it differs from the material's current one, and it
        // is set with a fixed 920x600 size.
        if (sprite.GetComponent<Renderer>().material.mainTexture != texture)
        {
            sprite.SetTextureAsBanner(texture, new Vector3(920.0f, 600.0f, 0.0f));
        }
    }

    private void SetSelectButtonColor(int index)
    {
        banner.SetSelectButtonColor(index);
    }

    private void GotoBannerLinkOpenURL(string link)
    {
        Application.OpenURL(link);
    }

    private void GotoBannerLinkOpenWebView(string link)
    {
        banner.OpenWebView("INFORMATION", link);
    }
}
