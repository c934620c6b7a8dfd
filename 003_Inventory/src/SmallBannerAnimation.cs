/*
 * Cycles three banner textures through previous, current and next slots with horizontal position
 * tweens, and opens a banner's link when it is clicked. The window calls InitBannerInfo once its
 * banner list is sorted. Each accepted page change then reaches Play, which slides two slots,
 * jumps the third to the far side and rotates the slot roles. When a tween finishes, SetTexture
 * refills the side slots from the page controller's new CurrentPage and IsTweenFinished goes back
 * to true; the controller and window read that flag to ignore input during a slide. Clicks go
 * through OpenLink, which branches on the link kind and then sends a banner log.
 */
using SolteRex;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using UnityEngine;

public class SmallBannerAnimation : MonoBehaviour
{
    // ----------------------------------------------
    // 定数/列挙型/構造体
    // ----------------------------------------------

    /// <summary>
    /// 位置役割
    /// </summary>
    public enum Role
    {
        Prev, // 前
        Now, // 現在
        Next, // 次
        /// <summary>
        /// Length is not a slot; it sizes the slot arrays and is the wrap bound for role rotation
        /// in Play.
        /// </summary>
        Length, // 要素数
    }

    /// <summary>
    /// リンク先種別
    /// </summary>
    public enum LinkKind
    {
        ExternalLink, // 外部ブラウザ
        WebView, // ゲーム内ブラウザ
        Gacha, // ガチャ
        Dungeon, // クエスト
        /// <summary>
        /// CheckLinkKind also returns None for any kind string it does not recognise.
        /// </summary>
        None,
    }

    /// <summary>
    /// アニメーションテクスチャ情報
    /// </summary>
    public struct AnimSprite
    {
        public Role role; // 役割
        public UITexture texture; // テクスチャ
        public TweenPosition tween; // アニメーションTween
    }

    // ----------------------------------------------
    // シリアライズフィールド
    // ----------------------------------------------

    [SerializeField]
    private SmallBannerWindow bannerWindow;
    [SerializeField]
    private SmallBannerPageController pageController;
    [SerializeField]
    private UITexture[] bannerSprite;

    // ----------------------------------------------
    // メンバ変数
    // ----------------------------------------------

    /// <summary>
    /// アニメーションに使用するテクスチャ情報
    /// </summary>
    private AnimSprite[] sprites = new AnimSprite[(int)Role.Length];

    /// <summary>
    /// 座標情報
    /// </summary>
    private readonly Vector3[] tweenPos = new Vector3[]
    {
        new Vector3(-268, 0, 0),
        new Vector3(0, 0, 0),
        new Vector3(268, 0, 0),
    };

    /// <summary>
    /// Tween状態　外部から監視する用
    /// </summary>
    public bool IsTweenFinished { get; set; }

    // ----------------------------------------------
    // private メソッド群
    // ----------------------------------------------

    /// <summary>
    /// 範囲内かチェック
    /// </summary>
    /// <param name="index">返したいインデックス</param>
    /// <param name="max">バナーの最大数</param>
    /// <returns>範囲に収まるインデックス</returns>
    private int ValidateIndex(int index, int max)
    {
        // Wraps by at most one step: with max 5, -1 gives 4, 5 gives 0 and 3 stays 3; values
        // further out still map to max-1 or 0 rather than wrapping modulo.
        return index < max ? (index >= 0 ? index : max - 1) : 0;
    }

    /// <summary>
    /// バナーの情報を描画に反映する
    /// </summary>
    public void InitBannerInfo()
    {
        for (int i = 0; i < (int)Role.Length; i++)
        {
            // This matches CurrentPage 0: slot 0 gets the last banner, slot 1 the first and slot 2
            // the second, so with MaxPage 4 that is indices 3, 0, 1. With a single banner all
            // three slots show index 0.
            var index      = ValidateIndex(i - 1, pageController.MaxPage);
            var material   = bannerWindow.bannerList[index].material;

            sprites[i].texture.material = material;
            // index is declared inside the loop, so each handler keeps its own value, while the
            // list entry itself is looked up at click time.
            UIClickListener.Get(bannerSprite[i].gameObject).onClick = (_) =>
            {
                OpenLink(bannerWindow.bannerList[index].link, bannerWindow.bannerList[index].uniqueId);
            };
        }
    }

