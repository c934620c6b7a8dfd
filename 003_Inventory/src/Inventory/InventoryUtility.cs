/*
 * Static helpers that switch overlay parts on inventory item icon slots for the cursor, sale,
 * synthesis, level-max and red-fade states. The icon helpers each make one pass over the given
 * slots and call UpdateParts with a flag worked out per slot. The red-fade helpers all drive the
 * same overlay part, so whichever runs last decides it, and ClearRedFadePanel turns it off.
 * UpdateGrowItem writes a server item record back into whichever of the player's item stores holds
 * it. Two helpers open modal dialogs that close themselves after a button press.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SolteRex;

namespace Inventory
{
	public static class InventoryUtility
	{
		public static void ResetIconSelectCursor(IEnumerable<ItemInstanceSlot> slots)
		{
			ResetIconSelectCursor(null, slots);
		}

		/// <summary>
		/// Clears the cursor on every slot first and then sets it on selectSlot alone, so at most
		/// one cursor shows. A null selectSlot leaves every cursor off.
		/// </summary>
		public static void ResetIconSelectCursor(ItemInstanceSlot selectSlot, IEnumerable<ItemInstanceSlot> slots)
		{
			slots.ForEach(x => x.UpdateParts(false, ItemIconSlot.Parts.SelectCursor));

			if (selectSlot == null)
				return;

			selectSlot.UpdateParts(true, ItemIconSlot.Parts.SelectCursor);
		}

		/// <summary>
		/// For slots whose item id is in materialItemIds, IsNew is cleared on the item itself, so
		/// the new mark stays off after this call. The sell icon is then shown on exactly those
		/// slots and hidden on all others, including empty ones.
		/// </summary>
		public static void ResetSaleIcon(IEnumerable<ulong> materialItemIds, IEnumerable<ItemInstanceSlot> slots)
		{
			slots.ForEach(x =>
			{
				if (x.Item != null && materialItemIds.Contains(x.Item.UniqueId))
				{
					x.Item.IsNew = false;
					x.UpdateParts(false, ItemIconSlot.Parts.NewIcon);
				}

				x.UpdateParts(x.Item != null && materialItemIds.Contains(x.Item.UniqueId), ItemIconSlot.Parts.SellIcon);
			});
		}

		/// <summary>
		/// Marks material slots the same way as ResetSaleIcon, but the slot holding baseItemId gets
		/// SetIcon and material slots get SetMaterialIcon. Both flags are written on every slot, so
		/// earlier marks are cleared.
		/// </summary>
		public static void ResetSynthesisIcon(ulong baseItemId, IEnumerable<ulong> materialItemIds, IEnumerable<ItemInstanceSlot> slots)
		{
			slots.ForEach(x =>
			{
				if (x.Item != null && materialItemIds.Contains(x.Item.UniqueId))
				{
					x.Item.IsNew = false;
					x.UpdateParts(false, ItemIconSlot.Parts.NewIcon);
				}

				x.UpdateParts(x.Item != null && x.Item.UniqueId == baseItemId, ItemIconSlot.Parts.SetIcon);
				x.UpdateParts(x.Item != null && materialItemIds.Contains(x.Item.UniqueId), ItemIconSlot.Parts.SetMaterialIcon);
			});
		}

		public static void ClearLevelMaxIcon(IEnumerable<ItemInstanceSlot> slots)
		{
			slots.ForEach(x => x.UpdateParts(false, ItemIconSlot.Parts.LevelMax));
		}

		public static void SetLevelMaxIcon(IEnumerable<ItemInstanceSlot> slots)
		{
			// Shows LevelMax only where Level equals MaxLevel. Empty slots and items below the
			// maximum hide it.
			slots.ForEach(x => x.UpdateParts(x.Item != null && x.Item.Level == x.Item.MaxLevel, ItemIconSlot.Parts.LevelMax));
		}

		public static void SetNoEquipItemRedPanel(IEnumerable<ItemInstanceSlot> slots)
		{
			slots.ForEach(x =>
			{
				// Red when the item is a material or its cost is at least COST_FREE_THRESHOLD. For
				// example, cost 999 gives !(999 < 999) = true, so it is red, while a non-material
				// costing 998 is not red. Empty slots are not red.
				var isRedEnable = x.Item != null && (x.Item.SrcData.IsMaterial || !(x.Item.SrcData.Cost < COST_FREE_THRESHOLD));
				x.UpdateParts(isRedEnable, ItemIconSlot.Parts.FadeingRed);
			});
		}

		private const int COST_FREE_THRESHOLD = 999;

		public static void SetNoSubEquipItemRedPane(IEnumerable<ItemInstanceSlot> slots)
		{
			slots.ForEach(x =>
			{
				// Unlike the main-equip check, empty slots count as non-matching and turn red, as
				// do shields and materials.
				var isMatchSubEquip = (x.Item != null && !x.Item.SrcData.IsShield && !x.Item.SrcData.IsMaterial);
				x.UpdateParts(!isMatchSubEquip, ItemIconSlot.Parts.FadeingRed);
			});
		}

		public static void SetNoDressingEquipItemRedPanel(IEnumerable<ItemInstanceSlot> slots)
		{
			slots.ForEach(x =>
			{
				// Red for empty slots, materials and accessories.
				var isMatchDressing = (x.Item != null && !x.Item.SrcData.IsMaterial && !x.Item.SrcData.IsAccessory);
				x.UpdateParts(!isMatchDressing, ItemIconSlot.Parts.FadeingRed);
			});
		}

		public static void ClearRedFadePanel( IEnumerable<ItemInstanceSlot> slots )
		{
			slots.ForEach(x => x.UpdateParts(false, ItemIconSlot.Parts.FadeingRed));
		}

		public static void SetEvolutionSelectEnable( bool enable, IEnumerable<ItemInstanceSlot> slots )
		{
			slots.ForEach(x =>
			{
				// Red when the item has no evolution materials list or is still below MaxLevel.
				// With enable false, every slot is cleared, whether empty or not.
				var isEnableFadeRed = x.Item != null &&
				(EvoFusion.EvoFusionSourceLoader.Instance.GetRequiredMaterialsList(x.Item) == null ||
				x.Item.Level < x.Item.MaxLevel);
				x.UpdateParts(isEnableFadeRed && enable != false, ItemIconSlot.Parts.FadeingRed);
			});
		}

		public static void SetGemAttachEnable( IEnumerable<ItemInstanceSlot> slotItemPair )
		{
			slotItemPair.ForEach(x =>
			{
				// Red only when the item has no sockets. Empty slots are cleared.
				x.UpdateParts(
					x.Item != null && x.Item.GetMaxSocketCount() == 0,
					ItemIconSlot.Parts.FadeingRed);
			});
		}

		/// <summary>
		/// Looks up the uid in the bag, then in the equipped items, then in sub-equipment, and
		/// updates only the first store that holds it. A uid found in none of them is ignored.
		/// </summary>
		public static void UpdateGrowItem( t_ItemData growData )
		{
			var bags = COwnPlayerData.Instance.HavingItems;
			if( bags.Exists( growData.m_uid ) )
			{
				bags.UpdateItem( growData );
				return;
			}
			var equips = COwnPlayerData.Instance.EquippingItemData;
			if( equips.Exists( growData.m_uid ) )
			{
				equips.UpdateItem( growData );
				return;
			}
			var subEquips = CharManager.Instance.OwnPlayer.SubEquipments;
			// Sub-equipment is grouped, so SelectMany flattens every group's list before matching
			// the uid.
			if( subEquips.Equipments.SelectMany( x => x.Value ).Any( x => x.Item.UniqueId == growData.m_uid ) )
			{
				subEquips.UpdateSubEquipment( growData );
				return;
			}
		}

		public static void OpenBasicDialog(String messageTitle, String message, String buttonText)
		{
			var dialog = BasicDialog.Instantiate(300f);
			// The single button just closes this dialog instance, which it reaches through the
			// captured variable.
			dialog.Setup(
				messageTitle,
				message,
				buttonText,
				(obj) => dialog.Close());
		}

		public static void OpenBasic2ButtonDialog(string messageTitle, string message,
			string rightButtonText, Action rightButtonAction, string leftButtonText, Action leftButtonAction)
		{
			var dialog = Basic2ButtonDialog.Instantiate(300f);
			dialog.Setup(messageTitle, message,
				new Basic2ButtonDialog.ButtonParamater()
				{
					Text = rightButtonText,
					ButtonCallBack = (obj) =>
					{
						// Each button runs the caller's action first and closes the dialog
						// afterwards.
						rightButtonAction();
						dialog.Close();
					}
				},
				new Basic2ButtonDialog.ButtonParamater()
				{
					Text = leftButtonText,
					ButtonCallBack = (obj) =>
					{
						leftButtonAction();
						dialog.Close();
					}
				});
		}
	}
}
