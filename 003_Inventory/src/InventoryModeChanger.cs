/*
 * Both buttons call ChangeMode with the clicked object, whose ModeSelector gives the target mode.
 * The mode is sent to the receiver with SendMessage, using the configured method name.
 * OnPreviousChangeMode is raised first, so listeners can clean up before the receiver switches.
 */
using UnityEngine;
using System;

public class InventoryModeChanger : MonoBehaviour
{
    [SerializeField]
    private UIImageButton previousButton;
    [SerializeField]
    private UIImageButton posteriorButton;
    [SerializeField]
    private GameObject receiver;
    public string ChangeModeEventName;
    public Action OnPreviousChangeMode = () => { };

    private void ChangeMode(GameObject go)
    {
        ModeSelector ms = go.GetComponent<ModeSelector>();

        if (ms == null)
        {
            Debug.Log(string.Format("Don't assign ModeSelector to name:{0}", go.name));
            return;
        }

        if (receiver == null)
        {
            Debug.Log("Don't assign receiver");
            return;
        }

        InventoryWindow ivenWindow = receiver.GetComponent<InventoryWindow>();
        // A receiver without an InventoryWindow is never blocked. With one, nothing happens while
        // a slot is being dragged.
        if (ivenWindow != null && ivenWindow.IsExistDraggingSlot()) return;

        // With no event name set, clicks do nothing, and OnPreviousChangeMode is not raised
        // either.
        if (!string.IsNullOrEmpty(ChangeModeEventName))
        {
            OnPreviousChangeMode();
            receiver.SendMessage(ChangeModeEventName, ms.Mode);
        }
    }

    void Start ()
	{
        UIClickListener.Get(this.previousButton.gameObject).onClick += ChangeMode;
        UIClickListener.Get(this.posteriorButton.gameObject).onClick += ChangeMode;
    }
}
