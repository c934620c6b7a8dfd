/*
 * Fetches a list of banners of one kind from a URL, downloads each banner image, then builds page
 * buttons and hands the textures to a BannerAnimation that slides through them. ShowBanner starts
 * SetBannerData, which fills BannerList with one entry per parsed banner and starts one GetTexture
 * coroutine per entry. Update checks every frame until all entries have textures, then sets up the
 * animation window and starts page 0. The static helpers store per-kind display flags and
 * timestamps through ClientSavedData, and each of them ignores the gacha kind. The onClose
 * callback runs when loading fails, the list is empty, the saved flag is 1, or no response arrives
 * within two seconds.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public class Banner : MonoBehaviour
{
    /// <summary>
    /// These names are looked up with FindChild and FindChildAs; Frame, BannerBack, Panel and
    /// InputBlocker are searched among the children of this object's parent, that is, its siblings.
    /// </summary>
    private const string frameStr = "Frame";
    private const string bannerBackStr = "BannerBack";
    private const string panelStr = "Panel";
    private const string inputBlockerStr = "InputBlocker";
    private const string gridStr = "Grid";
    private const string pageButtonStr = "PageButton";
    private const string labelStr = "Label";
    private const string backgroundStr = "Background";
    /// <summary>
    /// Resource keys passed to URIResourceLoader.GetURI in ReadSetting, one for each bannerKind.
    /// </summary>
    private const string bannerBeforeLoginStr = "BannerBeforeLogin";
    private const string bannerAfterLoginStr = "BannerAfterLogin";
    private const string bannerGachaStr = "BannerGacha";
    private const string closeButtonStr = "CloseButton";
    private const string openUrlFormatStr = "open url : {0}";
    /* 非インスペクタ項目 */
    private bool _responseFlag = false;
    /* 公開プロパティ */
    public bannerKind Kind { get; set; }
    /// <summary>
    /// Number of seconds each banner stays on screen, copied from the parsed response and handed to
    /// BannerAnimation, which waits with WaitForSeconds(Interval) before each slide.
    /// </summary>
    public int Interval { get; private set; }
    /// <summary>
    /// Keyed by the zero-based order of the banners in the parsed response, and each key equals its
    /// entry's index field. Entries are added without a texture and are filled in by GetTexture.
    /// </summary>
    public Dictionary<int, BannerListData> BannerList { get; private set; }
    /// <summary>
    /// The frame sprite's local scale serves as the banner window's width (x) and height (y); this
    /// needs the Frame sibling to exist, or it throws.
    /// </summary>
    public Vector3 WindowSize
    {
        get
        {
            return _frame.Reference.GetComponent<UISlicedSprite>().transform.localScale;
        }
    }
    public Vector3 WindowPosition
    {
        get
        {
            return _frame.Reference.GetComponent<UISlicedSprite>().transform.localPosition;
        }
    }
    /* インスペクタ項目 */
    [SerializeField]
    private BannerAnimation _animation = null;
    [SerializeField]
    private UIDraggablePanel buttonList = null;
    [SerializeField]
    private WebWindow webWindowPrefab = null;
    [SerializeField]
    private GameObject bannerButtonItemPrefab = null;
    [SerializeField]
    private GameObject bannerGachaButtonItemPrefab = null;

    private ParentObject _back;
    private ParentObject _frame;
    private ParentObject _panel;
    private ParentObject _inputBlocker;
    /// <summary>
    /// Holds one URL per kind, in enum order. GetApiUrl picks among them by substring, not by
    /// position.
    /// </summary>
    private List<string> apiUrlList = new List<string>();
    /// <summary>
    /// Stored only once parsing succeeds, so that GetTexture can close the banner if an image
    /// download fails.
    /// </summary>
    private Action _onClose;

    /// <summary>
    /// A struct, so changing an entry in BannerList means copying it out, modifying the copy and
    /// writing it back, as GetTexture does.
    /// </summary>
    public struct BannerListData
    {
        public int index;
        public string link;
        public int sortNumber;
        public Texture2D texture;
    }

    /// <summary>
    /// The member names are used verbatim through ToString to match API URLs and to build
    /// saved-data keys, so renaming a member changes both.
    /// </summary>
    public enum bannerKind
    {
        before_login = 0,
        after_login,
        gacha,
    }

    //◆親オブジェクト用class
    private sealed class ParentObject
    {
        private GameObject _self;
        private GameObject _object;
        private bool _searched = false;
        private string _targetName = string.Empty;

        public ParentObject(GameObject self, string name)
        {
            _self = self;
            _targetName = name;
        }
        /// <summary>
        /// Searches the parent's children on the first access only and caches the result, including
        /// a miss: if the sibling is absent at that moment, later calls keep returning null.
        /// </summary>
        public GameObject Reference
        {
            get
            {
                if (!_searched)
                {
                    Transform transform = _self.transform.parent.FindChild(_targetName);
                    if (transform != null)
                    {
                        _object = transform.gameObject;
                    }
                    _searched = true;
                }
                return _object;
            }
        }
    }

    /// <summary>
    /// A missing inspector reference is only logged, and Awake continues. ReadSetting must run
    /// before ShowBanner so that GetApiUrl has URLs to search.
    /// </summary>
    private void Awake()
    {
        _back = new ParentObject(gameObject, bannerBackStr);
        _frame = new ParentObject(gameObject, frameStr);
        _panel = new ParentObject(gameObject, panelStr);
        _inputBlocker = new ParentObject(gameObject, inputBlockerStr);

        if (null == _animation)
        {
            Debug.LogError("_animation is null");
        }
        if (null == buttonList)
        {
            Debug.LogError("buttonList is null");
        }
        if (null == webWindowPrefab)
        {
            Debug.LogError("webWindowPrefab is null");
        }
        if (null == bannerButtonItemPrefab)
        {
            Debug.LogError("bannerButtonItemPrefab is null");
        }
        if (null == bannerGachaButtonItemPrefab)
        {
            Debug.LogError("bannerGachaButtonItemPrefab is null");
        }

        BannerList = new Dictionary<int, BannerListData>();

        ReadSetting();
    }

    private void ReadSetting()
    {
        apiUrlList = new List<string>
        {
            new URIResourceLoader().GetURI(bannerBeforeLoginStr, null),
            new URIResourceLoader().GetURI(bannerAfterLoginStr, null),
            new URIResourceLoader().GetURI(bannerGachaStr, null),
        };
    }

    private void Update()
    {
        if (_animation.IsPlaying)
        {
            return;
        }
        // Empty means either that nothing has been parsed yet or that GetTexture cleared the list
        // after a failed image download.
        if (BannerList.Count < 1)
        {
            return;
        }

        // This runs before the texture check, so the background sprite is hidden on every frame of
        // the wait.
        if (_back.Reference != null)
        {
            _back.Reference.GetComponent<UISprite>().enabled = false;
        }

        // Waits until every entry has a texture; a failed image download closes the banner
        // instead (GetTexture).
        uint completeCount = 0;
        foreach (KeyValuePair<int, BannerListData> pair in BannerList)
        {
            if (pair.Value.texture != null)
            {
                ++completeCount;
            }
        }
        if (BannerList.Count > completeCount)
        {
            return;
        }

        // Buttons are created before GotoBannerPage so that SetSelectButtonColor finds them when
        // it highlights page 0.
        SetButtonItem();

        _animation.WindowWidth = this.WindowSize.x;
        // The gacha window is placed 2 units higher than the frame.
        if (this.Kind == bannerKind.gacha)
        {
            Vector3 v3 = this.WindowPosition;
            v3.y += 2.0f;
            _animation.WindowPosition = v3;
        }
        else
        {
            _animation.WindowPosition = this.WindowPosition;
        }
        _animation.InitializePosition();

        // Insets subtracted from the clip width and height: 88 and 8 for gacha, 16 and 16
        // otherwise. For a 960x640 window, the clip is 944x624 normally and 872x632 for gacha,
        // centred at 0,0.
        float ie = this.Kind == bannerKind.gacha ? 88.0f : 16.0f;
        float iw = this.Kind == bannerKind.gacha ? 8.0f : 16.0f;
        _animation.ClippingRange = new Vector4(0.0f, 0.0f, this.WindowSize.x - ie, this.WindowSize.y - iw);
        _animation.Interval = Interval;

        // AnimationSlideStart sets IsPlaying, and the early return above then keeps this setup
        // from running again while it stays set.
        GotoBannerPage(0, true);
    }

    private void OnDestroy()
    {
        StopAllCoroutines();
    }

    /// <summary>
    /// Returns the first URL that contains the enum name, for example "gacha". If none matches, it
    /// returns an empty string, and SetBannerData then stops without calling onClose.
    /// </summary>
    private string GetApiUrl(bannerKind _kind)
    {
        foreach (string url in apiUrlList)
        {
            if (url.IndexOf(_kind.ToString()) > -1)
            {
                return url;
            }
        }
        return string.Empty;
    }

    /// <summary>
    /// For after_login these helpers give the keys "banner_after_login", "banner_after_login_time"
    /// and "banner_after_login_update_at_time".
    /// </summary>
    public static string GetStringAlloewdToDisplay(bannerKind _kind)
    {
        return "banner_" + _kind;
    }

    public static string GetStringAlloewdToDisplayTime(bannerKind _kind)
    {
        return "banner_" + _kind + "_time";
    }

    public static string GetStringUpdateAtTime(bannerKind _kind)
    {
        return "banner_" + _kind + "_update_at_time";
    }

    /// <summary>
    /// Kind must be set before the coroutine starts, because SetEnabled and the saved-data steps
    /// read it. BannerList is filled with Add, so it must be empty when this is called.
    /// </summary>
    public void ShowBanner(bannerKind _kind, Action onClose)
    {
        this.Kind = _kind;
        StartCoroutine(SetBannerData(GetApiUrl(_kind), onClose));
    }

    /// <summary>
    /// Waits two seconds by the server clock and then calls onClose if SetBannerData has not yet
    /// marked the response as received.
    /// </summary>
    IEnumerator StartTimer(Action onClose)
    {
        var clockSync = MainSystem.Instance.ClockSynchronizer;
        DateTime _timeOut = clockSync.ServerClock.AddSeconds(2.0);
        while (_timeOut > clockSync.ServerClock)
        {
            yield return null;
        }
        if (!_responseFlag)
        {
            onClose();
        }
    }

    IEnumerator SetBannerData(string url, Action onClose)
    {
        if (string.Empty == url)
        {
            yield break;
        }

        // The window is hidden while the list is loading and is shown again only once the checks
        // below pass.
        SetEnabled(false);
        using(WWW www = new WWW(url))
        {
            // The flag is reset before the timer starts, so the timer sees only this request's
            // state.
            _responseFlag = false;
            StartCoroutine(StartTimer(onClose));
            yield return www;
            _responseFlag = true;

            if (!string.IsNullOrEmpty(www.error))
            {
                Debug.LogError(www.error);
                onClose();
                yield break;
            }

            BannerParse.ParseData result = BannerParse.ParseApi(www.text);

            if (result.Banners.Count < 1)
            {
                onClose();
                yield break;
            }

            // DateTime.MinValue means the response gave no update time. A null saved string
            // converts to DateTime.MinValue, so a missing entry also counts as older; the saved
            // flag is then reset to 0 and the new time is stored.
            if (result.UpdateAt != DateTime.MinValue)
            {
                string update = ClientSavedData.ReadString(GetStringUpdateAtTime(Kind));
                DateTime time = Convert.ToDateTime(update);
                if (update == null || time < result.UpdateAt)
                {
                    SetAlloewdToDisplay(Kind, false);
                    SetUpdateAtTime(Kind, result.UpdateAt);
                }
            }

            // A flag saved on an earlier server day is cleared first, so the check below only
            // blocks for the rest of the day on which it was set.
            ResetCheckSlideByAlloewdToDisplay(Kind);
            // For the login kinds, a stored value of 1 stops the banner from being shown and calls
            // onClose at once. The gacha kind never reaches this check.
            if (Kind != bannerKind.gacha)
            {
                uint? allowed = ClientSavedData.ReadUInt32(GetStringAlloewdToDisplay(Kind));
                if (allowed.HasValue)
                {
                    if (1 == allowed && allowed.HasValue)
                    {
                        onClose();
                        yield break;
                    }
                }
            }

            SetEnabled(true);
            this.Interval = result.Interval;
            _onClose = onClose;
            int _index = 0;
            // Each banner gets its position as its key, an empty link and its own download
            // coroutine, so the images load in parallel.
            foreach (BannerParse.ParseData.BannerData banner in result.Banners)
            {
                BannerList.Add(_index, new BannerListData()
                {
                    index = _index,
                    link = string.Empty,
                    sortNumber = banner.sort_number,
                });
                StartCoroutine(GetTexture(banner.image_url, _index));
                _index++;
            }
        }
    }

    /// <summary>
    /// If the key is gone, an earlier failure has already cleared the list. Later downloads then
    /// stop here before reaching the error branch, so _onClose runs once per clearing.
    /// </summary>
    private IEnumerator GetTexture(string url, int index)
    {
        using(WWW www = new WWW(url))
        {
            yield return www;
            if (!BannerList.ContainsKey(index))
            {
                yield break;
            }
            if (!string.IsNullOrEmpty(www.error))
            {
                Debug.LogError(www.error);
                BannerList.Clear();
                SetEnabled(false);
                _onClose();
                yield break;
            }
            BannerListData data = BannerList[index];
            data.texture = www.texture;
            BannerList[index] = data;
        }
    }

    /// <summary>
    /// For gacha the frame sprite stays enabled whatever flag is passed. The panel and input
    /// blocker are toggled only if they were found.
    /// </summary>
    private void SetEnabled(bool flag)
    {
        _animation.SetEnabled(flag);
        _frame.Reference.GetComponent<UISlicedSprite>().enabled = this.Kind != bannerKind.gacha ? flag : true;
        if (null != _panel.Reference)
        {
            _panel.Reference.SetActive(flag);
        }
        if (null != _inputBlocker.Reference)
        {
            _inputBlocker.Reference.SetActive(flag);
        }
    }

    /// <summary>
    /// A single banner gets no page buttons. Each button shows its 1-based number and calls
    /// GotoBannerPage through OnGotoBannerPage.
    /// </summary>
    private void SetButtonItem()
    {
        if (BannerList.Count < 2)
        {
            return;
        }
        UIGrid grid = buttonList.FindChildAs<UIGrid>(gridStr);
        foreach (KeyValuePair<int, BannerListData> pair in BannerList)
        {
            var instance = this.Kind == bannerKind.gacha ?
                this.bannerGachaButtonItemPrefab.InstantiateAsChildOf(grid.gameObject) : this.bannerButtonItemPrefab.InstantiateAsChildOf(grid.gameObject);
            instance.transform.localPosition = this.Kind == bannerKind.gacha ? this.bannerGachaButtonItemPrefab.transform.localPosition : this.bannerButtonItemPrefab.transform.localPosition;
            instance.RemovePanel();
            UISysFontLabel label = instance.FindChildAs<UISysFontLabel>(pageButtonStr, labelStr);
            label.Text = (pair.Value.index + 1).ToString();
            instance.FindChildAs<BannerButtonItem>(pageButtonStr).Index = pair.Value.index;
            instance.FindChildAs<BannerButtonItem>(pageButtonStr).OnGotoBannerPage += GotoBannerPage;
        }

        GameObject buttonBackground = this.Kind == bannerKind.gacha ?
            this.bannerGachaButtonItemPrefab.FindChildObject(pageButtonStr, backgroundStr) : this.bannerButtonItemPrefab.FindChildObject(pageButtonStr, backgroundStr);
        // The grid is placed so that its row ends near the window's bottom-right corner. Example:
        // a 960x640 window, a 40x40 button background and 3 banners give cellWidth 56 and width
        // 168, so x = 480 + 20 - 168 - 4 = 328 and y = -320 + 20 + 16 = -284. Gacha shifts x by
        // -40 more and adds WindowPosition.y to y.
        float rightPosition = WindowSize.x / 2.0f;
        float bottomPosition = -WindowSize.y / 2.0f;
        float xMargin = 4.0f;
        float yMargin = 16.0f;
        grid.cellWidth = buttonBackground.transform.localScale.x + 16.0f;
        float width = (grid.cellWidth) * BannerList.Count;
        float optionalPosition = this.Kind == bannerKind.gacha ? 40.0f : 0.0f;
        float optionalHeight = this.Kind == bannerKind.gacha ? WindowPosition.y : 0.0f;
        float height = buttonBackground.transform.localScale.y / 2.0f;
        grid.transform.localPosition = new Vector3(rightPosition + (buttonBackground.transform.localScale.x / 2.0f)- width- xMargin- optionalPosition,
            bottomPosition + height + yMargin + optionalHeight, grid.transform.localPosition.z);
        grid.Reposition();
    }

    /// <summary>
    /// Sets the background to On for the button whose Index matches and to Off for every other one.
    /// Grid children without a PageButton are skipped.
    /// </summary>
    public void SetSelectButtonColor(int index)
    {
        foreach (Transform button in buttonList.FindChildAs<UIGrid>(gridStr).transform)
        {
            GameObject current = button.gameObject.FindChildObject(pageButtonStr);
            if (null == current)
            {
                continue;
            }
            if (index == current.gameObject.GetComponent<BannerButtonItem>().Index)
            {
                current.gameObject.FindChildAs<UIStateSprite>(backgroundStr).State = (int)UIStateSprite.SpriteState.On;
                continue;
            }
            current.gameObject.FindChildAs<UIStateSprite>(backgroundStr).State = (int)UIStateSprite.SpriteState.Off;
        }
    }

    /// <summary>
    /// Called with initialize true from Update, and with false from BannerAnimation after each
    /// slide finishes; it is also subscribed to every page button.
    /// </summary>
    public void GotoBannerPage(int index, bool initialize)
    {
        _animation.AnimationSlideStart(index, initialize);
    }

    /// <summary>
    /// The web window is placed at z -20 relative to this object, and its close button is moved a
    /// further 200 units along z.
    /// </summary>
    public void OpenWebView(string windowTitle, string uri)
    {
        Debug.Log(string.Format(openUrlFormatStr, uri));
        WebWindow window = this.webWindowPrefab.InstantiateAsChildOf(this.gameObject);
        window.Title = windowTitle;
        window.Uri = uri;
        window.transform.localPosition = new Vector3(0.0f, 0.0f, -20.0f);
        GameObject button = window.gameObject.FindChildObject(closeButtonStr);
        if (button != null)
        {
            button.transform.localPosition += Vector3.forward * 200.0f;
        }
    }

    /// <summary>
    /// Stores the flag as 0 or 1 together with the current server time as a string. The gacha kind
    /// is never written, so it is never suppressed.
    /// </summary>
    public static void SetAlloewdToDisplay(bannerKind _kind, bool flag)
    {
        if (_kind == bannerKind.gacha)
        {
            return;
        }
        ClientSavedData.WriteUInt32(GetStringAlloewdToDisplay(_kind), Convert.ToUInt32(flag));
        ClientSavedData.WriteString(GetStringAlloewdToDisplayTime(_kind), Convert.ToString(MainSystem.Instance.ClockSynchronizer.ServerClock));
    }

    /// <summary>
    /// Example: if the flag time was saved yesterday by the server date, the flag is reset to 0 and
    /// the banner can show again today. A missing time string also resets it.
    /// </summary>
    public static void ResetCheckSlideByAlloewdToDisplay(bannerKind _kind)
    {
        if (_kind == bannerKind.gacha)
        {
            return;
        }
        string time = ClientSavedData.ReadString(GetStringAlloewdToDisplayTime(_kind));
        DateTime date = Convert.ToDateTime(time);
        if (time == null || date.Date < MainSystem.Instance.ClockSynchronizer.ServerClock.Date)
        {
            SetAlloewdToDisplay(_kind, false);
        }
    }

    public static void SetUpdateAtTime(bannerKind _kind, DateTime time)
    {
        if (_kind == bannerKind.gacha)
        {
            return;
        }
        ClientSavedData.WriteString(GetStringUpdateAtTime(_kind), Convert.ToString(time));
    }
}
