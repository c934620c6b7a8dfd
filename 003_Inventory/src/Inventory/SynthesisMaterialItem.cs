/*
 * Manages ten material slots for a synthesis view, found as child objects named "0_Material" to
 * "9_Material". It fills the first empty slot with an item, clears slots by the item's unique id,
 * and passes slot clicks, double-clicks and drops to outside code through the public Action
 * fields. A drop onto a slot is passed on only when the dragged slot holds an item that no slot
 * already holds. A drop onto the separate drop collider passes on whatever the shared dragging
 * holder pops.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

namespace Inventory
{
	/// <summary>
	/// 合成内容表示用素材表示modelとview
	/// </summary>
	public class SynthesisMaterialItem : MonoBehaviour
	{
		[SerializeField] private GameObject dropCollider;

		private List<ItemInstanceSlot> materialItemList = new List<ItemInstanceSlot>();

		/// <summary>
		/// 合成するアイテム一覧のクリックハンドラ
		/// </summary>
		public Action<ItemInstanceSlot> OnClickMaterialIcon = _ => { };

		public Action<ItemInstanceSlot> OnDoubleClickMaterialIcon = _ => { };

		public Action<ItemInstanceSlot, ItemInstanceSlot> OnDroppedMaterialIcon = (_, __) => { };

		public List<ItemInstanceSlot> MaterialItemList
		{
			get { return this.materialItemList; }
		}

		public int EmptyCount
		{
			get { return this.materialItemList.Where(x => x.Item == null).Count(); }
		}

		public int ExistCount
		{
			get { return this.materialItemList.Where(x => x.Item != null).Count(); }
		}

		public bool IsEntry
		{
			// True when at least one slot is empty, which means the same as EmptyCount > 0.
			get { return this.materialItemList.Any(x => x.Item == null); }
		}

		private void Awake()
		{
			// The collider starts hidden and is shown only through DropColliderEnabled.
			DropColliderEnabled(false);

			for (int i = 0; i < 10; i++)
			{
				// The slot is used right after lookup, so each of the ten named children must
				// exist under this object.
				ItemInstanceSlot slot = this.gameObject.FindChildAs<ItemInstanceSlot>(i + "_Material");
				materialItemList.Add(slot);
				slot.SetData(new SlotIconInfo(), new ItemIconSlot.Parts[]
					{
						ItemIconSlot.Parts.EnableClick,
						ItemIconSlot.Parts.EnableDrop
					});

				slot.OnClickItemSlot += icon => this.OnClickMaterialIcon(icon);
				slot.OnDoubleClickItemSlot += icon => this.OnDoubleClickMaterialIcon(icon);

				slot.OnDrop += (dropped, dragging) =>
					{
						// A drag from an empty slot carries nothing, so it is ignored.
						if (dragging.Item == null)
							return;

						// Unique ids are compared, so one item instance can never sit in two
						// slots.
						if (materialItemList
						        .Where(x => x.Item != null)
						        .Any(x => x.Item.UniqueId == dragging.Item.UniqueId))
							return;

						this.OnDroppedMaterialIcon(dropped, dragging);
					};
			}

			// 空欄以外でドロップした場合
			var listener = UIEventListener.Get(this.dropCollider);
			listener.onDrop += (sender, drag) =>
				{
					var holder = MainScene.Instance.DraggingHolder;
					if (!holder.Dragging)
						return;

					// A null target slot marks a drop outside every slot. The dragging slot is
					// popped only while a drag is active.
					this.OnDroppedMaterialIcon(null, holder.PopDraggingSlot());
				};
		}

		public void DisplayIcon(bool enabled)
		{
			this.materialItemList.ForEach(x => x.gameObject.SetActive(enabled));
		}

		public void DropColliderEnabled(bool enabled)
		{
			this.dropCollider.SetActive(enabled);
		}

		/// <summary>
		/// 空欄に素材を追加する
		/// </summary>
		public void SetMaterial(ItemInstance item)
		{
			// Slots are searched in list order: if slots 0 and 2 are filled, the item goes into
			// slot 1. When all ten are full, the item is discarded without a sound.
			var emptyList = this.materialItemList.Where(x => x.Item == null);
			if (!emptyList.Any())
				return;

			var first = emptyList.First();
			first.SetData(item, new ItemIconSlot.Parts[]
					{
						ItemIconSlot.Parts.EnableClick,
						ItemIconSlot.Parts.RarityFrame,
						ItemIconSlot.Parts.EnableDrop,
						ItemIconSlot.Parts.EnableDrag
					});

			SoundEffect.Play2dSound(PlaySeType.MoveItemSlot);
		}

		/// <summary>
		/// 素材欄から素材を取り除く
		/// </summary>
		public void RemoveMaterial(ItemInstance item)
		{
			// First throws InvalidOperationException if no slot holds this item's id, so callers
			// should check with Exist first.
			var first = this.materialItemList
				.Where(x => x.Item != null && x.Item.UniqueId == item.UniqueId)
				.First();

			first.Reset();
			// The cleared slot gets back only click and drop, the same parts an empty slot gets in
			// Awake, so it shows no rarity frame and cannot be dragged.
			first.UpdateParts(true, 
				ItemIconSlot.Parts.EnableClick, 
				ItemIconSlot.Parts.EnableDrop);

			SoundEffect.Play2dSound(PlaySeType.MoveItemSlot);
		}

		/// <summary>
		/// 素材欄をリセット
		/// </summary>
		public void Reset()
		{
			this.materialItemList.ForEach(x =>
				{
					x.Reset();
					x.UpdateParts(true, 
						ItemIconSlot.Parts.EnableClick,
						ItemIconSlot.Parts.EnableDrop);
				});
		}

		public IEnumerable<ItemInstance> GetMaterialItems()
		{
			return this.materialItemList
				.Where(x => x.Item != null)
				.Select(x => x.Item);
		}
		
		public IEnumerable<ItemInstanceSlot> GetMaterialSlots()
		{
			// Returns the live field, the same list that MaterialItemList exposes.
			return materialItemList;
		}

		public IEnumerable<ulong> GetMaterialItemId()
		{
			return this.materialItemList
				.Where(x => x.Item != null)
				.Select(x => x.Item.UniqueId);
		}

		public bool Exist(ItemInstance item)
		{
			return this.materialItemList
				.Any(x => x.Item != null && x.Item.UniqueId == item.UniqueId);
		}
	}
}
