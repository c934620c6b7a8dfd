/*
 * Builds a two-page world map: it makes one icon per area from AreaMapDataLoader, links each icon
 * to the area it connects from with a stretched, rotated line, and greys it out or makes it
 * tappable according to the cleared maps. It also shows a single "new" badge. Awake reads the
 * display resolution and wires the next and prev buttons. The first Update sizes the collider and
 * shifts the second background and the prev button by one screen width, so page n sits at map-root
 * x = -n × width. ShowAreas rebuilds every icon on each call and must run before
 * MaxBackIconPosition can be read.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Aiming.IteratorTasks;

/// <summary>
/// ワールドマップのスクロール関連を処理
/// </summary>
public sealed class WorldMapView : MonoBehaviour
{
    /// <summary>
    /// Once this map is cleared, the first ShowAreas enables both page buttons and opens on page 1.
    /// </summary>
    private static readonly SolteRex.MapId HELL_BOSS_ID = new SolteRex.MapId(1, 7, 10101);
    /// <summary>
    /// If this area gets the new badge, the next button shows its own NewIcon as well.
    /// </summary>
    private static readonly MulId SKY_GARDEN_AREA_ID = new MulId(1, 8, 0);
    
    [SerializeField]
    private GameObject m_AreaIconPrefab;
    
    [SerializeField]
    private GameObject m_MapRoot;
    
    [SerializeField]
    private BoxCollider m_InputBlocker;
    
    [SerializeField]
    private UISprite[] m_BackgroundSprites;
    
    /// <summary>
    /// Read by index alongside m_BackgroundSprites, so it must be at least as long.
    /// </summary>
    [SerializeField] 
    private string[] m_BackgroundSpriteNames;
    
    [SerializeField] 
    private GameObject m_ApGauge;
    
    private const float SLIDE_TIME = 0.3f;
    
    /// <summary>
    /// Vector3.forward marks "not yet computed"; MaxBackIconPosition replaces it on first read and
    /// then returns the cached value.
    /// </summary>
    private Vector3 m_MaxBackIconPosition = Vector3.forward;
    private Dictionary<GameObject, AreaInfoSrcData> m_Areas;
    private Vector2 m_ScreenSize = Vector2.zero;
    private UIButton m_NextButton;
    private UIButton m_PrevButton;
    private bool m_Initialize = true;
    /// <summary>
    /// Only the first ShowAreas call sets the button state and the starting page.
    /// </summary>
    private bool m_WorldMapPageInitialize = true;
    
    /// <summary>
    /// Icon click handlers read this when the click happens, so changing it also affects icons that
    /// already exist.
    /// </summary>
    private bool m_AllowingTap = true;
    public bool AllowingTap
    {
        get
        {
            return m_AllowingTap;
        }
        set
        {
            m_AllowingTap = value;
        }
    }

    /// <summary>
    /// Starting with empty delegates lets the code invoke these events without a null check.
    /// </summary>
    public event Action OnStartToTapProcess = () => {};
    public event Action OnFinishToTapProcess = () => {};

    public void SetApGaugeVisible(bool isVisible)
    {
        var windowBG = GetComponentInChildren<AreaWindow>();
        var pos = m_ApGauge.transform.localPosition;
        // With an AreaWindow child and isVisible, the gauge goes 5 below the window's z (a window
        // at -20 puts it at -25); otherwise it goes to z = 100.
        pos.z = (windowBG == null || !isVisible)
            ? 100
            : windowBG.transform.localPosition.z - 5;
        m_ApGauge.transform.localPosition = pos;
    }
    
    public Vector3 MaxBackIconPosition
    {
        get
        {
            if (m_MaxBackIconPosition == Vector3.forward)
            {
                m_MaxBackIconPosition = Vector3.zero;
                //奥１レイヤーのボタンの配置場所がLayerMask.WorldMap_Backと違ったので、
                //ボタン配置のz位置の最大値に変えた。
                m_Areas.Values.ForEach(a => {
                    // Keeps the icon position with the largest z, and a later tie wins. Because
                    // the search starts from zero, icons at z 3, 8 and 5 give the one at 8, but if
                    // every z is negative the result stays zero.
                    m_MaxBackIconPosition = a.IconPosition.z < m_MaxBackIconPosition.z ? m_MaxBackIconPosition : a.IconPosition;
                });
            }
            return m_MaxBackIconPosition;
        }
    }
    
    void Awake()
    {
        // Needs a scene object named "UI Root (2D)" that carries the adjuster.
        var cameraAdjuster = GameObject.Find("UI Root (2D)").GetComponent<UICameraAspectRatioAdjuster>();

        var pos = transform.localPosition;
        // Places the view one display height up.
        pos.y = cameraAdjuster.DisplayResolution.y; 
        transform.localPosition = pos;
        m_ScreenSize = cameraAdjuster.DisplayResolution;
        
        m_NextButton = m_MapRoot.FindChildAs<UIButton>("NextButton");
        // Next scrolls to page 1 and Prev to page 0; there are only these two pages.
        UIClickListener.Get(m_NextButton.gameObject).onClick += (_) => {
            WorldMapScroll(1);
        };
        m_PrevButton = m_MapRoot.FindChildAs<UIButton>("PrevButton");
        UIClickListener.Get(m_PrevButton.gameObject).onClick += (_) => {
            WorldMapScroll(0);
        };
    }

    void Update()
    {
        if (m_Initialize)
        {
            ResizeBoxCollider();
            InitBackGroundPosition();
            m_Initialize = false;
        }
    }
    
    public IEnumerator LoadBackgroundImage() 
    {
        var request = Resources.LoadAsync<GameObject>("WorldBackground/WorldBackgroundAtlas");
        
        while (!request.isDone) 
        {
            yield return request;
        }

        // The loaded prefab is expected to carry a UIAtlas.
        var atlas = ((GameObject) request.asset).GetComponent<UIAtlas>();
        
        for (var i = 0; i < this.m_BackgroundSprites.Length; i++)
        {
            var sprite = m_BackgroundSprites[i];
            sprite.atlas = atlas;
            sprite.spriteName = m_BackgroundSpriteNames[i];
        }

        yield return null;
    }

    public void ShowAreas(IEnumerable<MapInfoSrcData> clearedMaps)
    {
        if (m_Areas != null)
        {
            // Icons from an earlier call are destroyed before new ones are built.
            m_Areas.Keys.ForEach(go => Destroy(go));
        }

        // Each lambda returns a (icon object, area data) pair, which becomes the key and value of
        // m_Areas.
        m_Areas = AreaMapDataLoader.Instance.Areas.Values
            .ToDictionaryDirect(areaInfo => {
                var go = m_AreaIconPrefab.InstantiateAsChildOf(m_MapRoot).RemovePanel();
                
                go.name = "area_" + areaInfo.Name;
                go.transform.localPosition = areaInfo.IconPosition;
                go.FindChildAs<UISysFontLabel>("Label").Text = areaInfo.Name;
                var labelFrame = go.FindChildAs<UIPanel>("LabelFrame");
                var labelBackground = labelFrame.FindChildAs<UISlicedSprite>("Original");
                var labelGrayBackground = labelFrame.FindChildAs<UISlicedSprite>("Gray");
                var icon = go.FindChildAs<UIIconSprite>("Icon");

                // An area is open if it has no ConnectFrom, as a root area, or if some cleared
                // map's OpenAreaId names it.
                if (areaInfo.ConnectFrom == MulId.Zero || clearedMaps.Any(r => r.OpenAreaId == areaInfo.Id))
                {
                    icon.IconId = areaInfo.IconId;
                    UIClickListener.Get(icon.gameObject).onClick += (a) => {
                        if (!AllowingTap) {
                            return;
                        }
                        OnStartToTapProcess();
                        // Opens the area window through the parent's MapViewController with a zero
                        // map id, and raises OnFinishToTapProcess when that finishes.
                        StartCoroutine(transform.parent.GetComponent<MapViewController>().OpenAreaWindowAsync(areaInfo, new SolteRex.MapId(MulId.Zero.Value), false).OnComplete(__ => OnFinishToTapProcess()));
                    };

                    labelBackground.enabled = true;
                    labelGrayBackground.enabled = !labelBackground.enabled;
                }
                else // コネクションで閉じているエリア
                {
                    icon.IconId = areaInfo.GrayedOutIconId;

                    // コネクション用の線をグレーアウトする
                    go.FindChildAs<UIStateSprite>("Line").State = (int)AreaWindow.UIState.Closed;

                    labelBackground.enabled = false;
                    labelGrayBackground.enabled = !labelBackground.enabled;
                }

                return Tuple.Create(go, areaInfo);
            });

        // For each icon, finds the icon of the area it connects from. This is null when no area
        // has that Id, and the icon's line is then destroyed.
        var lines = from x in m_Areas select new
        {
            @from = x.Key,
            to = m_Areas.Where(y => x.Value.ConnectFrom == y.Value.Id).Select(y => y.Key).FirstOrDefault()
        };
        foreach (var lineInfo in lines) {
            //各エリア間を結んだでいる線を作成。
            var line = lineInfo.from.FindChildAs<UISprite>("Line");
            if (lineInfo.to == null) {
                Destroy(line.gameObject);
                continue;
            }
            
            line.MakePixelPerfect();

            var originalScale = line.transform.localScale;
            // The y scale is set to the distance between the two icons so the line spans them;
            // icons at (0,0) and (0,300) give a y scale of 300.
            line.transform.localScale = new Vector3(originalScale.x, Vector3.Distance(lineInfo.from.transform.localPosition, lineInfo.to.transform.localPosition), originalScale.z);
            // Vector3.Angle is unsigned (0–180). A target straight above gives a difference
            // pointing down, an angle of 180 and a rotation of 0.
            line.transform.eulerAngles = new Vector3(0, 0, 180 - Vector3.Angle(lineInfo.from.transform.localPosition - lineInfo.to.transform.localPosition, Vector3.up));
        }

        if (m_WorldMapPageInitialize)
        {
            m_WorldMapPageInitialize = false;

            setButtonEnabled(clearedMaps.Any(x => x.Id == HELL_BOSS_ID));

            if (clearedMaps.Any(x => x.Id == HELL_BOSS_ID))
            {
                setWorldMapDefaltPage(1);
            }
        }

        // When the cleared-mission cache finishes loading, this callback runs on this behaviour's
        // coroutine runner and enumerates clearedMaps again.
        ClearedMissionCache.Load(false)
            .OnComplete(res =>
            {
                bool hasNew = false;
                
                foreach (var areaIcon in m_Areas)
                {
                    var newIcon = areaIcon.Key.FindChildObject("NewIcon");
                    // Every NewIcon is hidden first; at most one is shown afterwards.
                    newIcon.SetActive(false);

                    // After a badge is placed, the rest of the loop only hides icons.
                    if (hasNew)
                    {
                        continue;
                    }
                    
                    //チュートリアルしかクリアしていない場合は最初のエリアに新着アイコンをつける。
                    if (!(areaIcon.Value.ConnectFrom == MulId.Zero && clearedMaps.Any(r => r.Id != TutorialConfig.MissionTutorial0 && 
                        r.Id != TutorialConfig.MissionTutorial1) == false))
                    {
                        // This check is skipped for a root area when every cleared map is one of
                        // the two tutorial missions, or when none is cleared. Otherwise an area
                        // gets the badge only if some cleared map opens it and none has it as
                        // ParentAreaId.
                        if (!clearedMaps.Any(r => r.OpenAreaId == areaIcon.Value.Id) ||
                            clearedMaps.Any(r => r.ParentAreaId == areaIcon.Value.Id))
                        {
                            continue;
                        }
                    }
                    
                    newIcon.SetActive(true);
                    hasNew = true;
                    
                    // The badge goes to the first qualifying area in m_Areas enumeration order.
                    if (areaIcon.Value.Id != SKY_GARDEN_AREA_ID) {
                        continue;
                    }
                    
                    m_NextButton.FindChildObject("NewIcon").SetActive(true);
                }
            })
            .Start(new CoroutineRunner(this));
    }

    private void ResizeBoxCollider()
    {
        var col = GetComponent<BoxCollider>();
        var background = m_MapRoot.FindChildAs<UIDisplayAdjustedSprite>("Background");
        var size = background.transform.localScale;

        // Matches the collider's x and y to the background's scale and keeps its own z.
        col.size = new Vector3(size.x, size.y, col.size.z);
    }

    public void SetEnableAreaButtons(bool enabled)
    {
        // Does nothing before ShowAreas has built icons.
        if (m_Areas == null)
        {
            return;
        }
        
        foreach (var area in m_Areas.Keys)
        {
            area.FindChildAs<BoxCollider>("Icon").enabled = enabled;
        }
    }
    
    private void InitBackGroundPosition()
    {
        var backgroundCenter = m_BackgroundSprites[0];
        var backgroundLeft = m_BackgroundSprites[1];
        
        // Sprite 1 sits one screen width to the right of sprite 0, which is where page 1 shows
        // once the map root moves by -width.
        backgroundLeft.transform.localPosition = new Vector3(m_ScreenSize.x, backgroundCenter.transform.localPosition.y, backgroundCenter.transform.localPosition.z);

        var buttonPos = m_PrevButton.transform.localPosition;
        // The prev button moves by one screen width as well, so it appears on page 1.
        m_PrevButton.transform.localPosition = 
            new Vector3(buttonPos.x + m_ScreenSize.x, buttonPos.y, buttonPos.z);
    }

    private void setButtonEnabled(bool enable)
    {
        m_NextButton.isEnabled = enable;
        m_PrevButton.isEnabled = enable;

        m_NextButton.FindChildAs<Animation>("Grow").enabled = enable;
        m_PrevButton.FindChildAs<Animation>("Grow").enabled = enable;
    }
    
    private void WorldMapScroll(int pageNo)
    {
        // Blocks input for the whole slide; the tween's onFinished releases it.
        m_InputBlocker.enabled = true;
        
        // Target x is -pageNo × width, so a 960-wide screen on page 1 gives -960; y and z are
        // kept.
        var tp = TweenPosition.Begin(m_MapRoot, SLIDE_TIME, 
            new Vector3((pageNo * -m_ScreenSize.x), m_MapRoot.transform.localPosition.y, m_MapRoot.transform.localPosition.z));
        tp.onFinished = (_) => 
        {
            m_InputBlocker.enabled = false;
        };
    }

    private void setWorldMapDefaltPage(int pageNo)
    {
        // Same target as WorldMapScroll, but the map jumps there at once with no tween and no
        // input blocking.
        m_MapRoot.transform.localPosition =
            new Vector3((pageNo * -m_ScreenSize.x), m_MapRoot.transform.localPosition.y, m_MapRoot.transform.localPosition.z);
    }
}
