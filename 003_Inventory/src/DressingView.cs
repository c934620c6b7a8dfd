/*
 * Switches a panel between an active state and an inactive state and relays events from its slot
 * list. Start saves the projector's default position, texture scale and collider size, then
 * disables the colliders and hides the object. PrepareForActive enlarges and moves the projector
 * and sends drops on the projector or the drop area to slotList.EquipByAutomation.
 * PrepareForInactive restores the saved defaults and removes those same drop handlers, so the two
 * calls must be made in pairs. The slot list's completion and selection callbacks are forwarded
 * through completeToChange and onSelectSlot.
 */
using SolteRex;
using UnityEngine;
using System;

public class DressingView : MonoBehaviour 
{
    [SerializeField]
    private InventoryModeChanger modeChanger;
    [SerializeField]
    private GameObject projectorObject;
    [SerializeField]
    private ClassIcon classIcon;
    [SerializeField]
    private DressingSlotList slotList;
    [SerializeField]
    private BoxCollider droppedArea;
    private CharShape model;
    /// <summary>
    /// These three defaults are captured in Start and written back by ResetCharacterView. If Start
    /// returns early, they stay zero vectors.
    /// </summary>
    private Vector3 projectorTextureDefaultScale;
    private Vector3 projectorObjectDefaultPosition;
    private Vector3 projectorColliderDefaultScale;
    /// <summary>
    /// Built in Start from the default position, keeping its x and z but setting y to 40.
    /// </summary>
    private Vector3 dressingProjectorObjectPosition;
    /// <summary>
    /// ShowCharacterView applies these two fixed sizes, and ResetCharacterView replaces them with
    /// the saved defaults.
    /// </summary>
    private readonly static Vector3 dressingProjectorTextureScale = new Vector3(1024,1024,1);
    private readonly static Vector3 dressingProjectorColliderScale = new Vector3(416,430,1);
    /// <summary>
    /// Both delegates start as empty lambdas, so they can be invoked without a null check.
    /// Listeners attach with +=.
    /// </summary>
    public Action completeToChange = () => {};
    public Action<ItemSlot, bool> onSelectSlot = (slot, isPressed) => {};


    public e_Class ClassIcon
    {
        get
        {
            return classIcon.ClassType;
        }

        set
        {
            classIcon.ClassType = value;
        }
    }

	void Start()
	{
		// When the mode changer is about to switch modes, the drop handlers are removed and the
		// projector is reset before the panel hides, so no handler stays attached while it is
		// inactive.
		modeChanger.OnPreviousChangeMode += () => {
            PrepareForInactive();
            gameObject.SetActive(false);
        };
        // The panel starts inactive, with its own collider and the drop area disabled, until
        // PrepareForActive is called.
        gameObject.
			GetComponent<BoxCollider>().
			enabled = false;
        droppedArea.enabled = false;
        gameObject.SetActive(false);

        var texture = projectorObject.FindChildObject("Texture");
        if(texture == null)
        {
            Debug.Log("Projector/Texture is not found");
            // An early return here or below also skips the slotList subscriptions. OnDestroy's -=
            // on a handler that was never added leaves the delegate unchanged.
            return;
        }

        var collider = projectorObject.GetComponent<BoxCollider>();
        if (collider == null)
        {
            Debug.Log("Projector doesn't have BoxCollider");
            return;
        }

        projectorObjectDefaultPosition = projectorObject.transform.localPosition;
        projectorTextureDefaultScale = texture.transform.localScale;
        projectorColliderDefaultScale = collider.size;
        dressingProjectorObjectPosition = new Vector3(projectorObjectDefaultPosition.x, 40, projectorObjectDefaultPosition.z);

        // Start makes these subscriptions and OnDestroy removes them.
        slotList.completeToChange += CompleteToChange;
        slotList.onSelectSlot += OnSelectSlot;
    }

    private void OnDestroy()
    {
        slotList.completeToChange -= CompleteToChange;
        slotList.onSelectSlot -= OnSelectSlot;
    }

    public void PrepareForActive()
    {
		gameObject.
			GetComponent<BoxCollider>().
			enabled = true;
        droppedArea.enabled = true;
        ShowCharacterView();

        // Each call adds another handler. Calling this twice without PrepareForInactive in between
        // would run EquipByAutomation twice per drop.
        UIEventListener.Get(projectorObject).onDrop += slotList.EquipByAutomation;
        UIEventListener.Get(droppedArea.gameObject).onDrop += slotList.EquipByAutomation;
    }

    public void PrepareForInactive()
    {
        gameObject.
            GetComponent<BoxCollider>().
            enabled = false;
        droppedArea.enabled = false;
        HideCharacterView();

        UIEventListener.Get(projectorObject).onDrop -= slotList.EquipByAutomation;
        UIEventListener.Get(droppedArea.gameObject).onDrop -= slotList.EquipByAutomation;
    }


    /// <summary>
    /// Looks up the child "Texture" again on every call. If it or the projector's BoxCollider is
    /// missing, the method only logs and changes nothing.
    /// </summary>
    private void ShowCharacterView()
    {
        var texture = projectorObject.FindChildObject("Texture");
        if (texture == null)
        {
            Debug.Log("Projector/Texture is not found");
            return;
        }

        var collider = projectorObject.GetComponent<BoxCollider>();
        if (collider == null)
        {
            Debug.Log("Projector doesn't have BoxCollider");
            return;
        }

        texture.transform.localScale = dressingProjectorTextureScale;
        projectorObject.transform.localPosition = dressingProjectorObjectPosition;
        collider.size = dressingProjectorColliderScale;
        texture.SetActive(true);
        collider.enabled = true;
    }

    private void HideCharacterView()
    {
        var texture = projectorObject.FindChildObject("Texture");
        if (texture == null)
        {
            Debug.Log("Projector/Texture is not found");
            return;
        }

        var collider = projectorObject.GetComponent<BoxCollider>();
        if (collider == null)
        {
            Debug.Log("Projector doesn't have BoxCollider");
            return;
        }

        // The texture is hidden first, then ResetCharacterView restores the saved position and
        // sizes, and finally the collider is turned off.
        texture.SetActive(false);
        ResetCharacterView();
        collider.enabled = false;
    }

    private void ResetCharacterView()
    {
        var texture = projectorObject.FindChildObject("Texture");
        if (texture == null)
        {
            Debug.Log("Projector/Texture is not found");
            return;
        }

        var collider = projectorObject.GetComponent<BoxCollider>();
        if (collider == null)
        {
            Debug.Log("Projector doesn't have BoxCollider");
            return;
        }

        texture.transform.localScale = projectorTextureDefaultScale;
        projectorObject.transform.localPosition = projectorObjectDefaultPosition;
        collider.size = projectorColliderDefaultScale;
    }

    public void SetDarken(DarkenStack darken)
    {
        slotList.DarkenStack = darken;
    }

    private void CompleteToChange()
    {
        completeToChange();
    }

    /// <summary>
    /// Fires completeToChange after reloading, whether or not the slot list raises its own
    /// completion callback.
    /// </summary>
    public void Reload()
    {
        slotList.Reload();
        completeToChange();
    }

    private void OnSelectSlot(ItemSlot slot, bool isPressed)
    {
        onSelectSlot(slot, isPressed);
    }

    public void ResetSlotPosition()
    {
        slotList.ResetSlotPosition();
    }
}
