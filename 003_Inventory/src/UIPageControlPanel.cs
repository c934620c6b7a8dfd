/*
 * Displays page numbers and enables the page buttons. Setting CurrentPage or MaxPage stores the
 * value and at once calls Refresh, which looks up the children named PageLabel, PrevButton and
 * NextButton and updates whichever exist. Values are stored unchecked, so keeping them in range is
 * up to the caller.
 */
using UnityEngine;

/// <summary>
/// ユーザーインターフェース用 画面の「ページ移動系コンポーネント」を操作します
/// </summary>
public class UIPageControlPanel : MonoBehaviour
{
    /// <summary>
    /// ページループを設定
    /// </summary>
    public bool isPageLoop;

    private static readonly string pageLabelLabel = "PageLabel";
    private static readonly string pageCountLabel = "{0}/{1}";
    private static readonly string prevUuttonLabel = "PrevButton";
    private static readonly string nextButtonLabel = "NextButton";

    /// <summary>
    /// Both start at 1, so a panel that was never set shows "1/1".
    /// </summary>
    private int _currentPage = 1;
    private int _maxPage = 1;

    /// <summary>
    /// 現在のページを取得、設定
    /// </summary>
    public int CurrentPage
    {
        get
        {
            return _currentPage;
        }
        set
        {
            _currentPage = value;
            Refresh();
        }
    }

    /// <summary>
    /// 最大のページを取得、設定
    /// </summary>
    public int MaxPage
    {
        get
        {
            return _maxPage;
        }
        set
        {
            _maxPage = value;
            Refresh();
        }
    }

    /// <summary>
    /// 更新するための指示
    /// </summary>
    private void Refresh()
    {
        UISysFontLabel pageLabel = gameObject.FindChildAs<UISysFontLabel>(pageLabelLabel);
        if (pageLabel != null)
        {
            pageLabel.Text = string.Format(pageCountLabel, CurrentPage, MaxPage);
        }

        UIButtonBase prevButton = gameObject.FindChildAs<UIButtonBase>(prevUuttonLabel);
        if (prevButton)
        {
            // Without looping, prev needs current > 1 and next needs current < max. With looping,
            // both stay enabled unless there is only one page. For example, 1/3 without looping
            // turns prev off and next on.
            prevButton.isEnabled = isPageLoop ? MaxPage != 1 : CurrentPage > 1;
        }
        UIButtonBase nextButton = gameObject.FindChildAs<UIButtonBase>(nextButtonLabel);
        if (nextButton)
        {
            nextButton.isEnabled = isPageLoop ? MaxPage != 1 : CurrentPage < MaxPage;
        }
    }
}
