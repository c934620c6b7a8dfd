/*
 * Drives a window's open animation through a TweenScale found on this object or its children.
 * Initialize collapses the tween target to zero scale. BeginTween then grows it to the tween's end
 * scale over the tween's duration. The views here call Initialize before hiding a window, so its
 * next tween starts from zero.
 */
using UnityEngine;

/// <summary>
/// ウィンドウを開くときの拡大アニメーションを制御させるクラス
/// </summary>
public class WindowScaler : MonoBehaviour
{
    [SerializeField]
    private UISlicedSprite background;

    [SerializeField]
    private UISlicedSprite title;

    [SerializeField]
    private UISysFontLabel titleLabel;

    private TweenScale tweener;

    private void Awake()
    {
        // Cached in Awake so that Initialize and BeginTween can use it from Start onward.
        tweener = transform.GetComponentInChildren<TweenScale>();
    }

    private void Start()
    {
        Initialize();
    }

    /// <summary>
    /// ウィンドウ内のパーツに大きさを指定する
    /// </summary>
    public void SetSize(Vector2 backgroundSize, Vector2 titleSize)
    {
        background.transform.localScale = backgroundSize;
        title.transform.localScale = titleSize;
    }

    /// <summary>
    /// ウィンドウのタイトルをセットする。
    /// </summary>
    public void SetTitle(string titleText)
    {
        titleLabel.Text = titleText;
    }

    /// <summary>
    /// ウィンドウを開くときのアニメーションを再生する
    /// </summary>
    public void BeginTween()
    {
        TweenScale.Begin(tweener.gameObject, tweener.duration, tweener.to);
    }

    public void Initialize()
    {
        tweener.transform.localScale = Vector3.zero;
        // Setting from to zero makes later tweens start at zero size.
        tweener.from = Vector3.zero;
    }
}
