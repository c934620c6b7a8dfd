/*
 * Shows a list of GameObjects one page at a time under a draggable panel's "Table" child, with a
 * page control panel that shows and changes the page. Items are held in scrollListItems. With no
 * reserved count the list holds every item and only the current page's slice is attached to the
 * table. A nonzero reserved count (MaxCount) makes paging update only the control panel and raise
 * OnChangedPage, so the caller can refill the list. Refresh runs a coroutine guarded by doRefresh,
 * and OnDisable/OnEnable carry an interrupted refresh over to the next enable.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using Object = UnityEngine.Object;

/// <summary>
/// VertialScrollView + UITable の二段重ねを使ってのスクロールリスト表示。
/// VertialScrollView の子に UIPageScrollListTable をいれて、その子に UITable がいることを期待する。
/// 1ページに表示できる項目数を指定してページング表示する。
/// ページは、 UIPageControlPanel で操作する。
/// </summary>
public class UIPageScrollListTable : MonoBehaviour
{
    public struct PageInformation
    {
        public int CurrentPage;
        public int CurrentIndex;
    }

    [SerializeField] UIPageControlPanel _pageControlPanel;
    [SerializeField] UIDraggablePanel _scroll;
    [SerializeField] int _maxPerPage = 1;

    List<GameObject> scrollListItems = new List<GameObject>();

    /// <summary>
    /// Zero selects cached mode (CacheItems). A nonzero value fixes the total that MaxPage uses,
    /// whatever number of items is held.
    /// </summary>
    int _reserveMaxCount;
    int _currentPage = 1;

    /// <summary>
    /// True while DoRefresh is running; refreshPending records a refresh that OnDisable cut short.
    /// </summary>
    bool doRefresh;
    bool refreshPending;

    /// <summary>
    /// Starts with an empty handler, so Move can invoke it without a null check.
    /// </summary>
    public event Action<PageInformation> OnChangedPage = (_) => { };

    UIDraggablePanel Scroll
    {
        get { return _scroll; }
    }

    UIPageControlPanel PageControlPanel
    {
        get { return _pageControlPanel; }
    }

    UITable Table
    {
        get { return Scroll == null ? null : Scroll.FindChildAs<UITable>("Table"); }
    }

    GameObject VoidArea
    {
        get { return gameObject.FindChildObject("VoidArea"); }
    }

    bool CacheItems
    {
        get { return _reserveMaxCount == 0; }
    }

    public int MaxPerPage
    {
        // Treats 0 as 1 so the page arithmetic never divides by zero.
        get { return _maxPerPage == 0 ? 1 : _maxPerPage; }
        set
        {
            if (value > 0) {
                _maxPerPage = value;
                // Keeps the page in range when pages grow. For example, 25 items on page 3 with 10
                // per page, set to 20 per page, gives MaxPage 2, so the page becomes 2.
                _currentPage = Math.Min(_currentPage, MaxPage);
                Refresh();
            }
        }
    }

    public int CurrentPage
    {
        get { return _currentPage; }
        set { Move(value); }
    }

    public int MaxCount
    {
        get { return Math.Max(scrollListItems.Count, _reserveMaxCount); }
        set { _reserveMaxCount = value; }
    }

    public int MaxPage
    {
        get
        {
            // Example: with no reserve, 25 items and 10 per page give (25 - 1) / 10 + 1 = 3. An
            // empty list still reports 1 page.
            return _reserveMaxCount != 0
                ? (_reserveMaxCount - 1) / MaxPerPage + 1
                : scrollListItems.Count == 0 ? 1 : (scrollListItems.Count - 1) / MaxPerPage + 1;
        }
    }

    public List<GameObject> ScrollListItems
    {
        get { return CacheItems ? scrollListItems.GetRange(CurrentIndex, CurrentItemCount) : scrollListItems; }
    }
    public int CurrentItemCount
    {
        get {
            // In cached mode this is the size of the current slice: page 3 of 25 items at 10 per
            // page gives min(10, 25 - 20) = 5. Otherwise the whole list is the current page.
            return CacheItems
                ? Math.Min(MaxPerPage, scrollListItems.Count - (CurrentPage - 1) * MaxPerPage)
                : scrollListItems.Count;
        }
    }

    public int CurrentIndex
    {
        get { return (CurrentPage - 1) * MaxPerPage; }
    }

    public int ListItemsCurrentIndex
    {
        // Offset into scrollListItems of the current page: the page start when all items are held,
        // and 0 when the list holds only the current page.
        get { return CacheItems ? (CurrentPage - 1) * MaxPerPage : 0; }
    }

    void Awake()
    {
        var table = Table;
        if (table != null) {
            // Items already under the table at load time become list items and are renamed with a
            // count suffix.
            foreach (Transform child in table.transform) {
                AddItem(child.gameObject, child.gameObject.name);
            }
        }

        // Requires _pageControlPanel to be assigned, with PrevButton and NextButton children.
        UIClickListener.Get(_pageControlPanel.FindChildObject("PrevButton")).onClick = _ => Prev();
        UIClickListener.Get(_pageControlPanel.FindChildObject("NextButton")).onClick = _ => Next();
    }

    void Start()
    {
        Refresh();
    }

    void OnEnable()
    {
        if (refreshPending) {
            refreshPending = false;
            Refresh();
        }
    }

    void OnDisable()
    {
        // Disabling stops the running coroutine, so the flag is reset here and the refresh is
        // redone in OnEnable.
        if (doRefresh) {
            StopAllCoroutines();
            doRefresh = false;
            refreshPending = true;
        }
    }

    public T AddChild<T>(GameObject prefab) where T : Component
    {
        return AddChild(prefab).GetComponent<T>();
    }
    public GameObject AddChild(GameObject prefab)
    {
        var child = Instantiate(prefab);
        if (child == null) {
            return null;
        }
        AddItem(child, prefab.name);
        var table = Table;
        // In cached mode the new item is attached only when the current page is the last page
        // after adding. With 10 per page, adding the 11th item while on page 1 makes MaxPage 2, so
        // the item is parked in VoidArea instead.
        if (table != null && CurrentPage == MaxPage || !CacheItems) {
            AddItemToScroll(child);
            table.Reposition();
            // When the item is the only one on the page, the panel position is reset and kept
            // inside its bounds.
            if (CurrentItemCount == 1) {
                var scroll = Scroll;
                if (scroll != null) {
                    scroll.ResetPosition();
                    scroll.RestrictWithinBounds(true);
                }
            }
        }
        else {
            PurgeItemFromScroll(child);
        }
        RefreshPageControlPanel();
        return child;
    }

    public GameObject FirstChild()
    {
        return ScrollListItems.Count == 0 ? null : ScrollListItems[0];
    }

    public void ToFirstPage()
    {
        int page = 1;
        Move(page);
        // Also writes the panel's page directly. In cached mode Move's panel update waits for the
        // refresh coroutine, and Move does nothing when the page is unchanged.
        _pageControlPanel.CurrentPage = _currentPage = page;
    }

    public void ToLastPage()
    {
        int page = MaxPage;
        Move(page);
        _pageControlPanel.CurrentPage = _currentPage = page;
    }

    public void Clear()
    {
        foreach (var o in scrollListItems) {
            o.transform.parent = null;
            Destroy(o);
        }
        scrollListItems.Clear();
        // An uncached list keeps its page, which the caller is filling in.
        if (CacheItems) {
            _currentPage = 1;
        }
        MaxCount = 0;

        RefreshPageControlPanel();
    }

    void AddItem(GameObject o, string name)
    {
        scrollListItems.Add(o);
        // Appends the 1-based list count, so the third item added from "Row" is named "Row3".
        o.name = string.Format("{0}{1}", name, scrollListItems.Count);
    }

    void AddItemToScroll(GameObject o)
    {
        var table = Table;
        var scroll = Scroll;
        if (table != null) {
            Utility.AddChild(table.gameObject, o);
        }
        if (scroll != null) {
            o.transform.localPosition = scroll.transform.localPosition;
        }
        // Parked items are inactive, so attaching one also reactivates it.
        o.gameObject.SetActive(true);
    }

    void PurgeItemFromScroll(GameObject o)
    {
        var voidArea = VoidArea;
        if (voidArea != null) {
            // Parked items sit inactive under the VoidArea child, or keep their parent if that
            // child is missing.
            o.transform.parent = voidArea.transform;
        }
        o.SetActive(false);
    }

    public bool Prev()
    {
        return Move(CurrentPage - 1);
    }

    public bool Next()
    {
        return Move(CurrentPage + 1);
    }

    public bool Move(int page)
    {
        // Pages are 1-based. An out-of-range request returns false with no change, and moving to
        // the current page returns true without raising OnChangedPage.
        if (page <= 0 || page > MaxPage) {
            return false;
        }
        if (_currentPage != page) {
            _currentPage = page;
            // Cached mode rebuilds the table for the new slice. Otherwise only the control panel
            // changes, and the caller refills the list from OnChangedPage.
            if (CacheItems) {
                Refresh();
            }
            else {
                RefreshPageControlPanel();
            }
            var info = new PageInformation {
                CurrentPage = page,
                CurrentIndex = CurrentIndex,
            };
            OnChangedPage(info);
        }
        return true;
    }

    void Refresh()
    {
        // A second request made while one runs is dropped, not queued.
        if (doRefresh) {
            return;
        }
        doRefresh = true;
        StartCoroutine(DoRefresh());
    }

    IEnumerator DoRefresh()
    {
        try {
            var scroll = Scroll;
            if (scroll != null) {
                // The draggable panel is switched off for one frame before the table is rebuilt.
                scroll.enabled = false;
                yield return null;
                scroll.enabled = true;
            }

            var table = Table;
            if (table != null) {
                var children = new List<Transform>();
                foreach (Transform child in table.transform) {
                    children.Add(child);
                }
                // Detaches every table child, including other pages' items, then deactivates them
                // a frame later. Only the current page's items are attached again through
                // AddItemToScroll.
                table.transform.DetachChildren();
                yield return null;

                foreach (var child in children) {
                    child.gameObject.SetActive(false);
                }
                foreach (var o in ScrollListItems) {
                    AddItemToScroll(o);
                }
            }

            RefreshPageControlPanel();
        }
        finally {
            // The flag is cleared in finally so that an exception does not block later refreshes.
            doRefresh = false;
        }
    }

    void RefreshPageControlPanel()
    {
        if (PageControlPanel == null) {
            return;
        }

        PageControlPanel.CurrentPage = CurrentPage;
        PageControlPanel.MaxPage = MaxPage;
    }

    public void WakeUpScrollList()
    {
        // Deactivates VoidArea, and with it every item parked under it.
        VoidArea.SetActive(false);
    }
}
