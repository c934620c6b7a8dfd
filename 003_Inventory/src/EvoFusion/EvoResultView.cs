/*
 * Builds the evolution-fusion result dialog for an equipment item. InstantiateShowAsync creates a
 * copy under a parent, then opens it and fills it in parallel. Setup shows the grade after fusion,
 * a new maximum level only when it rises, each added bonus effect, and a socket gain line when the
 * socket count rises. The close button invokes OnCloseWindow and destroys the dialog.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using System.Linq;
using Aiming.IteratorTasks;
using SolteRex;
using Debug = UnityEngine.Debug;

namespace EvoFusion
{
    internal class EvoResultView : MonoBehaviour
    {
        [SerializeField]
        private ItemSlot itemSlot;

        [SerializeField]
        private RarityIcon rarityIcon;

        [SerializeField]
        private UISysFontLabel addedEffect;

        [SerializeField]
        private UISysFontLabel maxLevel;

        [SerializeField]
        private UIImageButton closeButton;

        /// <summary>
        /// Starts as an empty delegate so it can be invoked without a null check.
        /// </summary>
        public Action OnCloseWindow = () => { };

        public Task<EvoResultView> InstantiateShowAsync(GameObject parent, ItemInstance baseEquipment, IEnumerable<t_MagicEffect> addedBonus, bool isEffectiveBonus)
        {
            // The work is done on the new instance, not on this object, so this one can act as a
            // prefab.
            var instance = this.InstantiateAsChildOf(parent);

            // Opening the dialog and running Setup are combined into one task that resolves to the
            // instance once both complete.
            return Task.WhenAllTask(instance.OpenDialogAsync(-10), Task.Empty().OnComplete(_ => instance.Setup(baseEquipment, addedBonus, isEffectiveBonus))).Select(() => instance);
        }

        private void Awake()
        {
            // Assigned with = so it replaces any click handlers already on the button; the
            // callback runs before the dialog is destroyed.
            UIClickListener.Get(closeButton.gameObject).onClick = _ =>
            {
                OnCloseWindow();

                Destroy(gameObject);
            };
        }

        private void Start()
        {
            itemSlot.isDraggable = false;
            itemSlot.DisplayRarityIcon = false;

            SoundEffect.Play2dSound(PlaySeType.ShowFirstRewardWindow);
        }

        private void Setup(ItemInstance baseEquipment, IEnumerable<t_MagicEffect> addedBonus, bool isEffectiveBonus)
        {
            // The grade and other values after fusion are computed from the unchanged base item,
            // which is then shown at that new grade.
            var newItemGrade = EvoFusionHelper.CalculateItemGradeAfterEvoFusion(baseEquipment);

            itemSlot.Item = baseEquipment;
            itemSlot.ChangeRarity(newItemGrade);
            rarityIcon.Rarity = newItemGrade;

            // Both labels are reset, then only filled when there is a gain to show.
            addedEffect.Text = string.Empty;

            maxLevel.Text = string.Empty;

            var afterMaxLevel = EvoFusionHelper.CalculateMaxLevelAfterEvofusion(baseEquipment);

            // A maximum level that does not rise produces no line; for example, 50 rising to 60
            // formats the label with 60.
            if (baseEquipment.MaxLevel < afterMaxLevel)
            {
                maxLevel.Text = string.Format(EvoMessage.MaxLevelFormat, EvoMessage.MaxLevel, afterMaxLevel);
            }

            foreach (var magicEffect in addedBonus)
            {
                var effectData = MagicEffectLoader.Instance.Find(magicEffect.m_id);

                // Each effect line is paired by index with the value array of the bonus, so the
                // second effect reads m_aValue[1].
                foreach (var tuple in effectData.Effects.Select((value, i) => new { i, value }))
                {
                    string formatValue = EvoMessage.HidingEffectValue;

                    // When the bonus is not effective, every value is replaced by the hiding
                    // placeholder and only the effect names are shown.
                    if (isEffectiveBonus)
                    {
                        formatValue = tuple.value.ValueString(magicEffect.m_aValue[tuple.i]);
                    }

                    addedEffect.Text += string.Format(EvoMessage.EffectFormat, tuple.value.Name, formatValue) + EvoMessage.NewLineSpace;
                }
            }

            var afterMaxSocketCount = EvoFusionHelper.CalculateMaxSocketCountAfterEvofusion(baseEquipment);

            // The socket line reports the difference; for example, 1 socket rising to 2 formats
            // the message with 1.
            if (baseEquipment.GetMaxSocketCount() < afterMaxSocketCount)
            {
                addedEffect.Text += string.Format(EvoMessage.AddOneSocket, afterMaxSocketCount - baseEquipment.GetMaxSocketCount());
            }
        }
    }
}
