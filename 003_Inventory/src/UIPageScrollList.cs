/*
 * Pages a list of GameObjects through a UIGrid inside a UIDraggablePanel, and keeps the page panel
 * and OnChangedPage subscribers in step. With no reserved count, every item stays in
 * scrollListItems and each page shows a slice of it; items on other pages are parked inactive
 * under VoidArea. Once MaxCount reserves a total, the list holds only what is shown, and a page
 * change only updates the panel and raises the event. Redraws run as the DoRefresh coroutine, and
 * while it runs the doRefresh flag makes Move and Refresh fail. Deactivating during a redraw sets
 * refreshPending, and OnEnable then redraws again.
 */
using System;
using UnityEngine;
using System.Collections.Generic;
using System.Collections;

/// <summary>
/// ユーザーインターフェース用 ページ移動機能付きスクロールリスト
/// </summary>
public class UIPageScrollList : MonoBehaviour
{
    [SerializeField]
    private UIPageControlPanel _pageControlPanel;
    [SerializeField]
    private UIDraggablePanel _scroll;
    [SerializeField]
    private int _maxPerPage = 1;
    /// <summary>
    /// Zero means cached mode (see CacheItems). Any other value is used as the total item count for
    /// MaxPage.
    /// </summary>
    private int _reserveMaxCount;
    private bool _isPageLoop;
    private List<GameObject> scrollListItems = new List<GameObject>();

    private int _currentPage = 1;

    private bool doRefresh;

    private bool refreshPending;

    public event Action<PageInformation> OnChangedPage = (_) => { };

    private UIDraggablePanel Scroll
    {
        get
        {
            return _scroll;
        }
    }

    private UIPageControlPanel PageControlPanel
    {
        get
        {
            return _pageControlPanel;
        }
    }

    private UIGrid Grid
    {
        get
        {
            if (Scroll == null)
            {
                return null;
            }
            return Scroll.FindChildAs<UIGrid>("Grid");
        }
    }

    private GameObject VoidArea
    {
        get
        {
            return gameObject.FindChildObject("VoidArea");
        }
    }
    private bool CacheItems { get { return _reserveMaxCount == 0; } }

    /// <summary>
    /// 1ページ当たりの表示数を取得、設定
    ///
    /// (呼び出しの度に、再読み込みが走ります。再読み込み中に重ねて指示は無効になります)
    /// </summary>
    public int MaxPerPage
    {
        get
        {
            // A serialized 0 is read as 1, which keeps the divisions in MaxPage and the page
            // offsets valid.
            return _maxPerPage == 0 ? 1 : _maxPerPage;
        }
        set
        {
            if (value > 0)
            {
                _maxPerPage = value;
                // Clamps the page to the new page count. With 10 items at 2 per page on page 5,
                // setting 5 per page gives 2 pages, so the page becomes 2.
                _currentPage = Math.Min(_currentPage, MaxPage);
                Refresh();
            }
        }
    }

    /// <summary>
    /// 現在のページを取得、設定
    ///
    /// (呼び出しの度に、再読み込みが走ります。再読み込み中に重ねて指示は無効になります)
    /// </summary>
    public int CurrentPage
    {
        get
        {
            return _currentPage;
        }
        set
        {
            // Goes through Move, so out-of-range pages are ignored or wrapped, and the write is
            // dropped while a redraw runs.
            Move(value);
        }
    }

    /// <summary>
    /// 表示予定数を取得、設定
    /// </summary>
    public int MaxCount
    {
        get
        {
            return Math.Max(scrollListItems.Count, _reserveMaxCount);
        }
        set
        {
            _reserveMaxCount = value;
        }
    }

    /// <summary>
    /// 最大のページ数を取得
    /// </summary>
    public int MaxPage
    {
        get
        {
            if (_reserveMaxCount == 0)
            {
                if (scrollListItems.Count == 0)
                {
                    return 1;
                }

                // Ceiling division. 7 items at 3 per page give 6 / 3 + 1 = 3 pages, and 6 items
                // give 5 / 3 + 1 = 2.
                return (scrollListItems.Count - 1) / MaxPerPage + 1;
            }
            else
            {
                return (_reserveMaxCount - 1) / MaxPerPage + 1;
            }
        }
    }

