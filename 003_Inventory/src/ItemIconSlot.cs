/*
 * Shows an item icon with optional overlays and raises OnClick only while clicking is enabled. The
 * overlays are an attribute mark, a rarity frame, a rarity icon and prefab-based parts such as the
 * new or lock icons. Refresh applies a SlotIconInfo, and UpdateParts switches single Parts on or
 * off. Each overlay instance is created on its first enable and only toggled active afterwards.
 * SetData seeds instanceObjects with an entry for every Parts value, which the default branches of
 * CheckPartsStatus and DisplayIconParts need. Click, drag, scroll-drag and drop all toggle the
 * same BoxCollider, so the last call wins.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SolteRex;
using UnityEngine;

[RequireComponent(typeof(BoxCollider))]
public class ItemIconSlot : MonoBehaviour
{
    [SerializeField] protected UIIconSprite iconSprite;

    [SerializeField] private AttributeMark attributeMarkPrefab;
    [SerializeField] private ItemIconSlotFrame slotFramePrefab;
    [SerializeField] private RarityIcon rarityIconPrefab;

    private AttributeMark attributeMark;
    private ItemIconSlotFrame slotFrame;
    private RarityIcon rarityIcon;

    /// <summary>
    /// Holds one entry per Parts value after SetData; an entry stays null until that part is first
    /// shown.
    /// </summary>
    private Dictionary<Parts, GameObject> instanceObjects = new Dictionary<Parts, GameObject>();

    /// <summary>
    /// Set only through Parts.EnableClick; OnClickIcon returns early while it is false.
    /// </summary>
    protected bool isClick;

    private SlotIconInfo iconInfo = null;

    public event Action<ItemIconSlot> OnClick = (iconSlot) => {};

    // Enum型の配列
    private static System.Array partsList = Enum.GetValues(typeof(Parts)).OfType<Parts>().ToArray();
    //--------------------------
    // API
    //--------------------------

    protected virtual void Awake()
    {
        gameObject.RemovePanel();
        UIEventListener.Get(gameObject).onClick += (_) => OnClickIcon();
    }

    protected virtual void OnClickIcon()
    {
        // スロットのクリック判定が無効になっているなら処理を終了
        if (!this.isClick) { return; }
        // Handlers run before the selection sound plays.
        OnClick(this);
        SoundEffect.Play2dSound(PlaySeType.SelectItemSlot);
    }

    public void SetData(SlotIconInfo info, params Parts[] parts)
    {
        // IconInfoの初期化
        foreach (var parts_obj in partsList)
        {
            // Only missing keys are added, so repeated SetData calls keep the instances already
            // created.
            if (!instanceObjects.ContainsKey((Parts)parts_obj))
            {
                instanceObjects.Add((Parts)parts_obj, null);
            }
        }
        // Refresh runs before the listed parts are enabled; parts not listed keep their state
        // unless Refresh changes them.
        Refresh(info);

        parts.ForEach(x => UpdateParts(x, true));
    }

    //--------------------------
    // IConInfoに基づいた初期化
    //--------------------------
    public virtual void Reset()
    {
        this.SetIconColor(Color.white);
        this.SetData(new SlotIconInfo());
    }

    public virtual void Refresh(SlotIconInfo info)
    {
        this.iconInfo = info;

        // nullの場合は各Enableプロパティの初期化
        if (iconInfo == null
            || iconInfo.IconId == MulId.Zero)
        {
            // eanbleのnullチェック追加
            if (iconSprite != null)
            {
                // In the empty case the sprite and attribute mark are hidden, and every part
                // currently shown is switched off. This includes EnableClick, which clears isClick
                // and disables the collider.
                iconSprite.enabled = false;
            }
            if (attributeMark != null)
            {
                attributeMark.Hide();
            }
            foreach (var parts_a in partsList)
            {
                var parts = (Parts)parts_a;
                if (CheckPartsStatus(parts))
                {
                    UpdateParts(parts, false);
                }
            }

            return;
        }

        iconSprite.enabled = true;
        // Without an icon type only IconId is assigned; with one, the value is cast to e_IconType
        // and passed to SetIcon.
        if (iconInfo.IconType == null)
        {
            iconSprite.IconId = iconInfo.IconId;
        }
        else
        {
            iconSprite.SetIcon((e_IconType)iconInfo.IconType, iconInfo.IconId);
        }

        if (iconInfo.Attribute != e_AttributeKind.None)
        {
            if (attributeMark == null)
            {
                // The mark is created once and then reused, with position and scale taken from the
                // prefab.
                attributeMark = attributeMarkPrefab.InstantiateAsChildOf(gameObject);
            }
            SyncTransform(attributeMark.gameObject, attributeMarkPrefab.gameObject);
            attributeMark.Display(iconInfo.Attribute);
        }
        else if (attributeMark != null)
        {
            attributeMark.Hide();
        }

        // These two parts are always set from the info, so each is shown or hidden to match it.
        UpdateParts(Parts.NewIcon, iconInfo.NewIcon);
        UpdateParts(Parts.ItemLockIcon, iconInfo.ItemLockIcon);
    }

    //--------------------------
    // パーツの表示更新
    //--------------------------
    public void UpdateParts(bool enabled, params Parts[] parts)
    {
        parts.ForEach(x => UpdateParts(x, enabled));
    }

    public virtual void UpdateParts(Parts parts, bool enabled)
    {
        switch (parts)
        {
            case Parts.EnableClick:
                isClick = enabled;
                // EnableClick drives both the click flag and the collider.
                gameObject.GetComponent<BoxCollider>().enabled = isClick;
                break;
            case Parts.EnableDrag:
            case Parts.EnableScrollDrag:
            case Parts.EnableDrop:
                // These three parts only toggle the collider that EnableClick also controls.
                gameObject.GetComponent<BoxCollider>().enabled = enabled;
                break;
            case Parts.RarityFrame:
                DisplayRarityFrame(enabled);
                break;
            case Parts.RarityIcon:
                DisplayRarityIcon(enabled);
                break;
            case Parts.FadeingRed:
                DisplayIconParts(parts, enabled);
                if (CheckPartsStatus(parts))
                {
                    // The fade color is applied only if the overlay is active after
                    // DisplayIconParts.
                    instanceObjects[parts].GetComponent<UISprite>().color = ItemIconSlotResources.FadeRedColor;
                }
                break;
            default:
                DisplayIconParts(parts, enabled);
                break;
        }
    }

    // レアリティアイコン表示
    private void DisplayRarityIcon(bool enabled)
    {
        // With no info applied, rarity calls do nothing.
        if (iconInfo == null) { return; }
        if (rarityIcon != null)
        {
            rarityIcon.gameObject.SetActive(enabled);
            rarityIcon.Rarity = (rarityIcon.Rarity == (e_ItemGrade)iconInfo.Grade) ? rarityIcon.Rarity : (e_ItemGrade)iconInfo.Grade;
        }
        else if (rarityIcon == null && enabled)
        {
            // The icon is created only on an enable; a disable before the first creation does
            // nothing.
            rarityIcon = rarityIconPrefab.InstantiateAsChildOf(gameObject);
            SyncTransform(rarityIcon.gameObject, rarityIconPrefab.gameObject);
            rarityIcon.Rarity = (rarityIcon.Rarity == (e_ItemGrade)iconInfo.Grade) ? rarityIcon.Rarity : (e_ItemGrade)iconInfo.Grade;
        }
    }

    // レアリティフレームの表示
    private void DisplayRarityFrame(bool enabled)
    {
        if (iconInfo == null) { return; }
        if (slotFrame != null)
        {
            slotFrame.gameObject.SetActive(enabled);
            slotFrame.Grade = iconInfo.Grade;
        }
        else if (slotFrame == null && enabled)
        {
            slotFrame = slotFramePrefab.InstantiateAsChildOf(gameObject);
            slotFrame.Grade = iconInfo.Grade;
        }
    }

    // インスタンス化したアイコン状態の表示処理
    private void DisplayIconParts(Parts parts, bool enabled)
    {
        // Nothing happens before SetData has seeded the key.
        if (!instanceObjects.ContainsKey(parts)) { return; }
        if (instanceObjects[parts] != null)
        {
            instanceObjects[parts].SetActive(enabled);
        }
        else if (!CheckPartsStatus(parts) && enabled)
        {
            // An instance is made only when the entry is null and the part is being enabled; later
            // calls just toggle SetActive.
            var slotObject = ItemIconSlotResources.PartsToResource(parts);
            instanceObjects[parts] = slotObject.InstantiateAsChildOf(gameObject);
            SyncTransform(instanceObjects[parts], slotObject);
        }
    }

    // アイコン状態取得
    public bool CheckPartsStatus(Parts parts)
    {
        switch (parts)
        {
            case Parts.EnableClick:
                return isClick;
            case Parts.Attribute:
                // A Unity object tests false when it is null or destroyed, so parts never created
                // count as off.
                return (attributeMark && attributeMark.gameObject.activeSelf);
            case Parts.RarityFrame:
                return (slotFrame && slotFrame.gameObject.activeSelf);
            case Parts.RarityIcon:
                return (rarityIcon && rarityIcon.gameObject.activeSelf);
            default:
                // Reads instanceObjects by indexer, so an unseeded key throws
                // KeyNotFoundException; SetData has to run first.
                return (instanceObjects[parts] && instanceObjects[parts].activeSelf);
        }
    }
    //--------------------------
    // Utility
    //--------------------------
    private void SyncTransform(GameObject instance, GameObject prefab)
    {
        // Overlays take the prefab's local position and scale under this slot; rotation is not
        // copied.
        instance.transform.localPosition = prefab.transform.localPosition;
        instance.transform.localScale = prefab.transform.localScale;
    }

    //--------------------------
    // ItemIconSlotの設定と取得
    //--------------------------
    public enum Parts
    {
        EnableClick,
        EnableDrag,
        EnableScrollDrag,
        EnableDrop,
        Attribute,
        RarityFrame,
        RarityIcon,
        NewIcon,
        SelectCursor,
        SetIcon,
        SetMaterialIcon,
        SellIcon,
        LevelMax,
        SlotLockIcon,
        BreakLockAnimation,
        ItemLockIcon,
        FadeingRed,
        DisablePanel,
    }

    public void SetIconColor(Color color)
    {
        iconSprite.color = color;
    }
}
