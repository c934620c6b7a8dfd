/*
 * Each frame writes the sibling gauge's value and maximum to a label, for example "30 / 120".
 */
using UnityEngine;

[RequireComponent(typeof(CMainMenuGauge))]
public sealed class CMainMenuGaugeText : MonoBehaviour
{
    [SerializeField]
    private UISysFontLabel label;

    CMainMenuGauge gauge;

    static readonly string gaugeFormat = "{0} / {1}";

    void Awake()
    {
        gauge = GetComponent<CMainMenuGauge>();
    }

    void Update()
    {
        label.Text = string.Format(gaugeFormat, gauge.Value, gauge.MaxValue);
    }
}
