/*
 * Shows one of two lists in a scrolling window: the player's total status with equipped items, or
 * the equipment bonus effects. The switch button flips between them. The list on show sits under
 * scrollListRoot and is active, while the hidden one is moved under the window itself and
 * deactivated. After Awake has wired the buttons, callers pick the starting view with
 * SetUpStatusMode or SetUpBonusEffectMode. SetSwitchButtonLabel keeps the title and button text in
 * step with the view.
 */
using System.Collections;
using SolteRex;
using UnityEngine;

public class DetailStatusWindow : MonoBehaviour {
    [SerializeField] Transform scrollListRoot;
    [SerializeField] UISysFontLabel titleLabel;
    [SerializeField] StatusStreamspecificInfoOneUI statusList;
    [SerializeField] SubEquipmentBonusEffects bonusEffctList;
    [SerializeField] UIImageLabelButton switchButton;
    [SerializeField] GameObject closeButton;
    [SerializeField] UISysFontLabel overRangeLabel;
    UIDraggablePanel panel;


    void Awake() {
        UIClickListener.Get(closeButton).onClick = _ => {
            Destroy(gameObject);
        };

        UIClickListener.Get(switchButton.gameObject).onClick = _ => {
            SwitchStatusList();
        };

        // The bonus list calls this when it has an over-range effect; status mode and
        // SetSwitchButtonLabel(true) hide the label again.
        bonusEffctList.ExistOverRangeEffect = () => {
            overRangeLabel.enabled = true;
        };

        panel = gameObject.FindChildAs<UIDraggablePanel>("ScrollList");
    }

    public void SetUpStatusMode() {
        bonusEffctList.gameObject.SetActive(false);
        bonusEffctList.transform.parent = transform;

        statusList.gameObject.SetActive(true);
        statusList.SetStreamspecific(COwnPlayerData.Instance.TotalStatus, COwnPlayerData.Instance.EquippingItemData.EquippingItems);

        overRangeLabel.enabled = false;

        SetSwitchButtonLabel(true);
    }

    public void SetUpBonusEffectMode() {
        StartCoroutine(StatusStreamspecificSetup());
        bonusEffctList.gameObject.SetActive(true);
    }

    IEnumerator StatusStreamspecificSetup() {
        statusList.SetStreamspecific(COwnPlayerData.Instance.TotalStatus, COwnPlayerData.Instance.EquippingItemData.EquippingItems);
        statusList.transform.parent = transform;
        // Waits one frame, so the freshly filled status list stays active for that frame before it
        // is hidden.
        yield return null;
        statusList.gameObject.SetActive(false);

        SetSwitchButtonLabel(false);
    }

    /// <summary>
    /// Toggles both lists at once, so it expects exactly one to be active on entry; each list is
    /// reparented according to its current state before its active flag flips.
    /// </summary>
    void SwitchStatusList() {
        panel.ResetPosition();

        statusList.transform.parent = statusList.gameObject.activeSelf ? transform : scrollListRoot;
        statusList.gameObject.SetActive(!statusList.gameObject.activeSelf);

        bonusEffctList.transform.parent = bonusEffctList.gameObject.activeSelf ? transform : scrollListRoot;
        bonusEffctList.gameObject.SetActive(!bonusEffctList.gameObject.activeSelf);

        SetSwitchButtonLabel(statusList.gameObject.activeSelf);
    }

    void SetSwitchButtonLabel(bool status) {
        var messageData = MessageDataLoader.Instance.FindSheet(MessageDataSheetNames.SYS2);

        if (status) {
            titleLabel.Text = messageData.GetString(new MessageDataId(5, 0, 100));
            switchButton.label.Text = messageData.GetString(new MessageDataId(5, 0, 250));
            overRangeLabel.enabled = false;
        }
        else {
            titleLabel.Text = messageData.GetString(new MessageDataId(5, 4, 0));
            switchButton.label.Text = messageData.GetString(new MessageDataId(5, 4, 10));
        }
    }
}