    /// <summary>
    /// 現ページに対応した情報を描画に反映する
    /// </summary>
    private void SetTexture()
    {
        // Only the first tween to finish does the work here; onFinished sets IsTweenFinished right
        // after this call, so the second tween to finish returns at this point.
        if (IsTweenFinished)
        {
            return;
        }

        for (int i = 0; i < (int)Role.Length; i++)
        {
            // The slot now in the centre already carries the right texture from the slide, so only
            // the side slots are refilled.
            if (sprites[i].role == Role.Now)
            {
                continue;
            }

            // The role offset gives CurrentPage-1 for Prev and CurrentPage+1 for Next; with
            // MaxPage 4 and CurrentPage 3, Prev gets 2 and Next wraps to 0.
            var index      = ValidateIndex(pageController.CurrentPage - 1 + (int)sprites[i].role, pageController.MaxPage);
            var material   = bannerWindow.bannerList[index].material;

            sprites[i].texture.material = material;
            UIClickListener.Get(bannerSprite[i].gameObject).onClick = (_) =>
            {
                OpenLink(bannerWindow.bannerList[index].link, bannerWindow.bannerList[index].uniqueId);
            };
        }
    }

    /// <summary>
    /// GameObject初期設定
    /// </summary>
    private void Awake()
    {
        // One texture is expected per slot, in Prev, Now, Next order in the inspector.
        if (bannerSprite.Length != (int)Role.Length)
        {
            Debug.LogError("Number of bannerSprite is invalid.");
        }

        for (int i = 0; i < (int)Role.Length; i++)
        {
            // Array position sets only the starting role; Play later rotates the roles without
            // reordering the array.
            switch(i)
            {
                case 0:
                    sprites[i].role = Role.Prev;
                    break;
                case 1:
                    sprites[i].role = Role.Now;
                    break;
                case 2:
                    sprites[i].role = Role.Next;
                    break;
            }

            // プロパティ初期化
            sprites[i].texture = bannerSprite[i];
            sprites[i].tween = sprites[i].texture.GetComponent<TweenPosition>();
            sprites[i].tween.eventReceiver = this.gameObject;
            sprites[i].tween.onFinished += (_) =>
            {
                // 移動終了時に新しい画像に置き換える
                SetTexture();
                IsTweenFinished = true;
            };
        }

        // Starts idle so that the first page change is accepted.
        IsTweenFinished = true;
    }

    /// <summary>
    /// リンク先に遷移する
    /// </summary>
    /// <param name="link">リンク情報</param>
    private void OpenLink(BannerParse.ParseData.LinkData link, int bannerId)
    {
        const bool isAccountInfo = true;

        // The banner log below is sent for every kind, including None, and for Dungeon it goes out
        // before the cache load completes.
        switch (CheckLinkKind(link))
        {
            case LinkKind.Gacha:
                {
                    var window = MainScene.Instance.OpenGachaWindow();
                    // An empty target only opens the gacha window; otherwise the lineup opens once
                    // the window reports that it has finished initialising.
                    if (!string.IsNullOrEmpty(link.to))
                    {
                        MulId mul = new MulId(link.to);
                        var id = mul.Value;
                        StartCoroutine(OpenGachaLineup(window, new GachaId(id)));
                    }
                }
                break;
            case LinkKind.Dungeon:
                {
                    bool enableDungeon = false;
                    // The dungeon list opens only if the cleared-map cache contains
                    // TutorialConfig.MissionSleipnir; otherwise a dialog with three SYS2 messages
                    // is shown, and its button closes it.
                    ClearedMissionCache.Load(false).OnComplete((cache) =>
                    {
                        enableDungeon = cache.Result.ClearedMaps.ContainsKey(TutorialConfig.MissionSleipnir);
                        if (enableDungeon)
                        {
                            var window = MainScene.Instance.OpenDungeonListWindow();
                            if (!string.IsNullOrEmpty(link.to))
                            {
                                var id = new MulId(link.to).Value;
                                OpenDungeonRoomList(window.GetComponent<DungeonList>(), new DungeonGroupId(id));
                            }
                        }
                        else
                        {
                            var sys2 = MessageDataLoader.Instance.FindSheet(MessageDataSheetNames.SYS2);
                            var dialog = BasicDialog.Instantiate(300f);
                            dialog.Setup(sys2.GetString(new MessageDataId(01, 000, 101)), sys2.GetString(new MessageDataId(01, 000, 300)), sys2.GetString(new MessageDataId(01, 000, 10)), (_) => { dialog.Close(); });
                        }
                    }).Start(new CoroutineRunner(this));
                }
                break;
            case LinkKind.WebView:
                var url = link.to;

                // When account info is needed, the two IDs are joined into a query-style string,
                // UTF-8 encoded to Base64, prefixed with WebWindow.SaltForWebAPI, URL-escaped and
                // appended as the key parameter.
                if (link.needsAccountInfo == isAccountInfo)
                {
                    string value = "AccountUID=" + CGmClCli.Instance.accoundUID.ToString() + "&" + "CUID=" + COwnPlayerData.Instance.Uid.ToString();
                    var b64 = System.Convert.ToBase64String(Encoding.UTF8.GetBytes(value));
                    var key = WWW.EscapeURL(WebWindow.SaltForWebAPI + b64);
                    url += string.Format("?key={0}", key);
                }

                MainScene.Instance.OpenWebView("INFORMATION", url);
                break;
            case LinkKind.ExternalLink:
                Application.OpenURL(link.to);
                break;
            case LinkKind.None:
                // do nothing.
                break;
        }

        // Runs after the switch whatever the kind, with the banner's uniqueId cast to uint.
        CGmClCli.Instance.sendGmsvRequestSendBannerLog(new GmsvRequestSendBannerLog()
        {
            id = (uint)bannerId,
        });
    }

