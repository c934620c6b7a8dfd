/*
 * Previews what an evolution fusion would change for an item before it runs: the rarity before and
 * after, the max level before and after, an added bonus effect line and any added sockets. The
 * visible preview rows are stacked top-down using the Y positions in addEffectPredictionPositionY,
 * and a running index moves to the next slot after each row that is shown. Clicking the evolution
 * button only forwards to OnClickEvolutionButton. SetButtonEnabled can override the enabled state
 * that Setup worked out.
 */
using UnityEngine;
using EvoFusion;
using SolteRex;
using System;

namespace Inventory
{
    public class EvolutionTrialView : MonoBehaviour
    {
        [SerializeField] RarityIcon beforeRarity;
        [SerializeField] RarityIcon afterRarity;
        [SerializeField] ItemIconSlot iconSlot;
        [SerializeField] UIImageLabelButton evoButton;
        [SerializeField] UISysFontLabel beforeEvoMaxLevel;
        [SerializeField] UISysFontLabel afterEvoMaxLevel;
        [SerializeField] GameObject maxLevelPrediction;
        [SerializeField] UISysFontLabel addBonusEffectPrediction;
        [SerializeField] UISysFontLabel addSocketPrediction;

        /// <summary>
        /// Holds one Y slot per shown row. It needs at least one entry, because Setup always reads
        /// the slot for the bonus row. The index stops at the last entry, so extra rows share it.
        /// With two entries and all three rows shown, max level uses [0], bonus uses [1] and
        /// sockets also use [1].
        /// </summary>
        public float[] addEffectPredictionPositionY = new float[]{};

        public Action OnClickEvolutionButton = () => {};

        void Awake()
        {
            // Added with +=, so handlers already on the listener still run.
            UIClickListener.Get(evoButton.gameObject).onClick += (GameObject go) =>
            {
                OnClickEvolutionButton();
            };
        }

        public void Setup(ItemInstance item, bool buttonEnabled)
        {
            // A null item leaves the whole previous display as it was.
            if(item == null)
            {
                return;
            }
            beforeRarity.Rarity = (e_ItemGrade)item.Grade;
            afterRarity.Rarity = EvoFusionHelper.CalculateItemGradeAfterEvoFusion(item);
            // The icon frame shows the grade after fusion, not the current one.
            iconSlot.SetData(new SlotIconInfo(item.SrcData, afterRarity.Rarity), ItemIconSlot.Parts.RarityFrame);
            uint costMoney = EvoFusionHelper.CalculateEvoFusionCost(item);
            uint nowHaveMoney = COwnPlayerData.Instance.Money;
            // The button is enabled only when money is at least the cost. For
            // example, with a cost of 500, holding exactly 500 enables it. Even then,
            // buttonEnabled can still force it off.
            evoButton.isEnabled = (nowHaveMoney >= costMoney) ? buttonEnabled : false;
            // Index of the next free Y slot. It only advances after a row is shown.
            int predictCount = 0;

            var nextMaxLevel = EvoFusionHelper.CalculateMaxLevelAfterEvofusion(item);
            // The max-level row is shown, and takes a slot, only when fusion raises the cap.
            if(item.MaxLevel < nextMaxLevel)
            {
                beforeEvoMaxLevel.Text = String.Format(EvoMessage.MaxLevelFormat, EvoMessage.MaxLevel, item.MaxLevel);
                afterEvoMaxLevel.Text = String.Format(EvoMessage.MaxLevelFormat, EvoMessage.MaxLevel, nextMaxLevel);
                maxLevelPrediction.transform.localPosition = new Vector3(maxLevelPrediction.transform.localPosition.x,
                                                                            addEffectPredictionPositionY[predictCount],
                                                                            maxLevelPrediction.transform.localPosition.z);
                maxLevelPrediction.gameObject.SetActive(true);
                if(predictCount < (addEffectPredictionPositionY.Length - 1))
                {
                    predictCount++;
                }
            }else
            {
                maxLevelPrediction.gameObject.SetActive(false);
            }

            // The bonus row has no condition: it is always shown and always takes the current
            // slot.
            addBonusEffectPrediction.Text = EvoMessage.AddOneBonusEffect;
            addBonusEffectPrediction.transform.localPosition = new Vector3(addBonusEffectPrediction.transform.localPosition.x,
                                                                            addEffectPredictionPositionY[predictCount],
                                                                            addBonusEffectPrediction.transform.localPosition.z);
            addBonusEffectPrediction.gameObject.SetActive(true);
            if(predictCount < (addEffectPredictionPositionY.Length - 1))
            {
                predictCount++;
            }

            var nextEquipmentMaxSocketCount = EvoFusionHelper.CalculateMaxSocketCountAfterEvofusion(item);
            // The socket row is shown only when the socket cap rises. The text gives the
            // difference, so 2 sockets before and 3 after shows 1.
            if(item.GetMaxSocketCount() < nextEquipmentMaxSocketCount)
            {
                addSocketPrediction.Text = String.Format(EvoMessage.AddOneSocket, nextEquipmentMaxSocketCount - item.GetMaxSocketCount());
                addSocketPrediction.transform.localPosition = new Vector3(addSocketPrediction.transform.localPosition.x,
                                                                            addEffectPredictionPositionY[predictCount],
                                                                            addSocketPrediction.transform.localPosition.z);
                addSocketPrediction.gameObject.SetActive(true);
                if(predictCount < (addEffectPredictionPositionY.Length - 1))
                {
                    predictCount++;
                }
            }else
            {
                addSocketPrediction.gameObject.SetActive(false);
            }
        }

        /// <summary>
        /// Sets the button directly, skipping the money check. A later Setup call works out the
        /// state again.
        /// </summary>
        public void SetButtonEnabled(bool enabled)
        {
            evoButton.isEnabled = enabled;
        }
    }
}
