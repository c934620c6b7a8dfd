/*
 * Lets the player pick one item as the attach target by dragging an item slot onto a set area, and
 * clear it by dragging onto a remove area. Start subscribes the two drop handlers. Each handler
 * resolves the dragged object to an item slot, filters it, updates the target slot and name label,
 * then raises its callback. Items with no socket capacity get a notice dialog instead of being
 * set.
 */
using UnityEngine;
using System;
using System.Linq;

public class AttachTargetController : MonoBehaviour
{
    [SerializeField]
    private ItemSlot attachTarget;

    [SerializeField]
    private BoxCollider attachTargetSetArea;

    [SerializeField]
    private BoxCollider attachTargetRemoveArea;

    [SerializeField]
    private UISysFontLabel targetName;

    /// <summary>
    /// Raised after a new target is set, with the slot that was dropped.
    /// </summary>
    public Action<ItemSlot> onDropSetAttachTarget;

    public Action onDropRemoveAttachTarget;

    public ItemSlot AttachTarget { get { return attachTarget; } } 

    private void Start()
    {
        UIEventListener.Get(attachTargetSetArea.gameObject).onDrop += OnDropToSetArea;
        // The target slot itself also accepts drops, so dropping onto the displayed target
        // replaces it just as the set area does.
        UIEventListener.Get(attachTarget.gameObject).onDrop += OnDropToSetArea;
        UIEventListener.Get(attachTargetRemoveArea.gameObject).onDrop += OnDropToRemoveArea;
    }

    public void OnDropToSetArea(GameObject go, GameObject dragging)
    {
        var itemSlot = GetItemSlot(dragging);

        if (itemSlot == null)
        {
            return;
        }

        // Empty or locked slots are ignored, and so is dropping the item that is already the
        // target (reference comparison).
        if (itemSlot.Item == null || itemSlot.Lock)
        {
            return;
        }

        if (AttachTarget != null && AttachTarget.Item == itemSlot.Item)
        {
            return;
        }

        // Only items that can hold at least one socket become targets; for example, a maximum
        // socket count of 0 leads to the notice dialog.
        if (itemSlot.Item.GetMaxSocketCount() > 0)
        {
            attachTarget.Item = itemSlot.Item;
            // The name is shortened to fit the label's clipping width at its font size.
            targetName.Text = itemSlot.Item.ClippedItemName(targetName.ClippingWidthPixels, targetName.FontSize);

            if (onDropSetAttachTarget != null)
            {
                onDropSetAttachTarget(itemSlot);
            }
        }
        else
        {
            CommonWindow.BasicDialogCreateParam createParam = new CommonWindow.BasicDialogCreateParam();
            createParam.parent = gameObject;
            // The negative Z offset places the dialog in front of this panel.
            createParam.offsetZ = -100.0f;
            createParam.title = GemMessageData.SetAttention;
            createParam.mainText = GemMessageData.OnlyExistSockets;

            var buttons = new[]{
            new CommonWindow.ButtonCreateParam()
            {
                text = GemMessageData.Confirm,
                onButtonClicked = w => {
                    w.CloseDestroyDialogBackground();
                }
            }
            };

            createParam.buttons = buttons.ToList();

            CommonWindow.CreateAsync(createParam).Start(new CoroutineRunner(this));
        }
    }

    public void OnDropToRemoveArea(GameObject go, GameObject dragging)
    {
        var itemSlot = GetItemSlot(dragging);

        if (itemSlot == null || itemSlot.Item == null || attachTarget.Item == null)
        {
            return;
        }

        // Only the current target can be removed, matched by UniqueId rather than by reference.
        if (itemSlot.Item.UniqueId != attachTarget.Item.UniqueId)
        {
            return;
        }

        attachTarget.Item = null;
        targetName.Text = GemMessageData.EmptyTarget;

        if (onDropRemoveAttachTarget != null)
        {
            onDropRemoveAttachTarget();
        }
    }

    /// <summary>
    /// Returns the ItemSlot on the dragged object only when it holds an item; a missing component
    /// or an empty slot both give null.
    /// </summary>
    private ItemSlot GetItemSlot(GameObject go)
    {
        var item = go.GetComponent<ItemSlot>();

        return null != item ? (item.Item != null ? item : null) : null;
    }
}