    /// <summary>
    /// ページループを設定
    /// </summary>
    public bool IsPageLoop
    {
        get
        {
            return _isPageLoop;
        }
        set
        {
            _isPageLoop = value;
            // The panel field is set without calling its Refresh, so its buttons pick up the loop
            // rule on the panel's next update.
            _pageControlPanel.isPageLoop = value;
        }
    }

    /// <summary>
    /// 現在のページの表示オブジェクトのリストを取得
    /// </summary>
    public List<GameObject> ScrollListItems
    {
        get
        {
            if (CacheItems)
            {
                // In cached mode only the current page's slice is returned. With 7 items, 3 per
                // page and page 3, this is GetRange(6, 1).
                return scrollListItems.GetRange(CurrentIndex, CurrentItemCount);
            }
            return scrollListItems;
        }
    }

    /// <summary>
    /// 現在のページに表示しているオブジェクトの数を取得
    /// </summary>
    public int CurrentItemCount
    {
        get
        {
            if (CacheItems)
            {
                return Math.Min(MaxPerPage, (scrollListItems.Count - (CurrentPage - 1) * MaxPerPage));
            }
            return scrollListItems.Count;
        }
    }

    /// <summary>
    /// ページング処理で使用される開始インデックスを取得
    /// </summary>
    public int CurrentIndex
    {
        get
        {
            return (CurrentPage - 1) * MaxPerPage;
        }
    }

    /// <summary>
    /// list.ScrollListItems[ list.ListItemsCurrentIndex ] のインデックス番号を取得
    /// </summary>
    public int ListItemsCurrentIndex
    {
        get
        {
            // Equals CurrentIndex in cached mode and 0 otherwise, because an uncached list holds
            // only the displayed items.
            return CacheItems ? (CurrentPage - 1) * MaxPerPage : 0;
        }
    }

    void Awake()
    {
        // 自身の階層にあるオブジェクトを登録
        UIGrid grid = Grid;
        if (grid != null)
        {
            foreach (Transform items in grid.transform)
            {
                AddItem(items.gameObject, items.gameObject.name);
            }
        }

        if (_pageControlPanel != null)
        {
            // Assigning with = replaces any click handler already on these buttons. Both go
            // through Move, so they follow looping and the redraw lock.
            UIClickListener.Get(_pageControlPanel.FindChildObject("PrevButton")).onClick = _ =>
            {
                Prev();
            };
            UIClickListener.Get(_pageControlPanel.FindChildObject("NextButton")).onClick = _ =>
            {
                Next();
            };
        }
    }

    void Start()
    {
        Refresh();
    }

    void OnEnable()
    {
        if (refreshPending)
        {
            refreshPending = false;
            Refresh();
        }
    }

    void OnDisable()
    {
        // Only a running redraw is interrupted. Stopping the coroutine skips its remaining steps,
        // so the flag is cleared here and the redraw is replayed on the next OnEnable.
        if (doRefresh)
        {
            StopAllCoroutines();
            doRefresh = false;
            refreshPending = true;
        }
    }

    /// <summary>
    /// 子階層から指定オブジェクトを削除
    /// </summary>
    public void RemoveChildren(Predicate<GameObject> predicate)
    {
        // Removed objects are only taken out of the list; they are not destroyed or moved. The
        // following Refresh redraws even when the clamp kept the page. If the clamp already
        // started a redraw, Refresh simply returns false.
        if (scrollListItems.RemoveAll(predicate) > 0)
        {
            CurrentPage = Math.Min(CurrentPage, MaxPage);
            Refresh();
        }
    }

    /// <summary>
    /// リストに対しオブジェクトを登録します
    /// </summary>
    public T AddChild<T>(GameObject prefab) where T : Component
    {
        return AddChild(prefab).GetComponent<T>();
    }

