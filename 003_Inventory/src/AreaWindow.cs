/*
 * Builds the map-selection window for one area. Initialize fills the grid with one button per
 * non-boss map, starts loading the background image, and then lays out the grid. Awake hooks both
 * the close button and the input blocker to CloseWindow, which notifies OnCloseWindow and then
 * destroys the window. SetCannotClose unhooks both of them and disables the button.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class AreaWindow : MonoBehaviour {
    /// エリアをつなぐ線の UIStateSprite の状態(spriteNames の添字)
    public enum UIState { Opened, Closed }

    [SerializeField] private GameObject m_AreaButtonPrefab;
    [SerializeField] private UISysFontLabel m_AreaNameLabel;
    [SerializeField] private UITexture m_AreaImage;
    [SerializeField] private GameObject m_CloseButton;
    [SerializeField] private GameObject m_InputBlocker;
    [SerializeField] private string[] m_BackgroundImageNames;

    public UIGrid Grid;

    public MapViewController ViewController { get; private set; }
    public List<MapSelectButton> SelectButtonList { get; private set; }

    private AreaInfoSrcData m_AreaInfo;

    /// <summary>
    /// Defaults to a no-op, so CloseWindow can invoke it without a null check.
    /// </summary>
    public UIEventListener.VoidDelegate OnCloseWindow = _ => { };

    public void Initialize(MapViewController controller, ClearedMissionCache cache, AreaInfoSrcData areaInfo) {
        ViewController = controller;
        m_AreaInfo = areaInfo;
        SelectButtonList = new List<MapSelectButton>();

        m_AreaNameLabel.Text = m_AreaInfo.Name;
        StartCoroutine(ChangeBackgroundImageAsync());

        var hasNewest = false;
        for (var i = 0; i < m_AreaInfo.Maps.Count; ++i) {
            var mapInfo = m_AreaInfo.Maps[i];
            // Boss maps get no button of their own; the map listed just before a boss is marked
            // instead.
            if (mapInfo.BossMap) {
                continue;
            }

            var button = m_AreaButtonPrefab.InstantiateAsChildOf(Grid.gameObject);
            button.RemovePanel();
            // The prefix counts down and is zero-padded. For example, with 5 maps, index 0 is
            // named "05_…" and index 4 is named "01_…".
            button.name = string.Format("{0:00}_{1}", m_AreaInfo.Maps.Count - i, mapInfo.Name);

            var buttonScript = button.GetComponent<MapSelectButton>();
            buttonScript.Initialize(this, cache, mapInfo);
            // The bounds check keeps Maps[i + 1] from reading past the end on the last map.
            if (i < m_AreaInfo.Maps.Count - 1 && m_AreaInfo.Maps[i + 1].BossMap) {
                buttonScript.MarkAsBoss();
            }
            // Only the first uncleared map in list order is marked as newest; hasNewest stops
            // later ones.
            if (!hasNewest && !cache.ClearedMaps.ContainsKey(mapInfo.Id)) {
                buttonScript.MarkAsNewest();
                hasNewest = true;
            }

            SelectButtonList.Add(buttonScript);
        }

        Grid.Reposition();
    }

    public void SetCannotClose() {
        UIMixedEventListener.Get(m_CloseButton).RemoveClickOrAndroidback();
        // Removes the same handler that Awake added.
        UIEventListener.Get(m_InputBlocker).onPress -= OnClick_CloseWindow;
        m_CloseButton.GetComponent<UIImageButton>().isEnabled = false;
    }

    private IEnumerator ChangeBackgroundImageAsync() {
        // Middle 1 maps to index 0. Middle 0 gives -1, which clamps to 0. Any value past the array
        // clamps to the last name.
        var index = Mathf.Clamp((int)m_AreaInfo.Id.Middle - 1, 0, m_BackgroundImageNames.Length - 1);
        var request = Resources.LoadAsync("MapBackground/" + m_BackgroundImageNames[index]);
        while (!request.isDone) {
            yield return request;
        }
        m_AreaImage.mainTexture = (Texture2D)request.asset;
    }

    private void Awake() {
        UIMixedEventListener.Get(m_CloseButton).SetClickOrAndroidback(_ => {
            CloseWindow();
        });
        UIEventListener.Get(m_InputBlocker).onPress += OnClick_CloseWindow;
    }

    private void OnClick_CloseWindow(GameObject go, bool state) {
        CloseWindow();
    }

    private void CloseWindow() {
        OnCloseWindow(gameObject);
        Destroy(gameObject);
    }
}
