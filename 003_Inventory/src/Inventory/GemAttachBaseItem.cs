/*
 * Holds the single base item for gem attaching in an icon slot and shows its clipped name. Only
 * items with at least one socket are accepted; any other item opens a notice dialog and leaves the
 * slot as it was. RemoveBaseItem returns the slot to its empty, drop-enabled state.
 */
using SolteRex;
using UnityEngine;

namespace Inventory
{
    /// <summary>
    /// 梨地付加ベースアイテム選択時表示物
    /// </summary>
    public class GemAttachBaseItem : MonoBehaviour
    {
        #region Private Field(Serialize)

        [SerializeField]
        private ItemInstanceSlot iconSlot;

        [SerializeField]
        private UISysFontLabel targetName;

        #endregion

        public ItemInstance Item
        {
            get
            {
                return iconSlot.Item;
            }
        }

        public ItemInstanceSlot Icon
        {
            get { return iconSlot; }
        }

        private void Awake()
        {
            // An empty slot starts out only as a drop target.
            iconSlot.UpdateParts(true, ItemIconSlot.Parts.EnableDrop);
        }

        /// <summary>
        /// 基点アイテムをセットする
        /// </summary>
        /// <param name="setItem">Set item.</param>
        public void SetBaseItem(ItemInstance setItem)
        {
            if (setItem == null) return;
            
            // A maximum socket count of 0 opens the notice dialog instead of setting the item.
            if (setItem.GetMaxSocketCount() > 0)
            {
                iconSlot.SetData(setItem, ItemIconSlot.Parts.EnableClick, ItemIconSlot.Parts.RarityFrame, ItemIconSlot.Parts.EnableDrag, ItemIconSlot.Parts.EnableDrop);
                // The name is clipped to fit the label's width at its font size.
                targetName.Text = setItem.ClippedItemName(targetName.ClippingWidthPixels, targetName.FontSize);
                SoundEffect.Play2dSound(PlaySeType.MoveItemSlot);
            }
            else
            {
                BasicDialog dialog = BasicDialog.Instantiate(300);
                dialog.Setup(GemMessageData.SetAttention, GemMessageData.OnlyExistSockets, GemMessageData.Confirm, _ =>
                {
                    dialog.Close();
                }, SysFont.Alignment.Center);
            }
        }

        /// <summary>
        /// 基点アイテムを削除する
        /// </summary>
        public void RemoveBaseItem()
        {
            // After Reset, dropping is enabled again so that a new base can be dropped in.
            iconSlot.Reset();
            iconSlot.UpdateParts(true, ItemIconSlot.Parts.EnableDrop);
            targetName.Text = GemMessageData.EmptyTarget;
        }
    }
}
