/*
 * One selectable dungeon tile in the room-creation table. SetData fills it from a
 * DungeonList.Dungeon and links it back to its RoomCreateWindow. Clicking the icon clears every
 * tile's selection through the window before selecting this one. Selecting writes the tile's data
 * into the window's selected field and raises OnSelected, which the window uses to refresh its
 * panel.
 */
using System;
using UnityEngine;

public class RoomCreateWindowItem : MonoBehaviour
{
    [SerializeField]
    GameObject icon;

    [SerializeField]
    public UISprite newIcon;

    [SerializeField]
    TweenColor tween;

    [SerializeField]
    UISysFontLabel staminaLabel;

    [SerializeField]
    UISlicedSprite staminaBack;

    RoomCreateWindow dungeonLevelList;
    DungeonInfoSrcData srcData;

    /// <summary>
    /// Starts with an empty handler, so it can be raised without a null check.
    /// </summary>
    public event Action<RoomCreateWindowItem> OnSelected = (t) => { };

    public SolteRex.DungeonId dungeonId
    {
        get { return srcData.Id; }
    }

    public DungeonInfoSrcData DungeonSrcData
    {
        get { return srcData; }
    }

    void Awake()
    {
        if (null == staminaLabel) { Debug.LogError("staminaLabel is null"); }
        if (null == staminaBack) { Debug.LogError("staminaBack is null"); }
        if (null == tween) { Debug.LogError("tween is null"); }
        if (null == icon) { Debug.LogError("icon is null"); }
        if (null == newIcon) { Debug.LogError("newIcon is null"); }

        tween.gameObject.SetActive(false);
        UIClickListener.Get(icon.gameObject).onClick += delegate
        {
            dungeonLevelList.SelectedClear();
            Selected(true);
        };
    }

    public void SetData(DungeonList.Dungeon dungeon, int index, RoomCreateWindow window)
    {
        dungeonLevelList = window;

        srcData = dungeon.data;
        staminaLabel.Text = srcData.Stamina.ToString();
        // Locked dungeons disable the icon button, and the new marker shows until the dungeon has
        // been looked at.
        icon.GetComponent<UILabelButton>().isEnabled = !dungeon.locked;
        newIcon.enabled = !dungeon.looked;

        // The listed difficulties pick the background sprite state from the enum's numeric value;
        // any other difficulty hides the icon and the stamina display.
        switch (srcData.Difficulty)
        {
            case SolteRex.e_DungeonDifficulty.NORMAL:
            case SolteRex.e_DungeonDifficulty.HARD:
            case SolteRex.e_DungeonDifficulty.EPIC:
            case SolteRex.e_DungeonDifficulty.HELL:
            case SolteRex.e_DungeonDifficulty.HELL1:
            case SolteRex.e_DungeonDifficulty.HELL2:
                
                icon.FindChildAs<UIStateSprite>("Back").State = (int)srcData.Difficulty;
                break;
            default:
                icon.SetActive(false);
                staminaBack.gameObject.SetActive(false);
                staminaLabel.gameObject.SetActive(false);
                break;
        }
    }

    /// <summary>
    /// The highlight sprite's local scale, which the window uses as item width when centring the
    /// row.
    /// </summary>
    public Vector3 GetIconSize()
    {
        return tween.GetComponent<UISlicedSprite>().transform.localScale;
    }

    public void Selected(bool flag)
    {
        // The highlight only toggles on tiles whose icon is active, but selected is still written
        // and OnSelected still fires for hidden ones.
        if (NGUITools.GetActive(icon))
        {
            tween.gameObject.SetActive(flag);
        }

        if (flag)
        {
            dungeonLevelList.selected = srcData;
        }

        OnSelected(this);
    }
}
