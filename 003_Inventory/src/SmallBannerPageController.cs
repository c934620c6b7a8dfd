/*
 * Keeps the current banner page, wraps it within MaxPage, and turns the next and previous buttons
 * into OnClick calls that carry the direction. Presses are ignored while the banner animation's
 * IsTweenFinished is false; otherwise the page moves first, so subscribers already see the updated
 * CurrentPage.
 */
using System;
using UnityEngine;

public class SmallBannerPageController : MonoBehaviour
{
    // ----------------------------------------------
    // public プロパティ/イベント
    // ----------------------------------------------

    /// <summary>
    /// ページ数
    /// </summary>
    public int CurrentPage { get; private set; }

    /// <summary>
    /// 最大ページ数
    /// </summary>
    public int MaxPage { get; private set; }

    /// <summary>
    /// ページ遷移時のコールバック
    /// </summary>
    public Action<bool> OnClick = (isNext) => { };

    // ----------------------------------------------
    // シリアライズフィールド
    // ----------------------------------------------
    [SerializeField]
    private GameObject NextButton;
    [SerializeField]
    private GameObject PrevButton;
    [SerializeField]
    private SmallBannerAnimation bannerAnim;

    /// <summary>
    /// ページ数初期化
    /// </summary>
    private void Awake()
    {
        CurrentPage = 0;

        // MaxPage stays 0 until SetMaxPage is called after the banners load.
        UIClickListener.Get(NextButton).onClick = OnClickNext;
        UIClickListener.Get(PrevButton).onClick = OnClickPrev;
    }

    // ----------------------------------------------
    // public メソッド群
    // ----------------------------------------------

    /// <summary>
    /// 次ページボタンの押下イベント
    /// </summary>
    /// <param name="go"></param>
    public void OnClickNext(GameObject go = null)
    {
        if (!bannerAnim.IsTweenFinished)
        {
            return;
        }

        // The window's auto-advance timer also calls OnClickNext, passing no GameObject.
        ++CurrentPage;
        ValidatePageRange();
        OnClick(true);
    }

    /// <summary>
    /// 前ページボタンの押下イベント
    /// </summary>
    /// <param name="go"></param>
    public void OnClickPrev(GameObject go = null)
    {
        if (!bannerAnim.IsTweenFinished)
        {
            return;
        }

        --CurrentPage;
        ValidatePageRange();
        OnClick(false);
    }

    /// <summary>
    /// ページ数を保存する
    /// </summary>
    public void SetMaxPage(int num)
    {
        MaxPage = num;
    }

    /// <summary>
    /// ページが範囲内に収まるように調整
    /// MaxPageを超えていたら0、0未満ならMaxPage-1(最大数)
    /// </summary>
    private void ValidatePageRange()
    {
        // With MaxPage 0 the page is left as moved, so wrapping only starts once a count has been
        // set.
        if (MaxPage == 0)
        {
            return;
        }

        // With MaxPage 3, page 3 wraps to 0 and page -1 wraps to 2.
        CurrentPage = CurrentPage < MaxPage ? (CurrentPage >= 0 ? CurrentPage : MaxPage - 1) : 0;
    }
}
