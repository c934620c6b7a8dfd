/*
 * Shows the predicted result of evolution fusion for one item. Setup sets the before and after
 * rarity icons and shows the item in a non-draggable slot with its rarity changed to the predicted
 * one. It enables the evolve button only when the player's money covers the cost. It then stacks
 * prediction rows for a higher max level, one added bonus effect, and added sockets. Pressing the
 * button raises OnClickEvoButton.
 */
using SolteRex;
using System;
using UnityEngine;


namespace EvoFusion
{
    /// <summary>
    /// 이보 퓨전 결과 프리뷰 뷰
    /// </summary>
    class EvoResultPredictionView : MonoBehaviour
    {
        [SerializeField]
        RarityIcon beforeRarity;

        [SerializeField]
        RarityIcon afterRarity;

        [SerializeField]
        ItemSlot itemSlot;

        [SerializeField]
        UIButton evoButton;

        [SerializeField]
        UISysFontLabel beforeEvoMaxLevel;

        [SerializeField]
        UISysFontLabel afterEvoMaxLevel;

        [SerializeField]
        GameObject maxLevelPrediction;

        [SerializeField]
        UISysFontLabel addBonusEffectPrediction;

        [SerializeField]
        UISysFontLabel addSocketPrediction;

        /// <summary>
        /// Y positions for the stacked prediction rows, used in order. It needs at least one entry,
        /// because the bonus effect row always reads one.
        /// </summary>
        public float[] addEffectPredictionPositionY = new float[0];


        public Action OnClickEvoButton = () => { };

        void Awake()
        {
            UIClickListener.Get(evoButton.gameObject).onClick += _ =>
            {
                OnClickEvoButton();
            };
        }

        void Start()
        {
            // 아이템 슬롯은 스프라이트 표시 비허용
            itemSlot.isDraggable = false;
            itemSlot.DisplayRarityIcon = false;
        }

        /// <summary>
        /// Preview set up
        /// </summary>
        public void Setup(ItemInstance item)
        {
            // if item is null, does not set preview image.
            if (item == null)
            {
                // A null item leaves the earlier preview unchanged.
                return;
            }

            beforeRarity.Rarity = (e_ItemGrade)item.Grade;
            afterRarity.Rarity = EvoFusionHelper.CalculateItemGradeAfterEvoFusion(item);

            itemSlot.Item = item;
            // The slot shows the item with its predicted rarity, while beforeRarity keeps the
            // current grade.
            itemSlot.ChangeRarity(afterRarity.Rarity);

            uint cost = EvoFusionHelper.CalculateEvoFusionCost(item);
            uint ownMoney = COwnPlayerData.Instance.Money;
            // The button needs at least as much money as the cost; with money equal to the cost it
            // is enabled.
            evoButton.isEnabled = ownMoney >= cost;

            // Index into addEffectPredictionPositionY for the next row shown. It stops at the last
            // index, so any further rows share the last position. Example with three positions: if
            // the max level does not rise, the bonus row takes the first position and a socket row
            // the second.
            int predictionNumber = 0;

            // The max level row appears only when fusion raises the limit; an equal or lower value
            // hides it.
            uint afterEvoMaterialsMaxLevel = EvoFusionHelper.CalculateMaxLevelAfterEvofusion(item);
            // 최대 레벨 변화 예상 표기
            if (item.MaxLevel < afterEvoMaterialsMaxLevel)
            {
                beforeEvoMaxLevel.Text = string.Format(EvoMessage.MaxLevelFormat, EvoMessage.MaxLevel, item.MaxLevel);
                afterEvoMaxLevel.Text = string.Format(EvoMessage.MaxLevelFormat, EvoMessage.MaxLevel, afterEvoMaterialsMaxLevel);

                maxLevelPrediction.transform.localPosition = new Vector3(maxLevelPrediction.transform.localPosition.x, addEffectPredictionPositionY[predictionNumber], maxLevelPrediction.transform.localPosition.z);
                maxLevelPrediction.gameObject.SetActive(true);

                if (predictionNumber < addEffectPredictionPositionY.Length - 1)
                {
                    ++predictionNumber;
                }
            }
            else
            {
                maxLevelPrediction.gameObject.SetActive(false);
            }


            // 보너스효과 추가 예상 표시
            addBonusEffectPrediction.Text = EvoMessage.AddOneBonusEffect;
            addBonusEffectPrediction.transform.localPosition = new Vector3(addBonusEffectPrediction.transform.localPosition.x, addEffectPredictionPositionY[predictionNumber], addBonusEffectPrediction.transform.localPosition.z);
            addBonusEffectPrediction.gameObject.SetActive(true);
            
            if (predictionNumber < addEffectPredictionPositionY.Length - 1)
            {
                ++predictionNumber;
            }


            // 보너스 소켓 추가 가능 시 표시
            uint afterEvoMaterialsMaxSocketCount = EvoFusionHelper.CalculateMaxSocketCountAfterEvofusion(item);

            if (item.GetMaxSocketCount() < afterEvoMaterialsMaxSocketCount)
            {
                // The check above keeps this unsigned subtraction positive. For example, going
                // from 2 to 3 sockets shows an added count of 1.
                addSocketPrediction.Text = string.Format(EvoMessage.AddOneSocket, afterEvoMaterialsMaxSocketCount - item.GetMaxSocketCount());
                addSocketPrediction.transform.localPosition = new Vector3(addSocketPrediction.transform.localPosition.x, addEffectPredictionPositionY[predictionNumber], addSocketPrediction.transform.localPosition.z);
                addSocketPrediction.gameObject.SetActive(true);

                if (predictionNumber < addEffectPredictionPositionY.Length - 1)
                {
                    ++predictionNumber;
                }
            }
            else
            {
                addSocketPrediction.gameObject.SetActive(false);
            }
        }
    }
}
