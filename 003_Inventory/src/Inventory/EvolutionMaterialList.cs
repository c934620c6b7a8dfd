/*
 * Shows the slots for the materials an item needs to evolve, and fills, empties and queries them.
 * PreviewMaterials asks EvoFusionSourceLoader for the base item's required materials.
 * SetRequisiteMaterials then reuses pooled EvolutionMaterialListItem rows, instantiating new ones
 * under the grid only when the pool is too small, and forwards each new row's click, drop and
 * double-click events to this list's public actions. The SetMaterial overloads place items into
 * rows, RemoveMaterial and AllRemove clear them, and EvolutionReady reports whether every shown
 * row is filled. AutoSelectMaterials fills each empty row with the owned item that scores lowest
 * in EstimateItemRecommendValue.
 */
using SolteRex;
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

namespace Inventory
{
	public class EvolutionMaterialList : MonoBehaviour
	{
		[SerializeField] private UIGrid grid;
		[SerializeField] private UIScrollBar scrollBar;
		[SerializeField] private EvolutionMaterialListItem materialItemPrefab;
		[SerializeField] private UISysFontLabel noItemLabel;

		/// <summary>
		/// Rows are hidden rather than destroyed, so this pool holds as many rows as the longest
		/// list shown so far and can exceed the current material count.
		/// </summary>
		private List<EvolutionMaterialListItem> materialList = new List<EvolutionMaterialListItem>();
		public Action<ItemInstanceSlot, string, e_ItemGrade> OnClickMaterialItem = (slot, name, grade) => { };
		public Action<ItemInstanceSlot> OnDoubleClickMaterialItem = (slot) => { };
		public Action<ItemInstanceSlot, ItemInstanceSlot> OnDropMaterialItem = (dropped, dragging) => { };

		public int SetMaterialCount => materialList.Where(x => x.Icon.Item != null).Count();

		public void PreviewMaterials(ItemInstance item)
		{
			if (item == null)
			{
				SetEnableToEvoFusion(false);
				return;
			}

			var materials = EvoFusion.EvoFusionSourceLoader.Instance.GetRequiredMaterialsList(item);
			// A null list means the item has no evolution materials, so the no-item label is shown
			// instead of the grid.
			if (materials != null)
			{
				SetEnableToEvoFusion(true);
				SetRequisiteMaterials(materials, item);
			}
			else
			{
				SetEnableToEvoFusion(false);
			}
		}

		public void SetEnableToEvoFusion(bool isEnable)
		{
			this.noItemLabel.enabled = !isEnable;
			this.scrollBar.gameObject.SetActive(isEnable);
			this.grid.gameObject.SetActive(isEnable);
		}

		private void SetRequisiteMaterials(List<EvoMaterialsData> materials, ItemInstance baseItem)
		{
			SetEnableToEvoFusion(true);

			// Every pooled row is reset and hidden first so that surplus rows stay hidden; with 5
			// pooled rows and 3 materials, rows 3 and 4 remain inactive.
			materialList.ForEach(x =>
			{
				x.Reset();
				x.gameObject.SetActive(false);
			});

			for (int i = 0; i < materials.Count; i++)
			{
				// A reused row keeps the handlers attached when it was created, so they are not
				// added again.
				if (i < materialList.Count)
				{
					materialList[i].Initialize(materials[i]);
					materialList[i].gameObject.SetActive(true);
					materialList[i].SelectItem(false);
				}
				else
				{
					var materialItem = materialItemPrefab.InstantiateAsChildOf(grid);
					materialItem.name = i.ToString();
					materialItem.RemovePanel();
					materialItem.Initialize(materials[i]);
					materialItem.OnClickMaterial += (icon, name, grade) =>
					{
						// Only the row whose slot was clicked gets the selection frame and cursor.
						materialList.ForEach(x => x.SelectItem(x.Icon == icon));
						OnClickMaterialItem(icon, name, grade);
					};
					materialItem.OnDropMaterial += (dropped, dragging) =>
					{
						// Rejects a drag whose item UniqueId already sits in any row, so one item
						// cannot fill two slots.
						if (materialList.Any(x => x.Item != null && x.Item.UniqueId == dragging.Item.UniqueId))
						{
							// NOTE 重複があればキャンセル
							return;
						}
						OnDropMaterialItem(dropped, dragging);
					};
					materialItem.OnDoubleClickMaterial += (slot) =>
					{
						// Double-clicking an empty slot does nothing.
						if (slot.Item == null) { return; }
						materialList.ForEach(x => x.SelectItem(false));
						OnDoubleClickMaterialItem(slot);
					};
					materialList.Add(materialItem);
				}
			}

			// Marks rows the player can fill from owned items, then lays out the grid and scrolls
			// back to the top.
			SetMaterialHaving(baseItem);
			grid.Reposition();
			scrollBar.scrollValue = 0.0f;
		}

		public IEnumerable<ItemInstanceSlot> GetAllIconSlot()
		{
			return materialList.Select(x => x.Icon).ToList();
		}

		public void RemoveSelectCursor()
		{
			materialList.ForEach(x => x.SelectItem(false));
		}

		public bool SetMaterial(ItemInstance item)
		{
			// The first empty row, in list order, that accepts the item takes it; false means no
			// row had room for it.
			for(int i = 0; i < materialList.Count; i++)
			{
				//  素材の空きに対してアイテムの種類に空きがある場合
				if(materialList[i].Icon.Item == null && materialList[i].CheckIsSuitableMaterials(item))
				{
					materialList[i].SetMaterial(item);
					return true;
				}
			}

			return false;
		}

