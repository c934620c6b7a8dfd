/*
 * Switches the attach panel between two states: the socket list, its scroll bar and the attach
 * notice are shown together when an item is attached, and the operation hint is shown otherwise.
 * Start begins in the not-attached state.
 */
using UnityEngine;

public class AttacherArea : MonoBehaviour
{
    [SerializeField]
    private UIDraggablePanel socketsParent;

    [SerializeField]
    private UIScrollBar scrollBar;
    
    [SerializeField]
    private GameObject attachAttention;

    [SerializeField]
    private UISysFontLabel operationAttention;

    public void IsAttached(bool enabled)
    {
        socketsParent.gameObject.SetActive(enabled);
        attachAttention.gameObject.SetActive(enabled);
        scrollBar.gameObject.SetActive(enabled);
        // The operation hint is always the opposite of the socket view.
        operationAttention.gameObject.SetActive(!enabled);
    }

    private void Start()
    {
        IsAttached(false);
    }
}
