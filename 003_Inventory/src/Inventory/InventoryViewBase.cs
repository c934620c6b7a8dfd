/*
 * Base for inventory screens that show up to two item detail panels, one on the right and one on
 * the left. Both are built lazily from one prefab under this object's parent and then reused:
 * closing only deactivates them, and OnDisable hides both. Subclasses open a panel with
 * CreateRightItemDetail or CreateLeftItemDetail and react through the empty virtual click and
 * close hooks wired to each panel when it is created. Both panels share a lock handler that
 * updates the slot's lock icon, sends a lock-state request to the game server and dims the screen
 * until the reply arrives.
 */
using UnityEngine;

namespace Inventory
{
	public class InventoryViewBase : MonoBehaviour
	{
		[SerializeField]
		private ItemEquipDetail itemDetailPrefab;

		private ItemEquipDetail rightItemDetail;
		private ItemEquipDetail leftItemDetail;

		protected HavingItemSlotTable bagTable;

		protected virtual void OnDisable()
		{
			EquipDetailDestroy();
		}

		protected void CreateRightItemDetail(ItemInstanceSlot slot, DetailType type)
		{
			GetOrCreateRightItemDetail().SetUI(slot, GetDetailTypeText(type));
		}

		protected void CreateLeftItemDetail(ItemInstanceSlot slot, DetailType type)
		{
			GetOrCreateLeftItemDetail().SetUI(slot, GetDetailTypeText(type));
		}

		/// <summary>
		/// Maps a detail type to its action caption from the SYS2 message sheet. Only Equip,
		/// Remove, Select, Release and Move have text; every other type gets an empty string.
		/// </summary>
		private string GetDetailTypeText(DetailType type)
		{
			var sys2SheetData = MessageDataLoader.Instance.FindSheet(MessageDataSheetNames.SYS2);
			switch (type)
			{
				case DetailType.Equip:
					return sys2SheetData.GetString(new SolteRex.MessageDataId(5, 0, 253));
				case DetailType.Remove:
					return sys2SheetData.GetString(new SolteRex.MessageDataId(5, 0, 254));
				case DetailType.Select:
					return sys2SheetData.GetString(new SolteRex.MessageDataId(5, 0, 255));
				case DetailType.Release:
					return sys2SheetData.GetString(new SolteRex.MessageDataId(5, 0, 256));
				case DetailType.Move:
					return sys2SheetData.GetString(new SolteRex.MessageDataId(5, 0, 257));
				default:
					return string.Empty;
			}
		}

		protected ItemEquipDetail GetOrCreateRightItemDetail()
		{
			// The panel is instantiated and wired only on first use. Later calls reuse and
			// reactivate it, so its callbacks are assigned once.
			if (rightItemDetail == null)
			{
				rightItemDetail = itemDetailPrefab.InstantiateAsChildOf(transform.parent);
				// A positive x places this panel on the right; the left panel uses a negative x
				// with the same y and z.
				rightItemDetail.transform.localPosition = new Vector3(216f, -140f, -15f);
				rightItemDetail.OnClickEquipRequest = RightDetailOnClickExecutable;
				rightItemDetail.OnClose = RightDetailOnClickClose;
				rightItemDetail.OnClickLockButton = SendItemLockRequest;
			}
			rightItemDetail.gameObject.SetActive(true);

			return rightItemDetail;
		}

		protected ItemEquipDetail GetOrCreateLeftItemDetail()
		{
			if (leftItemDetail == null)
			{
				leftItemDetail = itemDetailPrefab.InstantiateAsChildOf(transform.parent);
				leftItemDetail.transform.localPosition = new Vector3(-228f, -140f, -15f);
				leftItemDetail.OnClickEquipRequest = LeftDetailOnClickExecutable;
				leftItemDetail.OnClose = LeftDetailOnClickClose;
				leftItemDetail.OnClickLockButton = SendItemLockRequest;
			}
			leftItemDetail.gameObject.SetActive(true);

			return leftItemDetail;
		}

		/// <summary>
		/// Panels are deactivated, not destroyed, so the GetOrCreate methods can reuse them later.
		/// </summary>
		protected void EquipDetailDestroy()
		{
			RightEquipDetailDestroy();
			LeftEquipDetailDestroy();
		}

		protected void RightEquipDetailDestroy()
		{
			// A panel that was never created is skipped.
			if (rightItemDetail != null)
			{
				rightItemDetail.gameObject.SetActive(false);
			}
		}

		protected void LeftEquipDetailDestroy()
		{
			if (leftItemDetail != null)
			{
				leftItemDetail.gameObject.SetActive(false);
			}
		}

		protected virtual void RightDetailOnClickExecutable(ItemInstance item)
		{
		}

		protected virtual void RightDetailOnClickClose() 
		{
		}

		protected virtual void LeftDetailOnClickExecutable(ItemInstance item)
		{
		}

		protected virtual void LeftDetailOnClickClose() 
		{
		}

		/// <summary>
		/// Default reaction to a lock toggle: shows or hides the slot's lock icon. Subclasses can
		/// override it to update more.
		/// </summary>
		protected virtual void OnLockedItem(ItemInstanceSlot slot, bool enabled)
		{
			if (slot != null)
			{
				slot.UpdateParts(enabled, ItemIconSlot.Parts.ItemLockIcon);
			}
		}

		private void SendItemLockRequest(ItemInstanceSlot slot, bool enabled)
		{
			// Empty slots send nothing.
			if (slot.Item == null) { return; }

			// The icon changes before the server answers, and the result message's content is not
			// checked here.
			OnLockedItem(slot, enabled);

			// The handler is subscribed before sending, so it is in place before any reply, and it
			// unsubscribes itself when the reply arrives.
			CGmClCli.Instance.OnRecvGmsvChangeItemLockStateResult +=
				OnRecvGmsvChangeItemLockStateResult;
			CGmClCli.Instance.sendGmsvChangeItemLockStateRequest(new SolteRex.GmsvChangeItemLockStateRequest
			{
				itemUID = slot.Item.UniqueId,
				toLock = enabled,
			});

			// The screen stays darkened until the result handler pops it.
			MainScene.Instance.Darken.Push();
		}

		private void OnRecvGmsvChangeItemLockStateResult(SolteRex.GmsvChangeItemLockStateResult result)
		{
			CGmClCli.Instance.OnRecvGmsvChangeItemLockStateResult -=
				OnRecvGmsvChangeItemLockStateResult;

			MainScene.Instance.Darken.Pop();
		}

		protected enum DetailType
		{
			Equip,
			Remove,
			Select,
			Release,
			Move,
			Confirm,
			GoUse,
			MaterialDisable,
			Reselect,
			Select_Edit,
			Select_Selected,
		}
	}
}
