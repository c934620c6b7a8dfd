/*
 * Provides a button for one map on an area screen. Initialize reads the cleared-mission cache to
 * decide whether the map is the area's entry map and whether it can be entered. It lights rank
 * stars from any stored result and picks a grey, orange or green sprite set. Clicking the button
 * opens a MapDetailWindow under the area window and routes its warp click to the view controller's
 * SelectMap.
 */
using System;
using System.Linq;
using UnityEngine;

using SolteRex;

public class MapSelectButton : MonoBehaviour
{
    /// <summary>
    /// Ristricted maps cannot be warped to; the other two states depend on whether a result exists.
    /// </summary>
    enum MapStatus
    {
        Ristricted,
        NotCleared,
        Cleared,
    }

	[SerializeField] GameObject m_DetailWindowPrefab;

	[SerializeField] UISprite m_Background;
	[SerializeField] UIImageLabelButton m_ImageLabelButton;
	[SerializeField] UISysFontLabel m_NameLabel;
	[SerializeField] UISysFontLabel m_ApLabel;
	[SerializeField] GameObject m_RankStars;
	[SerializeField] GameObject m_BossIcon;
	[SerializeField] GameObject m_NewIcon;
    
    private AreaWindow m_AreaWindow;
    private ClearedMissionCache m_ClearedCache;
	private AreaInfoSrcData m_AreaInfo;
	private MapInfoSrcData m_MapInfo;
	private MapStatus m_MapStatus;

	public bool IsFirstMap { get; private set; }

	private bool m_CanWarp;
	private MissionResult m_Result;

	/// <summary>
	/// Write-only helpers that keep the background sprite and the button's state sprites in sync.
	/// </summary>
	string NormalSpriteName
	{
		set {
			m_Background.spriteName = value;
			m_ImageLabelButton.normalSprite = value;
			m_ImageLabelButton.hoverSprite = value;
		}
	}

	string PressedSpriteName
	{
		set {
			m_ImageLabelButton.pressedSprite = value;
			m_ImageLabelButton.disableSprite = value;
		}
	}

    /// <summary>
    /// Setting the status also swaps the sprites, so the field should change only through this
    /// property.
    /// </summary>
    MapStatus CurrentMapStatus
    {
        get { return m_MapStatus; }
        set
        {
            m_MapStatus = value;
            switch (m_MapStatus)
            {
				case MapStatus.Ristricted:
					NormalSpriteName = "areamap_but_gray";
					PressedSpriteName = "areamap_but_gray_push";
					break;
				case MapStatus.NotCleared:
					NormalSpriteName = "areamap_but_orange";
					PressedSpriteName = "areamap_but_orange_push";
					break;
				case MapStatus.Cleared:
					NormalSpriteName = "areamap_but_green";
					PressedSpriteName = "areamap_but_green_push";
					break;
            }
        }
    }

	/// <summary>
	/// The click handler is attached once; SetCannotClick removes it.
	/// </summary>
	void Awake()
	{
		UIClickListener clickListener = UIClickListener.Get(gameObject);
		clickListener.onClick += OnClick_Button;
	}
    
	public void Initialize(AreaWindow window, ClearedMissionCache cache, MapInfoSrcData mapInfo)
	{
		m_AreaWindow = window;
        m_ClearedCache = cache;
		m_MapInfo = mapInfo;

		// Null when the parent area is unknown, which makes IsFirstMap false.
		m_AreaInfo = AreaMapDataLoader.Instance.Areas.GetOrDefault(m_MapInfo.ParentAreaId);

		m_NameLabel.Text = m_MapInfo.Name;
		m_ApLabel.Text = m_MapInfo.Stamina.ToString();

		// A first map is one that no map in its area lists as next, in an area that either has a
		// ConnectFrom of MulId.Zero or is opened by some cleared map.
		IsFirstMap 
			= m_AreaInfo != null 
			&& !m_AreaInfo.Maps.Any(n => n.NextMapId == m_MapInfo.Id)
			&& (m_AreaInfo.ConnectFrom == MulId.Zero || m_ClearedCache.ClearedMaps.Values.Any(r => r.OpenAreaId == m_AreaInfo.Id))
			;

		// The map is enterable if it is flagged always enterable, if it is the first map, or if
		// any cleared map names it as next.
		m_CanWarp 
			= mapInfo.AlwaysEnterable 
			|| IsFirstMap 
			|| m_ClearedCache.ClearedMaps.Values.Any(r => r.NextMapId == mapInfo.Id)
			;

        m_Result = m_ClearedCache.Results.GetOrDefault(mapInfo.Id);
        if (m_Result != null)
		{
			// Same star lighting as the detail window: rank n lights RankStar0 to RankStar(n-1).
			for (int i = 0; i < (int)m_Result.Rank; ++i)
			{
				m_RankStars.GetComponentsInChildren<UIStateSprite>()
					.ForEach(s => { if (s.name.Equals("RankStar"+ i)) s.State = 1; });
			}
		}

        // A map that has a result but no warp access still shows grey.
        if (m_CanWarp)
            CurrentMapStatus = m_Result == null ? MapStatus.NotCleared : MapStatus.Cleared;
        else
            CurrentMapStatus = MapStatus.Ristricted;
	}

	// マップに印をつける
	public void MarkAsBoss() { m_BossIcon.SetActive(true); }
	public void MarkAsNewest() { m_NewIcon.SetActive(true); }

	// チュートリアルの時
	public void SetCannotClick()
	{
		{
			UIClickListener warpListener = UIClickListener.Get(gameObject);
			warpListener.onClick -= OnClick_Button;
		}
		m_ImageLabelButton.isEnabled = false;
	}

	private void OnClick_Button(GameObject go)
	{
		// Each click builds a new window; nothing here prevents a second one from opening.
		var newWindow = UnityExtensions.InstantiateAsChildOf(m_DetailWindowPrefab, m_AreaWindow.gameObject);
		// Sets z to -10 within the area window.
		newWindow.transform.localPosition = Vector3.back * 10;

		var window = newWindow.GetComponent<MapDetailWindow>();
		window.Initialize(m_AreaWindow.ViewController, m_MapInfo, m_ClearedCache, m_Result, m_CanWarp);
		// The lambda captures this button's map, so the warp goes to the map the window was opened
		// from.
		window.OnClickWarp += _ =>
			{
				m_AreaWindow.ViewController.SelectMap(m_MapInfo.Id);
			};
	}
}
