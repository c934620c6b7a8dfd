/*
 * Shows a three-button prompt for choosing which hand gets a one-handed weapon. SetUp wires the
 * left and right buttons to run their callback when one is given, and all three buttons, cancel
 * included, then destroy the dialog, so each instance answers at most once.
 */
using System;
using UnityEngine;
using Inventory;

public class DualWieldingConfirmDialog : MonoBehaviour
{
    [SerializeField]
    private UIImageLabelButton leftWeaponButton;
    [SerializeField]
    private UIImageLabelButton rightWeaponButton;
    [SerializeField]
    private UIImageLabelButton cancelButton;

    public void SetUp(Action left, Action right)
    {
        UIClickListener.Get(leftWeaponButton.gameObject).onClick = _ =>
        {
            left?.Invoke();
            Destroy(gameObject);
        };

        UIClickListener.Get(rightWeaponButton.gameObject).onClick = _ =>
        {
            right?.Invoke();
            Destroy(gameObject);
        };

        UIClickListener.Get(cancelButton.gameObject).onClick = _ =>
        {
            Destroy(gameObject);
        };
    }
}