    /// <summary>
    /// リストに対しオブジェクトを登録します
    /// </summary>
    public GameObject AddChild(GameObject prefab)
    {
        // 生成
        var o = Instantiate(prefab) as GameObject;
        if (o != null)
        {
            // The item is appended, so in cached mode it belongs to the last page.
            AddItem(o, prefab.name);

            // スクロール機能を無視して登録する処理
            UIGrid grid = Grid;
            // The item is shown at once only if it lands on the page being displayed, or if the
            // list is uncached. For example, at 3 per page with 3 items on page 1, a 4th item
            // makes MaxPage 2 while CurrentPage stays 1, so it is parked.
            if ((grid != null && CurrentPage == MaxPage) || !CacheItems)
            {
                AddItemToScroll(o);
                grid.Reposition();

                // When it is the only item on the page, the scroll view is reset and held within
                // its bounds.
                if (CurrentItemCount == 1)
                {
                    // 重複を防ぐためドロップ判定を再度構築
                    UIDraggablePanel scroll = Scroll;
                    if (scroll != null)
                    {
                        scroll.ResetPosition();
                        scroll.RestrictWithinBounds(true);
                    }
                }
            }
            else
            {
                PurgeItemFromScroll(o);
            }

            RefreshPageControlPanel();
        }
        return o;
    }

    /// <summary>
    /// 一番最初に表示しているオブジェクトを取得
    /// </summary>
    public GameObject FirstChild()
    {
        if (ScrollListItems.Count == 0)
        {
            return null;
        }
        return (ScrollListItems)[0];
    }

    /// <summary>
    /// 最初のページに移動
    /// </summary>
    public void ToFirstPage()
    {
        int page = 1;
        // Move already set _currentPage when the page changed; this also updates the panel when
        // Move made no change.
        if (Move(page))
        {
            _pageControlPanel.CurrentPage = _currentPage = page;
        }
    }

    /// <summary>
    /// 最後のページに移動
    /// </summary>
    public void ToLastPage()
    {
        int page = MaxPage;
        if (Move(page))
        {
            _pageControlPanel.CurrentPage = _currentPage = page;
        }
    }

    /// <summary>
    /// リストを空にする
    /// </summary>
    public void Clear()
    {
        // Each item is unparented before Destroy, because Destroy takes effect only at the end of
        // the frame, and until then the objects would still sit under the grid or VoidArea.
        foreach (GameObject o in scrollListItems)
        {
            o.transform.parent = null;
            Destroy(o);
        }
        scrollListItems.Clear();
        // An uncached list keeps its page, which the caller is filling in from the server.
        if (CacheItems)
        {
            _currentPage = 1;
        }

        // Clearing the reservation switches the list back to cached mode until MaxCount is set
        // again.
        MaxCount = 0;
    }

    /// <summary>
    /// 記憶部にオブジェクトを追加
    /// </summary>
    private void AddItem(GameObject o, string name)
    {
        scrollListItems.Add(o);
        // The name gets the new count, padded to two digits. The 5th item from prefab Item becomes
        // Item05, and the 123rd becomes Item123.
        o.name = string.Format("{0}{1:00}", name, scrollListItems.Count);
    }

    /// <summary>
    /// 表示上にオブジェクトを格納
    /// </summary>
    private void AddItemToScroll(GameObject o)
    {
        UIGrid grid = Grid;
        UIDraggablePanel scroll = Scroll;

        if (grid != null)
        {
            Utility.AddChild(grid.gameObject, o);
        }
        if (scroll != null)
        {
            o.transform.localPosition = scroll.transform.localPosition;
        }
        o.gameObject.SetActive(true);
    }

    /// <summary>
    /// 非表示状態にして、オブジェクトが格納されていない子オブジェクトへ格納
    /// </summary>
    private void PurgeItemFromScroll(GameObject o)
    {
        GameObject voidArea = VoidArea;
        if (voidArea != null)
        {
            o.transform.parent = voidArea.transform;
        }
        // The item is deactivated even when there is no VoidArea; it then keeps its current
        // parent.
        o.SetActive(false);
    }

    /// <summary>
    /// 前のページに移動
    /// </summary>
    public bool Prev()
    {
        // From page 1 this asks for page 0, which fails without looping and wraps to MaxPage with
        // it.
        return Move(CurrentPage - 1);
    }

    /// <summary>
    /// 次のページに移動
    /// </summary>
    public bool Next()
    {
        return Move(CurrentPage + 1);
    }

