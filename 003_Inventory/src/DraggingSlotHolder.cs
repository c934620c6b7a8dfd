/*
 * Holds the item slot being dragged in a static field shared by every holder instance. Reset
 * clears that slot three frames later rather than at once.
 */
using UnityEngine;
using System.Collections;

using Aiming.IteratorTasks;

public class DraggingSlotHolder
{
	public bool Dragging {
		get {
			return draggingSlot != null;
		}
	}

	public void PushDraggingSlot(ItemInstanceSlot slot)
	{
		draggingSlot = slot;
	}

	public ItemInstanceSlot PopDraggingSlot()
	{
		var slot = draggingSlot;
		draggingSlot = null;
		return slot;
	}

	public void Reset()
	{
		if (draggingSlot == null) {
			return;
		}
		// Does nothing when no slot is held; otherwise starts a global task that clears the slot
		// after three frames.
		var task = new Task(WaitReset);
		task.RunInGlobalContext();
	}

	private IEnumerator WaitReset()
	{
		yield return null;
		yield return null;
		yield return null;
		draggingSlot = null;
	}

	private static ItemInstanceSlot draggingSlot = null;
}