    /// <summary>
    /// ガチャ情報からガチャを開く
    /// </summary>
    /// <param name="window"></param>
    /// <param name="id"></param>
    /// <returns></returns>
    private IEnumerator OpenGachaLineup(NewGachaWindow window, GachaId id)
    {
        // ガチャWindowの初期化が終わるまで待機
        while (!window.FinishInitialize)
        {
            // Polls once per frame; if FinishInitialize never becomes true, the coroutine keeps
            // running as long as this component does.
            yield return null;
        }

        window.OpenLineupGachaWindow(id);
    }

    /// <summary>
    /// リンク先のゲートリストでダンジョン情報を取る
    /// </summary>
    /// <param name="window">遷移先</param>
    /// <param name="id">ダンジョンID</param>
    private void OpenDungeonRoomList(DungeonList window, DungeonGroupId id)
    {
        window.RequestDungeonClearRewarItemInfo(id);
    }

    /// <summary>
    /// リンク先の種別を判別する
    /// </summary>
    /// <param name="link"></param>
    /// <returns></returns>
    private LinkKind CheckLinkKind(BannerParse.ParseData.LinkData link)
    {
        // Matching is exact and case-sensitive; an unknown or null kind falls through to None.
        switch (link.kind)
        {
            case "None":
                return LinkKind.None;
            case "Gacha":
                return LinkKind.Gacha;
            case "Dungeon":
                return LinkKind.Dungeon;
            case "WebView":
                return LinkKind.WebView;
            case "ExternalLink":
                return LinkKind.ExternalLink;
        }

        return LinkKind.None;
    }

    // ----------------------------------------------
    // public メソッド群
    // ----------------------------------------------
    public void Play(bool isNext)
    {
        // diff is -1 for next, moving slots left, and +1 for prev, moving them right. For next,
        // the Prev slot jumps to tweenPos[2] (x 268), Now tweens from 0 to -268 and Next from 268
        // to 0, and the roles then become Next, Prev and Now. For prev, the Next slot jumps to
        // -268 and its role value 3 wraps to 0.
        int diff = isNext ? -1 : 1;
        for (int i = 0; i < (int)Role.Length; i++)
        {
            // (Role)(1 + diff) is the slot leaving on the far side: Prev when going next, Next
            // when going prev.
            if (sprites[i].role != (Role)(1 + diff))
            {
                sprites[i].tween.from = tweenPos[(int)sprites[i].role];
                sprites[i].tween.to = tweenPos[(int)sprites[i].role + diff];
                // Reset followed by Play(true) runs the tween forward from the newly assigned from
                // position.
                sprites[i].tween.Reset();
                sprites[i].tween.Play(true);
            }
            // アニメーションしないものは反対方向の場所に移動させておく
            else
            {
                sprites[i].texture.transform.localPosition = tweenPos[1 - diff];
            }

            // 役割も入れ替えておく
            sprites[i].role = (Role)ValidateIndex((int)sprites[i].role + diff, (int)Role.Length);
        }
    }
}
