/*
 * Shows or clears four percentage labels, one for each sub slot, and reads each slot's rate from
 * the common integer parameters. Awake fills all four labels, and ShowSlotRateAll sends indices 0
 * to 3 through ShowSlotRate.
 */
using UnityEngine;
using SolteRex;

public class SubEquipmentRates : MonoBehaviour
{
    [SerializeField] private UISysFontLabel firstSlotRate;
    [SerializeField] private UISysFontLabel secondSlotRate;
    [SerializeField] private UISysFontLabel thirdSlotRate;
    [SerializeField] private UISysFontLabel fourthSlotRate;

    /// <summary>
    /// Equals the number of handled switch cases, so ShowSlotRateAll touches each label exactly
    /// once.
    /// </summary>
    readonly private int SUBSLOT_INDEX_MAX = 4;

    private void Awake()
    {
        ShowSlotRateAll(true);
    }

    public void ShowSlotRate(int index, bool enabled)
    {
        // A parameter value of 25 renders as "25%".
        const string formatText = "{0}%";

        switch (index)
        {
            case 0:
                // When disabled, the label text is cleared to an empty string and the label object
                // is left in place.
                firstSlotRate.Text = enabled ? string.Format(formatText,
                    (int)CommonParameterLoader.Instance.getIntData(e_CommonParameter_Int.FIRST_SUB_EQUIPMENT_EFFECTIVE_RATE)) : string.Empty;
                break;

            case 1:
                secondSlotRate.Text = enabled ? string.Format(formatText,
                    (int)CommonParameterLoader.Instance.getIntData(e_CommonParameter_Int.SECOND_SUB_EQUIPMENT_EFFECTIVE_RATE)) : string.Empty;
                break;

            case 2:
                thirdSlotRate.Text = enabled ? string.Format(formatText,
                    (int)CommonParameterLoader.Instance.getIntData(e_CommonParameter_Int.THIRD_SUB_EQUIPMENT_EFFECTIVE_RATE)) : string.Empty;
                break;

            case 3:
                fourthSlotRate.Text = enabled ? string.Format(formatText,
                    (int)CommonParameterLoader.Instance.getIntData(e_CommonParameter_Int.FOURTH_SUB_EQUIPMENT_EFFECTIVE_RATE)) : string.Empty;
                break;

            // Indices outside 0 to 3 only log an error and leave every label unchanged.
            default:
                Debug.LogError(string.Format(
                    "index is out of range.(ShowSlotRate({0}))", index));
                break;
        }
    }

    public void ShowSlotRateAll(bool enabled)
    {
        for (int index = 0; index < SUBSLOT_INDEX_MAX; index++)
        {
            ShowSlotRate(index, enabled);
        }
    }
}
