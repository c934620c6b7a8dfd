/*
 * Builds a horizontally scrolling list of map items for one area and keeps the item nearest the
 * scroll centre described in the header labels. ShowMaps works out from the ClearedMissionCache
 * whether each map can be entered, shows its first-clear reward, rank stars and clear time, and
 * snaps the scroll to a starting map. Update then calls ArrangeMapItems every frame; it reorders
 * the items in depth and sets targetIndex, the detail labels and the background state. A tap on an
 * enterable item goes through SelectMap, which either opens a boss-map dialog or passes the map id
 * to the parent's MapViewController.
 */
using Aiming.IteratorTasks;
using SolteRex;
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public sealed class AreaMapView : MonoBehaviour
{
    /// <summary>
    /// Shown when a map has no result, and IsCompletedNomalMap counts any item holding exactly this
    /// text as not completed.
    /// </summary>
    private const string noClearTimeData = "--:--'---";
    private const float messageOffsetZ = -200f;

    [SerializeField]
    private GameObject mapItemPrefab;
    
    private UISnapDraggablePanel scroll;
    private UISysFontLabel description;
    private UISysFontLabel areaMapName;
    private UISysFontLabel clearTime;
    private UISysFontLabel clearTimeFixedPhrase;
    private UISysFontLabel title;
    private List<MapItem> mapItems;
    private Transform clearTimeTransform;
    private Transform clearTimeFixedPhraseTransform;
    private Transform scrollTransform;
    /// <summary>
    /// Index into mapItems that SelectedItem reads; ShowMaps and the tap handler set it, and
    /// ArrangeMapItems overwrites it with the index of the nearest item.
    /// </summary>
    private int targetIndex;
    private bool allowingTap = true;
    private bool snapping;
    private int backgroundState;
    
    private UIStateSprite background;
    private UIDisplayAdjustedSprite frame;
    private BoxCollider boxCollider;

    /// <summary>
    /// Both events start with empty delegates, so invoking them with no subscribers does not throw.
    /// </summary>
    public event Action OnStartToTapProcess = () => { };
    public event Action OnFinishToTapProcess = () => { };

    private MapItem SelectedItem => mapItems[targetIndex];
    public bool AllowingTap 
    {
        get { return allowingTap; }
        set { allowingTap = value; }
    }

    /// <summary>
    /// Boss maps open a dialog instead of being entered; a non-boss map that is not enterable does
    /// nothing here.
    /// </summary>
    private void SelectMap()
    {
        if (SelectedItem.info.BossMap)
        {
            ShowBossMapMessageWindow();
        }
        else if (SelectedItem.enterable)
        {
            // Requires a MapViewController on this view's parent.
            this.transform.parent.GetComponent<MapViewController>().SelectMap(SelectedItem.info.Id);
        }
    }

    /// <summary>
    /// The OK button closes the dialog and raises OnFinishToTapProcess; this class never sets
    /// AllowingTap back to true itself.
    /// </summary>
    private void ShowBossMapMessageWindow()
    {
        var targetSheetName = MessageDataSheetNames.SYSM;
        var messageDataLoader = MessageDataLoader.Instance;
        var title = messageDataLoader.GetString(targetSheetName, new MessageDataId(130, 0, 2));
        var mainText = messageDataLoader.GetString(targetSheetName, new MessageDataId(130, 0, 3));
        var ok = messageDataLoader.GetString(targetSheetName, new MessageDataId(130, 0, 4));

        var dialogParam = new CommonWindow.BasicDialogCreateParam
        {
            parent = gameObject,
            title = title,
            offsetZ = messageOffsetZ,
            mainText = mainText,
            buttons = new[]
            {
                new CommonWindow.ButtonCreateParam
                {
                    text = ok, 
                    onButtonClicked = (w) =>
                    {
                        w.CloseDestroyDialogBackground();
                        OnFinishToTapProcess();
                    }
                }
            }.ToList()
        };

        CommonWindow.CreateAsync(dialogParam).Start(new CoroutineRunner(this));
    }

    /// <summary>
    /// Child lookups are by name, so the prefab hierarchy must contain these exact names.
    /// </summary>
    void Awake()
    {
        scroll = this.FindChildAs<UISnapDraggablePanel>("Scroll");
        var description = this.FindChildAs<UIPanel>("Description");
        this.description = description.FindChildAs<UISysFontLabel>("Description");
        this.clearTime = description.FindChildAs<UISysFontLabel>("ClearTime");
        this.title = this.FindChildAs<UISysFontLabel>("NameLabel");
        this.background = this.FindChildAs<UIPanel>("Background").FindChildAs<UIStateSprite>("Background");
        this.frame = this.FindChildAs<UIPanel>("Frame").FindChildAs<UIDisplayAdjustedSprite>("Frame");
        this.clearTimeFixedPhrase = description.FindChildAs<UISysFontLabel>("ClearTimeFixedPhrase");
        this.boxCollider = GetComponent<BoxCollider>();
        var aspectRatioAdjuster = (UICameraAspectRatioAdjuster) GameObject.Find("UI Root (2D)").GetComponent(typeof(UICameraAspectRatioAdjuster));          
        var localPosition = transform.localPosition;
        // Sets the view's local y to twice the display resolution's height read from the UI root's
        // adjuster.
        localPosition.y = aspectRatioAdjuster.DisplayResolution.y * 2;
        transform.localPosition = localPosition;

        clearTimeTransform = clearTime.transform;
        clearTimeFixedPhraseTransform = clearTimeFixedPhrase.transform;
        scrollTransform = scroll.transform;
    }

    public void ShowMaps(ClearedMissionCache cache, AreaInfoSrcData areaInfo, MapId prevMapId)
    {
        var grid = scroll.FindChildAs<UIGrid>("Grid");
        // Items from an earlier call are destroyed so repeated calls do not stack duplicates in
        // the grid.
        if (mapItems != null)
        {
            foreach (var item in mapItems)
            {
                Destroy(item.obj);
            }
        }
        var rewardLoader = RewardDataLoader.Instance;
        mapItems = areaInfo.Maps.Select((m, i) =>
        {
            var item = mapItemPrefab.InstantiateAsChildOf(grid);
            // For example, index 0 with a map named Forest gives "01_Forest".
            item.name = string.Format("{0:00}_{1}", i + 1, m.Name);
            // With cellWidth 200, the items sit at x = 0, 200, 400 and so on.
            item.transform.localPosition = new Vector3(grid.cellWidth * i, 0, 0);
            var icon = item.FindChildAs<UIIconSprite>("Icon");
            icon.depth = 3;

            var parentArea = AreaMapDataLoader.Instance.Areas.GetOrDefault(m.ParentAreaId);
            // Counts as cleared only if the parent area exists, no map in that area lists this map
            // as its NextMapId, and the area needs no connection or some cleared record opened it.
            var cleared = parentArea != null &&
                          !parentArea.Maps.Any(n => n.NextMapId == m.Id) &&
                          (parentArea.ConnectFrom == MulId.Zero || cache.ClearedMaps.Values.Any(r => r.OpenAreaId == parentArea.Id));
            // A map is also enterable when it is flagged as always enterable or when some cleared
            // record names it as its next map.
            var enterable = m.AlwaysEnterable || cleared || cache.ClearedMaps.Values.Any(r => r.NextMapId == m.Id);
            if (enterable)
            {
                icon.IconId = m.IconId;
                var iconBg = item.FindChildAs<UIIconSprite>("BgIcon");
                iconBg.IconId = m.BackgroundIconId;
                iconBg.depth = 2;
                // Only enterable items get a click handler; locked items show the grayed icon and
                // link state 1.
                UIClickListener.Get(item.gameObject).onClick += _ =>
                {
                    scroll.SnapTo(item.transform);
                    //ドラッグが終わる前の連打対策
                    if (Mathf.Abs((item.transform.localPosition + scroll.transform.localPosition).x) > 50)
                    {
                        return;
                    }
                    //フェードイン開始後の連打対策
                    if (!AllowingTap)
                    {
                        return;
                    }
                    AllowingTap = false;
                    OnStartToTapProcess();
                    // Set before SelectMap because SelectedItem reads targetIndex.
                    targetIndex = i;
                    SelectMap();
                };
            }
            else
            {
                icon.IconId = m.GrayedOutIconId;
                var link = item.FindChildAs<UIStateSprite>("Link");
                link.State = 1;
            }

            var missionDataOne = MissionDataLoader.Instance.Find(m.MapDataId);
            var areaMapFirstReward = item.GetComponentInChildren<AreaMapFirstReward>();
            var receiveTime = cache.FirstRewardReceiveTimes.GetOrDefault(m.Id);
            // True when the mission data exists and the reward was never received, or was received
            // before the reward's setting time.
            var alreadyReceived = missionDataOne != null && (receiveTime == null || receiveTime < rewardLoader.FindMissionFirstRewardSettingTime(RewardSceneType.Mission, missionDataOne.m_mRewardId));
            //まだ受け取っていないならば
            if (alreadyReceived)
            {
                var earnedMoney = rewardLoader.FindFirstRewardMoney(RewardSceneType.Mission, missionDataOne.m_mRewardId);
                var earnedCommodities = rewardLoader.FindRewardCommodities(RewardSceneType.Mission, COwnPlayerData.Instance.PlayerClass, missionDataOne.m_mRewardId);
                // The badge is activated only if there is money or a non-empty commodity list;
                // otherwise it stays as the prefab left it.
                if (earnedMoney != null || earnedCommodities != null && earnedCommodities.Any())
                {
                    areaMapFirstReward.gameObject.SetActive(true);
                    areaMapFirstReward.SetRewards(earnedMoney, earnedCommodities);
                }
            }
            else
            {
                areaMapFirstReward.gameObject.SetActive(false);
            }

            var result = cache.Results.GetOrDefault(m.Id);
            var rankstarRoot = item.FindChildObject("RankStar");
            // Rank stars appear only when the reward badge case does not apply; a rank of 3 lights
            // RankStar0 to RankStar2.
            if (!alreadyReceived)
            {
                rankstarRoot.SetActive(true);
                if (result != null)
                {
                    Func<int, UIStateSprite> go = (j) => rankstarRoot.FindChildAs<UIStateSprite>("RankStar" + j);
                    foreach (var starItem in Enumerable.Range(0, (int)result.Rank).Select(go))
                    {
                        starItem.State = 1;
                    }
                }
            }
            else
            {
                rankstarRoot.SetActive(false);
            }

            // ConvertClearTime turns a stored result into text; maps with no result get the
            // placeholder.
            var clearTime = result != null ? ConvertClearTime(result.Time) : noClearTimeData;
            var areaMapName = string.Format("[{0} - {1}]", parentArea != null ? parentArea.Name : string.Empty, m.Name);
            item.FindChildAs<UISysFontLabel>("Name").Text = m.Name;
            var stamina = item.FindChildAs<UISysFontLabel>("Stamina", "RequisiteStamina");
            stamina.Text = m.Stamina.ToString();

            return new MapItem
            {
                index = i,
                description = m.Description,
                obj = item,
                info = m,
                enterable = enterable,
                clearTime = clearTime,
                areaMapName = areaMapName,
            };
        }).ToList();

        // Reloads the cache asynchronously, then marks only the first map missing from ClearedMaps
        // with the NewIcon and hides it on all others.
        ClearedMissionCache.Load(false).OnComplete(res =>
        {
            var isFirstNewIconShown = false;
            foreach (var map in mapItems)
            {
                var newIcon = map.obj.FindChildObject("NewIcon");
                if (!isFirstNewIconShown && !res.Result.ClearedMaps.Keys.Contains(map.info.Id))
                {
                    isFirstNewIconShown = true;
                    newIcon.SetActive(true);
                }
                else
                {
                    newIcon.SetActive(false);
                }
            }
        }).Start(new CoroutineRunner(this));

        // The first map never shows a link into it, so its Link object is removed.
        var lastClearedMap = mapItems.First();
        Destroy(lastClearedMap.obj.FindChildObject("Link"));

        // Falls back to the first map when no item matches.
        var sel = FindSelectMap(mapItems, prevMapId, lastClearedMap);

        scroll.SnapToImmediate(sel.obj.transform);
        // Points one past the selected item so the check below can advance to the next map.
        targetIndex = sel.index + 1;

        var lastMap = mapItems.Last(); 
        var nextMap = mapItems.Where(map => map.index == sel.index + 1).FirstOrDefault();

        // Auto-scrolls to the next item only when the selected map has a clear time, is not a boss
        // map, is not the last item, and the next item exists and is not a boss map.
        if (IsCompletedNomalMap(sel) && 
            sel.index != lastMap.index && 
            nextMap != null &&
            !nextMap.info.BossMap &&
            targetIndex <= mapItems.Count())
        {
            scroll.SnapTo(mapItems.Select(x => x.obj.transform).ElementAtOrDefault(targetIndex));
        }
        title.Text = areaInfo.Name;
        // Arranges once right away so the labels are filled before the first Update.
        ArrangeMapItems();

        var localScale = frame.transform.localScale;
        // Sizes the collider to the frame sprite's scale and keeps the collider's own depth.
        boxCollider.size = new Vector3(localScale.x, localScale.y, boxCollider.size.z);
    }

    /// <summary>
    /// クリアタイムを時間表示のルールに変換する
    /// </summary>
    /// <param name="time">クリアタイム</param>
    /// <returns>時刻表示に変換したクリアタイム</returns>
    private string ConvertClearTime(TimeSpan time)
    {
        // Times of 100 minutes or more are clamped to 1:39:59.999, which prints as "99:59.999"; 83
        // min 5.25 s prints as "83:05.250".
        var checkTime = time;
        if (checkTime.TotalMinutes >= 100)
        {
            checkTime = new TimeSpan(0, 1, 39, 59, 999);//制限時間の上限値
        }

        var min = Math.Min(99, (int)checkTime.TotalMinutes);
        return min.ToString("00") + ":" + checkTime.Seconds.ToString("00") + "." + checkTime.Milliseconds.ToString("D3");
    }
    
    private bool IsCompletedNomalMap(MapItem mapItem)
    {
        return mapItem.clearTime != noClearTimeData && !mapItem.info.BossMap;
    
    }

    /// <summary>
    /// With a zero prevMapId, picks the last completed non-boss map; otherwise picks the map with
    /// that id.
    /// </summary>
    private MapItem FindSelectMap(List<MapItem> mapItems, MapId prevMapId, MapItem firstMap)
    {
        Func<MapItem, bool> prevMapExpr = mapItem => mapItem.info.Id == prevMapId;
        Func<Func<MapItem, bool>, MapItem> lastMapExpr = pred =>
            mapItems.Where(pred).LastOrDefault() ?? firstMap;
        return lastMapExpr(prevMapId.Value == MulId.Zero.Value
            ? IsCompletedNomalMap
            : prevMapExpr);
    }

    private IEnumerable<MapItem> ListNearestAt(IEnumerable<MapItem> items, Vector3 pos)
    {
        // Adding the scroll offset gives each item's position relative to the view centre; with
        // items at x = 400 and scroll at -400, that item's sum is zero, so it sorts first.
        return items.OrderBy(m => (m.obj.transform.localPosition + pos).sqrMagnitude);
    }

    void Update()
    {
        // ShowMaps has not run yet, or the area has no maps.
        if (mapItems == null || !mapItems.Any()) return;
        ArrangeMapItems();
    }

    MapItem PrevTarget { get; set; }

    private void ArrangeMapItems()
    {
        var items = ListNearestAt(mapItems, scrollTransform.localPosition).ToList();

        for (int i = 0; i < items.Count; ++i)
        {
            var x = items[i];
            var pos = x.obj.transform.localPosition;
            // The nearest item gets z = 0, the next -1 and so on, so nearer items draw in front.
            x.obj.transform.localPosition = new Vector3(pos.x, pos.y, -i);
        }

        //エリア内の一番手前に来ているMapItemの解説
        var target = items[0];
        // Labels and background are only rewritten when the nearest item changes.
        if (PrevTarget == null || PrevTarget != target)
        {
            PrevTarget = target;
            description.Text = target.description;
            targetIndex = target.index;
            clearTime.Text = target.clearTime;
            clearTimeTransform.localPosition = clearTimeFixedPhraseTransform.localPosition + Vector3.right * (clearTimeFixedPhraseTransform.localScale.x + timeTextPaddingX);
            // A Middle id part of 1 gives background state 0.
            background.State = (int)SelectedItem.info.Id.Middle - 1;
        }
    }

    private const float timeTextPaddingX = 16.0f;

    class MapItem
    {
        public int index;
        public string description;
        public GameObject obj;
        public MapInfoSrcData info;
        public bool enterable;
        public string clearTime;
        public string areaMapName;
    }

    /// <summary>
    /// Turns the colliders of all current items on or off; nothing happens before ShowMaps has run.
    /// </summary>
    public void SetEnableMapButtons(bool enabled)
    {
        if (mapItems != null)
        {
            mapItems.ForEach(x => x.obj.GetComponent<BoxCollider>().enabled = enabled);
        }
    }


}
