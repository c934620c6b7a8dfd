/*
 * Looks up overlay prefabs for ItemIconSlot parts and a lazily loaded fade color. partsPrefabs
 * loads each prefab from Resources once, when the class is first used. Parts with no entry, such
 * as the collider toggles, Attribute, RarityFrame and RarityIcon, give null from PartsToResource.
 * FadeRedColor reads CommonParameterLoader on first access and uses Color.clear to mean not yet
 * loaded, so a parameter that is itself clear is read again on every access.
 */
using System.Collections.Generic;
using SolteRex;
using UnityEngine;

using Resources = UnityEngine.Resources;
using Color = UnityEngine.Color;

internal static class ItemIconSlotResources
{

    /// <summary>
    /// Every prefab path here is this folder prefix plus the prefab name, relative to a Resources
    /// folder.
    /// </summary>
    private static readonly string header = "Prefab/ItemIconSlot/";
    // パーツのPrefab
    private static readonly Dictionary<ItemIconSlot.Parts, GameObject> partsPrefabs =
        new Dictionary<ItemIconSlot.Parts, GameObject>()
        {
            {ItemIconSlot.Parts.NewIcon, Resources.Load(header + "SlotNewIcon") as GameObject},
            {ItemIconSlot.Parts.SelectCursor, Resources.Load(header + "SlotCursor") as GameObject},
            {ItemIconSlot.Parts.SetIcon, Resources.Load(header + "SlotSetRedIcon") as GameObject},
            {ItemIconSlot.Parts.SetMaterialIcon, Resources.Load(header + "SlotSetBlueIcon") as GameObject},
            {ItemIconSlot.Parts.SellIcon, Resources.Load(header + "SlotSellIcon") as GameObject},
            {ItemIconSlot.Parts.LevelMax, Resources.Load(header + "SlotLevelMax") as GameObject},
            {ItemIconSlot.Parts.SlotLockIcon, Resources.Load(header + "SlotLockIcon") as GameObject},
            {ItemIconSlot.Parts.BreakLockAnimation, Resources.Load(header + "SlotBreakLockAnimation") as GameObject},
            {ItemIconSlot.Parts.ItemLockIcon, Resources.Load(header + "SlotItemLockIcon") as GameObject},
            {ItemIconSlot.Parts.FadeingRed, Resources.Load(header + "SlotFadingRed") as GameObject},
            {ItemIconSlot.Parts.DisablePanel, Resources.Load(header + "SlotDisablePanel") as GameObject},
        };

    // 進化素材になれないのに進化素材にさせようとした際の点滅に使用する色
    private static Color fadeRedColor = Color.clear;

    // 該当するパーツのPrefabを返却する
    public static GameObject PartsToResource(ItemIconSlot.Parts parts)
    {
        // Returns null for parts not in the table; a failed Resources.Load also leaves a null
        // value under its key.
        if (!partsPrefabs.ContainsKey(parts)) { return null; }
        return partsPrefabs[parts];
    }

    // 色情報初期取得
    public static Color FadeRedColor
    {
        get
        {
            if (fadeRedColor == Color.clear) {
                fadeRedColor = CommonParameterLoader.Instance.getColorData(e_CommonParameter_Color.SLOT_FADING_RED);
            }
            return ItemIconSlotResources.fadeRedColor;
        }
    }

}
