/*
 * Displays the base item slot for evolution: an icon that accepts drops, plus the item's
 * grade-coloured name, its rarity icon and its evolution level. SetBaseItem fills all of these and
 * plays a slot sound. Reset returns the view to its empty state, with only the "none" label
 * showing.
 */
using System.Text;

using UnityEngine;

using EvoFusion;
using SolteRex;

namespace Inventory
{
    /// <summary>
    /// 進化メイン素材のアイコンに利用できるクラス.
    /// </summary>
    public class EvolutionBaseItem : MonoBehaviour
    {
        /// <summary>
        /// アイテムアイコンのスロット.
        /// </summary>
        [SerializeField] ItemInstanceSlot iconSlot;
        public ItemInstanceSlot Icon
        {
            get { return iconSlot; }
        }

        /// <summary>
        /// アイテム情報.
        /// </summary>
        public ItemInstance Item
        {
            get { return iconSlot.Item; }
        }

        /// <summary>
        /// アイテムのフルネーム表示用ラベル.
        /// </summary>
        [SerializeField] UISysFontLabel itemName;

        /// <summary>
        /// アイテムのランク表示用アイコン.
        /// </summary>
        [SerializeField] RarityIcon rarityIcon;

        /// <summary>
        /// テキスト：「Lv.」.
        /// </summary>
        static string evoLevelText;

        /// <summary>
        /// 進化回数の表示用ラベル.
        /// </summary>
        [SerializeField] UISysFontLabel evoLevelLabel;

        /// <summary>
        /// テキスト：無しの表示用ラベル.
        /// </summary>
        [SerializeField] UISysFontLabel noItemLabel;

        private void Awake()
        {
            // The level text is static and so shared by every instance; each Awake reloads the
            // same message.
            evoLevelText = MessageDataLoader.Instance.GetString(MessageDataSheetNames.SYS2, new MessageDataId(30u, 1u, 9u));

            // Starts with the drop part enabled so an empty base can receive a dragged item.
            iconSlot.UpdateParts(
                true,
                ItemIconSlot.Parts.EnableDrop
                );
        }

        /// <summary>
        /// ベースアイテムのセット.
        /// </summary>
        /// <param name="item">セットするアイテム情報.</param>
        public void SetBaseItem(ItemInstance item)
        {
            // A null item leaves the previous display unchanged; Reset is the way to clear it.
            if (item == null)
            {
                return;
            }

            SetItemName(item.ItemFullName(), (e_ItemGrade)item.Grade);

            iconSlot.SetData(
                item,
                ItemIconSlot.Parts.RarityFrame,
                ItemIconSlot.Parts.EnableClick,
                ItemIconSlot.Parts.EnableDrag,
                ItemIconSlot.Parts.EnableDrop);

            rarityIcon.gameObject.SetActive(true);
            rarityIcon.Rarity = (e_ItemGrade)item.Grade;

            evoLevelLabel.enabled = false;
            // The level label is shown only for items with evolution stages. For example, fusion
            // level 2 with 5 usable evolutions gives "2/5", which is inserted into the loaded
            // level text.
            if (item.SrcData.EvoStages.Count > 0)
            {
                evoLevelLabel.enabled = true;
                var evoLevelAmount = string.Format("{0}/{1}",
                    item.EvoFusionLevel,
                    EvoFusionHelper.CheckUsableEvoCount(item.SrcData, (e_ItemGrade)item.Grade, item.EvoFusionLevel.Value));
                evoLevelLabel.Text = string.Format(evoLevelText, evoLevelAmount);
            }

            noItemLabel.enabled = false;

            //装着時にSEを再生
            SoundEffect.Play2dSound(PlaySeType.MoveItemSlot);
        }

        /// <summary>
        /// ベースを空の状態にする.
        /// </summary>
        public void Reset()
        {
            // Leaves the slot able to receive a drop again, the same state Awake sets up.
            iconSlot.Reset();
            iconSlot.UpdateParts(
                true,
                ItemIconSlot.Parts.EnableDrop
                );

            itemName.enabled = false;
            evoLevelLabel.enabled = false;
            rarityIcon.gameObject.SetActive(false);
            noItemLabel.enabled = true;
        }

        private void SetItemName(string name, e_ItemGrade grade)
        {
            itemName.color = ItemRarityUtility.itemGradeColor(grade);
            // The name is clipped to fit the label's clipping width at its font size.
            itemName.Text = ItemInstance.ClippedItemName(name, itemName.ClippingWidthPixels, itemName.FontSize);
            itemName.enabled = true;
        }
    }
}