    /// <summary>
    /// 指定ページに移動
    /// </summary>
    /// <param name="page">移動先のページ番号 ( 1 ～ )</param>
    /// <returns>指定ページが不正の場合は false を返します。正常ならtrueを返します</returns>
    public bool Move(int page)
    {
        // A move requested during a redraw is rejected, not queued.
        if (doRefresh)
        {
            return false;
        }

        if (!IsPageLoop)
        {
            if (page <= 0 || page > MaxPage)
            {
                return false;
            }
        }
        else
        {
            // Wrapping sends any page below range to MaxPage and any page above range to 1. With 4
            // pages, 0 and -3 both become 4, while 5 and 9 both become 1.
            page = page <= 0 ? MaxPage : (page > MaxPage ? 1 : page);
        }

        // Moving to the page already shown returns true without redrawing or raising
        // OnChangedPage.
        if (_currentPage != page)
        {
            _currentPage = page;

            if (CacheItems)
            {
                Refresh();
            }
            else
            {
                // Uncached lists only update the page panel here, and the displayed items stay as
                // they are.
                RefreshPageControlPanel();
            }

            PageInformation info;
            info.CurrentPage = page;
            info.CurrentIndex = CurrentIndex;
            // StartCoroutine runs DoRefresh up to its first yield before it returns. So in cached
            // mode, when subscribers run, the new page's items are already in the grid but not yet
            // repositioned.
            OnChangedPage(info);
        }

        return true;
    }

    /// <summary>
    /// 再描画指示
    /// </summary>
    private bool Refresh()
    {
        if (doRefresh)
        {
            return false;
        }
        doRefresh = true;
        StartCoroutine(DoRefresh());
        return true;
    }

    /// <summary>
    /// 再描画
    /// </summary>
    /// <returns></returns>
    private IEnumerator DoRefresh()
    {
        try
        {
            UIDraggablePanel scroll = Scroll;
            UIGrid grid = Grid;

            // 画面上のオブジェクトを一度空きエリアに戻しておく
            var children = new List<Transform>();
            // Children are copied first because PurgeItemFromScroll reparents them, which would
            // change grid.transform while it is being enumerated.
            foreach (Transform child in grid.transform)
            {
                children.Add(child);
            }
            foreach (var child in children)
            {
                PurgeItemFromScroll(child.gameObject);
            }

            // In cached mode this is the current page's slice; in uncached mode it is every stored
            // item.
            foreach (var item in ScrollListItems)
            {
                AddItemToScroll(item);
            }

            yield return null;

            grid.Reposition();

            // 1フレーム以上待たないと、UIDraggablePanel の再チェック処理が行われない
            yield return null;

            // 重複を防ぐためドロップ判定を再度構築
            if (scroll != null)
            {
                scroll.ResetPosition();
                scroll.RestrictWithinBounds(true);
            }
        }
        finally
        {
            // Reset in finally so an exception does not leave the list ignoring all further moves;
            // a refresh interrupted by deactivation is reset in OnDisable.
            doRefresh = false;
        }
    }

    /// <summary>
    /// ページ移動コンポーネントの再描画を指示します
    /// </summary>
    public void RefreshPageControlPanel()
    {
        UIPageControlPanel pageControlPanel = PageControlPanel;
        if (pageControlPanel == null)
        {
            return;
        }

        // Each assignment triggers the panel's own Refresh, so the panel redraws twice.
        pageControlPanel.CurrentPage = CurrentPage;
        pageControlPanel.MaxPage = MaxPage;
    }

    /// <summary>
    /// 「余剰エリア非表示オブジェクト」を盗んで、スクロールリストを更新可能とします
    /// </summary>
    public void WakeUpScrollList()
    {
        VoidArea.SetActive(false);
    }

    /// <summary>
    /// スクロール位置を保ったまま、位置調整処理を再実行します
    /// </summary>
    /// <remarks>
    /// 閲覧中のスクロールバーの位置を保存して、位置調整を行いたい場合に使用できます
    /// </remarks>
    public void ResetScrollPosition()
    {
        // Unlike the end of DoRefresh, this does not call RestrictWithinBounds.
        Scroll.ResetPosition();
    }

    /// <summary>
    /// Payload of OnChangedPage: the new page number and the offset of its first item, (page - 1) *
    /// MaxPerPage.
    /// </summary>
    public struct PageInformation
    {
        public int CurrentPage;
        public int CurrentIndex;
    }
}
