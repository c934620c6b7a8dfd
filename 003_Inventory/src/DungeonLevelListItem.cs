/*
 * One selectable level in the row built by DungeonLevelList. SetData fills it from a dungeon entry
 * and links it to its list. A click on the icon clears every row and then selects this one.
 * Selected toggles the highlight tween, records the pick on the list and raises OnSelected.
 */
using System;
using SolteRex;
using UnityEngine;

public class DungeonLevelListItem : MonoBehaviour
{
    [SerializeField]
    private GameObject icon;

    [SerializeField]
    public UISprite newIcon;

    [SerializeField]
    private TweenColor tween;

    [SerializeField]
    private UISysFontLabel staminaLabel;

    [SerializeField]
    private UISlicedSprite staminaBack;

    /// <summary>
    /// Starts with an empty handler, so raising it never hits null even when nothing has
    /// subscribed.
    /// </summary>
    public event Action<DungeonLevelListItem> OnSelected = (t) => { };

    private DungeonLevelList dungeonLevelList;

    private DungeonInfoSrcData srcData;

    public DungeonId dungeonId
    {
        get
        {
            return this.srcData.Id;
        }
    }

    public DungeonInfoSrcData DungeonSrcData
    {
        get
        {
            return this.srcData;
        }
    }

    private void Awake()
    {
        if ((UnityEngine.Object)null == (UnityEngine.Object)this.staminaLabel)
        {
            Debug.LogError((object)"staminaLabel is null");
        }
        if ((UnityEngine.Object)null == (UnityEngine.Object)this.staminaBack)
        {
            Debug.LogError((object)"staminaBack is null");
        }
        if ((UnityEngine.Object)null == (UnityEngine.Object)this.tween)
        {
            Debug.LogError((object)"tween is null");
        }
        if ((UnityEngine.Object)null == (UnityEngine.Object)this.icon)
        {
            Debug.LogError((object)"icon is null");
        }
        if ((UnityEngine.Object)null == (UnityEngine.Object)this.newIcon)
        {
            Debug.LogError((object)"newIcon is null");
        }
        ((Component)this.tween).gameObject.SetActive(false);
        // Calls SelectedClear first, so only one row stays highlighted. dungeonLevelList is set in
        // SetData, so a click before that call would fail.
        UIClickListener.Get(this.icon.gameObject).onClick += (UIClickListener.VoidDelegate)(x =>
                                                                                            {
                                                                                                this.dungeonLevelList.SelectedClear();
                                                                                                this.Selected(true);
                                                                                            });
    }

    public void SetData(DungeonList.Dungeon dungeon, int index, DungeonLevelList window)
    {
        this.dungeonLevelList = window;
        this.srcData = dungeon.data;
        this.staminaLabel.Text = srcData.Stamina.ToString();
        // Locked dungeons keep their icon, but its button is disabled. The "new" badge shows while
        // the dungeon has not been looked at.
        this.icon.GetComponent<UILabelButton>().isEnabled = !dungeon.locked;
        (this.newIcon).enabled = !dungeon.looked;
        // Known difficulties set the back sprite's state to the enum value. Any other difficulty
        // hides the icon and the stamina display, which also stops Selected from showing the
        // highlight.
        switch (this.srcData.Difficulty)
        {
        case e_DungeonDifficulty.NORMAL:
        case e_DungeonDifficulty.HARD:
        case e_DungeonDifficulty.EPIC:
        case e_DungeonDifficulty.HELL:
        case e_DungeonDifficulty.HELL1:
        case e_DungeonDifficulty.HELL2:
            this.icon.FindChildAs<UIStateSprite>("Back").State = (int)this.srcData.Difficulty;
            break;
        default:
            this.icon.SetActive(false);
            (this.staminaBack).gameObject.SetActive(false);
            (this.staminaLabel).gameObject.SetActive(false);
            break;
        }
    }

    public Vector3 GetIconSize()
    {
        return this.tween.GetComponent<UISlicedSprite>().transform.localScale;
    }

    /// <summary>
    /// The highlight is toggled only while the icon is active. Only a true flag updates the list's
    /// selected field, but OnSelected fires for both true and false.
    /// </summary>
    public void Selected(bool flag)
    {
        if (NGUITools.GetActive(this.icon))
        {
            ((Component)this.tween).gameObject.SetActive(flag);
        }
        if (flag)
        {
            this.dungeonLevelList.selected = this.srcData;
        }
        OnSelected(this);
    }
}
