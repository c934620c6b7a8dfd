/*
 * Holds one evolution-fusion setup: a base item, the material slots it requires, the item chosen
 * for each slot, and whether the player owns a fitting item for each slot. SetBaseEquipment has to
 * run first, because it loads the slot requirements and rebuilds both slot maps. The material
 * setters, checks and auto-selection then work against those slot keys. Materials can be placed by
 * hand, moved between slots, or filled by AutoSelectMaterials. Once every slot holds an item,
 * SendRequestToEvoFusion sends the request and subscribes a handler that forwards the server reply
 * to OnReceiveEvoFusionResults and then unsubscribes itself.
 */
namespace EvoFusion
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using SolteRex;
    using UnityEngine;

    internal class EvoFusionController
    {
        /// <summary>
        /// Maps slot index to the chosen item, with null meaning the slot is empty.
        /// SetBaseEquipment and AutoSelectMaterials rebuild its keys from requiredMaterialsList, so
        /// the keys mirror that dictionary's keys.
        /// </summary>
        private Dictionary<uint, ItemInstance> materialsList = new Dictionary<uint, ItemInstance>();
        /// <summary>
        /// Maps slot index to whether the inventory held a suitable item when the base was set. It
        /// is filled only in SetBaseEquipment and is not recomputed when the selection changes.
        /// </summary>
        private Dictionary<uint, bool> havingMaterialsList = new Dictionary<uint, bool>();
        /// <summary>
        /// Found or created lazily by the methods that scan the inventory, on their first use.
        /// </summary>
        private HavingItemData inventoryEquipment;
        private ItemInstance baseEquipment;
        /// <summary>
        /// Null until a base is set, and null again after RemoveBaseEquipment, so checks that read
        /// it guard against null.
        /// </summary>
        private Dictionary<uint, EvoMaterialsData> requiredMaterialsList;
        /// <summary>
        /// Set by AutoSelectMaterials and cleared by every manual slot change or base change.
        /// Auto-selection therefore refuses to run twice on the same unchanged state.
        /// </summary>
        private bool IsSetRecommendedMaterials = false;

        /// <summary>
        /// Starts as a no-op lambda, so RecvEvoFusionResult can invoke it without a null check.
        /// </summary>
        public Action<GmsvReplyEvoFusionExecute> OnReceiveEvoFusionResults = res => { };

        public Dictionary<uint, ItemInstance> MaterialsList
        {
            get
            {
                return this.materialsList;
            }
        }

        public ItemInstance BaseEquipment
        {
            get
            {
                return this.baseEquipment;
            }
        }

        public Dictionary<uint, EvoMaterialsData> RequiredMaterialsList
        {
            get
            {
                return this.requiredMaterialsList;
            }
        }

        public Dictionary<uint, bool> HavingMaterialsList
        {
            get
            {
                return this.havingMaterialsList;
            }
        }

        public bool IsSetBaseEquipment
        {
            get
            {
                return this.baseEquipment != null;
            }
        }

        /// <summary>
        /// True as soon as one slot is filled. It is false when there are no slots at all.
        /// </summary>
        public bool IsSetMaterials
        {
            get
            {
                foreach (var pair in this.materialsList)
                {
                    if (pair.Value != null)
                    {
                        return true;
                    }
                }

                return false;
            }
        }

        /// <summary>
        /// True only when no slot is empty. With no slots, for example before a base is set or
        /// after removal, it returns true, which is why SendRequestToEvoFusion checks the base
        /// first.
        /// </summary>
        public bool CheckIsSetAllMaterials()
        {
            foreach (var pair in this.materialsList)
            {
                if (pair.Value == null)
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// True when at least one slot would accept the item under CheckIsSuitableMaterials.
        /// </summary>
        public bool CheckIsRequiredMaterials(ItemInstance item)
        {
            if (item == null || this.requiredMaterialsList == null)
            {
                return false;
            }

            foreach (var pair in this.requiredMaterialsList)
            {
                if (this.CheckIsSuitableMaterials(pair.Key, item))
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Decides whether the item may fill the given slot. Special-material entries are tried
        /// first, and a match there accepts the item at once. Otherwise the slot's normal rule
        /// decides. An unknown slot, a null item or no base all return false.
        /// </summary>
        public bool CheckIsSuitableMaterials(uint materialsIndex, ItemInstance item)
        {
            if (item == null || this.requiredMaterialsList == null)
            {
                return false;
            }

            if (this.requiredMaterialsList.ContainsKey(materialsIndex) == false)
            {
                return false;
            }

            var materials = this.requiredMaterialsList[materialsIndex];

            // An entry with item id 0 is skipped. An entry whose id equals item.SrcId accepts the
            // item when it has no valid rarity, or when the item's grade is at least the required
            // grade. A failed special entry falls through to the normal rule and does not reject
            // the item.
            if (materials.specialMaterials.Count() != 0)
            {
                foreach (var specialMaterial in materials.specialMaterials)
                {
                    if (specialMaterial.evoItemId.Value == 0)
                    {
                        continue;
                    }

                    if (specialMaterial.evoItemId != item.SrcId)
                    {
                        continue;
                    }

                    if (specialMaterial.itemRarity.isValidValue == false)
                    {
                        return true;
                    }

                    if ((int)item.Grade.Value >= (int)specialMaterial.itemRarity.itemGrade)
                    {
                        return true;
                    }
                }
            }

            // The normal rule depends on which fields are set. If both id and rarity are valid,
            // both must match. If only the id is valid, only the id must match. If only the rarity
            // is valid, any item of at least that grade passes. If neither is valid, the item is
            // rejected. Example: id 0 with a valid rarity of grade 3 accepts an item of grade 4
            // with any id, and rejects one of grade 2.
            var isNormalItemIdValid = (materials.normalMaterials.evoItemId.Value != 0);
            var isNormalItemRarityValid = materials.normalMaterials.itemRarity.isValidValue;

            if (isNormalItemIdValid && isNormalItemRarityValid)
            {
                if (item.SrcId == materials.normalMaterials.evoItemId && (int)item.Grade.Value >= (int)materials.normalMaterials.itemRarity.itemGrade)
                {
                    return true;
                }
            }
            else if (isNormalItemIdValid)
            {
                if (item.SrcId == materials.normalMaterials.evoItemId)
                {
                    return true;
                }
            }
            else if (isNormalItemRarityValid)
            {
                if ((int)item.Grade.Value >= (int)materials.normalMaterials.itemRarity.itemGrade)
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Compares by UniqueId, so two items with the same SrcId count as different items.
        /// </summary>
        public bool CheckIsSelectedMaterials(ItemInstance item)
        {
            if (item == null)
            {
                return false;
            }

            if (this.materialsList.Count() == 0)
            {
                return false;
            }

            foreach (var pair in this.materialsList)
            {
                if (pair.Value == null)
                {
                    continue;
                }

                if (pair.Value.UniqueId == item.UniqueId)
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// The cost comes from the base item alone. Without a base the result is false.
        /// </summary>
        public bool CheckHaveEnoughMoneyForEvoFusion()
        {
            if (this.IsSetBaseEquipment == false)
            {
                return false;
            }

            var money = COwnPlayerData.Instance.Money;
            var needMoney = EvoFusionHelper.CalculateEvoFusionCost(this.baseEquipment);

            return money >= needMoney;
        }

        /// <summary>
        /// Counts entries in each selected material's GemSockets, so any material with one or more
        /// entries makes this true.
        /// </summary>
        public bool CheckHasAttachedGemInMaterialsItem()
        {
            if (this.IsSetBaseEquipment == false)
            {
                return false;
            }

            foreach (var pair in this.materialsList)
            {
                if (pair.Value == null)
                {
                    continue;
                }

                if (0 < pair.Value.GemSockets.Count())
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// True if any owned item other than the base fits any slot. The base is skipped by
        /// UniqueId.
        /// </summary>
        public bool CheckHavingMaterialsInInventory()
        {
            if (this.IsSetBaseEquipment == false)
            {
                return false;
            }

            if (null == this.inventoryEquipment)
            {
                // The global HavingItemData is looked up on first use and reused after that.
                this.inventoryEquipment = UnityExtensions.FindOrCreateGlobalGameObject(this.inventoryEquipment, "HavingItemData");
            }

            foreach (var item in this.inventoryEquipment.HavingItem)
            {
                if (item.UniqueId == this.baseEquipment.UniqueId)
                {
                    continue;
                }
                if (this.CheckIsRequiredMaterials(item))
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Per-slot variant used when slots are built. Unlike CheckHavingMaterialsInInventory, it
        /// does not skip the base item.
        /// </summary>
        private bool CheckHavingMaterials(uint materialsIndex)
        {
            if (null == this.inventoryEquipment)
            {
                this.inventoryEquipment = UnityExtensions.FindOrCreateGlobalGameObject(this.inventoryEquipment, "HavingItemData");
            }

            foreach (var item in this.inventoryEquipment.HavingItem)
            {
                if (this.CheckIsSuitableMaterials(materialsIndex, item))
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Validation runs before any state changes. First the helper qualification check, then an
        /// early return when the same item is set again, then the requirements load. Only after
        /// that are the base committed and the slots rebuilt.
        /// </summary>
        public EvoFusionHelper.BaseEquipmentSetResult SetBaseEquipment(ItemInstance item)
        {
            if (item == null)
            {
                return EvoFusionHelper.BaseEquipmentSetResult.Error;
            }

            var result = EvoFusionHelper.CheckBaseEquipmentQualification(item);
            if (result != EvoFusionHelper.BaseEquipmentSetResult.Success)
            {
                return result;
            }

            // Setting the same item again, matched by UniqueId, returns success and keeps the
            // current material selections.
            if (this.baseEquipment != null && this.baseEquipment.UniqueId == item.UniqueId)
            {
                return result;
            }

            this.requiredMaterialsList = EvoFusionHelper.ToSlotDictionary(EvoFusionSourceLoader.Instance.GetRequiredMaterialsList(item));
            if (this.requiredMaterialsList == null)
            {
                return EvoFusionHelper.BaseEquipmentSetResult.Error;
            }

            // The base is assigned only after the requirements load has produced a non-null
            // dictionary.
            this.baseEquipment = item;

            this.materialsList.Clear();
            this.havingMaterialsList.Clear();
            foreach (var pair in this.requiredMaterialsList)
            {
                // Every slot starts empty, and its ownership flag is computed against the current
                // inventory.
                this.materialsList.Add(pair.Key, null);
                this.havingMaterialsList.Add(pair.Key, this.CheckHavingMaterials(pair.Key));
            }
            this.IsSetRecommendedMaterials = false;

            return result;
        }

        /// <summary>
        /// Rejects a null item, a missing base, the base itself, an unknown slot, and any item the
        /// slot does not accept. On success it replaces whatever the slot held before.
        /// </summary>
        public bool SetMaterials(uint materialsIndex, ItemInstance item)
        {
            if (item == null)
            {
                return false;
            }

            if (this.baseEquipment == null)
            {
                return false;
            }

            if (this.baseEquipment.UniqueId == item.UniqueId)
            {
                return false;
            }

            if (this.materialsList.ContainsKey(materialsIndex) == false)
            {
                return false;
            }

            if (this.CheckIsSuitableMaterials(materialsIndex, item) == false)
            {
                return false;
            }

            this.materialsList[materialsIndex] = item;
            this.IsSetRecommendedMaterials = false;
            return true;
        }

        /// <summary>
        /// Moves the item from one slot to another. Moving from an empty slot fails, because
        /// CheckIsSuitableMaterials returns false for null. When fromSlot equals toSlot, the item
        /// stays where it is but the recommendation flag is still cleared.
        /// </summary>
        public bool SetMaterialsFromMaterialsSlot(uint fromSlot, uint toSlot)
        {
            if (this.materialsList.Count() == 0)
            {
                return false;
            }

            if (false == this.materialsList.ContainsKey(fromSlot) || false == this.materialsList.ContainsKey(toSlot))
            {
                return false;
            }

            if (this.CheckIsSuitableMaterials(toSlot, this.materialsList[fromSlot]) == false)
            {
                return false;
            }

            this.materialsList[toSlot] = this.materialsList[fromSlot];
            if (fromSlot != toSlot)
            {
                this.materialsList[fromSlot] = null;
            }
            this.IsSetRecommendedMaterials = false;
            return true;
        }

        /// <summary>
        /// Clears the base, the requirements and the selections. It returns true even when no base
        /// was set.
        /// </summary>
        public bool RemoveBaseEquipment()
        {
            if (this.baseEquipment == null)
            {
                return true;
            }

            this.baseEquipment = null;
            this.requiredMaterialsList = null;
            this.materialsList.Clear();
            this.IsSetRecommendedMaterials = false;
            return true;
        }

        /// <summary>
        /// Empties one slot. An unknown index returns false and changes nothing.
        /// </summary>
        public bool RemoveMaterials(uint materialsIndex)
        {
            if (this.materialsList.ContainsKey(materialsIndex) == false)
            {
                return false;
            }

            this.materialsList[materialsIndex] = null;
            this.IsSetRecommendedMaterials = false;
            return true;
        }

        /// <summary>
        /// Returns the first empty slot, in dictionary enumeration order, that accepts the item.
        /// Filled slots are never offered.
        /// </summary>
        public bool TryGetSuitableMaterialsSlotIndex(ItemInstance item, out uint slot)
        {
            slot = 0;
            if (item == null)
            {
                return false;
            }

            if (this.materialsList.Count() == 0)
            {
                return false;
            }

            foreach (var pair in this.materialsList)
            {
                if (pair.Value != null)
                {
                    continue;
                }

                if (this.CheckIsSuitableMaterials(pair.Key, item) == false)
                {
                    continue;
                }

                slot = pair.Key;
                return true;
            }

            return false;
        }

        /// <summary>
        /// Finds the slot already holding this exact item, matched by UniqueId.
        /// </summary>
        public bool TryGetMaterialsSlotIndex(ItemInstance item, out uint slot)
        {
            slot = 0;
            if (item == null)
            {
                return false;
            }

            if (this.materialsList.Count() == 0)
            {
                return false;
            }

            foreach (var pair in this.materialsList)
            {
                if (pair.Value == null)
                {
                    continue;
                }

                if (pair.Value.UniqueId != item.UniqueId)
                {
                    continue;
                }

                slot = pair.Key;
                return true;
            }

            return false;
        }

        /// <summary>
        /// Fills the slots greedily, one slot at a time in requiredMaterialsList order. Each slot
        /// takes the suitable owned item with the lowest score that no earlier slot has used. The
        /// base is never chosen. All previous selections are replaced, and a slot with no candidate
        /// ends up empty. It returns false when a base is missing or an unchanged recommendation is
        /// already in place.
        /// </summary>
        public bool AutoSelectMaterials()
        {
            if (this.IsSetBaseEquipment == false || this.requiredMaterialsList == null)
            {
                return false;
            }

            if (this.IsSetRecommendedMaterials)
            {
                return false;
            }

            if (null == this.inventoryEquipment)
            {
                this.inventoryEquipment = UnityExtensions.FindOrCreateGlobalGameObject(this.inventoryEquipment, "HavingItemData");
            }

            var recommendedMaterialsList = new Dictionary<uint, ItemInstance>();
            var usedMaterialDataUniqueIds = new List<UInt64>();

            foreach (var pair in this.requiredMaterialsList)
            {
                ItemInstance recommendedItem = null;
                // Starting from Int32.MaxValue lets any candidate win. Because the comparison is
                // strict, a tie keeps the item found earlier.
                var recommendedValue = Int32.MaxValue;

                foreach (var materialItem in this.inventoryEquipment.HavingItem)
                {
                    if (materialItem.UniqueId == this.baseEquipment.UniqueId)
                    {
                        continue;
                    }
                    // The used list stops one inventory item from filling two slots.
                    if (usedMaterialDataUniqueIds.Contains(materialItem.UniqueId))
                    {
                        continue;
                    }

                    if (this.CheckIsSuitableMaterials(pair.Key, materialItem) == false)
                    {
                        continue;
                    }

                    var value = this.EstimateItemRecommendValue(pair.Value, materialItem);
                    if (value < recommendedValue)
                    {
                        recommendedItem = materialItem;
                        recommendedValue = value;
                    }
                }

                if (recommendedItem != null)
                {
                    recommendedMaterialsList.Add( pair.Key, recommendedItem );
                    usedMaterialDataUniqueIds.Add( recommendedItem.UniqueId );
                }
            }

            this.materialsList.Clear();

            foreach (var pair in this.requiredMaterialsList)
            {
                this.materialsList.Add(pair.Key, recommendedMaterialsList.ContainsKey(pair.Key) ? recommendedMaterialsList[pair.Key] : null);
            }
            this.IsSetRecommendedMaterials = true;

            return true;
        }

        /// <summary>
        /// The score is level plus socket count plus grade plus one for each special entry whose id
        /// matches the item. Example: level 10, two sockets, grade 3 and one matching special entry
        /// give 16. Lower scores are preferred, so plainer, lower-level items are picked first.
        /// </summary>
        private int EstimateItemRecommendValue(EvoMaterialsData materials, ItemInstance item)
        {
            var value = 0;

            value += (int)item.Level;
            value += item.GemSockets.Count();
            value += (int)item.Grade.Value;
            foreach (var special in materials.specialMaterials)
            {
                if (special.evoItemId == item.SrcId)
                {
                    value += 1;
                }
            }


            return value;
        }

        /// <summary>
        /// Send the request to evolution server.
        /// </summary>
        /// <returns>The result of request send.</returns>
        public bool SendRequestToEvoFusion()
        {
            if (CGmClCli.Instance == null)
            {
                return false;
            }

            if (this.IsSetBaseEquipment == false)
            {
                return false;
            }

            if (this.CheckIsSetAllMaterials() == false)
            {
                return false;
            }

            var req = new GmsvRequestEvoFusionExecute();
            req.baseItemUid = this.baseEquipment.UniqueId;
            // Each slot becomes an index and item-uid pair. c.Value is non-null here because
            // CheckIsSetAllMaterials passed above.
            req.materialsItemUid = this.materialsList.Select(c => {
                var materialSettingData = new EvoMaterialsSettingData();
                materialSettingData.materialsIndex = c.Key;
                materialSettingData.materialsItemUid = c.Value.UniqueId;
                return materialSettingData;
            }).ToArray();

            CGmClCli.Instance.sendGmsvRequestEvoFusionExecute(req);

            var cli = CGmClCli.Instance;
            // The handler is added once per send and removed in RecvEvoFusionResult after the
            // reply arrives.
            cli.OnRecvGmsvReplyEvoFusionExecute += this.RecvEvoFusionResult;

            return true;
        }

        /// <summary>
        /// Forwards the reply to listeners, then unsubscribes, so each subscription handles a
        /// single reply.
        /// </summary>
        private void RecvEvoFusionResult(GmsvReplyEvoFusionExecute param)
        {
            this.OnReceiveEvoFusionResults(param);

            var cli = CGmClCli.Instance;
            cli.OnRecvGmsvReplyEvoFusionExecute -= this.RecvEvoFusionResult;
        }
    }
}