		public bool SetMaterial(ItemInstanceSlot dropped, ItemInstance item)
		{
			// Targets the row whose slot received the drop; the duplicate check happens in the
			// row's drop handler, not here.
			var selectedMaterial = materialList.Where(x => x.Icon == dropped).FirstOrDefault();
			//  進化素材（EvolutionMaterialListItem）に該当がなかった場合（すべてをチェックしてしまっているので処理に時間がかかる場合がある）
			if (selectedMaterial == null)
			{
				return false;
			}

			//  そもそも素材にアタッチできないケース
			if (!selectedMaterial.CheckIsSuitableMaterials(item))
			{
				return false;
			}

			selectedMaterial.SetMaterial(item);
			return true;
		}

		public void RemoveMaterial(ulong uid)
		{
			// Every row holding that UniqueId is cleared, not only the first.
			materialList.ForEach(x =>
			{
				if (x.Icon.Item != null && x.Icon.Item.UniqueId == uid)
				{
					x.RemoveMaterial();
				}
			});
		}

		public void AllRemove()
		{
			materialList.ForEach(x =>
			{
				if (x.Icon.Item != null)
				{
					x.RemoveMaterial();
				}
			});
			// After clearing, the grid is hidden and the no-item label shown.
			SetEnableToEvoFusion(false);
			RemoveSelectCursor();
		}

		public bool ExistMaterial(ulong uid)
		{
			return materialList.Any(x => x.Icon.Item != null && x.Icon.Item.UniqueId == uid);
		}

		public List<ulong> GetMaterialUID()
		{
			return materialList.Where(x => x.Icon.Item != null)
						.Select(x => x.Icon.Item.UniqueId)
						.ToList();
		}

		public List<ItemInstance> GetMaterialItemInstance()
		{
			return materialList.Where(x => x.Icon.Item != null)
						.Select(x => x.Icon.Item)
						.ToList();
		}

		/// <summary>装備アイテムと進化素材の要求数が満たされているか</summary>
		public bool EvolutionReady()
		{
			// Inactive rows count as satisfied, so only the rows shown for the current base item
			// must be filled; an empty pool returns true.
			return materialList.All(x => x.gameObject.activeSelf ? x.Icon.Item != null : true);
		}

		private void SetMaterialHaving(ItemInstance baseItem)
		{
			// Each owned item other than baseItem (compared by reference) marks every row it
			// suits; rows are never switched back to false here.
			COwnPlayerData.Instance.HavingItems.HavingItem.ForEach(havingItem =>
				{
					foreach (var m in materialList)
					{
						if (baseItem == havingItem)
						{
							// do nothing
						}
						else if (m.CheckIsSuitableMaterials(havingItem))
						{
							m.SetHavingMaterial(true);
						}
					}
				});
		}

		public bool AutoSelectMaterials(ItemInstance baseItem)
		{
			if (baseItem == null)
			{
				return false;
			}

			//  現在装着している素材数が満たされているか
			if (EvolutionReady())
			{
				return true;
			}

			// Items picked in this pass, kept so one item is not chosen for two rows before any
			// are placed.
			var selectedList = new List<ItemInstance>();

			foreach (var m in materialList)
			{
				//  空きのない素材はパス
				if (m.Icon.Item != null)
				{
					continue;
				}

				ItemInstance minEquipment = null;
				// The comparison below is strict, so on a tie the earliest item in HavingItem
				// order is kept.
				int minRecommend = int.MaxValue;

				foreach (var equipment in COwnPlayerData.Instance.HavingItems.HavingItem)
				{
					//  進化元の装備アイテムはパス
					if (equipment.UniqueId == baseItem.UniqueId)
					{
						continue;
					}

					//  素材に既に設定しているものはパス
					bool isIncludeMaterial(EvolutionMaterialListItem x)
					{ return x.Icon.Item != null && x.Icon.Item == equipment; }
					// Skips items already placed in any row, compared by reference.
					bool isSetItem = materialList.Any(isIncludeMaterial);
					if (isSetItem)
					{
						continue;
					}

					//  今回確定したリストに含まれているか
					if (selectedList.Contains(equipment))
					{
						continue;
					}

					//  進化素材の要求条件に一致しないものはパス
					if (!m.CheckIsSuitableMaterials(equipment))
					{
						continue;
					}

					//  ロック状態はパス
					if (equipment.IsLocked)
					{
						continue;
					}

					// The lowest score marks the least valuable suitable item, which is the one
					// given up as material.
					int recommend = EstimateItemRecommendValue(m.MaterialData, equipment);

					//  進化素材の条件を満たしていて一番評価の低いもの
					if (recommend < minRecommend)
					{
						minEquipment = equipment;
						minRecommend = recommend;
					}
				}

				//  リストに装備アイテムが入っていたらリストに含める
				if (minEquipment != null)
				{
					minEquipment.IsNew = false;
					selectedList.Add(minEquipment);
				}
			}

			if (selectedList.Any())
			{
				SoundEffect.Play2dSound(PlaySeType.MoveItemSlot);
			}

			// SetMaterial places each item in the first empty row that accepts it, which need not
			// be the row it was chosen for.
			selectedList.ForEach(x => SetMaterial(x));

			return EvolutionReady();
		}

		private int EstimateItemRecommendValue(EvoMaterialsData materials, ItemInstance item)
		{
			int value = 0;

			// Score is level plus socket count plus grade value plus 1 per special material entry
			// matching the item's SrcId; level 10, 2 sockets, grade 3 and one match give 16.
			value += (int)item.Level;
			value += item.GemSockets.Count();
			value += (int)item.Grade.Value;

			foreach (var material in materials.specialMaterials)
			{
				if (material.evoItemId == item.SrcId)
				{
					value += 1;
				}
			}

			return value;
		}
	}
}
