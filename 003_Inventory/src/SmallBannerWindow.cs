/*
 * Downloads the banner list and images, builds the page indicator and drives automatic page
 * advance for the banner animation. Start runs SetBannerData, which fills bannerList in download
 * order and loads each texture in turn. It then sets the page count, sorts, places the indicator
 * icons and only then calls InitBannerInfo. Afterwards Update calls OnClickNext each interval.
 * Every accepted page change, from a button or the timer, passes through the OnClick handler set
 * in Awake, which starts the slide and refreshes the indicator.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using System.Xml.Serialization;
using SolteRex;
using Aiming.IteratorTasks;

public class SmallBannerWindow : MonoBehaviour
{
    // ----------------------------------------------
    // 定数/列挙型/構造体
    // ----------------------------------------------

    /// <summary>
    /// Banner情報
    /// </summary>
    public struct BannerListData
    {
        public int                      uniqueId;   // ID
        /// <summary>
        /// Reassigned to the display position when the list is sorted.
        /// </summary>
        public int                      index;      // 表示順
        public BannerParse.ParseData.LinkData link;       // リンク
        /// <summary>
        /// Ordering key from the API; lower values come first.
        /// </summary>
        public int                      sortNumber; // 順カウント用
        public Material                 material;   // テクスチャ(マテリアル)
    }

    /// <summary>
    /// バナー一覧
    /// </summary>
    public Dictionary<int, BannerListData> bannerList { get; private set; }

    /// <summary>
    /// バナー取得APIパス
    /// </summary>
    static readonly string bannerUri = "BannerCity";

    // ----------------------------------------------
    // シリアライズフィールド
    // ----------------------------------------------

    [SerializeField]
    private GameObject page;
    [SerializeField]
    private GameObject pageIcon;
    [SerializeField]
    private SmallBannerAnimation bannerAnim;

    // ----------------------------------------------
    // メンバ変数
    // ----------------------------------------------

    /// <summary>
    /// API情報
    /// </summary>
    private string apiUrl = string.Empty;

    /// <summary>
    /// インジケータ情報 
    /// </summary>
    private List<UIStateSprite> iconState = new List<UIStateSprite>();

    /// <summary>
    /// バナーページコントローラ
    /// </summary>
    private SmallBannerPageController bannerController;

    /// <summary>
    /// インジケータ間隔
    /// </summary>
    private readonly float iconPitch = 12f;

    /// <summary>
    /// 経過時間
    /// </summary>
    private float nowTime;

    /// <summary>
    /// ページ送りまでの間隔
    /// </summary>
    private float interval;

    // ----------------------------------------------
    // MonoBehaviourイベント関数
    // ----------------------------------------------

    /// <summary>
    /// GameObject初期化
    /// </summary>
    private void Awake()
    {
        bannerController = GetComponent<SmallBannerPageController>();
        // Runs after the controller has already moved CurrentPage. A single banner never slides,
        // and nowTime is reset so the timer counts from the last manual change.
        bannerController.OnClick += (isNext) =>
        {
            if (!bannerAnim.IsTweenFinished)
            {
                return;
            }

            if (bannerList.Count == 1)
            {
                return;
            }

            // Cleared before Play so that further presses are ignored until a tween finishes.
            bannerAnim.IsTweenFinished = false;
            nowTime = 0;
            bannerAnim.Play(isNext);
            ChangePageIcon();
        };

        if (bannerController == null)
        {
            Debug.LogError(gameObject.name + " has no SmallBannerPageController.");
        }

        bannerList = new Dictionary<int, BannerListData>();

        apiUrl = new URIResourceLoader().GetURI(bannerUri);
    }

    /// <summary>
    /// 描画開始時
    /// </summary>
    private void Start()
    {
        ShowBanner();
    }

    /// <summary>
    /// フレーム毎に呼ばれる
    /// </summary>
    private void Update()
    {
        // Bannerが空、ロード中ならスルー
        if (bannerList.Count < 1 || iconState.Count < 1) { return; }
        if (MainSystem.Instance.IsLoadingScene) { return; }

        // If a slide is still running, OnClickNext ignores the call, yet nowTime still restarts
        // from zero.
        nowTime += Time.deltaTime;
        if (nowTime >= interval)
        {
            bannerController.OnClickNext();
            nowTime = 0;
        }
    }

    // ----------------------------------------------
    // private メソッド群
    // ----------------------------------------------

    /// <summary>
    /// バナーを表示する
    /// </summary>
    private void ShowBanner()
    {
        StartCoroutine(SetBannerData(apiUrl));
    }

    /// <summary>
    /// バナー描画処理本体
    /// </summary>
    /// <param name="url">描画するAPIのURL</param>
    /// <returns></returns>
    private IEnumerator SetBannerData(string url)
    {
        // With no API URL nothing loads, bannerList stays empty and Update stays idle.
        if (url == string.Empty)
        {
            yield break;
        }

        using (WWW www = new WWW(url))
        {
            // bannerList情報取得処理
            #region BannerList
            yield return www;
            // A failed list request leaves bannerList empty, so nothing is shown and no
            // auto-advance happens.
            if (!string.IsNullOrEmpty(www.error))
            {
                Debug.LogError(www.error);
                yield break;
            }

            // xml形式にパース
            var parseData = BannerParse.ParseApi(www.text);

            interval = parseData.Interval;

            // With no banners the whole object is hidden.
            if (parseData.Banners.Count < 1)
            {
                this.gameObject.SetActive(false);
                yield break;
            }

            // BannerData情報入力
            int _index = 0;
            // Textures load one after another; a failed image leaves that entry's material null.
            foreach (var banner in parseData.Banners)
            {
                // Keys follow arrival order here; sorting rekeys them later.
                bannerList.Add(_index, new BannerListData() { uniqueId = banner.id, index = _index, link = banner.link, sortNumber = banner.sort_number });

                // 画像テクスチャ取得
                yield return StartCoroutine(GetTexture(banner.image_url, _index));
                ++_index;
            }

            bannerController.SetMaxPage(parseData.Banners.Count);
            #endregion
        }

        // テクスチャの設定が終わってからソート
        SortBannerList();
        // Order matters here: the icons need the final count, and InitBannerInfo reads MaxPage and
        // the sorted keys.
        SetPageIcon();

        bannerAnim.InitBannerInfo();
    }

    /// <summary>
    /// 画像テクスチャ取得
    /// </summary>
    /// <param name="url">テクスチャURL</param>
    /// <param name="index">Banner管理番号</param>
    /// <returns></returns>
    private IEnumerator GetTexture(string url, int index)
    {
        using (WWW www = new WWW(url))
        {
            yield return www;
            if (!string.IsNullOrEmpty(www.error))
            {
                Debug.LogError(www.error);
                yield break;
            }

            // マテリアル(テクスチャ含む)の設定
            var data = bannerList[index];
            // BannerListData is a struct, so the entry is copied out, given a material and written
            // back; changing the copy alone would not update the dictionary.
            data.material = new Material(Shader.Find("Unlit/Transparent Colored"));
            data.material.mainTexture = www.texture;

            bannerList[index] = data;
        }
    }

    /// <summary>
    /// sortNumberでソート
    /// </summary>
    private void SortBannerList()
    {
        // OrderBy is stable, so equal sortNumbers keep download order; the result is rekeyed
        // 0..n-1 so that keys match page numbers.
        var sortedList = bannerList.OrderBy(x => x.Value.sortNumber).Select(x => x.Value).ToList();
        var sorted = new Dictionary<int, BannerListData>();
        for (int i = 0; i < sortedList.Count; ++i)
        {
            var data = sortedList[i];
            data.index = i;
            sorted.Add(i, data);
        }
        bannerList = sorted;
    }

    /// <summary>
    /// The template icon becomes icon 0 and the copies are parented to page; icon 0 starts in state
    /// 0 as the current page and the rest in state 1. Each icon is offset from the template's
    /// position by a step of iconPitch plus scale x, centred: with 3 icons, pitch 12 and scale x 8,
    /// the step is 20 and the offsets are -20, 0 and 20.
    /// </summary>
    private void SetPageIcon()
    {
        Vector3 initPos = pageIcon.transform.localPosition;
        Vector3 size = pageIcon.transform.localScale;
        for ( int i = 0; i < bannerList.Count; ++i )
        {
            GameObject icon = null;
            if (i == 0)
            {
                icon = pageIcon;
            }
            else
            {
                icon = pageIcon.InstantiateAsChildOf(page);
            }
            iconState.Add(icon.GetComponent<UIStateSprite>());

            iconState[i].State = i == 0 ? 0 : 1;
            iconState[i].transform.localPosition = initPos;
            iconState[i].transform.localScale = size;
            iconState[i].transform.localPosition += new Vector3(-((bannerList.Count - 1) * (iconPitch + size.x)) / 2f + ((iconPitch + size.x) * i), 0);
            iconState[i].name = "icon_" + i;
        }
    }

    private void ChangePageIcon()
    {
        for ( int i = 0; i < iconState.Count; ++i )
        {
            // State 0 marks the icon for the current page, matching SetPageIcon.
            iconState[i].State = i == bannerController.CurrentPage ? 0 : 1;
        }
    }
}
