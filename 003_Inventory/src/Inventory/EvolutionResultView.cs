/*
 * Shows the outcome of an evolution fusion in a dialog: a copy of this prefab is placed under a
 * parent, opened, and filled with the item's post-fusion grade, its raised max level, the bonus
 * effects that were added and any extra sockets. Every figure comes from the EvoFusionHelper
 * calculations applied to the base item. The close button runs OnCloseWindow and then destroys the
 * dialog.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Aiming.IteratorTasks;
using SolteRex;
using UnityEngine;

namespace Inventory
{
    class EvolutionResultView : MonoBehaviour
    {
        [SerializeField] ItemIconSlot itemSlot;
        [SerializeField] RarityIcon rarityIcon;
        [SerializeField] UISysFontLabel addedEffect;
        [SerializeField] UISysFontLabel maxLevel;
        [SerializeField] UIImageButton closeButton;

        public Action OnCloseWindow = () => { };

        /// <summary>
        /// Call this on the prefab. The returned task ends with the new instance only after the
        /// open animation and Setup have both completed. Setup runs from OnComplete on an empty
        /// task.
        /// </summary>
        public Task<EvolutionResultView> InstantiateShowAsync(GameObject parent, ItemInstance baseEquipment, IEnumerable<t_MagicEffect> addedBonus, bool isEffectiveBonus)
        {
            var instance = this.InstantiateAsChildOf(parent);
            return Task.WhenAllTask(instance.OpenDialogAsync(-10.0f), Task.Empty().OnComplete(_ => instance.Setup(baseEquipment, addedBonus, isEffectiveBonus)))
            .Select(() => instance);
        }

        void Awake()
        {
            // Plain assignment replaces any handler already on the listener. The callback runs
            // before Destroy, while the dialog is still alive.
            UIClickListener.Get(closeButton.gameObject).onClick = _ =>
            {
                OnCloseWindow();
                Destroy(gameObject);
            };
        }

        void Start()
        {
            SoundEffect.Play2dSound(PlaySeType.ShowFirstRewardWindow);
        }

        void Setup(ItemInstance baseEquipment, IEnumerable<t_MagicEffect> addedBonus, bool isEffectiveBonus)
        {
            // The same post-fusion grade drives both the icon frame and the rarity icon.
            e_ItemGrade grade = EvoFusion.EvoFusionHelper.CalculateItemGradeAfterEvoFusion(baseEquipment);
            itemSlot.SetData(new SlotIconInfo(baseEquipment.SrcData, grade), ItemIconSlot.Parts.RarityFrame);
            rarityIcon.Rarity = grade;
            // The labels are cleared because effect lines are appended below with +=. maxLevel
            // stays empty unless the max level rises.
            addedEffect.Text = string.Empty;
            maxLevel.Text = String.Empty;

            var nextMaxLevel = EvoFusion.EvoFusionHelper.CalculateMaxLevelAfterEvofusion(baseEquipment);
            if (baseEquipment.MaxLevel < nextMaxLevel)
            {
                maxLevel.Text = String.Format(EvoFusion.EvoMessage.MaxLevelFormat, EvoFusion.EvoMessage.MaxLevel, nextMaxLevel);
            }

            foreach (var addBonus in addedBonus)
            {
                var src = MagicEffectLoader.Instance.Find(addBonus.m_id);
                // Pairs each effect with its index, so the value comes from m_aValue at the same
                // position. When values are shown, m_aValue must hold an entry for every effect
                // index.
                foreach (var bonus in src.Effects.Select((value, i) => new { i, value}))
                {
                    // Without isEffectiveBonus, the placeholder text stands in for the real value.
                    string valueStr = EvoFusion.EvoMessage.HidingEffectValue;
                    if(isEffectiveBonus)
                    {
                        valueStr = bonus.value.ValueString(addBonus.m_aValue[bonus.i]);
                    }
                    addedEffect.Text += String.Format(EvoFusion.EvoMessage.EffectFormat, bonus.value.Name, valueStr) + EvoFusion.EvoMessage.NewLineSpace;
                }
            }

            var nextEquipmentMaxSocketCount = EvoFusion.EvoFusionHelper.CalculateMaxSocketCountAfterEvofusion(baseEquipment);
            if(baseEquipment.GetMaxSocketCount() < nextEquipmentMaxSocketCount)
            {
                // Shows how many sockets are gained. For example, 1 socket before and 2 after
                // displays 1.
                addedEffect.Text += String.Format(EvoFusion.EvoMessage.AddOneSocket, nextEquipmentMaxSocketCount - baseEquipment.GetMaxSocketCount());
            }
        }
    }
}
